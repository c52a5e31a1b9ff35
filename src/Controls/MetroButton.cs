/*
 * Adds three styled properties to a Button for its style or template to use: a casing for the
 * content, and a brush and a thickness for a border shown on focus. The class only stores these
 * values and changes none of the button's behaviour.
 */
using Avalonia.Controls;
using Avalonia.Media;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>A button with a content casing and a focus border.</summary>
    public class MetroButton : Button
    {
        /// <summary>
        /// Unset, the casing is the enum's default value, the thickness is zero on all four sides
        /// and the brush is null. A template that draws the focus border from these values draws
        /// nothing until a style supplies them.
        /// </summary>
        public static readonly StyledProperty<CharacterCasing> ContentCharacterCasingProperty =
            AvaloniaProperty.Register<MetroButton, CharacterCasing>(nameof(ContentCharacterCasing));

        public static readonly StyledProperty<IBrush> FocusBorderBrushProperty =
            AvaloniaProperty.Register<MetroButton, IBrush>(nameof(FocusBorderBrush));

        public static readonly StyledProperty<Thickness> FocusBorderThicknessProperty =
            AvaloniaProperty.Register<MetroButton, Thickness>(nameof(FocusBorderThickness));

        public CharacterCasing ContentCharacterCasing
        {
            get => GetValue(ContentCharacterCasingProperty);
            set => SetValue(ContentCharacterCasingProperty, value);
        }

        public IBrush FocusBorderBrush
        {
            get => GetValue(FocusBorderBrushProperty);
            set => SetValue(FocusBorderBrushProperty, value);
        }

        public Thickness FocusBorderThickness
        {
            get => GetValue(FocusBorderThicknessProperty);
            set => SetValue(FocusBorderThicknessProperty, value);
        }
    }
}
