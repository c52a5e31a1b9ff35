/*
 * Wraps a single command inside WindowCommands, which sets ParentWindowCommands when it prepares
 * this container.
 */
using Avalonia.Controls;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>The container of one window command, with a separator after it.</summary>
    public class WindowCommandsItem : ContentControl
    {
        /// <summary>
        /// Defaults to true, so every item keeps its separator unless a style or setter sets this
        /// to false.
        /// </summary>
        public static readonly StyledProperty<bool> IsSeparatorVisibleProperty =
            AvaloniaProperty.Register<WindowCommandsItem, bool>(nameof(IsSeparatorVisible), true);

        public static readonly StyledProperty<WindowCommands> ParentWindowCommandsProperty =
            AvaloniaProperty.Register<WindowCommandsItem, WindowCommands>(nameof(ParentWindowCommands));

        public bool IsSeparatorVisible
        {
            get => GetValue(IsSeparatorVisibleProperty);
            set => SetValue(IsSeparatorVisibleProperty, value);
        }

        public WindowCommands ParentWindowCommands
        {
            get => GetValue(ParentWindowCommandsProperty);
            set => SetValue(ParentWindowCommandsProperty, value);
        }
    }
}
