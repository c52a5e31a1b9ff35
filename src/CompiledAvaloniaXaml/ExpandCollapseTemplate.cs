/*
 * Builds the expand toggle as a border, which takes the toggle's background, around a centred
 * triangle that is filled and outlined in the toggle's foreground. Both parts are named so the
 * styles can turn and recolour the path.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    /// <summary>The tree view item's expand/collapse toggle: a triangle that the styles turn
    /// (135 when collapsed, 180 when expanded) and colour.</summary>
    internal static class ExpandCollapseTemplate
    {
        /// <summary>
        /// A right triangle 6 units on each side with its right angle at the bottom-right; it is
        /// parsed once and shared by every toggle.
        /// </summary>
        private static readonly Geometry Triangle = Geometry.Parse("M 0,6 L 6,6 L 6,0 Z");

        public static object Build(IServiceProvider serviceProvider)
        {
            var path = new Path
            {
                Data = Triangle,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                [!Shape.FillProperty] = new TemplateBinding(TemplatedControl.ForegroundProperty),
                [!Shape.StrokeProperty] = new TemplateBinding(TemplatedControl.ForegroundProperty),
            }.Named("ExpandPath", serviceProvider);
            return new Border
            {
                Child = path,
                [!Border.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
            }.Named("ExpandBorder", serviceProvider);
        }
    }
}
