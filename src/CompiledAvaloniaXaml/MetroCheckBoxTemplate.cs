/*
 * Builds the MetroCheckBox template. Build makes the 18 by 18 box and the check mark, then Compose
 * adds the disabled overlay, places the glyph grid and the content in a two-column root and sets
 * the column sizes. Grid columns are set at Template priority, so the RightToLeft styles can move
 * the parts. The caller's corner radius decides whether the overlay is rounded.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.ExtendedToolkit;
using Avalonia.Layout;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    /// <summary>The MetroCheckBox template: the check box grid (border, check glyph, disabled overlay)
    /// in the 18-wide left column and the content in the right one; the styles swap them for RightToLeft.</summary>
    internal static class MetroCheckBoxTemplate
    {
        /// <summary>
        /// A static geometry shared by every check box. It is only ever assigned to Path.Data and
        /// never changed.
        /// </summary>
        private static readonly Geometry CheckGlyph = Geometry.Parse("M 0,5 L 4,9 L 11,1");
        /// <summary>
        /// Maps IsChecked to visibility, so only true shows the mark. False and null, the
        /// indeterminate state, both hide it.
        /// </summary>
        private static readonly IValueConverter IsTrue = new FuncValueConverter<bool?, bool>(isChecked => isChecked == true);

        public static object Build(IServiceProvider serviceProvider)
        {
            // The box takes its background, border thickness and border brush from the check box
            // itself, and is sized to match the 18 by 18 overlay.
            var normal = new Border
            {
                Width = 18,
                Height = 18,
                [!Border.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
                [!Border.BorderThicknessProperty] = new TemplateBinding(TemplatedControl.BorderThicknessProperty),
                [!Border.BorderBrushProperty] = new TemplateBinding(TemplatedControl.BorderBrushProperty),
            }.Named("normal", serviceProvider);
            // Drawn in the check box's Foreground. Because of the converter, it is visible only
            // while IsChecked is exactly true.
            var check = new Path
            {
                Data = CheckGlyph,
                StrokeThickness = 2,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                [!Shape.StrokeProperty] = new TemplateBinding(TemplatedControl.ForegroundProperty),
                [!Visual.IsVisibleProperty] = TemplateParts.TemplatedParent(nameof(CheckBox.IsChecked), IsTrue),
            }.Named("checkBox", serviceProvider);
            // Passes null for the corner radius, so the check box's disabled overlay keeps square
            // corners.
            return Compose(serviceProvider, normal, check, null);
        }

        /// <summary>The parts that MetroCheckBox and MetroRadioButton share: the glyph grid (the given normal
        /// and check parts under the disabled overlay, with the given corners) in column 0 at Template priority,
        /// the content in column 1, and the root grid with the 18-wide and star columns, swapped for RightToLeft.</summary>
        internal static Grid Compose(IServiceProvider serviceProvider, Control normal, Control check, CornerRadius? disabledCornerRadius)
        {
            // Each call creates its own overlay brush instead of sharing one static instance.
            var disabled = new Border
            {
                Width = 18,
                Height = 18,
                Background = new SolidColorBrush(Color.Parse("#ADFFFFFF")),
            }.Named("disabled", serviceProvider);
            // Applies corners only when the caller passes a radius. Null leaves the Border
            // default.
            if (disabledCornerRadius is { } corners)
                disabled.CornerRadius = corners;
            // The opacity starts at 0 at Template priority, so the disabled style can still
            // override it. A local value would block that.
            disabled.SetValue(Visual.OpacityProperty, 0d, BindingPriority.Template);
            // Stacks the normal box, the check mark and then the overlay, so the overlay is drawn
            // over both when a style makes it visible.
            var checkBoxGrid = new Grid
            {
                VerticalAlignment = VerticalAlignment.Center,
                Children = { normal, check, disabled },
            }.Named("PART_CHECKBOX", serviceProvider);
            // Set at Template priority rather than through Grid.SetColumn, so the RightToLeft
            // styles can move the glyph to the other column.
            checkBoxGrid.SetValue(Grid.ColumnProperty, 0, BindingPriority.Template);
            // The margin is bound to Padding, so the check box's padding spaces the content from
            // the glyph column.
            var contentPresenter = new ContentPresenter
            {
                [!ContentPresenter.ContentProperty] = new TemplateBinding(ContentControl.ContentProperty),
                [!ContentPresenter.ContentTemplateProperty] = new TemplateBinding(ContentControl.ContentTemplateProperty),
                [!Layoutable.MarginProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
                [!Layoutable.HorizontalAlignmentProperty] = new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty),
                [!Layoutable.VerticalAlignmentProperty] = new TemplateBinding(ContentControl.VerticalContentAlignmentProperty),
            }.Named("contentPresenter", serviceProvider);
            // Template priority again, so styles can swap the content into column 0.
            contentPresenter.SetValue(Grid.ColumnProperty, 1, BindingPriority.Template);
            // The transparent background makes empty parts of the row hit-testable, so a click
            // beside the text still reaches the check box.
            var root = new Grid
            {
                Background = Brushes.Transparent,
                Children = { checkBoxGrid, contentPresenter },
            }.Named("root", serviceProvider);
            // Column 0 is sized to 18, the width of the glyph parts. The ContentDirection and
            // LeftCol arguments go to Sized unchanged.
            root.ColumnDefinitions.Add(new ColumnDefinitionExt().Sized(root, "ContentDirection", "LeftCol", new GridLength(18)));
            // The second column is star-sized, so the content takes the rest of the width.
            root.ColumnDefinitions.Add(new ColumnDefinitionExt().Sized(root, "ContentDirection", "RightCol", GridLength.Star));
            return root;
        }
    }
}
