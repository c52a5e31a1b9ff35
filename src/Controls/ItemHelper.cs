/*
 * Declares ten brush-valued attached properties that an item control's style or template can read
 * to paint an item in its selected, active-selection, hover, hover-while-selected and disabled
 * (plain or selected) states. Each property has a static Get and Set pair for use from code and
 * XAML. The class holds no state and never reads the values itself. Setting one only stores a
 * brush on the given Control, and it has an effect only where a style or template looks it up.
 */
using Avalonia.Controls;
using Avalonia.Media;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>The brushes an item template shows for its selection, hover and disabled states.</summary>
    public class ItemHelper
    {
        /// <summary>
        /// Registered on Control with no default and without inheritance. A brush set on a list
        /// therefore does not reach its items by itself: a style or binding must carry it down. An
        /// item that is left unset reads null.
        /// </summary>
        public static readonly AttachedProperty<IBrush> ActiveSelectionBackgroundBrushProperty =
            AvaloniaProperty.RegisterAttached<ItemHelper, Control, IBrush>("ActiveSelectionBackgroundBrush");

        public static readonly AttachedProperty<IBrush> ActiveSelectionForegroundBrushProperty =
            AvaloniaProperty.RegisterAttached<ItemHelper, Control, IBrush>("ActiveSelectionForegroundBrush");

        public static readonly AttachedProperty<IBrush> DisabledBackgroundBrushProperty =
            AvaloniaProperty.RegisterAttached<ItemHelper, Control, IBrush>("DisabledBackgroundBrush");

        public static readonly AttachedProperty<IBrush> DisabledForegroundBrushProperty =
            AvaloniaProperty.RegisterAttached<ItemHelper, Control, IBrush>("DisabledForegroundBrush");

        /// <summary>
        /// The disabled-and-selected brushes are separate values from the plain disabled ones. A
        /// template can tell a disabled selection apart with them, and if they are unset it gets
        /// null, which paints nothing.
        /// </summary>
        public static readonly AttachedProperty<IBrush> DisabledSelectedBackgroundBrushProperty =
            AvaloniaProperty.RegisterAttached<ItemHelper, Control, IBrush>("DisabledSelectedBackgroundBrush");

        public static readonly AttachedProperty<IBrush> DisabledSelectedForegroundBrushProperty =
            AvaloniaProperty.RegisterAttached<ItemHelper, Control, IBrush>("DisabledSelectedForegroundBrush");

        /// <summary>
        /// The hover brush for unselected items and the one for selected items are independent, and
        /// neither falls back to the other or to the selected background when unset.
        /// </summary>
        public static readonly AttachedProperty<IBrush> HoverBackgroundBrushProperty =
            AvaloniaProperty.RegisterAttached<ItemHelper, Control, IBrush>("HoverBackgroundBrush");

        public static readonly AttachedProperty<IBrush> HoverSelectedBackgroundBrushProperty =
            AvaloniaProperty.RegisterAttached<ItemHelper, Control, IBrush>("HoverSelectedBackgroundBrush");

        public static readonly AttachedProperty<IBrush> SelectedBackgroundBrushProperty =
            AvaloniaProperty.RegisterAttached<ItemHelper, Control, IBrush>("SelectedBackgroundBrush");

        public static readonly AttachedProperty<IBrush> SelectedForegroundBrushProperty =
            AvaloniaProperty.RegisterAttached<ItemHelper, Control, IBrush>("SelectedForegroundBrush");

        /// <summary>
        /// Each accessor passes straight to GetValue or SetValue on the element, so a null element
        /// throws NullReferenceException. Passing null as the value stores null rather than
        /// clearing the property.
        /// </summary>
        public static IBrush GetActiveSelectionBackgroundBrush(Control element) => element.GetValue(ActiveSelectionBackgroundBrushProperty);

        public static void SetActiveSelectionBackgroundBrush(Control element, IBrush value) => element.SetValue(ActiveSelectionBackgroundBrushProperty, value);

        public static IBrush GetActiveSelectionForegroundBrush(Control element) => element.GetValue(ActiveSelectionForegroundBrushProperty);

        public static void SetActiveSelectionForegroundBrush(Control element, IBrush value) => element.SetValue(ActiveSelectionForegroundBrushProperty, value);

        public static IBrush GetDisabledBackgroundBrush(Control element) => element.GetValue(DisabledBackgroundBrushProperty);

        public static void SetDisabledBackgroundBrush(Control element, IBrush value) => element.SetValue(DisabledBackgroundBrushProperty, value);

        public static IBrush GetDisabledForegroundBrush(Control element) => element.GetValue(DisabledForegroundBrushProperty);

        public static void SetDisabledForegroundBrush(Control element, IBrush value) => element.SetValue(DisabledForegroundBrushProperty, value);

        public static IBrush GetDisabledSelectedBackgroundBrush(Control element) => element.GetValue(DisabledSelectedBackgroundBrushProperty);

        public static void SetDisabledSelectedBackgroundBrush(Control element, IBrush value) => element.SetValue(DisabledSelectedBackgroundBrushProperty, value);

        public static IBrush GetDisabledSelectedForegroundBrush(Control element) => element.GetValue(DisabledSelectedForegroundBrushProperty);

        public static void SetDisabledSelectedForegroundBrush(Control element, IBrush value) => element.SetValue(DisabledSelectedForegroundBrushProperty, value);

        public static IBrush GetHoverBackgroundBrush(Control element) => element.GetValue(HoverBackgroundBrushProperty);

        public static void SetHoverBackgroundBrush(Control element, IBrush value) => element.SetValue(HoverBackgroundBrushProperty, value);

        public static IBrush GetHoverSelectedBackgroundBrush(Control element) => element.GetValue(HoverSelectedBackgroundBrushProperty);

        public static void SetHoverSelectedBackgroundBrush(Control element, IBrush value) => element.SetValue(HoverSelectedBackgroundBrushProperty, value);

        public static IBrush GetSelectedBackgroundBrush(Control element) => element.GetValue(SelectedBackgroundBrushProperty);

        public static void SetSelectedBackgroundBrush(Control element, IBrush value) => element.SetValue(SelectedBackgroundBrushProperty, value);

        public static IBrush GetSelectedForegroundBrush(Control element) => element.GetValue(SelectedForegroundBrushProperty);

        public static void SetSelectedForegroundBrush(Control element, IBrush value) => element.SetValue(SelectedForegroundBrushProperty, value);
    }
}
