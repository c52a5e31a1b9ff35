/*
 * Builds the button section of the example window: MainWindow.Section receives a title and four
 * rows, and most rows show one style set in contrasting states. Flat looks come from class names
 * (MetroFlatButton, MetroFlatToggleButton) on the same control types. The using alias pins
 * DropDownButton to the library's control, whichever other imported namespace offers that name.
 */
using Avalonia.Controls;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Layout;
using DropDownButton = Avalonia.ExtendedToolkit.Controls.DropDownButton;

namespace Avalonia.ExtendedToolkit.Example
{
    /// <summary>The Buttons, Buttons.Flat, CalendarButton and DropDownButton style sets.</summary>
    internal static class ButtonSamples
    {
        /// <summary>
        /// The rows pair states to compare: enabled against disabled, plain against checked, and a
        /// top-aligned horizontal DropDownButton against a vertical one. The Calendar opens in Year
        /// mode, so its month buttons show.
        /// </summary>
        public static Control Create() => MainWindow.Section("Buttons, flat buttons, DropDownButton, Calendar",
            new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 8,
                Children =
                {
                    new MetroButton { Content = "Metro button" },
                    new MetroButton { Content = "Disabled", IsEnabled = false },
                    new MetroToggleButton { Content = "Checked", IsChecked = true },
                },
            },
            new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 8,
                Children =
                {
                    new MetroButton { Content = "Flat button", Classes = { "MetroFlatButton" } },
                    new MetroToggleButton { Content = "Flat toggle", IsChecked = true, Classes = { "MetroFlatToggleButton" } },
                },
            },
            new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 8,
                Children =
                {
                    new DropDownButton { Content = "Horizontal", VerticalAlignment = VerticalAlignment.Top },
                    new DropDownButton { Content = "Vertical", Orientation = Orientation.Vertical },
                },
            },
            new Calendar { DisplayMode = CalendarMode.Year, HorizontalAlignment = HorizontalAlignment.Left });
    }
}
