/*
 * Headless tests for list, tree, tab, calendar, expander-header, flyout and miscellaneous style
 * sets. Most tests pass one style file to StyleSetHost.Show. Including adds a second file to the
 * control's own Styles when a test needs two sets together, such as a TabItem style inside the
 * TabControl style. The ListBox file lives outside DefaultControls, so it is included and Show
 * gets no URI at all. Descendant, ColorOf and ThemeColor turn the visual tree and brushes into
 * values to assert on. The last test is a plain Fact that calls two converters directly.
 */
using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.ExtendedToolkit.Converters;
using Avalonia.Headless.XUnit;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Media;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Xunit;

namespace Avalonia.ExtendedToolkit.Tests
{
    /// <summary>The TreeView, TabControl, TabItem, ListBox, calendar, expander header, flyouts and Controls.xaml style sets.</summary>
    public class ListStyleSetTests
    {
        /// <summary>
        /// Base URIs for the two style folders; each test appends a relative file path.
        /// </summary>
        private const string DefaultControls = "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/";
        private const string ExtendedControls = "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/";

        private static Color ThemeColor(Control control, string key) =>
            ((ISolidColorBrush)control.FindResource(key)).Color;

        /// <summary>
        /// The cast to ISolidColorBrush makes a gradient or other brush fail with an
        /// InvalidCastException instead of a color mismatch.
        /// </summary>
        private static Color ColorOf(IBrush brush) => ((ISolidColorBrush)brush).Color;

        /// <summary>Includes one of the library's XAML style files in the control's own styles, as Avalonia loads compiled XAML.</summary>
        private static T Including<T>(T control, string uri) where T : Control
        {
            // The test assembly is only the base URI. Because every Source passed here is an
            // absolute avares URI, the base does not change which file loads. Styles added to
            // control.Styles reach only that control and its descendants.
            control.Styles.Add(new StyleInclude(new Uri("avares://Avalonia.ExtendedToolkit.Tests/")) { Source = new Uri(uri) });
            return control;
        }

        /// <summary>
        /// A null match takes the first descendant of type T. First throws
        /// InvalidOperationException when no descendant qualifies.
        /// </summary>
        private static T Descendant<T>(Visual visual, Func<T, bool> match = null) =>
            visual.GetVisualDescendants().OfType<T>().First(c => match == null || match(c));

        [AvaloniaFact]
        public void TreeView_item_shows_its_header_toggle_and_children_indented_by_depth()
        {
            // Builds a two-level tree: Root holds one child and starts collapsed, so its ItemsHost
            // starts hidden.
            var child = new TreeViewItem { Header = "Child" };
            var root = new TreeViewItem { Header = "Root", ItemsSource = new[] { child } };
            var tree = new TreeView { ItemsSource = new[] { root } };
            StyleSetHost.Show(tree, DefaultControls + "Controls.TreeView.xaml");
            tree.Part<ItemsPresenter>("PART_ItemsPresenter");
            var border = root.Part<Border>("Border");
            var items = root.Part<ItemsPresenter>("ItemsHost");
            root.Part<Grid>("PART_Header");
            Assert.Equal("Root", root.Part<ContentPresenter>("PART_HeaderPresenter").Content);
            var expander = root.Part<MetroToggleButton>("Expander");
            var arrow = expander.Part<Path>("ExpandPath");
            Assert.Equal(ThemeColor(tree, "MahApps.Brushes.White"), ColorOf(border.Background));
            Assert.False(items.IsVisible);
            // The collapsed arrow is rotated to 135 degrees. Expanding turns it to 180.
            Assert.Equal(135, ((RotateTransform)arrow.RenderTransform).Angle);

            // Checking the Expander toggle, rather than setting IsExpanded, tests that the toggle
            // drives the item's expansion.
            expander.IsChecked = true;
            tree.UpdateLayout();
            Assert.True(root.IsExpanded);
            Assert.True(items.IsVisible);
            Assert.Equal(180, ((RotateTransform)arrow.RenderTransform).Angle);
            // The indent grows with depth: the root header has no margin, and the depth-one child
            // header gets a left margin of 12.
            Assert.Equal(new Thickness(0), root.Part<Grid>("PART_Header").Margin);
            Assert.Equal(new Thickness(12, 0, 0, 0), child.Part<Grid>("PART_Header").Margin);
            // The child has no items of its own, so its Expander toggle is hidden.
            Assert.False(child.Part<MetroToggleButton>("Expander").IsVisible);
        }

