using Avalonia.Controls.Primitives;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>A header above its content; the header's font size, margin and foreground come from ControlsHelper and GroupBoxHelper.</summary>
    public class MetroHeader : HeaderedContentControl
    {
    }
}
