/*
 * Gives a ToggleButton a styled FocusBorderBrush for its style or template to use; the class only
 * stores it, and it is null until set.
 */
using Avalonia.Controls.Primitives;
using Avalonia.Media;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>A toggle button with a focus border brush.</summary>
    public class MetroToggleButton : ToggleButton
    {
        public static readonly StyledProperty<IBrush> FocusBorderBrushProperty =
            AvaloniaProperty.Register<MetroToggleButton, IBrush>(nameof(FocusBorderBrush));

        public IBrush FocusBorderBrush
        {
            get => GetValue(FocusBorderBrushProperty);
            set => SetValue(FocusBorderBrushProperty, value);
        }
    }
}
