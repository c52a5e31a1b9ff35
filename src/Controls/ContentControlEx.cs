using Avalonia.Controls;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>A content control that the button and window command templates show their content in.</summary>
    public class ContentControlEx : ContentControl
    {
    }
}
