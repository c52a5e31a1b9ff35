/*
 * Loads the window command, underline, window button command, wizard and font style sets through
 * StyleSetHost.Show, and checks their templated parts, theme brushes and state-driven changes.
 * MetroWindow and the OutlookBar toggle button files are instead added as StyleInclude objects
 * built by Include, so Avalonia's own loader reads them. Tests that need a WindowCommands host use
 * ShowCommands, which fills Items before the window shows so the item containers exist at the
 * first layout. The window button tests also drive the real window: clicks made through Click
 * change its WindowState and close it, and the maximise glyph is compared by reference before and
 * after.
 */
using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Media;
using Avalonia.VisualTree;
using Xunit;

namespace Avalonia.ExtendedToolkit.Tests
{
    /// <summary>The window command, underline, window button command, wizard and font style sets (through the loader),
    /// and the MetroWindow and OutlookBar toggle button XAML files (as Avalonia loads them).</summary>
    public class WindowCommandStyleSetTests
    {
        /// <summary>
        /// Base URIs that tests join with a file name to form a loader URI.
        /// </summary>
        private const string DefaultControls = "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/";
        private const string ExtendedControls = "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/";

        /// <summary>
        /// Looks the key up from the control's place in the tree, so it sees both the window's
        /// style sets and the application's theme resources.
        /// </summary>
        private static object Resource(Control control, string key) => control.FindResource(key);

        /// <summary>
        /// The base URI is the test assembly's; Source joins the given relative path onto the
        /// library's resource root.
        /// </summary>
        private static StyleInclude Include(string path) =>
            new StyleInclude(new Uri("avares://Avalonia.ExtendedToolkit.Tests/")) { Source = new Uri("avares://Avalonia.ExtendedToolkit/" + path) };

        /// <summary>
        /// Each argument becomes one item, which may be a control or a plain value such as a
        /// string.
        /// </summary>
        private static WindowCommands ShowCommands(params object[] items)
        {
            var commands = new WindowCommands();
            foreach (var item in items)
                commands.Items.Add(item);
            // Items are added before Show, so the first layout already generates one
            // WindowCommandsItem per item.
            StyleSetHost.Show(commands, ExtendedControls + "WindowCommands.xaml");
            return commands;
        }

        [AvaloniaFact]
        public void WindowCommands_take_the_Light_template_and_show_each_item_with_its_separator()
        {
            var button = new Button { Content = "Settings", Classes = { "WindowCommands" } };
            var commands = ShowCommands(button);

            // No class was set, so Light is the class the control applies by default.
            Assert.Contains("Light", commands.Classes);
            commands.Part<ItemsPresenter>("PART_ItemsPresenter");
            // Single also asserts that the one item produced exactly one container.
            var item = commands.GetVisualDescendants().OfType<WindowCommandsItem>().Single();
            Assert.Same(commands, item.ParentWindowCommands);
            Assert.True(item.Part<Rectangle>("PART_Separator").IsVisible);
            Assert.Same(button, item.Part<ContentPresenter>("PART_ContentPresenter").Content);
            // 0.5 is the unchecked look of a command button's inner presenter; a checked toggle
            // gets 0.8 in the next test.
            Assert.Equal(0.5, button.Part<ContentControlEx>("PART_ContentPresenter").Opacity);
            Assert.Same(Resource(commands, "MahApps.Brushes.Black"), item.Foreground);
        }

        [AvaloniaFact]
        public void WindowCommands_Classes_value_replaces_the_classes_it_applied_and_ShowTitleBar_takes_the_ideal_foreground()
        {
            var commands = ShowCommands("a");
            // A Classes value of Dark set through ClassesProperty must remove the Light class the
            // control applied, not merely add Dark.
            commands.SetValue(WindowCommands.ClassesProperty, Classes.Parse("Dark"));
            commands.ShowTitleBar = true;
            // Runs layout so the class and ShowTitleBar styles apply before the template and
            // foreground are read.
            commands.UpdateLayout();

            Assert.Contains("Dark", commands.Classes);
            Assert.DoesNotContain("Light", commands.Classes);
            commands.Part<ItemsPresenter>("PART_ItemsPresenter");
            Assert.Same(Resource(commands, "MahApps.Brushes.IdealForeground"), commands.Foreground);
        }

