namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.DataGridCell.xaml.</summary>
    internal sealed class DataGridCellNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// The shared instance that is passed around, so no new provider is constructed.
        /// </summary>
        public static readonly DataGridCellNamespaceInfo Singleton = new DataGridCellNamespaceInfo();
    }
}
