using Avalonia.Controls;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>The items control that holds a window's flyouts, one over the other.</summary>
    public class FlyoutsControl : ItemsControl
    {
    }
}
