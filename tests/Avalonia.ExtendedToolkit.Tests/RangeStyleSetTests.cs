/*
 * Loads the slider, extended slider, status bar, progress bar and radio button style sets into a
 * headless window through StyleSetHost.Show. It then checks the templated parts those styles
 * create and the brushes they take from the application's theme resources. It also checks how
 * those brushes and layouts change with orientation, enabled state, tick placement, hover, press
 * and drag. Parts are fetched with the Part extension, which fails unless exactly one named part
 * of exactly that type exists, so a bare Part call is itself an assertion. Pointer input goes to
 * the window in window coordinates taken from StyleSetHost.Centre.
 */
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controlz.Controls;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Xunit;
using TickBar = Avalonia.Controlz.Controls.TickBar;
using TickPlacement = Avalonia.Controlz.Controls.TickPlacement;

namespace Avalonia.ExtendedToolkit.Tests
{
    /// <summary>The Slider, SliderEx, StatusBar, ProgressBar and RadioButton style sets, loaded through the loader.</summary>
    public class RangeStyleSetTests
    {
        /// <summary>
        /// Base URI that each test joins with a style set file name to form one of the loader's
        /// URIs for StyleSetHost.Show.
        /// </summary>
        private const string DefaultControls = "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/";

        [AvaloniaFact]
        public void Slider_paints_its_track_and_thumb_from_SliderHelper_and_dragging_the_thumb_changes_the_value()
        {
            var slider = new Slider { Width = 200 };
            var window = StyleSetHost.Show(slider, DefaultControls + "Controls.Slider.xaml");
            // The result is unused: the call only asserts that the template holds a Track named
            // PART_Track.
            slider.Part<Track>("PART_Track");
            // The decrease button fills the track before the thumb, which is the value part, so it
            // takes the accent brush. The increase button fills the rest and takes a gray brush.
            var value = slider.Part<RepeatButton>("PART_DecreaseButton");
            var rest = slider.Part<RepeatButton>("PART_IncreaseButton");
            var thumb = slider.Part<MetroThumb>("HorizontalThumb");
            Assert.Same(slider.FindResource("MahApps.Brushes.Accent"), value.Foreground);
            Assert.Same(slider.FindResource("MahApps.Brushes.Gray3"), rest.Foreground);
            Assert.Same(slider.FindResource("MahApps.Brushes.Gray2"), thumb.Background);
            // A horizontal thumb is 10 wide and 16 tall; the vertical case below expects the
            // swapped 16 by 10.
            Assert.Equal(new Size(10, 16), thumb.Bounds.Size);

            // The thumb starts at the left end, because the value is the default minimum of the
            // default 0 to 100 range.
            var start = StyleSetHost.Centre(thumb, window);
            window.MouseDown(start, MouseButton.Left);
            Assert.True(thumb.IsDragging);
            // The slider is 200 wide and the thumb 10, leaving about 190 pixels of travel.
            // Dragging 95 pixels right puts the value near 50, hence the 40 to 60 range below.
            window.MouseMove(start + new Point(95, 0));
            window.MouseUp(start + new Point(95, 0), MouseButton.Left);
            Assert.False(thumb.IsDragging);
            Assert.InRange(slider.Value, 40, 60);
        }

        [AvaloniaFact]
        public void Vertical_slider_thumb_takes_the_hover_brush_and_the_pressed_brush_while_dragged()
        {
            var slider = new Slider { Orientation = Orientation.Vertical, Height = 200 };
            // Set before Show, so the pressed style reads this attached brush from the first
            // layout.
            SliderHelper.SetThumbFillPressedBrush(slider, Brushes.Red);
            var window = StyleSetHost.Show(slider, DefaultControls + "Controls.Slider.xaml");
            var thumb = slider.Part<MetroThumb>("VerticalThumb");
            Assert.Equal(new Size(16, 10), thumb.Bounds.Size);

            var start = StyleSetHost.Centre(thumb, window);
            // Moving onto the thumb without a button gives it the pointer-over state, which takes
            // the Gray5 hover brush.
            window.MouseMove(start);
            Assert.Same(slider.FindResource("MahApps.Brushes.Gray5"), thumb.Background);
            window.MouseDown(start, MouseButton.Left);
            Assert.Same(Brushes.Red, thumb.Background);
            // Moving up 50 of about 190 pixels of travel gives about 26, inside 20 to 35, because
            // a vertical slider's value grows upward.
            window.MouseMove(start - new Point(0, 50));
            window.MouseUp(start - new Point(0, 50), MouseButton.Left);
            Assert.InRange(slider.Value, 20, 35);
            // The thumb followed the pointer, so after release it is still under it and falls back
            // to the hover brush rather than the normal one.
            Assert.Same(slider.FindResource("MahApps.Brushes.Gray5"), thumb.Background);
        }

