namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>On which side a check box or radio button puts its content.</summary>
    public enum FlowDirection
    {
        LeftToRight,
        RightToLeft,
    }
}
