namespace Avalonia.Controlz.Controls
{
    /// <summary>Where a SliderEx shows its tick bars.</summary>
    public enum TickPlacement
    {
        None,
        TopLeft,
        BottomRight,
        Both,
    }
}
