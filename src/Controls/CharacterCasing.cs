namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>How a control shows the text of its content.</summary>
    public enum CharacterCasing
    {
        Normal,
        Upper,
    }
}
