using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    /// <summary>The calendar's previous-month button: a left arrow, dimmed until the pointer is over it.</summary>
    internal static class PreviousButtonTemplate
    {
        /// <summary>
        /// Points left; the geometry spans 6×10, the same as the Path's Width and Height.
        /// </summary>
        private static readonly Geometry LeftArrow = Geometry.Parse("M 6,0 L 0,5 L 6,10 Z");

        public static object Build(IServiceProvider serviceProvider) => Arrow(LeftArrow, serviceProvider);

        /// <summary>An arrow button: Path#path filled with the button's foreground, at opacity 0.75 that the styles raise or lower.</summary>
        internal static Control Arrow(Geometry arrow, IServiceProvider serviceProvider)
        {
            var path = new Path
            {
                Data = arrow,
                Width = 6,
                Height = 10,
                Stretch = Stretch.Fill,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                [!Shape.FillProperty] = new TemplateBinding(TemplatedControl.ForegroundProperty),
            }.Named("path", serviceProvider);
            // At Template priority a :pointerover style can raise the 0.75; a local value would
            // block it.
            path.SetValue(Visual.OpacityProperty, 0.75, BindingPriority.Template);
            // The transparent background makes the whole 28×20 area clickable, not only the 6×10
            // arrow.
            return new Panel
            {
                Width = 28,
                Height = 20,
                Background = Brushes.Transparent,
                Children = { path },
            }.Named("Root", serviceProvider);
        }
    }
}