        [AvaloniaFact]
        public void TreeView_item_takes_the_ItemHelper_brushes_when_selected_and_when_disabled_and_selected()
        {
            var item = new TreeViewItem { Header = "Root" };
            var tree = new TreeView { ItemsSource = new[] { item } };
            StyleSetHost.Show(tree, DefaultControls + "Controls.TreeView.xaml");
            var border = item.Part<Border>("Border");

            // RunJobs flushes the queued selection work before the brushes are read.
            tree.SelectedItem = item;
            Dispatcher.UIThread.RunJobs();
            Assert.Equal(ThemeColor(tree, "MahApps.Brushes.Accent2"), ColorOf(border.Background));
            Assert.Equal(ThemeColor(tree, "MahApps.Brushes.AccentSelectedColor"), ColorOf(item.Foreground));

            // The item stays selected while it is disabled, so Gray7 is the background for the
            // disabled-and-selected state.
            item.IsEnabled = false;
            Dispatcher.UIThread.RunJobs();
            Assert.Equal(ThemeColor(tree, "MahApps.Brushes.Gray7"), ColorOf(border.Background));
        }

        [AvaloniaFact]
        public void TabControl_shows_the_header_panel_over_the_selected_content_with_the_underline_brush()
        {
            var tabs = new TabControl { ItemsSource = new[] { new TabItem { Header = "One", Content = "first" } } };
            StyleSetHost.Show(tabs, DefaultControls + "Controls.TabControl.xaml");
            var header = tabs.Part<Grid>("HeaderPanelGrid");
            tabs.Part<ItemsPresenter>("PART_ItemsPresenter");
            var underline = tabs.Part<Underline>("Underline");
            var content = tabs.Part<Border>("ContentPanel");
            Assert.Equal("first", tabs.Part<ContentPresenter>("PART_SelectedContentHost").Content);
            Assert.Equal(ThemeColor(tabs, "MahApps.Brushes.GrayNormal"), ColorOf(underline.BorderBrush));
            // With the default top strip, the header panel is in row 0 and the content panel in
            // row 1 of column 0.
            Assert.Equal((0, 0), (Grid.GetRow(header), Grid.GetColumn(header)));
            Assert.Equal((1, 0), (Grid.GetRow(content), Grid.GetColumn(content)));
        }

        [AvaloniaFact]
        public void TabControl_placement_moves_and_sizes_the_header_and_content_panels_and_the_underline()
        {
            // With a left strip, the header takes column 0, the content takes column 1, and the
            // underline moves to the Right edge, the side that faces the content.
            var tabs = new TabControl { TabStripPlacement = Dock.Left, ItemsSource = new[] { new TabItem { Header = "One" } } };
            StyleSetHost.Show(tabs, DefaultControls + "Controls.TabControl.xaml");
            var header = tabs.Part<Grid>("HeaderPanelGrid");
            var content = tabs.Part<Border>("ContentPanel");
            Assert.Equal((0, 0), (Grid.GetRow(header), Grid.GetColumn(header)));
            Assert.Equal(new Thickness(2, 2, 0, 2), header.Margin);
            Assert.Equal((0, 1), (Grid.GetRow(content), Grid.GetColumn(content)));
            Assert.Equal(Dock.Right, tabs.Part<Underline>("Underline").Placement);
            Assert.True(content.Bounds.Width > 0);
            // The header's right edge equals the content's left edge, so the two panels touch with
            // no gap.
            Assert.Equal(header.Bounds.Right, content.Bounds.Left);
            var headerWidth = header.Bounds.Width;

            // Moving the strip to the right keeps the header width and mirrors the layout: the
            // content now ends where the header begins.
            tabs.TabStripPlacement = Dock.Right;
            tabs.UpdateLayout();
            Assert.Equal(headerWidth, header.Bounds.Width);
            Assert.Equal(header.Bounds.Left, content.Bounds.Right);

            // No UpdateLayout is needed here, because only the Grid attached properties and the
            // underline placement are read.
            tabs.TabStripPlacement = Dock.Bottom;
            Assert.Equal((1, 0), (Grid.GetRow(header), Grid.GetColumn(header)));
            Assert.Equal((0, 0), (Grid.GetRow(content), Grid.GetColumn(content)));
            Assert.Equal(Dock.Top, tabs.Part<Underline>("Underline").Placement);
        }

