using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The Underline template: the content, and a line in the BorderBrush docked on the Placement side,
    /// LineThickness thick and LineExtent long (null: the whole side).</summary>
    internal static class UnderlineTemplateFactory
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // DockPanel.Dock follows Placement. Width carries the thickness when the line is
            // docked Left or Right, and Height when it is docked Top or Bottom.
            var line = new Border
            {
                [!Border.BackgroundProperty] = new TemplateBinding(TemplatedControl.BorderBrushProperty),
                [!DockPanel.DockProperty] = new TemplateBinding(Underline.PlacementProperty),
                [!Layoutable.WidthProperty] = LineSize(Dock.Left, Dock.Right),
                [!Layoutable.HeightProperty] = LineSize(Dock.Top, Dock.Bottom),
            }.Named("PART_Line", serviceProvider);
            var content = TemplateParts.TemplatedContentPresenter("PART_ContentPresenter", serviceProvider);
            // The line must come before the content, because DockPanel docks earlier children
            // first and the last child fills what remains.
            return new DockPanel
            {
                Children = { line, content },
                [!Panel.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
            }.Named("PART_Root", serviceProvider);
        }

        /// <summary>The line's size along one axis: its thickness when placed on one of the given sides, else its extent.</summary>
        private static MultiBinding LineSize(params Dock[] thicknessSides)
        {
            return new MultiBinding
            {
                Bindings =
                {
                    new TemplateBinding(Underline.PlacementProperty),
                    new TemplateBinding(Underline.LineThicknessProperty),
                    new TemplateBinding(Underline.LineExtentProperty),
                },
                Converter = new FuncMultiValueConverter<object, double>(values =>
                {
                    // Values arrive as Placement, LineThickness and LineExtent. A non-double
                    // thickness gives 0 and a null extent gives NaN, which stretches the line. For
                    // example, Bottom with thickness 2 and no extent gives Height 2 and Width NaN.
                    var v = values.ToArray();
                    if (v[0] is Dock side && thicknessSides.Contains(side))
                        return v[1] is double thickness ? thickness : 0d;
                    return v[2] as double? ?? double.NaN;
                }),
            };
        }
    }
}
