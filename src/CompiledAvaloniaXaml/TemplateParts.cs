using System;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.ExtendedToolkit.Converters;

namespace CompiledAvaloniaXaml
{
    /// <summary>What the template builders share: naming a part in the template's name scope,
    /// binding to the templated parent, and showing content in a character casing.</summary>
    internal static class TemplateParts
    {
        private static readonly IMultiValueConverter CasingConverter = new FuncMultiValueConverter<object, object>(values =>
        {
            var content = default(object);
            var casing = CharacterCasing.Normal;
            var index = 0;
            foreach (var value in values)
            {
                if (index++ == 0)
                    content = value;
                else if (value is CharacterCasing c)
                    casing = c;
            }
            return content is string text && casing == CharacterCasing.Upper ? text.ToUpper(CultureInfo.CurrentCulture) : content;
        });

        /// <summary>Names the part and registers it in the name scope that the template's provider holds.</summary>
        public static T Named<T>(this T control, string name, IServiceProvider serviceProvider) where T : StyledElement
        {
            return control.Named(name, serviceProvider?.GetService(typeof(INameScope)) as INameScope);
        }

        /// <summary>Names the part and registers it in the given name scope.</summary>
        public static T Named<T>(this T control, string name, INameScope scope) where T : StyledElement
        {
            control.Name = name;
            scope?.Register(name, control);
            return control;
        }

        /// <summary>A presenter of the templated parent's content and content template, in its padding and content alignments.</summary>
        public static ContentPresenter TemplatedContentPresenter(string name, IServiceProvider serviceProvider)
        {
            return TemplatedContentPresenter(name, serviceProvider?.GetService(typeof(INameScope)) as INameScope);
        }

        /// <summary>The templated content presenter, registered in the given name scope.</summary>
        public static ContentPresenter TemplatedContentPresenter(string name, INameScope scope)
        {
            return new ContentPresenter
            {
                [!ContentPresenter.ContentProperty] = new TemplateBinding(ContentControl.ContentProperty),
                [!ContentPresenter.ContentTemplateProperty] = new TemplateBinding(ContentControl.ContentTemplateProperty),
                [!ContentPresenter.PaddingProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
                [!ContentPresenter.HorizontalContentAlignmentProperty] = new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty),
                [!ContentPresenter.VerticalContentAlignmentProperty] = new TemplateBinding(ContentControl.VerticalContentAlignmentProperty),
            }.Named(name, scope);
        }

        /// <summary>A presenter of the templated items control's items, in its items panel.</summary>
        public static ItemsPresenter TemplatedItemsPresenter(string name, IServiceProvider serviceProvider)
        {
            return new ItemsPresenter
            {
                [!ItemsPresenter.ItemsPanelProperty] = new TemplateBinding(ItemsControl.ItemsPanelProperty),
            }.Named(name, serviceProvider);
        }

        /// <summary>A border in the templated parent's background, border brush, border thickness and corner radius around the child.</summary>
        public static Border TemplatedBorder(string name, IServiceProvider serviceProvider, Control child)
        {
            return new Border
            {
                Child = child,
                [!Border.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
                [!Border.BorderBrushProperty] = new TemplateBinding(TemplatedControl.BorderBrushProperty),
                [!Border.BorderThicknessProperty] = new TemplateBinding(TemplatedControl.BorderThicknessProperty),
                [!Border.CornerRadiusProperty] = new TemplateBinding(TemplatedControl.CornerRadiusProperty),
            }.Named(name, serviceProvider);
        }

        /// <summary>A binding to a property of the templated parent, by path.</summary>
        public static Binding TemplatedParent(string path, IValueConverter converter = null, BindingMode mode = BindingMode.OneWay)
        {
            return new Binding(path, mode)
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.TemplatedParent),
                Converter = converter,
            };
        }

        /// <summary>Gives the definition of the template's grid the size that the style sets name for it (by name) at the
        /// templated parent's property at the path, else the template's own size. The binding goes through the grid:
        /// a definition has no templated parent, and no style reaches it.</summary>
        public static T Sized<T>(this T definition, Grid grid, string path, string name, GridLength templateSize) where T : DefinitionBase
        {
            definition.Bind(definition is ColumnDefinition ? ColumnDefinition.WidthProperty : RowDefinition.HeightProperty, new Binding("TemplatedParent." + path)
            {
                Source = grid,
                Converter = DefinitionSizeConverter.Instance,
                ConverterParameter = name,
                FallbackValue = templateSize,
            });
            return definition;
        }

        /// <summary>The templated parent's content, upper-cased when its casing property says so.</summary>
        public static MultiBinding Cased(AvaloniaProperty content, AvaloniaProperty casing)
        {
            return new MultiBinding
            {
                Bindings = { new TemplateBinding(content), new TemplateBinding(casing) },
                Converter = CasingConverter,
            };
        }
    }
}
