/*
 * Registers the default tree view look in the given Styles collection. It adds a shared converter
 * resource, styles for the expand/collapse toggle and its arrow path, styles for tree items across
 * their selected, hovered and disabled states, and a style for the tree view itself. Each control
 * template is built on demand by a deferred factory that receives the caller's service provider.
 * Item state colours live on each item as ItemHelper attached brushes and are bound back into the
 * item's Foreground or its template's "Border" background. Because the Add calls run in order,
 * later styles here override earlier ones when both set the same property on a matching element.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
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
        /// Both arguments are used directly. The serviceProvider is captured by every deferred
        /// template factory below, so it must remain usable after this method returns, when
        /// templates are built.
        /// </summary>
        public static void PopulateTreeViewStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // Resolves only the type name ItemHelper and ignores the namespace argument; any other
            // name yields null. The bindings below need it to resolve the "Controls:ItemHelper"
            // prefix in their attached-property paths.
            Func<string, string, Type> resolveType = (ns, name) => name == nameof(ItemHelper) ? typeof(ItemHelper) : null;

            // Builds a one-way binding from a relative source. Self reads an attached brush from
            // the item being styled. TemplatedParent lets an element inside the item template,
            // such as the "Border", read the brush from its owning item.
            Binding ItemHelperBinding(RelativeSourceMode mode, string path) => new Binding
            {
                RelativeSource = new RelativeSource(mode),
                Path = path,
                Mode = BindingMode.OneWay,
                TypeResolver = resolveType
            };

            // Stored in the collection's resources under the key "LengthConverter", so templates
            // under these styles can look it up by that key. Length is fixed at 12.
            styles.Resources.Add("LengthConverter", new TreeViewMarginConverter { Length = 12d });

            // Base style for the toggle marked with class ExpandCollapse: a 16 by 16 button plus a
            // 1 unit margin, which takes an 18 by 18 slot. Because it cannot take focus, clicking
            // it leaves keyboard focus where it was.
            styles.Add(new Style(x => x.OfType<MetroToggleButton>().Class("ExpandCollapse"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, Brush.Parse("Transparent")),
                    new Setter(InputElement.FocusableProperty, false),
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("MahApps.Brushes.Black")),
                    new Setter(Layoutable.HeightProperty, 16d),
                    new Setter(Layoutable.MarginProperty, new Thickness(1)),
                    new Setter(Layoutable.WidthProperty, 16d),
                    new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
                    {
                        Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(ExpandCollapseTemplate.Build, serviceProvider)
                    })
                }
            });

            // Rotates the arrow path 135 degrees while IsChecked is false. A null IsChecked
            // matches neither this style nor the :checked one below, so in that case the path gets
            // no rotation from these styles.
            styles.Add(new Style(x => x.OfType<MetroToggleButton>().Class("ExpandCollapse")
                .PropertyEquals(ToggleButton.IsCheckedProperty, false)
                .Template().OfType<Path>().Name("ExpandPath"))
            {
                Setters =
                {
                    new Setter(Visual.RenderTransformProperty, new RotateTransform { Angle = 135d })
                }
            });

            // A checked toggle turns the arrow to 180 degrees and fills it with Gray1.
            styles.Add(new Style(x => x.OfType<MetroToggleButton>().Class("ExpandCollapse").Class(":checked")
                .Template().OfType<Path>().Name("ExpandPath"))
            {
                Setters =
                {
                    new Setter(Shape.FillProperty, new DynamicResourceExtension("MahApps.Brushes.Gray1")),
                    new Setter(Visual.RenderTransformProperty, new RotateTransform { Angle = 180d })
                }
            });

            // A disabled toggle draws the arrow outline in Gray5 but keeps its fill.
            styles.Add(new Style(x => x.OfType<MetroToggleButton>().Class("ExpandCollapse").Class(":disabled")
                .Template().OfType<Path>().Name("ExpandPath"))
            {
                Setters =
                {
                    new Setter(Shape.StrokeProperty, new DynamicResourceExtension("MahApps.Brushes.Gray5"))
                }
            });

            // Matches disabled and checked together. Because it is added after the :checked style,
            // its Gray5 fill replaces the Gray1 fill.
            styles.Add(new Style(x => x.OfType<MetroToggleButton>().Class("ExpandCollapse").Class(":disabled").Class(":checked")
                .Template().OfType<Path>().Name("ExpandPath"))
            {
                Setters =
                {
                    new Setter(Shape.FillProperty, new DynamicResourceExtension("MahApps.Brushes.Gray5")),
                    new Setter(Shape.StrokeProperty, new DynamicResourceExtension("MahApps.Brushes.Gray5"))
                }
            });

            // Added after the checked and disabled styles, so a button under the pointer gets the
            // accent fill and stroke even when it is checked.
            styles.Add(new Style(x => x.OfType<MetroToggleButton>().Class("ExpandCollapse").Class(":pointerover")
                .Template().OfType<Path>().Name("ExpandPath"))
            {
                Setters =
                {
                    new Setter(Shape.FillProperty, new DynamicResourceExtension("MahApps.Brushes.Accent")),
                    new Setter(Shape.StrokeProperty, new DynamicResourceExtension("MahApps.Brushes.Accent"))
                }
            });

            // Puts the whole state palette on each item as ItemHelper attached properties, and the
            // state styles below read it back through bindings. Each entry is a dynamic resource,
            // so a theme change updates it. Setting one of these properties on a single item
            // recolours only that item.
            styles.Add(new Style(x => x.OfType<TreeViewItem>())
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.White")),
                    new Setter(ItemHelper.ActiveSelectionBackgroundBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Accent")),
                    new Setter(ItemHelper.ActiveSelectionForegroundBrushProperty, new DynamicResourceExtension("MahApps.Brushes.AccentSelectedColor")),
                    new Setter(ItemHelper.DisabledForegroundBrushProperty, new DynamicResourceExtension("MahApps.Brushes.GrayNormal")),
                    new Setter(ItemHelper.DisabledSelectedBackgroundBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Gray7")),
                    new Setter(ItemHelper.DisabledSelectedForegroundBrushProperty, new DynamicResourceExtension("MahApps.Brushes.AccentSelectedColor")),
                    new Setter(ItemHelper.HoverBackgroundBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Accent3")),
                    new Setter(ItemHelper.HoverSelectedBackgroundBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Accent")),
                    new Setter(ItemHelper.SelectedBackgroundBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Accent2")),
                    new Setter(ItemHelper.SelectedForegroundBrushProperty, new DynamicResourceExtension("MahApps.Brushes.AccentSelectedColor")),
                    new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("MahApps.Brushes.Text")),
                    new Setter(Layoutable.MinHeightProperty, 25d),
                    new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
                    {
                        Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(TreeViewItemTemplate.Build, serviceProvider)
                    })
                }
            });

            // When an item is collapsed, its "ItemsHost" presenter is hidden rather than removed.
            // Expanding the item just makes it visible again.
            styles.Add(new Style(x => x.OfType<TreeViewItem>()
                .PropertyEquals(TreeViewItem.IsExpandedProperty, false)
                .Template().OfType<ItemsPresenter>().Name("ItemsHost"))
            {
                Setters =
                {
                    new Setter(Visual.IsVisibleProperty, false)
                }
            });

            // Self binding: a selected item's Foreground follows its own SelectedForegroundBrush.
            styles.Add(new Style(x => x.OfType<TreeViewItem>().Class(":selected"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.ForegroundProperty,
                        ItemHelperBinding(RelativeSourceMode.Self, "(Controls:ItemHelper.SelectedForegroundBrush)"))
                }
            });

            // TemplatedParent binding: the template's "Border" takes the owning item's
            // SelectedBackgroundBrush.
            styles.Add(new Style(x => x.OfType<TreeViewItem>().Class(":selected")
                .Template().OfType<Border>().Name("Border"))
            {
                Setters =
                {
                    new Setter(Border.BackgroundProperty,
                        ItemHelperBinding(RelativeSourceMode.TemplatedParent, "(Controls:ItemHelper.SelectedBackgroundBrush)"))
                }
            });

            // Added after the plain selected style, so a selected item's border under the pointer
            // uses HoverSelectedBackgroundBrush instead.
            styles.Add(new Style(x => x.OfType<TreeViewItem>().Class(":selected")
                .Template().OfType<Border>().Name("Border").Class(":pointerover"))
            {
                Setters =
                {
                    new Setter(Border.BackgroundProperty,
                        ItemHelperBinding(RelativeSourceMode.TemplatedParent, "(Controls:ItemHelper.HoverSelectedBackgroundBrush)"))
                }
            });

            // Matching IsSelected false instead of the :selected class keeps this hover brush off
            // selected items, so it never competes with the style above.
            styles.Add(new Style(x => x.OfType<TreeViewItem>()
                .PropertyEquals(TreeViewItem.IsSelectedProperty, false)
                .Template().OfType<Border>().Name("Border").Class(":pointerover"))
            {
                Setters =
                {
                    new Setter(Border.BackgroundProperty,
                        ItemHelperBinding(RelativeSourceMode.TemplatedParent, "(Controls:ItemHelper.HoverBackgroundBrush)"))
                }
            });

            // A disabled item's Foreground follows its own DisabledForegroundBrush.
            styles.Add(new Style(x => x.OfType<TreeViewItem>().Class(":disabled"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.ForegroundProperty,
                        ItemHelperBinding(RelativeSourceMode.Self, "(Controls:ItemHelper.DisabledForegroundBrush)"))
                }
            });

            // The background comes from the item's DisabledBackgroundBrush attached value. The
            // item style above gives no setter for this property.
            styles.Add(new Style(x => x.OfType<TreeViewItem>().Class(":disabled")
                .Template().OfType<Border>().Name("Border"))
            {
                Setters =
                {
                    new Setter(Border.BackgroundProperty,
                        ItemHelperBinding(RelativeSourceMode.TemplatedParent, "(Controls:ItemHelper.DisabledBackgroundBrush)"))
                }
            });

            // Added after both the :selected and :disabled foreground styles, so an item that is
            // both disabled and selected uses DisabledSelectedForegroundBrush.
            styles.Add(new Style(x => x.OfType<TreeViewItem>().Class(":disabled").Class(":selected"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.ForegroundProperty,
                        ItemHelperBinding(RelativeSourceMode.Self, "(Controls:ItemHelper.DisabledSelectedForegroundBrush)"))
                }
            });

            // Likewise overrides the earlier selected and disabled border backgrounds for an item
            // in both states.
            styles.Add(new Style(x => x.OfType<TreeViewItem>().Class(":disabled").Class(":selected")
                .Template().OfType<Border>().Name("Border"))
            {
                Setters =
                {
                    new Setter(Border.BackgroundProperty,
                        ItemHelperBinding(RelativeSourceMode.TemplatedParent, "(Controls:ItemHelper.DisabledSelectedBackgroundBrush)"))
                }
            });

            // The border thickness is 0, so the Black border brush shows only if a thickness is
            // set elsewhere. The 1 unit padding surrounds the content.
            styles.Add(new Style(x => x.OfType<TreeView>())
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("MahApps.Brushes.White")),
                    new Setter(TemplatedControl.BorderBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Black")),
                    new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(0)),
                    new Setter(TemplatedControl.PaddingProperty, new Thickness(1)),
                    new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
                    {
                        Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(TreeViewTemplate.Build, serviceProvider)
                    })
                }
            });
        }
    }
}
