using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    /// <summary>A day-of-week title of the month view: the calendar item sets each title's DataContext to the day's name.</summary>
    internal static class DayTitleTemplate
    {
        /// <summary>
        /// The path-less Binding shows the DataContext itself. The title is whatever the calendar
        /// item puts there, with 4 above and below.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider)
        {
            return new TextBlock
            {
                FontWeight = FontWeight.SemiBold,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 4),
                [!TextBlock.TextProperty] = new Binding(),
            }.Named("DayTitle", serviceProvider);
        }
    }
}
