/*
 * Registers the default Avalonia styles for window command buttons, toggle buttons, toolbar
 * overflow toggles, the WindowCommands host and its items. PopulateWindowCommandsStyles appends
 * each Style to the given collection in a fixed order. In Avalonia, when two matching styles set
 * the same property, the later one wins, so the order of the Add calls decides how states like
 * checked, hover and disabled combine. Templates come from Build delegates wrapped by
 * CreateTemplate. The inherited foreground bindings come from CreateAncestorForegroundBinding,
 * which relies on ResolveBindingType to turn the TextBlock name in its path into a type.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    internal partial class DefaultControlStyles
    {
        /// <summary>
        /// Each call appends a full new set of styles, so calling it twice on the same collection
        /// adds every style twice.
        /// </summary>
        public static void PopulateWindowCommandsStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // The Build delegate is only stored in the template here; nothing is built until the
            // template is applied to a control.
            styles.Add(new Style(x => x.OfType<Button>().Class("WindowCommands"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.TemplateProperty, CreateTemplate(WindowCommandsButtonTemplate.Build)),
                }
            });

            // Template() makes the selector match inside the applied template, so this targets the
            // ContentControlEx that the button template creates, not the button itself.
            styles.Add(new Style(x => x.OfType<Button>().Class("WindowCommands").Class(":pointerover").Template().OfType<ContentControlEx>())
            {
                Setters =
                {
                    new Setter(Visual.OpacityProperty, 1d),
                }
            });

            styles.Add(new Style(x => x.OfType<ToggleButton>().Class("WindowCommands"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.TemplateProperty, CreateTemplate(WindowCommandsToggleButtonTemplate.Build)),
                }
            });

            // A checked toggle dims its inner content to 0.8. The hover style below is added
            // later, so a toggle that is both checked and hovered shows opacity 1.
            styles.Add(new Style(x => x.OfType<ToggleButton>().Class("WindowCommands").Class(":checked").Template().OfType<ContentControlEx>())
            {
                Setters =
                {
                    new Setter(Visual.OpacityProperty, 0.8),
                }
            });

            styles.Add(new Style(x => x.OfType<ToggleButton>().Class("WindowCommands").Class(":pointerover").Template().OfType<ContentControlEx>())
            {
                Setters =
                {
                    new Setter(Visual.OpacityProperty, 1d),
                }
            });

            // Button and ToggleButton both derive from ContentControl, so this base style also
            // applies to the two classed styles above. Padding "8 0" gives 8 on the left and right
            // and 0 on the top and bottom.
            styles.Add(new Style(x => x.OfType<ContentControl>().Class("WindowCommands"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.TransparentWhite")),
                    new Setter(TemplatedControl.ForegroundProperty, CreateAncestorForegroundBinding()),
                    new Setter(ContentControl.HorizontalContentAlignmentProperty, HorizontalAlignment.Center),
                    new Setter(TemplatedControl.PaddingProperty, Thickness.Parse("8 0")),
                    new Setter(ContentControl.VerticalContentAlignmentProperty, VerticalAlignment.Center),
                }
            });

            // Added after the base style, so a disabled command's gray foreground replaces the
            // inherited ancestor foreground.
            styles.Add(new Style(x => x.OfType<ContentControl>().Class("WindowCommands").Class(":disabled"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("MahApps.Brushes.Gray4")),
                }
            });

            // Unlike CreateTemplate, this template is built inline with TargetType set to
            // ToggleButton.
            styles.Add(new Style(x => x.OfType<ToggleButton>().Class("ToolBarOverflow"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.TransparentWhite")),
                    new Setter(TemplatedControl.ForegroundProperty, CreateAncestorForegroundBinding()),
                    new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
                    {
                        TargetType = typeof(ToggleButton),
                        Content = new Func<IServiceProvider, object>(OverflowToggleTemplate.Build),
                    }),
                }
            });

            // The hover styles and the checked styles further down set the same white arrow and
            // Gray2 "Bd" background, so both states look alike. Both target named parts of the
            // overflow template.
            styles.Add(new Style(x => x.OfType<ToggleButton>().Class("ToolBarOverflow").Class(":pointerover").Template().OfType<Path>().Name("Arrow"))
            {
                Setters =
                {
                    new Setter(Shape.FillProperty, Brush.Parse("White")),
                }
            });

            styles.Add(new Style(x => x.OfType<ToggleButton>().Class("ToolBarOverflow").Class(":pointerover").Template().OfType<Grid>().Name("Bd"))
            {
                Setters =
                {
                    new Setter(Panel.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.Gray2")),
                }
            });

            styles.Add(new Style(x => x.OfType<ToggleButton>().Class("ToolBarOverflow").Class(":checked").Template().OfType<Path>().Name("Arrow"))
            {
                Setters =
                {
                    new Setter(Shape.FillProperty, Brush.Parse("White")),
                }
            });

            styles.Add(new Style(x => x.OfType<ToggleButton>().Class("ToolBarOverflow").Class(":checked").Template().OfType<Grid>().Name("Bd"))
            {
                Setters =
                {
                    new Setter(Panel.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.Gray2")),
                }
            });

            // Last of the overflow styles, so a disabled toggle's arrow fill overrides the hover
            // and checked white even if those states also match.
            styles.Add(new Style(x => x.OfType<ToggleButton>().Class("ToolBarOverflow").Class(":disabled").Template().OfType<Path>().Name("Arrow"))
            {
                Setters =
                {
                    new Setter(Shape.FillProperty, new DynamicResourceExtension("MahApps.Brushes.DarkIdealForegroundDisabled")),
                }
            });

            // The Light and Dark classes only choose which template a WindowCommands uses. The
            // base WindowCommands style added later sets no template, so it does not override
            // them.
            styles.Add(new Style(x => x.OfType<WindowCommands>().Class("Light"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.TemplateProperty, CreateTemplate(LightWindowCommandsTemplate.Build)),
                }
            });

            styles.Add(new Style(x => x.OfType<WindowCommands>().Class("Dark"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.TemplateProperty, CreateTemplate(DarkWindowCommandsTemplate.Build)),
                }
            });

            // Both bindings use a Self relative source and walk through ParentWindowCommands. The
            // item's foreground follows its parent commands, and its minimum height follows the
            // parent window's TitleBarHeight. Padding "1 0" gives 1 on each side.
            styles.Add(new Style(x => x.OfType<WindowCommandsItem>())
            {
                Setters =
                {
                    new Setter(TemplatedControl.ForegroundProperty, new Binding
                    {
                        Path = "ParentWindowCommands.Foreground",
                        Mode = BindingMode.OneWay,
                        RelativeSource = new RelativeSource(RelativeSourceMode.Self),
                    }),
                    new Setter(Layoutable.MinHeightProperty, new Binding
                    {
                        Path = "ParentWindowCommands.ParentWindow.TitleBarHeight",
                        Mode = BindingMode.OneWay,
                        RelativeSource = new RelativeSource(RelativeSourceMode.Self),
                    }),
                    new Setter(TemplatedControl.PaddingProperty, Thickness.Parse("1 0")),
                    new Setter(TemplatedControl.TemplateProperty, CreateTemplate(WindowCommandsItemTemplate.Build)),
                }
            });

            // While IsSeparatorVisible is false, the PART_Separator rectangle inside the item
            // template is hidden. When it is true, this style stops matching and the template's
            // own visibility applies.
            styles.Add(new Style(x => x.OfType<WindowCommandsItem>().PropertyEquals(WindowCommandsItem.IsSeparatorVisibleProperty, false).Template().OfType<Rectangle>().Name("PART_Separator"))
            {
                Setters =
                {
                    new Setter(Visual.IsVisibleProperty, false),
                }
            });

            // Defaults for every WindowCommands: Black foreground, full stretch, and
            // ClassesProperty set to "Light". DarkClasses and LightClasses hold the "Dark" and
            // "Light" class lists.
            styles.Add(new Style(x => x.OfType<WindowCommands>())
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.TransparentWhite")),
                    new Setter(ControlsHelper.ContentCharacterCasingProperty, CharacterCasing.Normal),
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("MahApps.Brushes.Black")),
                    new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch),
                    new Setter(WindowCommands.DarkClassesProperty, Classes.Parse("Dark")),
                    new Setter(WindowCommands.LightClassesProperty, Classes.Parse("Light")),
                    new Setter(WindowCommands.ClassesProperty, Classes.Parse("Light")),
                    new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Stretch),
                }
            });

            // Added after the base style, so a WindowCommands with ShowTitleBar true gets
            // IdealForeground instead of Black.
            styles.Add(new Style(x => x.OfType<WindowCommands>().PropertyEquals(WindowCommands.ShowTitleBarProperty, true))
            {
                Setters =
                {
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("MahApps.Brushes.IdealForeground")),
                }
            });
        }

        /// <summary>
        /// No TargetType is set, unlike the inline overflow template.
        /// </summary>
        private static ControlTemplate CreateTemplate(Func<IServiceProvider, object> build)
        {
            return new ControlTemplate { Content = build };
        }

        /// <summary>
        /// A new Binding is returned on each call, so no two setters share one binding instance.
        /// The search starts at the control's ancestors, so a command control takes its foreground
        /// from the nearest enclosing ContentControl. The parenthesised path is attached-property
        /// syntax, which is why the binding needs a TypeResolver.
        /// </summary>
        private static Binding CreateAncestorForegroundBinding()
        {
            return new Binding
            {
                Path = "(TextBlock.Foreground)",
                Mode = BindingMode.OneWay,
                RelativeSource = new RelativeSource { AncestorType = typeof(ContentControl) },
                TypeResolver = ResolveBindingType,
            };
        }

        /// <summary>
        /// Only the exact name "TextBlock" resolves, and the namespace argument is ignored. Any
        /// other name yields null.
        /// </summary>
        private static Type ResolveBindingType(string ns, string name)
        {
            return name == nameof(TextBlock) ? typeof(TextBlock) : null;
        }
    }
}
