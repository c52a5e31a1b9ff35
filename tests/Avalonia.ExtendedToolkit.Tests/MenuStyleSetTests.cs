/*
 * Headless tests for the HamburgerMenu button, list box and toggle styles, MetroHeader, the old
 * MetroWindow style and BusyIndicator. Menu wraps a control in a HamburgerMenu whose
 * SelectionIndicatorColor is Brushes.Red, so pointer-over tests can assert by instance that a part
 * takes the menu's brush. The pointer tests use the window returned by StyleSetHost.Show and move
 * the headless mouse into the control. The MetroWindow test loads its own style through
 * XamlLoader.TryLoad, shows the window directly and closes it at the end.
 */
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Xunit;

namespace Avalonia.ExtendedToolkit.Tests
{
    /// <summary>The HamburgerMenu, MetroHeader, MetroWindow (old) and BusyIndicator style sets, loaded through the loader.</summary>
    public class MenuStyleSetTests
    {
        private const string ExtendedControls = "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/";

        /// <summary>
        /// Red is used only as a distinct instance that Assert.Same can recognize in the styled
        /// parts.
        /// </summary>
        private static HamburgerMenu Menu(Control content) => new HamburgerMenu
        {
            SelectionIndicatorColor = Brushes.Red,
            Content = content,
        };

        [AvaloniaFact]
        public void HamburgerMenu_button_darkens_its_border_and_paints_its_presenter_with_the_menus_indicator_under_the_pointer()
        {
            // The "HamburgerMenu" class selects the button style from ButtonStyle.xaml.
            var button = new Button { Classes = { "HamburgerMenu" }, Content = "Home" };
            var window = StyleSetHost.Show(Menu(button), ExtendedControls + "HamburgerMenu/ButtonStyle.xaml");
            var border = button.Part<Border>("Border");
            var presenter = button.Part<ContentPresenter>("PART_ContentPresenter");
            Assert.Equal("Home", presenter.Content);
            Assert.Equal(75, button.MinWidth);

            // TranslatePoint maps (5, 5) inside the button into window coordinates and returns a
            // nullable Point, hence .Value. MouseMove then puts the pointer over the button.
            window.MouseMove(button.TranslatePoint(new Point(5, 5), window).Value);
            Assert.Equal(Color.Parse("#40000000"), ((ISolidColorBrush)border.Background).Color);
            Assert.Same(Brushes.Red, presenter.Background);
        }

        [AvaloniaFact]
        public void HamburgerMenu_button_takes_the_disabled_brushes_when_disabled()
        {
            // The button starts disabled and is shown without a HamburgerMenu, so only the
            // disabled resource brushes are checked.
            var button = new Button { Classes = { "HamburgerMenu" }, Content = "Home", IsEnabled = false };
            StyleSetHost.Show(button, ExtendedControls + "HamburgerMenu/ButtonStyle.xaml");
            Assert.Same(button.FindResource("DisabledBackgroundBrush"), button.Part<Border>("Border").Background);
            Assert.Same(button.FindResource("DisabledForegroundBrush"), button.Foreground);
        }

        [AvaloniaFact]
        public void HamburgerMenu_list_box_shows_its_items_on_a_transparent_background()
        {
            var listBox = new ListBox { Classes = { "HamburgerMenu" }, ItemsSource = new[] { "Home", "Search", "Settings" } };
            StyleSetHost.Show(listBox, ExtendedControls + "HamburgerMenu/ListBoxStyle.xaml");
            listBox.Part<ScrollViewer>("PART_ScrollViewer");
            listBox.Part<ItemsPresenter>("PART_ItemsPresenter");
            // All three items have realized containers.
            Assert.Equal(3, listBox.GetRealizedContainers().Count());
            Assert.Equal(Colors.Transparent, ((ISolidColorBrush)listBox.Background).Color);
        }

