namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.Buttons.Flat.xaml.</summary>
    internal sealed class FlatButtonsNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// One shared instance serves every lookup; this class adds no state of its own.
        /// </summary>
        public static readonly FlatButtonsNamespaceInfo Singleton = new FlatButtonsNamespaceInfo();
    }
}
