namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of BreadcrumbBar/Brushes.xaml.</summary>
    internal sealed class BreadcrumbBarBrushesNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// The shared instance that is passed around, so no new provider is constructed.
        /// </summary>
        public static readonly BreadcrumbBarBrushesNamespaceInfo Singleton = new BreadcrumbBarBrushesNamespaceInfo();
    }
}