        [AvaloniaFact]
        public void HamburgerMenu_toggle_takes_the_menus_indicator_under_the_pointer_and_clears_its_presenter_when_checked()
        {
            var toggle = new ToggleButton { Classes = { "HamburgerMenu" }, Content = "Menu" };
            var window = StyleSetHost.Show(Menu(toggle), ExtendedControls + "HamburgerMenu/ToggleButtonStyle.xaml");
            var border = toggle.Part<Border>("contentBorder");
            var presenter = toggle.Part<ContentPresenter>("PART_ContentPresenter");
            Assert.Equal("Menu", presenter.Content);

            window.MouseMove(toggle.TranslatePoint(new Point(5, 5), window).Value);
            Assert.Same(Brushes.Red, border.Background);

            // Once checked, the toggle's presenter background becomes Transparent.
            toggle.IsChecked = true;
            Assert.Equal(Colors.Transparent, ((ISolidColorBrush)presenter.Background).Color);
        }

        [AvaloniaFact]
        public void MetroHeader_shows_its_header_in_the_helpers_font_size_margin_and_foreground_above_its_content()
        {
            var header = new MetroHeader { Header = "Name", Content = "value", Foreground = Brushes.Green };
            // The resource is set on the header itself before it is shown, so the style's
            // font-size lookup finds 16 here before any theme value further up.
            header.Resources["MahApps.Sizes.Font.Normal"] = 16d;
            StyleSetHost.Show(header, ExtendedControls + "MetroHeader.xaml");
            var headerPresenter = header.Part<ContentPresenter>("PART_HeaderPresenter");
            var content = header.Part<ContentPresenter>("PART_ContentPresenter");
            Assert.Equal("Name", headerPresenter.Content);
            Assert.Equal("value", content.Content);
            Assert.Equal(16, headerPresenter.FontSize);
            Assert.Equal(new Thickness(0, 0, 0, 2), headerPresenter.Margin);
            Assert.Same(Brushes.Green, headerPresenter.Foreground);
            // The content's top is at or below the header's bottom, so the header sits above the
            // content.
            Assert.True(content.Bounds.Top >= headerPresenter.Bounds.Bottom);
        }

        [AvaloniaFact]
        public void MetroWindow_old_shows_its_content_in_a_borderless_window()
        {
            var window = new MetroWindow { Width = 300, Height = 200, Content = "inside" };
            // "%20" is the escaped space in the style file's name. The loaded styles go straight
            // into the window's own Styles.
            window.Styles.Add(XamlLoader.TryLoad(ExtendedControls + "MetroWindow%20_old.xaml"));
            window.Show();
            window.Part<VisualLayerManager>("PART_VisualLayerManager");
            Assert.Equal("inside", window.Part<ContentPresenter>("PART_ContentPresenter").Content);
            Assert.Same(window.FindResource("MetroWindow.FlyoutOverlayBrush"), window.Part<Rectangle>("PART_FlyoutModal").Fill);
            // The style turns off system decorations, so the window is borderless.
            Assert.Equal(SystemDecorations.None, window.SystemDecorations);
            window.Close();
        }

        [AvaloniaFact]
        public void BusyIndicator_covers_its_disabled_content_while_IsContentVisible_and_hides_when_not()
        {
            var busy = new BusyIndicator { Content = "work", IsContentVisible = true };
            StyleSetHost.Show(busy, ExtendedControls + "BusyIndicator.xaml");
            var content = busy.Part<ContentPresenter>("content");
            var busyContent = busy.Part<ContentPresenter>("busycontent");
            var overlay = busy.Part<Rectangle>("overlay");
            var progress = busy.Part<ProgressBar>("progress");
            Assert.Equal("work", content.Content);
            // While IsContentVisible is true, the content is disabled, covered by an overlay with
            // opacity 0.7, and the default "Please wait..." message is shown.
            Assert.False(content.IsEnabled);
            Assert.True(overlay.IsVisible);
            Assert.Equal(0.7, overlay.Opacity);
            Assert.True(busyContent.IsVisible);
            Assert.Equal("Please wait...", busyContent.Content);
            Assert.True(progress.IsIndeterminate);
            // The progress bar is half the indicator's width; a 300-wide indicator would give a
            // 150-wide bar.
            Assert.Equal(busy.Bounds.Width / 2, progress.Width);

            // Clearing IsContentVisible hides the whole indicator, re-enables the content and
            // hides the overlay and the message.
            busy.IsContentVisible = false;
            Assert.False(busy.IsVisible);
            Assert.True(content.IsEnabled);
            Assert.False(overlay.IsVisible);
            Assert.False(busyContent.IsVisible);
        }
    }
}
