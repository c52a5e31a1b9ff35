namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Wizard.xaml.</summary>
    internal sealed class jf : XmlNamespaceInfoProvider
    {
        public static readonly jf Singleton = new jf();
    }
}
