namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.SliderEx.xaml: it maps the Controls prefix of its binding paths.</summary>
    internal sealed class SliderExNamespaceInfo : XmlNamespaceInfoProvider
    {
        public static readonly SliderExNamespaceInfo Singleton = new SliderExNamespaceInfo();

        /// <summary>
        /// Passes the Controls prefix to the base so the binding paths in Controls.SliderEx.xaml
        /// resolve it.
        /// </summary>
        private SliderExNamespaceInfo() : base("Controls")
        {
        }
    }
}
