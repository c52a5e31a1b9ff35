namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.DataGridColumn.xaml.</summary>
    internal sealed class DataGridColumnNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// The shared instance that is passed around, so no new provider is constructed.
        /// </summary>
        public static readonly DataGridColumnNamespaceInfo Singleton = new DataGridColumnNamespaceInfo();
    }
}
