/*
 * Builds the calendar button's visual tree as a transparent grid that stacks, back to front, an
 * Accent3 selected fill, an Accent4 hover fill, the templated content and an Accent-stroked focus
 * frame. The fills and the stroke are dynamic resource bindings, so they follow theme changes.
 * Each part is named so the state styles can show or hide it.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    /// <summary>The CalendarButton template (a month or year of a Calendar's year view): the hover and
    /// selection backgrounds, the content and the focus frame, each shown by the styles' states.</summary>
    internal static class CalendarButtonTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // Both fills cover the whole button, because a grid child with no row or column fills
            // the single cell.
            var selectedBackground = new Rectangle
            {
                [!Shape.FillProperty] = new DynamicResourceExtension("MahApps.Brushes.Accent3"),
            }.Named("SelectedBackground", serviceProvider);
            var background = new Rectangle
            {
                [!Shape.FillProperty] = new DynamicResourceExtension("MahApps.Brushes.Accent4"),
            }.Named("Background", serviceProvider);
            var content = new ContentControl
            {
                [!ContentControl.ContentProperty] = new TemplateBinding(ContentControl.ContentProperty),
                [!ContentControl.ContentTemplateProperty] = new TemplateBinding(ContentControl.ContentTemplateProperty),
                [!Layoutable.HorizontalAlignmentProperty] = new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty),
                [!Layoutable.VerticalAlignmentProperty] = new TemplateBinding(ContentControl.VerticalContentAlignmentProperty),
            }.Named("Content", serviceProvider);
            // Transparent over the hover and selection rectangles, beneath the ContentControl set's background.
            content.SetValue(TemplatedControl.BackgroundProperty, Brushes.Transparent, BindingPriority.Template);
            var focusVisual = new Rectangle
            {
                StrokeThickness = 1,
                [!Shape.StrokeProperty] = new DynamicResourceExtension("MahApps.Brushes.Accent"),
            }.Named("FocusVisual", serviceProvider);
            // The transparent background makes the whole cell hit-testable, so clicks between the
            // glyphs still reach the button; adding the focus frame last keeps it above everything
            // else.
            return new Grid
            {
                Background = Brushes.Transparent,
                Children = { selectedBackground, background, content, focusVisual },
            }.Named("Root", serviceProvider);
        }
    }
}
