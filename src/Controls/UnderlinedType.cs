namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>Which part of a TabControl is underlined.</summary>
    public enum UnderlinedType
    {
        TabPanel,
    }
}
