/*
 * Builds the radio button's tree. The outer ring and the inner dot are made here, each tied to the
 * templated parent's properties, and then both go to the shared check-box composer. The composer
 * gets a corner radius of 9, half the ring's 18-unit width.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Markup.Xaml.MarkupExtensions;

namespace CompiledAvaloniaXaml
{
    /// <summary>The MetroRadioButton template: the radio grid (ring, check dot, disabled overlay)
    /// in the 18-wide left column and the content in the right one; the styles swap them for RightToLeft.</summary>
    internal static class RadioButtonTemplateBuilder
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // The resource converter turns the border's Thickness into the single double that
            // Shape.StrokeThickness takes. It is looked up once per build through the template's
            // service provider.
            var strokeThickness = (IValueConverter)new StaticResourceExtension("ThicknessToDoubleConverter").ProvideValue(serviceProvider);
            var normal = new Ellipse
            {
                Width = 18,
                Height = 18,
                [!Shape.FillProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
                [!Shape.StrokeProperty] = new TemplateBinding(TemplatedControl.BorderBrushProperty),
                [!Shape.StrokeThicknessProperty] = new TemplateBinding(TemplatedControl.BorderThicknessProperty) { Converter = strokeThickness },
            }.Named("normal", serviceProvider);
            // The dot's visibility follows IsChecked by a path binding on the templated parent
            // rather than by a template binding.
            var check = new Ellipse
            {
                Width = 8,
                Height = 8,
                [!Shape.FillProperty] = new TemplateBinding(TemplatedControl.ForegroundProperty),
                [!Visual.IsVisibleProperty] = TemplateParts.TemplatedParent(nameof(RadioButton.IsChecked)),
            }.Named("Checked1", serviceProvider);
            return MetroCheckBoxTemplate.Compose(serviceProvider, normal, check, new CornerRadius(9));
        }
    }
}
