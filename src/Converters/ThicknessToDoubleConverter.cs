/*
 * Reads one side of a bound Thickness as a double. The side is fixed per converter instance, not
 * per binding.
 */
using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace Avalonia.ExtendedToolkit.Converters
{
    /// <summary>Converts a Thickness to the width of the side that TakeThicknessSide names (a border thickness to a stroke thickness).</summary>
    public class ThicknessToDoubleConverter : IValueConverter
    {
        /// <summary>
        /// Set when the converter is declared. Left unset, it is Left, the enum's zero value.
        /// </summary>
        public ThicknessSideType TakeThicknessSide { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A missing or non-Thickness value yields 0 rather than an unset value, so the target
            // always receives a number.
            if (!(value is Thickness thickness))
                return 0d;
            switch (TakeThicknessSide)
            {
                case ThicknessSideType.Top:
                    return thickness.Top;
                case ThicknessSideType.Right:
                    return thickness.Right;
                case ThicknessSideType.Bottom:
                    return thickness.Bottom;
                // Left is the default case, e.g. Thickness(1,2,3,4) gives 1 for Left and 4 for
                // Bottom.
                default:
                    return thickness.Left;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
