namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.SliderEx.xaml: it maps the Controls prefix of its binding paths.</summary>
    internal sealed class ServiceSingletons2 : XmlNamespaceInfoProvider
    {
        public static readonly ServiceSingletons2 Singleton = new ServiceSingletons2();

        private ServiceSingletons2() : base("Controls")
        {
        }
    }
}
