/*
 * Builds one sample section with a MetroGroupBox, a DataGrid, three MetroCheckBoxes and a
 * ComboBox, and passes them to MainWindow.Section, which puts a title above them and stacks them
 * in a fixed-width panel. The DataGrid gets its rows from a list of Planet objects and shows them
 * in two text columns whose Bindings name Planet's properties.
 */
using System.Collections.Generic;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.ExtendedToolkit.Controls;

namespace Avalonia.ExtendedToolkit.Example
{
    /// <summary>The GroupBox, DataGrid, CheckBox and ComboBox style sets.</summary>
    internal static class GroupBoxDataGridCheckBoxSamples
    {
        /// <summary>
        /// Row type for the DataGrid: its property names must match the column Binding paths "Name"
        /// and "Radius", or those columns show nothing.
        /// </summary>
        public class Planet
        {
            public string Name { get; set; }
            public double Radius { get; set; }
        }

        /// <summary>
        /// The third check box sets IsThreeState so that IsChecked = null can show the
        /// indeterminate state; the ComboBox starts on "One" because SelectedIndex is 0.
        /// </summary>
        public static Control Create() => MainWindow.Section("GroupBox, DataGrid, CheckBox, ComboBox",
            new MetroGroupBox { Header = "Group box", Content = new TextBlock { Text = "Its content" } },
            new DataGrid
            {
                Height = 150,
                HeadersVisibility = DataGridHeadersVisibility.All,
                ItemsSource = new List<Planet>
                {
                    new Planet { Name = "Mercury", Radius = 2439.7 },
                    new Planet { Name = "Venus", Radius = 6051.8 },
                    new Planet { Name = "Earth", Radius = 6371.0 },
                },
                Columns =
                {
                    new DataGridTextColumn { Header = "Name", Binding = new Binding("Name") },
                    new DataGridTextColumn { Header = "Radius (km)", Binding = new Binding("Radius") },
                },
            },
            new MetroCheckBox { Content = "Checked", IsChecked = true },
            new MetroCheckBox { Content = "Unchecked, right to left", IsChecked = false, ContentDirection = Controls.FlowDirection.RightToLeft },
            new MetroCheckBox { Content = "Indeterminate", IsThreeState = true, IsChecked = null },
            new ComboBox { ItemsSource = new[] { "One", "Two", "Three" }, SelectedIndex = 0, Width = 160 });
    }
}
