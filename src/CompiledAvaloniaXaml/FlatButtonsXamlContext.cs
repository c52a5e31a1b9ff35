namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.Buttons.Flat.xaml.</summary>
    internal sealed class FlatButtonsXamlContext : XmlNamespaceInfoProvider
    {
        public static readonly FlatButtonsXamlContext Singleton = new FlatButtonsXamlContext();
    }
}
