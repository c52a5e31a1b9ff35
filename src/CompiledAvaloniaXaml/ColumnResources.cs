namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.DataGridColumn.xaml.</summary>
    internal sealed class ColumnResources : XmlNamespaceInfoProvider
    {
        public static readonly ColumnResources Singleton = new ColumnResources();
    }
}
