namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of DropDownButton.xaml.</summary>
    internal sealed class ge : XmlNamespaceInfoProvider
    {
        public static readonly ge Singleton = new ge();
    }
}
