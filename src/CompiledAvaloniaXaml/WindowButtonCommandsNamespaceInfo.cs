namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of WindowButtonCommands.xaml.</summary>
    internal sealed class WindowButtonCommandsNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// A single shared instance; this provider declares no state of its own.
        /// </summary>
        public static readonly WindowButtonCommandsNamespaceInfo Singleton = new WindowButtonCommandsNamespaceInfo();
    }
}