        [AvaloniaFact]
        public void WindowCommands_state_styles_hide_the_separator_and_restyle_checked_toggles()
        {
            var toggle = new ToggleButton { Content = "Pin", IsChecked = true, Classes = { "WindowCommands" } };
            // The overflow toggle carries the ToolBarOverflow class, so a different rule from the
            // WindowCommands toggle styles it.
            var overflow = new ToggleButton { IsChecked = true, Classes = { "ToolBarOverflow" } };
            var label = new ContentControl { Content = "Title", IsEnabled = false, Classes = { "WindowCommands" } };
            var commands = ShowCommands(toggle, overflow, label);
            // First picks the toggle's container, because containers follow item order.
            var item = commands.GetVisualDescendants().OfType<WindowCommandsItem>().First();
            // Set after layout, and IsVisible is read straight away below, so the style must react
            // to the property at once.
            item.IsSeparatorVisible = false;

            Assert.False(item.Part<Rectangle>("PART_Separator").IsVisible);
            Assert.Equal(0.8, toggle.Part<ContentControlEx>("PART_ContentPresenter").Opacity);
            Assert.Same(Resource(commands, "MahApps.Brushes.Gray2"), overflow.Part<Grid>("Bd").Background);
            // The arrow fill is not a theme resource, so it is read as a solid brush and compared
            // by colour.
            Assert.Equal(Colors.White, ((ISolidColorBrush)overflow.Part<Path>("Arrow").Fill).Color);
            // A disabled content control gets 8 pixels of horizontal padding and the Gray4
            // foreground.
            Assert.Equal(new Thickness(8, 0), label.Padding);
            Assert.Same(Resource(commands, "MahApps.Brushes.Gray4"), label.Foreground);
        }

        [AvaloniaFact]
        public void Underline_draws_its_line_on_the_Placement_side_LineThickness_thick_and_LineExtent_long()
        {
            var underline = new Underline { Content = "text", Width = 100, Height = 40 };
            StyleSetHost.Show(underline, ExtendedControls + "Underline.xaml");
            var line = underline.Part<Border>("PART_Line");
            Assert.Equal("text", underline.Part<ContentPresenter>("PART_ContentPresenter").Content);
            Assert.Same(Resource(underline, "MahApps.Brushes.GrayNormal"), line.Background);
            // The default placement puts the line at the bottom: 100 wide, 1 thick, with its top
            // at 40 minus 1, which is 39.
            Assert.Equal(new Rect(0, 39, 100, 1), line.Bounds);

            underline.Placement = Dock.Left;
            underline.LineThickness = 2;
            underline.LineExtent = 20;
            // The property changes need a layout pass before Bounds reflect them.
            underline.UpdateLayout();
            Assert.Equal(new Rect(0, 10, 2, 20), line.Bounds);
        }

        [AvaloniaFact]
        public void WindowButtonCommands_show_min_max_and_close_buttons_in_the_foreground()
        {
            var commands = new WindowButtonCommands();
            StyleSetHost.Show(commands, ExtendedControls + "WindowButtonCommands.xaml");
            // These bare Part calls assert that all three buttons exist as Buttons.
            commands.Part<Button>("PART_Min");
            commands.Part<Button>("PART_Max");
            commands.Part<Button>("PART_Close");
            Assert.Same(Resource(commands, "MahApps.Brushes.Black"), commands.Part<Path>("PART_MaxPath").Fill);
        }

        [AvaloniaFact]
        public void WindowButtonCommands_restore_glyph_when_maximized_and_close_disabled_while_a_dialog_is_open_unless_allowed()
        {
            var commands = new WindowButtonCommands();
            StyleSetHost.Show(commands, ExtendedControls + "WindowButtonCommands.xaml");
            var maxPath = commands.Part<Path>("PART_MaxPath");
            var close = commands.Part<Button>("PART_Close");
            // Kept so it can be compared by reference, because the glyph changes by swapping in
            // another geometry object.
            var maximise = maxPath.Data;
            Assert.True(close.IsEnabled);

            commands.WindowState = WindowState.Maximized;
            // An open dialog alone leaves close enabled; it turns off only once
            // IsCloseButtonEnabledWithDialog is set to false below.
            commands.IsAnyDialogOpen = true;
            Assert.NotSame(maximise, maxPath.Data);
            Assert.True(close.IsEnabled);
            commands.IsCloseButtonEnabledWithDialog = false;
            Assert.False(close.IsEnabled);

            // Going back to Normal brings back the very same geometry object.
            commands.WindowState = WindowState.Normal;
            Assert.Same(maximise, maxPath.Data);
        }

        [AvaloniaFact]
        public void WindowButtonCommands_buttons_maximise_restore_minimise_and_close_their_window_and_the_glyph_follows_it()
        {
            // Right and top alignment with a fixed height keep the buttons at a known place in the
            // 600 by 400 window.
            var commands = new WindowButtonCommands { HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Top, Height = 30 };
            // Controls.Buttons.xaml is added first and WindowButtonCommands.xaml second, in the
            // order given.
            var window = StyleSetHost.Show(commands, DefaultControls + "Controls.Buttons.xaml", ExtendedControls + "WindowButtonCommands.xaml");
            var maxPath = commands.Part<Path>("PART_MaxPath");
            var maximise = maxPath.Data;
            var closed = false;
            // The flag set by Closed is what the last assert checks.
            window.Closed += (_, _) => closed = true;

            Click(window, commands.Part<Button>("PART_Max"));
            Assert.Equal(WindowState.Maximized, window.WindowState);
            Assert.NotSame(maximise, maxPath.Data);

            // A second click on the same button restores the window and brings back its glyph.
            Click(window, commands.Part<Button>("PART_Max"));
            Assert.Equal(WindowState.Normal, window.WindowState);
            Assert.Same(maximise, maxPath.Data);

            Click(window, commands.Part<Button>("PART_Min"));
            Assert.Equal(WindowState.Minimized, window.WindowState);
            Click(window, commands.Part<Button>("PART_Close"));
            Assert.True(closed);
        }

