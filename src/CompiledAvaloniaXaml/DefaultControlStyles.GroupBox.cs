/*
 * Builds the default style for MetroGroupBox in code. The style selects that control type and sets
 * brushes, border thickness, content casing, header font size, foreground, padding and a control
 * template. PopulateGroupBoxStyles fills a Styles collection supplied by the caller, and
 * CreateGroupBoxStyles wraps it to fill a new collection. A shared XAML runtime context keeps a
 * stack of parent objects. Each PushParent is matched by a PopParent in nesting order, so resource
 * lookups and the deferred template see the right ancestors.
 */
namespace CompiledAvaloniaXaml
{
    using System;
    using Avalonia;
    using Avalonia.Controls.Primitives;
    using Avalonia.ExtendedToolkit.Controls;
    using Avalonia.Markup.Xaml.MarkupExtensions;
    using Avalonia.Markup.Xaml.Templates;
    using Avalonia.Markup.Xaml.XamlIl.Runtime;
    using Avalonia.Styling;

    internal partial class DefaultControlStyles
    {
        public static void PopulateGroupBoxStyles(IServiceProvider serviceProvider, Styles styles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { GroupBoxNamespaceInfo.Singleton }, "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.GroupBox.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            // Local helper that captures context. It pushes the setter and marks "Value" as the
            // target property while the dynamic resource is provided, then clears the target and
            // pops, so the stack is back at the style level after each call.
            Setter CreateDynamicSetter(AvaloniaProperty property, string resourceKey)
            {
                var setter = new Setter();
                context.PushParent(setter);
                setter.Property = property;
                context.ProvideTargetProperty = "Value";
                setter.Value = new DynamicResourceExtension(resourceKey).ProvideValue(context);
                context.ProvideTargetProperty = null;
                context.PopParent();
                return setter;
            }

            var style = new Style();
            context.PushParent(style);
            // OfType matches exactly MetroGroupBox, not types derived from it.
            style.Selector = Selectors.OfType(null, typeof(MetroGroupBox));

            style.Setters.Add(CreateDynamicSetter(TemplatedControl.BackgroundProperty, "MahApps.Brushes.Accent"));
            style.Setters.Add(CreateDynamicSetter(TemplatedControl.BorderBrushProperty, "MahApps.Brushes.Accent"));
            style.Setters.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = Thickness.Parse("1") });
            style.Setters.Add(new Setter { Property = MetroGroupBox.ContentCharacterCasingProperty, Value = CharacterCasing.Upper });
            style.Setters.Add(CreateDynamicSetter(MetroGroupBox.HeaderFontSizeProperty, "MahApps.Sizes.Font.Content"));
            style.Setters.Add(new Setter { Property = MetroGroupBox.HeaderForegroundProperty, Value = null });
            style.Setters.Add(CreateDynamicSetter(TemplatedControl.ForegroundProperty, "MahApps.Brushes.Black"));
            style.Setters.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = Thickness.Parse("4") });

            var templateSetter = new Setter();
            context.PushParent(templateSetter);
            templateSetter.Property = TemplatedControl.TemplateProperty;
            var template = new ControlTemplate();
            context.PushParent(template);
            // The template content is not built here. The factory stores
            // MetroGroupBoxTemplate.Build with this context, and the build runs later when the
            // template is instantiated.
            template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(MetroGroupBoxTemplate.Build), context);
            context.PopParent();
            templateSetter.Value = template;
            context.PopParent();
            style.Setters.Add(templateSetter);

            // Pops the style pushed before its selector was set; the next PopParent removes styles
            // itself.
            context.PopParent();
            styles.Add(style);
            context.PopParent();
            // The name scope is completed only after every parent has been popped.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Convenience wrapper that returns a fresh collection holding the one MetroGroupBox style.
        /// </summary>
        public static Styles CreateGroupBoxStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateGroupBoxStyles(serviceProvider, styles);
            return styles;
        }
    }
}
