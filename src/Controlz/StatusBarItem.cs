using Avalonia.Controls;

namespace Avalonia.Controlz.Controls
{
    /// <summary>An item of a status bar.</summary>
    public class StatusBarItem : ContentControl
    {
    }
}
