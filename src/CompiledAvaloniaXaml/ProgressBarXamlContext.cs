namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.ProgressBar.xaml.</summary>
    internal sealed class ProgressBarXamlContext : XmlNamespaceInfoProvider
    {
        public static readonly ProgressBarXamlContext Singleton = new ProgressBarXamlContext();
    }
}
