/*
 * Builds the default look of the BusyIndicator control as a set of Avalonia styles and fills a
 * caller-supplied Styles collection with them. One populate method does the work, and two factory
 * methods each create an empty collection and pass it in. A single XamlIl context is threaded
 * through every step: nodes are pushed onto its parent stack while their values are resolved and
 * popped afterwards, so pushes and pops must stay paired. Base styles come first, followed by
 * styles that react to the control's IsContentVisible value and switch the overlay, the busy
 * content and the inner content on or off.
 */
using System;

namespace CompiledAvaloniaXaml
{
    internal partial class DefaultControlStyles
    {
        /// <summary>
        /// Adds, in a fixed order, a resource and eleven styles to the given collection. The styles
        /// cover overlay rectangles, indeterminate progress bars, the BusyIndicator base look and
        /// template, and six template-part styles keyed on IsContentVisible. The service provider
        /// is handed to the context, so resource lookups and markup extensions resolve against the
        /// caller's environment. Calling it twice on the same collection adds the resource key
        /// twice.
        /// </summary>
        public static void PopulateBusyIndicatorStyles(global::System.IServiceProvider serviceProvider, global::Avalonia.Styling.Styles styles)
        {
            // The context carries the service provider, the namespace info singleton and the
            // resource path. Markup extensions below read parents, target property and name scope
            // from it.
            var context = new global::XamlIlContext.Context<global::Avalonia.Styling.Styles>(serviceProvider,new object[]{global::CompiledAvaloniaXaml.DefaultControlStyles.BusyIndicatorNamespaceInfo.Singleton}, "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/BusyIndicator.xaml");
            // The root and intermediate root are both the collection being filled, so extensions
            // that look for the root object find this Styles instance.
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            // The first push of the collection is matched by the final PopParent after the last
            // style, and every nested push in between is popped before its owner is added.
            context.PushParent(styles);
            var progressBarWidthConverter = new global::Avalonia.ExtendedToolkit.Controls.ProgressBarWidthConverter()
            ;
            // The converter is added under a string key so that templates in this scope can
            // reference it by name. Add on a resource dictionary with a key already present would
            // fail, which matters if this method runs twice on one collection.
            styles.Resources.Add("ProgressBarWidthConverter", progressBarWidthConverter);

            // Styles whose setters use a dynamic resource are pushed as parents before their
            // setters, so the extension can see the style and setter it is resolving for.
            var overlayStyle = new global::Avalonia.Styling.Style();
            context.PushParent(overlayStyle);
            // Matches Rectangle elements that carry the class "overlay".
            overlayStyle.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.Shapes.Rectangle)), "overlay");
            var fillSetter = new global::Avalonia.Styling.Setter();
            context.PushParent(fillSetter);
            fillSetter.Property = global::Avalonia.Controls.Shapes.Shape.FillProperty;
            var fillResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MahApps.Brushes.DisabledWhite");
            // ProvideTargetProperty names the property being filled while ProvideValue runs, and
            // it is reset to null right after so later values are not resolved against a stale
            // target.
            context.ProvideTargetProperty = "Value";
            // A dynamic resource yields a value that follows the brush key at runtime, so a theme
            // change updates the fill without rebuilding the style.
            fillSetter.Value = fillResource.ProvideValue(context)
            ;
            context.ProvideTargetProperty = null;
            context.PopParent();
            // The setter variable is typed as SetterBase so it can be reused for every later
            // literal setter in the method.
            global::Avalonia.Styling.SetterBase setter = fillSetter;
            overlayStyle.Setters.Add(setter);
            // Opacity 0.7 lets what lies under the overlay show through at 70 percent strength.
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Visual.OpacityProperty,Value = 0.700000,}
            ;
            overlayStyle.Setters.Add(setter);
            context.PopParent();
            styles.Add(overlayStyle);

            // Styles without dynamic resources are not pushed as parents, because nothing in their
            // setters asks the context for a parent.
            var progressStyle = new global::Avalonia.Styling.Style()
            {Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.ProgressBar)), "progress"),}
            ;
            // Progress bars with class "progress" spin indeterminately, are 15 units high and get
            // a margin of left 8, top 0, right 8 and bottom 8.
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Controls.ProgressBar.IsIndeterminateProperty,Value = true,}
            ;
            progressStyle.Setters.Add(setter);
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Layout.Layoutable.HeightProperty,Value = 15.000000,}
            ;
            progressStyle.Setters.Add(setter);
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Layout.Layoutable.MarginProperty,Value = global::Avalonia.Thickness.Parse("8,0,8,8"),}
            ;
            progressStyle.Setters.Add(setter);
            styles.Add(progressStyle);

            // The base BusyIndicator style is pushed because its background, foreground and
            // template setters all need the parent stack.
            var busyIndicatorStyle = new global::Avalonia.Styling.Style();
            context.PushParent(busyIndicatorStyle);
            busyIndicatorStyle.Selector = global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.ExtendedToolkit.Controls.BusyIndicator));
            // The control is at least 150 units wide, is not focusable and stretches both itself
            // and its content in each direction.
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Layout.Layoutable.MinWidthProperty,Value = 150.000000,}
            ;
            busyIndicatorStyle.Setters.Add(setter);
            var backgroundSetter = new global::Avalonia.Styling.Setter();
            context.PushParent(backgroundSetter);
            backgroundSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
            // Background and foreground follow the same push, set target, resolve, clear and pop
            // steps as the overlay fill, each with its own brush key.
            var backgroundResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MahApps.Brushes.Gray10");
            context.ProvideTargetProperty = "Value";
            backgroundSetter.Value = backgroundResource.ProvideValue(context)
            ;
            context.ProvideTargetProperty = null;
            context.PopParent();
            busyIndicatorStyle.Setters.Add(backgroundSetter);
            var foregroundSetter = new global::Avalonia.Styling.Setter();
            context.PushParent(foregroundSetter);
            foregroundSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
            var foregroundResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("MahApps.Brushes.Black");
            context.ProvideTargetProperty = "Value";
            foregroundSetter.Value = foregroundResource.ProvideValue(context)
            ;
            context.ProvideTargetProperty = null;
            context.PopParent();
            busyIndicatorStyle.Setters.Add(foregroundSetter);
            // Sets the default busy text, which a value set locally on the control overrides.
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.ExtendedToolkit.Controls.BusyIndicator.BusyContentProperty,Value = "Please wait...",}
            ;
            busyIndicatorStyle.Setters.Add(setter);
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Input.InputElement.FocusableProperty,Value = false,}
            ;
            busyIndicatorStyle.Setters.Add(setter);
            // The string parses invariantly to 0.1 seconds, that is 100 milliseconds, so the parse
            // does not depend on the current culture's decimal separator.
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.ExtendedToolkit.Controls.BusyIndicator.DisplayAfterProperty,Value = global::System.TimeSpan.Parse("00:00:00.1", global::System.Globalization.CultureInfo.InvariantCulture),}
            ;
            busyIndicatorStyle.Setters.Add(setter);
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Layout.Layoutable.HorizontalAlignmentProperty,Value = global::Avalonia.Layout.HorizontalAlignment.Stretch,}
            ;
            busyIndicatorStyle.Setters.Add(setter);
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Layout.Layoutable.VerticalAlignmentProperty,Value = global::Avalonia.Layout.VerticalAlignment.Stretch,}
            ;
            busyIndicatorStyle.Setters.Add(setter);
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty,Value = global::Avalonia.Layout.HorizontalAlignment.Stretch,}
            ;
            busyIndicatorStyle.Setters.Add(setter);
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty,Value = global::Avalonia.Layout.VerticalAlignment.Stretch,}
            ;
            busyIndicatorStyle.Setters.Add(setter);
            // The base style hides the control. The IsContentVisible styles that follow set
            // visibility again, and because they sit later in the collection they take precedence
            // when they match.
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Visual.IsVisibleProperty,Value = false,}
            ;
            busyIndicatorStyle.Setters.Add(setter);
            var templateSetter = new global::Avalonia.Styling.Setter();
            context.PushParent(templateSetter);
            templateSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
            // The template is pushed while its content factory is built so the factory captures
            // this template as its parent.
            var template = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
            context.PushParent(template);
            // BusyIndicatorTemplate.Build is wrapped in a factory with the current context and is
            // not run here. The visual tree is created each time a control applies the template.
            template.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new global::System.Func<global::System.IServiceProvider, object>(global::CompiledAvaloniaXaml.DefaultControlStyles.BusyIndicatorTemplate.Build), context);
            context.PopParent();
            templateSetter.Value = template;
            context.PopParent();
            busyIndicatorStyle.Setters.Add(templateSetter);
            // This pop closes the base style's push, so the parent stack is back to holding only
            // the collection.
            context.PopParent();
            styles.Add(busyIndicatorStyle);

            // When IsContentVisible is true the control becomes visible. The selector is
            // re-evaluated when the property changes, so toggling it switches between this style
            // and the false style below.
            var contentVisibleStyle = new global::Avalonia.Styling.Style()
            {Selector = global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.ExtendedToolkit.Controls.BusyIndicator)), global::Avalonia.ExtendedToolkit.Controls.BusyIndicator.IsContentVisibleProperty, true),}
            ;
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Visual.IsVisibleProperty,Value = true,}
            ;
            contentVisibleStyle.Setters.Add(setter);
            styles.Add(contentVisibleStyle);

            // Template selectors reach into the control's own template: here the ContentPresenter
            // named "busycontent" is shown while IsContentVisible is true.
            var visibleBusyContentStyle = new global::Avalonia.Styling.Style()
            {Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.ExtendedToolkit.Controls.BusyIndicator)), global::Avalonia.ExtendedToolkit.Controls.BusyIndicator.IsContentVisibleProperty, true)), typeof(global::Avalonia.Controls.Presenters.ContentPresenter)), "busycontent"),}
            ;
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Visual.IsVisibleProperty,Value = true,}
            ;
            visibleBusyContentStyle.Setters.Add(setter);
            styles.Add(visibleBusyContentStyle);

            // While IsContentVisible is true, the presenter named "content" is disabled, so the
            // wrapped content takes no input under the busy display.
            var visibleContentStyle = new global::Avalonia.Styling.Style()
            {Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.ExtendedToolkit.Controls.BusyIndicator)), global::Avalonia.ExtendedToolkit.Controls.BusyIndicator.IsContentVisibleProperty, true)), typeof(global::Avalonia.Controls.Presenters.ContentPresenter)), "content"),}
            ;
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Input.InputElement.IsEnabledProperty,Value = false,}
            ;
            visibleContentStyle.Setters.Add(setter);
            styles.Add(visibleContentStyle);

            // The Rectangle named "overlay" in the template is shown while IsContentVisible is
            // true; its fill and opacity come from the "overlay" class style above.
            var visibleOverlayStyle = new global::Avalonia.Styling.Style()
            {Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.ExtendedToolkit.Controls.BusyIndicator)), global::Avalonia.ExtendedToolkit.Controls.BusyIndicator.IsContentVisibleProperty, true)), typeof(global::Avalonia.Controls.Shapes.Rectangle)), "overlay"),}
            ;
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Visual.IsVisibleProperty,Value = true,}
            ;
            visibleOverlayStyle.Setters.Add(setter);
            styles.Add(visibleOverlayStyle);

            // The false styles mirror the true ones: they hide the control, hide busycontent and
            // the overlay, and enable the content presenter. In total each IsContentVisible value
            // gets exactly one control style and three template-part styles.
            var contentHiddenStyle = new global::Avalonia.Styling.Style()
            {Selector = global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.ExtendedToolkit.Controls.BusyIndicator)), global::Avalonia.ExtendedToolkit.Controls.BusyIndicator.IsContentVisibleProperty, false),}
            ;
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Visual.IsVisibleProperty,Value = false,}
            ;
            contentHiddenStyle.Setters.Add(setter);
            styles.Add(contentHiddenStyle);

            var hiddenBusyContentStyle = new global::Avalonia.Styling.Style()
            {Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.ExtendedToolkit.Controls.BusyIndicator)), global::Avalonia.ExtendedToolkit.Controls.BusyIndicator.IsContentVisibleProperty, false)), typeof(global::Avalonia.Controls.Presenters.ContentPresenter)), "busycontent"),}
            ;
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Visual.IsVisibleProperty,Value = false,}
            ;
            hiddenBusyContentStyle.Setters.Add(setter);
            styles.Add(hiddenBusyContentStyle);

            // Re-enables the content presenter once IsContentVisible is false, undoing the
            // disabling applied while it is true.
            var hiddenContentStyle = new global::Avalonia.Styling.Style()
            {Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.ExtendedToolkit.Controls.BusyIndicator)), global::Avalonia.ExtendedToolkit.Controls.BusyIndicator.IsContentVisibleProperty, false)), typeof(global::Avalonia.Controls.Presenters.ContentPresenter)), "content"),}
            ;
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Input.InputElement.IsEnabledProperty,Value = true,}
            ;
            hiddenContentStyle.Setters.Add(setter);
            styles.Add(hiddenContentStyle);

            var hiddenOverlayStyle = new global::Avalonia.Styling.Style()
            {Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.ExtendedToolkit.Controls.BusyIndicator)), global::Avalonia.ExtendedToolkit.Controls.BusyIndicator.IsContentVisibleProperty, false)), typeof(global::Avalonia.Controls.Shapes.Rectangle)), "overlay"),}
            ;
            setter = new global::Avalonia.Styling.Setter()
            {Property = global::Avalonia.Visual.IsVisibleProperty,Value = false,}
            ;
            hiddenOverlayStyle.Setters.Add(setter);
            styles.Add(hiddenOverlayStyle);
            // Matches the initial push of the collection and leaves the parent stack empty.
            context.PopParent();
            // Only a root that is a StyledElement gets the name scope attached, but the scope is
            // completed in both cases.
            if ((object)styles is global::Avalonia.StyledElement styledElement)
            global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            // Completing the name scope marks that no more names will be registered, so lookups
            // waiting on names in it can resolve.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Returns a new collection filled by PopulateBusyIndicatorStyles with the given provider.
        /// </summary>
        public static global::Avalonia.Styling.Styles CreateBusyIndicatorStyles(global::System.IServiceProvider serviceProvider)
        {
            var styles =new global::Avalonia.Styling.Styles();
            PopulateBusyIndicatorStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Does the same as CreateBusyIndicatorStyles: it creates a fresh collection, populates it
        /// and returns it, so each call yields independent style objects.
        /// </summary>
        public static global::Avalonia.Styling.Styles BuildBusyIndicatorStyles(global::System.IServiceProvider serviceProvider)
        {
            var styles =new global::Avalonia.Styling.Styles();
            PopulateBusyIndicatorStyles(serviceProvider, styles);
            return styles;
        }
    }
}
