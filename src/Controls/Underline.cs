/*
 * A ContentControl that stores the line's thickness, side and length as styled properties; drawing
 * the line from them is left to its template.
 */
using Avalonia.Controls;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>Content with a line on one side (Placement), LineThickness thick and LineExtent long (null: the whole side), in its BorderBrush.</summary>
    public class Underline : ContentControl
    {
        public static readonly StyledProperty<double> LineThicknessProperty =
            AvaloniaProperty.Register<Underline, double>(nameof(LineThickness), 1d);

        public static readonly StyledProperty<Dock> PlacementProperty =
            AvaloniaProperty.Register<Underline, Dock>(nameof(Placement), Dock.Bottom);

        /// <summary>
        /// LineExtent is a nullable double whose default is null. LineThickness starts at 1 and
        /// Placement at Dock.Bottom. None of these is range-checked here, so a negative thickness
        /// or extent is stored as given.
        /// </summary>
        public static readonly StyledProperty<double?> LineExtentProperty =
            AvaloniaProperty.Register<Underline, double?>(nameof(LineExtent));

        public double LineThickness
        {
            get => GetValue(LineThicknessProperty);
            set => SetValue(LineThicknessProperty, value);
        }

        public Dock Placement
        {
            get => GetValue(PlacementProperty);
            set => SetValue(PlacementProperty, value);
        }

        public double? LineExtent
        {
            get => GetValue(LineExtentProperty);
            set => SetValue(LineExtentProperty, value);
        }
    }
}
