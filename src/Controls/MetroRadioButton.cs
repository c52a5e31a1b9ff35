/*
 * Gives a RadioButton three styled properties its template can read: a flow direction for laying
 * out its content, and two border brushes, one for focus and one for pointer-over. The class
 * stores them and adds no behaviour.
 */
using Avalonia.Controls;
using Avalonia.Media;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>A radio button whose content side and focus / pointer-over border brushes are styled.</summary>
    public class MetroRadioButton : RadioButton
    {
        /// <summary>
        /// ContentDirection is separate from the control's own FlowDirection, so setting it does
        /// not mirror the whole control. Unset, it is LeftToRight, and both brushes are null.
        /// </summary>
        public static readonly StyledProperty<FlowDirection> ContentDirectionProperty =
            AvaloniaProperty.Register<MetroRadioButton, FlowDirection>(nameof(ContentDirection));

        public static readonly StyledProperty<IBrush> FocusBorderBrushProperty =
            AvaloniaProperty.Register<MetroRadioButton, IBrush>(nameof(FocusBorderBrush));

        public static readonly StyledProperty<IBrush> MouseOverBorderBrushProperty =
            AvaloniaProperty.Register<MetroRadioButton, IBrush>(nameof(MouseOverBorderBrush));

        public FlowDirection ContentDirection
        {
            get => GetValue(ContentDirectionProperty);
            set => SetValue(ContentDirectionProperty, value);
        }

        public IBrush FocusBorderBrush
        {
            get => GetValue(FocusBorderBrushProperty);
            set => SetValue(FocusBorderBrushProperty, value);
        }

        public IBrush MouseOverBorderBrush
        {
            get => GetValue(MouseOverBorderBrushProperty);
            set => SetValue(MouseOverBorderBrushProperty, value);
        }
    }
}
