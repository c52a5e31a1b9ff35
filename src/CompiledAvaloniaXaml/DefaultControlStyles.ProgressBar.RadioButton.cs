/*
 * Builds two Avalonia style sets in code, one for ProgressBar and one for MetroRadioButton. Each
 * Populate method creates a XamlIlContext tied to the target Styles. It pushes each object under
 * construction onto the context's parent stack while markup extensions resolve against it, then
 * pops it and adds it to its owner, so every PushParent must be matched by a PopParent in the same
 * order. The Build and Create methods allocate a fresh Styles and delegate to Populate. The radio
 * button set adds a converter resource, a base style with a deferred control template, and state
 * and right-to-left styles that reach into named template parts; both methods end by attaching and
 * completing the name scope.
 */
using System;
using System.Collections.Generic;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;
using MetroRadioButton = Avalonia.ExtendedToolkit.Controls.MetroRadioButton;
using ToolkitFlowDirection = Avalonia.ExtendedToolkit.Controls.FlowDirection;
using ColumnDefinitionExt = Avalonia.ExtendedToolkit.ColumnDefinitionExt;
using ThicknessToDoubleConverter = Avalonia.ExtendedToolkit.Converters.ThicknessToDoubleConverter;

namespace CompiledAvaloniaXaml
{
    internal partial class DefaultControlStyles
    {
        /// <summary>
        /// Returns a new Styles filled by PopulateProgressBarStyles; the result is the same as
        /// CreateProgressBarStyles, which runs the identical two steps.
        /// </summary>
        public static Styles BuildProgressBarStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();
            PopulateProgressBarStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Fills the caller's Styles instead of creating one, so an existing instance can be
        /// populated; each call appends one more ProgressBar style, so calling it twice on the same
        /// Styles leaves two equal styles in it.
        /// </summary>
        public static void PopulateProgressBarStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // The context carries the caller's service provider, the namespace info singleton for
            // type resolution, and the source document's resource address, which extensions
            // resolved through this context can read.
            XamlIlContext.Context<Styles> context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] {
                        ProgressBarNamespaceInfo.Singleton}, "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.ProgressBar.xaml");
            // Setting both roots to the Styles being filled gives the dynamic resource extensions
            // below a starting point for their lookups while the tree is still being built.
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            // The Styles is pushed first, so it sits at the bottom of the parent stack and is
            // popped last at the end of the method.
            context.PushParent(styles);

            Style progressBarStyle = new Style();
            context.PushParent(progressBarStyle);
            // OfType matches controls whose type is exactly ProgressBar, not subclasses of it.
            progressBarStyle.Selector = Selectors.OfType(null, typeof(ProgressBar));

            // Each resource-backed setter is pushed as the current parent so the extension's
            // ProvideValue sees the setter it is filling.
            Setter backgroundSetter = new Setter();
            context.PushParent(backgroundSetter);
            backgroundSetter.Property = TemplatedControl.BackgroundProperty;
            DynamicResourceExtension backgroundResource = new DynamicResourceExtension("MahApps.Brushes.Gray5");
            // ProvideTargetProperty names the property being set only for the ProvideValue call
            // and is reset to null right after, so the next extension does not inherit a stale
            // target.
            context.ProvideTargetProperty = "Value";
            // A dynamic resource yields a binding rather than a fixed brush, so the background
            // follows the resource if the key is redefined or the theme changes after the style is
            // applied.
            IBinding backgroundBinding = backgroundResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            backgroundSetter.Value = backgroundBinding;
            // Popped before the setter is added to the style, which keeps the stack back at the
            // style level for the next setter.
            context.PopParent();
            progressBarStyle.Setters.Add(backgroundSetter);

            Setter borderBrushSetter = new Setter();
            context.PushParent(borderBrushSetter);
            borderBrushSetter.Property = TemplatedControl.BorderBrushProperty;
            DynamicResourceExtension borderBrushResource = new DynamicResourceExtension("MahApps.Brushes.Controls.Border");
            context.ProvideTargetProperty = "Value";
            IBinding borderBrushBinding = borderBrushResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            borderBrushSetter.Value = borderBrushBinding;
            context.PopParent();
            progressBarStyle.Setters.Add(borderBrushSetter);

            // Constant setters run no markup extension, so they skip the push and pop steps; "1"
            // parses to a uniform thickness of 1 on all four sides.
            progressBarStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.BorderThicknessProperty,
                Value = Thickness.Parse("1")
            });

            Setter foregroundSetter = new Setter();
            context.PushParent(foregroundSetter);
            foregroundSetter.Property = TemplatedControl.ForegroundProperty;
            DynamicResourceExtension foregroundResource = new DynamicResourceExtension("MahApps.Brushes.Highlight");
            context.ProvideTargetProperty = "Value";
            IBinding foregroundBinding = foregroundResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            foregroundSetter.Value = foregroundBinding;
            context.PopParent();
            progressBarStyle.Setters.Add(foregroundSetter);

            // With RangeBase's default minimum of zero, this gives a 0 to 100 range, so a Value of
            // 25 fills a quarter of the bar.
            progressBarStyle.Setters.Add(new Setter
            {
                Property = RangeBase.MaximumProperty,
                Value = 100D
            });
            // MinHeight and MinWidth of 10 keep the bar from collapsing to nothing when layout
            // offers no space in either direction.
            progressBarStyle.Setters.Add(new Setter
            {
                Property = Layoutable.MinHeightProperty,
                Value = 10D
            });
            progressBarStyle.Setters.Add(new Setter
            {
                Property = Layoutable.MinWidthProperty,
                Value = 10D
            });
            // Pops the style pushed at the start, so the Styles root is the current parent again
            // before the style is added to it.
            context.PopParent();
            styles.Add(progressBarStyle);

            // After this pop the parent stack is empty, balancing the push of the root.
            context.PopParent();
            // The name scope is attached only when the root object is a StyledElement; Complete
            // still runs either way.
            if ((object)styles is StyledElement styledRoot)
                NameScope.SetNameScope(styledRoot, context.AvaloniaNameScope);
            // Completing the name scope ends registration, so names can no longer be added to it
            // after population.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Allocates a new Styles and fills it with the ProgressBar style, the same steps as
        /// BuildProgressBarStyles.
        /// </summary>
        public static Styles CreateProgressBarStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();
            PopulateProgressBarStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Fills the caller's Styles with the MetroRadioButton rules in a fixed order: the
        /// converter resource, the base style with its template, the disabled rules, the three
        /// interaction states and the right-to-left layout rules.
        /// </summary>
        public static void PopulateRadioButtonStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // Same context setup as the ProgressBar method, but with the radio button namespace
            // info and source address.
            XamlIlContext.Context<Styles> context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] {
                        RadioButtonNamespaceInfo.Singleton}, "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.RadioButton.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            // One converter instance is stored under this key in the set's resources and is shared
            // by every lookup of that key; since IDictionary.Add rejects duplicate keys,
            // populating the same Styles twice throws here.
            object converter = new ThicknessToDoubleConverter();
            IResourceDictionary resources = styles.Resources;
            ((IDictionary<object, object>)resources).Add("ThicknessToDoubleConverter", converter);

            Style radioButtonStyle = new Style();
            context.PushParent(radioButtonStyle);
            // Matches controls whose type is exactly MetroRadioButton; every later rule in this
            // method starts from the same type selector.
            radioButtonStyle.Selector = Selectors.OfType(null, typeof(MetroRadioButton));

            Setter backgroundSetter = new Setter();
            context.PushParent(backgroundSetter);
            backgroundSetter.Property = TemplatedControl.BackgroundProperty;
            DynamicResourceExtension backgroundResource = new DynamicResourceExtension("MahApps.Brushes.White");
            context.ProvideTargetProperty = "Value";
            IBinding backgroundBinding = backgroundResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            backgroundSetter.Value = backgroundBinding;
            context.PopParent();
            radioButtonStyle.Setters.Add(backgroundSetter);

            Setter borderBrushSetter = new Setter();
            context.PushParent(borderBrushSetter);
            borderBrushSetter.Property = TemplatedControl.BorderBrushProperty;
            DynamicResourceExtension borderBrushResource = new DynamicResourceExtension("MahApps.Brushes.CheckBox");
            context.ProvideTargetProperty = "Value";
            IBinding borderBrushBinding = borderBrushResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            borderBrushSetter.Value = borderBrushBinding;
            context.PopParent();
            radioButtonStyle.Setters.Add(borderBrushSetter);

            radioButtonStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.BorderThicknessProperty,
                Value = Thickness.Parse("1")
            });

            // The focus and mouse-over brushes are stored on the control's own properties rather
            // than applied directly; the focused and pointer-over rules below bind the ellipse
            // stroke to these properties by name.
            Setter focusBorderBrushSetter = new Setter();
            context.PushParent(focusBorderBrushSetter);
            focusBorderBrushSetter.Property = MetroRadioButton.FocusBorderBrushProperty;
            DynamicResourceExtension focusBorderBrushResource = new DynamicResourceExtension("MahApps.Brushes.Highlight");
            context.ProvideTargetProperty = "Value";
            IBinding focusBorderBrushBinding = focusBorderBrushResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            focusBorderBrushSetter.Value = focusBorderBrushBinding;
            context.PopParent();
            radioButtonStyle.Setters.Add(focusBorderBrushSetter);

            Setter mouseOverBorderBrushSetter = new Setter();
            context.PushParent(mouseOverBorderBrushSetter);
            mouseOverBorderBrushSetter.Property = MetroRadioButton.MouseOverBorderBrushProperty;
            DynamicResourceExtension mouseOverBorderBrushResource = new DynamicResourceExtension("MahApps.Brushes.CheckBox.MouseOver");
            context.ProvideTargetProperty = "Value";
            IBinding mouseOverBorderBrushBinding = mouseOverBorderBrushResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            mouseOverBorderBrushSetter.Value = mouseOverBorderBrushBinding;
            context.PopParent();
            radioButtonStyle.Setters.Add(mouseOverBorderBrushSetter);

            // Font family and size also come from dynamic resources, so text follows resource
            // changes the same way the brushes do.
            Setter fontFamilySetter = new Setter();
            context.PushParent(fontFamilySetter);
            fontFamilySetter.Property = TemplatedControl.FontFamilyProperty;
            DynamicResourceExtension fontFamilyResource = new DynamicResourceExtension("MahApps.Fonts.Content");
            context.ProvideTargetProperty = "Value";
            IBinding fontFamilyBinding = fontFamilyResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            fontFamilySetter.Value = fontFamilyBinding;
            context.PopParent();
            radioButtonStyle.Setters.Add(fontFamilySetter);

            Setter fontSizeSetter = new Setter();
            context.PushParent(fontSizeSetter);
            fontSizeSetter.Property = TemplatedControl.FontSizeProperty;
            DynamicResourceExtension fontSizeResource = new DynamicResourceExtension("MahApps.Sizes.Font.Content");
            context.ProvideTargetProperty = "Value";
            IBinding fontSizeBinding = fontSizeResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            fontSizeSetter.Value = fontSizeBinding;
            context.PopParent();
            radioButtonStyle.Setters.Add(fontSizeSetter);

            Setter foregroundSetter = new Setter();
            context.PushParent(foregroundSetter);
            foregroundSetter.Property = TemplatedControl.ForegroundProperty;
            DynamicResourceExtension foregroundResource = new DynamicResourceExtension("MahApps.Brushes.Label.Text");
            context.ProvideTargetProperty = "Value";
            IBinding foregroundBinding = foregroundResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            foregroundSetter.Value = foregroundBinding;
            context.PopParent();
            radioButtonStyle.Setters.Add(foregroundSetter);

            // Left horizontal and centered vertical alignment place the content beside the glyph
            // in the left-to-right layout.
            radioButtonStyle.Setters.Add(new Setter
            {
                Property = ContentControl.HorizontalContentAlignmentProperty,
                Value = HorizontalAlignment.Left
            });
            // The thickness reads left, top, right, bottom, so this gives 6 units of padding on
            // the left only; the right-to-left rule later mirrors it to the right side.
            radioButtonStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.PaddingProperty,
                Value = Thickness.Parse("6 0 0 0")
            });
            radioButtonStyle.Setters.Add(new Setter
            {
                Property = ContentControl.VerticalContentAlignmentProperty,
                Value = VerticalAlignment.Center
            });

            // The template setter and the ControlTemplate are both pushed while the deferred
            // factory is created, so the captured context has them on its parent stack.
            Setter templateSetter = new Setter();
            context.PushParent(templateSetter);
            templateSetter.Property = TemplatedControl.TemplateProperty;
            ControlTemplate template = new ControlTemplate();
            context.PushParent(template);
            // The template content is not built here; the factory wraps
            // RadioButtonTemplateBuilder.Build with this context and runs it each time a control
            // applies the template, so each control gets its own visual tree.
            template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(
                new Func<IServiceProvider, object>(RadioButtonTemplateBuilder.Build), context);
            context.PopParent();
            templateSetter.Value = template;
            context.PopParent();
            radioButtonStyle.Setters.Add(templateSetter);
            // Pops the base style so the root is current again before the state styles are added.
            context.PopParent();
            styles.Add(radioButtonStyle);

            // Template() moves the match into the control's template children, so this reaches the
            // ContentPresenter named contentPresenter only while IsEnabled is false and dims it to
            // 55 percent opacity.
            Style disabledPresenterStyle = new Style
            {
                Selector = Selectors.OfType(null, typeof(MetroRadioButton))
                    .PropertyEquals(InputElement.IsEnabledProperty, false)
                    .Template()
                    .OfType(typeof(ContentPresenter))
                    .Name("contentPresenter")
            };
            disabledPresenterStyle.Setters.Add(new Setter
            {
                Property = Visual.OpacityProperty,
                Value = 0.55
            });
            styles.Add(disabledPresenterStyle);

            // While the control is disabled, the template Border named disabled is set fully
            // opaque; the rule fires only for a Border with that exact name.
            Style disabledBorderStyle = new Style
            {
                Selector = Selectors.OfType(null, typeof(MetroRadioButton))
                    .PropertyEquals(InputElement.IsEnabledProperty, false)
                    .Template()
                    .OfType(typeof(Border))
                    .Name("disabled")
            };
            disabledBorderStyle.Setters.Add(new Setter
            {
                Property = Visual.OpacityProperty,
                Value = 1D
            });
            styles.Add(disabledBorderStyle);

            // The pointer-over pseudo-class targets the template Ellipse named normal, the same
            // element the pressed and focused rules restyle.
            Style pointerOverStyle = new Style();
            context.PushParent(pointerOverStyle);
            pointerOverStyle.Selector = Selectors.OfType(null, typeof(MetroRadioButton))
                .Class(":pointerover")
                .Template()
                .OfType(typeof(Ellipse))
                .Name("normal");
            Setter pointerOverStrokeSetter = new Setter();
            context.PushParent(pointerOverStrokeSetter);
            pointerOverStrokeSetter.Property = Shape.StrokeProperty;
            // The reflection binding is pushed as parent while its RelativeSource is resolved, so
            // that extension sees the binding as its target with the property name RelativeSource.
            ReflectionBindingExtension mouseOverBinding = new ReflectionBindingExtension();
            context.PushParent(mouseOverBinding);
            // TemplatedParent makes the binding read from the MetroRadioButton that owns the
            // template, not from the Ellipse itself.
            RelativeSourceExtension mouseOverRelativeSource = new RelativeSourceExtension(RelativeSourceMode.TemplatedParent);
            context.ProvideTargetProperty = "RelativeSource";
            RelativeSource mouseOverSource = mouseOverRelativeSource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            mouseOverBinding.RelativeSource = mouseOverSource;
            // The path is a plain string resolved by reflection at runtime, so renaming
            // MouseOverBorderBrush on the control would leave the stroke unset without a compile
            // error.
            mouseOverBinding.Path = "MouseOverBorderBrush";
            // The binding is popped before its own ProvideValue, so it resolves with the setter as
            // the current parent and Value as the target property.
            context.PopParent();
            context.ProvideTargetProperty = "Value";
            Binding mouseOverValue = mouseOverBinding.ProvideValue(context);
            context.ProvideTargetProperty = null;
            pointerOverStrokeSetter.Value = mouseOverValue;
            context.PopParent();
            pointerOverStyle.Setters.Add(pointerOverStrokeSetter);
            context.PopParent();
            styles.Add(pointerOverStyle);

            // The pressed stroke reads the highlight resource directly rather than the control's
            // FocusBorderBrush, so a per-control focus brush does not change the pressed look.
            Style pressedStyle = new Style();
            context.PushParent(pressedStyle);
            pressedStyle.Selector = Selectors.OfType(null, typeof(MetroRadioButton))
                .Class(":pressed")
                .Template()
                .OfType(typeof(Ellipse))
                .Name("normal");
            Setter pressedStrokeSetter = new Setter();
            context.PushParent(pressedStrokeSetter);
            pressedStrokeSetter.Property = Shape.StrokeProperty;
            DynamicResourceExtension pressedStrokeResource = new DynamicResourceExtension("MahApps.Brushes.Highlight");
            context.ProvideTargetProperty = "Value";
            IBinding pressedStrokeBinding = pressedStrokeResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            pressedStrokeSetter.Value = pressedStrokeBinding;
            context.PopParent();
            pressedStyle.Setters.Add(pressedStrokeSetter);
            context.PopParent();
            styles.Add(pressedStyle);

            // This rule is added after the pointer-over and pressed rules; at equal priority a
            // later style in the collection overrides an earlier one, so when all three states
            // hold at once the focused stroke is shown.
            Style focusedStyle = new Style();
            context.PushParent(focusedStyle);
            focusedStyle.Selector = Selectors.OfType(null, typeof(MetroRadioButton))
                .Class(":focused")
                .Template()
                .OfType(typeof(Ellipse))
                .Name("normal");
            Setter focusedStrokeSetter = new Setter();
            context.PushParent(focusedStrokeSetter);
            focusedStrokeSetter.Property = Shape.StrokeProperty;
            ReflectionBindingExtension focusBinding = new ReflectionBindingExtension();
            context.PushParent(focusBinding);
            RelativeSourceExtension focusRelativeSource = new RelativeSourceExtension(RelativeSourceMode.TemplatedParent);
            context.ProvideTargetProperty = "RelativeSource";
            RelativeSource focusSource = focusRelativeSource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            focusBinding.RelativeSource = focusSource;
            // Reads FocusBorderBrush, which the base style fills from the highlight resource
            // unless a control sets its own value.
            focusBinding.Path = "FocusBorderBrush";
            context.PopParent();
            context.ProvideTargetProperty = "Value";
            Binding focusValue = focusBinding.ProvideValue(context);
            context.ProvideTargetProperty = null;
            focusedStrokeSetter.Value = focusValue;
            context.PopParent();
            focusedStyle.Setters.Add(focusedStrokeSetter);
            context.PopParent();
            styles.Add(focusedStyle);

            // The rules from here to the end apply only while ContentDirection equals the
            // toolkit's RightToLeft value, and together they mirror the layout.
            Style rightToLeftStyle = new Style
            {
                Selector = Selectors.OfType(null, typeof(MetroRadioButton))
                    .PropertyEquals(MetroRadioButton.ContentDirectionProperty, ToolkitFlowDirection.RightToLeft)
            };
            // Padding moves to the right side: "0 0 6 0" leaves 6 units of padding on the right
            // only, the mirror of the base style's left padding.
            rightToLeftStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.PaddingProperty,
                Value = Thickness.Parse("0 0 6 0")
            });
            styles.Add(rightToLeftStyle);

            // Only ColumnDefinitionExt instances named LeftCol match, so a plain ColumnDefinition
            // with that name would not be restyled; the star width lets this column take the
            // remaining space.
            Style rightToLeftLeftColumnStyle = new Style
            {
                Selector = Selectors.OfType(null, typeof(MetroRadioButton))
                    .PropertyEquals(MetroRadioButton.ContentDirectionProperty, ToolkitFlowDirection.RightToLeft)
                    .Template()
                    .OfType(typeof(ColumnDefinitionExt))
                    .Name("LeftCol")
            };
            rightToLeftLeftColumnStyle.Setters.Add(new Setter
            {
                Property = ColumnDefinition.WidthProperty,
                Value = GridLength.Parse("*")
            });
            styles.Add(rightToLeftLeftColumnStyle);

            // Moves the template Grid named PART_CHECKBOX into column 1, the right-hand column.
            Style rightToLeftCheckGridStyle = new Style
            {
                Selector = Selectors.OfType(null, typeof(MetroRadioButton))
                    .PropertyEquals(MetroRadioButton.ContentDirectionProperty, ToolkitFlowDirection.RightToLeft)
                    .Template()
                    .OfType(typeof(Grid))
                    .Name("PART_CHECKBOX")
            };
            rightToLeftCheckGridStyle.Setters.Add(new Setter
            {
                Property = Grid.ColumnProperty,
                Value = 1
            });
            styles.Add(rightToLeftCheckGridStyle);

            // The right column is fixed at 18 units, so the glyph in column 1 gets a narrow slot
            // while the content in the star column fills the rest.
            Style rightToLeftRightColumnStyle = new Style
            {
                Selector = Selectors.OfType(null, typeof(MetroRadioButton))
                    .PropertyEquals(MetroRadioButton.ContentDirectionProperty, ToolkitFlowDirection.RightToLeft)
                    .Template()
                    .OfType(typeof(ColumnDefinitionExt))
                    .Name("RightCol")
            };
            rightToLeftRightColumnStyle.Setters.Add(new Setter
            {
                Property = ColumnDefinition.WidthProperty,
                Value = GridLength.Parse("18")
            });
            styles.Add(rightToLeftRightColumnStyle);

            // The presenter moves to column 0, so content sits to the left of the glyph; combined
            // with the rules above, column 0 takes the remaining width and column 1 is 18 wide.
            Style rightToLeftPresenterStyle = new Style
            {
                Selector = Selectors.OfType(null, typeof(MetroRadioButton))
                    .PropertyEquals(MetroRadioButton.ContentDirectionProperty, ToolkitFlowDirection.RightToLeft)
                    .Template()
                    .OfType(typeof(ContentPresenter))
                    .Name("contentPresenter")
            };
            rightToLeftPresenterStyle.Setters.Add(new Setter
            {
                Property = Grid.ColumnProperty,
                Value = 0
            });
            styles.Add(rightToLeftPresenterStyle);

            // Balances the push of the root; the name scope steps that follow match the
            // ProgressBar method.
            context.PopParent();
            if ((object)styles is StyledElement styledRoot)
                NameScope.SetNameScope(styledRoot, context.AvaloniaNameScope);
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Allocates a new Styles and fills it with the MetroRadioButton rules through
        /// PopulateRadioButtonStyles.
        /// </summary>
        public static Styles CreateRadioButtonStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();
            PopulateRadioButtonStyles(serviceProvider, styles);
            return styles;
        }
    }
}