        [AvaloniaFact]
        public void TabItem_in_the_styled_TabControl_shows_its_header_site_over_the_underline_in_the_selected_brush()
        {
            var selected = new TabItem { Header = "One" };
            var other = new TabItem { Header = "Two" };
            // The TabItem style goes into the TabControl's own Styles and the TabControl style
            // comes through Show, so both sets apply to the same tree.
            var tabs = Including(new TabControl { ItemsSource = new[] { selected, other } }, DefaultControls + "Controls.TabItem.xaml");
            StyleSetHost.Show(tabs, DefaultControls + "Controls.TabControl.xaml");
            // The attached brush is set after the control is shown, and the selected item's
            // underline takes this exact Orange instance.
            TabControlHelper.SetUnderlineSelectedBrush(tabs, Brushes.Orange);
            selected.Part<Border>("Border");
            var site = selected.Part<ContentControlEx>("ContentSite");
            Assert.Equal("One", site.Content);
            // The selected tab's border and header text take the Accent color, while the
            // unselected tab's header text stays GrayNormal.
            Assert.Equal(ThemeColor(tabs, "MahApps.Brushes.Accent"), ColorOf(selected.BorderBrush));
            Assert.Same(Brushes.Orange, selected.Part<Underline>("Underline").BorderBrush);
            Assert.Equal(ThemeColor(tabs, "MahApps.Brushes.Accent"), ColorOf(site.Foreground));
            Assert.Equal(ThemeColor(tabs, "MahApps.Brushes.GrayNormal"), ColorOf(other.Part<ContentControlEx>("ContentSite").Foreground));
        }

        [AvaloniaFact]
        public void ListBox_shows_its_items_and_a_selected_item_takes_the_ItemHelper_foreground()
        {
            // ListBox.xaml is taken from the library root rather than DefaultControls, so it is
            // included and Show is called without a style URI.
            var list = Including(new ListBox { ItemsSource = new[] { "Alpha", "Beta" } }, "avares://Avalonia.ExtendedToolkit/ListBox.xaml");
            StyleSetHost.Show(list);
            list.Part<Border>("Border");
            list.Part<ScrollViewer>("ScrollViewer");
            list.Part<ItemsPresenter>("PART_ItemsPresenter");
            var item = Descendant<ListBoxItem>(list);
            var presenter = item.Part<ContentPresenter>("PART_ContentPresenter");
            Assert.Equal("Alpha", presenter.Content);
            // Unselected items use the Highlight foreground. Selecting index 0 ("Alpha") switches
            // to AccentSelectedColor and gives the presenter an Accent2 background.
            Assert.Equal(ThemeColor(list, "MahApps.Brushes.Highlight"), ColorOf(item.Foreground));

            list.SelectedIndex = 0;
            Dispatcher.UIThread.RunJobs();
            Assert.Equal(ThemeColor(list, "MahApps.Brushes.AccentSelectedColor"), ColorOf(item.Foreground));
            Assert.Equal(ThemeColor(list, "MahApps.Brushes.Accent2"), ColorOf(presenter.Background));
        }

