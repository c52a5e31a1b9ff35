/*
 * Builds Avalonia style collections for MetroCheckBox, ComboBox and ContentControl. Small helpers
 * create dynamic-resource references, templated-parent bindings and selectors, and the Populate
 * methods use them to append styles to a Styles collection the caller passes in. Each Create
 * method wraps its Populate counterpart in a new collection. The check box styles add a base style
 * that supplies brushes, fonts and the control template, then styles that restyle named parts of
 * that template for the disabled, pointer-over, pressed, focused and right-to-left states.
 */
using System;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    internal partial class DefaultControlStyles
    {
        /// <summary>
        /// The value is looked up by resource key wherever the style is applied, and it follows the
        /// resource if that resource is replaced later.
        /// </summary>
        private static Avalonia.Data.IBinding DynamicResource(string key)
        {
            return new DynamicResourceExtension(key);
        }

        /// <summary>
        /// Reads the named property from the control whose template holds the target. A border
        /// inside a check box template can then pick up brushes set on the check box itself.
        /// </summary>
        private static Avalonia.Data.IBinding TemplatedParentBinding(string path)
        {
            return new Avalonia.Data.Binding(path)
            {
                RelativeSource = new Avalonia.Data.RelativeSource(Avalonia.Data.RelativeSourceMode.TemplatedParent)
            };
        }

        /// <summary>
        /// A null previous selector makes this a root type selector. It matches by style key, so
        /// subclasses with their own style key do not match.
        /// </summary>
        private static Selector MetroCheckBoxSelector()
        {
            return Selectors.OfType(null, typeof(Avalonia.ExtendedToolkit.Controls.MetroCheckBox));
        }

        /// <summary>
        /// Narrows the type selector to check boxes whose IsEnabled is false.
        /// </summary>
        private static Selector DisabledMetroCheckBoxSelector()
        {
            return Selectors.PropertyEquals(MetroCheckBoxSelector(), Avalonia.Input.InputElement.IsEnabledProperty, false);
        }

        /// <summary>
        /// Narrows the type selector to check boxes whose ContentDirection is RightToLeft.
        /// </summary>
        private static Selector RightToLeftMetroCheckBoxSelector()
        {
            return Selectors.PropertyEquals(MetroCheckBoxSelector(), Avalonia.ExtendedToolkit.Controls.MetroCheckBox.ContentDirectionProperty, Avalonia.ExtendedToolkit.Controls.FlowDirection.RightToLeft);
        }

        /// <summary>
        /// Chains owner, template, type and name, giving "owner /template/ partType#partName". For
        /// example, (disabled check box, ContentPresenter, "contentPresenter") reaches the
        /// presenter of that name inside a disabled check box's template.
        /// </summary>
        private static Selector TemplatePart(Selector owner, Type partType, string partName)
        {
            return Selectors.Name(Selectors.OfType(Selectors.Template(owner), partType), partName);
        }

        /// <summary>
        /// Appends ten styles in order: the base MetroCheckBox style first, then the state and
        /// direction styles that target template parts by name. Those names must match the elements
        /// created by MetroCheckBoxTemplate.Build.
        /// </summary>
        public static void PopulateMetroCheckBoxStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // Base style with a left padding of 6. The template content is built by
            // MetroCheckBoxTemplate.Build through a deferred factory that receives the service
            // provider, so the visual tree is produced when the template is applied rather than
            // when the style is created.
            styles.Add(new Style
            {
                Selector = MetroCheckBoxSelector(),
                Setters =
                {
                    new Setter(Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty, DynamicResource("MahApps.Brushes.White")),
                    new Setter(Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty, DynamicResource("MahApps.Brushes.CheckBox")),
                    new Setter(Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty, Avalonia.Thickness.Parse("1")),
                    new Setter(Avalonia.ExtendedToolkit.Controls.MetroCheckBox.FocusBorderBrushProperty, DynamicResource("MahApps.Brushes.Highlight")),
                    new Setter(Avalonia.ExtendedToolkit.Controls.MetroCheckBox.MouseOverBorderBrushProperty, DynamicResource("MahApps.Brushes.CheckBox.MouseOver")),
                    new Setter(Avalonia.Controls.Primitives.TemplatedControl.FontFamilyProperty, DynamicResource("MahApps.Fonts.Content")),
                    new Setter(Avalonia.Controls.Primitives.TemplatedControl.FontSizeProperty, DynamicResource("MahApps.Sizes.Font.Content")),
                    new Setter(Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty, DynamicResource("MahApps.Brushes.Label.Text")),
                    new Setter(Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty, Avalonia.Layout.HorizontalAlignment.Left),
                    new Setter(Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty, Avalonia.Thickness.Parse("6 0 0 0")),
                    new Setter(Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty, Avalonia.Layout.VerticalAlignment.Center),
                    new Setter(Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty, new Avalonia.Markup.Xaml.Templates.ControlTemplate
                    {
                        Content = Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(
                            new Func<IServiceProvider, object>(MetroCheckBoxTemplate.Build), serviceProvider)
                    })
                }
            });
            // When disabled, the content presenter is dimmed to 0.55 opacity, and the next style
            // shows the "disabled" border at full opacity.
            styles.Add(new Style
            {
                Selector = TemplatePart(DisabledMetroCheckBoxSelector(), typeof(Avalonia.Controls.Presenters.ContentPresenter), "contentPresenter"),
                Setters = { new Setter(Avalonia.Visual.OpacityProperty, 0.55) }
            });
            styles.Add(new Style
            {
                Selector = TemplatePart(DisabledMetroCheckBoxSelector(), typeof(Avalonia.Controls.Border), "disabled"),
                Setters = { new Setter(Avalonia.Visual.OpacityProperty, 1d) }
            });
            // On pointer-over, the "normal" border takes MouseOverBorderBrush from the owning
            // check box, which the base style sets to a dynamic resource.
            styles.Add(new Style
            {
                Selector = TemplatePart(Selectors.Class(MetroCheckBoxSelector(), ":pointerover"), typeof(Avalonia.Controls.Border), "normal"),
                Setters = { new Setter(Avalonia.Controls.Border.BorderBrushProperty, TemplatedParentBinding("MouseOverBorderBrush")) }
            });
            // On press, the highlight resource is applied directly instead of going through a
            // property on the check box.
            styles.Add(new Style
            {
                Selector = TemplatePart(Selectors.Class(MetroCheckBoxSelector(), ":pressed"), typeof(Avalonia.Controls.Border), "normal"),
                Setters = { new Setter(Avalonia.Controls.Border.BorderBrushProperty, DynamicResource("MahApps.Brushes.Highlight")) }
            });
            // On focus, the "normal" border binds to FocusBorderBrush on the owning check box.
            styles.Add(new Style
            {
                Selector = TemplatePart(Selectors.Class(MetroCheckBoxSelector(), ":focused"), typeof(Avalonia.Controls.Border), "normal"),
                Setters = { new Setter(Avalonia.Controls.Border.BorderBrushProperty, TemplatedParentBinding("FocusBorderBrush")) }
            });
            // Right-to-left mirrors the base padding, moving the 6 from the left side to the
            // right.
            styles.Add(new Style
            {
                Selector = RightToLeftMetroCheckBoxSelector(),
                Setters = { new Setter(Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty, Avalonia.Thickness.Parse("0 0 6 0")) }
            });
            // This style and the three after it mirror the layout grid: LeftCol becomes star-sized
            // and RightCol 18 wide, the check box grid moves to column 1, and the content
            // presenter moves to column 0. The box ends up on the right, with the content filling
            // the left.
            styles.Add(new Style
            {
                Selector = TemplatePart(RightToLeftMetroCheckBoxSelector(), typeof(Avalonia.ExtendedToolkit.ColumnDefinitionExt), "LeftCol"),
                Setters = { new Setter(Avalonia.Controls.ColumnDefinition.WidthProperty, Avalonia.Controls.GridLength.Parse("*")) }
            });
            styles.Add(new Style
            {
                Selector = TemplatePart(RightToLeftMetroCheckBoxSelector(), typeof(Avalonia.Controls.Grid), "PART_CHECKBOX"),
                Setters = { new Setter(Avalonia.Controls.Grid.ColumnProperty, 1) }
            });
            styles.Add(new Style
            {
                Selector = TemplatePart(RightToLeftMetroCheckBoxSelector(), typeof(Avalonia.ExtendedToolkit.ColumnDefinitionExt), "RightCol"),
                Setters = { new Setter(Avalonia.Controls.ColumnDefinition.WidthProperty, Avalonia.Controls.GridLength.Parse("18")) }
            });
            styles.Add(new Style
            {
                Selector = TemplatePart(RightToLeftMetroCheckBoxSelector(), typeof(Avalonia.Controls.Presenters.ContentPresenter), "contentPresenter"),
                Setters = { new Setter(Avalonia.Controls.Grid.ColumnProperty, 0) }
            });
        }

        /// <summary>
        /// Every call builds new Style, Selector and Setter objects, so separate collections share
        /// no instances.
        /// </summary>
        public static Styles CreateMetroCheckBoxStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateMetroCheckBoxStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Gives ComboBox its background and foreground from the theme brush resources.
        /// </summary>
        public static void PopulateComboBoxStyles(IServiceProvider serviceProvider, Styles styles)
        {
            styles.Add(new Style
            {
                Selector = Selectors.OfType(null, typeof(Avalonia.Controls.ComboBox)),
                Setters =
                {
                    new Setter(Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty, DynamicResource("ThemeBackgroundBrush")),
                    new Setter(Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty, DynamicResource("ThemeForegroundBrush"))
                }
            });
        }

        /// <summary>
        /// Same pattern as CreateMetroCheckBoxStyles: a new collection filled by the Populate
        /// method.
        /// </summary>
        public static Styles CreateComboBoxStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateComboBoxStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Gives ContentControl the same two theme brushes. The root type selector does not reach
        /// subclasses that have their own style key.
        /// </summary>
        public static void PopulateContentControlStyles(IServiceProvider serviceProvider, Styles styles)
        {
            styles.Add(new Style
            {
                Selector = Selectors.OfType(null, typeof(Avalonia.Controls.ContentControl)),
                Setters =
                {
                    new Setter(Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty, DynamicResource("ThemeBackgroundBrush")),
                    new Setter(Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty, DynamicResource("ThemeForegroundBrush"))
                }
            });
        }
    }
}
