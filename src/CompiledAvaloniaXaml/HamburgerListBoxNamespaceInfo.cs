namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of HamburgerMenu/ListBoxStyle.xaml.</summary>
    internal sealed class HamburgerListBoxNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// One shared instance serves every lookup; this class adds no state of its own.
        /// </summary>
        public static readonly HamburgerListBoxNamespaceInfo Singleton = new HamburgerListBoxNamespaceInfo();
    }
}
