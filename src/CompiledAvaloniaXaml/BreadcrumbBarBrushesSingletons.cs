namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of BreadcrumbBar/Brushes.xaml.</summary>
    internal sealed class BreadcrumbBarBrushesSingletons : XmlNamespaceInfoProvider
    {
        public static readonly BreadcrumbBarBrushesSingletons Singleton = new BreadcrumbBarBrushesSingletons();
    }
}
