namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.RadioButton.xaml.</summary>
    internal sealed class RadioButtonXamlContext : XmlNamespaceInfoProvider
    {
        public static readonly RadioButtonXamlContext Singleton = new RadioButtonXamlContext();
    }
}
