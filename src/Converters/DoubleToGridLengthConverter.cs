/*
 * Maps a pixel size to a GridLength for a binding, and back.
 */
using System;
using System.Globalization;
using Avalonia.Controls;
using Avalonia.Data.Converters;

namespace Avalonia.ExtendedToolkit.Converters
{
    /// <summary>Converts a double to a pixel GridLength, and back.</summary>
    public class DoubleToGridLengthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any non-double value, including null or an int, becomes Auto rather than a pixel
            // length.
            return value is double length ? new GridLength(length) : GridLength.Auto;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns the raw number whatever the unit, so a 2* star length gives 2. A
            // non-GridLength value gives 0.
            return value is GridLength gridLength ? gridLength.Value : 0d;
        }
    }
}
