using Avalonia.Controls;

namespace Avalonia.ExtendedToolkit
{
    /// <summary>A row definition that the templates name, so their styles can select it.</summary>
    public class RowDefinitionExt : RowDefinition
    {
    }
}
