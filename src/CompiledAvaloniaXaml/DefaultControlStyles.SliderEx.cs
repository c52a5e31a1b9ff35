/*
 * Registers the default look of the extended slider in a `Styles` collection: shared size and
 * converter resources, thumb and track-button templates, a base style, one style per orientation,
 * and per-state colour overrides. It builds each `Style` in code through a XamlIl context whose
 * parent stack mirrors the nesting of style, setter and markup extension. Begin/End helpers and
 * the setter factories each push onto that stack and pop off it in pairs, so the stack is back at
 * the root when `PopulateSliderExStyles` finishes. The state overrides do not hold colours
 * themselves. They bind template parts to `SliderHelper` attached properties on the templated
 * slider, and the base style fills those properties from dynamic brush resources.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;
using DoubleToGridLengthConverter = Avalonia.ExtendedToolkit.Converters.DoubleToGridLengthConverter;
using MetroThumb = Avalonia.ExtendedToolkit.Controls.MetroThumb;
using SliderEx = Avalonia.Controlz.Controls.SliderEx;
using SliderHelper = Avalonia.ExtendedToolkit.Controls.SliderHelper;
using TickBar = Avalonia.Controlz.Controls.TickBar;
using TickPlacement = Avalonia.Controlz.Controls.TickPlacement;

namespace CompiledAvaloniaXaml
{
    internal partial class DefaultControlStyles
    {
        public static void PopulateSliderExStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // The namespace info object is handed to the context so that prefixed names, such as
            // the `Controls:` prefix in the binding paths below, can be resolved. The string
            // argument identifies the resource these styles belong to.
            XamlIlContext.Context<Styles> context = new XamlIlContext.Context<Styles>(serviceProvider, new object[]{
            SliderExNamespaceInfo.Singleton
            }, @"avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.SliderEx.xaml");
            // Root and intermediate root both point at the target collection, and pushing it as
            // the first parent makes it the outermost object seen by markup extensions evaluated
            // later.
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            // Thumb sizes are stored as doubles under fixed keys. The horizontal thumb is 16 high
            // and 10 wide, and the vertical one swaps them to 16 wide and 10 high, so both
            // orientations keep the long side across the track.
            styles.Resources.Add("MahApps.Sizes.Slider.HorizontalThumb.Height", 16d);
            styles.Resources.Add("MahApps.Sizes.Slider.HorizontalThumb.Width", 10d);
            styles.Resources.Add("MahApps.Sizes.Slider.VerticalThumb.Width", 16d);
            styles.Resources.Add("MahApps.Sizes.Slider.VerticalThumb.Height", 10d);
            // One converter instance is shared by every consumer that looks it up by this key.
            styles.Resources.Add("DoubleToGridLengthConverter", new DoubleToGridLengthConverter());

            Style metroThumbStyle = new Style();
            // Matches only `MetroThumb` controls that carry the `Slider` class, so other thumbs
            // keep their own look.
            metroThumbStyle.Selector = Selectors.Class(Selectors.OfType(null, typeof(MetroThumb)), "Slider");
            metroThumbStyle.Setters.Add(new Setter(TemplatedControl.BorderThicknessProperty, Thickness.Parse("0")));
            // Passes `false`, so the thumb template setter is built without pushing itself or its
            // template onto the parent stack, unlike the orientation templates further down.
            metroThumbStyle.Setters.Add(CreateSliderTemplateSetter(context, SliderExThumbTemplate.Build, false));
            styles.Add(metroThumbStyle);

            // Four `RepeatButton` track styles are keyed by class name. Only `VerticalTrackValue`
            // gets a Foreground resource; the other three pass null and keep whatever Foreground
            // the state styles or the button supply.
            AddSliderTrackStyle(context, styles, "HorizontalTrack", null, SliderExHorizontalTrackTemplate.Build);
            AddSliderTrackStyle(context, styles, "HorizontalTrackValue", null, SliderExHorizontalTrackValueTemplate.Build);
            AddSliderTrackStyle(context, styles, "VerticalTrack", null, SliderExVerticalTrackTemplate.Build);
            AddSliderTrackStyle(context, styles, "VerticalTrackValue", "ThemeBorderLowBrush", SliderExVerticalTrackValueTemplate.Build);

            Selector sliderEx = Selectors.OfType(null, typeof(SliderEx));
            // Base style for every `SliderEx`. It is pushed as a parent until `EndSliderStyle`
            // pops it, so the dynamic resource setters below are created while this style is the
            // current parent.
            Style sliderStyle = BeginSliderStyle(context, sliderEx);
            sliderStyle.Setters.Add(CreateSliderResourceSetter(context, TemplatedControl.BorderBrushProperty, "MahApps.Brushes.Controls.Border"));
            sliderStyle.Setters.Add(new Setter(TemplatedControl.BorderThicknessProperty, Thickness.Parse("2")));
            // Each `SliderHelper` brush property is filled from a dynamic resource, so a theme
            // change updates the slider. The state styles later bind template parts to these
            // properties rather than to the resources directly.
            sliderStyle.Setters.Add(CreateSliderResourceSetter(context, SliderHelper.ThumbFillBrushProperty, "MahApps.Brushes.Gray2"));
            sliderStyle.Setters.Add(CreateSliderResourceSetter(context, SliderHelper.ThumbFillDisabledBrushProperty, "MahApps.Brushes.Gray6"));
            sliderStyle.Setters.Add(CreateSliderResourceSetter(context, SliderHelper.ThumbFillHoverBrushProperty, "MahApps.Brushes.Gray5"));
            sliderStyle.Setters.Add(CreateSliderResourceSetter(context, SliderHelper.ThumbFillPressedBrushProperty, "MahApps.Brushes.Gray2"));
            sliderStyle.Setters.Add(CreateSliderResourceSetter(context, SliderHelper.TrackFillBrushProperty, "MahApps.Brushes.Gray3"));
            sliderStyle.Setters.Add(CreateSliderResourceSetter(context, SliderHelper.TrackFillDisabledBrushProperty, "MahApps.Brushes.Gray6"));
            sliderStyle.Setters.Add(CreateSliderResourceSetter(context, SliderHelper.TrackFillHoverBrushProperty, "MahApps.Brushes.Gray3"));
            sliderStyle.Setters.Add(CreateSliderResourceSetter(context, SliderHelper.TrackFillPressedBrushProperty, "MahApps.Brushes.Gray3"));
            sliderStyle.Setters.Add(CreateSliderResourceSetter(context, SliderHelper.TrackValueFillBrushProperty, "MahApps.Brushes.Accent"));
            sliderStyle.Setters.Add(CreateSliderResourceSetter(context, SliderHelper.TrackValueFillDisabledBrushProperty, "MahApps.Brushes.Gray6"));
            sliderStyle.Setters.Add(CreateSliderResourceSetter(context, SliderHelper.TrackValueFillHoverBrushProperty, "MahApps.Brushes.Accent"));
            sliderStyle.Setters.Add(CreateSliderResourceSetter(context, SliderHelper.TrackValueFillPressedBrushProperty, "MahApps.Brushes.Accent"));
            sliderStyle.Setters.Add(CreateSliderResourceSetter(context, TemplatedControl.ForegroundProperty, "MahApps.Brushes.Gray1"));
            // Gives a default range of 0 to 100; a value set locally on the control takes
            // precedence over these style setters.
            sliderStyle.Setters.Add(new Setter(RangeBase.MaximumProperty, 100d));
            sliderStyle.Setters.Add(new Setter(RangeBase.MinimumProperty, 0d));
            EndSliderStyle(context, styles, sliderStyle);

            // Narrows the base selector to sliders whose Orientation is Horizontal. This selector
            // is reused as the root of every horizontal state selector below.
            Selector horizontal = Selectors.PropertyEquals(sliderEx, Slider.OrientationProperty, Orientation.Horizontal);
            Style horizontalStyle = BeginSliderStyle(context, horizontal);
            // The minimum size is 40 wide by 20 high; the vertical style swaps these to 20 by 40.
            horizontalStyle.Setters.Add(new Setter(Layoutable.MinWidthProperty, 40d));
            horizontalStyle.Setters.Add(new Setter(Layoutable.MinHeightProperty, 20d));
            // Only the horizontal style sets Value to 0; the vertical style has no matching
            // setter.
            horizontalStyle.Setters.Add(new Setter(RangeBase.ValueProperty, 0d));
            // Passes `true`, so the setter and its `ControlTemplate` are each pushed as parents
            // while the deferred content factory is created.
            horizontalStyle.Setters.Add(CreateSliderTemplateSetter(context, HorizontalSliderExTemplate.Build, true));
            EndSliderStyle(context, styles, horizontalStyle);

            // Hover on the slider recolours three template parts: the thumb background, the
            // decrease button (value side) and the increase button (remaining track). Each comes
            // from the matching hover attached property on the templated parent.
            Selector horizontalHover = Selectors.Class(horizontal, ":pointerover");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalHover, typeof(Thumb), "HorizontalThumb"), TemplatedControl.BackgroundProperty, "(Controls:SliderHelper.ThumbFillHoverBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalHover, typeof(RepeatButton), "PART_DecreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackValueFillHoverBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalHover, typeof(RepeatButton), "PART_IncreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackFillHoverBrush)");

            // Pressed selectors chain from the pressed template part, and the thumb and button
            // parts are then looked up with another template step from there.
            Selector horizontalDecreasePressed = Selectors.Class(SliderTemplatePart(horizontal, typeof(RepeatButton), "PART_DecreaseButton"), ":pressed");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalDecreasePressed, typeof(Thumb), "HorizontalThumb"), TemplatedControl.BackgroundProperty, "(Controls:SliderHelper.ThumbFillPressedBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalDecreasePressed, typeof(RepeatButton), "PART_DecreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackValueFillPressedBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalDecreasePressed, typeof(RepeatButton), "PART_IncreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackFillPressedBrush)");

            Selector horizontalIncreasePressed = Selectors.Class(SliderTemplatePart(horizontal, typeof(RepeatButton), "PART_IncreaseButton"), ":pressed");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalIncreasePressed, typeof(Thumb), "HorizontalThumb"), TemplatedControl.BackgroundProperty, "(Controls:SliderHelper.ThumbFillPressedBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalIncreasePressed, typeof(RepeatButton), "PART_DecreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackValueFillPressedBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalIncreasePressed, typeof(RepeatButton), "PART_IncreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackFillPressedBrush)");

            Selector horizontalThumbPressed = Selectors.Class(SliderTemplatePart(horizontal, typeof(Thumb), "HorizontalThumb"), ":pressed");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalThumbPressed, typeof(Thumb), "HorizontalThumb"), TemplatedControl.BackgroundProperty, "(Controls:SliderHelper.ThumbFillPressedBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalThumbPressed, typeof(RepeatButton), "PART_DecreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackValueFillPressedBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalThumbPressed, typeof(RepeatButton), "PART_IncreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackFillPressedBrush)");

            // Dragging is detected through the thumb's `IsDragging` property rather than a
            // pseudo-class, so the pressed colours stay while the pointer moves off the thumb.
            Selector horizontalDragging = Selectors.PropertyEquals(SliderTemplatePart(horizontal, typeof(MetroThumb), "HorizontalThumb"), MetroThumb.IsDraggingProperty, true);
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalDragging, typeof(Thumb), "HorizontalThumb"), TemplatedControl.BackgroundProperty, "(Controls:SliderHelper.ThumbFillPressedBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalDragging, typeof(RepeatButton), "PART_DecreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackValueFillPressedBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalDragging, typeof(RepeatButton), "PART_IncreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackFillPressedBrush)");

            // The disabled styles are added after the hover, pressed and dragging styles. When
            // several match, this later style is the one whose setter takes effect.
            Selector horizontalDisabled = Selectors.Class(horizontal, ":disabled");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalDisabled, typeof(Thumb), "HorizontalThumb"), TemplatedControl.BackgroundProperty, "(Controls:SliderHelper.ThumbFillDisabledBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalDisabled, typeof(RepeatButton), "PART_DecreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackValueFillDisabledBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(horizontalDisabled, typeof(RepeatButton), "PART_IncreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackFillDisabledBrush)");

            // `Both` adds two separate styles, one for each tick bar name. A placement with no
            // matching style here leaves both tick bars at whatever visibility the template gives
            // them.
            AddSliderTickStyle(styles, horizontal, TickPlacement.TopLeft, "TopTick");
            AddSliderTickStyle(styles, horizontal, TickPlacement.BottomRight, "BottomTick");
            AddSliderTickStyle(styles, horizontal, TickPlacement.Both, "BottomTick");
            AddSliderTickStyle(styles, horizontal, TickPlacement.Both, "TopTick");

            Selector vertical = Selectors.PropertyEquals(sliderEx, Slider.OrientationProperty, Orientation.Vertical);
            Style verticalStyle = BeginSliderStyle(context, vertical);
            verticalStyle.Setters.Add(new Setter(Layoutable.MinWidthProperty, 20d));
            verticalStyle.Setters.Add(new Setter(Layoutable.MinHeightProperty, 40d));
            // The vertical template is built the same way as the horizontal one, with parents
            // pushed.
            verticalStyle.Setters.Add(CreateSliderTemplateSetter(context, VerticalSliderExTemplate.Build, true));
            EndSliderStyle(context, styles, verticalStyle);

            Selector verticalHover = Selectors.Class(vertical, ":pointerover");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(verticalHover, typeof(MetroThumb), "VerticalThumb"), TemplatedControl.BackgroundProperty, "(Controls:SliderHelper.ThumbFillHoverBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(verticalHover, typeof(RepeatButton), "PART_DecreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackValueFillHoverBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(verticalHover, typeof(RepeatButton), "PART_IncreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackFillHoverBrush)");

            Selector verticalDecreasePressed = Selectors.Class(SliderTemplatePart(vertical, typeof(RepeatButton), "PART_DecreaseButton"), ":pressed");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(verticalDecreasePressed, typeof(Thumb), "VerticalThumb"), TemplatedControl.BackgroundProperty, "(Controls:SliderHelper.ThumbFillPressedBrush)");
            // Here the binding is placed on the pressed decrease button itself, with no further
            // template step. The increase button on the next line is reached through a descendant
            // step instead.
            AddSliderBindingStyle(context, styles, verticalDecreasePressed, TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackValueFillPressedBrush)");
            AddSliderBindingStyle(context, styles, SliderDescendantPart(verticalDecreasePressed, typeof(RepeatButton), "PART_IncreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackFillPressedBrush)");

            Selector verticalIncreasePressed = Selectors.Class(SliderTemplatePart(vertical, typeof(RepeatButton), "PART_IncreaseButton"), ":pressed");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(verticalIncreasePressed, typeof(Thumb), "VerticalThumb"), TemplatedControl.BackgroundProperty, "(Controls:SliderHelper.ThumbFillPressedBrush)");
            AddSliderBindingStyle(context, styles, SliderDescendantPart(verticalIncreasePressed, typeof(RepeatButton), "PART_DecreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackValueFillPressedBrush)");
            // In this case the pressed increase button rebinds its own Foreground directly from
            // the selector.
            AddSliderBindingStyle(context, styles, verticalIncreasePressed, TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackFillPressedBrush)");

            // Built inline rather than through `SliderTemplatePart`. It matches a `MetroThumb`
            // named `VerticalThumb` in the vertical template while it is dragging, and the next
            // line binds that thumb's own Background.
            Selector verticalDragging = Selectors.PropertyEquals(Selectors.Name(Selectors.OfType(Selectors.Template(vertical), typeof(MetroThumb)), "VerticalThumb"), MetroThumb.IsDraggingProperty, true);
            AddSliderBindingStyle(context, styles, verticalDragging, TemplatedControl.BackgroundProperty, "(Controls:SliderHelper.ThumbFillPressedBrush)");
            AddSliderBindingStyle(context, styles, SliderDescendantPart(verticalDragging, typeof(RepeatButton), "PART_DecreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackValueFillPressedBrush)");
            AddSliderBindingStyle(context, styles, SliderDescendantPart(verticalDragging, typeof(RepeatButton), "PART_IncreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackFillPressedBrush)");

            Selector verticalDisabled = Selectors.Class(vertical, ":disabled");
            // Unlike the horizontal disabled style, this one has no name filter, so it matches
            // every `MetroThumb` in the disabled vertical slider's template.
            AddSliderBindingStyle(context, styles, Selectors.OfType(Selectors.Template(verticalDisabled), typeof(MetroThumb)), TemplatedControl.BackgroundProperty, "(Controls:SliderHelper.ThumbFillDisabledBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(verticalDisabled, typeof(RepeatButton), "PART_DecreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackValueFillDisabledBrush)");
            AddSliderBindingStyle(context, styles, SliderTemplatePart(verticalDisabled, typeof(RepeatButton), "PART_IncreaseButton"), TemplatedControl.ForegroundProperty, "(Controls:SliderHelper.TrackFillDisabledBrush)");

            AddSliderTickStyle(styles, vertical, TickPlacement.TopLeft, "TopTick");
            AddSliderTickStyle(styles, vertical, TickPlacement.BottomRight, "BottomTick");
            AddSliderTickStyle(styles, vertical, TickPlacement.Both, "BottomTick");
            AddSliderTickStyle(styles, vertical, TickPlacement.Both, "TopTick");

            // Pops the collection pushed before the first style, leaving the parent stack as it
            // was before this method ran.
            context.PopParent();
            // A name scope is attached only when the collection is also a `StyledElement`.
            // `Complete` is called in either case, so no more names can be registered in the
            // scope.
            StyledElement element = (object)styles as StyledElement;
            if (element != null)
                NameScope.SetNameScope(element, context.AvaloniaNameScope);
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Builds `owner /template/ type#name`: a control of the given type and name inside the
        /// template of whatever `owner` matches.
        /// </summary>
        private static Selector SliderTemplatePart(Selector owner, Type type, string name)
        {
            return Selectors.Name(Selectors.OfType(Selectors.Template(owner), type), name);
        }

        /// <summary>
        /// Same shape as `SliderTemplatePart`, but uses a descendant step, so the match can be at
        /// any depth in the logical or visual tree rather than only inside the owner's template.
        /// </summary>
        private static Selector SliderDescendantPart(Selector owner, Type type, string name)
        {
            return Selectors.Name(Selectors.OfType(Selectors.Descendant(owner), type), name);
        }

        /// <summary>
        /// The style is pushed before the selector is assigned and stays on the parent stack. Every
        /// call must be paired with `EndSliderStyle`, or later setters would see the wrong parent.
        /// </summary>
        private static Style BeginSliderStyle(XamlIlContext.Context<Styles> context, Selector selector)
        {
            Style style = new Style();
            context.PushParent(style);
            style.Selector = selector;
            return style;
        }

        /// <summary>
        /// Pops before adding, so the stack is balanced even though the style is only inserted into
        /// the collection at the end.
        /// </summary>
        private static void EndSliderStyle(XamlIlContext.Context<Styles> context, Styles styles, Style style)
        {
            context.PopParent();
            styles.Add(style);
        }

        /// <summary>
        /// Track buttons get a transparent background and are not focusable, so keyboard focus
        /// stays on the slider. Their appearance comes entirely from the supplied template factory.
        /// </summary>
        private static void AddSliderTrackStyle(XamlIlContext.Context<Styles> context, Styles styles, string trackClass, string foregroundKey, Func<IServiceProvider, object> build)
        {
            Style style = BeginSliderStyle(context, Selectors.Class(Selectors.OfType(null, typeof(RepeatButton)), trackClass));
            style.Setters.Add(CreateSliderTransparentSetter(context));
            if (foregroundKey != null)
                style.Setters.Add(CreateSliderResourceSetter(context, TemplatedControl.ForegroundProperty, foregroundKey));
            style.Setters.Add(new Setter(InputElement.FocusableProperty, false));
            style.Setters.Add(CreateSliderTemplateSetter(context, build, false));
            EndSliderStyle(context, styles, style);
        }

        /// <summary>
        /// Wraps one binding setter in its own style. Each state override therefore becomes a
        /// separate `Style` whose order in the collection decides precedence.
        /// </summary>
        private static void AddSliderBindingStyle(XamlIlContext.Context<Styles> context, Styles styles, Selector selector, AvaloniaProperty property, string path)
        {
            Style style = BeginSliderStyle(context, selector);
            style.Setters.Add(CreateSliderBindingSetter(context, property, path));
            EndSliderStyle(context, styles, style);
        }

        /// <summary>
        /// Builds a selector like `orientation[TickPlacement=placement] /template/
        /// TickBar#tickName` and makes that tick bar visible. No parent push is needed because no
        /// markup extension is evaluated here.
        /// </summary>
        private static void AddSliderTickStyle(Styles styles, Selector orientation, TickPlacement placement, string tickName)
        {
            Style style = new Style();
            style.Selector = SliderTemplatePart(Selectors.PropertyEquals(orientation, SliderEx.TickPlacementProperty, placement), typeof(TickBar), tickName);
            style.Setters.Add(new Setter(Visual.IsVisibleProperty, true));
            styles.Add(style);
        }

        private static Setter CreateSliderTransparentSetter(XamlIlContext.Context<Styles> context)
        {
            Setter setter = new Setter();
            context.PushParent(setter);
            setter.Property = TemplatedControl.BackgroundProperty;
            // Converts the colour name with invariant culture, so the result does not depend on
            // the current UI culture.
            setter.Value = new BrushConverter().ConvertFrom(context, CultureInfo.InvariantCulture, "Transparent");
            context.PopParent();
            return setter;
        }

        private static Setter CreateSliderResourceSetter(XamlIlContext.Context<Styles> context, AvaloniaProperty property, string key)
        {
            Setter setter = new Setter();
            context.PushParent(setter);
            setter.Property = property;
            // A dynamic resource is looked up by key when the style is applied, not now. An
            // unknown key leaves the property without this value instead of failing here.
            DynamicResourceExtension resource = new DynamicResourceExtension(key);
            // The target property name is set only while `ProvideValue` runs and is reset to null
            // afterwards, so later extensions do not see a stale target.
            context.ProvideTargetProperty = "Value";
            setter.Value = resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            context.PopParent();
            return setter;
        }

        /// <summary>
        /// Builds a setter whose value is a reflection binding to the templated parent. For
        /// example, `(Controls:SliderHelper.ThumbFillHoverBrush)` makes the part's property follow
        /// that attached brush on the slider that owns the template.
        /// </summary>
        private static Setter CreateSliderBindingSetter(XamlIlContext.Context<Styles> context, AvaloniaProperty property, string path)
        {
            Setter setter = new Setter();
            context.PushParent(setter);
            setter.Property = property;
            ReflectionBindingExtension binding = new ReflectionBindingExtension();
            // The binding is pushed as a parent while its `RelativeSource` is provided, then
            // popped. The setter is therefore the current parent again when the binding itself is
            // provided as the setter's value.
            context.PushParent(binding);
            RelativeSourceExtension relativeSource = new RelativeSourceExtension(RelativeSourceMode.TemplatedParent);
            context.ProvideTargetProperty = "RelativeSource";
            binding.RelativeSource = relativeSource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            binding.Path = path;
            context.PopParent();
            context.ProvideTargetProperty = "Value";
            setter.Value = binding.ProvideValue(context);
            context.ProvideTargetProperty = null;
            context.PopParent();
            return setter;
        }

        /// <summary>
        /// When `pushParents` is false, the setter and template are not pushed, and the deferred
        /// factory captures the context with whatever parent is current at the call.
        /// </summary>
        private static Setter CreateSliderTemplateSetter(XamlIlContext.Context<Styles> context, Func<IServiceProvider, object> build, bool pushParents)
        {
            Setter setter = new Setter();
            if (pushParents)
                context.PushParent(setter);
            setter.Property = TemplatedControl.TemplateProperty;
            ControlTemplate template = new ControlTemplate();
            if (pushParents)
                context.PushParent(template);
            // The template content is not built here. The factory keeps the `build` delegate and
            // the context, and builds a fresh control tree each time the template is applied.
            template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(build, context);
            if (pushParents)
                context.PopParent();
            // The template is assigned after its own parent has been popped, so the setter is on
            // top of the stack again for its final pop.
            setter.Value = template;
            if (pushParents)
                context.PopParent();
            return setter;
        }
    }
}
