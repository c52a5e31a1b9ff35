/*
 * Provides one shared instance of the tab control's namespace provider, nested in the partial
 * DefaultControlStyles class.
 */
namespace CompiledAvaloniaXaml
{
    internal partial class DefaultControlStyles
    {
        /// <summary>The static XML namespace provider of Controls.TabControl.xaml.</summary>
        internal sealed class TabControlNamespaceInfo : XmlNamespaceInfoProvider
        {
            public static readonly TabControlNamespaceInfo Singleton = new TabControlNamespaceInfo();
        }
    }
}