        [AvaloniaFact]
        public void CalendarDayButton_marks_today_the_selected_day_and_blackout_days_through_its_transparent_content()
        {
            var today = DateTime.Today;
            // The three dates stay distinct and inside today's month. On the 1st, other is the 2nd
            // and blackout the 3rd. On the 2nd, they are the 1st and the 4th. On the 15th, they
            // are the 14th and the 13th.
            var other = today.Day == 1 ? today.AddDays(1) : today.AddDays(-1);
            var blackout = today.Day <= 2 ? today.AddDays(2) : today.AddDays(-2);
            var calendar = new Calendar { SelectedDate = other };
            calendar.BlackoutDates.Add(new CalendarDateRange(blackout));
            StyleSetHost.Show(calendar, DefaultControls + "Controls.CalendarDayButton.xaml", DefaultControls + "Controls.ContentControl.xaml");
            // The day button is found by its DataContext. Equals on the boxed DateTime compares
            // values, so a button whose DataContext is not a date never matches.
            CalendarDayButton Day(DateTime date) => Descendant<CalendarDayButton>(calendar, b => Equals(b.DataContext, date));
            var todayButton = Day(today);
            Assert.True(todayButton.Part<Rectangle>("TodayBackground").IsVisible);
            Assert.False(todayButton.Part<Rectangle>("SelectedBackground").IsVisible);
            Assert.Equal(ThemeColor(calendar, "MahApps.Brushes.Accent"), ColorOf(todayButton.Part<Rectangle>("TodayBackground").Fill));
            // Today's content text takes the ThemeControlLowBrush instance on a Transparent
            // background.
            Assert.Same(calendar.FindResource("ThemeControlLowBrush"), todayButton.Part<ContentControl>("Content").Foreground);
            Assert.Same(Brushes.Transparent, todayButton.Part<ContentControl>("Content").Background);

            var selected = Day(other);
            Assert.False(selected.Part<Rectangle>("TodayBackground").IsVisible);
            Assert.True(selected.Part<Rectangle>("SelectedBackground").IsVisible);
            Assert.False(selected.Part<Rectangle>("Background").IsVisible);
            // BlackoutVisual has opacity 0 on an ordinary day and 0.3 on the blackout day.
            Assert.Equal(0, selected.Part<Path>("BlackoutVisual").Opacity);
            Assert.Equal(0.3, Day(blackout).Part<Path>("BlackoutVisual").Opacity);
        }

        [AvaloniaFact]
        public void CalendarItem_has_the_parts_Avalonia_looks_up_and_shows_the_disabled_overlay_when_disabled()
        {
            var calendar = new Calendar();
            StyleSetHost.Show(calendar, DefaultControls + "Controls.CalendarItem.xaml");
            var item = Descendant<CalendarItem>(calendar);
            Assert.Contains("CalendarItemPrevious", item.Part<Button>("PART_PreviousButton").Classes);
            var header = item.Part<Button>("PART_HeaderButton");
            item.Part<Button>("PART_NextButton");
            var monthView = item.Part<Grid>("PART_MonthView");
            item.Part<Grid>("PART_YearView");
            // 49 children fill a seven-by-seven month grid, and the first child is a TextBlock
            // rather than a day button.
            Assert.Equal(49, monthView.Children.Count);
            Assert.IsType<TextBlock>(monthView.Children[0]);
            // The header button's "buttonContent" presenter shows the same content as the button
            // itself.
            Assert.Equal(header.Content, header.Part<ContentPresenter>("buttonContent").Content);
            Assert.Equal(0.75, item.Part<Button>("PART_NextButton").Part<Path>("path").Opacity);
            Assert.Equal(new Thickness(0, 3), item.Margin);
            var disabled = item.Part<Rectangle>("DisabledVisual");
            Assert.False(disabled.IsVisible);

            // RunJobs lets the disabled state reach the template before the overlay is checked.
            calendar.IsEnabled = false;
            Dispatcher.UIThread.RunJobs();
            Assert.True(disabled.IsVisible);
        }

        [AvaloniaFact]
        public void OdcExpanderHeader_shows_the_circle_and_turns_the_arrow_when_checked()
        {
            var header = new OdcExpanderHeader { Content = "Section" };
            StyleSetHost.Show(header, ExtendedControls + "ExplorerBar/OdcExpanderHeader.xaml");
            header.Part<Border>("Border");
            Assert.Equal("Section", header.Part<ContentPresenter>("PART_ContentPresenter").Content);
            var circle = header.Part<Ellipse>("circle");
            var path = header.Part<Path>("path");
            Assert.True(circle.IsVisible);
            Assert.Equal(ThemeColor(header, "OdcExpanderHeader.Brushes.Ellipse.Fill"), ColorOf(circle.Fill));
            // Without an expand geometry, the path keeps CollapseGeometry whether checked or not.
            // Checking only adds a 180-degree rotation, and before that there is no
            // RenderTransform.
            Assert.Same(header.CollapseGeometry, path.Data);
            Assert.Null(path.RenderTransform);

            header.IsChecked = true;
            Assert.Equal(180, ((RotateTransform)path.RenderTransform).Angle);
            Assert.Same(header.CollapseGeometry, path.Data);
        }

