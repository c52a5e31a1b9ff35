/*
 * Builds the default look of DropDownButton as a set of Avalonia styles, each with a selector and
 * its setters. Brushes, fonts and sizes come from dynamic resource lookups, and the arrow's hover
 * and pressed colours come from one-way bindings to the button's own brush properties. One context
 * object runs through every step as a parent stack and target-property slot, so each push has a
 * matching pop. The three public factories each create an empty collection and hand it to the
 * populate method.
 */
using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal partial class DefaultControlStyles
    {
        /// <summary>
        /// Appends styles to the given collection without clearing it, so calling it twice on one
        /// collection adds a second copy of every style.
        /// </summary>
        public static void PopulateDropDownButtonStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // The context carries the service provider, the namespace info and the resource URI
            // that markup extensions resolve against. The collection is pushed as the outermost
            // parent and popped again after the last style.
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { DropDownButtonNamespaceInfo.Singleton }, "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/DropDownButton.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            // Adds a setter whose value is a dynamic resource reference, so the property follows
            // later changes to the resource under that key. The setter stays on the parent stack
            // while the value is provided, so the extension sees it as the target object with
            // "Value" as the target property.
            void AddResourceSetter(Style style, AvaloniaProperty property, string resourceKey)
            {
                var setter = new Setter();
                context.PushParent(setter);
                setter.Property = property;
                var resource = new DynamicResourceExtension(resourceKey);
                context.ProvideTargetProperty = "Value";
                var value = resource.ProvideValue(context);
                // The target property is cleared right after use so a later extension does not
                // read a stale name.
                context.ProvideTargetProperty = null;
                setter.Value = value;
                context.PopParent();
                style.Setters.Add(setter);
            }

            // Adds a setter bound one-way to a property of the templated parent. The relative
            // source is resolved while the binding is the top parent. The binding is popped before
            // its own value is provided, so at that point the setter is the target.
            void AddTemplatedParentBindingSetter(Style style, AvaloniaProperty property, string path)
            {
                var setter = new Setter();
                context.PushParent(setter);
                setter.Property = property;
                var binding = new ReflectionBindingExtension();
                context.PushParent(binding);
                var relativeSourceExtension = new RelativeSourceExtension(RelativeSourceMode.TemplatedParent);
                context.ProvideTargetProperty = "RelativeSource";
                var relativeSource = relativeSourceExtension.ProvideValue(context);
                context.ProvideTargetProperty = null;
                binding.RelativeSource = relativeSource;
                binding.Path = path;
                binding.Mode = BindingMode.OneWay;
                context.PopParent();
                context.ProvideTargetProperty = "Value";
                var value = binding.ProvideValue(context);
                context.ProvideTargetProperty = null;
                setter.Value = value;
                context.PopParent();
                style.Setters.Add(setter);
            }

            var mainStyle = new Style();
            context.PushParent(mainStyle);
            // Matches any DropDownButton. The state styles added below narrow this with
            // pseudo-classes or template parts.
            mainStyle.Selector = Selectors.OfType(null, typeof(DropDownButton));
            AddResourceSetter(mainStyle, DropDownButton.ArrowBrushProperty, "MahApps.Brushes.BlackColor");
            AddResourceSetter(mainStyle, DropDownButton.ArrowMouseOverBrushProperty, "MahApps.Brushes.Accent");
            AddResourceSetter(mainStyle, DropDownButton.ArrowPressedBrushProperty, "MahApps.Brushes.BlackColor");
            AddResourceSetter(mainStyle, TemplatedControl.BackgroundProperty, "MahApps.Brushes.WhiteColor");
            AddResourceSetter(mainStyle, TemplatedControl.BorderBrushProperty, "MahApps.Brushes.BlackColor");
            // "1" parses to a uniform thickness of 1 on all four sides.
            mainStyle.Setters.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = Thickness.Parse("1") });
            AddResourceSetter(mainStyle, DropDownButton.ButtonStyleProperty, "MahApps.Styles.Button.DropDown");
            // Literal values with no resource or binding need no context push, so they are added
            // directly.
            mainStyle.Setters.Add(new Setter { Property = InputElement.FocusableProperty, Value = false });
            AddResourceSetter(mainStyle, TemplatedControl.FontFamilyProperty, "MahApps.Fonts.Content");
            AddResourceSetter(mainStyle, TemplatedControl.FontSizeProperty, "MahApps.Sizes.Font.Content");
            AddResourceSetter(mainStyle, TemplatedControl.ForegroundProperty, "MahApps.Brushes.BlackColor");
            // Written as a double literal to match the type of the MinHeight property.
            mainStyle.Setters.Add(new Setter { Property = Layoutable.MinHeightProperty, Value = 26d });

            var templateSetter = new Setter();
            context.PushParent(templateSetter);
            templateSetter.Property = TemplatedControl.TemplateProperty;
            var template = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
            context.PushParent(template);
            // Build is not called here. The factory wraps it with the context so the template
            // content is created later, when the template is applied to a control.
            template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(DropDownButtonTemplate.Build), context);
            context.PopParent();
            templateSetter.Value = template;
            context.PopParent();
            mainStyle.Setters.Add(templateSetter);
            // Pops mainStyle, balancing the push on entry. The template setter and template were
            // already popped in reverse order.
            context.PopParent();
            styles.Add(mainStyle);

            var focusedStyle = new Style();
            context.PushParent(focusedStyle);
            // Applies while the button has the :focused pseudo-class and swaps only the border
            // brush.
            focusedStyle.Selector = Selectors.Class(Selectors.OfType(null, typeof(DropDownButton)), ":focused");
            AddResourceSetter(focusedStyle, TemplatedControl.BorderBrushProperty, "MahApps.Brushes.Accent");
            context.PopParent();
            styles.Add(focusedStyle);

            // Fades the whole button to 0.55 opacity when disabled. disabledContentStyle at the
            // end fades the content part as well.
            var disabledStyle = new Style { Selector = Selectors.Class(Selectors.OfType(null, typeof(DropDownButton)), ":disabled") };
            disabledStyle.Setters.Add(new Setter { Property = Visual.OpacityProperty, Value = 0.55 });
            styles.Add(disabledStyle);

            // Targets the PART_ButtonContent ContentControlEx inside the template when the
            // button's Content equals null, and sets its margin to 0.
            var emptyContentStyle = new Style { Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.OfType(null, typeof(DropDownButton)), DropDownButton.ContentProperty, null)), typeof(ContentControlEx)), "PART_ButtonContent") };
            emptyContentStyle.Setters.Add(new Setter { Property = Layoutable.MarginProperty, Value = Thickness.Parse("0") });
            styles.Add(emptyContentStyle);

            // When Orientation is Vertical, the PART_Arrow part docks to the bottom. "0 0 0 3"
            // parses as left 0, top 0, right 0, bottom 3, giving 3 units below the arrow.
            var verticalArrowStyle = new Style { Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.OfType(null, typeof(DropDownButton)), DropDownButton.OrientationProperty, global::Avalonia.Layout.Orientation.Vertical)), typeof(global::Avalonia.Controls.ContentControl)), "PART_Arrow") };
            verticalArrowStyle.Setters.Add(new Setter { Property = global::Avalonia.Controls.DockPanel.DockProperty, Value = global::Avalonia.Controls.Dock.Bottom });
            verticalArrowStyle.Setters.Add(new Setter { Property = Layoutable.MarginProperty, Value = Thickness.Parse("0 0 0 3") });
            styles.Add(verticalArrowStyle);

            // With the same Vertical condition, the StackPanel named PART_ContentOrientation
            // stacks its children vertically.
            var verticalContentStyle = new Style { Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.OfType(null, typeof(DropDownButton)), DropDownButton.OrientationProperty, global::Avalonia.Layout.Orientation.Vertical)), typeof(global::Avalonia.Controls.StackPanel)), "PART_ContentOrientation") };
            verticalContentStyle.Setters.Add(new Setter { Property = global::Avalonia.Controls.StackPanel.OrientationProperty, Value = global::Avalonia.Layout.Orientation.Vertical });
            styles.Add(verticalContentStyle);

            var pointerOverArrowStyle = new Style();
            context.PushParent(pointerOverArrowStyle);
            // Requires both :pointerover and :enabled, so a disabled button under the pointer
            // keeps its normal arrow brush.
            pointerOverArrowStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(DropDownButton)), ":pointerover"), ":enabled")), typeof(global::Avalonia.Controls.ContentControl)), "PART_Arrow");
            // Binds the arrow's Foreground to the button's ArrowMouseOverBrush, which the main
            // style sets from a resource.
            AddTemplatedParentBindingSetter(pointerOverArrowStyle, TemplatedControl.ForegroundProperty, "ArrowMouseOverBrush");
            context.PopParent();
            styles.Add(pointerOverArrowStyle);

            var pressedArrowStyle = new Style();
            context.PushParent(pressedArrowStyle);
            // Has no :enabled condition. When the button is pressed while hovered, both this style
            // and the hover style match, and this one is added later.
            pressedArrowStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(DropDownButton)), ":pressed")), typeof(global::Avalonia.Controls.ContentControl)), "PART_Arrow");
            AddTemplatedParentBindingSetter(pressedArrowStyle, TemplatedControl.ForegroundProperty, "ArrowPressedBrush");
            context.PopParent();
            styles.Add(pressedArrowStyle);

            var disabledContentStyle = new Style { Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(DropDownButton)), ":disabled")), typeof(ContentControlEx)), "PART_ButtonContent") };
            disabledContentStyle.Setters.Add(new Setter { Property = Visual.OpacityProperty, Value = 0.55 });
            styles.Add(disabledContentStyle);

            // Pops the collection pushed at the start, leaving the context stack empty.
            context.PopParent();
            // The name scope is attached only when the root is a StyledElement. Complete is called
            // either way.
            if ((object)styles is StyledElement element)
                global::Avalonia.Controls.NameScope.SetNameScope(element, context.AvaloniaNameScope);
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Returns a fresh collection filled by PopulateDropDownButtonStyles.
        /// </summary>
        public static Styles CreateDropDownButtonStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateDropDownButtonStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Builds a new collection the same way as CreateDropDownButtonStyles.
        /// </summary>
        public static Styles CreateDropDownButtonThemeStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateDropDownButtonStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Also builds a new collection through the same populate call, so its contents match the
        /// other two factories.
        /// </summary>
        public static Styles CreateDropDownButtonTemplateStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateDropDownButtonStyles(serviceProvider, styles);
            return styles;
        }
    }
}
