namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of HamburgerMenu/ListBoxStyle.xaml.</summary>
    internal sealed class ListBoxStyleSingleton : XmlNamespaceInfoProvider
    {
        public static readonly ListBoxStyleSingleton Singleton = new ListBoxStyleSingleton();
    }
}
