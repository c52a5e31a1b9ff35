/*
 * Builds Avalonia style collections for the wizard control and its pages, and a resource set of
 * font families and font sizes. Each Create method makes a new Styles object and passes it to the
 * matching Populate method, which fills it in place. A Populate method first builds a context that
 * acts as the service provider, makes the target collection its root, and keeps a parent stack
 * that stays balanced through every push and pop. The private helpers build setters that need that
 * context: dynamic resource bindings, deferred templates and parsed font families.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Media;
using Avalonia.Markup.Xaml.Converters;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;
using Avalonia.ExtendedToolkit.Controls;
namespace CompiledAvaloniaXaml
{
    internal partial class DefaultControlStyles {
        /// <summary>
        /// Makes an empty Styles and fills it with PopulateWindowCommandsStyles, the same pattern
        /// the other Create methods follow.
        /// </summary>
        public static Avalonia.Styling.Styles CreateWindowCommandsStyles(System.IServiceProvider serviceProvider)
        {
            var self = new Avalonia.Styling.Styles();
            PopulateWindowCommandsStyles(serviceProvider, self);
            return self;
        }

        /// <summary>
        /// Appends one style for Wizard and three for WizardPage to the caller's collection, so a
        /// second call on the same object adds a second copy of each.
        /// </summary>
        public static void PopulateWizardStyles(System.IServiceProvider serviceProvider, Avalonia.Styling.Styles self)
        {
            // The context is passed below as the service provider for markup extensions and type
            // converters; RootObject and IntermediateRoot both point at the collection being
            // filled.
            var ctx = new XamlIlContext.Context<Avalonia.Styling.Styles>(serviceProvider, new object[] { WizardNamespaceInfo.Singleton },
                "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/Wizard.xaml");
            ctx.RootObject = self;
            ctx.IntermediateRoot = self;
            // This push is undone by the final PopParent, so the stack is empty again when the
            // method returns.
            ctx.PushParent(self);

            var wizardStyle = new Style();
            ctx.PushParent(wizardStyle);
            // A null previous selector makes OfType the start of the chain; OfType matches the
            // exact Wizard type, not derived types.
            wizardStyle.Selector = Selectors.OfType(null, typeof(Wizard));
            // Each of these setters holds a dynamic resource binding, so the brush is looked up by
            // key when the style is applied, not now.
            wizardStyle.Setters.Add(CreateDynamicResourceSetter(ctx, TemplatedControl.BackgroundProperty, "MahApps.Brushes.Gray10"));
            wizardStyle.Setters.Add(CreateDynamicResourceSetter(ctx, TemplatedControl.ForegroundProperty, "MahApps.Brushes.Black"));
            wizardStyle.Setters.Add(CreateDynamicResourceSetter(ctx, TemplatedControl.BorderBrushProperty, "MahApps.Brushes.TextBox.Border"));
            wizardStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.BorderThicknessProperty,
                Value = Thickness.Parse("1")
            });
            // Build is not run here; the factory captures ctx and calls Build later, when the
            // panel template is instantiated.
            wizardStyle.Setters.Add(new Setter
            {
                Property = ItemsControl.ItemsPanelProperty,
                Value = new ItemsPanelTemplate
                {
                    Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(WizardItemsPanelTemplate.Build, ctx)
                }
            });
            wizardStyle.Setters.Add(CreateTemplateSetter(ctx, WizardTemplate.Build));
            // The style is popped off the parent stack before it is added, so the next style
            // starts with the collection as its parent again.
            ctx.PopParent();
            self.Add(wizardStyle);

            // PropertyEquals is chained onto OfType, so this matches only a WizardPage whose
            // PageType is Blank; the next two styles differ from it by the PageType value.
            var blankPageStyle = new Style
            {
                Selector = Selectors.PropertyEquals(Selectors.OfType(null, typeof(WizardPage)), WizardPage.PageTypeProperty, WizardPageType.Blank)
            };
            // The value is a template binding to Background, so Background follows the templated
            // parent's Background rather than a fixed brush.
            blankPageStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.BackgroundProperty,
                Value = new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue()
            });
            blankPageStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.BorderThicknessProperty,
                Value = Thickness.Parse("0")
            });
            // Unlike CreateTemplateSetter, the setter and template are not pushed onto the parent
            // stack before the deferred factory is created.
            blankPageStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.TemplateProperty,
                Value = new ControlTemplate
                {
                    Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(BlankWizardPageTemplate.Build, ctx)
                }
            });
            self.Add(blankPageStyle);

            var exteriorPageStyle = new Style();
            ctx.PushParent(exteriorPageStyle);
            exteriorPageStyle.Selector = Selectors.PropertyEquals(Selectors.OfType(null, typeof(WizardPage)), WizardPage.PageTypeProperty, WizardPageType.Exterior);
            exteriorPageStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.BackgroundProperty,
                Value = new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue()
            });
            exteriorPageStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.BorderThicknessProperty,
                Value = Thickness.Parse("0")
            });
            // Exterior pages get their panel background from a resource key, so a theme that
            // redefines the key changes it.
            exteriorPageStyle.Setters.Add(CreateDynamicResourceSetter(ctx, WizardPage.ExteriorPanelBackgroundProperty, "Avalonia.ExtendedToolkit.Wizard.ExteriorPanelBackground"));
            exteriorPageStyle.Setters.Add(CreateTemplateSetter(ctx, ExteriorWizardPageTemplate.Build));
            ctx.PopParent();
            self.Add(exteriorPageStyle);

            var interiorPageStyle = new Style();
            ctx.PushParent(interiorPageStyle);
            interiorPageStyle.Selector = Selectors.PropertyEquals(Selectors.OfType(null, typeof(WizardPage)), WizardPage.PageTypeProperty, WizardPageType.Interior);
            interiorPageStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.BackgroundProperty,
                Value = new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue()
            });
            interiorPageStyle.Setters.Add(CreateDynamicResourceSetter(ctx, TemplatedControl.BorderBrushProperty, "MahApps.Brushes.Gray3"));
            // Values are read as left, top, right, bottom, so "0,1,0,0" draws only a top border, 1
            // thick, under the header area.
            interiorPageStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.BorderThicknessProperty,
                Value = Thickness.Parse("0,1,0,0")
            });
            interiorPageStyle.Setters.Add(CreateDynamicResourceSetter(ctx, WizardPage.HeaderBackgroundProperty, "Avalonia.ExtendedToolkit.Wizard.InteriorHeaderBackground"));
            interiorPageStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.TemplateProperty,
                Value = new ControlTemplate
                {
                    Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(InteriorWizardPageTemplate.Build, ctx)
                }
            });
            ctx.PopParent();
            self.Add(interiorPageStyle);

            // Pops the collection itself; Complete then finishes the name scope opened with the
            // context.
            ctx.PopParent();
            ctx.AvaloniaNameScope.Complete();
        }

        public static Avalonia.Styling.Styles CreateWizardStyles(System.IServiceProvider serviceProvider)
        {
            var self = new Avalonia.Styling.Styles();
            PopulateWizardStyles(serviceProvider, self);
            return self;
        }

        /// <summary>
        /// Fills the collection's resource dictionary with font families and sizes rather than
        /// adding styles; a second call on the same object fails because Add rejects a key that is
        /// already present.
        /// </summary>
        public static void PopulateFontStyles(System.IServiceProvider serviceProvider, Avalonia.Styling.Styles self)
        {
            var ctx = new XamlIlContext.Context<Avalonia.Styling.Styles>(serviceProvider, new object[] { FontsNamespaceInfo.Singleton },
                "avares://Avalonia.ExtendedToolkit/Styles/Fonts.xaml");
            ctx.RootObject = self;
            ctx.IntermediateRoot = self;
            ctx.PushParent(self);

            // Each string is a comma-separated list of families, parsed once here into a
            // FontFamily that holds the whole fallback list.
            self.Resources.Add("MahApps.Fonts.Default", ParseFontFamily(ctx, "Segoe UI, Lucida Sans Unicode, Verdana"));
            self.Resources.Add("MahApps.Fonts.Header", ParseFontFamily(ctx, "Segoe UI Light, Lucida Sans Unicode, Verdana"));
            self.Resources.Add("MahApps.Fonts.Content", ParseFontFamily(ctx, "Segoe UI, Lucida Sans Unicode, Verdana"));
            self.Resources.Add("MahApps.Fonts.ToggleSwitch", ParseFontFamily(ctx, "Segoe UI Semibold, Segoe UI, Lucida Sans Unicode, Verdana"));
            self.Resources.Add("MahApps.Fonts.ToggleSwitch.Header", ParseFontFamily(ctx, "Segoe UI Semibold, Segoe UI, Lucida Sans Unicode, Verdana"));
            self.Resources.Add("MahApps.Fonts.ToggleSwitch.Win10", ParseFontFamily(ctx, "Segoe UI, Lucida Sans Unicode, Verdana"));
            self.Resources.Add("MahApps.Fonts.ToggleSwitch.Header.Win10", ParseFontFamily(ctx, "Segoe UI, Lucida Sans Unicode, Verdana"));

            // The d suffix makes each whole-number size a boxed double, matching the fractional
            // sizes; without it the value would be stored as an int and would not fit a double
            // property such as FontSize.
            self.Resources.Add("MahApps.Sizes.Font.Header", 40d);
            self.Resources.Add("MahApps.Sizes.Font.SubHeader", 29.333);
            self.Resources.Add("MahApps.Sizes.Font.WindowTitle", 16d);
            self.Resources.Add("MahApps.Sizes.Font.Normal", 14d);
            self.Resources.Add("MahApps.Sizes.Font.Content", 12d);
            self.Resources.Add("MahApps.Sizes.Font.FlatButton", 14d);
            self.Resources.Add("MahApps.Sizes.Font.TabItem", 26.67);
            self.Resources.Add("MahApps.Sizes.Font.UpperCaseContent", 10d);
            self.Resources.Add("MahApps.Sizes.Font.FloatingWatermark", 10d);
            self.Resources.Add("MahApps.Sizes.Font.ClearTextButton", 16d);
            self.Resources.Add("MahApps.Sizes.Font.Tooltip", 12d);
            self.Resources.Add("MahApps.Sizes.Font.Menu", 14d);
            self.Resources.Add("MahApps.Sizes.Font.ContextMenu", 14d);
            self.Resources.Add("MahApps.Sizes.Font.StatusBar", 12d);
            self.Resources.Add("MahApps.Sizes.Font.DialogTitle", 26d);
            self.Resources.Add("MahApps.Sizes.Font.DialogMessage", 15d);
            self.Resources.Add("MahApps.Sizes.Font.FlyoutHeader", 20d);
            self.Resources.Add("MahApps.Sizes.Font.ToggleSwitch", 14.667);
            self.Resources.Add("MahApps.Sizes.Font.ToggleSwitchHeader", 16d);
            self.Resources.Add("MahApps.Sizes.Font.ToggleSwitch.Win10", 15d);
            self.Resources.Add("MahApps.Sizes.Font.ToggleSwitchHeader.Win10", 15d);

            ctx.PopParent();
            ctx.AvaloniaNameScope.Complete();
        }

        public static Avalonia.Styling.Styles CreateFontStyles(System.IServiceProvider serviceProvider)
        {
            var self = new Avalonia.Styling.Styles();
            PopulateFontStyles(serviceProvider, self);
            return self;
        }

        /// <summary>
        /// This method and the four after it each return a new collection filled by
        /// PopulateWizardStyles, identical in content to CreateWizardStyles but a separate instance
        /// on each call.
        /// </summary>
        public static Avalonia.Styling.Styles CreateSecondaryStyles2(System.IServiceProvider serviceProvider)
        {
            var self = new Avalonia.Styling.Styles();
            PopulateWizardStyles(serviceProvider, self);
            return self;
        }

        public static Avalonia.Styling.Styles CreateTertiaryStyles2(System.IServiceProvider serviceProvider)
        {
            var self = new Avalonia.Styling.Styles();
            PopulateWizardStyles(serviceProvider, self);
            return self;
        }

        public static Avalonia.Styling.Styles CreateQuaternaryStyles(System.IServiceProvider serviceProvider)
        {
            var self = new Avalonia.Styling.Styles();
            PopulateWizardStyles(serviceProvider, self);
            return self;
        }

        public static Avalonia.Styling.Styles CreateQuinaryStyles(System.IServiceProvider serviceProvider)
        {
            var self = new Avalonia.Styling.Styles();
            PopulateWizardStyles(serviceProvider, self);
            return self;
        }

        public static Avalonia.Styling.Styles CreateSenaryStyles(System.IServiceProvider serviceProvider)
        {
            var self = new Avalonia.Styling.Styles();
            PopulateWizardStyles(serviceProvider, self);
            return self;
        }

        /// <summary>
        /// The setter is pushed so the extension sees it as the target object, and
        /// ProvideTargetProperty names Value as the target property; both are undone before
        /// returning so later calls see no stale target.
        /// </summary>
        private static Setter CreateDynamicResourceSetter(XamlIlContext.Context<Avalonia.Styling.Styles> ctx, AvaloniaProperty property, string resourceKey)
        {
            var setter = new Setter();
            ctx.PushParent(setter);
            setter.Property = property;
            var resource = new DynamicResourceExtension(resourceKey);
            ctx.ProvideTargetProperty = "Value";
            // The result is a binding, not a resolved brush; the key is looked up when the style
            // is applied to a control.
            IBinding binding = resource.ProvideValue(ctx);
            ctx.ProvideTargetProperty = null;
            setter.Value = binding;
            ctx.PopParent();
            return setter;
        }

        /// <summary>
        /// Builds a Template setter whose ControlTemplate content is a deferred factory, pushing
        /// the setter and then the template so the parent stack mirrors the nesting while the
        /// factory captures ctx.
        /// </summary>
        private static Setter CreateTemplateSetter(XamlIlContext.Context<Avalonia.Styling.Styles> ctx, Func<IServiceProvider, object> build)
        {
            var setter = new Setter();
            ctx.PushParent(setter);
            setter.Property = TemplatedControl.TemplateProperty;
            var template = new ControlTemplate();
            ctx.PushParent(template);
            template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(build, ctx);
            // Pops in the reverse order of the pushes, template first, then setter, keeping the
            // stack balanced for the caller.
            ctx.PopParent();
            setter.Value = template;
            ctx.PopParent();
            return setter;
        }

        private static FontFamily ParseFontFamily(XamlIlContext.Context<Avalonia.Styling.Styles> ctx, string familyNames)
        {
            // The context is passed as the type descriptor context and the invariant culture is
            // used, so parsing does not depend on the current culture; the cast assumes the
            // converter returns a FontFamily.
            return (FontFamily)new FontFamilyTypeConverter().ConvertFrom((ITypeDescriptorContext)ctx, CultureInfo.InvariantCulture, familyNames);
        }
    }
}
