namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Underline.xaml.</summary>
    internal sealed class UnderlineStylesXaml : XmlNamespaceInfoProvider
    {
        public static readonly UnderlineStylesXaml Singleton = new UnderlineStylesXaml();
    }
}
