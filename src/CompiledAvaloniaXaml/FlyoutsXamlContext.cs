namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of FlyoutsControl.xaml.</summary>
    internal sealed class FlyoutsXamlContext : XmlNamespaceInfoProvider
    {
        public static readonly FlyoutsXamlContext Singleton = new FlyoutsXamlContext();
    }
}
