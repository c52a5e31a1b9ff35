namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of MetroHeader.xaml.</summary>
    internal sealed class MetroHeaderStyleInfo : XmlNamespaceInfoProvider
    {
        public static readonly MetroHeaderStyleInfo Singleton = new MetroHeaderStyleInfo();
    }
}
