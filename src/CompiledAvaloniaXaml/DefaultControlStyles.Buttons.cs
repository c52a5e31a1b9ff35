/*
 * Builds the button styling for MetroButton and MetroToggleButton in code and appends it to a
 * supplied Styles collection, with one resource added to that collection's dictionary. A single
 * method sets up a XAML runtime context, registers a converter resource, then adds styles in three
 * groups: window-button classes (Base, Light, Dark), the default MetroButton look with its state
 * styles, and the default MetroToggleButton look with its state styles. Templates are not built
 * here; each ControlTemplate holds a deferred factory that captures the shared context and runs a
 * Build method only when a control applies the template. Colours, fonts and sizes come from
 * dynamic resource keys, so they follow whatever the application's resources supply at runtime.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.ExtendedToolkit;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.ExtendedToolkit.Converters;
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
        /// <summary>
        /// Expects rootStyles to be the collection the styles end up in, because it becomes the
        /// context's root and receives the resource. The serviceProvider is passed into the
        /// context, which the deferred template builders later read.
        /// </summary>
        public static void PopulateMetroButtonStyles(IServiceProvider serviceProvider, Styles rootStyles)
        {
            // The namespace info object and the avares URI go into the context so that code
            // running later against this context can resolve type names and relative URIs as if it
            // came from that XAML file.
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { ButtonsNamespaceInfo.Singleton },
                "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.Buttons.xaml");
            // Root and intermediate root both point at rootStyles, and the push below makes it the
            // current parent; the deferred Build calls see this same context object, so these must
            // be set before any template can be instantiated.
            context.RootObject = rootStyles;
            context.IntermediateRoot = rootStyles;
            context.PushParent(rootStyles);

            // Registered on rootStyles.Resources under a fixed key so template content can look it
            // up by name. Resource dictionaries reject a second Add with the same key, so running
            // this method twice on one Styles instance fails at this line.
            rootStyles.Resources.Add("BorderThicknessToStrokeThicknessConverter",
                new ThicknessToDoubleConverter { TakeThicknessSide = ThicknessSideType.Left });

            // Window button styles
            rootStyles.Add(new Style
            {
                Selector = Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "BaseMetroWindowButtonStyle"),
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.TransparentWhite")),
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("ThemeForegroundColor")),
                    new Setter(ContentControl.HorizontalContentAlignmentProperty, HorizontalAlignment.Center),
                    new Setter(TemplatedControl.PaddingProperty, Thickness.Parse("1")),
                    new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
                    {
                        Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(BaseButtonTemplate.Build, context)
                    }),
                    new Setter(ContentControl.VerticalContentAlignmentProperty, VerticalAlignment.Center),
                }
            });
            // Reaches inside the applied template: the selector matches a ContentControl named
            // PART_ContentPresenter within a hovered button of this class, and sets its opacity to
            // 1. It only has an effect if the template from BaseButtonTemplate contains a part of
            // that type and name.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "BaseMetroWindowButtonStyle"), ":pointerover")), typeof(ContentControl)), "PART_ContentPresenter"),
                Setters =
                {
                    new Setter(Visual.OpacityProperty, 1d),
                }
            });
            // The :pointerover and :pressed styles can match at the same moment, since a pressed
            // button is usually also hovered. Both set Background, so the pressed look depends on
            // Avalonia's resolution between them, and keeping this style before the :pressed one
            // is part of that.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "BaseMetroWindowButtonStyle"), ":pointerover"),
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.SemiTransparentWhite")),
                }
            });
            // Foreground is a fixed parsed white brush, not a dynamic resource, so it does not
            // follow theme changes, while the Accent background does.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "BaseMetroWindowButtonStyle"), ":pressed"),
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.Accent")),
                    new Setter(TemplatedControl.ForegroundProperty, Brush.Parse("White")),
                }
            });
            // Disabled only changes Foreground here; Background still comes from the normal or
            // state styles above.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "BaseMetroWindowButtonStyle"), ":disabled"),
                Setters =
                {
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("MahApps.Brushes.IdealForegroundDisabled")),
                }
            });

            // Sizing class for window chrome buttons: not focusable, 34 wide with at most 34 high,
            // and zero padding. It sets no Template, so a button carrying only this class gets the
            // template from the plain MetroButton style; it uses BaseButtonTemplate only when
            // BaseMetroWindowButtonStyle is applied too.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "LightMetroWindowButtonStyle"),
                Setters =
                {
                    new Setter(InputElement.FocusableProperty, false),
                    new Setter(Layoutable.MaxHeightProperty, 34d),
                    new Setter(TemplatedControl.PaddingProperty, Thickness.Parse("0")),
                    new Setter(Layoutable.WidthProperty, 34d),
                }
            });
            // The hover brush key matches the one used by the Base class, so on light chrome the
            // two classes give the same hover colour.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "LightMetroWindowButtonStyle"), ":pointerover"),
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.SemiTransparentWhite")),
                }
            });
            rootStyles.Add(new Style
            {
                Selector = Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "LightMetroWindowButtonStyle"), ":pressed"),
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.Accent")),
                    new Setter(TemplatedControl.ForegroundProperty, Brush.Parse("White")),
                }
            });
            // Same disabled brush key as the Base class; the Dark variant below is the only one
            // that uses a separate disabled key.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "LightMetroWindowButtonStyle"), ":disabled"),
                Setters =
                {
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("MahApps.Brushes.IdealForegroundDisabled")),
                }
            });

            // Same size and focus rules as the Light class; the Dark and Light variants differ
            // only in their hover and disabled brushes.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "DarkMetroWindowButtonStyle"),
                Setters =
                {
                    new Setter(InputElement.FocusableProperty, false),
                    new Setter(Layoutable.MaxHeightProperty, 34d),
                    new Setter(TemplatedControl.PaddingProperty, Thickness.Parse("0")),
                    new Setter(Layoutable.WidthProperty, 34d),
                }
            });
            // Uses a grey semi-transparent brush where the Light variant uses a white one.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "DarkMetroWindowButtonStyle"), ":pointerover"),
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.SemiTransparentGrey")),
                }
            });
            rootStyles.Add(new Style
            {
                Selector = Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "DarkMetroWindowButtonStyle"), ":pressed"),
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.Accent")),
                    new Setter(TemplatedControl.ForegroundProperty, Brush.Parse("White")),
                }
            });
            // The Dark variant's disabled foreground uses its own key, so the two variants can be
            // themed separately.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(MetroButton)), "DarkMetroWindowButtonStyle"), ":disabled"),
                Setters =
                {
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("MahApps.Brushes.DarkIdealForegroundDisabled")),
                }
            });

            // MetroButton
            rootStyles.Add(new Style
            {
                Selector = Selectors.OfType(null, typeof(MetroButton)),
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.Gray10")),
                    new Setter(TemplatedControl.BorderBrushProperty, new DynamicResourceExtension("MahApps.Brushes.TextBox.Border")),
                    new Setter(TemplatedControl.BorderThicknessProperty, Thickness.Parse("1")),
                    new Setter(MetroButton.ContentCharacterCasingProperty, Avalonia.ExtendedToolkit.Controls.CharacterCasing.Upper),
                    new Setter(MetroButton.CornerRadiusProperty, CornerRadius.Parse("3")),
                    new Setter(MetroButton.FocusBorderBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Button.MouseOverBorder")),
                    new Setter(MetroButton.FocusBorderThicknessProperty, Thickness.Parse("2")),
                    new Setter(TemplatedControl.FontFamilyProperty, new DynamicResourceExtension("MahApps.Fonts.Default")),
                    new Setter(TemplatedControl.FontSizeProperty, new DynamicResourceExtension("MahApps.Sizes.Font.UpperCaseContent")),
                    new Setter(TemplatedControl.FontWeightProperty, FontWeight.Bold),
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("MahApps.Brushes.Black")),
                    new Setter(Layoutable.MinHeightProperty, 25d),
                    new Setter(TemplatedControl.PaddingProperty, Thickness.Parse("5 6")),
                    new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
                    {
                        Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(MetroButtonTemplate.Build, context)
                    }),
                }
            });
            // Hover does not change the button's own Background property; it recolours the
            // template's Border part named "Border". The control's Background stays Gray10, and
            // this setter targets the Border inside the template directly.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.OfType(null, typeof(MetroButton)), InputElement.IsPointerOverProperty, true)), typeof(Border)), "Border"),
                Setters =
                {
                    new Setter(Border.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.Gray8")),
                }
            });
            // Pressed targets the same "Border" part with Gray7. Both the IsPointerOver and
            // IsPressed selectors can match at once, and the displayed colour then depends on
            // Avalonia's resolution between these two styles.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.OfType(null, typeof(MetroButton)), Button.IsPressedProperty, true)), typeof(Border)), "Border"),
                Setters =
                {
                    new Setter(Border.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.Gray7")),
                }
            });
            // When IsEnabled is false, a template Border named "DisabledVisualElement" is shown at
            // 0.7 opacity. This only works if the template supplies that part and keeps it hidden
            // or transparent while the button is enabled.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.OfType(null, typeof(MetroButton)), InputElement.IsEnabledProperty, false)), typeof(Border)), "DisabledVisualElement"),
                Setters =
                {
                    new Setter(Visual.OpacityProperty, 0.7d),
                }
            });
            // The content presenter is matched as a ContentControlEx, unlike the window-button
            // rule that matches ContentControl. The template's PART_ContentPresenter must
            // therefore be of that type, or this dimming to 0.3 does not apply.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.OfType(null, typeof(MetroButton)), InputElement.IsEnabledProperty, false)), typeof(ContentControlEx)), "PART_ContentPresenter"),
                Setters =
                {
                    new Setter(Visual.OpacityProperty, 0.3d),
                }
            });

            // MetroToggleButton
            rootStyles.Add(new Style
            {
                Selector = Selectors.OfType(null, typeof(MetroToggleButton)),
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.Gray10")),
                    new Setter(TemplatedControl.BorderBrushProperty, new DynamicResourceExtension("MahApps.Brushes.TextBox.Border")),
                    new Setter(TemplatedControl.BorderThicknessProperty, Thickness.Parse("1")),
                    new Setter(MetroToggleButton.CornerRadiusProperty, CornerRadius.Parse("3")),
                    new Setter(MetroToggleButton.FocusBorderBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Button.MouseOverBorder")),
                    new Setter(TemplatedControl.FontFamilyProperty, new DynamicResourceExtension("MahApps.Fonts.Default")),
                    new Setter(TemplatedControl.FontSizeProperty, new DynamicResourceExtension("MahApps.Sizes.Font.UpperCaseContent")),
                    new Setter(TemplatedControl.FontWeightProperty, FontWeight.Bold),
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("MahApps.Brushes.Black")),
                    new Setter(Layoutable.MinHeightProperty, 25d),
                    new Setter(TemplatedControl.PaddingProperty, Thickness.Parse("5 6")),
                    new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
                    {
                        Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(MetroToggleButtonTemplate.Build, context)
                    }),
                }
            });
            // A checked toggle thickens only the template Border's outline to 2. The control's
            // BorderThickness stays 1, so anything else bound to it is unaffected.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.OfType(null, typeof(MetroToggleButton)), ToggleButton.IsCheckedProperty, true)), typeof(Border)), "Border"),
                Setters =
                {
                    new Setter(Border.BorderThicknessProperty, Thickness.Parse("2")),
                }
            });
            // Same disabled overlay rule as for MetroButton, applied to the toggle button's
            // template parts.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.OfType(null, typeof(MetroToggleButton)), InputElement.IsEnabledProperty, false)), typeof(Border)), "DisabledVisualElement"),
                Setters =
                {
                    new Setter(Visual.OpacityProperty, 0.7d),
                }
            });
            // Also matches ContentControlEx, so the toggle template's presenter must have that
            // type for the 0.3 dimming to apply.
            rootStyles.Add(new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.OfType(null, typeof(MetroToggleButton)), InputElement.IsEnabledProperty, false)), typeof(ContentControlEx)), "PART_ContentPresenter"),
                Setters =
                {
                    new Setter(Visual.OpacityProperty, 0.3d),
                }
            });
            // Unlike MetroButton, the toggle button's state colours set the control's own
            // Background, so they only show if the template reads that property.
            rootStyles.Add(new Style
            {
                Selector = Selectors.PropertyEquals(Selectors.OfType(null, typeof(MetroToggleButton)), ToggleButton.IsCheckedProperty, true),
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.Gray2")),
                    new Setter(TemplatedControl.BorderBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Gray5")),
                }
            });
            // Pairs hover with IsChecked false, and the next style pairs it with IsChecked true.
            // The two can never match together, so hovering gives Gray8 when unchecked and Gray3
            // when checked, with no ordering question between them.
            rootStyles.Add(new Style
            {
                Selector = Selectors.PropertyEquals(Selectors.PropertyEquals(Selectors.OfType(null, typeof(MetroToggleButton)), InputElement.IsPointerOverProperty, true), ToggleButton.IsCheckedProperty, false),
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.Gray8")),
                }
            });
            rootStyles.Add(new Style
            {
                Selector = Selectors.PropertyEquals(Selectors.PropertyEquals(Selectors.OfType(null, typeof(MetroToggleButton)), InputElement.IsPointerOverProperty, true), ToggleButton.IsCheckedProperty, true),
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.Gray3")),
                }
            });
            // Pressed overlaps with the hover styles and with the checked style, all setting
            // Background. The resulting colour while pressing depends on how Avalonia resolves
            // these matching styles, so keeping this style last is part of that.
            rootStyles.Add(new Style
            {
                Selector = Selectors.PropertyEquals(Selectors.OfType(null, typeof(MetroToggleButton)), Button.IsPressedProperty, true),
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.Gray7")),
                }
            });

            // Pops the parent pushed at the start, so the context's parent stack ends as it began
            // before the deferred templates reuse the context.
            context.PopParent();
            // Completes the context's name scope once all styles are added; it is the last step,
            // after the parent is popped.
            context.AvaloniaNameScope.Complete();
        }
    }
}