        /// <summary>
        /// Presses and releases the left button at the button's centre, which makes a click.
        /// </summary>
        private static void Click(Window window, Button button)
        {
            // Layout runs first because the previous click may have resized the window and moved
            // the button, and a stale centre could miss it.
            window.UpdateLayout();
            var centre = StyleSetHost.Centre(button, window);
            window.MouseDown(centre, MouseButton.Left);
            window.MouseUp(centre, MouseButton.Left);
        }

        [AvaloniaFact]
        public void Wizard_shows_its_Blank_Exterior_and_Interior_pages_each_by_its_template()
        {
            var blank = new WizardPage { Content = "blank" };
            var exterior = new WizardPage { PageType = WizardPageType.Exterior, Content = "exterior" };
            var interior = new WizardPage { PageType = WizardPageType.Interior, Content = "interior" };
            // One page of each type is handed over as ItemsSource.
            var wizard = new Wizard { ItemsSource = new[] { blank, exterior, interior } };
            StyleSetHost.Show(wizard, ExtendedControls + "Wizard.xaml");

            wizard.Part<ItemsPresenter>("PART_ItemsPresenter");
            Assert.Equal(new Thickness(1), wizard.BorderThickness);
            Assert.Equal("blank", blank.Part<ContentPresenter>("PART_ContentPresenter").Content);
            // A blank page has zero border thickness, while the wizard itself has 1.
            Assert.Equal(new Thickness(0), blank.BorderThickness);
            exterior.Part<ContentPresenter>("PART_ContentPresenter");
            Assert.Same(Resource(wizard, "Avalonia.ExtendedToolkit.Wizard.ExteriorPanelBackground"), exterior.Part<Border>("PART_ExteriorPanel").Background);
            interior.Part<ContentPresenter>("PART_ContentPresenter");
            Assert.Same(Resource(wizard, "Avalonia.ExtendedToolkit.Wizard.InteriorHeaderBackground"), interior.Part<Border>("PART_Header").Background);
            Assert.Equal(new Thickness(0, 1, 0, 0), interior.Part<Border>("PART_Border").BorderThickness);
        }

        [AvaloniaFact]
        public void Fonts_give_the_MahApps_font_families_and_sizes_as_resources()
        {
            // The indexer binds FontSize to a dynamic resource before the font resources exist; it
            // resolves once Show adds Fonts.xaml, giving 12.
            var text = new TextBlock { Text = "t", [!TextBlock.FontSizeProperty] = new DynamicResourceExtension("MahApps.Sizes.Font.Content") };
            StyleSetHost.Show(text, "avares://Avalonia.ExtendedToolkit/Styles/Fonts.xaml");
            Assert.Equal(12, text.FontSize);
            Assert.Equal("Segoe UI Light", ((FontFamily)Resource(text, "MahApps.Fonts.Header")).FamilyNames.PrimaryFamilyName);
        }

        [AvaloniaFact]
        public void MetroWindow_xaml_draws_the_title_bar_above_the_content_without_system_decorations()
        {
            // MetroWindow is itself the window here, so its style goes into its own Styles through
            // Include rather than through StyleSetHost.
            var window = new MetroWindow { Title = "Metro", Content = "body", Styles = { Include("Controls/ExtendedControls/MetroWindow.xaml") } };
            window.Show();

            Assert.Equal(SystemDecorations.None, window.SystemDecorations);
            Assert.Same(window.FindResource("MahApps.Brushes.WindowTitle"), window.Part<Border>("PART_TitleBar").Background);
            var title = window.Part<ContentPresenter>("PART_TitlePresenter");
            Assert.Equal("Metro", title.Content);
            Assert.Same(window.FindResource("MahApps.Brushes.IdealForeground"), title.Foreground);
            Assert.Equal("body", window.Part<ContentPresenter>("PART_ContentPresenter").Content);
            // The border is 1 on the sides and bottom and none on top.
            Assert.Equal(new Thickness(1, 0, 1, 1), window.Part<Border>("PART_Border").BorderThickness);
        }

        [AvaloniaFact]
        public void OutlookBar_section_button_takes_the_skin_gradient()
        {
            var button = new ToggleButton { Content = "Mail", Classes = { "buttonInSection" } };
            // No URIs are passed, so Show only hosts the button; the two OutlookBar files are
            // added afterwards.
            var window = StyleSetHost.Show(button);
            window.Styles.Add(Include("Controls/OutlookBar/Skins/MahApps.xaml"));
            window.Styles.Add(Include("Controls/OutlookBar/ToggleButton.xaml"));
            // Re-runs layout so the styles added after Show apply before the asserts.
            window.UpdateLayout();

            Assert.Equal("Mail", button.Part<ContentPresenter>("PART_ContentPresenter").Content);
            Assert.Same(window.FindResource("Odc.Brushes.SelectedButtonGradient"), button.Background);
        }
    }
}
