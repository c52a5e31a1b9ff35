/*
 * Checks that style sets loaded through the loader template and style the button family. Each test
 * builds a control, hosts it with one or more set URIs, looks up named template parts and asserts
 * their content, brushes, thicknesses and opacities. It then changes the enabled, checked or
 * pointer state and asserts the result. Brushes are compared by reference to the resources the
 * control finds, so a set must hand out the same resource instance.
 */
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
using Avalonia.VisualTree;
using Xunit;
using DropDownButton = Avalonia.ExtendedToolkit.Controls.DropDownButton;

namespace Avalonia.ExtendedToolkit.Tests
{
    /// <summary>The Buttons, Buttons.Flat, CalendarButton and DropDownButton style sets, loaded through the loader.</summary>
    public class ButtonStyleSetTests
    {
        /// <summary>
        /// Shared URI prefix. These constants must match the loader's keys exactly.
        /// </summary>
        private const string DefaultControls = "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/";
        private const string Buttons = DefaultControls + "Controls.Buttons.xaml";
        private const string DropDown = "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/DropDownButton.xaml";

        [AvaloniaFact]
        public void MetroButton_shows_its_border_and_upper_cased_content_and_dims_when_disabled()
        {
            var button = new MetroButton { Content = "Save" };
            StyleSetHost.Show(button, Buttons);
            var border = button.Part<Border>("Border");
            var overlay = button.Part<Border>("DisabledVisualElement");
            var content = button.Part<ContentControlEx>("PART_ContentPresenter");
            // The content "Save" comes back from the presenter as "SAVE", so the set upper-cases
            // it. The overlay is fully transparent while the button is enabled.
            Assert.Equal("SAVE", content.Content);
            Assert.Same(button.FindResource("MahApps.Brushes.Gray10"), border.Background);
            Assert.Equal(0, overlay.Opacity);

            // Disabling raises the overlay to 0.7 and dims the content to 0.3, without hosting the
            // button again.
            button.IsEnabled = false;
            Assert.Equal(0.7, overlay.Opacity);
            Assert.Equal(0.3, content.Opacity);
        }

        [AvaloniaFact]
        public void MetroButton_pointer_over_and_pressed_change_the_border_background()
        {
            var button = new MetroButton { Content = "Save", HorizontalAlignment = HorizontalAlignment.Left };
            var window = StyleSetHost.Show(button, Buttons);
            var border = button.Part<Border>("Border");

            // The pointer moves to the button's centre before pressing. Pointer-over is asserted
            // first, then pressing replaces it with Gray7 while the pointer stays over the button.
            window.MouseMove(StyleSetHost.Centre(button, window));
            Assert.Same(button.FindResource("MahApps.Brushes.Gray8"), border.Background);
            window.MouseDown(StyleSetHost.Centre(button, window), MouseButton.Left);
            Assert.Same(button.FindResource("MahApps.Brushes.Gray7"), border.Background);
        }

        [AvaloniaFact]
        public void MetroToggleButton_checked_thickens_the_border_and_takes_the_checked_brushes()
        {
            var toggle = new MetroToggleButton { Content = "Bold" };
            StyleSetHost.Show(toggle, Buttons);
            var border = toggle.Part<Border>("Border");
            // The returned part is unused; only the lookup matters here.
            toggle.Part<Border>("DisabledVisualElement");
            Assert.Equal("Bold", toggle.Part<ContentControlEx>("PART_ContentPresenter").Content);
            Assert.Equal(new Thickness(1), border.BorderThickness);

            // Checking alone thickens the border from 1 to 2 and swaps in the Gray2 background.
            toggle.IsChecked = true;
            Assert.Equal(new Thickness(2), border.BorderThickness);
            Assert.Same(toggle.FindResource("MahApps.Brushes.Gray2"), border.Background);
        }

        [AvaloniaFact]
        public void Window_button_class_shows_its_content_dimmed_until_pointer_over()
        {
            // Both classes are set together. The width of 34 and the 0.8 content opacity are
            // asserted before any pointer input.
            var button = new MetroButton { Content = "_", Classes = { "BaseMetroWindowButtonStyle", "LightMetroWindowButtonStyle" } };
            var window = StyleSetHost.Show(button, Buttons);
            var content = button.Part<ContentControl>("PART_ContentPresenter");
            Assert.Equal(0.8, content.Opacity);
            Assert.Equal(34, button.Width);

            // Pointer-over lifts the content to full opacity and gives the button itself, not a
            // part, the semi-transparent white background.
            window.MouseMove(StyleSetHost.Centre(button, window));
            Assert.Equal(1, content.Opacity);
            Assert.Same(button.FindResource("MahApps.Brushes.SemiTransparentWhite"), button.Background);
        }

