namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of MetroWindow _old.xaml.</summary>
    internal sealed class MetroWindowStyleInfo : XmlNamespaceInfoProvider
    {
        public static readonly MetroWindowStyleInfo Singleton = new MetroWindowStyleInfo();
    }
}
