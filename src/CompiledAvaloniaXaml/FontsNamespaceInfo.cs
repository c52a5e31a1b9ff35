namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Fonts.xaml.</summary>
    internal sealed class FontsNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// One shared instance serves every lookup; this class adds no state of its own.
        /// </summary>
        public static readonly FontsNamespaceInfo Singleton = new FontsNamespaceInfo();
    }
}
