/*
 * Builds Avalonia style sets in code. Each Build method creates an empty Styles and passes it to
 * the matching Populate method, which fills it in place and returns nothing. Both Populate methods
 * shown here create a context from the service provider, a namespace info singleton and the avares
 * URI of their resource. They make the caller's Styles the root, add their entries, and complete
 * the context's name scope as the last step. One adds two ContentControl styles selected by class,
 * and the other adds brushes and geometries under string keys.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    internal partial class DefaultControlStyles
    {
        /// <summary>
        /// Each call returns a new Styles, so callers never share an instance. All of the content
        /// comes from PopulateTreeViewStyles.
        /// </summary>
        public static Avalonia.Styling.Styles BuildTreeViewStyles(global::System.IServiceProvider serviceProvider)
        {
            global::Avalonia.Styling.Styles styles = new Avalonia.Styling.Styles();
            PopulateTreeViewStyles(serviceProvider, styles);
            return styles;
        }

        public static void PopulateDefaultControlStyles(global::System.IServiceProvider serviceProvider, Avalonia.Styling.Styles styles)
        {
            // The context carries the service provider, the namespace info and the source URI. The
            // template factory further down receives this same context.
            XamlIlContext.Context<Avalonia.Styling.Styles> context = new XamlIlContext.Context<Avalonia.Styling.Styles>(serviceProvider, new object[] {
            ControlsNamespaceInfo.Singleton}, "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.xaml");
            // The caller's Styles is both the root and the intermediate root, so anything resolved
            // against the root sees the instance being filled.
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            // Opens the parent stack. Every later PushParent has a matching PopParent, and the pop
            // after the last style empties the stack again before the name scope step.
            context.PushParent(styles);

            // Matches any ContentControl that carries the FloatingMessageContainer class. Passing
            // null to OfType starts a new selector chain instead of extending an earlier selector.
            global::Avalonia.Styling.Style floatingMessageStyle = new global::Avalonia.Styling.Style() {
                Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.ContentControl)), "FloatingMessageContainer")};
            floatingMessageStyle.Setters.Add(new global::Avalonia.Styling.Setter() {
                Property = global::Avalonia.Input.InputElement.FocusableProperty,
                Value = false});
            floatingMessageStyle.Setters.Add(new global::Avalonia.Styling.Setter() {
                Property = global::Avalonia.Input.InputElement.IsHitTestVisibleProperty,
                Value = false});
            floatingMessageStyle.Setters.Add(new global::Avalonia.Styling.Setter() {
                // "5 0" parses as two values: 5 on the left and right, 0 on the top and bottom.
                Property = global::Avalonia.Layout.Layoutable.MarginProperty,
                Value = global::Avalonia.Thickness.Parse("5 0")});
            floatingMessageStyle.Setters.Add(new global::Avalonia.Styling.Setter() {
                // Together with the Focusable and IsHitTestVisible setters, a matching container
                // stays hidden and takes no input unless something else sets IsVisible.
                Property = global::Avalonia.Visual.IsVisibleProperty,
                Value = false});
            styles.Add(floatingMessageStyle);

            global::Avalonia.Styling.Style pathIconStyle = new global::Avalonia.Styling.Style();
            // The style is pushed before its setters are added, so the template created below sees
            // it on the parent stack.
            context.PushParent(pathIconStyle);
            pathIconStyle.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.ContentControl)), "PathIcon");
            pathIconStyle.Setters.Add(new global::Avalonia.Styling.Setter() {
                // With the Width setter further down, this gives a fixed 16 by 16 box, centred
                // both horizontally and vertically.
                Property = global::Avalonia.Layout.Layoutable.HeightProperty,
                Value = 16d});
            pathIconStyle.Setters.Add(new global::Avalonia.Styling.Setter() {
                Property = global::Avalonia.Layout.Layoutable.HorizontalAlignmentProperty,
                Value = global::Avalonia.Layout.HorizontalAlignment.Center});
            pathIconStyle.Setters.Add(new global::Avalonia.Styling.Setter() {
                Property = global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty,
                Value = global::Avalonia.Thickness.Parse("0")});
            // This setter is built step by step rather than with an initializer, because it must
            // sit on the parent stack while its template is created.
            global::Avalonia.Styling.Setter templateSetter = new global::Avalonia.Styling.Setter();
            context.PushParent(templateSetter);
            templateSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
            Avalonia.Markup.Xaml.Templates.ControlTemplate template = new Avalonia.Markup.Xaml.Templates.ControlTemplate();
            context.PushParent(template);
            // The template content is not built here. The factory wraps
            // PathIconTemplateFactory.Build together with the current context, and it runs when
            // the template is applied to a control. At capture time the stack holds the Styles,
            // the style, the setter and the template.
            template.Content = Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(
                new global::System.Func<global::System.IServiceProvider, object>(PathIconTemplateFactory.Build), context);
            // Pops the template before it becomes the setter's value. The next pop removes the
            // setter itself.
            context.PopParent();
            templateSetter.Value = template;
            context.PopParent();
            pathIconStyle.Setters.Add(templateSetter);
            pathIconStyle.Setters.Add(new global::Avalonia.Styling.Setter() {
                // Turns off layout rounding, so the icon is not snapped to whole pixels.
                Property = global::Avalonia.Layout.Layoutable.UseLayoutRoundingProperty,
                Value = false});
            pathIconStyle.Setters.Add(new global::Avalonia.Styling.Setter() {
                Property = global::Avalonia.Layout.Layoutable.VerticalAlignmentProperty,
                Value = global::Avalonia.Layout.VerticalAlignment.Center});
            pathIconStyle.Setters.Add(new global::Avalonia.Styling.Setter() {
                Property = global::Avalonia.Layout.Layoutable.WidthProperty,
                Value = 16d});
            // Pops the PathIcon style. The pop after it removes the Styles pushed at the start.
            context.PopParent();
            styles.Add(pathIconStyle);
            context.PopParent();

            global::Avalonia.StyledElement styledElement;
            // The root is cast through object, and the name scope is attached only when it turns
            // out to be a StyledElement.
            if ((object)(styledElement = (object)styles as global::Avalonia.StyledElement) != null)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            // Completing the scope runs in every case, including when no element received it.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Creates a new Styles and fills it through PopulateDefaultControlStyles above.
        /// </summary>
        public static Avalonia.Styling.Styles BuildDefaultControlStyles(global::System.IServiceProvider serviceProvider)
        {
            global::Avalonia.Styling.Styles styles = new Avalonia.Styling.Styles();
            PopulateDefaultControlStyles(serviceProvider, styles);
            return styles;
        }

        public static Avalonia.Styling.Styles BuildCalendarDayButtonStyles(global::System.IServiceProvider serviceProvider)
        {
            global::Avalonia.Styling.Styles styles = new Avalonia.Styling.Styles();
            PopulateCalendarDayButtonStyles(serviceProvider, styles);
            return styles;
        }

        public static Avalonia.Styling.Styles BuildCalendarItemStyles(global::System.IServiceProvider serviceProvider)
        {
            global::Avalonia.Styling.Styles styles = new Avalonia.Styling.Styles();
            PopulateCalendarItemStyles(serviceProvider, styles);
            return styles;
        }

        public static Avalonia.Styling.Styles BuildDataGridRowStyles(global::System.IServiceProvider serviceProvider)
        {
            global::Avalonia.Styling.Styles styles = new Avalonia.Styling.Styles();
            PopulateDataGridRowStyles(serviceProvider, styles);
            return styles;
        }

        public static Avalonia.Styling.Styles BuildGroupBoxStyles(global::System.IServiceProvider serviceProvider)
        {
            global::Avalonia.Styling.Styles styles = new Avalonia.Styling.Styles();
            PopulateGroupBoxStyles(serviceProvider, styles);
            return styles;
        }

        public static Avalonia.Styling.Styles BuildSliderExStyles(global::System.IServiceProvider serviceProvider)
        {
            global::Avalonia.Styling.Styles styles = new Avalonia.Styling.Styles();
            PopulateSliderExStyles(serviceProvider, styles);
            return styles;
        }

        public static void PopulateBreadcrumbBarBrushes(global::System.IServiceProvider serviceProvider, Avalonia.Styling.Styles styles)
        {
            // Uses the same context setup, pointing at the BreadcrumbBar brushes URI. Nothing is
            // pushed onto the parent stack, because every resource is created and added directly
            // with nothing nested inside it.
            XamlIlContext.Context<Avalonia.Styling.Styles> context = new XamlIlContext.Context<Avalonia.Styling.Styles>(serviceProvider, new object[] {
            BreadcrumbBarBrushesNamespaceInfo.Singleton}, "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/BreadcrumbBar/Brushes.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;

            // The relative points run from top (0,0) to bottom (0,1), so the gradient is vertical.
            // Two stops share offset 0.5, which gives a hard edge at mid height. The upper half
            // fades from #FFEAF6FD to #FFD7EFFC, and the lower half from #FFBDE6FD to #FFA6D9F4.
            global::Avalonia.Media.LinearGradientBrush mouseOverBrush = new global::Avalonia.Media.LinearGradientBrush() {
                StartPoint = global::Avalonia.RelativePoint.Parse("0,0"), EndPoint = global::Avalonia.RelativePoint.Parse("0,1")};
            mouseOverBrush.GradientStops.Add(new global::Avalonia.Media.GradientStop() {
                Color = global::Avalonia.Media.Color.Parse("#FFEAF6FD"), Offset = 0});
            mouseOverBrush.GradientStops.Add(new global::Avalonia.Media.GradientStop() {
                Color = global::Avalonia.Media.Color.Parse("#FFD7EFFC"), Offset = 0.5});
            mouseOverBrush.GradientStops.Add(new global::Avalonia.Media.GradientStop() {
                Color = global::Avalonia.Media.Color.Parse("#FFBDE6FD"), Offset = 0.5});
            mouseOverBrush.GradientStops.Add(new global::Avalonia.Media.GradientStop() {
                Color = global::Avalonia.Media.Color.Parse("#FFA6D9F4"), Offset = 1});
            // Resources are added under fixed keys, so a second call on the same Styles would add
            // the same keys again.
            styles.Resources.Add("mouseOverBtnBrush", mouseOverBrush);

            // Uses the same split layout as the hover brush. Its first two stops are equal, so the
            // upper half is flat and only the lower half fades, from #FFA9D9F2 to #FF90CBEB.
            global::Avalonia.Media.LinearGradientBrush mousePressedBrush = new global::Avalonia.Media.LinearGradientBrush() {
                StartPoint = global::Avalonia.RelativePoint.Parse("0,0"), EndPoint = global::Avalonia.RelativePoint.Parse("0,1")};
            mousePressedBrush.GradientStops.Add(new global::Avalonia.Media.GradientStop() {
                Color = global::Avalonia.Media.Color.Parse("#FFC2E4F6"), Offset = 0});
            mousePressedBrush.GradientStops.Add(new global::Avalonia.Media.GradientStop() {
                Color = global::Avalonia.Media.Color.Parse("#FFC2E4F6"), Offset = 0.5});
            mousePressedBrush.GradientStops.Add(new global::Avalonia.Media.GradientStop() {
                Color = global::Avalonia.Media.Color.Parse("#FFA9D9F2"), Offset = 0.5});
            mousePressedBrush.GradientStops.Add(new global::Avalonia.Media.GradientStop() {
                Color = global::Avalonia.Media.Color.Parse("#FF90CBEB"), Offset = 1});
            styles.Resources.Add("mousePressedBtnBrush", mousePressedBrush);

            // A single fade over the full height, from White to #FFCECECE. Color.Parse accepts
            // named colours as well as hex.
            global::Avalonia.Media.LinearGradientBrush gradientBorderBrush = new global::Avalonia.Media.LinearGradientBrush() {
                StartPoint = global::Avalonia.RelativePoint.Parse("0,0"), EndPoint = global::Avalonia.RelativePoint.Parse("0,1")};
            gradientBorderBrush.GradientStops.Add(new global::Avalonia.Media.GradientStop() {
                Color = global::Avalonia.Media.Color.Parse("White"), Offset = 0});
            gradientBorderBrush.GradientStops.Add(new global::Avalonia.Media.GradientStop() {
                Color = global::Avalonia.Media.Color.Parse("#FFCECECE"), Offset = 1});
            styles.Resources.Add("GradientBorderBrush", gradientBorderBrush);

            // These colours are in #AARRGGBB form with alpha first. This one is black at alpha C0
            // (192 of 255), and the shadow brush below is black at alpha 60 (96 of 255).
            styles.Resources.Add("borderBrush", new global::Avalonia.Media.SolidColorBrush() {
                Color = global::Avalonia.Media.Color.Parse("#C0000000")});
            styles.Resources.Add("borderShadowBrush", new global::Avalonia.Media.SolidColorBrush() {
                Color = global::Avalonia.Media.Color.Parse("#60000000")});

            // A closed triangle through (0,0), (5,3.5) and (0,7), pointing right inside a 5 by 7
            // box. DownArrow is a closed triangle through (0,3), (7,3) and (3.5,7), pointing down.
            styles.Resources.Add("RightArrow", global::Avalonia.Media.Geometry.Parse("M0,0 L5,3.5 0,7 z"));
            styles.Resources.Add("DownArrow", global::Avalonia.Media.Geometry.Parse("M0,3 L7,3 3.5,7 z"));
            // F1 selects the nonzero fill rule. The two paths are left open: 7,0 to 4,3 to 7,6,
            // and 3,0 to 0,3 to 3,6. Together they form a double chevron pointing left that shows
            // only when stroked.
            styles.Resources.Add("OverflowArrow", global::Avalonia.Media.Geometry.Parse("F1 M7,0 L4,3 7,6 M3,0 L0,3 3,6"));

            global::Avalonia.StyledElement styledElement;
            if ((object)(styledElement = (object)styles as global::Avalonia.StyledElement) != null)
            {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            // As in the other populate method, the scope is completed after every resource has
            // been added.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Returns a new Styles that holds only the resources added by
        /// PopulateBreadcrumbBarBrushes.
        /// </summary>
        public static Avalonia.Styling.Styles BuildBreadcrumbBarBrushes(global::System.IServiceProvider serviceProvider)
        {
            global::Avalonia.Styling.Styles styles = new Avalonia.Styling.Styles();
            PopulateBreadcrumbBarBrushes(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Creates a new Styles per call and fills it through PopulateSliderStyles.
        /// </summary>
        public static Avalonia.Styling.Styles BuildSliderStyles(global::System.IServiceProvider serviceProvider)
        {
            global::Avalonia.Styling.Styles styles = new Avalonia.Styling.Styles();
            PopulateSliderStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Creates a new Styles per call and fills it through PopulateTabControlStyles.
        /// </summary>
        public static Avalonia.Styling.Styles BuildTabControlStyles(global::System.IServiceProvider serviceProvider)
        {
            global::Avalonia.Styling.Styles styles = new Avalonia.Styling.Styles();
            PopulateTabControlStyles(serviceProvider, styles);
            return styles;
        }
    }
}
