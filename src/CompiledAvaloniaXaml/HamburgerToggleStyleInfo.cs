namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of HamburgerMenu/ToggleButtonStyle.xaml.</summary>
    internal sealed class HamburgerToggleStyleInfo : XmlNamespaceInfoProvider
    {
        public static readonly HamburgerToggleStyleInfo Singleton = new HamburgerToggleStyleInfo();
    }
}
