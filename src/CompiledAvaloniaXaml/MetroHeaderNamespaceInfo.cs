namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of MetroHeader.xaml.</summary>
    internal sealed class MetroHeaderNamespaceInfo : XmlNamespaceInfoProvider
    {
        public static readonly MetroHeaderNamespaceInfo Singleton = new MetroHeaderNamespaceInfo();
    }
}
