namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Wizard.xaml.</summary>
    internal sealed class WizardNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// A single shared instance; this provider declares no state of its own.
        /// </summary>
        public static readonly WizardNamespaceInfo Singleton = new WizardNamespaceInfo();
    }
}
