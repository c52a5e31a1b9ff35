/*
 * Builds the window button strip: a horizontal panel holding three fixed-width buttons, each
 * showing a 10 by 10 glyph path. Glyph makes the path and WindowButton wraps it in a button. Build
 * puts the buttons in minimise, maximise, close order and names the panel, the buttons and the
 * maximise path through the service provider. Background and foreground come from the templated
 * control by template bindings.
 */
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
    /// <summary>The WindowButtonCommands template: the minimise, maximise and close buttons, each showing its glyph
    /// in the foreground; the maximise glyph (Path#PART_MaxPath) becomes the restore glyph by a WindowState style.</summary>
    internal static class WindowButtonTemplateFactory
    {
        /// <summary>
        /// Parsed once, when the class is first used, and shared by every strip built after that.
        /// </summary>
        private static readonly Geometry MinGlyph = Geometry.Parse("M0,4 L10,4 L10,5 L0,5 Z");
        private static readonly Geometry MaxGlyph = Geometry.Parse("F1M0,0L0,10 10,10 10,0z M1,2L9,2 9,9 1,9z");
        private static readonly Geometry CloseGlyph = Geometry.Parse("F1M0,0L1,0 5,4 9,0 10,0 10,1 6,5 10,9 10,10 9,10 5,6 1,10 0,10 0,9 4,5 0,1z");

        public static object Build(IServiceProvider serviceProvider)
        {
            return new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Children =
                {
                    WindowButton("PART_Min", Glyph(MinGlyph), serviceProvider),
                    WindowButton("PART_Max", Glyph(MaxGlyph).Named("PART_MaxPath", serviceProvider), serviceProvider),
                    WindowButton("PART_Close", Glyph(CloseGlyph), serviceProvider),
                },
                [!Panel.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
            }.Named("PART_Buttons", serviceProvider);
        }

        private static Path Glyph(Geometry data)
        {
            var glyph = new Path
            {
                Width = 10,
                Height = 10,
                [!Shape.FillProperty] = new TemplateBinding(TemplatedControl.ForegroundProperty),
            };
            // The data is set at Template priority rather than as a local value, because a local
            // value would outrank every style setter.
            glyph.SetValue(Path.DataProperty, data, BindingPriority.Template);
            return glyph;
        }

        private static Button WindowButton(string name, Path glyph, IServiceProvider serviceProvider)
        {
            // Each button is 46 wide, borderless and not focusable. It centres its glyph
            // horizontally and takes its vertical content alignment and background from the
            // templated control.
            return new Button
            {
                Width = 46,
                Focusable = false,
                BorderThickness = new Thickness(0),
                Content = glyph,
                HorizontalContentAlignment = HorizontalAlignment.Center,
                [!TemplatedControl.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
                [!ContentControl.VerticalContentAlignmentProperty] = new TemplateBinding(ContentControl.VerticalContentAlignmentProperty),
            }.Named(name, serviceProvider);
        }
    }
}
