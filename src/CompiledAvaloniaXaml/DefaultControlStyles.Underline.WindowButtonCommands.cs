/*
 * Builds two Avalonia style sets in code, one for Underline controls and one for
 * WindowButtonCommands, each tied to its own resource URI and namespace info. Each Populate method
 * creates a XamlIlContext, pushes the Styles root, and then pushes and pops each style, setter and
 * template around the work that needs it, so markup extensions can see their target. Brushes come
 * from dynamic resource keys, and each template's content is built by a deferred factory that
 * captures the context. Each Create method only allocates an empty Styles and hands it to the
 * matching Populate method.
 */
#pragma warning disable 1584,1711,1572,1581,1580
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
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
        public static void PopulateUnderlineStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // The URI passed here is the base the context reports for this markup. The namespace
            // info object is what the context uses to resolve type names.
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { UnderlineNamespaceInfo.Singleton }, "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/Underline.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            // Every PushParent below has a matching PopParent, and this first frame is popped
            // last. The parent stack has to be balanced when the method ends, or later lookups
            // would see the wrong parent.
            context.PushParent(styles);

            var underlineStyle = new Style();
            context.PushParent(underlineStyle);
            // A null previous selector starts a new chain, and OfType matches the exact Underline
            // type, not derived types.
            underlineStyle.Selector = Selectors.OfType(null, typeof(Underline));

            var borderBrushSetter = new Setter();
            context.PushParent(borderBrushSetter);
            borderBrushSetter.Property = TemplatedControl.BorderBrushProperty;
            var borderBrush = new DynamicResourceExtension("MahApps.Brushes.GrayNormal");
            // ProvideValue reads the target object from the parent stack and the target property
            // from this field. The field is reset to null right after the call so the next
            // extension does not see a stale "Value".
            context.ProvideTargetProperty = "Value";
            // A dynamic resource gives a binding that looks up the key at run time, so a theme
            // that swaps the brush later also updates controls already styled.
            borderBrushSetter.Value = borderBrush.ProvideValue(context);
            context.ProvideTargetProperty = null;
            context.PopParent();
            underlineStyle.Setters.Add(borderBrushSetter);

            underlineStyle.Setters.Add(new Setter { Property = InputElement.FocusableProperty, Value = false });
            underlineStyle.Setters.Add(new Setter { Property = Layoutable.HorizontalAlignmentProperty, Value = HorizontalAlignment.Stretch });
            underlineStyle.Setters.Add(new Setter { Property = Underline.LineThicknessProperty, Value = 1d });
            underlineStyle.Setters.Add(new Setter { Property = Underline.PlacementProperty, Value = Dock.Bottom });
            underlineStyle.Setters.Add(new Setter { Property = Layoutable.UseLayoutRoundingProperty, Value = true });
            underlineStyle.Setters.Add(new Setter { Property = Layoutable.VerticalAlignmentProperty, Value = VerticalAlignment.Stretch });
            underlineStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.TemplateProperty,
                Value = new ControlTemplate
                {
                    Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(UnderlineTemplateFactory.Build, context)
                }
            });
            context.PopParent();
            styles.Add(underlineStyle);
            context.PopParent();

            // The name scope is attached only when the root is a StyledElement. Complete is called
            // either way, which closes the scope to further registrations.
            if ((object)styles is StyledElement element)
                NameScope.SetNameScope(element, context.AvaloniaNameScope);
            context.AvaloniaNameScope.Complete();
        }

        public static Styles CreateUnderlineStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            // Populating a caller-supplied collection lets the same setters be merged into an
            // existing Styles instance.
            PopulateUnderlineStyles(serviceProvider, styles);
            return styles;
        }

        public static void PopulateWindowButtonCommandsStyles(IServiceProvider serviceProvider, Styles styles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { WindowButtonCommandsNamespaceInfo.Singleton }, "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/WindowButtonCommands.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            var commandsStyle = new Style();
            context.PushParent(commandsStyle);
            commandsStyle.Selector = Selectors.OfType(null, typeof(WindowButtonCommands));

            var backgroundSetter = new Setter();
            context.PushParent(backgroundSetter);
            backgroundSetter.Property = TemplatedControl.BackgroundProperty;
            var background = new DynamicResourceExtension("MahApps.Brushes.TransparentWhite");
            context.ProvideTargetProperty = "Value";
            backgroundSetter.Value = background.ProvideValue(context);
            context.ProvideTargetProperty = null;
            context.PopParent();
            commandsStyle.Setters.Add(backgroundSetter);

            var foregroundSetter = new Setter();
            context.PushParent(foregroundSetter);
            foregroundSetter.Property = TemplatedControl.ForegroundProperty;
            var foreground = new DynamicResourceExtension("MahApps.Brushes.Black");
            context.ProvideTargetProperty = "Value";
            foregroundSetter.Value = foreground.ProvideValue(context);
            context.ProvideTargetProperty = null;
            context.PopParent();
            commandsStyle.Setters.Add(foregroundSetter);

            // The three Dark setters all hold styles selecting MetroButton with the
            // DarkMetroWindowButtonStyle class. The three Light setters select
            // LightMetroWindowButtonStyle instead.
            commandsStyle.Setters.Add(new Setter { Property = WindowButtonCommands.DarkCloseButtonStyleProperty, Value = new Style { Selector = Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "DarkMetroWindowButtonStyle") } });
            commandsStyle.Setters.Add(new Setter { Property = WindowButtonCommands.DarkMaxButtonStyleProperty, Value = new Style { Selector = Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "DarkMetroWindowButtonStyle") } });
            commandsStyle.Setters.Add(new Setter { Property = WindowButtonCommands.DarkMinButtonStyleProperty, Value = new Style { Selector = Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "DarkMetroWindowButtonStyle") } });
            commandsStyle.Setters.Add(new Setter { Property = WindowButtonCommands.LightCloseButtonStyleProperty, Value = new Style { Selector = Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "LightMetroWindowButtonStyle") } });
            commandsStyle.Setters.Add(new Setter { Property = WindowButtonCommands.LightMaxButtonStyleProperty, Value = new Style { Selector = Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "LightMetroWindowButtonStyle") } });
            commandsStyle.Setters.Add(new Setter { Property = WindowButtonCommands.LightMinButtonStyleProperty, Value = new Style { Selector = Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "LightMetroWindowButtonStyle") } });
            commandsStyle.Setters.Add(new Setter { Property = ContentControl.VerticalContentAlignmentProperty, Value = VerticalAlignment.Center });

            var templateSetter = new Setter();
            context.PushParent(templateSetter);
            templateSetter.Property = TemplatedControl.TemplateProperty;
            var template = new ControlTemplate();
            // Unlike the Underline path, the ControlTemplate is pushed before its deferred content
            // is created. That makes it the current parent when the factory captures the context,
            // and it is popped straight after.
            context.PushParent(template);
            template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(WindowButtonTemplateFactory.Build, context);
            context.PopParent();
            templateSetter.Value = template;
            context.PopParent();
            commandsStyle.Setters.Add(templateSetter);
            // This pop closes the frame opened for commandsStyle. Only the styles frame is still
            // open for the three template-part styles below.
            context.PopParent();
            styles.Add(commandsStyle);

            // Read from the inside out, this matches a Button named PART_Close in the template of
            // a WindowButtonCommands. All three conditions must hold at once: IsCloseButtonEnabled
            // is true, IsAnyDialogOpen is true, and IsCloseButtonEnabledWithDialog is false. For
            // example, with a dialog open and closing not allowed during dialogs, the button is
            // disabled. When the dialog closes, the selector stops matching and IsEnabled goes
            // back to its unstyled value.
            var closeButtonStyle = new Style
            {
                Selector = Selectors.Name(
                    Selectors.OfType(
                        Selectors.Template(
                            Selectors.PropertyEquals(
                                Selectors.PropertyEquals(
                                    Selectors.PropertyEquals(
                                        Selectors.OfType(null, typeof(WindowButtonCommands)),
                                        WindowButtonCommands.IsCloseButtonEnabledProperty, true),
                                    WindowButtonCommands.IsAnyDialogOpenProperty, true),
                                WindowButtonCommands.IsCloseButtonEnabledWithDialogProperty, false)),
                        typeof(Avalonia.Controls.Button)),
                    "PART_Close")
            };
            closeButtonStyle.Setters.Add(new Setter { Property = InputElement.IsEnabledProperty, Value = false });
            styles.Add(closeButtonStyle);

            // This selector matches the PART_Max button only while the owner's WindowState equals
            // Maximized.
            styles.Add(new Style
            {
                Selector = Selectors.Name(
                    Selectors.OfType(
                        Selectors.Template(
                            Selectors.PropertyEquals(
                                Selectors.OfType(null, typeof(WindowButtonCommands)),
                                WindowButtonCommands.WindowStateProperty, WindowState.Maximized)),
                        typeof(Avalonia.Controls.Button)),
                    "PART_Max")
            });

            // This matches the Path named PART_MaxPath inside the template, under the same
            // Maximized condition as the PART_Max button.
            var maxPathStyle = new Style
            {
                Selector = Selectors.Name(
                    Selectors.OfType(
                        Selectors.Template(
                            Selectors.PropertyEquals(
                                Selectors.OfType(null, typeof(WindowButtonCommands)),
                                WindowButtonCommands.WindowStateProperty, WindowState.Maximized)),
                        typeof(Avalonia.Controls.Shapes.Path)),
                    "PART_MaxPath")
            };
            // While the window is maximized, this geometry replaces the path's Data. When
            // WindowState changes to any other value, the style stops applying and the template's
            // own Data is used again.
            maxPathStyle.Setters.Add(new Setter { Property = Avalonia.Controls.Shapes.Path.DataProperty, Value = Geometry.Parse("F1M0,10L0,3 3,3 3,0 10,0 10,2 4,2 4,3 7,3 7,6 6,6 6,5 1,5 1,10z M1,10L7,10 7,7 10,7 10,2 9,2 9,6 6,6 6,9 1,9z") });
            styles.Add(maxPathStyle);
            // This pop balances the PushParent(styles) from the start of the method, leaving the
            // parent stack empty before the name scope is attached.
            context.PopParent();

            if ((object)styles is StyledElement element)
                NameScope.SetNameScope(element, context.AvaloniaNameScope);
            context.AvaloniaNameScope.Complete();
        }

        public static Styles CreateWindowButtonCommandsStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            // The collection is empty when it is passed in, so it ends up holding only the four
            // styles added by PopulateWindowButtonCommandsStyles.
            PopulateWindowButtonCommandsStyles(serviceProvider, styles);
            return styles;
        }
    }
}
#pragma warning restore 1584,1711,1572,1581,1580
