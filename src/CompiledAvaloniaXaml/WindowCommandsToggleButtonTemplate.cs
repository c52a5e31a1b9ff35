using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The ToggleButton.WindowCommands template: the same parts as Button.WindowCommands.</summary>
    internal static class WindowCommandsToggleButtonTemplate
    {
        /// <summary>
        /// Shares the Button.WindowCommands parts, so the dimming and names stay the same.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => WindowCommandsButtonTemplate.Build(serviceProvider);
    }
}
