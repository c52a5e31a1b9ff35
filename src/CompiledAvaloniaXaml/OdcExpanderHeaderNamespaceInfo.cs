namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of ExplorerBar/OdcExpanderHeader.xaml.</summary>
    internal sealed class OdcExpanderHeaderNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// One shared instance serves every lookup; this class adds no state of its own.
        /// </summary>
        public static readonly OdcExpanderHeaderNamespaceInfo Singleton = new OdcExpanderHeaderNamespaceInfo();
    }
}
