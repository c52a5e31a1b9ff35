namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.Buttons.xaml.</summary>
    internal sealed class SingletonProvider : XmlNamespaceInfoProvider
    {
        public static readonly SingletonProvider Singleton = new SingletonProvider();
    }
}
