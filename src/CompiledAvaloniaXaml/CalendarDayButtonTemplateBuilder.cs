/*
 * Builds the day button's tree as a transparent panel with six overlaid children, back to front:
 * the Accent today fill, an unfilled selected rectangle, a background bound to the button's
 * Background, the templated content, a blackout cross and a Highlight-stroked focus frame. The
 * content takes the button's font, padding and alignments through template bindings. The cross
 * geometry is parsed once and shared by every button built.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    /// <summary>The CalendarDayButton template: the today, selected and hover backgrounds, the day's content,
    /// the blackout cross and the focus frame. The styles show and hide them by the button's state, so
    /// their visibility and the content's opacity and foreground are left to the styles. The content is
    /// transparent (over the ContentControl set's background) so the state backgrounds show through.</summary>
    internal static class CalendarDayButtonTemplateBuilder
    {
        /// <summary>
        /// Two diagonal strokes across a 10 by 10 box; with Stretch.Fill on the path, the cross
        /// scales to the button's size less the 3-unit margin.
        /// </summary>
        private static readonly Geometry Cross = Geometry.Parse("M 0,0 L 10,10 M 10,0 L 0,10");

        public static object Build(IServiceProvider serviceProvider)
        {
            var todayBackground = new Rectangle
            {
                [!Shape.FillProperty] = new DynamicResourceExtension("MahApps.Brushes.Accent"),
            }.Named("TodayBackground", serviceProvider);
            // No fill is set here, so the selected rectangle draws nothing until a style gives it
            // one.
            var selectedBackground = new Rectangle().Named("SelectedBackground", serviceProvider);
            var background = new Rectangle
            {
                [!Shape.FillProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
            }.Named("Background", serviceProvider);
            var content = new ContentControl
            {
                [!ContentControl.ContentProperty] = new TemplateBinding(ContentControl.ContentProperty),
                [!ContentControl.ContentTemplateProperty] = new TemplateBinding(ContentControl.ContentTemplateProperty),
                [!TemplatedControl.PaddingProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
                [!ContentControl.HorizontalContentAlignmentProperty] = new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty),
                [!ContentControl.VerticalContentAlignmentProperty] = new TemplateBinding(ContentControl.VerticalContentAlignmentProperty),
                [!TemplatedControl.FontFamilyProperty] = new TemplateBinding(TemplatedControl.FontFamilyProperty),
                [!TemplatedControl.FontSizeProperty] = new TemplateBinding(TemplatedControl.FontSizeProperty),
            }.Named("Content", serviceProvider);
            // Set at Template priority, so a state style can still give the content its own
            // background; a local value would block that.
            content.SetValue(TemplatedControl.BackgroundProperty, Brushes.Transparent, BindingPriority.Template);
            var blackout = new Path
            {
                Data = Cross,
                Stretch = Stretch.Fill,
                StrokeThickness = 1,
                Margin = new Thickness(3),
                [!Shape.StrokeProperty] = new DynamicResourceExtension("MahApps.Brushes.Gray1"),
            }.Named("BlackoutVisual", serviceProvider);
            var focus = new Rectangle
            {
                StrokeThickness = 1,
                [!Shape.StrokeProperty] = new DynamicResourceExtension("MahApps.Brushes.Highlight"),
            }.Named("FocusVisual", serviceProvider);
            // Panel sizes every child to its full area, so all six layers overlap exactly; its
            // transparent background makes the empty parts of the button hit-testable.
            return new Panel
            {
                Background = Brushes.Transparent,
                Children = { todayBackground, selectedBackground, background, content, blackout, focus },
            }.Named("Root", serviceProvider);
        }
    }
}
