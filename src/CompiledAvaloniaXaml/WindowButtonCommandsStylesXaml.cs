namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of WindowButtonCommands.xaml.</summary>
    internal sealed class WindowButtonCommandsStylesXaml : XmlNamespaceInfoProvider
    {
        public static readonly WindowButtonCommandsStylesXaml Singleton = new WindowButtonCommandsStylesXaml();
    }
}
