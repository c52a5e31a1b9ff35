/*
 * Builds the list section: a TreeView, three TabControls, a ListBox, a Calendar, an expander
 * header and a flyouts control. Including scopes a library XAML file to a single control, so the
 * tab and ListBox sets reach only these samples and not the rest of the window.
 */
using System;
using Avalonia.Controls;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Markup.Xaml.Styling;

namespace Avalonia.ExtendedToolkit.Example
{
    /// <summary>The TreeView, TabControl, TabItem, ListBox, calendar, expander header and flyouts style sets.</summary>
    internal static class ListSamples
    {
        /// <summary>Includes one of the library's XAML style files in the control's own styles only (ListBox.xaml restyles every ListBox).</summary>
        private static T Including<T>(T control, string uri) where T : Control
        {
            // Adding to control.Styles limits the include to this control and its descendants, so
            // other controls of the same type keep the app-wide look.
            control.Styles.Add(new StyleInclude(new Uri("avares://Avalonia.ExtendedToolkit.Example/")) { Source = new Uri(uri) });
            return control;
        }

        /// <summary>
        /// Called once for each placement (Top, Left, Right), giving three 80-high tab controls,
        /// each with its own two tabs and its own copy of the TabItem include.
        /// </summary>
        private static TabControl Tabs(Dock placement) => Including(new TabControl
        {
            Height = 80,
            TabStripPlacement = placement,
            ItemsSource = new[]
            {
                new TabItem { Header = "First", Content = new TextBlock { Text = "First tab's content" } },
                new TabItem { Header = "Second", Content = new TextBlock { Text = "Second tab's content" } },
            },
        }, "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.TabItem.xaml");

        /// <summary>
        /// The Calendar selects yesterday, or tomorrow on the first of the month, so the selection
        /// stays inside the current month and differs from today: on the 15th it selects the 14th,
        /// on the 1st the 2nd.
        /// </summary>
        public static Control Create() => MainWindow.Section("TreeView, tabs, ListBox, Calendar, expander header, flyouts",
            new TreeView
            {
                Height = 90,
                ItemsSource = new[]
                {
                    new TreeViewItem
                    {
                        // Planets starts expanded with Venus selected, so expanded, child and
                        // selected items show at once; Moons stays collapsed for contrast.
                        Header = "Planets",
                        IsExpanded = true,
                        ItemsSource = new[] { new TreeViewItem { Header = "Mercury" }, new TreeViewItem { Header = "Venus", IsSelected = true } },
                    },
                    new TreeViewItem { Header = "Moons", ItemsSource = new[] { new TreeViewItem { Header = "Io" } } },
                },
            },
            Tabs(Dock.Top),
            Tabs(Dock.Left),
            Tabs(Dock.Right),
            Including(new ListBox { Height = 75, ItemsSource = new[] { "Alpha", "Beta", "Gamma" }, SelectedIndex = 1 },
                "avares://Avalonia.ExtendedToolkit/ListBox.xaml"),
            new Calendar { SelectedDate = DateTime.Today.AddDays(DateTime.Today.Day > 1 ? -1 : 1) },
            new OdcExpanderHeader { Content = "Expander header" },
            new FlyoutsControl { Height = 40, ItemsSource = new[] { "Flyouts control item" } });
    }
}
