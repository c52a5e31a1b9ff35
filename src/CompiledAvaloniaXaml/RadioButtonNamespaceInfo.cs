namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.RadioButton.xaml.</summary>
    internal sealed class RadioButtonNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// A single shared instance; this provider declares no state of its own.
        /// </summary>
        public static readonly RadioButtonNamespaceInfo Singleton = new RadioButtonNamespaceInfo();
    }
}
