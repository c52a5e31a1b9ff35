namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.CalendarDayButton.xaml.</summary>
    internal sealed class CalendarDayButtonNamespaceInfo : XmlNamespaceInfoProvider
    {
        /// <summary>
        /// The shared instance that is passed around, so no new provider is constructed.
        /// </summary>
        public static readonly CalendarDayButtonNamespaceInfo Singleton = new CalendarDayButtonNamespaceInfo();
    }
}
