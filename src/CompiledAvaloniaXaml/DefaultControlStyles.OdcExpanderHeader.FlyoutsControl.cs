/*
 * Builds the default styles for OdcExpanderHeader and FlyoutsControl by adding Style objects, with
 * their selectors and setters, to a Styles collection the caller supplies. Each Populate method
 * creates a XamlIlContext.Context rooted at that collection. It pushes a parent onto the context's
 * parent stack before any markup extension, converter or template factory is used under it, and
 * pops that parent afterwards. At the end it completes the context's name scope. The Create
 * methods allocate an empty Styles collection and pass it to the matching Populate method. Control
 * templates are handed to a deferred factory as Build delegates rather than built here.
 */
using System;
using System.Linq;

namespace CompiledAvaloniaXaml
{
    partial class DefaultControlStyles
    {
        /// <summary>
        /// Appends five styles to styles, after anything it already holds: a base style for the
        /// header itself, then four styles that reach into its template to reach the Ellipse named
        /// circle or the Path named path.
        /// </summary>
        static public void PopulateExpanderHeaderStyles(global::System.IServiceProvider serviceProvider, global::Avalonia.Styling.Styles styles)
        {   
            // The context gets the namespace info object and a resource URI for the source markup,
            // and it is the IServiceProvider passed to every ProvideValue call below.
            var ctx = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(serviceProvider, new object[] { OdcExpanderHeaderNamespaceInfo.Singleton }, "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/ExplorerBar/OdcExpanderHeader.xaml");
            // Both roots point at the caller's collection, so anything that asks the context for
            // its root during this method gets that collection.
            ctx.RootObject = styles;
            ctx.IntermediateRoot = styles;
            var parent_0 = styles;
            // The collection is the bottom of the parent stack and is popped only after all five
            // styles are added, just before the name scope is handled.
            ctx.PushParent(parent_0);
            var parent_1 = parent_0;
            var parent_2 = parent_0;
            // The base style has no condition beyond the control type; parent_4, parent_5 and
            // parent_9 are all this same Style, and its setters are added through parent_9.
            var obj = new global::Avalonia.Styling.Style();
            var parent_3 = obj;
            ctx.PushParent(parent_3);
            // OfType with a null previous selector matches the exact type only, so classes derived
            // from OdcExpanderHeader are not matched by this style.
            parent_3.@Selector = global::Avalonia.Styling.Selectors.OfType(default(global::Avalonia.Styling.Selector),typeof(global::Avalonia.ExtendedToolkit.Controls.OdcExpanderHeader));
            var parent_4 = parent_3;
            var parent_5 = parent_3;
            var parent_9 = parent_5;
            {
                var obj1 = new Avalonia.Styling.Setter{};
                obj1.@Property=global::Avalonia.ExtendedToolkit.Controls.OdcExpanderHeader.CollapseGeometryProperty;
                // The path markup is parsed once, when the style is built, not each time the style
                // is applied.
                obj1.@Value=global::Avalonia.Media.Geometry.Parse("M0.5,0.5 L4.0,4.0 7.5,0.5 M0.5,4.5 L4.0,8.0 7.5,4.5");
                parent_9.Setters.Add(obj1);
            }
            {
                var obj2 = new Avalonia.Styling.Setter{};
                obj2.@Property=global::Avalonia.ExtendedToolkit.Controls.OdcExpanderHeader.CornerRadiusProperty;
                // CornerRadius values go top-left, top-right, bottom-right, bottom-left, so
                // 8,8,0,0 rounds only the two top corners.
                obj2.@Value=global::Avalonia.CornerRadius.Parse("8,8,0,0");
                parent_9.Setters.Add(obj2);
            }
            var obj3 = new global::Avalonia.Styling.Setter();
            var parent_7 = obj3;
            // The setter is pushed so the dynamic resource extension sees it as its immediate
            // parent, and it is popped right after Value is assigned so the stack is balanced
            // before the next setter.
            ctx.PushParent(parent_7);
            parent_7.@Property=global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty;
            var parent_8 = parent_7;
            // The key is resolved when the style is applied, and the returned value follows that
            // resource, so a later change to the brush under this key reaches the header.
            var obj4 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("OdcExpanderHeader.Brushes.Border");
            // The target property name is set only for the duration of ProvideValue and reset to
            // null afterwards, so a later extension never sees a stale name.
            ctx.ProvideTargetProperty = "Value";
            parent_8.@Value = obj4.ProvideValue(ctx);
            ctx.ProvideTargetProperty = null;
            ;
            ctx.PopParent();
            parent_9.Setters.Add(obj3);
            {
                var obj5 = new Avalonia.Styling.Setter{};
                obj5.@Property=global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty;
                // A single number gives a uniform thickness of 1 on all four sides.
                obj5.@Value=global::Avalonia.Thickness.Parse("1");
                parent_9.Setters.Add(obj5);
            }
            var obj6 = new global::Avalonia.Styling.Setter();
            var parent_10 = obj6;
            ctx.PushParent(parent_10);
            parent_10.@Property=global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
            var parent_11 = parent_10;
            var obj7 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("OdcExpanderHeader.Brushes.Foreground");
            ctx.ProvideTargetProperty = "Value";
            parent_11.@Value = obj7.ProvideValue(ctx);
            ctx.ProvideTargetProperty = null;
            ;
            ctx.PopParent();
            parent_9.Setters.Add(obj6);
            {
                var obj8 = new Avalonia.Styling.Setter{};
                obj8.@Property=global::Avalonia.Layout.Layoutable.HeightProperty;
                // Written as 24.0 so the boxed value is a double, matching the type of
                // HeightProperty.
                obj8.@Value=24.0;
                parent_9.Setters.Add(obj8);
            }
            var obj9 = new global::Avalonia.Styling.Setter();
            var parent_12 = obj9;
            ctx.PushParent(parent_12);
            parent_12.@Property=global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
            var parent_13 = parent_12;
            var obj10 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("OdcExpanderHeader.Brushes.Background");
            ctx.ProvideTargetProperty = "Value";
            parent_13.@Value = obj10.ProvideValue(ctx);
            ctx.ProvideTargetProperty = null;
            ;
            ctx.PopParent();
            parent_9.Setters.Add(obj9);
            var obj11 = new global::Avalonia.Styling.Setter();
            var parent_14 = obj11;
            ctx.PushParent(parent_14);
            parent_14.@Property=global::Avalonia.ExtendedToolkit.Controls.OdcExpanderHeader.CircleButtonStrokeProperty;
            var parent_15 = parent_14;
            var obj12 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("OdcExpanderHeader.Brushes.Ellipse.Stroke");
            ctx.ProvideTargetProperty = "Value";
            parent_15.@Value = obj12.ProvideValue(ctx);
            ctx.ProvideTargetProperty = null;
            ;
            ctx.PopParent();
            parent_9.Setters.Add(obj11);
            var obj13 = new global::Avalonia.Styling.Setter();
            var parent_16 = obj13;
            ctx.PushParent(parent_16);
            parent_16.@Property=global::Avalonia.ExtendedToolkit.Controls.OdcExpanderHeader.CircleButtonFillProperty;
            var parent_17 = parent_16;
            var obj14 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("OdcExpanderHeader.Brushes.Ellipse.Fill");
            ctx.ProvideTargetProperty = "Value";
            parent_17.@Value = obj14.ProvideValue(ctx);
            ctx.ProvideTargetProperty = null;
            ;
            ctx.PopParent();
            parent_9.Setters.Add(obj13);
            // Unlike the other brushes, this key does not begin with OdcExpanderHeader.
            var obj15 = new global::Avalonia.Styling.Setter();
            var parent_18 = obj15;
            ctx.PushParent(parent_18);
            parent_18.@Property=global::Avalonia.ExtendedToolkit.Controls.OdcExpanderHeader.CircleButtonForegroundProperty;
            var parent_19 = parent_18;
            var obj16 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Odc.Brushes.Foreground");
            ctx.ProvideTargetProperty = "Value";
            parent_19.@Value = obj16.ProvideValue(ctx);
            ctx.ProvideTargetProperty = null;
            ;
            ctx.PopParent();
            parent_9.Setters.Add(obj15);
            var obj17 = new global::Avalonia.Styling.Setter();
            var parent_20 = obj17;
            ctx.PushParent(parent_20);
            // Setting the Template gives each matched header the visual tree built by
            // ExpanderHeaderControlTemplate.Build, which the later styles select into by the names
            // circle and path.
            parent_20.@Property=global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
            {
                var obj18 = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate{};
                var parent_21 = obj18;
                // The template stays on the parent stack while the deferred factory is created;
                // Build runs later, when the template is applied to a header, not during this
                // method.
                ctx.PushParent(parent_21);
                // ControlTemplate.Content
                parent_21.@Content =
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.
                        XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(
                            new global::System.Func<global::System.IServiceProvider, object>(ExpanderHeaderControlTemplate.Build), ctx);
            ctx.PopParent();
            parent_20.@Value=obj18;
            }
            ctx.PopParent();
            parent_9.Setters.Add(obj17);
            ctx.PopParent();
            // The base style is added to the collection before the four template styles.
            parent_2.Add(obj);
            var parent_22 = parent_1;
            var obj19 = new global::Avalonia.Styling.Style();
            // Matches the Ellipse named circle inside the template of a header whose ShowEllipse
            // is false and hides it; the property test comes before Template, so it checks the
            // header, not the ellipse.
            obj19.@Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.OfType(default(global::Avalonia.Styling.Selector),typeof(global::Avalonia.ExtendedToolkit.Controls.OdcExpanderHeader)),global::Avalonia.ExtendedToolkit.Controls.OdcExpanderHeader.ShowEllipseProperty,false)),typeof(global::Avalonia.Controls.Shapes.Ellipse)),"circle");
            // This style is not pushed onto the parent stack because its only setter has a literal
            // value and uses no context.
            var parent_23 = obj19;
            {
                var obj20 = new Avalonia.Styling.Setter{};
                obj20.@Property=global::Avalonia.Visual.IsVisibleProperty;
                obj20.@Value=false;
                parent_23.Setters.Add(obj20);
            }
            parent_22.Add(obj19);
            var parent_25 = parent_1;
            var obj21 = new global::Avalonia.Styling.Style();
            var parent_26 = obj21;
            ctx.PushParent(parent_26);
            // The pseudo-class test sits on the header, so hovering anywhere over the header, not
            // only over the circle, changes the circle's fill.
            parent_26.@Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(default(global::Avalonia.Styling.Selector),typeof(global::Avalonia.ExtendedToolkit.Controls.OdcExpanderHeader)),":pointerover")),typeof(global::Avalonia.Controls.Shapes.Ellipse)),"circle");
            var parent_27 = parent_26;
            var parent_28 = parent_26;
            var parent_29 = parent_28;
            var obj22 = new global::Avalonia.Styling.Setter();
            var parent_30 = obj22;
            ctx.PushParent(parent_30);
            parent_30.@Property=global::Avalonia.Controls.Shapes.Shape.FillProperty;
            var parent_31 = parent_30;
            // The reflection binding resolves the CircleButtonFill path by name at runtime, so a
            // misspelt path is not caught when the style is built.
            var obj23 = new global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension();
            var parent_32 = obj23;
            ctx.PushParent(parent_32);
            var parent_33 = parent_32;
            var parent_34 = parent_32;
            // TemplatedParent mode makes the binding source the header whose template contains the
            // ellipse, so the fill follows that header's CircleButtonFill, which the base style
            // sets from a dynamic resource.
            var obj24 = new global::Avalonia.Markup.Xaml.MarkupExtensions.RelativeSourceExtension(global::Avalonia.Data.RelativeSourceMode.@TemplatedParent);
            ctx.ProvideTargetProperty = "RelativeSource";
            // RelativeSource is provided while the binding extension is on top of the parent
            // stack; it is popped before the binding itself is provided to the setter.
            parent_34.@RelativeSource = obj24.ProvideValue(ctx);
            ctx.ProvideTargetProperty = null;
            ;
            parent_33.@Path = "CircleButtonFill";
            ctx.PopParent();
            ctx.ProvideTargetProperty = "Value";
            parent_31.@Value = obj23.ProvideValue(ctx);
            ctx.ProvideTargetProperty = null;
            ;
            ctx.PopParent();
            parent_29.Setters.Add(obj22);
            ctx.PopParent();
            parent_25.Add(obj21);
            var parent_38 = parent_1;
            var obj25 = new global::Avalonia.Styling.Style();
            var parent_39 = obj25;
            ctx.PushParent(parent_39);
            // Both property tests apply to the header: the style matches only when its
            // ToggleButton.IsChecked value is true and HasExpandGeometry is true.
            parent_39.@Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.OfType(default(global::Avalonia.Styling.Selector),typeof(global::Avalonia.ExtendedToolkit.Controls.OdcExpanderHeader)),global::Avalonia.Controls.Primitives.ToggleButton.IsCheckedProperty,true),global::Avalonia.ExtendedToolkit.Controls.OdcExpanderHeader.HasExpandGeometryProperty,true)),typeof(global::Avalonia.Controls.Shapes.Path)),"path");
            var parent_40 = parent_39;
            var parent_41 = parent_39;
            var parent_42 = parent_41;
            var obj26 = new global::Avalonia.Styling.Setter();
            var parent_43 = obj26;
            ctx.PushParent(parent_43);
            // While both conditions hold, the path's Data follows the header's ExpandGeometry;
            // when either is false, no style here sets Data.
            parent_43.@Property=global::Avalonia.Controls.Shapes.Path.DataProperty;
            var parent_44 = parent_43;
            var obj27 = new global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension();
            var parent_45 = obj27;
            ctx.PushParent(parent_45);
            var parent_46 = parent_45;
            var parent_47 = parent_45;
            var obj28 = new global::Avalonia.Markup.Xaml.MarkupExtensions.RelativeSourceExtension(global::Avalonia.Data.RelativeSourceMode.@TemplatedParent);
            ctx.ProvideTargetProperty = "RelativeSource";
            parent_47.@RelativeSource = obj28.ProvideValue(ctx);
            ctx.ProvideTargetProperty = null;
            ;
            parent_46.@Path = "ExpandGeometry";
            ctx.PopParent();
            ctx.ProvideTargetProperty = "Value";
            parent_44.@Value = obj27.ProvideValue(ctx);
            ctx.ProvideTargetProperty = null;
            ;
            ctx.PopParent();
            parent_42.Setters.Add(obj26);
            ctx.PopParent();
            parent_38.Add(obj25);
            var parent_48 = parent_1;
            var obj29 = new global::Avalonia.Styling.Style();
            // Matches whenever IsChecked is true, whatever HasExpandGeometry is. A checked header
            // with HasExpandGeometry true matches both this style and the previous one, so its
            // path shows ExpandGeometry rotated by 180 degrees.
            obj29.@Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.OfType(default(global::Avalonia.Styling.Selector),typeof(global::Avalonia.ExtendedToolkit.Controls.OdcExpanderHeader)),global::Avalonia.Controls.Primitives.ToggleButton.IsCheckedProperty,true)),typeof(global::Avalonia.Controls.Shapes.Path)),"path");
            var parent_49 = obj29;
            {
                var obj30 = new Avalonia.Styling.Setter{};
                obj30.@Property=global::Avalonia.Visual.RenderTransformProperty;
                {
                    // The rotation is about RenderTransformOrigin, which defaults to the element's
                    // centre, so the path flips in place.
                    var obj31 = new global::Avalonia.Media.RotateTransform{};
                    obj31.@Angle=180.0;
                    obj30.@Value=obj31;
                }
                parent_49.Setters.Add(obj30);
            }
            parent_48.Add(obj29);
            // Pops the collection, which leaves the parent stack as it was when the context was
            // created.
            ctx.PopParent();
            global::Avalonia.StyledElement target;
            // A name scope is attached only when the root is a StyledElement; Complete then closes
            // the scope so no further names can be registered in it.
            if((target=(object)parent_0 as global::Avalonia.StyledElement)!=null) global::Avalonia.Controls.NameScope.SetNameScope(target, ctx.AvaloniaNameScope);
            ctx.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Returns a new collection holding only the five header styles.
        /// </summary>
        static public global::Avalonia.Styling.Styles CreateExpanderHeaderStyles(global::System.IServiceProvider serviceProvider)
        {   var obj = new global::Avalonia.Styling.Styles();
            PopulateExpanderHeaderStyles(serviceProvider, obj);
            return obj;
        }
        /// <summary>
        /// Has the same body as CreateExpanderHeaderStyles, so each call returns a separate but
        /// equivalent collection.
        /// </summary>
        static public global::Avalonia.Styling.Styles CreateExpanderHeaderStylesFromProvider(global::System.IServiceProvider serviceProvider)
        {   var obj = new global::Avalonia.Styling.Styles();
            PopulateExpanderHeaderStyles(serviceProvider, obj);
            return obj;
        }
        /// <summary>
        /// Appends one style for FlyoutsControl with seven setters: Focusable, Background, Width,
        /// Height, IsVisible, ItemsPanel and Template.
        /// </summary>
        static public void PopulateFlyoutsControlStyles(global::System.IServiceProvider serviceProvider, global::Avalonia.Styling.Styles styles)
        {   
            var ctx = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(serviceProvider, new object[] { FlyoutsControlNamespaceInfo.Singleton }, "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/FlyoutsControl.xaml");
            ctx.RootObject = styles;
            ctx.IntermediateRoot = styles;
            var parent_0 = styles;
            ctx.PushParent(parent_0);
            var parent_1 = parent_0;
            var obj = new global::Avalonia.Styling.Style();
            var parent_2 = obj;
            ctx.PushParent(parent_2);
            // This is an exact-type match, so types derived from FlyoutsControl do not pick up
            // this style.
            parent_2.@Selector = global::Avalonia.Styling.Selectors.OfType(default(global::Avalonia.Styling.Selector),typeof(global::Avalonia.ExtendedToolkit.Controls.FlyoutsControl));
            var parent_3 = parent_2;
            var parent_4 = parent_2;
            var parent_5 = parent_4;
            {
                var obj1 = new Avalonia.Styling.Setter{};
                obj1.@Property=
                    global::Avalonia.Input.InputElement.FocusableProperty;
                // This only stops the control itself from taking focus; this style does not change
                // the Focusable value of its items.
                obj1.@Value=false;
                parent_5.Setters.Add(obj1);
            }
            var obj2 = new global::Avalonia.Styling.Setter();
            var parent_6 = obj2;
            ctx.PushParent(parent_6);
            parent_6.@Property=global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
            // The colour name is converted to a brush with the invariant culture, and ctx is
            // passed as the converter's context, which is why the setter is pushed around this
            // call.
            parent_6.@Value=(global::Avalonia.Media.IBrush)new global::Avalonia.Media.BrushConverter().ConvertFrom(ctx,global::System.Globalization.CultureInfo.InvariantCulture,"AliceBlue")
;
            ctx.PopParent();
            parent_5.Setters.Add(obj2);
            {
                var obj3 = new Avalonia.Styling.Setter{};
                obj3.@Property=global::Avalonia.Layout.Layoutable.WidthProperty;
                // Width and Height are both fixed at 300.0; a local value set on a control
                // overrides a style setter.
                obj3.@Value=300.0;
                parent_5.Setters.Add(obj3);
            }
            {
                var obj4 = new Avalonia.Styling.Setter{};
                obj4.@Property=global::Avalonia.Layout.Layoutable.HeightProperty;
                obj4.@Value=300.0;
                parent_5.Setters.Add(obj4);
            }
            {
                var obj5 = new Avalonia.Styling.Setter{};
                obj5.@Property=global::Avalonia.Visual.IsVisibleProperty;
                obj5.@Value=true;
                parent_5.Setters.Add(obj5);
            }
            {
                var obj6 = new Avalonia.Styling.Setter{};
                obj6.@Property=global::Avalonia.Controls.ItemsControl.ItemsPanelProperty;
                {
                    // The items panel is built later by FlyoutsItemsPanelTemplate.Build, through
                    // the same deferred factory used for control templates.
                    var obj7 = new global::Avalonia.Markup.Xaml.Templates.ItemsPanelTemplate{};
                    // ControlTemplate.Content
                        obj7.@Content = 
                            global::Avalonia.Markup.Xaml.XamlIl.Runtime.
                                XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(
                                    new global::System.Func<global::System.IServiceProvider, object>(FlyoutsItemsPanelTemplate.Build), ctx);
                    obj6.@Value=obj7;
                }
                parent_5.Setters.Add(obj6);
            }
            // This setter and its template are not pushed onto the parent stack, although the
            // factory still receives ctx.
            var obj8 = new global::Avalonia.Styling.Setter();
            obj8.@Property=global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
            {
                var obj9 = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate{};
                // ControlTemplate.Content
                obj9.@Content =
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.
                        XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(
                            new global::System.Func<global::System.IServiceProvider, object>(FlyoutsControlTemplate.Build), ctx);
            obj8.@Value=obj9;
            }
            parent_5.Setters.Add(obj8);
            // Pops the style; the next pop removes the collection that was pushed first.
            ctx.PopParent();
            parent_1.Add(obj);
            ctx.PopParent();
            global::Avalonia.StyledElement target;
            if((target=(object)parent_0 as global::Avalonia.StyledElement)!=null) global::Avalonia.Controls.NameScope.SetNameScope(target, ctx.AvaloniaNameScope);
            ctx.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Returns a new collection holding only the single FlyoutsControl style.
        /// </summary>
        static public global::Avalonia.Styling.Styles CreateFlyoutsControlStyles(global::System.IServiceProvider serviceProvider)
        {   var obj = new global::Avalonia.Styling.Styles();
            PopulateFlyoutsControlStyles(serviceProvider, obj);
            return obj;
        }
    }
}
