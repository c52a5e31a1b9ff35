namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of MetroWindow _old.xaml.</summary>
    internal sealed class MetroWindowNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// One shared instance serves every lookup; this class adds no state of its own.
        /// </summary>
        public static readonly MetroWindowNamespaceInfo Singleton = new MetroWindowNamespaceInfo();
    }
}
