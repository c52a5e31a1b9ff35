/*
 * Fills an Avalonia Styles collection with the look of CalendarButton. One base style sets font,
 * centred content, minimum size and a control template, and later styles reach into that template
 * to show or hide named Rectangles and recolour the Content presenter by pseudo-class. The public
 * Create and Build methods each make an empty Styles and hand it to PopulateCalendarButtonStyles,
 * which appends to it in a fixed order. One context object carries a parent stack, a
 * target-property slot used while resolving dynamic resources, and a name scope that is completed
 * at the end.
 */
using System;

namespace CompiledAvaloniaXaml
{
    partial class DefaultControlStyles
    {
        /// <summary>
        /// Returns a new Styles filled by PopulateMetroButtonStyles with the same service provider;
        /// nothing here touches the calendar button styles.
        /// </summary>
        public static Avalonia.Styling.Styles CreateMetroButtonStyles(IServiceProvider serviceProvider) { var styles = new Avalonia.Styling.Styles(); PopulateMetroButtonStyles(serviceProvider, styles); return styles;}

        /// <summary>
        /// Gives the same result as CreateCalendarButtonStyles: a fresh Styles populated by
        /// PopulateCalendarButtonStyles, so each call yields an independent collection.
        /// </summary>
        public static Avalonia.Styling.Styles BuildCalendarButtonStyles(IServiceProvider serviceProvider) { var styles = new Avalonia.Styling.Styles(); PopulateCalendarButtonStyles(serviceProvider, styles); return styles;}

