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
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    /// <summary>The MetroRadioButton template: the radio grid (ring, check dot, disabled overlay)
    /// in the 18-wide left column and the content in the right one; the styles swap them for RightToLeft.</summary>
    internal static class RadioButtonTemplateBuilder
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var strokeThickness = (IValueConverter)new StaticResourceExtension("ThicknessToDoubleConverter").ProvideValue(serviceProvider);
            var normal = new Ellipse
            {
                Width = 18,
                Height = 18,
                [!Shape.FillProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
                [!Shape.StrokeProperty] = new TemplateBinding(TemplatedControl.BorderBrushProperty),
                [!Shape.StrokeThicknessProperty] = new TemplateBinding(TemplatedControl.BorderThicknessProperty) { Converter = strokeThickness },
            }.Named("normal", serviceProvider);
            var check = new Ellipse
            {
                Width = 8,
                Height = 8,
                [!Shape.FillProperty] = new TemplateBinding(TemplatedControl.ForegroundProperty),
                [!Visual.IsVisibleProperty] = TemplateParts.TemplatedParent(nameof(RadioButton.IsChecked)),
            }.Named("Checked1", serviceProvider);
            var disabled = new Border
            {
                Width = 18,
                Height = 18,
                CornerRadius = new CornerRadius(9),
                Background = new SolidColorBrush(Color.Parse("#ADFFFFFF")),
            }.Named("disabled", serviceProvider);
            disabled.SetValue(Visual.OpacityProperty, 0d, BindingPriority.Template);
            var radioGrid = new Grid
            {
                VerticalAlignment = VerticalAlignment.Center,
                Children = { normal, check, disabled },
            }.Named("PART_CHECKBOX", serviceProvider);
            radioGrid.SetValue(Grid.ColumnProperty, 0, BindingPriority.Template);
            var contentPresenter = new ContentPresenter
            {
                [!ContentPresenter.ContentProperty] = new TemplateBinding(ContentControl.ContentProperty),
                [!ContentPresenter.ContentTemplateProperty] = new TemplateBinding(ContentControl.ContentTemplateProperty),
                [!Layoutable.MarginProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
                [!Layoutable.HorizontalAlignmentProperty] = new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty),
                [!Layoutable.VerticalAlignmentProperty] = new TemplateBinding(ContentControl.VerticalContentAlignmentProperty),
            }.Named("contentPresenter", serviceProvider);
            contentPresenter.SetValue(Grid.ColumnProperty, 1, BindingPriority.Template);
            return new Grid
            {
                Background = Brushes.Transparent,
                ColumnDefinitions = { new ColumnDefinitionExt { Width = new GridLength(18) }, new ColumnDefinitionExt { Width = GridLength.Star } },
                Children = { radioGrid, contentPresenter },
            }.Named("root", serviceProvider);
        }
    }
}
