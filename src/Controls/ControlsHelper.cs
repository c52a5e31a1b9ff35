/*
 * Registers five attached properties on Control, owned by ControlsHelper, each with the static Get
 * and Set pair that XAML attached-property syntax calls. A control that never sets one reports the
 * registered default: font size 12, a zero margin, Normal casing, FontFamily.Default and Normal
 * weight.
 */
using Avalonia.Controls;
using Avalonia.Media;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>Attached properties that the header and content templates read from the control they style.</summary>
    public class ControlsHelper
    {
        public static readonly AttachedProperty<double> HeaderFontSizeProperty =
            AvaloniaProperty.RegisterAttached<ControlsHelper, Control, double>("HeaderFontSize", 12d);

        public static readonly AttachedProperty<Thickness> HeaderMarginProperty =
            AvaloniaProperty.RegisterAttached<ControlsHelper, Control, Thickness>("HeaderMargin");

        /// <summary>
        /// TemplateParts.Cased reads this: Upper upper-cases string content in the current culture,
        /// while Normal (the default) and non-string content pass through unchanged.
        /// </summary>
        public static readonly AttachedProperty<CharacterCasing> ContentCharacterCasingProperty =
            AvaloniaProperty.RegisterAttached<ControlsHelper, Control, CharacterCasing>("ContentCharacterCasing");

        /// <summary>
        /// Registered with FontFamily.Default rather than null, so a header that never sets a
        /// family still gets one.
        /// </summary>
        public static readonly AttachedProperty<FontFamily> HeaderFontFamilyProperty =
            AvaloniaProperty.RegisterAttached<ControlsHelper, Control, FontFamily>("HeaderFontFamily", FontFamily.Default);

        public static readonly AttachedProperty<FontWeight> HeaderFontWeightProperty =
            AvaloniaProperty.RegisterAttached<ControlsHelper, Control, FontWeight>("HeaderFontWeight", FontWeight.Normal);

        /// <summary>
        /// Each accessor reads or writes the value on the given element; a null element throws from
        /// the instance call.
        /// </summary>
        public static double GetHeaderFontSize(Control element) => element.GetValue(HeaderFontSizeProperty);

        public static void SetHeaderFontSize(Control element, double value) => element.SetValue(HeaderFontSizeProperty, value);

        public static Thickness GetHeaderMargin(Control element) => element.GetValue(HeaderMarginProperty);

        public static void SetHeaderMargin(Control element, Thickness value) => element.SetValue(HeaderMarginProperty, value);

        public static CharacterCasing GetContentCharacterCasing(Control element) => element.GetValue(ContentCharacterCasingProperty);

        public static void SetContentCharacterCasing(Control element, CharacterCasing value) => element.SetValue(ContentCharacterCasingProperty, value);

        public static FontFamily GetHeaderFontFamily(Control element) => element.GetValue(HeaderFontFamilyProperty);

        public static void SetHeaderFontFamily(Control element, FontFamily value) => element.SetValue(HeaderFontFamilyProperty, value);

        public static FontWeight GetHeaderFontWeight(Control element) => element.GetValue(HeaderFontWeightProperty);

        public static void SetHeaderFontWeight(Control element, FontWeight value) => element.SetValue(HeaderFontWeightProperty, value);
    }
}
