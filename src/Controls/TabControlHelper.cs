/*
 * Declares five attached properties for an underline drawn under tabs: brushes for the plain,
 * pointer-over, pointer-over-while-selected and selected states, and a Dock placement. A style or
 * template reads them; the class keeps no state and never picks a brush itself.
 */
using Avalonia.Controls;
using Avalonia.Media;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>The underline brushes and placement that a TabControl hands to its tab items.</summary>
    public class TabControlHelper
    {
        /// <summary>
        /// Registered on Control without inheritance, so a value set on a TabControl is not seen by
        /// its tab items unless a style or binding passes it on. The brushes are null until set.
        /// </summary>
        public static readonly AttachedProperty<IBrush> UnderlineBrushProperty =
            AvaloniaProperty.RegisterAttached<TabControlHelper, Control, IBrush>("UnderlineBrush");

        public static readonly AttachedProperty<IBrush> UnderlineMouseOverBrushProperty =
            AvaloniaProperty.RegisterAttached<TabControlHelper, Control, IBrush>("UnderlineMouseOverBrush");

        public static readonly AttachedProperty<IBrush> UnderlineMouseOverSelectedBrushProperty =
            AvaloniaProperty.RegisterAttached<TabControlHelper, Control, IBrush>("UnderlineMouseOverSelectedBrush");

        public static readonly AttachedProperty<IBrush> UnderlineSelectedBrushProperty =
            AvaloniaProperty.RegisterAttached<TabControlHelper, Control, IBrush>("UnderlineSelectedBrush");

        /// <summary>
        /// Placement defaults to Dock.Bottom, the same default as Underline.Placement. A template
        /// that binds one to the other therefore keeps the line at the bottom when neither is set.
        /// </summary>
        public static readonly AttachedProperty<Dock> UnderlinePlacementProperty =
            AvaloniaProperty.RegisterAttached<TabControlHelper, Control, Dock>("UnderlinePlacement", Dock.Bottom);

        public static IBrush GetUnderlineBrush(Control element) => element.GetValue(UnderlineBrushProperty);

        public static void SetUnderlineBrush(Control element, IBrush value) => element.SetValue(UnderlineBrushProperty, value);

        public static IBrush GetUnderlineMouseOverBrush(Control element) => element.GetValue(UnderlineMouseOverBrushProperty);

        public static void SetUnderlineMouseOverBrush(Control element, IBrush value) => element.SetValue(UnderlineMouseOverBrushProperty, value);

        public static IBrush GetUnderlineMouseOverSelectedBrush(Control element) => element.GetValue(UnderlineMouseOverSelectedBrushProperty);

        public static void SetUnderlineMouseOverSelectedBrush(Control element, IBrush value) => element.SetValue(UnderlineMouseOverSelectedBrushProperty, value);

        public static IBrush GetUnderlineSelectedBrush(Control element) => element.GetValue(UnderlineSelectedBrushProperty);

        public static void SetUnderlineSelectedBrush(Control element, IBrush value) => element.SetValue(UnderlineSelectedBrushProperty, value);

        public static Dock GetUnderlinePlacement(Control element) => element.GetValue(UnderlinePlacementProperty);

        public static void SetUnderlinePlacement(Control element, Dock value) => element.SetValue(UnderlinePlacementProperty, value);
    }
}