        /// <summary>
        /// Appends styles to rootStyles rather than replacing its contents, so calling it twice on
        /// one collection adds every style twice. The service provider feeds the context used for
        /// resource lookup and parent tracking.
        /// </summary>
        public static void PopulateCalendarButtonStyles(System.IServiceProvider serviceProvider, Avalonia.Styling.Styles rootStyles)
        {
            // The context is built from the caller's service provider, a namespace-info singleton
            // and a resource URI naming where these styles come from; the dynamic resource
            // extensions below resolve through it.
            var ctx = new XamlIlContext.Context<Avalonia.Styling.Styles>(serviceProvider, new object[]{CalendarButtonNamespaceInfo.Singleton}, "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.CalendarButton.xaml");
            // Both root slots point at the caller's collection, so anything that asks the context
            // for the root object finds rootStyles.
            ctx.RootObject = rootStyles;
            ctx.IntermediateRoot = rootStyles;
            var root = rootStyles;
            var styles = root;
            // Every PushParent below is matched by a PopParent; the stack tells markup extensions
            // which object they are being applied to, so an unbalanced pair would hand later
            // lookups the wrong parent.
            ctx.PushParent(styles);
            var stylesTarget = styles;
            var stylesOwner = styles;
            var buttonStyle = new global::Avalonia.Styling.Style();
            var buttonStyleParent = buttonStyle;
            ctx.PushParent(buttonStyleParent);
            // Matches any CalendarButton with no further condition, so these setters are the
            // baseline that the later template-part styles build on.
            buttonStyleParent.Selector = Avalonia.Styling.Selectors.OfType(null, typeof(Avalonia.Controls.Primitives.CalendarButton));
            var buttonSetters = buttonStyleParent;
            var buttonSettersOwner = buttonStyleParent;
            var fontFamilySetter = new global::Avalonia.Styling.Setter();
            var fontFamilyParent = fontFamilySetter;
            ctx.PushParent(fontFamilyParent);
            fontFamilyParent.Property = Avalonia.Controls.Primitives.TemplatedControl.FontFamilyProperty;
            var fontFamilyTarget = fontFamilyParent;
            var fontFamilyContext = ctx;
            // ProvideTargetProperty is set to "Value" only while the extension resolves, telling
            // it the result lands in the setter's Value, and is cleared afterwards so later
            // extensions see no stale target.
            ctx.ProvideTargetProperty = "Value";
            // The resource is looked up by key through the context rather than read once here, so
            // the font follows the resource if it changes later.
            var fontFamily = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MahApps.Fonts.Content").ProvideValue(fontFamilyContext);
            ctx.ProvideTargetProperty = null;
            fontFamilyTarget.Value = fontFamily;
            ctx.PopParent();
            buttonSettersOwner.Setters.Add(fontFamilySetter);
            var fontSizeSetter = new global::Avalonia.Styling.Setter();
            var fontSizeParent = fontSizeSetter;
            ctx.PushParent(fontSizeParent);
            fontSizeParent.Property = Avalonia.Controls.Primitives.TemplatedControl.FontSizeProperty;
            var fontSizeTarget = fontSizeParent;
            var fontSizeContext = ctx;
            ctx.ProvideTargetProperty = "Value";
            var fontSize = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MahApps.Sizes.Font.Content").ProvideValue(fontSizeContext);
            ctx.ProvideTargetProperty = null;
            fontSizeTarget.Value = fontSize;
            ctx.PopParent();
            buttonSetters.Setters.Add(fontSizeSetter);
            // Centres whatever content the button shows on both axes; these setters take plain
            // constants, so no parent push is needed around them.
            buttonSetters.Setters.Add(   new global::Avalonia.Styling.Setter{Property = Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty, Value = Avalonia.Layout.HorizontalAlignment.Center});
            buttonSetters.Setters.Add(   new global::Avalonia.Styling.Setter{Property = Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty, Value = Avalonia.Layout.VerticalAlignment.Center});
            // Minimum size in device-independent units: a day label measuring 20 by 15 still gets
            // a button at least 40 wide and 42 high, while larger content grows past these floors.
            buttonSetters.Setters.Add(   new global::Avalonia.Styling.Setter{Property = Avalonia.Layout.Layoutable.MinHeightProperty, Value = 42d});
            buttonSetters.Setters.Add(   new global::Avalonia.Styling.Setter{Property = Avalonia.Layout.Layoutable.MinWidthProperty, Value = 40d});
            // The template setter wraps the ControlTemplate; its push, the template's push and
            // their two pops nest, so the template content sees the setter chain as its parents.
            var templateSetter = new global::Avalonia.Styling.Setter();
            var templateSetterParent = templateSetter;
            ctx.PushParent(templateSetterParent);
            templateSetterParent.Property = Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
            var templateSetterTarget = templateSetterParent;
            // The ControlTemplate is pushed as parent so the deferred content factory below
            // records it as its owner.
            var template = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
            var templateParent = template;
            ctx.PushParent(templateParent);
            // CalendarButtonTemplate.Build is wrapped in a deferred factory with the context as
            // its parent provider, so the visual tree is produced when the template is applied
            // rather than here.
            templateParent.Content = Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(CalendarButtonTemplate.Build), ctx);
            ctx.PopParent();
            templateSetterTarget.Value = template;
            ctx.PopParent();
            buttonSetters.Setters.Add(templateSetter);
            // Closes the base style's push; it is added to rootStyles only now, once all seven
            // setters are in place.
            ctx.PopParent();
            stylesOwner.Add(buttonStyle);
            var backgroundOwner = stylesTarget;
            // Targets the Rectangle named Background inside the template of any CalendarButton and
            // hides it by default.
            var backgroundStyle = new Avalonia.Styling.Style{Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.OfType(null, typeof(Avalonia.Controls.Primitives.CalendarButton))), typeof(Avalonia.Controls.Shapes.Rectangle)), "Background")};
            // Avalonia lets a later matching style win for the same property, so this false must
            // be added before the :pointerover and :pressed styles that set it back to true.
            backgroundStyle.Setters.Add(   new Avalonia.Styling.Setter{Property = Avalonia.Visual.IsVisibleProperty, Value = false});
            backgroundOwner.Add(backgroundStyle);
            var pointerOverOwner = stylesTarget;
            // Background shows only while the pointer is over the button; the selector adds the
            // pseudo-class before stepping into the template.
            var pointerOverStyle = new Avalonia.Styling.Style{Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.Class(Avalonia.Styling.Selectors.OfType(null, typeof(Avalonia.Controls.Primitives.CalendarButton)), ":pointerover")), typeof(Avalonia.Controls.Shapes.Rectangle)), "Background")};
            pointerOverStyle.Setters.Add(   new Avalonia.Styling.Setter{Property = Avalonia.Visual.IsVisibleProperty, Value = true});
            pointerOverOwner.Add(pointerOverStyle);
            var pressedOwner = stylesTarget;
            var pressedStyle = new Avalonia.Styling.Style{Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.Class(Avalonia.Styling.Selectors.OfType(null, typeof(Avalonia.Controls.Primitives.CalendarButton)), ":pressed")), typeof(Avalonia.Controls.Shapes.Rectangle)), "Background")};
            pressedStyle.Setters.Add(   new Avalonia.Styling.Setter{Property = Avalonia.Visual.IsVisibleProperty, Value = true});
            pressedOwner.Add(pressedStyle);
            var selectedBackgroundOwner = stylesTarget;
            // SelectedBackground follows the same hidden-by-default pattern as Background and is
            // shown below only for the :selected state.
            var selectedBackgroundStyle = new Avalonia.Styling.Style{Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.OfType(null, typeof(Avalonia.Controls.Primitives.CalendarButton))), typeof(Avalonia.Controls.Shapes.Rectangle)), "SelectedBackground")};
            selectedBackgroundStyle.Setters.Add(   new Avalonia.Styling.Setter{Property = Avalonia.Visual.IsVisibleProperty, Value = false});
            selectedBackgroundOwner.Add(selectedBackgroundStyle);
            var selectedOwner = stylesTarget;
            var selectedStyle = new Avalonia.Styling.Style{Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.Class(Avalonia.Styling.Selectors.OfType(null, typeof(Avalonia.Controls.Primitives.CalendarButton)), ":selected")), typeof(Avalonia.Controls.Shapes.Rectangle)), "SelectedBackground")};
            selectedStyle.Setters.Add(   new Avalonia.Styling.Setter{Property = Avalonia.Visual.IsVisibleProperty, Value = true});
            selectedOwner.Add(selectedStyle);
            var contentOwner = stylesTarget;
            var contentStyle = new global::Avalonia.Styling.Style();
            var contentStyleParent = contentStyle;
            ctx.PushParent(contentStyleParent);
            // Selects the ContentControl named Content inside the template, giving it a theme
            // foreground brush of its own instead of the button's.
            contentStyleParent.Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.OfType(null, typeof(Avalonia.Controls.Primitives.CalendarButton))), typeof(Avalonia.Controls.ContentControl)), "Content");
            var contentSetters = contentStyleParent;
            var foregroundSetter = new global::Avalonia.Styling.Setter();
            var foregroundParent = foregroundSetter;
            ctx.PushParent(foregroundParent);
            foregroundParent.Property = Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
            var foregroundTarget = foregroundParent;
            var foregroundContext = ctx;
            ctx.ProvideTargetProperty = "Value";
            var foreground = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ThemeForegroundBrush").ProvideValue(foregroundContext);
            ctx.ProvideTargetProperty = null;
            foregroundTarget.Value = foreground;
            ctx.PopParent();
            contentSetters.Setters.Add(foregroundSetter);
            ctx.PopParent();
            contentOwner.Add(contentStyle);
            var inactiveOwner = stylesTarget;
            var inactiveStyle = new global::Avalonia.Styling.Style();
            var inactiveStyleParent = inactiveStyle;
            ctx.PushParent(inactiveStyleParent);
            // Same target as the content style above but only under :inactive; because it is added
            // later, inactive buttons get the low brush in place of ThemeForegroundBrush.
            inactiveStyleParent.Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.Class(Avalonia.Styling.Selectors.OfType(null, typeof(Avalonia.Controls.Primitives.CalendarButton)), ":inactive")), typeof(Avalonia.Controls.ContentControl)), "Content");
            var inactiveSetters = inactiveStyleParent;
            var inactiveForegroundSetter = new global::Avalonia.Styling.Setter();
            var inactiveForegroundParent = inactiveForegroundSetter;
            ctx.PushParent(inactiveForegroundParent);
            inactiveForegroundParent.Property = Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
            var inactiveForegroundTarget = inactiveForegroundParent;
            var inactiveContext = ctx;
            ctx.ProvideTargetProperty = "Value";
            // Resolved like the other dynamic resources, with ProvideTargetProperty set around the
            // call and cleared right after.
            var inactiveForeground = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ThemeForegroundLowBrush").ProvideValue(inactiveContext);
            ctx.ProvideTargetProperty = null;
            inactiveForegroundTarget.Value = inactiveForeground;
            ctx.PopParent();
            inactiveSetters.Setters.Add(inactiveForegroundSetter);
            ctx.PopParent();
            inactiveOwner.Add(inactiveStyle);
            var focusVisualOwner = stylesTarget;
            // FocusVisual stays hidden unless the :btnfocused pseudo-class is set, again relying
            // on this default being added first.
            var focusVisualStyle = new Avalonia.Styling.Style{Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.OfType(null, typeof(Avalonia.Controls.Primitives.CalendarButton))), typeof(Avalonia.Controls.Shapes.Rectangle)), "FocusVisual")};
            focusVisualStyle.Setters.Add(   new Avalonia.Styling.Setter{Property = Avalonia.Visual.IsVisibleProperty, Value = false});
            focusVisualOwner.Add(focusVisualStyle);
            // Added straight to stylesTarget with no separate owner variable; it ends up in the
            // same collection as every other style.
            var focusedStyle = new Avalonia.Styling.Style{Selector = Avalonia.Styling.Selectors.Name(Avalonia.Styling.Selectors.OfType(Avalonia.Styling.Selectors.Template(Avalonia.Styling.Selectors.Class(Avalonia.Styling.Selectors.OfType(null, typeof(Avalonia.Controls.Primitives.CalendarButton)), ":btnfocused")), typeof(Avalonia.Controls.Shapes.Rectangle)), "FocusVisual")};
            focusedStyle.Setters.Add(   new Avalonia.Styling.Setter{Property = Avalonia.Visual.IsVisibleProperty, Value = true});
            stylesTarget.Add(focusedStyle);
            // This pop closes the push of the root collection, leaving the parent stack as it was
            // before populating began.
            ctx.PopParent();
            // Only a root that is a StyledElement gets the context's name scope attached;
            // otherwise the scope is still completed below.
            if ((object)root is global::Avalonia.StyledElement styledElement)
                Avalonia.Controls.NameScope.SetNameScope(styledElement, ctx.AvaloniaNameScope);
            // The name scope is marked complete only after every style and template reference
            // above has been created.
            ctx.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Public entry that returns a new Styles filled by PopulateCalendarButtonStyles, so
        /// callers never share one instance.
        /// </summary>
        public static Avalonia.Styling.Styles CreateCalendarButtonStyles(System.IServiceProvider serviceProvider) { var styles = new Avalonia.Styling.Styles(); PopulateCalendarButtonStyles(serviceProvider, styles); return styles;}
    }
}
