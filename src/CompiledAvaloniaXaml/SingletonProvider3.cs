namespace CompiledAvaloniaXaml
{
    internal partial class DefaultControlStyles
    {
        /// <summary>The static XML namespace provider of Controls.TabControl.xaml.</summary>
        internal sealed class SingletonProvider3 : XmlNamespaceInfoProvider
        {
            public static readonly SingletonProvider3 Singleton = new SingletonProvider3();
        }
    }
}
