using Avalonia.Controls;

namespace Avalonia.ExtendedToolkit
{
    /// <summary>A column definition that the templates name, so their styles can select it.</summary>
    public class ColumnDefinitionExt : ColumnDefinition
    {
    }
}
