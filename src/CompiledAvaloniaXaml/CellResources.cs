namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.DataGridCell.xaml.</summary>
    internal sealed class CellResources : XmlNamespaceInfoProvider
    {
        public static readonly CellResources Singleton = new CellResources();
    }
}
