/*
 * Builds the section for the range-style controls: two vertical sliders next to a stack of two
 * horizontal ones, then a status bar item, a progress bar and two radio buttons. Each Slider is
 * paired with a SliderEx so the two style sets can be compared side by side. The TickPlacement
 * alias makes the SliderEx ticks use the Controlz enum rather than Avalonia's.
 */
using Avalonia.Controls;
using Avalonia.Controlz.Controls;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using TickPlacement = Avalonia.Controlz.Controls.TickPlacement;

namespace Avalonia.ExtendedToolkit.Example
{
    /// <summary>The Slider, SliderEx, StatusBar, ProgressBar and RadioButton style sets.</summary>
    internal static class RangeSamples
    {
        /// <summary>
        /// The status bar item's background is a dynamic resource binding, so it follows changes to
        /// the accent brush. The two radio buttons share GroupName "choice", so checking one clears
        /// the other; the first starts checked.
        /// </summary>
        public static Control Create() => MainWindow.Section("Slider, SliderEx, StatusBar, ProgressBar, RadioButton",
            new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 12,
                Children =
                {
                    new Slider { Orientation = Orientation.Vertical, Height = 120, Value = 60 },
                    new SliderEx { Orientation = Orientation.Vertical, Height = 120, Value = 30, TickPlacement = TickPlacement.Both },
                    new StackPanel
                    {
                        Spacing = 8,
                        Children =
                        {
                            new Slider { Width = 240, Value = 40 },
                            new SliderEx { Width = 240, Value = 70, TickFrequency = 10, TickPlacement = TickPlacement.BottomRight },
                        },
                    },
                },
            },
            // its ideal (light) foreground is meant for a status bar on the accent
            new StatusBarItem { Content = "Status bar item: ready", [!StatusBarItem.BackgroundProperty] = new DynamicResourceExtension("MahApps.Brushes.Accent") },
            new ProgressBar { Value = 65 },
            new MetroRadioButton { Content = "First choice", GroupName = "choice", IsChecked = true },
            new MetroRadioButton { Content = "Second choice, right to left", GroupName = "choice", ContentDirection = Controls.FlowDirection.RightToLeft });
    }
}
