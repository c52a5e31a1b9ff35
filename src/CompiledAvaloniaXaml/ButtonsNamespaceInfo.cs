namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.Buttons.xaml.</summary>
    internal sealed class ButtonsNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// The shared instance that is passed around, so no new provider is constructed.
        /// </summary>
        public static readonly ButtonsNamespaceInfo Singleton = new ButtonsNamespaceInfo();
    }
}