        [AvaloniaFact]
        public void OdcExpanderHeader_swaps_in_the_expand_geometry_when_checked_and_hides_the_circle_without_ShowEllipse()
        {
            var expand = Geometry.Parse("M0,0 L8,0");
            // All properties are set before the control is shown, so the custom geometry is in
            // place at the first check. ShowEllipse false hides the circle.
            var header = new OdcExpanderHeader { ExpandGeometry = expand, HasExpandGeometry = true, ShowEllipse = false, IsChecked = true };
            StyleSetHost.Show(header, ExtendedControls + "ExplorerBar/OdcExpanderHeader.xaml");
            Assert.Same(expand, header.Part<Path>("path").Data);
            Assert.False(header.Part<Ellipse>("circle").IsVisible);
        }

        [AvaloniaFact]
        public void FlyoutsControl_lays_its_items_in_its_grid_panel()
        {
            var flyouts = new FlyoutsControl { ItemsSource = new[] { "one", "two" } };
            StyleSetHost.Show(flyouts, ExtendedControls + "FlyoutsControl.xaml");
            var presenter = flyouts.Part<ItemsPresenter>("PART_ItemsPresenter");
            Assert.IsType<Grid>(presenter.Panel);
            Assert.Equal(2, presenter.Panel.Children.Count);
            // The AliceBlue background and the width of 300 come from the FlyoutsControl style
            // file.
            Assert.Equal(Colors.AliceBlue, ColorOf(flyouts.Background));
            Assert.Equal(300, flyouts.Width);
        }

        [AvaloniaFact]
        public void Controls_xaml_templates_the_path_icon_and_hides_the_floating_message_container()
        {
            // The classes pick the styles: PathIcon gets a template and a width of 16, and
            // FloatingMessageContainer is hidden.
            var icon = new ContentControl { Classes = { "PathIcon" }, Content = "icon" };
            var message = new ContentControl { Classes = { "FloatingMessageContainer" }, Content = "message" };
            StyleSetHost.Show(new StackPanel { Children = { icon, message } }, DefaultControls + "Controls.xaml");
            Assert.Equal("icon", icon.Part<ContentPresenter>("PART_ContentPresenter").Content);
            Assert.Equal(16, icon.Width);
            Assert.False(message.IsVisible);
        }

        [AvaloniaFact]
        public void BreadcrumbBar_brushes_and_geometries_are_resources()
        {
            // The Border only hosts the style file. Its brushes and geometries are looked up
            // through the window that Show returns.
            var window = StyleSetHost.Show(new Border(), ExtendedControls + "BreadcrumbBar/Brushes.xaml");
            Assert.Equal(Color.Parse("#C0000000"), ColorOf((IBrush)window.FindResource("borderBrush")));
            Assert.IsAssignableFrom<LinearGradientBrush>(window.FindResource("mouseOverBtnBrush"));
            Assert.IsAssignableFrom<Geometry>(window.FindResource("RightArrow"));
        }

        /// <summary>
        /// A plain Fact, not AvaloniaFact, because the converters are called directly with no UI.
        /// </summary>
        [Fact]
        public void UnderlinedType_converters_compare_the_value_with_the_parameter()
        {
            var converter = new UnderlinedTypeToBoolConverter();
            var inverse = new UnderlinedTypeToInverseBoolConverter();
            // The result is true only when the value equals the parameter. The string "TabPanel"
            // is not equal to the enum value, so it gives false. The inverse converter gives false
            // for equal values and true for null.
            Assert.Equal(true, converter.Convert(UnderlinedType.TabPanel, typeof(bool), UnderlinedType.TabPanel, null));
            Assert.Equal(false, converter.Convert("TabPanel", typeof(bool), UnderlinedType.TabPanel, null));
            Assert.Equal(false, inverse.Convert(UnderlinedType.TabPanel, typeof(bool), UnderlinedType.TabPanel, null));
            Assert.Equal(true, inverse.Convert(null, typeof(bool), UnderlinedType.TabPanel, null));
        }
    }
}
