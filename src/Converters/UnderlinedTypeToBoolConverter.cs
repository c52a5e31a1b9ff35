using System;
using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia.ExtendedToolkit.Controls;

namespace Avalonia.ExtendedToolkit.Converters
{
    /// <summary>True when the value is the UnderlinedType that the parameter names.</summary>
    public class UnderlinedTypeToBoolConverter : IValueConverter
    {
        /// <summary>Whether the result is negated.</summary>
        protected virtual bool Inverse => false;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value is UnderlinedType type && parameter is UnderlinedType expected && type == expected) != Inverse;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
