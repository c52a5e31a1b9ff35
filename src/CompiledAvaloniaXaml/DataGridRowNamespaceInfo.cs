namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.DataGridRow.xaml.</summary>
    internal sealed class DataGridRowNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// The shared instance that is passed around, so no new provider is constructed.
        /// </summary>
        public static readonly DataGridRowNamespaceInfo Singleton = new DataGridRowNamespaceInfo();
    }
}
