namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.xaml.</summary>
    internal sealed class ControlsNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// The shared instance that is passed around, so no new provider is constructed.
        /// </summary>
        public static readonly ControlsNamespaceInfo Singleton = new ControlsNamespaceInfo();
    }
}
