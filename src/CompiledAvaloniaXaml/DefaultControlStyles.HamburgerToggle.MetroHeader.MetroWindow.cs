/*
 * Builds Avalonia style collections in code for three controls: a ToggleButton with the
 * HamburgerMenu class, MetroHeader and MetroWindow. Each Populate method creates a XAML context,
 * sets the target Styles as its root, and pushes parents onto the context's stack in the same
 * order it pops them. It then adds Style objects whose setters hold literal values, dynamic
 * resource lookups, bindings and control templates. Each template's content is built later by a
 * deferred factory that receives the same context. The Build and Create methods are wrappers that
 * fill a new Styles instance on every call.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    partial class DefaultControlStyles
    {
        /// <summary>
        /// Adds four styles to the given collection in order: the base template style, then the
        /// checked, pressed and pointer-over overrides, which only narrow the base selector.
        /// </summary>
        public static void PopulateHamburgerToggleStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // The context holds the service provider, the namespace info and the source URI; the
            // template factory below uses this same context when it runs.
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { HamburgerToggleNamespaceInfo.Singleton }, "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/HamburgerMenu/ToggleButtonStyle.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            // Pushing styles here must be matched by the PopParent at the end of the method, or
            // the parent stack stays unbalanced.
            context.PushParent(styles);

            // The selector matches ToggleButton instances that carry the HamburgerMenu class.
            var toggleStyle = new Style
            {
                Selector = Selectors.Class(Selectors.OfType(null, typeof(ToggleButton)), "HamburgerMenu")
            };
            // The template content is not built here; DeferredTransformationFactoryV1 wraps the
            // factory so it runs with the captured context each time the template is applied.
            toggleStyle.Setters.Add(new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
            {
                Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(HamburgerToggleTemplateFactory.Build, context)
            }));
            styles.Add(toggleStyle);

            // The selector reads from the inside out: a ContentPresenter inside the template of a
            // HamburgerMenu ToggleButton that is in the :checked state.
            var checkedStyle = new Style
            {
                Selector = Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(ToggleButton)), "HamburgerMenu"), ":checked")), typeof(ContentPresenter))
            };
            // Setting both the background and the border brush to Transparent hides the
            // checked-state fill and outline.
            checkedStyle.Setters.Add(new Setter(ContentPresenter.BackgroundProperty, Brush.Parse("Transparent")));
            checkedStyle.Setters.Add(new Setter(ContentPresenter.BorderBrushProperty, Brush.Parse("Transparent")));
            styles.Add(checkedStyle);

            var pressedStyle = new Style
            {
                Selector = Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(ToggleButton)), "HamburgerMenu"), ":pressed")), typeof(ContentPresenter))
            };
            // Only the background is cleared when pressed; the border brush is left to the other
            // styles.
            pressedStyle.Setters.Add(new Setter(ContentPresenter.BackgroundProperty, Brush.Parse("Transparent")));
            styles.Add(pressedStyle);

            // This targets the Border named contentBorder inside the template, not the
            // ContentPresenter, and only while the pointer is over the button.
            var pointerOverStyle = new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(ToggleButton)), "HamburgerMenu"), ":pointerover")), typeof(Border)), "contentBorder")
            };
            // The brush comes one way from SelectionIndicatorColor on the nearest HamburgerMenu
            // ancestor, so the hover colour follows that menu's setting.
            pointerOverStyle.Setters.Add(new Setter(Border.BackgroundProperty, new Binding("SelectionIndicatorColor", BindingMode.OneWay)
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(HamburgerMenu) }
            }));
            styles.Add(pointerOverStyle);

            context.PopParent();
        }

        /// <summary>
        /// Creates an empty Styles on each call and fills it; two calls give two independent
        /// collections.
        /// </summary>
        public static Styles BuildHamburgerToggleStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateHamburgerToggleStyles(serviceProvider, styles);
            return styles;
        }

        public static Styles CreateDeferredToggleStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateHamburgerToggleStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Adds a single MetroHeader style. The style is pushed as a parent while its setters are
        /// built, then popped before it is added to the collection.
        /// </summary>
        public static void PopulateMetroHeaderStyles(IServiceProvider serviceProvider, Styles styles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { MetroHeaderNamespaceInfo.Singleton }, "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/MetroHeader.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            var headerStyle = new Style();
            context.PushParent(headerStyle);
            headerStyle.Selector = Selectors.OfType(null, typeof(MetroHeader));
            // The font size is resolved by resource key at runtime, so it follows changes to that
            // resource.
            headerStyle.Setters.Add(new Setter(ControlsHelper.HeaderFontSizeProperty, new DynamicResourceExtension("MahApps.Sizes.Font.Normal")));
            // The four values are left, top, right and bottom, so the header gets only a 2-unit
            // bottom margin.
            headerStyle.Setters.Add(new Setter(ControlsHelper.HeaderMarginProperty, Thickness.Parse("0 0 0 2")));
            // RelativeSource Self binds the header foreground to the MetroHeader's own Foreground.
            headerStyle.Setters.Add(new Setter(GroupBoxHelper.HeaderForegroundProperty, new Binding("Foreground", BindingMode.OneWay)
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.Self)
            }));
            headerStyle.Setters.Add(new Setter(ContentControl.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
            headerStyle.Setters.Add(new Setter(ContentControl.VerticalContentAlignmentProperty, VerticalAlignment.Stretch));
            headerStyle.Setters.Add(new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
            {
                Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(MetroHeaderTemplateFactory.Build, context)
            }));
            context.PopParent();
            styles.Add(headerStyle);

            context.PopParent();
        }

        public static Styles BuildMetroHeaderStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateMetroHeaderStyles(serviceProvider, styles);
            return styles;
        }

        public static Styles CreateDeferredHeaderStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateMetroHeaderStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Adds a single MetroWindow style, using the same push and pop pattern as the header
        /// style.
        /// </summary>
        public static void PopulateMetroWindowStyles(IServiceProvider serviceProvider, Styles styles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { MetroWindowNamespaceInfo.Singleton }, "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/MetroWindow%20_old.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            var windowStyle = new Style();
            context.PushParent(windowStyle);
            windowStyle.Selector = Selectors.OfType(null, typeof(MetroWindow));
            // Background, foreground and font size come from resource keys, so they follow a
            // change of theme resources.
            windowStyle.Setters.Add(new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("ThemeBackgroundBrush")));
            windowStyle.Setters.Add(new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("ThemeForegroundBrush")));
            windowStyle.Setters.Add(new Setter(TemplatedControl.FontSizeProperty, new DynamicResourceExtension("FontSizeNormal")));
            windowStyle.Setters.Add(new Setter(TemplatedControl.FontFamilyProperty, new TemplateBinding(TemplatedControl.FontFamilyProperty).ProvideValue()));
            windowStyle.Setters.Add(new Setter(MetroWindow.FlyoutOverlayBrushProperty, new DynamicResourceExtension("MetroWindow.FlyoutOverlayBrush")));
            // SystemDecorations.None removes the title bar and border that the platform would
            // draw.
            windowStyle.Setters.Add(new Setter(Window.SystemDecorationsProperty, SystemDecorations.None));
            // A single value parses to a uniform thickness of 1 on all four sides.
            windowStyle.Setters.Add(new Setter(TemplatedControl.BorderThicknessProperty, Thickness.Parse("1")));
            windowStyle.Setters.Add(new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
            {
                Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(MetroWindowTemplateFactory.Build, context)
            }));
            context.PopParent();
            styles.Add(windowStyle);

            // Pops the styles root pushed at the start, so the parent stack ends up empty again.
            context.PopParent();
        }

        public static Styles BuildMetroWindowStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateMetroWindowStyles(serviceProvider, styles);
            return styles;
        }
    }
}