        [AvaloniaFact]
        public void Flat_buttons_take_the_flat_brushes_and_the_checked_toggle_the_accent_over_the_Buttons_set()
        {
            var button = new MetroButton { Content = "Flat", Classes = { "MetroFlatButton" } };
            var toggle = new MetroToggleButton { Content = "Flat toggle", IsChecked = true, Classes = { "MetroFlatToggleButton" } };
            // The Flat set is passed after Buttons. The assertions expect its flat brushes and
            // zero border to win where both sets style the same button.
            StyleSetHost.Show(new StackPanel { Children = { button, toggle } }, Buttons, DefaultControls + "Controls.Buttons.Flat.xaml");
            button.Part<Border>("FlatBorder");
            // Flat buttons expose a ContentPresenter under the PART_ContentPresenter name, not the
            // ContentControlEx that plain Metro buttons use.
            Assert.Equal("Flat", button.Part<ContentPresenter>("PART_ContentPresenter").Content);
            toggle.Part<ContentPresenter>("PART_ContentPresenter");
            Assert.Equal(new Thickness(0), toggle.Part<Border>("FlatBorder").BorderThickness);
            Assert.Same(button.FindResource("MahApps.Brushes.FlatButton.Background"), button.Background);
            Assert.Equal(new Thickness(0), button.BorderThickness);
            Assert.Same(toggle.FindResource("MahApps.Brushes.Accent"), toggle.Background);
        }

        [AvaloniaFact]
        public void CalendarButton_shows_the_year_view_months_with_only_the_selected_one_highlighted()
        {
            // Year mode shows one button per month, hence the count of 12.
            var calendar = new Calendar { DisplayMode = CalendarMode.Year };
            StyleSetHost.Show(calendar, DefaultControls + "Controls.CalendarButton.xaml");
            var months = calendar.GetVisualDescendants().OfType<CalendarButton>().ToList();
            Assert.Equal(12, months.Count);
            foreach (var month in months)
            {
                // Each month must have its focus visual, non-null content, a hidden Background
                // rectangle and a minimum height of 42.
                month.Part<Rectangle>("FocusVisual");
                Assert.NotNull(month.Part<ContentControl>("Content").Content);
                Assert.False(month.Part<Rectangle>("Background").IsVisible);
                Assert.Equal(42, month.MinHeight);
            }
            // Assert.Single fails on zero matches or on two or more, so exactly one month may show
            // its selected background.
            Assert.Single(months, m => m.Part<Rectangle>("SelectedBackground").IsVisible);
        }

        [AvaloniaFact]
        public void DropDownButton_shows_its_content_beside_the_arrow_in_the_themed_button()
        {
            var dropDown = new DropDownButton { Content = "Options" };
            StyleSetHost.Show(dropDown, DropDown);
            // Parts are looked up by name and type: the content host is a ContentControlEx and the
            // arrow is a plain ContentControl.
            var content = dropDown.Part<ContentControlEx>("PART_ButtonContent");
            var arrow = dropDown.Part<ContentControl>("PART_Arrow");
            Assert.Equal("Options", content.Content);
            Assert.Equal(new Thickness(3), content.Margin);
            Assert.Equal(Dock.Right, DockPanel.GetDock(arrow));
            Assert.Equal(Orientation.Horizontal, dropDown.Part<StackPanel>("PART_ContentOrientation").Orientation);
            Assert.Same(dropDown.FindResource("MahApps.Brushes.BlackColor"), arrow.Foreground);
            // The inner button's Theme must be the very resource the drop-down finds under that
            // key, compared by reference.
            Assert.Same(dropDown.FindResource("MahApps.Styles.Button.DropDown"), dropDown.Part<Button>("PART_Button").Theme);
        }

        [AvaloniaFact]
        public void DropDownButton_vertical_moves_the_arrow_below_and_no_content_drops_the_content_margin()
        {
            // No content is given, so the content margin drops from 3 to 0. Vertical orientation
            // docks the arrow at the bottom with a bottom margin of 3.
            var dropDown = new DropDownButton { Orientation = Orientation.Vertical };
            StyleSetHost.Show(dropDown, DropDown);
            var arrow = dropDown.Part<ContentControl>("PART_Arrow");
            Assert.Equal(Dock.Bottom, DockPanel.GetDock(arrow));
            Assert.Equal(new Thickness(0, 0, 0, 3), arrow.Margin);
            Assert.Equal(Orientation.Vertical, dropDown.Part<StackPanel>("PART_ContentOrientation").Orientation);
            Assert.Equal(new Thickness(0), dropDown.Part<ContentControlEx>("PART_ButtonContent").Margin);
        }
    }
}
