namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.GroupBox.xaml.</summary>
    internal sealed class GroupBoxResourceProvider : XmlNamespaceInfoProvider
    {
        public static readonly GroupBoxResourceProvider Singleton = new GroupBoxResourceProvider();
    }
}
