namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.Slider.xaml: it maps the Controls prefix of its binding paths.</summary>
    internal sealed class SliderNamespaceInfo : XmlNamespaceInfoProvider
    {
        public static readonly SliderNamespaceInfo Singleton = new SliderNamespaceInfo();

        /// <summary>
        /// Passes the Controls prefix to the base for the binding paths in Controls.Slider.xaml.
        /// </summary>
        private SliderNamespaceInfo() : base("Controls")
        {
        }
    }
}
