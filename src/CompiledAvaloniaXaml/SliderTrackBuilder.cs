using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The template of a slider's track repeat button: a line along the orientation, drawn
    /// with the button's Foreground, across a hit area painted with its (transparent) Background.</summary>
    internal static class SliderTrackBuilder
    {
        /// <summary>
        /// This is the line's thickness across the orientation. The other axis stays unset, so the
        /// line stretches the full length of the button.
        /// </summary>
        private const double LineThickness = 3;

        public static object Build(IServiceProvider serviceProvider, Orientation orientation)
        {
            var line = new Rectangle
            {
                [!Shape.FillProperty] = new TemplateBinding(TemplatedControl.ForegroundProperty),
            }.Named("TrackLine", serviceProvider);
            if (orientation == Orientation.Horizontal)
                line.Height = LineThickness;
            else
                line.Width = LineThickness;
            // The grid's Background gives the whole button area a hit surface, not just the
            // 3-pixel line.
            return new Grid
            {
                Children = { line },
                [!Panel.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
            }.Named("TrackArea", serviceProvider);
        }
    }
}
