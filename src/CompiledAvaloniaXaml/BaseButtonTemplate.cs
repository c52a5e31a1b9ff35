/*
 * Builds the visual tree of the window-button template: a grid that takes the button's background
 * and holds one content control, which mirrors the button's content, content template, padding and
 * content alignments. Both parts are registered by name through Named, so the styles can address
 * them.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The window button template (MetroButton.BaseMetroWindowButtonStyle): the content, dimmed
    /// until the pointer is over it, on the button's background.</summary>
    internal static class BaseButtonTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var content = new ContentControl
            {
                [!ContentControl.ContentProperty] = new TemplateBinding(ContentControl.ContentProperty),
                [!ContentControl.ContentTemplateProperty] = new TemplateBinding(ContentControl.ContentTemplateProperty),
                [!TemplatedControl.PaddingProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
                [!Layoutable.HorizontalAlignmentProperty] = new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty),
                [!Layoutable.VerticalAlignmentProperty] = new TemplateBinding(ContentControl.VerticalContentAlignmentProperty),
            }.Named("PART_ContentPresenter", serviceProvider);
            // Set at Template priority rather than as a local value, so state styles such as
            // pointer-over can lift the 0.8 dimming; a local value would outrank them.
            content.SetValue(Visual.OpacityProperty, 0.8, BindingPriority.Template);
            return new Grid
            {
                Children = { content },
                [!Panel.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
            }.Named("grid", serviceProvider);
        }
    }
}
