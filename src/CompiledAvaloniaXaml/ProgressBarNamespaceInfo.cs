namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.ProgressBar.xaml.</summary>
    internal sealed class ProgressBarNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// A single shared instance; this provider declares no state of its own.
        /// </summary>
        public static readonly ProgressBarNamespaceInfo Singleton = new ProgressBarNamespaceInfo();
    }
}
