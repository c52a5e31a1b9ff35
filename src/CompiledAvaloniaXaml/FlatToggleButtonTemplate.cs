using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The flat toggle button template (MetroToggleButton.MetroFlatToggleButton): the flat button's.</summary>
    internal static class FlatToggleButtonTemplate
    {
        /// <summary>
        /// Shares the flat button's tree, so a change to that template changes both.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => FlatButtonTemplate.Build(serviceProvider);
    }
}
