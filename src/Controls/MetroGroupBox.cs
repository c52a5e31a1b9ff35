/*
 * Extends HeaderedContentControl with three styled properties for its template: a character
 * casing, a header font size and a header foreground brush. The class only stores them.
 */
using Avalonia.Controls.Primitives;
using Avalonia.Media;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>A group box with a styled header: its casing, font size and foreground.</summary>
    public class MetroGroupBox : HeaderedContentControl
    {
        public static readonly StyledProperty<CharacterCasing> ContentCharacterCasingProperty =
            AvaloniaProperty.Register<MetroGroupBox, CharacterCasing>(nameof(ContentCharacterCasing));

        /// <summary>
        /// HeaderFontSize starts at 12 when nothing sets it. The casing takes its enum's default
        /// value, and the foreground is null until a style or local value supplies one.
        /// </summary>
        public static readonly StyledProperty<double> HeaderFontSizeProperty =
            AvaloniaProperty.Register<MetroGroupBox, double>(nameof(HeaderFontSize), 12d);

        public static readonly StyledProperty<IBrush> HeaderForegroundProperty =
            AvaloniaProperty.Register<MetroGroupBox, IBrush>(nameof(HeaderForeground));

        public CharacterCasing ContentCharacterCasing
        {
            get => GetValue(ContentCharacterCasingProperty);
            set => SetValue(ContentCharacterCasingProperty, value);
        }

        public double HeaderFontSize
        {
            get => GetValue(HeaderFontSizeProperty);
            set => SetValue(HeaderFontSizeProperty, value);
        }

        public IBrush HeaderForeground
        {
            get => GetValue(HeaderForegroundProperty);
            set => SetValue(HeaderForegroundProperty, value);
        }
    }
}
