namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>The look of a WizardPage.</summary>
    public enum WizardPageType
    {
        Blank,
        Exterior,
        Interior,
    }
}
