/*
 * Builds the MetroButton template. Compose, which the toggle button template also calls, stacks
 * four layers in one grid: the templated border, a focus border, a disabled overlay and the
 * content. The caller supplies the content binding and the focus border's brush and thickness, so
 * each button kind decides how its content is cased and where its focus look comes from.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    /// <summary>The MetroButton template: the border, a focus border shown while focused, the overlay
    /// that the disabled style shows, and the content in the button's character casing.</summary>
    internal static class MetroButtonTemplate
    {
        /// <summary>
        /// A single static brush that the disabled overlay of every MetroButton reuses.
        /// </summary>
        private static readonly IBrush DisabledBrush = new SolidColorBrush(Color.Parse("#ADFFFFFF"));

        /// <summary>
        /// Passes the content cased by ContentCharacterCasing, plus MetroButton's own focus brush
        /// and focus thickness.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => Compose(serviceProvider,
            TemplateParts.Cased(ContentControl.ContentProperty, MetroButton.ContentCharacterCasingProperty),
            new TemplateBinding(MetroButton.FocusBorderBrushProperty),
            new TemplateBinding(MetroButton.FocusBorderThicknessProperty));

        /// <summary>The parts that MetroButton and MetroToggleButton share.</summary>
        public static Control Compose(IServiceProvider serviceProvider, IBinding content, IBinding focusBrush, IBinding focusThickness)
        {
            // Passes null as the child, so this border only paints the background and border. The
            // content goes on a separate layer further up.
            var border = TemplateParts.TemplatedBorder("Border", serviceProvider, null);
            // Its visibility is bound to IsFocused, so it shows only while the button has focus.
            // Its corners follow the button's CornerRadius.
            var focusBorder = new Border
            {
                [!Border.BorderBrushProperty] = focusBrush,
                [!Border.BorderThicknessProperty] = focusThickness,
                [!Border.CornerRadiusProperty] = new TemplateBinding(TemplatedControl.CornerRadiusProperty),
                [!Visual.IsVisibleProperty] = new TemplateBinding(InputElement.IsFocusedProperty),
            }.Named("FocusBorder", serviceProvider);
            // Hit testing is off, so once the overlay is made visible it still lets pointer input
            // through to the layers below.
            var disabled = new Border
            {
                Background = DisabledBrush,
                IsHitTestVisible = false,
                [!Border.CornerRadiusProperty] = new TemplateBinding(TemplatedControl.CornerRadiusProperty),
            }.Named("DisabledVisualElement", serviceProvider);
            // Set to 0 at Template priority instead of as a local value. A local value would
            // outrank the disabled style's setter, and the overlay could then never appear.
            disabled.SetValue(Visual.OpacityProperty, 0d, BindingPriority.Template);
            // The margin is bound to BorderThickness, which keeps the content inside the border's
            // lines. For example, a thickness of 2 adds 2 on each side before the padding is
            // applied.
            var presenter = new ContentControlEx
            {
                [!ContentControl.ContentProperty] = content,
                [!ContentControl.ContentTemplateProperty] = new TemplateBinding(ContentControl.ContentTemplateProperty),
                [!TemplatedControl.PaddingProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
                [!Layoutable.MarginProperty] = new TemplateBinding(TemplatedControl.BorderThicknessProperty),
                [!Layoutable.HorizontalAlignmentProperty] = new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty),
                [!Layoutable.VerticalAlignmentProperty] = new TemplateBinding(ContentControl.VerticalContentAlignmentProperty),
            }.Named("PART_ContentPresenter", serviceProvider);
            // Later children are drawn on top, so the order is the border, then the focus ring,
            // then the overlay, with the content last and topmost.
            return new Grid { Children = { border, focusBorder, disabled, presenter } }.Named("Root", serviceProvider);
        }
    }
}
