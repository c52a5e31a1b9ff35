/*
 * Builds the Avalonia styles for MetroButton controls with the MetroFlatButton class and
 * MetroToggleButton controls with the MetroFlatToggleButton class: a base look with a deferred
 * template, then variants for pointer-over, pressed, checked and disabled states. Every style is
 * opened with BeginStyle and closed with EndStyle, which push and pop it on the parent stack of
 * one shared context, and setters are pushed inside it while their values are produced. Most
 * values come from DynamicResourceExtension lookups by key, so they follow resource changes at
 * runtime. BuildFlatButtonStyles and CreateFlatButtonStyles each wrap a new Styles around
 * PopulateFlatButtonStyles.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.ExtendedToolkit;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.ExtendedToolkit.Converters;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;
namespace CompiledAvaloniaXaml {
    internal partial class DefaultControlStyles {
        /// <summary>
        /// Fills rootInstance in place. Styles are appended in this order, and a later matching
        /// style wins over an earlier one for the same property, so each state variant comes after
        /// the base style it overrides.
        /// </summary>
        public static void PopulateFlatButtonStyles(IServiceProvider serviceProvider, Styles rootInstance) {
            // The context holds the namespace info and the resource URI, and every helper below
            // shares it, so each push onto its parent stack must be matched by a pop.
            var __context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] {FlatButtonsNamespaceInfo.Singleton}, "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.Buttons.Flat.xaml");
            __context.RootObject = rootInstance;
            __context.IntermediateRoot = rootInstance;
            // The root sits at the bottom of the parent stack until the PopParent after the last
            // style.
            __context.PushParent(rootInstance);

            // Registers a ThicknessToDoubleConverter with TakeThicknessSide set to Left under this
            // key in the root's resources, where markup elsewhere can find it by name.
            rootInstance.Resources.Add("BorderThicknessToStrokeThicknessConverter", new ThicknessToDoubleConverter {TakeThicknessSide = ThicknessSideType.Left});

            // OfType(null, ...) starts a fresh selector chain; the Class call narrows it to
            // MetroButton elements that also carry the MetroFlatButton class.
            var flatButton = BeginStyle(__context, Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "MetroFlatButton"));
            AddDynamicResourceSetter(__context, flatButton, TemplatedControl.BackgroundProperty, "MahApps.Brushes.FlatButton.Background");
            // Border thickness is a fixed value rather than a resource lookup; "0" parses to zero
            // on all four sides.
            flatButton.Setters.Add(new Setter {Property = TemplatedControl.BorderThicknessProperty, Value = Thickness.Parse("0")});
            AddDynamicResourceSetter(__context, flatButton, TemplatedControl.FontSizeProperty, "MahApps.Sizes.Font.FlatButton");
            AddDynamicResourceSetter(__context, flatButton, TemplatedControl.ForegroundProperty, "MahApps.Brushes.FlatButton.Foreground");
            // "10 5 10 5" parses as left, top, right, bottom, giving 10 units of horizontal
            // padding and 5 vertical.
            flatButton.Setters.Add(new Setter {Property = TemplatedControl.PaddingProperty, Value = Thickness.Parse("10 5 10 5")});
            // The template content is not built here; the deferred factory keeps __context and
            // calls FlatButtonTemplate.Build each time a control applies the template.
            flatButton.Setters.Add(new Setter {Property = TemplatedControl.TemplateProperty, Value = new ControlTemplate {Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(FlatButtonTemplate.Build), __context)}});
            EndStyle(__context, rootInstance, flatButton);

            // Pointer-over replaces only the background, with the named DarkGray brush.
            var flatButtonPointerOver = BeginStyle(__context, Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "MetroFlatButton"), ":pointerover"));
            AddDarkGrayBackgroundSetter(__context, flatButtonPointerOver);
            EndStyle(__context, rootInstance, flatButtonPointerOver);

            var flatButtonPressed = BeginStyle(__context, Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "MetroFlatButton"), ":pressed"));
            AddDynamicResourceSetter(__context, flatButtonPressed, TemplatedControl.BackgroundProperty, "MahApps.Brushes.FlatButton.PressedBackground");
            AddDynamicResourceSetter(__context, flatButtonPressed, TemplatedControl.ForegroundProperty, "MahApps.Brushes.FlatButton.PressedForeground");
            EndStyle(__context, rootInstance, flatButtonPressed);

            // The disabled state changes only the foreground, so the background from the base or
            // other matching styles stays.
            var flatButtonDisabled = BeginStyle(__context, Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "MetroFlatButton"), ":disabled"));
            AddDynamicResourceSetter(__context, flatButtonDisabled, TemplatedControl.ForegroundProperty, "MahApps.Brushes.Gray10");
            EndStyle(__context, rootInstance, flatButtonDisabled);

            // Same base setters as the flat button, but with the toggle button template.
            var flatToggleButton = BeginStyle(__context, Selectors.Class(Selectors.OfType(null, typeof(MetroToggleButton)), "MetroFlatToggleButton"));
            AddDynamicResourceSetter(__context, flatToggleButton, TemplatedControl.BackgroundProperty, "MahApps.Brushes.FlatButton.Background");
            flatToggleButton.Setters.Add(new Setter {Property = TemplatedControl.BorderThicknessProperty, Value = Thickness.Parse("0")});
            AddDynamicResourceSetter(__context, flatToggleButton, TemplatedControl.FontSizeProperty, "MahApps.Sizes.Font.FlatButton");
            AddDynamicResourceSetter(__context, flatToggleButton, TemplatedControl.ForegroundProperty, "MahApps.Brushes.FlatButton.Foreground");
            flatToggleButton.Setters.Add(new Setter {Property = TemplatedControl.PaddingProperty, Value = Thickness.Parse("10 5 10 5")});
            flatToggleButton.Setters.Add(new Setter {Property = TemplatedControl.TemplateProperty, Value = new ControlTemplate {Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(FlatToggleButtonTemplate.Build), __context)}});
            EndStyle(__context, rootInstance, flatToggleButton);

            // Checked toggle buttons take the accent brush as background.
            var flatToggleButtonChecked = BeginStyle(__context, Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroToggleButton)), "MetroFlatToggleButton"), ":checked"));
            AddDynamicResourceSetter(__context, flatToggleButtonChecked, TemplatedControl.BackgroundProperty, "MahApps.Brushes.Accent");
            AddDynamicResourceSetter(__context, flatToggleButtonChecked, TemplatedControl.ForegroundProperty, "MahApps.Brushes.FlatButton.PressedForeground");
            EndStyle(__context, rootInstance, flatToggleButtonChecked);

            // The selector requires both :pointerover and :unchecked; naming :pointerover twice
            // adds no further condition.
            var flatToggleButtonUncheckedPointerOver = BeginStyle(__context, Selectors.Class(Selectors.Class(Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroToggleButton)), "MetroFlatToggleButton"), ":pointerover"), ":unchecked"), ":pointerover"));
            AddDarkGrayBackgroundSetter(__context, flatToggleButtonUncheckedPointerOver);
            EndStyle(__context, rootInstance, flatToggleButtonUncheckedPointerOver);

            // Checked and hovered uses Accent2, and being later it overrides the plain checked
            // background.
            var flatToggleButtonCheckedPointerOver = BeginStyle(__context, Selectors.Class(Selectors.Class(Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroToggleButton)), "MetroFlatToggleButton"), ":pointerover"), ":checked"), ":pointerover"));
            AddDynamicResourceSetter(__context, flatToggleButtonCheckedPointerOver, TemplatedControl.BackgroundProperty, "MahApps.Brushes.Accent2");
            AddDynamicResourceSetter(__context, flatToggleButtonCheckedPointerOver, TemplatedControl.ForegroundProperty, "MahApps.Brushes.FlatButton.PressedForeground");
            EndStyle(__context, rootInstance, flatToggleButtonCheckedPointerOver);

            // This selector requires only :pressed, so it matches in both checked and unchecked
            // states.
            var flatToggleButtonPressedChecked = BeginStyle(__context, Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroToggleButton)), "MetroFlatToggleButton"), ":pressed"));
            AddDynamicResourceSetter(__context, flatToggleButtonPressedChecked, TemplatedControl.BackgroundProperty, "MahApps.Brushes.FlatButton.PressedBackground");
            AddDynamicResourceSetter(__context, flatToggleButtonPressedChecked, TemplatedControl.ForegroundProperty, "MahApps.Brushes.FlatButton.PressedForeground");
            EndStyle(__context, rootInstance, flatToggleButtonPressedChecked);

            // Pressed plus checked comes after the pressed-only style, so for a checked toggle
            // button being pressed Accent3 replaces PressedBackground.
            var flatToggleButtonPressed = BeginStyle(__context, Selectors.Class(Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroToggleButton)), "MetroFlatToggleButton"), ":pressed"), ":checked"));
            AddDynamicResourceSetter(__context, flatToggleButtonPressed, TemplatedControl.BackgroundProperty, "MahApps.Brushes.Accent3");
            AddDynamicResourceSetter(__context, flatToggleButtonPressed, TemplatedControl.ForegroundProperty, "MahApps.Brushes.FlatButton.PressedForeground");
            EndStyle(__context, rootInstance, flatToggleButtonPressed);

            // Disabled toggle buttons use Gray2 as foreground, a different key from the Gray10
            // used for flat buttons.
            var flatToggleButtonDisabled = BeginStyle(__context, Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroToggleButton)), "MetroFlatToggleButton"), ":disabled"));
            AddDynamicResourceSetter(__context, flatToggleButtonDisabled, TemplatedControl.ForegroundProperty, "MahApps.Brushes.Gray2");
            EndStyle(__context, rootInstance, flatToggleButtonDisabled);

            // Pops the root pushed before the first style, leaving the parent stack empty.
            __context.PopParent();
            // The name scope is attached only when the root is a StyledElement; otherwise this
            // step is skipped.
            if ((object)rootInstance is StyledElement styledElement) NameScope.SetNameScope(styledElement, __context.AvaloniaNameScope);
            // Completing the scope marks that no further names will be registered in it.
            __context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Pushes the new style as the current parent before any setters are added; each call must
        /// be paired with EndStyle.
        /// </summary>
        private static Style BeginStyle(XamlIlContext.Context<Styles> context, Selector selector) {
            var style = new Style();
            context.PushParent(style);
            style.Selector = selector;
            return style;
        }
        /// <summary>
        /// The style is appended to the collection only after it is popped, when all its setters
        /// are already in place.
        /// </summary>
        private static void EndStyle(XamlIlContext.Context<Styles> context, Styles styles, Style style) {
            context.PopParent();
            styles.Add(style);
        }
        /// <summary>
        /// The setter is the current parent while provideValue runs, so a markup extension
        /// resolving the value sees the setter as its target object; it is added to the style after
        /// the pop.
        /// </summary>
        private static void AddSetter(XamlIlContext.Context<Styles> context, Style style, AvaloniaProperty property, Func<object> provideValue) {
            var setter = new Setter();
            context.PushParent(setter);
            setter.Property = property;
            setter.Value = provideValue();
            context.PopParent();
            style.Setters.Add(setter);
        }
        /// <summary>
        /// The resource key is captured by the lambda and only used when AddSetter invokes it.
        /// </summary>
        private static void AddDynamicResourceSetter(XamlIlContext.Context<Styles> context, Style style, AvaloniaProperty property, string resourceKey) {
            AddSetter(context, style, property, () => {
                var extension = new DynamicResourceExtension(resourceKey);
                // ProvideTargetProperty names Setter.Value as the target during ProvideValue and
                // is reset to null at once, so later value providers using the same context do not
                // see this target.
                context.ProvideTargetProperty = "Value";
                var binding = extension.ProvideValue(context);
                context.ProvideTargetProperty = null;
                return binding;
            });
        }
        private static void AddDarkGrayBackgroundSetter(XamlIlContext.Context<Styles> context, Style style) {
            // Converts the named color "DarkGray" with the invariant culture, making a new brush
            // for each style that calls this.
            AddSetter(context, style, TemplatedControl.BackgroundProperty, () => new BrushConverter().ConvertFrom(context, CultureInfo.InvariantCulture, "DarkGray"));
        }
        /// <summary>
        /// Each call makes and fills a new Styles, so callers never share a collection.
        /// </summary>
        public static Styles BuildFlatButtonStyles(IServiceProvider serviceProvider) {
            var rootInstance = new Styles();
            PopulateFlatButtonStyles(serviceProvider, rootInstance);
            return rootInstance;
        }
        /// <summary>
        /// Does the same as BuildFlatButtonStyles: a new Styles filled by PopulateFlatButtonStyles.
        /// </summary>
        public static Styles CreateFlatButtonStyles(IServiceProvider serviceProvider) {
            var rootInstance = new Styles();
            PopulateFlatButtonStyles(serviceProvider, rootInstance);
            return rootInstance;
        }
    }
}