        [AvaloniaFact]
        public void Disabled_slider_paints_its_track_with_the_disabled_brushes()
        {
            var slider = new Slider { Width = 200, IsEnabled = false };
            StyleSetHost.Show(slider, DefaultControls + "Controls.Slider.xaml");
            Assert.Same(slider.FindResource("MahApps.Brushes.Gray6"), slider.Part<RepeatButton>("PART_DecreaseButton").Foreground);
            Assert.Same(slider.FindResource("MahApps.Brushes.Gray6"), slider.Part<RepeatButton>("PART_IncreaseButton").Foreground);
        }

        [AvaloniaFact]
        public void SliderEx_shows_the_tick_bars_its_TickPlacement_names()
        {
            var horizontal = new SliderEx { Width = 200 };
            // The horizontal slider keeps the default TickPlacement; the vertical one starts at
            // BottomRight.
            var vertical = new SliderEx { Orientation = Orientation.Vertical, Height = 150, TickPlacement = TickPlacement.BottomRight };
            StyleSetHost.Show(new StackPanel { Children = { horizontal, vertical } }, DefaultControls + "Controls.SliderEx.xaml");
            horizontal.Part<Track>("PART_Track");
            horizontal.Part<MetroThumb>("HorizontalThumb");
            Assert.Same(horizontal.FindResource("MahApps.Brushes.Accent"), horizontal.Part<RepeatButton>("PART_DecreaseButton").Foreground);
            var top = horizontal.Part<TickBar>("TopTick");
            var bottom = horizontal.Part<TickBar>("BottomTick");
            // With the default placement neither tick bar shows.
            Assert.False(top.IsVisible);
            Assert.False(bottom.IsVisible);

            // No layout pass runs after this, so the styles must switch IsVisible as soon as the
            // property changes.
            horizontal.TickPlacement = TickPlacement.TopLeft;
            Assert.True(top.IsVisible);
            Assert.False(bottom.IsVisible);

            horizontal.TickPlacement = TickPlacement.Both;
            Assert.True(top.IsVisible);
            Assert.True(bottom.IsVisible);

            vertical.Part<MetroThumb>("VerticalThumb");
            // For the vertical slider, BottomRight shows the part named BottomTick, and TopTick
            // stays hidden.
            Assert.False(vertical.Part<TickBar>("TopTick").IsVisible);
            Assert.True(vertical.Part<TickBar>("BottomTick").IsVisible);
        }

        [AvaloniaFact]
        public void StatusBarItem_shows_its_padded_content_and_greys_it_when_disabled()
        {
            var item = new StatusBarItem { Content = "Ready" };
            StyleSetHost.Show(item, DefaultControls + "Controls.StatusBar.xaml");
            var presenter = item.Part<ContentPresenter>("PART_ContentPresenter");
            Assert.Equal("Ready", presenter.Content);
            // The status bar style pads the content presenter by 3 on every side.
            Assert.Equal(new Thickness(3), presenter.Padding);
            Assert.Same(item.FindResource("MahApps.Brushes.IdealForeground"), presenter.Foreground);

            // Disabling after the first layout checks that the disabled style replaces the item's
            // own foreground.
            item.IsEnabled = false;
            Assert.Same(item.FindResource("MahApps.Brushes.Gray2"), item.Foreground);
        }

