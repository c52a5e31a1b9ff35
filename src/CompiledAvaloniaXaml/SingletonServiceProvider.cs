namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.CalendarButton.xaml.</summary>
    internal sealed class SingletonServiceProvider : XmlNamespaceInfoProvider
    {
        public static readonly SingletonServiceProvider Singleton = new SingletonServiceProvider();
    }
}
