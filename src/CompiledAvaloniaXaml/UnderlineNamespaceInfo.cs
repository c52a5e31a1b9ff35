namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Underline.xaml.</summary>
    internal sealed class UnderlineNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// A single shared instance; this provider declares no state of its own.
        /// </summary>
        public static readonly UnderlineNamespaceInfo Singleton = new UnderlineNamespaceInfo();
    }
}