        [AvaloniaFact]
        public void ProgressBar_takes_the_library_brushes()
        {
            var progressBar = new ProgressBar { Value = 40 };
            StyleSetHost.Show(progressBar, DefaultControls + "Controls.ProgressBar.xaml");
            var indicator = progressBar.Part<Border>("PART_Indicator");
            Assert.Same(progressBar.FindResource("MahApps.Brushes.Highlight"), progressBar.Foreground);
            Assert.Same(progressBar.FindResource("MahApps.Brushes.Gray5"), progressBar.Background);
            // A value of 40 in the default 0 to 100 range gives the indicator a width above zero;
            // zero would mean the indicator was not sized from the value.
            Assert.True(indicator.Bounds.Width > 0);
        }

        [AvaloniaFact]
        public void RadioButton_shows_its_ring_and_content_and_dims_when_disabled()
        {
            var radio = new MetroRadioButton { Content = "First", IsChecked = true };
            StyleSetHost.Show(radio, DefaultControls + "Controls.RadioButton.xaml");
            // The ring is an Ellipse named normal. The disabled part is a Border overlay that
            // stays fully transparent while the button is enabled.
            var ring = radio.Part<Ellipse>("normal");
            var disabled = radio.Part<Border>("disabled");
            var content = radio.Part<ContentPresenter>("contentPresenter");
            // Left to right puts the check box grid in column 0 and the content in column 1.
            Assert.Equal(0, Grid.GetColumn(radio.Part<Grid>("PART_CHECKBOX")));
            Assert.Equal(1, Grid.GetColumn(content));
            Assert.Equal("First", content.Content);
            Assert.Same(radio.FindResource("MahApps.Brushes.CheckBox"), ring.Stroke);
            Assert.Equal(1, ring.StrokeThickness);
            Assert.Equal(0, disabled.Opacity);

            // Disabling shows the overlay fully and dims the content to 0.55.
            radio.IsEnabled = false;
            Assert.Equal(1, disabled.Opacity);
            Assert.Equal(0.55, content.Opacity);
        }

        [AvaloniaFact]
        public void RadioButton_ring_takes_the_mouse_over_brush_on_hover_and_the_highlight_when_pressed()
        {
            var radio = new MetroRadioButton { Content = "First" };
            var window = StyleSetHost.Show(radio, DefaultControls + "Controls.RadioButton.xaml");
            var ring = radio.Part<Ellipse>("normal");

            // Hover comes first and the press follows at the same point, so the pointer is already
            // over the ring when it is pressed.
            window.MouseMove(StyleSetHost.Centre(ring, window));
            Assert.Same(radio.FindResource("MahApps.Brushes.CheckBox.MouseOver"), ring.Stroke);

            window.MouseDown(StyleSetHost.Centre(ring, window), MouseButton.Left);
            Assert.Same(radio.FindResource("MahApps.Brushes.Highlight"), ring.Stroke);
        }

        [AvaloniaFact]
        public void RadioButton_RightToLeft_moves_the_ring_after_the_whole_content()
        {
            // RightToLeft swaps the two grid columns, so the ring follows the content.
            var radio = new MetroRadioButton { Content = "First", ContentDirection = Controls.FlowDirection.RightToLeft };
            StyleSetHost.Show(radio, DefaultControls + "Controls.RadioButton.xaml");
            var ring = radio.Part<Grid>("PART_CHECKBOX");
            var content = radio.Part<ContentPresenter>("contentPresenter");
            Assert.Equal(1, Grid.GetColumn(ring));
            Assert.Equal(0, Grid.GetColumn(content));
            // The 6 pixel padding moves to the right side, the side that now faces the ring.
            Assert.Equal(new Thickness(0, 0, 6, 0), radio.Padding);
            // Keep the laid-out size, then measure again with no limit. If the two match once the
            // margin is removed, the content got all the room it asked for and was not clipped.
            var laidOut = content.Bounds.Size;
            content.Measure(Size.Infinity);
            Assert.Equal(content.DesiredSize.Deflate(content.Margin), laidOut);
            // The content must end strictly left of where the ring begins.
            Assert.True(content.Bounds.Right < ring.Bounds.Left);
        }
    }
}
