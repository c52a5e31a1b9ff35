namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.xaml.</summary>
    internal sealed class DefaultControlsSingletons : XmlNamespaceInfoProvider
    {
        public static readonly DefaultControlsSingletons Singleton = new DefaultControlsSingletons();
    }
}
