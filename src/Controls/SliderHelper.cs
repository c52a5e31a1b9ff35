/*
 * Declares twelve brush-valued attached properties that a slider's style or template can read.
 * There is a fill for the thumb, one for the whole track and one for the track's value part, each
 * in a normal, disabled, hover and pressed version, with a static Get and Set pair per property.
 * The class holds no state and does not watch the slider, so it never chooses among the four
 * versions; a style picks the one for the current state. Every value is null until set.
 */
using Avalonia.Controls;
using Avalonia.Media;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>The brushes a slider paints its thumb, its track and its value part with, normally and when disabled, hovered or pressed.</summary>
    public class SliderHelper
    {
        /// <summary>
        /// Registered on Control rather than Slider, so the value can be attached to any control,
        /// including the parts inside a slider template. The properties are not inherited, so a
        /// brush set on the slider reaches a part only through a style, binding or template that
        /// reads it from the slider.
        /// </summary>
        public static readonly AttachedProperty<IBrush> ThumbFillBrushProperty =
            AvaloniaProperty.RegisterAttached<SliderHelper, Control, IBrush>("ThumbFillBrush");

        public static readonly AttachedProperty<IBrush> ThumbFillDisabledBrushProperty =
            AvaloniaProperty.RegisterAttached<SliderHelper, Control, IBrush>("ThumbFillDisabledBrush");

        public static readonly AttachedProperty<IBrush> ThumbFillHoverBrushProperty =
            AvaloniaProperty.RegisterAttached<SliderHelper, Control, IBrush>("ThumbFillHoverBrush");

        /// <summary>
        /// Pressed and hover are separate values, and this class does not rank them. Which one
        /// shows while both states hold is decided by the style that applies them.
        /// </summary>
        public static readonly AttachedProperty<IBrush> ThumbFillPressedBrushProperty =
            AvaloniaProperty.RegisterAttached<SliderHelper, Control, IBrush>("ThumbFillPressedBrush");

        public static readonly AttachedProperty<IBrush> TrackFillBrushProperty =
            AvaloniaProperty.RegisterAttached<SliderHelper, Control, IBrush>("TrackFillBrush");

        public static readonly AttachedProperty<IBrush> TrackFillDisabledBrushProperty =
            AvaloniaProperty.RegisterAttached<SliderHelper, Control, IBrush>("TrackFillDisabledBrush");

        public static readonly AttachedProperty<IBrush> TrackFillHoverBrushProperty =
            AvaloniaProperty.RegisterAttached<SliderHelper, Control, IBrush>("TrackFillHoverBrush");

        public static readonly AttachedProperty<IBrush> TrackFillPressedBrushProperty =
            AvaloniaProperty.RegisterAttached<SliderHelper, Control, IBrush>("TrackFillPressedBrush");

        /// <summary>
        /// The disabled, hover and pressed brushes do not fall back to the plain one. A style that
        /// uses a variant that was never set reads null and paints nothing.
        /// </summary>
        public static readonly AttachedProperty<IBrush> TrackValueFillBrushProperty =
            AvaloniaProperty.RegisterAttached<SliderHelper, Control, IBrush>("TrackValueFillBrush");

        public static readonly AttachedProperty<IBrush> TrackValueFillDisabledBrushProperty =
            AvaloniaProperty.RegisterAttached<SliderHelper, Control, IBrush>("TrackValueFillDisabledBrush");

        public static readonly AttachedProperty<IBrush> TrackValueFillHoverBrushProperty =
            AvaloniaProperty.RegisterAttached<SliderHelper, Control, IBrush>("TrackValueFillHoverBrush");

        public static readonly AttachedProperty<IBrush> TrackValueFillPressedBrushProperty =
            AvaloniaProperty.RegisterAttached<SliderHelper, Control, IBrush>("TrackValueFillPressedBrush");

        /// <summary>
        /// Each accessor hands the call straight to the element, so a null element throws
        /// NullReferenceException. Setting null stores null as the value instead of clearing it,
        /// and Get returns null both in that case and for an unset property.
        /// </summary>
        public static IBrush GetThumbFillBrush(Control element) => element.GetValue(ThumbFillBrushProperty);

        public static void SetThumbFillBrush(Control element, IBrush value) => element.SetValue(ThumbFillBrushProperty, value);

        public static IBrush GetThumbFillDisabledBrush(Control element) => element.GetValue(ThumbFillDisabledBrushProperty);

        public static void SetThumbFillDisabledBrush(Control element, IBrush value) => element.SetValue(ThumbFillDisabledBrushProperty, value);

        public static IBrush GetThumbFillHoverBrush(Control element) => element.GetValue(ThumbFillHoverBrushProperty);

        public static void SetThumbFillHoverBrush(Control element, IBrush value) => element.SetValue(ThumbFillHoverBrushProperty, value);

        public static IBrush GetThumbFillPressedBrush(Control element) => element.GetValue(ThumbFillPressedBrushProperty);

        public static void SetThumbFillPressedBrush(Control element, IBrush value) => element.SetValue(ThumbFillPressedBrushProperty, value);

        public static IBrush GetTrackFillBrush(Control element) => element.GetValue(TrackFillBrushProperty);

        public static void SetTrackFillBrush(Control element, IBrush value) => element.SetValue(TrackFillBrushProperty, value);

        public static IBrush GetTrackFillDisabledBrush(Control element) => element.GetValue(TrackFillDisabledBrushProperty);

        public static void SetTrackFillDisabledBrush(Control element, IBrush value) => element.SetValue(TrackFillDisabledBrushProperty, value);

        public static IBrush GetTrackFillHoverBrush(Control element) => element.GetValue(TrackFillHoverBrushProperty);

        public static void SetTrackFillHoverBrush(Control element, IBrush value) => element.SetValue(TrackFillHoverBrushProperty, value);

        public static IBrush GetTrackFillPressedBrush(Control element) => element.GetValue(TrackFillPressedBrushProperty);

        public static void SetTrackFillPressedBrush(Control element, IBrush value) => element.SetValue(TrackFillPressedBrushProperty, value);

        public static IBrush GetTrackValueFillBrush(Control element) => element.GetValue(TrackValueFillBrushProperty);

        public static void SetTrackValueFillBrush(Control element, IBrush value) => element.SetValue(TrackValueFillBrushProperty, value);

        public static IBrush GetTrackValueFillDisabledBrush(Control element) => element.GetValue(TrackValueFillDisabledBrushProperty);

        public static void SetTrackValueFillDisabledBrush(Control element, IBrush value) => element.SetValue(TrackValueFillDisabledBrushProperty, value);

        public static IBrush GetTrackValueFillHoverBrush(Control element) => element.GetValue(TrackValueFillHoverBrushProperty);

        public static void SetTrackValueFillHoverBrush(Control element, IBrush value) => element.SetValue(TrackValueFillHoverBrushProperty, value);

        public static IBrush GetTrackValueFillPressedBrush(Control element) => element.GetValue(TrackValueFillPressedBrushProperty);

        public static void SetTrackValueFillPressedBrush(Control element, IBrush value) => element.SetValue(TrackValueFillPressedBrushProperty, value);
    }
}
