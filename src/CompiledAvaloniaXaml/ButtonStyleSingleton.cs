namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of HamburgerMenu/ButtonStyle.xaml.</summary>
    internal sealed class ButtonStyleSingleton : XmlNamespaceInfoProvider
    {
        public static readonly ButtonStyleSingleton Singleton = new ButtonStyleSingleton();
    }
}
