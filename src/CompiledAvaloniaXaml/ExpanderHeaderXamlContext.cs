namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of ExplorerBar/OdcExpanderHeader.xaml.</summary>
    internal sealed class ExpanderHeaderXamlContext : XmlNamespaceInfoProvider
    {
        public static readonly ExpanderHeaderXamlContext Singleton = new ExpanderHeaderXamlContext();
    }
}
