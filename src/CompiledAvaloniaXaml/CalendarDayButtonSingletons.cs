namespace CompiledAvaloniaXaml
{
    /// <summary>The static XML namespace provider of Controls.CalendarDayButton.xaml.</summary>
    internal sealed class CalendarDayButtonSingletons : XmlNamespaceInfoProvider
    {
        public static readonly CalendarDayButtonSingletons Singleton = new CalendarDayButtonSingletons();
    }
}
