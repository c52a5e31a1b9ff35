namespace Avalonia.ExtendedToolkit.Converters
{
    /// <summary>A side of a Thickness.</summary>
    public enum ThicknessSideType
    {
        Left,
        Top,
        Right,
        Bottom,
    }
}
