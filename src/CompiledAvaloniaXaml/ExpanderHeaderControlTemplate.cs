/*
 * Builds the expander header's tree: an outer border around a grid with the header content in its
 * star column and a round button in its Auto column. Every brush and the arrow's geometry come
 * from OdcExpanderHeader properties through template bindings.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The OdcExpanderHeader template: the header content beside a circle button whose arrow
    /// (CollapseGeometry) the styles turn over, or swap for ExpandGeometry, when checked.</summary>
    internal static class ExpanderHeaderControlTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // Left in column 0, the default, so it takes the star column and fills whatever width
            // the button does not use.
            var content = TemplateParts.TemplatedContentPresenter("PART_ContentPresenter", serviceProvider);
            var circle = new Ellipse
            {
                StrokeThickness = 1,
                [!Shape.FillProperty] = new TemplateBinding(OdcExpanderHeader.CircleButtonFillProperty),
                [!Shape.StrokeProperty] = new TemplateBinding(OdcExpanderHeader.CircleButtonStrokeProperty),
            }.Named("circle", serviceProvider);
            // The panel stacks its children in order, so this arrow is drawn on top of the circle.
            // Its shape starts as CollapseGeometry through the template binding.
            var path = new Path
            {
                StrokeThickness = 1.5,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                [!Path.DataProperty] = new TemplateBinding(OdcExpanderHeader.CollapseGeometryProperty),
                [!Shape.StrokeProperty] = new TemplateBinding(OdcExpanderHeader.CircleButtonForegroundProperty),
            }.Named("path", serviceProvider);
            // A fixed 19 by 19 button with 4 on each side, so the Auto column works out to 27
            // wide.
            var button = new Panel
            {
                Width = 19,
                Height = 19,
                Margin = new Thickness(4, 0),
                Children = { circle, path },
            }.Named("CircleButton", serviceProvider);
            // Moves the button into the Auto column. Without this it would overlap the content in
            // column 0.
            Grid.SetColumn(button, 1);
            var grid = new Grid
            {
                ColumnDefinitions = ColumnDefinitions.Parse("*,Auto"),
                Children = { content, button },
            }.Named("Grid", serviceProvider);
            return TemplateParts.TemplatedBorder("Border", serviceProvider, grid);
        }
    }
}
