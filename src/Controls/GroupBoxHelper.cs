/*
 * Registers one attached brush, HeaderForeground, on any Control, with the Get and Set pair that
 * XAML calls; it stays null until a style or caller sets it.
 */
using Avalonia.Controls;
using Avalonia.Media;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>Attached properties that header templates read from the control they style.</summary>
    public class GroupBoxHelper
    {
        public static readonly AttachedProperty<IBrush> HeaderForegroundProperty =
            AvaloniaProperty.RegisterAttached<GroupBoxHelper, Control, IBrush>("HeaderForeground");

        public static IBrush GetHeaderForeground(Control element) => element.GetValue(HeaderForegroundProperty);

        public static void SetHeaderForeground(Control element, IBrush value) => element.SetValue(HeaderForegroundProperty, value);
    }
}
