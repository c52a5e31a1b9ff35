using System;
using System.Collections.Generic;
using System.Globalization;
using Avalonia.Controls;
using Avalonia.Data.Converters;
using Avalonia.ExtendedToolkit.Controls;

namespace Avalonia.ExtendedToolkit.Converters
{
    /// <summary>The size that the style sets give a template's row or column definition, named by the parameter,
    /// for the templated parent's ContentDirection or TabStripPlacement (Avalonia 11 styles no definition);
    /// unset where no style sizes it, so the definition keeps the template's own size.</summary>
    public class DefinitionSizeConverter : IValueConverter
    {
        public static readonly DefinitionSizeConverter Instance = new DefinitionSizeConverter();

        private static readonly Dictionary<(string, object), GridLength> StyledSizes = new Dictionary<(string, object), GridLength>
        {
            [("LeftCol", FlowDirection.RightToLeft)] = GridLength.Star,
            [("RightCol", FlowDirection.RightToLeft)] = new GridLength(18),
            [("RowDefinition0", Dock.Bottom)] = GridLength.Star,
            [("RowDefinition1", Dock.Bottom)] = GridLength.Auto,
            [("ColumnDefinition0", Dock.Left)] = GridLength.Auto,
            [("ColumnDefinition1", Dock.Left)] = GridLength.Star,
            [("RowDefinition0", Dock.Left)] = GridLength.Star,
            [("RowDefinition1", Dock.Left)] = new GridLength(0),
            [("ColumnDefinition0", Dock.Right)] = GridLength.Star,
            [("ColumnDefinition1", Dock.Right)] = GridLength.Auto,
            [("RowDefinition0", Dock.Right)] = GridLength.Star,
            [("RowDefinition1", Dock.Right)] = new GridLength(0),
        };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return StyledSizes.TryGetValue((parameter as string, value), out var size) ? size : AvaloniaProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
