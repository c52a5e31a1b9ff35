using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The ToggleButton.WindowCommands template: the same parts as Button.WindowCommands.</summary>
    internal static class ToggleButtonTemplate
    {
        public static object Build(IServiceProvider serviceProvider) => ButtonTemplate.Build(serviceProvider);
    }
}
