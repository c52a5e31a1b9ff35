/*
 * Builds the slider theme in code and adds it to a Styles collection. It first registers thumb
 * sizes and a converter as resources, then adds styles for the thumb, the track repeat buttons and
 * the Slider in each orientation. Later it adds state styles for hover, pressed, dragging and
 * disabled, which recolor the thumb and the two track buttons. Each state style binds through the
 * templated parent to a brush that the base Slider style stores in a SliderHelper attached
 * property, so the colours for every state are chosen in one place. One XAML context is created
 * first and passed to every deferred template and binding; it is pushed as parent at the start and
 * popped, with its name scope completed, at the end.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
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
        /// Fills the given Styles with resources and styles in a fixed order. In Avalonia, a style
        /// added later wins over an earlier one that matches the same control and property. That is
        /// why the hover styles come before the pressed, dragging and disabled styles. Moving a
        /// block changes which brush shows when two states apply at once.
        /// </summary>
        public static void PopulateSliderStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // The context carries the namespace info that resolves the "Controls:" prefix in the
            // binding paths below, plus the base URI for the styles. It is captured by every
            // template factory and binding, so it lives as long as those objects do.
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { SliderNamespaceInfo.Singleton }, "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.Slider.xaml");
            // Root and intermediate root are both the Styles object, so anything resolved through
            // the context sees it as the top of the tree.
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            // Must be balanced by the PopParent call at the end; an early return between them
            // would leave the parent stack unbalanced.
            context.PushParent(styles);

            // Thumb sizes are stored as doubles because layout sizes are doubles. The horizontal
            // thumb is 10 wide by 16 tall, and the vertical thumb swaps those numbers to 16 by 10.
            styles.Resources.Add("MahApps.Sizes.Slider.HorizontalThumb.Height", 16.0);
            styles.Resources.Add("MahApps.Sizes.Slider.HorizontalThumb.Width", 10.0);
            styles.Resources.Add("MahApps.Sizes.Slider.VerticalThumb.Width", 16.0);
            styles.Resources.Add("MahApps.Sizes.Slider.VerticalThumb.Height", 10.0);
            // A single converter instance is stored by key so that templates can look it up
            // instead of each creating one.
            styles.Resources.Add("DoubleToGridLengthConverter", new DoubleToGridLengthConverter());

            // Only a MetroThumb carrying the "Slider" class matches, so other thumbs keep their
            // own look. The border is zeroed here and the thumb's visual comes from its template.
            styles.Add(CreateSliderStyle(
                Selectors.OfType(null, typeof(MetroThumb)).Class("Slider"),
                new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(0)),
                new Setter(TemplatedControl.TemplateProperty, CreateSliderTemplate(SliderThumbTemplate.Build, context))));

            // The track buttons are not focusable, so a click on the track does not take keyboard
            // focus. A transparent background still lets the whole track area receive pointer
            // input.
            styles.Add(CreateSliderStyle(
                Selectors.OfType(null, typeof(RepeatButton)).Class("HorizontalTrack"),
                new Setter(TemplatedControl.BackgroundProperty, Brushes.Transparent),
                new Setter(InputElement.FocusableProperty, false),
                new Setter(TemplatedControl.TemplateProperty, CreateSliderTemplate(HorizontalTrackTemplate.Build, context))));

            styles.Add(CreateSliderStyle(
                Selectors.OfType(null, typeof(RepeatButton)).Class("HorizontalTrackValue"),
                new Setter(TemplatedControl.BackgroundProperty, Brushes.Transparent),
                new Setter(InputElement.FocusableProperty, false),
                new Setter(TemplatedControl.TemplateProperty, CreateSliderTemplate(HorizontalTrackValueTemplate.Build, context))));

            styles.Add(CreateSliderStyle(
                Selectors.OfType(null, typeof(RepeatButton)).Class("VerticalTrack"),
                new Setter(TemplatedControl.BackgroundProperty, Brushes.Transparent),
                new Setter(InputElement.FocusableProperty, false),
                new Setter(TemplatedControl.TemplateProperty, CreateSliderTemplate(VerticalTrackTemplate.Build, context))));

            // Of the four track-button styles, this one alone also sets Foreground, to the
            // ThemeBorderLowBrush resource.
            styles.Add(CreateSliderStyle(
                Selectors.OfType(null, typeof(RepeatButton)).Class("VerticalTrackValue"),
                new Setter(TemplatedControl.BackgroundProperty, Brushes.Transparent),
                new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("ThemeBorderLowBrush")),
                new Setter(InputElement.FocusableProperty, false),
                new Setter(TemplatedControl.TemplateProperty, CreateSliderTemplate(VerticalTrackValueTemplate.Build, context))));

            // Selector calls return a new selector and leave this base one unchanged, so it can be
            // reused as the root of every Slider-based selector below.
            var slider = Selectors.OfType(null, typeof(Slider));

            // The default Slider style. The per-state brushes are stored in SliderHelper attached
            // properties as dynamic resources, so a change of theme resource updates them. The
            // state styles further down read them back from the templated slider. The Minimum and
            // Maximum defaults give a 0 to 100 range.
            styles.Add(CreateSliderStyle(
                slider,
                new Setter(TemplatedControl.BorderBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Controls.Border")),
                new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(2)),
                new Setter(SliderHelper.ThumbFillBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Gray2")),
                new Setter(SliderHelper.ThumbFillDisabledBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Gray6")),
                new Setter(SliderHelper.ThumbFillHoverBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Gray5")),
                new Setter(SliderHelper.ThumbFillPressedBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Gray2")),
                new Setter(SliderHelper.TrackFillBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Gray3")),
                new Setter(SliderHelper.TrackFillDisabledBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Gray6")),
                new Setter(SliderHelper.TrackFillHoverBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Gray3")),
                new Setter(SliderHelper.TrackFillPressedBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Gray3")),
                new Setter(SliderHelper.TrackValueFillBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Accent")),
                new Setter(SliderHelper.TrackValueFillDisabledBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Gray6")),
                new Setter(SliderHelper.TrackValueFillHoverBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Accent")),
                new Setter(SliderHelper.TrackValueFillPressedBrushProperty, new DynamicResourceExtension("MahApps.Brushes.Accent")),
                new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("MahApps.Brushes.Gray1")),
                new Setter(RangeBase.MaximumProperty, 100.0),
                new Setter(RangeBase.MinimumProperty, 0.0)));

            // Only horizontal sliders get this body template. Both selectors at 86 and 185 extend
            // the same base selector, so a slider's Orientation decides which template applies.
            var horizontal = slider.PropertyEquals(Slider.OrientationProperty, Orientation.Horizontal);

            // Value is set to 0 only for horizontal sliders. As a style setter, it gives way to a
            // value set directly on the control.
            styles.Add(CreateSliderStyle(
                horizontal,
                new Setter(Layoutable.MinWidthProperty, 40.0),
                new Setter(Layoutable.MinHeightProperty, 20.0),
                new Setter(RangeBase.ValueProperty, 0.0),
                new Setter(TemplatedControl.TemplateProperty, CreateSliderTemplate(HorizontalSliderBodyTemplate.Build, context))));

            // Targets repeat buttons that carry the "repeattrack" class inside any slider's
            // template, whatever the orientation.
            styles.Add(CreateSliderStyle(
                slider.Template().OfType(typeof(RepeatButton)).Class("repeattrack"),
                new Setter(TemplatedControl.BackgroundProperty, Brushes.Transparent),
                new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("ThemeBorderLowBrush")),
                new Setter(TemplatedControl.TemplateProperty, CreateSliderTemplate(RepeatTrackTemplate.Build, context))));

            // Template() after the pointer-over class moves the match to controls inside the
            // hovered slider's template. The three styles below reuse this prefix.
            var horizontalHover = horizontal.Class(":pointerover").Template();

            // Worked example: when the pointer is over a horizontal slider, the thumb background
            // binds to ThumbFillHoverBrush on the slider. The base style set that property to the
            // MahApps.Brushes.Gray5 resource.
            styles.Add(CreateSliderStyle(
                horizontalHover.OfType(typeof(Thumb)).Name("HorizontalThumb"),
                new Setter(TemplatedControl.BackgroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.ThumbFillHoverBrush)"))));

            // The decrease button covers the part of the track up to the current value, so it
            // takes the value-fill brush. The increase button below takes the plain track-fill
            // brush.
            styles.Add(CreateSliderStyle(
                horizontalHover.OfType(typeof(RepeatButton)).Name("PART_DecreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackValueFillHoverBrush)"))));

            styles.Add(CreateSliderStyle(
                horizontalHover.OfType(typeof(RepeatButton)).Name("PART_IncreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackFillHoverBrush)"))));

            // The chain goes slider template, then the decrease button while pressed, then
            // Template(). The trailing step makes the three styles below match controls inside
            // that pressed button's own template.
            var horizontalDecreasePressed = horizontal.Template().OfType(typeof(RepeatButton)).Name("PART_DecreaseButton").Class(":pressed").Template();

            styles.Add(CreateSliderStyle(
                horizontalDecreasePressed.OfType(typeof(Thumb)).Name("HorizontalThumb"),
                new Setter(TemplatedControl.BackgroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.ThumbFillPressedBrush)"))));

            styles.Add(CreateSliderStyle(
                horizontalDecreasePressed.OfType(typeof(RepeatButton)).Name("PART_DecreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackValueFillPressedBrush)"))));

            styles.Add(CreateSliderStyle(
                horizontalDecreasePressed.OfType(typeof(RepeatButton)).Name("PART_IncreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackFillPressedBrush)"))));

            // Built the same way as the decrease-pressed prefix, but keyed on the increase button
            // being pressed.
            var horizontalIncreasePressed = horizontal.Template().OfType(typeof(RepeatButton)).Name("PART_IncreaseButton").Class(":pressed").Template();

            styles.Add(CreateSliderStyle(
                horizontalIncreasePressed.OfType(typeof(Thumb)).Name("HorizontalThumb"),
                new Setter(TemplatedControl.BackgroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.ThumbFillPressedBrush)"))));

            styles.Add(CreateSliderStyle(
                horizontalIncreasePressed.OfType(typeof(RepeatButton)).Name("PART_DecreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackValueFillPressedBrush)"))));

            styles.Add(CreateSliderStyle(
                horizontalIncreasePressed.OfType(typeof(RepeatButton)).Name("PART_IncreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackFillPressedBrush)"))));

            // Keyed on the HorizontalThumb's pressed class. The trailing Template() again moves
            // matching into that thumb's template.
            var horizontalThumbPressed = horizontal.Template().OfType(typeof(Thumb)).Name("HorizontalThumb").Class(":pressed").Template();

            styles.Add(CreateSliderStyle(
                horizontalThumbPressed.OfType(typeof(Thumb)).Name("HorizontalThumb"),
                new Setter(TemplatedControl.BackgroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.ThumbFillPressedBrush)"))));

            styles.Add(CreateSliderStyle(
                horizontalThumbPressed.OfType(typeof(RepeatButton)).Name("PART_DecreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackValueFillPressedBrush)"))));

            styles.Add(CreateSliderStyle(
                horizontalThumbPressed.OfType(typeof(RepeatButton)).Name("PART_IncreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackFillPressedBrush)"))));

            // Matches while the MetroThumb's IsDragging property equals true, so a drag that
            // continues after the pointer moves off still counts. The trailing Template() applies
            // as in the prefixes above.
            var horizontalDragging = horizontal.Template().OfType(typeof(MetroThumb)).Name("HorizontalThumb").PropertyEquals(MetroThumb.IsDraggingProperty, true).Template();

            styles.Add(CreateSliderStyle(
                horizontalDragging.OfType(typeof(Thumb)).Name("HorizontalThumb"),
                new Setter(TemplatedControl.BackgroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.ThumbFillPressedBrush)"))));

            styles.Add(CreateSliderStyle(
                horizontalDragging.OfType(typeof(RepeatButton)).Name("PART_DecreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackValueFillPressedBrush)"))));

            styles.Add(CreateSliderStyle(
                horizontalDragging.OfType(typeof(RepeatButton)).Name("PART_IncreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackFillPressedBrush)"))));

            // The disabled styles are added after every other horizontal state, so they win over
            // hover or pressed styles that match at the same time.
            var horizontalDisabled = horizontal.Class(":disabled").Template();

            styles.Add(CreateSliderStyle(
                horizontalDisabled.OfType(typeof(Thumb)).Name("HorizontalThumb"),
                new Setter(TemplatedControl.BackgroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.ThumbFillDisabledBrush)"))));

            styles.Add(CreateSliderStyle(
                horizontalDisabled.OfType(typeof(RepeatButton)).Name("PART_DecreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackValueFillDisabledBrush)"))));

            styles.Add(CreateSliderStyle(
                horizontalDisabled.OfType(typeof(RepeatButton)).Name("PART_IncreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackFillDisabledBrush)"))));

            // Vertical sliders swap the minimum sizes to 20 wide by 40 tall. No Value default is
            // set for them.
            styles.Add(CreateSliderStyle(
                slider.PropertyEquals(Slider.OrientationProperty, Orientation.Vertical),
                new Setter(Layoutable.MinWidthProperty, 20.0),
                new Setter(Layoutable.MinHeightProperty, 40.0),
                new Setter(TemplatedControl.TemplateProperty, CreateSliderTemplate(VerticalSliderBodyTemplate.Build, context))));

            // Rebuilds the vertical selector for the state styles. The hover prefix below is left
            // without Template() so that each style appends it itself.
            var vertical = slider.PropertyEquals(Slider.OrientationProperty, Orientation.Vertical);
            var verticalHover = vertical.Class(":pointerover");

            styles.Add(CreateSliderStyle(
                verticalHover.Template().OfType(typeof(MetroThumb)).Name("VerticalThumb"),
                new Setter(TemplatedControl.BackgroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.ThumbFillHoverBrush)"))));

            styles.Add(CreateSliderStyle(
                verticalHover.Template().OfType(typeof(RepeatButton)).Name("PART_DecreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackValueFillHoverBrush)"))));

            styles.Add(CreateSliderStyle(
                verticalHover.Template().OfType(typeof(RepeatButton)).Name("PART_IncreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackFillHoverBrush)"))));

            // No trailing Template() here, unlike the horizontal version. The styles below either
            // add Template() themselves, style the pressed button directly, or reach other buttons
            // through Descendant().
            var verticalDecreasePressed = vertical.Template().OfType(typeof(RepeatButton)).Name("PART_DecreaseButton").Class(":pressed");

            styles.Add(CreateSliderStyle(
                verticalDecreasePressed.Template().OfType(typeof(Thumb)).Name("VerticalThumb"),
                new Setter(TemplatedControl.BackgroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.ThumbFillPressedBrush)"))));

            // Styles the pressed decrease button itself, because the selector ends at that button.
            styles.Add(CreateSliderStyle(
                verticalDecreasePressed,
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackValueFillPressedBrush)"))));

            // Descendant() matches increase buttons nested anywhere under the pressed decrease
            // button, not its siblings in the slider template.
            styles.Add(CreateSliderStyle(
                verticalDecreasePressed.Descendant().OfType(typeof(RepeatButton)).Name("PART_IncreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackFillPressedBrush)"))));

            // Mirrors the decrease-pressed prefix for the increase button. The style at 230
            // recolors the pressed increase button itself.
            var verticalIncreasePressed = vertical.Template().OfType(typeof(RepeatButton)).Name("PART_IncreaseButton").Class(":pressed");

            styles.Add(CreateSliderStyle(
                verticalIncreasePressed.Template().OfType(typeof(Thumb)).Name("VerticalThumb"),
                new Setter(TemplatedControl.BackgroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.ThumbFillPressedBrush)"))));

            styles.Add(CreateSliderStyle(
                verticalIncreasePressed.Descendant().OfType(typeof(RepeatButton)).Name("PART_DecreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackValueFillPressedBrush)"))));

            styles.Add(CreateSliderStyle(
                verticalIncreasePressed,
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackFillPressedBrush)"))));

            // The selector ends at the dragging thumb, so the style at 236 sets that thumb's own
            // background. The next two reach repeat buttons beneath it through Descendant().
            var verticalDragging = vertical.Template().OfType(typeof(MetroThumb)).Name("VerticalThumb").PropertyEquals(MetroThumb.IsDraggingProperty, true);

            styles.Add(CreateSliderStyle(
                verticalDragging,
                new Setter(TemplatedControl.BackgroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.ThumbFillPressedBrush)"))));

            styles.Add(CreateSliderStyle(
                verticalDragging.Descendant().OfType(typeof(RepeatButton)).Name("PART_DecreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackValueFillPressedBrush)"))));

            styles.Add(CreateSliderStyle(
                verticalDragging.Descendant().OfType(typeof(RepeatButton)).Name("PART_IncreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackFillPressedBrush)"))));

            // Added last, so disabled colours win over all earlier vertical state styles.
            var verticalDisabled = vertical.Class(":disabled").Template();

            // Matches every MetroThumb in the disabled slider's template, not only one named
            // VerticalThumb.
            styles.Add(CreateSliderStyle(
                verticalDisabled.OfType(typeof(MetroThumb)),
                new Setter(TemplatedControl.BackgroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.ThumbFillDisabledBrush)"))));

            styles.Add(CreateSliderStyle(
                verticalDisabled.OfType(typeof(RepeatButton)).Name("PART_DecreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackValueFillDisabledBrush)"))));

            styles.Add(CreateSliderStyle(
                verticalDisabled.OfType(typeof(RepeatButton)).Name("PART_IncreaseButton"),
                new Setter(TemplatedControl.ForegroundProperty, BindToTemplatedSlider(context, "(Controls:SliderHelper.TrackFillDisabledBrush)"))));

            // Closes the PushParent from the start of the method.
            context.PopParent();
            // Completing the name scope comes last, after all objects have been created.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Wraps a selector and its setters in a Style. Setters are added in the order given, and
        /// passing no setters yields an empty style that still matches.
        /// </summary>
        private static Style CreateSliderStyle(Selector selector, params SetterBase[] setters)
        {
            var style = new Style { Selector = selector };
            foreach (var setter in setters)
            {
                style.Setters.Add(setter);
            }

            return style;
        }

        /// <summary>
        /// The build delegate is not run here. The runtime helper wraps it with the context so the
        /// template's visual tree is built later, when the template is applied.
        /// </summary>
        private static ControlTemplate CreateSliderTemplate(Func<IServiceProvider, object> build, IServiceProvider context)
        {
            return new ControlTemplate
            {
                Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(build, context)
            };
        }

        /// <summary>
        /// Returns a binding to the control's templated parent, resolved by reflection at run time.
        /// A parenthesised path such as "(Controls:SliderHelper.ThumbFillHoverBrush)" names an
        /// attached property. Its "Controls" prefix is resolved through the namespace info held by
        /// the context. For a thumb or button placed directly in a Slider template, the parent it
        /// reads is that Slider.
        /// </summary>
        private static Binding BindToTemplatedSlider(IServiceProvider context, string path)
        {
            return new ReflectionBindingExtension
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.TemplatedParent),
                Path = path
            }.ProvideValue(context);
        }
    }
}
