/*
 * Builds the calendar item's tree: a bordered grid whose first row is the header row and whose
 * second row holds the month and year views in the same cell, with a translucent rectangle over
 * everything. The year view starts hidden, and both view grids are left empty for the calendar
 * item to fill. HeaderRowButton makes the three header buttons and gives each a style class, a
 * column and the item's foreground.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    /// <summary>The CalendarItem template, with the part names Avalonia 11's CalendarItem looks up: the previous,
    /// header and next buttons above the month view (7 x 7: day titles, then six weeks) and the year view (4 x 3),
    /// which the calendar item fills; and a disabled overlay that the :disabled styles show.</summary>
    internal static class CalendarItemTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // Columns 0, 1 and 2 match the header row's Auto,*,Auto definitions, so the previous
            // and next buttons size to their content and the header button gets the remaining
            // width.
            var previous = HeaderRowButton("PART_PreviousButton", "CalendarItemPrevious", 0, serviceProvider);
            var header = HeaderRowButton("PART_HeaderButton", "CalendarItemHeader", 1, serviceProvider);
            // Centring keeps the header button at its natural width in the middle of the star
            // column instead of stretching it across.
            header.HorizontalAlignment = HorizontalAlignment.Center;
            var next = HeaderRowButton("PART_NextButton", "CalendarItemNext", 2, serviceProvider);
            var headerRow = new Grid
            {
                ColumnDefinitions = ColumnDefinitions.Parse("Auto,*,Auto"),
                Children = { previous, header, next },
            }.Named("HeaderRow", serviceProvider);
            var monthView = new Grid
            {
                RowDefinitions = RowDefinitions.Parse("Auto,Auto,Auto,Auto,Auto,Auto,Auto"),
                ColumnDefinitions = ColumnDefinitions.Parse("*,*,*,*,*,*,*"),
            }.Named("PART_MonthView", serviceProvider);
            var yearView = new Grid
            {
                RowDefinitions = RowDefinitions.Parse("Auto,Auto,Auto"),
                ColumnDefinitions = ColumnDefinitions.Parse("*,*,*,*"),
                IsVisible = false,
            }.Named("PART_YearView", serviceProvider);
            // Both views share row 1 and overlap; because the year view starts with IsVisible
            // false, the month view is shown at first.
            Grid.SetRow(monthView, 1);
            Grid.SetRow(yearView, 1);
            var views = new Grid
            {
                RowDefinitions = RowDefinitions.Parse("Auto,*"),
                Children = { headerRow, monthView, yearView },
            }.Named("Views", serviceProvider);
            var border = TemplateParts.TemplatedBorder("Border", serviceProvider, views);
            border[!Decorator.PaddingProperty] = new TemplateBinding(TemplatedControl.PaddingProperty);
            // The fill is white at partial opacity (alpha A5 of FF), so the disabled calendar
            // shows through, washed out.
            var disabledVisual = new Rectangle { Fill = new SolidColorBrush(Color.Parse("#A5FFFFFF")) }.Named("DisabledVisual", serviceProvider);
            disabledVisual.SetValue(Visual.IsVisibleProperty, false, BindingPriority.Template);
            return new Panel { Children = { border, disabledVisual } }.Named("Root", serviceProvider);
        }

        /// <summary>
        /// Header buttons are not focusable, so keyboard focus stays on the calendar instead of
        /// stopping on them.
        /// </summary>
        private static Button HeaderRowButton(string name, string styleClass, int column, IServiceProvider serviceProvider)
        {
            var button = new Button
            {
                Classes = { styleClass },
                Focusable = false,
                [!TemplatedControl.ForegroundProperty] = new TemplateBinding(TemplatedControl.ForegroundProperty),
            }.Named(name, serviceProvider);
            Grid.SetColumn(button, column);
            return button;
        }
    }
}
