namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of HamburgerMenu/ToggleButtonStyle.xaml.</summary>
    internal sealed class HamburgerToggleNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// One shared instance serves every lookup; this class adds no state of its own.
        /// </summary>
        public static readonly HamburgerToggleNamespaceInfo Singleton = new HamburgerToggleNamespaceInfo();
    }
}
