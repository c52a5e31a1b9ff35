/*
 * Builds the example's only window: a scroll viewer around a horizontal wrap panel that holds six
 * sample sections, each made by one samples class's Create method. Section is the shared helper
 * those classes call to put a bold title above their controls.
 */
using Avalonia.Controls;
using Avalonia.Layout;

namespace Avalonia.ExtendedToolkit.Example
{
    /// <summary>One window showing each styled control, a group of samples per style-set family.</summary>
    internal static class MainWindow
    {
        public static Window Create() => new Window
        {
            Title = "Avalonia.ExtendedToolkit example",
            Width = 1150,
            Height = 950,
            Content = new ScrollViewer
            {
                Content = new WrapPanel
                {
                    Orientation = Orientation.Horizontal,
                    Children =
                    {
                        GroupBoxDataGridCheckBoxSamples.Create(),
                        ButtonSamples.Create(),
                        MenuSamples.Create(),
                        WindowCommandSamples.Create(),
                        RangeSamples.Create(),
                        ListSamples.Create(),
                    },
                },
            },
        };

        /// <summary>A titled group of samples.</summary>
        public static Control Section(string title, params Control[] samples)
        {
            // The fixed width lets the wrap panel place sections side by side; each takes 340 + 2
            // × 12 = 364, so at the window's 1150 width three fit in a row (1092) and a fourth
            // wraps.
            var panel = new StackPanel { Spacing = 8, Margin = new Thickness(12), Width = 340 };
            panel.Children.Add(new TextBlock { Text = title, FontWeight = Media.FontWeight.Bold });
            // Samples follow the title in argument order; an empty params array leaves only the
            // title.
            panel.Children.AddRange(samples);
            return panel;
        }
    }
}
