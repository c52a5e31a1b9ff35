namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of HamburgerMenu/ButtonStyle.xaml.</summary>
    internal sealed class HamburgerButtonNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// One shared instance serves every lookup; this class adds no state of its own.
        /// </summary>
        public static readonly HamburgerButtonNamespaceInfo Singleton = new HamburgerButtonNamespaceInfo();
    }
}
