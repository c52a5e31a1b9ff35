/*
 * Clears one side of a bound Thickness, choosing the side by parsing the converter parameter as a
 * ThicknessSideType.
 */
using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace Avalonia.ExtendedToolkit.Converters
{
    /// <summary>Converts a Thickness to the same Thickness with the side that the parameter names (a ThicknessSideType or its name) set to 0.</summary>
    public class ThicknessBindingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a Thickness, such as null, passes through unchanged.
            if (!(value is Thickness thickness))
                return value;
            // Enum.Parse is case-sensitive and also accepts a numeric string, so "2" means Right.
            // A null parameter throws NullReferenceException and an unknown name throws
            // ArgumentException.
            switch ((ThicknessSideType)Enum.Parse(typeof(ThicknessSideType), parameter.ToString()))
            {
                // E.g. Top turns (1,2,3,4) into (1,0,3,4).
                case ThicknessSideType.Top:
                    return new Thickness(thickness.Left, 0, thickness.Right, thickness.Bottom);
                case ThicknessSideType.Right:
                    return new Thickness(thickness.Left, thickness.Top, 0, thickness.Bottom);
                case ThicknessSideType.Bottom:
                    return new Thickness(thickness.Left, thickness.Top, thickness.Right, 0);
                // Left lands here, so (1,2,3,4) becomes (0,2,3,4).
                default:
                    return new Thickness(0, thickness.Top, thickness.Right, thickness.Bottom);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
