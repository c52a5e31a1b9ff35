namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.CalendarButton.xaml.</summary>
    internal sealed class CalendarButtonNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// The shared instance that is passed around, so no new provider is constructed.
        /// </summary>
        public static readonly CalendarButtonNamespaceInfo Singleton = new CalendarButtonNamespaceInfo();
    }
}
