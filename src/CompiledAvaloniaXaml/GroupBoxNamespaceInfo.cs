namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.GroupBox.xaml.</summary>
    internal sealed class GroupBoxNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// One shared instance serves every lookup; this class adds no state of its own.
        /// </summary>
        public static readonly GroupBoxNamespaceInfo Singleton = new GroupBoxNamespaceInfo();
    }
}
