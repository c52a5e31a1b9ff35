/*
 * Headless tests that show one control with a single style file from the library's DefaultControls
 * folder, then check template parts, theme brushes and how later property changes restyle them.
 * ShowGrid builds one two-column, two-row DataGrid that the row, cell and column-header tests
 * share. ThemeColor reads the expected colors from the resources the control finds, so
 * expectations follow the loaded theme instead of fixed values. Several tests change a property
 * after showing the control and assert again, so each assertion reads the state at that moment.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Shapes;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Xunit;

namespace Avalonia.ExtendedToolkit.Tests
{
    /// <summary>The GroupBox, DataGrid, CheckBox, ComboBox and ContentControl style sets, loaded through the loader.</summary>
    public class GroupBoxDataGridCheckBoxStyleSetTests
    {
        /// <summary>
        /// Base avares URI; each test appends one style file name, such as
        /// "Controls.GroupBox.xaml".
        /// </summary>
        private const string DefaultControls = "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/";

        /// <summary>
        /// Row type for ShowGrid; Name and Age are the binding paths of its two text columns.
        /// </summary>
        public class Person
        {
            public string Name { get; set; }
            public int Age { get; set; }
        }

        /// <summary>
        /// The cast to ISolidColorBrush makes a key that resolves to a gradient fail with an
        /// InvalidCastException. A missing key fails with a null error, not a color mismatch.
        /// Comparing Color values instead of brush instances lets a test pass when two different
        /// brush objects carry the same color.
        /// </summary>
        private static Color ThemeColor(Control control, string key) =>
            ((ISolidColorBrush)control.FindResource(key)).Color;

        private static DataGrid ShowGrid(string uri)
        {
            // HeadersVisibility.All turns on row headers as well as column headers, which the
            // row-header test searches for.
            var grid = new DataGrid
            {
                HeadersVisibility = DataGridHeadersVisibility.All,
                ItemsSource = new List<Person> { new Person { Name = "Bea", Age = 30 }, new Person { Name = "Al", Age = 40 } },
                Columns =
                {
                    new DataGridTextColumn { Header = "Name", Binding = new Avalonia.Data.Binding("Name") },
                    new DataGridTextColumn { Header = "Age", Binding = new Avalonia.Data.Binding("Age") },
                },
            };
            // Showing the grid before returning lets callers search its visual descendants
            // straight away.
            StyleSetHost.Show(grid, uri);
            return grid;
        }

        [AvaloniaFact]
        public void GroupBox_shows_the_upper_cased_header_on_the_accent_above_its_content()
        {
            var groupBox = new MetroGroupBox { Header = "Settings", Content = "inside" };
            StyleSetHost.Show(groupBox, DefaultControls + "Controls.GroupBox.xaml");

            // With the default casing, "Settings" appears upper-cased as "SETTINGS", while the
            // content string passes through unchanged.
            Assert.Equal("SETTINGS", groupBox.Part<ContentPresenter>("PART_HeaderPresenter").Content);
            Assert.Equal("inside", groupBox.Part<ContentPresenter>("PART_ContentPresenter").Content);
            Assert.Equal(ThemeColor(groupBox, "MahApps.Brushes.Accent"), ((ISolidColorBrush)groupBox.Part<Border>("HeaderSite").Background).Color);
        }

        [AvaloniaFact]
        public void GroupBox_header_keeps_the_inherited_foreground_while_HeaderForeground_is_null_and_takes_it_once_set()
        {
            // HeaderForeground is left null here, so the header presenter shows the group box's
            // own green Foreground.
            var groupBox = new MetroGroupBox { Header = "h", Foreground = Brushes.Green };
            StyleSetHost.Show(groupBox, DefaultControls + "Controls.GroupBox.xaml");
            var header = groupBox.Part<ContentPresenter>("PART_HeaderPresenter");
            Assert.Equal(Brushes.Green, header.Foreground);

            // HeaderForeground is set after the control is shown, so this checks that the
            // presenter follows the change live.
            groupBox.HeaderForeground = Brushes.Red;
            Assert.Equal(Brushes.Red, header.Foreground);
        }

        [AvaloniaFact]
        public void GroupBox_casing_Normal_leaves_the_header_as_written()
        {
            var groupBox = new MetroGroupBox { Header = "Settings", ContentCharacterCasing = CharacterCasing.Normal };
            StyleSetHost.Show(groupBox, DefaultControls + "Controls.GroupBox.xaml");
            Assert.Equal("Settings", groupBox.Part<ContentPresenter>("PART_HeaderPresenter").Content);
        }

        [AvaloniaFact]
        public void DataGridRow_header_has_its_root_part_and_a_selected_row_takes_the_highlight()
        {
            var grid = ShowGrid(DefaultControls + "Controls.DataGridRow.xaml");
            // First() takes the header of the first realized row, which is the "Bea" row.
            var header = grid.GetVisualDescendants().OfType<DataGridRowHeader>().First();
            header.Part<Grid>("PART_Root");
            header.Part<ContentPresenter>("PART_ContentPresenter");
            // Only the right edge of the row header has a border, one unit wide.
            Assert.Equal(new Thickness(0, 0, 1, 0), header.BorderThickness);

            grid.SelectedIndex = 0;
            grid.Focus();
            grid.UpdateLayout();
            // The row is found by IsSelected rather than by position, so the check does not depend
            // on the order of row containers.
            var row = grid.GetVisualDescendants().OfType<DataGridRow>().First(r => r.IsSelected);
            Assert.Equal(ThemeColor(grid, "MahApps.Brushes.DataGrid.Highlight"), ((ISolidColorBrush)row.Background).Color);
        }

        [AvaloniaFact]
        public void DataGridCell_shows_its_content_in_the_cell_border_with_the_grid_line()
        {
            var grid = ShowGrid(DefaultControls + "Controls.DataGridCell.xaml");
            var cell = grid.GetVisualDescendants().OfType<DataGridCell>().First();
            cell.Part<Border>("CellBorder");
            cell.Part<ContentPresenter>("PART_ContentPresenter");
            cell.Part<Rectangle>("PART_RightGridLine");
            Assert.Equal(HorizontalAlignment.Stretch, cell.HorizontalContentAlignment);
        }

        [AvaloniaFact]
        public void DataGridColumn_header_shows_the_sort_arrow_only_when_sorted()
        {
            var grid = ShowGrid(DefaultControls + "Controls.DataGridColumn.xaml");
            // The header is picked by its Content, "Name", so it belongs to Columns[0], the column
            // that is sorted below.
            var header = grid.GetVisualDescendants().OfType<DataGridColumnHeader>().First(h => Equals(h.Content, "Name"));
            var arrow = header.Part<Path>("SortArrow");
            header.Part<ContentPresenter>("PART_ContentPresenter");
            Assert.False(arrow.IsVisible);
            Assert.Equal(FontWeight.SemiBold, header.FontWeight);

            // RunJobs drains the dispatcher queue, so the new sort state reaches the header before
            // the arrow is checked.
            grid.Columns[0].Sort(ListSortDirection.Ascending);
            Dispatcher.UIThread.RunJobs();
            Assert.True(arrow.IsVisible);
            Assert.NotNull(arrow.Data);
            // Ascending gives the arrow no margin. Descending gives it a right margin of 8, so the
            // margin tells the two directions apart.
            Assert.Equal(new Thickness(0), arrow.Margin);

            grid.Columns[0].Sort(ListSortDirection.Descending);
            Dispatcher.UIThread.RunJobs();
            Assert.True(arrow.IsVisible);
            Assert.Equal(new Thickness(0, 0, 8, 0), arrow.Margin);
        }

        [AvaloniaFact]
        public void CheckBox_shows_its_check_box_grid_and_content_hides_the_glyph_unless_checked_and_dims_when_disabled()
        {
            // IsChecked starts as true, so the "checkBox" glyph path starts visible.
            var checkBox = new MetroCheckBox { Content = "Remember", IsChecked = true };
            StyleSetHost.Show(checkBox, DefaultControls + "Controls.CheckBox.xaml");
            var normal = checkBox.Part<Border>("normal");
            var disabled = checkBox.Part<Border>("disabled");
            var content = checkBox.Part<ContentPresenter>("contentPresenter");
            // In the default direction the box sits in column 0 and the content in column 1. The
            // RightToLeft test expects the reverse.
            Assert.Equal(0, Grid.GetColumn(checkBox.Part<Grid>("PART_CHECKBOX")));
            Assert.Equal(1, Grid.GetColumn(content));
            Assert.Equal("Remember", content.Content);
            Assert.Equal(ThemeColor(checkBox, "MahApps.Brushes.CheckBox"), ((ISolidColorBrush)normal.BorderBrush).Color);
            // While the control is enabled, the "disabled" border has opacity 0. Disabling it
            // raises that border to 1 and dims the content to 0.55.
            Assert.Equal(0, disabled.Opacity);
            Assert.True(checkBox.Part<Path>("checkBox").IsVisible);

            // Null, the indeterminate state, hides the glyph as well, so the glyph shows only for
            // true.
            checkBox.IsChecked = null;
            Assert.False(checkBox.Part<Path>("checkBox").IsVisible);
            checkBox.IsEnabled = false;
            Assert.Equal(1, disabled.Opacity);
            Assert.Equal(0.55, content.Opacity);
        }

        [AvaloniaFact]
        public void CheckBox_RightToLeft_moves_the_check_box_after_the_whole_content()
        {
            var checkBox = new MetroCheckBox { Content = "Remember", ContentDirection = Controls.FlowDirection.RightToLeft };
            StyleSetHost.Show(checkBox, DefaultControls + "Controls.CheckBox.xaml");
            var box = checkBox.Part<Grid>("PART_CHECKBOX");
            var content = checkBox.Part<ContentPresenter>("contentPresenter");
            Assert.Equal(1, Grid.GetColumn(box));
            Assert.Equal(0, Grid.GetColumn(content));
            // The style's padding is 6 on the right only, which puts the gap between the content
            // and the box after it.
            Assert.Equal(new Thickness(0, 0, 6, 0), checkBox.Padding);
            // The laid-out size is saved first. Measuring with infinite space then gives the
            // content's natural size, and Deflate removes the margin that DesiredSize includes and
            // Bounds does not. Equal sizes show that the content got its full width and was not
            // squeezed by the box.
            var laidOut = content.Bounds.Size;
            content.Measure(Size.Infinity);
            Assert.Equal(content.DesiredSize.Deflate(content.Margin), laidOut);
            // The content's right edge lies left of the box's left edge, so the box comes after
            // all of the content.
            Assert.True(content.Bounds.Right < box.Bounds.Left);
        }

        [AvaloniaFact]
        public void ComboBox_takes_the_theme_background()
        {
            var comboBox = new ComboBox();
            StyleSetHost.Show(comboBox, DefaultControls + "Controls.ComboBox.xaml");
            // Assert.Same requires the very resource instance, not just an equal color.
            Assert.Same(comboBox.FindResource("ThemeBackgroundBrush"), comboBox.Background);
        }

        [AvaloniaFact]
        public void ContentControl_takes_the_theme_foreground()
        {
            var contentControl = new ContentControl { Content = "text" };
            StyleSetHost.Show(contentControl, DefaultControls + "Controls.ContentControl.xaml");
            Assert.Same(contentControl.FindResource("ThemeForegroundBrush"), contentControl.Foreground);
        }
    }
}
