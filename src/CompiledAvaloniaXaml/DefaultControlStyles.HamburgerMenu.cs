/*
 * Builds Avalonia style sets for buttons and list boxes that carry the "HamburgerMenu" class, in
 * the form of compiled XAML expressed as code. Each Populate method creates a XamlIl context tied
 * to an avares URI and pushes the target Styles as parent. It then adds brush resources and Style
 * objects with setters, pops the parent and completes the name scope. The Create and Build methods
 * wrap Populate around a fresh Styles instance. Static-resource lookups and the binding share one
 * context, whose ProvideTargetProperty is set to "Value" only for the length of each ProvideValue
 * call.
 */
#pragma warning disable 1591

using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    internal partial class DefaultControlStyles
    {
        public static void PopulateHamburgerButtonStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // The context carries the service provider, the namespace info singleton and the
            // source XAML URI, and every static resource, binding and deferred template below is
            // resolved through it.
            XamlIlContext.Context<Styles> context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] {
            HamburgerButtonNamespaceInfo.Singleton}, "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/HamburgerMenu/ButtonStyle.xaml"
            );
            // Root and intermediate root both point at the styles being filled, so lookups through
            // the context start from this collection; the PushParent that follows is balanced by
            // the PopParent near the end.
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            // Brushes go into styles.Resources before any Style that reads them through
            // ProvideStaticResource, because a static resource is resolved at the moment
            // ProvideValue runs. "#40000000" is ARGB: alpha 0x40 = 64 of 255, which is black at
            // about 25% opacity, and "#80FFFFFF" is white at about 50%.
            AddSolidColorBrush(styles, "NormalBrush", "Transparent");
            AddSolidColorBrush(styles, "HorizontalNormalBrush", "Transparent");
            AddSolidColorBrush(styles, "LightBrush", "Transparent");
            AddSolidColorBrush(styles, "HorizontalLightBrush", "Transparent");
            AddSolidColorBrush(styles, "DarkBrush", "#40000000");
            AddSolidColorBrush(styles, "PressedBrush", "#80FFFFFF");
            AddSolidColorBrush(styles, "DisabledForegroundBrush", "Transparent");
            AddSolidColorBrush(styles, "DisabledBackgroundBrush", "Transparent");
            AddSolidColorBrush(styles, "WindowBackgroundBrush", "Transparent");
            AddSolidColorBrush(styles, "SelectedBackgroundBrush", "Transparent");
            AddSolidColorBrush(styles, "NormalBorderBrush", "Transparent");
            AddSolidColorBrush(styles, "HorizontalNormalBorderBrush", "Transparent");
            AddSolidColorBrush(styles, "PressedBorderBrush", "Transparent");
            AddSolidColorBrush(styles, "DefaultedBorderBrush", "Transparent");
            AddSolidColorBrush(styles, "DisabledBorderBrush", "Transparent");
            AddSolidColorBrush(styles, "SolidBorderBrush", "Transparent");
            AddSolidColorBrush(styles, "LightBorderBrush", "Transparent");
            AddSolidColorBrush(styles, "LightColorBrush", "Transparent");

            Style buttonStyle = new Style(x => x.OfType<Button>().Class("HamburgerMenu"));
            buttonStyle.Setters.Add(new Setter(Layoutable.MinHeightProperty, 23d));
            buttonStyle.Setters.Add(new Setter(Layoutable.MinWidthProperty, 75d));
            // The template content is a deferred factory, so HamburgerButtonTemplateFactory.Build
            // runs with this context when a template is instantiated, not while the styles are
            // built.
            buttonStyle.Setters.Add(new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
            {
                Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(HamburgerButtonTemplateFactory.Build, context)
            }));
            styles.Add(buttonStyle);

            // This selector reaches into the applied template and matches only a Border named
            // "Border", so it depends on the button template containing that name; it applies
            // while IsDefault is true.
            Style defaultStyle = new Style(x => x.OfType<Button>().Class("HamburgerMenu")
                .PropertyEquals(Button.IsDefaultProperty, true).Template().OfType<Border>().Name("Border"));
            defaultStyle.Setters.Add(new Setter(Border.BorderBrushProperty, ProvideStaticResource(context, "DefaultedBorderBrush")));
            styles.Add(defaultStyle);

            Style pointerOverStyle = new Style(x => x.OfType<Button>().Class("HamburgerMenu")
                .PropertyEquals(InputElement.IsPointerOverProperty, true).Template().OfType<Border>().Name("Border"));
            pointerOverStyle.Setters.Add(new Setter(Border.BackgroundProperty, ProvideStaticResource(context, "DarkBrush")));
            styles.Add(pointerOverStyle);

            Style pressedStyle = new Style(x => x.OfType<Button>().Class("HamburgerMenu")
                .PropertyEquals(Button.IsPressedProperty, true).Template().OfType<Border>().Name("Border"));
            // The pressed look uses a parsed Green brush directly rather than a resource key, so
            // PressedBrush does not change this state.
            pressedStyle.Setters.Add(new Setter(Border.BackgroundProperty, Brush.Parse("Green")));
            pressedStyle.Setters.Add(new Setter(Border.BorderBrushProperty, Brush.Parse("Green")));
            styles.Add(pressedStyle);

            // ":pressed" is matched as a pseudo-class, and the setter applies to every
            // ContentPresenter inside the template, not only a named one.
            Style pressedPresenterStyle = new Style(x => x.OfType<Button>().Class("HamburgerMenu")
                .Class(":pressed").Template().OfType<ContentPresenter>());
            pressedPresenterStyle.Setters.Add(new Setter(ContentPresenter.BackgroundProperty, Brush.Parse("Green")));
            styles.Add(pressedPresenterStyle);

            Style pointerOverPresenterStyle = new Style(x => x.OfType<Button>().Class("HamburgerMenu")
                .Class(":pointerover").Template().OfType<ContentPresenter>());
            // The binding walks up the visual tree to the nearest HamburgerMenu and reads
            // SelectionIndicatorColor by name through reflection, so the pointer-over background
            // follows that menu's property.
            ReflectionBindingExtension selectionIndicatorBinding = new ReflectionBindingExtension
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
                {
                    AncestorType = typeof(HamburgerMenu)
                },
                Path = "SelectionIndicatorColor"
            };
            // The target property is set only around ProvideValue, so the extension sees it is
            // producing a Setter value and later calls do not inherit the setting.
            context.ProvideTargetProperty = "Value";
            Binding selectionIndicatorValue = selectionIndicatorBinding.ProvideValue(context);
            context.ProvideTargetProperty = null;
            pointerOverPresenterStyle.Setters.Add(new Setter(ContentPresenter.BackgroundProperty, selectionIndicatorValue));
            styles.Add(pointerOverPresenterStyle);

            Style disabledBorderStyle = new Style(x => x.OfType<Button>().Class("HamburgerMenu")
                .PropertyEquals(InputElement.IsEnabledProperty, false).Template().OfType<Border>().Name("Border"));
            disabledBorderStyle.Setters.Add(new Setter(Border.BackgroundProperty, ProvideStaticResource(context, "DisabledBackgroundBrush")));
            disabledBorderStyle.Setters.Add(new Setter(Border.BorderBrushProperty, ProvideStaticResource(context, "DisabledBorderBrush")));
            styles.Add(disabledBorderStyle);

            // Unlike the rule above it, which targets the template's Border, this selector targets
            // the Button itself so that Foreground is set on the control.
            Style disabledStyle = new Style(x => x.OfType<Button>().Class("HamburgerMenu")
                .PropertyEquals(InputElement.IsEnabledProperty, false));
            disabledStyle.Setters.Add(new Setter(TemplatedControl.ForegroundProperty, ProvideStaticResource(context, "DisabledForegroundBrush")));
            styles.Add(disabledStyle);

            // PopParent balances the earlier PushParent, and the name scope is completed only
            // after every style has been added.
            context.PopParent();
            CompleteNameScope(context, styles);
        }

        public static Styles CreateHamburgerButtonStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();
            PopulateHamburgerButtonStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Identical in effect to CreateHamburgerButtonStyles; each call builds a new, independent
        /// Styles instance.
        /// </summary>
        public static Styles BuildHamburgerButtonStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();
            PopulateHamburgerButtonStyles(serviceProvider, styles);
            return styles;
        }

        public static Styles BuildHamburgerListBoxStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();
            PopulateHamburgerListBoxStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Follows the same sequence as the button styles: set up the context, push the parent, add
        /// styles, pop, then complete the name scope.
        /// </summary>
        public static void PopulateHamburgerListBoxStyles(IServiceProvider serviceProvider, Styles styles)
        {
            XamlIlContext.Context<Styles> context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] {
            HamburgerListBoxNamespaceInfo.Singleton}, "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/HamburgerMenu/ListBoxStyle.xaml"
            );
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            Style listBoxStyle = new Style(x => x.OfType<ListBox>().Class("HamburgerMenu"));
            // Background and border brush are parsed here instead of read from resources, since
            // this style set defines no resources of its own.
            listBoxStyle.Setters.Add(new Setter(TemplatedControl.BackgroundProperty, Brush.Parse("Transparent")));
            listBoxStyle.Setters.Add(new Setter(TemplatedControl.BorderBrushProperty, Brush.Parse("Transparent")));
            listBoxStyle.Setters.Add(new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
            {
                Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(HamburgerListBoxTemplateFactory.Build, context)
            }));
            styles.Add(listBoxStyle);

            context.PopParent();
            CompleteNameScope(context, styles);
        }

        public static Styles CreateHamburgerListBoxStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();
            PopulateHamburgerListBoxStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Resources.Add throws on a key that is already present, so populating the same Styles
        /// object twice fails at the first brush; Color.Parse throws on a string it cannot read.
        /// </summary>
        private static void AddSolidColorBrush(Styles styles, string key, string color)
        {
            styles.Resources.Add(key, new SolidColorBrush
            {
                Color = Color.Parse(color)
            });
        }

        /// <summary>
        /// A new StaticResourceExtension resolves the key through the context's parent stack, and
        /// ProvideTargetProperty is cleared afterwards so the next lookup starts clean.
        /// </summary>
        private static object ProvideStaticResource(XamlIlContext.Context<Styles> context, string key)
        {
            StaticResourceExtension extension = new StaticResourceExtension(key);
            context.ProvideTargetProperty = "Value";
            object value = extension.ProvideValue(context);
            context.ProvideTargetProperty = null;
            return value;
        }

        /// <summary>
        /// The name scope is attached only when the styles object is a StyledElement, but Complete
        /// runs in either case, and after that the scope accepts no further name registrations.
        /// </summary>
        private static void CompleteNameScope(XamlIlContext.Context<Styles> context, Styles styles)
        {
            if ((object)styles is StyledElement element)
                NameScope.SetNameScope(element, context.AvaloniaNameScope);
            context.AvaloniaNameScope.Complete();
        }
    }
}

#pragma warning restore 1591
