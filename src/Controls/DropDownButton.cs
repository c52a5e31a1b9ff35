/*
 * Holds a drop-down button's look as styled properties: its orientation, arrow brushes for the
 * normal, pointer-over and pressed states, and a theme for its inner button. The class has no
 * logic of its own; styles and templates set and read these values.
 */
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>A button whose content sits beside (or above) a drop-down arrow; its inner button takes the ButtonStyle theme.</summary>
    public class DropDownButton : ContentControl
    {
        /// <summary>
        /// Defaults to Horizontal, the enum's first value; ButtonSamples sets Vertical on one
        /// sample to show the other layout.
        /// </summary>
        public static readonly StyledProperty<Orientation> OrientationProperty =
            AvaloniaProperty.Register<DropDownButton, Orientation>(nameof(Orientation));

        /// <summary>
        /// All three arrow brushes are null until a style or caller sets them.
        /// </summary>
        public static readonly StyledProperty<IBrush> ArrowBrushProperty =
            AvaloniaProperty.Register<DropDownButton, IBrush>(nameof(ArrowBrush));

        public static readonly StyledProperty<IBrush> ArrowMouseOverBrushProperty =
            AvaloniaProperty.Register<DropDownButton, IBrush>(nameof(ArrowMouseOverBrush));

        public static readonly StyledProperty<IBrush> ArrowPressedBrushProperty =
            AvaloniaProperty.Register<DropDownButton, IBrush>(nameof(ArrowPressedBrush));

        /// <summary>
        /// A ControlTheme rather than a Style, so a whole theme can be given to the inner button;
        /// null by default.
        /// </summary>
        public static readonly StyledProperty<ControlTheme> ButtonStyleProperty =
            AvaloniaProperty.Register<DropDownButton, ControlTheme>(nameof(ButtonStyle));

        public Orientation Orientation
        {
            get => GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public IBrush ArrowBrush
        {
            get => GetValue(ArrowBrushProperty);
            set => SetValue(ArrowBrushProperty, value);
        }

        public IBrush ArrowMouseOverBrush
        {
            get => GetValue(ArrowMouseOverBrushProperty);
            set => SetValue(ArrowMouseOverBrushProperty, value);
        }

        public IBrush ArrowPressedBrush
        {
            get => GetValue(ArrowPressedBrushProperty);
            set => SetValue(ArrowPressedBrushProperty, value);
        }

        public ControlTheme ButtonStyle
        {
            get => GetValue(ButtonStyleProperty);
            set => SetValue(ButtonStyleProperty, value);
        }
    }
}
