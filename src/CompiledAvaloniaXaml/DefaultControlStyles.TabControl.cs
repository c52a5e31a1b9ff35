/*
 * Fills a Styles collection with the look and layout of the TabControl. It first registers a
 * shared converter in the collection's resources. It then adds a base style that sets brushes, a
 * header font size and a template on every TabControl, and a style that binds the underline's
 * visibility. Last come styles that rearrange named template parts when TabStripPlacement is
 * Bottom, Left or Right. One XamlIlContext carries the service provider and a stack of parents
 * through the whole build, and every PushParent is paired with a PopParent so each markup
 * extension resolves against the object being built at that moment.
 */
using System;
using System.Collections.Generic;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    partial class DefaultControlStyles
    {
        /// <summary>
        /// Adds to the passed collection instead of returning a new one, so the caller owns the
        /// result. The converter is added under a fixed key, so running this twice against the same
        /// collection adds that key twice, and the IDictionary contract rejects a duplicate key
        /// with an exception.
        /// </summary>
        public static void PopulateTabControlStyles(global::System.IServiceProvider serviceProvider, global::Avalonia.Styling.Styles styles)
        {
            // This context is passed as the service provider to every ProvideValue call below, so
            // every dynamic and static resource lookup in the method goes through it.
            var context = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(serviceProvider, new object[] { DefaultControlStyles.TabControlNamespaceInfo.Singleton }, "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.TabControl.xaml");
            // Both root fields point at the target collection, so the context reports that
            // collection as the root of what is being built.
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            var root = styles;
            // The collection stays on the parent stack until the final PopParent at the end of the
            // method. The static resource lookup in the underline style searches this stack, and
            // it finds the converter key because the collection holding it is here.
            context.PushParent(root);
            var typeExtension = root;
            // Only one converter instance is created, so every static resource request for its key
            // returns this same object.
            var converter = new global::Avalonia.ExtendedToolkit.Converters.UnderlinedTypeToBoolConverter();
            {
                object resourceKey, resource;
                // This key string must match the one passed to StaticResourceExtension in the
                // underline style. If only one of them is renamed, that lookup fails while this
                // method is still running.
                resourceKey = @"UnderlinedTypeToBoolConverter";
                resource = converter;
                ((global::System.Collections.Generic.IDictionary<object, object>)((global::Avalonia.Controls.IResourceDictionary)typeExtension.Resources)).Add(resourceKey, resource);
            }
            // The base style has no placement condition, so its setters apply to a TabControl
            // whatever its TabStripPlacement is.
            var style1 = new global::Avalonia.Styling.Style()
            {
            };
            var style1Host = style1;
            // The style stays on the parent stack while its selector and setters are built, and it
            // is popped just before it is added to the collection.
            context.PushParent(style1Host);
            {
                // OfType is called on a null selector, so the chain starts with a type test
                // against TabControl and has nothing in front of it.
                style1Host.Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl));
            }
            {
                // A setter whose value comes from a markup extension is pushed as a parent before
                // the extension runs, so the extension sees this setter as the nearest object it
                // provides for.
                var setter0 = new global::Avalonia.Styling.Setter();
                var setter0Host = setter0;
                context.PushParent(setter0Host);
                {
                    setter0Host.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
                }
                {
                    // A dynamic resource is not resolved now. ProvideValue returns a value that
                    // follows the key, so the background changes if the resource stored under that
                    // key is replaced later.
                    var extension = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(@"MahApps.Brushes.White");
                    // The target property name is set only for the length of the ProvideValue call
                    // and cleared right after, so the next extension call does not see a stale
                    // name.
                    context.ProvideTargetProperty = "Value";
                    var value = extension.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    setter0Host.Value = value;
                }
                // This pop mirrors the push at the start of the block, and the setter is added to
                // the style only after its value is in place.
                context.PopParent();
                setter0 = setter0Host;
                style1.Setters.Add(setter0);
            }
            {
                // This value is a plain null, so no extension runs and the setter is never pushed.
                // The style sets the border brush to null rather than leaving it unset.
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty,
                    Value = null
                };
                style1.Setters.Add(setter0);
            }
            {
                var setter0 = new global::Avalonia.Styling.Setter();
                var setter0Host = setter0;
                context.PushParent(setter0Host);
                {
                    // The header font size belongs to a helper class rather than to TabControl,
                    // but it goes through the same push, provide, clear and pop steps as the
                    // background.
                    setter0Host.Property = global::Avalonia.ExtendedToolkit.Controls.ControlsHelper.HeaderFontSizeProperty;
                }
                {
                    var extension = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(@"MahApps.Sizes.Font.TabItem");
                    context.ProvideTargetProperty = "Value";
                    var value = extension.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    setter0Host.Value = value;
                }
                context.PopParent();
                setter0 = setter0Host;
                style1.Setters.Add(setter0);
            }
            {
                var setter0 = new global::Avalonia.Styling.Setter();
                var setter0Host = setter0;
                context.PushParent(setter0Host);
                {
                    // The four underline brushes follow: normal, mouse-over, mouse-over while
                    // selected, and selected. Each one tracks its own dynamic resource key.
                    setter0Host.Property = global::Avalonia.ExtendedToolkit.Controls.TabControlHelper.UnderlineBrushProperty;
                }
                {
                    var extension = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(@"MahApps.Brushes.GrayNormal");
                    context.ProvideTargetProperty = "Value";
                    var value = extension.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    setter0Host.Value = value;
                }
                context.PopParent();
                setter0 = setter0Host;
                style1.Setters.Add(setter0);
            }
            {
                var setter0 = new global::Avalonia.Styling.Setter();
                var setter0Host = setter0;
                context.PushParent(setter0Host);
                {
                    // Mouse-over brush, resolved the same dynamic way as the normal brush above.
                    setter0Host.Property = global::Avalonia.ExtendedToolkit.Controls.TabControlHelper.UnderlineMouseOverBrushProperty;
                }
                {
                    var extension = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(@"MahApps.Brushes.GrayHover");
                    context.ProvideTargetProperty = "Value";
                    var value = extension.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    setter0Host.Value = value;
                }
                context.PopParent();
                setter0 = setter0Host;
                style1.Setters.Add(setter0);
            }
            {
                var setter0 = new global::Avalonia.Styling.Setter();
                var setter0Host = setter0;
                context.PushParent(setter0Host);
                {
                    // Brush for a tab that is both selected and under the mouse, kept apart from
                    // the plain selected brush set next.
                    setter0Host.Property = global::Avalonia.ExtendedToolkit.Controls.TabControlHelper.UnderlineMouseOverSelectedBrushProperty;
                }
                {
                    var extension = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(@"MahApps.Brushes.Highlight");
                    context.ProvideTargetProperty = "Value";
                    var value = extension.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    setter0Host.Value = value;
                }
                context.PopParent();
                setter0 = setter0Host;
                style1.Setters.Add(setter0);
            }
            {
                var setter0 = new global::Avalonia.Styling.Setter();
                var setter0Host = setter0;
                context.PushParent(setter0Host);
                {
                    // Selected brush. Its key is also dynamic, so a theme change reaches tabs that
                    // are already shown.
                    setter0Host.Property = global::Avalonia.ExtendedToolkit.Controls.TabControlHelper.UnderlineSelectedBrushProperty;
                }
                {
                    var extension = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(@"MahApps.Brushes.Accent");
                    context.ProvideTargetProperty = "Value";
                    var value = extension.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    setter0Host.Value = value;
                }
                context.PopParent();
                setter0 = setter0Host;
                style1.Setters.Add(setter0);
            }
            {
                var setter0 = new global::Avalonia.Styling.Setter();
                var setter0Host = setter0;
                context.PushParent(setter0Host);
                {
                    // The Template setter is added last in the base style. Its value is a template
                    // object rather than the result of an extension.
                    setter0Host.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
                }
                {
                    var extension = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
                    var extensionHost = extension;
                    // The ControlTemplate is pushed while its content is assigned, so the context
                    // captured for the deferred build has the template on its parent stack.
                    context.PushParent(extensionHost);
                    // The template's tree is not built here. DeferredTransformationFactoryV1 wraps
                    // TabControlTemplate.Build together with the context, and Build runs later,
                    // when the template is applied to a control.
                    extensionHost.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new global::System.Func<global::System.IServiceProvider, object>(DefaultControlStyles.TabControlTemplate.Build), context);
                    context.PopParent();
                    // The template object itself becomes the setter's value. No ProvideValue call
                    // is made, so ProvideTargetProperty is left alone in this block.
                    var value = extension;
                    setter0Host.Value = value;
                }
                context.PopParent();
                setter0 = setter0Host;
                style1.Setters.Add(setter0);
            }
            // Popping the base style before adding it leaves only the collection on the stack when
            // the next style begins.
            context.PopParent();
            root.Add(style1);
            var style5 = new global::Avalonia.Styling.Style()
            {
                // Template() moves the selector from the TabControl into the controls of its
                // template, and OfType together with Name narrow it to the part of type Underline
                // named "Underline". A TabControl whose template has no such part is not changed
                // by this style.
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).Template().OfType(typeof(global::Avalonia.ExtendedToolkit.Controls.Underline)).Name("Underline"),
            };
            var style5Host = style5;
            // This style is pushed, unlike the placement styles further down, because its setter
            // builds a binding and a static resource lookup that both use the parent stack.
            context.PushParent(style5Host);
            {
                var setter0 = new global::Avalonia.Styling.Setter();
                var setter0Host = setter0;
                context.PushParent(setter0Host);
                {
                    setter0Host.Property = global::Avalonia.Visual.IsVisibleProperty;
                }
                {
                    // A reflection binding resolves its source by reflection when it is applied,
                    // not through a path checked at build time.
                    var extension = new global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension();
                    var extensionHost = extension;
                    context.PushParent(extensionHost);
                    // FindAncestor walks up from the underline to the nearest TabControl. No Path
                    // is set, so the binding source is that TabControl itself, and that is the
                    // value the converter receives.
                    extensionHost.RelativeSource = new global::Avalonia.Data.RelativeSource(global::Avalonia.Data.RelativeSourceMode.FindAncestor) { AncestorType = typeof(global::Avalonia.Controls.TabControl) };
                    // The static resource is resolved right now, inside this method, by searching
                    // the parent stack for the key registered at the top. The target name
                    // "Converter" is set only for that call.
                    context.ProvideTargetProperty = "Converter";
                    extensionHost.Converter = (global::Avalonia.Data.Converters.IValueConverter)new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension(@"UnderlinedTypeToBoolConverter").ProvideValue((global::System.IServiceProvider)context);
                    context.ProvideTargetProperty = null;
                    // The TabPanel member of UnderlinedType goes to the converter with every
                    // conversion. The converter's result for the TabControl and this parameter
                    // becomes the underline's IsVisible.
                    extensionHost.ConverterParameter = global::Avalonia.ExtendedToolkit.Controls.UnderlinedType.TabPanel;
                    // The binding extension is popped before its own ProvideValue, so during that
                    // call the setter is again the nearest parent.
                    context.PopParent();
                    context.ProvideTargetProperty = "Value";
                    // The binding returned here becomes the setter's value. It is evaluated for
                    // each Underline the style matches, not once for the whole collection.
                    var value = extension.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    setter0Host.Value = value;
                }
                context.PopParent();
                setter0 = setter0Host;
                style5.Setters.Add(setter0);
            }
            context.PopParent();
            // Styles are added to the root in this order, so the base style and the underline
            // binding come before every placement-specific style.
            root.Add(style5);
            var style9 = new global::Avalonia.Styling.Style()
            {
                // From here on, each selector puts a PropertyEquals test on TabStripPlacement
                // before entering the template. The style applies only while the placement equals
                // the given Dock value and stops applying when the placement changes. These styles
                // hold only constant values, so neither they nor their setters are pushed on the
                // parent stack.
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Bottom).Template().OfType(typeof(global::Avalonia.Controls.Border)).Name("ContentPanel"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    // With Bottom placement the content border moves to row 0 and the header grid
                    // to row 1, so the tabs sit below the content.
                    Property = global::Avalonia.Controls.Grid.RowProperty,
                    Value = 0
                };
                style9.Setters.Add(setter0);
            }
            root.Add(style9);
            var style13 = new global::Avalonia.Styling.Style()
            {
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Bottom).Template().OfType(typeof(global::Avalonia.Controls.Grid)).Name("HeaderPanelGrid"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.Grid.RowProperty,
                    Value = 1
                };
                style13.Setters.Add(setter0);
            }
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    // Thickness.Parse reads "2 0 2 2" as left 2, top 0, right 2, bottom 2, which
                    // leaves no gap on the header grid's top edge.
                    Property = global::Avalonia.Layout.Layoutable.MarginProperty,
                    Value = global::Avalonia.Thickness.Parse("2 0 2 2")
                };
                style13.Setters.Add(setter0);
            }
            root.Add(style13);
            var style17 = new global::Avalonia.Styling.Style()
            {
                // The two row definitions are found as named template parts of type
                // RowDefinitionExt, so the template must use these names for the sizes to take
                // effect.
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Bottom).Template().OfType(typeof(global::Avalonia.ExtendedToolkit.RowDefinitionExt)).Name("RowDefinition0"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    // Row 0 gets "*" and row 1 gets "Auto", so the content row takes whatever the
                    // header row leaves. For example, in a control 300 high whose header needs 30
                    // with its margin, row 1 is 30 and row 0 is 270.
                    Property = global::Avalonia.Controls.RowDefinition.HeightProperty,
                    Value = global::Avalonia.Controls.GridLength.Parse("*")
                };
                style17.Setters.Add(setter0);
            }
            root.Add(style17);
            var style21 = new global::Avalonia.Styling.Style()
            {
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Bottom).Template().OfType(typeof(global::Avalonia.ExtendedToolkit.RowDefinitionExt)).Name("RowDefinition1"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.RowDefinition.HeightProperty,
                    Value = global::Avalonia.Controls.GridLength.Parse("Auto")
                };
                style21.Setters.Add(setter0);
            }
            root.Add(style21);
            var style25 = new global::Avalonia.Styling.Style()
            {
                // The Underline part is matched again, this time only under Bottom placement. It
                // sets Placement and leaves the IsVisible binding from the earlier style in place.
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Bottom).Template().OfType(typeof(global::Avalonia.ExtendedToolkit.Controls.Underline)).Name("Underline"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    // Bottom placement gives the underline the Top edge. Left and Right placement
                    // below swap in the same way, to Right and to Left.
                    Property = global::Avalonia.ExtendedToolkit.Controls.Underline.PlacementProperty,
                    Value = global::Avalonia.Controls.Dock.Top
                };
                style25.Setters.Add(setter0);
            }
            root.Add(style25);
            var style29 = new global::Avalonia.Styling.Style()
            {
                // With Left placement the layout turns sideways: column definitions now decide the
                // sizes instead of row definitions.
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Left).Template().OfType(typeof(global::Avalonia.ExtendedToolkit.ColumnDefinitionExt)).Name("ColumnDefinition0"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    // Column 0 is "Auto" for the header and column 1 is "*" for the content. In a
                    // control 400 wide whose header needs 100, the content gets 300.
                    Property = global::Avalonia.Controls.ColumnDefinition.WidthProperty,
                    Value = global::Avalonia.Controls.GridLength.Parse("Auto")
                };
                style29.Setters.Add(setter0);
            }
            root.Add(style29);
            var style33 = new global::Avalonia.Styling.Style()
            {
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Left).Template().OfType(typeof(global::Avalonia.ExtendedToolkit.ColumnDefinitionExt)).Name("ColumnDefinition1"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.ColumnDefinition.WidthProperty,
                    Value = global::Avalonia.Controls.GridLength.Parse("*")
                };
                style33.Setters.Add(setter0);
            }
            root.Add(style33);
            var style37 = new global::Avalonia.Styling.Style()
            {
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Left).Template().OfType(typeof(global::Avalonia.Controls.Border)).Name("ContentPanel"),
            };
            {
                // The content border goes to column 1 and row 0. Both setters share one block, and
                // the variable is reused for the second.
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.Grid.ColumnProperty,
                    Value = 1
                };
                style37.Setters.Add(setter0);
                // Reassigning the variable only changes what it refers to. The first setter is
                // already in the style and stays there.
                setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.Grid.RowProperty,
                    Value = 0
                };
                style37.Setters.Add(setter0);
            }
            root.Add(style37);
            var style41 = new global::Avalonia.Styling.Style()
            {
                // The header grid goes to column 0 and row 0, beside the content instead of above
                // or below it.
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Left).Template().OfType(typeof(global::Avalonia.Controls.Grid)).Name("HeaderPanelGrid"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.Grid.ColumnProperty,
                    Value = 0
                };
                style41.Setters.Add(setter0);
            }
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.Grid.RowProperty,
                    Value = 0
                };
                style41.Setters.Add(setter0);
            }
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    // "2 2 0 2" is left 2, top 2, right 0, bottom 2, so the header grid has no gap
                    // on its right edge, the side where the content column sits.
                    Property = global::Avalonia.Layout.Layoutable.MarginProperty,
                    Value = global::Avalonia.Thickness.Parse("2 2 0 2")
                };
                style41.Setters.Add(setter0);
            }
            root.Add(style41);
            var style45 = new global::Avalonia.Styling.Style()
            {
                // The rows are still styled for side placement, because the same template grid
                // also has two rows.
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Left).Template().OfType(typeof(global::Avalonia.ExtendedToolkit.RowDefinitionExt)).Name("RowDefinition0"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.RowDefinition.HeightProperty,
                    Value = global::Avalonia.Controls.GridLength.Parse("*")
                };
                style45.Setters.Add(setter0);
            }
            root.Add(style45);
            var style49 = new global::Avalonia.Styling.Style()
            {
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Left).Template().OfType(typeof(global::Avalonia.ExtendedToolkit.RowDefinitionExt)).Name("RowDefinition1"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    // "0" is an absolute zero height. Row 1 takes no space, so header and content,
                    // both put in row 0, fill the full height.
                    Property = global::Avalonia.Controls.RowDefinition.HeightProperty,
                    Value = global::Avalonia.Controls.GridLength.Parse("0")
                };
                style49.Setters.Add(setter0);
            }
            root.Add(style49);
            var style53 = new global::Avalonia.Styling.Style()
            {
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Left).Template().OfType(typeof(global::Avalonia.ExtendedToolkit.Controls.Underline)).Name("Underline"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    // Left placement gives the underline the Right edge.
                    Property = global::Avalonia.ExtendedToolkit.Controls.Underline.PlacementProperty,
                    Value = global::Avalonia.Controls.Dock.Right
                };
                style53.Setters.Add(setter0);
            }
            root.Add(style53);
            var style57 = new global::Avalonia.Styling.Style()
            {
                // Right placement mirrors Left: column 0 "*" holds the content and column 1 "Auto"
                // holds the header.
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Right).Template().OfType(typeof(global::Avalonia.ExtendedToolkit.ColumnDefinitionExt)).Name("ColumnDefinition0"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.ColumnDefinition.WidthProperty,
                    Value = global::Avalonia.Controls.GridLength.Parse("*")
                };
                style57.Setters.Add(setter0);
            }
            root.Add(style57);
            var style61 = new global::Avalonia.Styling.Style()
            {
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Right).Template().OfType(typeof(global::Avalonia.ExtendedToolkit.ColumnDefinitionExt)).Name("ColumnDefinition1"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.ColumnDefinition.WidthProperty,
                    Value = global::Avalonia.Controls.GridLength.Parse("Auto")
                };
                style61.Setters.Add(setter0);
            }
            root.Add(style61);
            var style65 = new global::Avalonia.Styling.Style()
            {
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Right).Template().OfType(typeof(global::Avalonia.Controls.Border)).Name("ContentPanel"),
            };
            {
                // The content moves to column 0 and row 0, to the left of the header column.
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.Grid.ColumnProperty,
                    Value = 0
                };
                style65.Setters.Add(setter0);
                setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.Grid.RowProperty,
                    Value = 0
                };
                style65.Setters.Add(setter0);
            }
            root.Add(style65);
            var style69 = new global::Avalonia.Styling.Style()
            {
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Right).Template().OfType(typeof(global::Avalonia.Controls.Grid)).Name("HeaderPanelGrid"),
            };
            {
                // The header grid moves to column 1 and row 0.
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.Grid.ColumnProperty,
                    Value = 1
                };
                style69.Setters.Add(setter0);
            }
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.Grid.RowProperty,
                    Value = 0
                };
                style69.Setters.Add(setter0);
            }
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    // "0 2 2 2" is left 0, top 2, right 2, bottom 2, which drops the margin on the
                    // edge that faces the content column.
                    Property = global::Avalonia.Layout.Layoutable.MarginProperty,
                    Value = global::Avalonia.Thickness.Parse("0 2 2 2")
                };
                style69.Setters.Add(setter0);
            }
            root.Add(style69);
            var style73 = new global::Avalonia.Styling.Style()
            {
                // The row sizes here are the same as for Left: "*" for row 0 and an absolute zero
                // for row 1.
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Right).Template().OfType(typeof(global::Avalonia.ExtendedToolkit.RowDefinitionExt)).Name("RowDefinition0"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    Property = global::Avalonia.Controls.RowDefinition.HeightProperty,
                    Value = global::Avalonia.Controls.GridLength.Parse("*")
                };
                style73.Setters.Add(setter0);
            }
            root.Add(style73);
            var style77 = new global::Avalonia.Styling.Style()
            {
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Right).Template().OfType(typeof(global::Avalonia.ExtendedToolkit.RowDefinitionExt)).Name("RowDefinition1"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    // The zero height collapses row 1, as it does for Left placement.
                    Property = global::Avalonia.Controls.RowDefinition.HeightProperty,
                    Value = global::Avalonia.Controls.GridLength.Parse("0")
                };
                style77.Setters.Add(setter0);
            }
            root.Add(style77);
            var style80 = new global::Avalonia.Styling.Style()
            {
                Selector = ((global::Avalonia.Styling.Selector)(null)).OfType(typeof(global::Avalonia.Controls.TabControl)).PropertyEquals(global::Avalonia.Controls.TabControl.TabStripPlacementProperty, global::Avalonia.Controls.Dock.Right).Template().OfType(typeof(global::Avalonia.ExtendedToolkit.Controls.Underline)).Name("Underline"),
            };
            {
                var setter0 = new global::Avalonia.Styling.Setter()
                {
                    // Right placement gives the underline the Left edge.
                    Property = global::Avalonia.ExtendedToolkit.Controls.Underline.PlacementProperty,
                    Value = global::Avalonia.Controls.Dock.Left
                };
                style80.Setters.Add(setter0);
            }
            root.Add(style80);
            // This matches the push of the collection near the start. Every push in the method has
            // its pop, so the context's parent stack ends empty.
            context.PopParent();
            // The context's name scope is completed only after the last style has been added.
            context.AvaloniaNameScope.Complete();
        }
    }
}
