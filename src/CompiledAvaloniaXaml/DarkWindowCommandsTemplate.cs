using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The WindowCommands.Dark template: the same parts as the Light one.</summary>
    internal static class DarkWindowCommandsTemplate
    {
        /// <summary>
        /// Builds exactly the Light template's tree.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => LightWindowCommandsTemplate.Build(serviceProvider);
    }
}
