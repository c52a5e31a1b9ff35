using Avalonia.Controls;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>A wizard: its items are its WizardPages.</summary>
    public class Wizard : ItemsControl
    {
    }
}
