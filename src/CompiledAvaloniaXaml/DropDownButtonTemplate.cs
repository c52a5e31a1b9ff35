/*
 * Builds the drop-down button's tree. An inner Button is themed by the control's ButtonStyle and
 * takes its brushes, border and font. Its content is a dock panel with the arrow docked on the
 * right and a centred horizontal stack holding the templated content. The DropDownButton alias
 * makes the code use the toolkit's control instead of Avalonia's. Several defaults are set at
 * Template priority so the styles can rearrange the parts.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using DropDownButton = Avalonia.ExtendedToolkit.Controls.DropDownButton;

namespace CompiledAvaloniaXaml
{
    /// <summary>The DropDownButton template: a button in the ButtonStyle theme holding the content and,
    /// docked right (below when vertical), the drop-down arrow.</summary>
    internal static class DropDownButtonTemplate
    {
        /// <summary>
        /// A downward-pointing triangle closed by Z; Stretch.Fill on the path scales it to 9 by 6.
        /// </summary>
        private static readonly Geometry ArrowGlyph = Geometry.Parse("M 0,0 L 8,0 L 4,5 Z");

        public static object Build(IServiceProvider serviceProvider)
        {
            var arrow = new ContentControl
            {
                [!TemplatedControl.ForegroundProperty] = new TemplateBinding(DropDownButton.ArrowBrushProperty),
            }.Named("PART_Arrow", serviceProvider);
            // The path's Fill is bound to the arrow control's Foreground, which is in turn bound
            // to ArrowBrush, so changing ArrowBrush recolours the glyph.
            arrow.Content = new Path
            {
                Data = ArrowGlyph,
                Width = 9,
                Height = 6,
                Stretch = Stretch.Fill,
                [!Shape.FillProperty] = arrow[!TemplatedControl.ForegroundProperty],
            };
            // Dock and margin are set at Template priority, so styles can move the arrow, which
            // local values would prevent.
            arrow.SetValue(DockPanel.DockProperty, Dock.Right, BindingPriority.Template);
            arrow.SetValue(Layoutable.MarginProperty, new Thickness(0, 0, 3, 0), BindingPriority.Template);
            var content = new ContentControlEx
            {
                [!ContentControl.ContentProperty] = new TemplateBinding(ContentControl.ContentProperty),
                [!ContentControl.ContentTemplateProperty] = new TemplateBinding(ContentControl.ContentTemplateProperty),
            }.Named("PART_ButtonContent", serviceProvider);
            content.SetValue(Layoutable.MarginProperty, new Thickness(3), BindingPriority.Template);
            var orientation = new StackPanel
            {
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                Children = { content },
            }.Named("PART_ContentOrientation", serviceProvider);
            // Horizontal is set at Template priority, so a style can switch the stack to vertical.
            orientation.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal, BindingPriority.Template);
            // The dock panel lays out children in order: the arrow comes first with Dock.Right and
            // takes the right edge, and the stack, as the last child, fills the rest by
            // DockPanel's default.
            return new Button
            {
                Content = new DockPanel { Children = { arrow, orientation } }.Named("PART_Content", serviceProvider),
                [!StyledElement.ThemeProperty] = new TemplateBinding(DropDownButton.ButtonStyleProperty),
                [!TemplatedControl.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
                [!TemplatedControl.BorderBrushProperty] = new TemplateBinding(TemplatedControl.BorderBrushProperty),
                [!TemplatedControl.BorderThicknessProperty] = new TemplateBinding(TemplatedControl.BorderThicknessProperty),
                [!TemplatedControl.FontFamilyProperty] = new TemplateBinding(TemplatedControl.FontFamilyProperty),
                [!TemplatedControl.FontSizeProperty] = new TemplateBinding(TemplatedControl.FontSizeProperty),
                [!TemplatedControl.ForegroundProperty] = new TemplateBinding(TemplatedControl.ForegroundProperty),
            }.Named("PART_Button", serviceProvider);
        }
    }
}
