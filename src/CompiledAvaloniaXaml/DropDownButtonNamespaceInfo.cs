namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of DropDownButton.xaml.</summary>
    internal sealed class DropDownButtonNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// One shared instance, passed to each context instead of creating a new one per load.
        /// </summary>
        public static readonly DropDownButtonNamespaceInfo Singleton = new DropDownButtonNamespaceInfo();
    }
}
