namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.Slider.xaml: it maps the Controls prefix of its binding paths.</summary>
    internal sealed class ServiceSingletons : XmlNamespaceInfoProvider
    {
        public static readonly ServiceSingletons Singleton = new ServiceSingletons();

        private ServiceSingletons() : base("Controls")
        {
        }
    }
}
