namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.DataGridRow.xaml.</summary>
    internal sealed class DataGridRowSingletons : XmlNamespaceInfoProvider
    {
        public static readonly DataGridRowSingletons Singleton = new DataGridRowSingletons();
    }
}
