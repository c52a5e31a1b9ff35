using System;
using Avalonia.Controls;

namespace CompiledAvaloniaXaml
{
    /// <summary>The FlyoutsControl's items panel: a grid that lays the flyouts over one another.</summary>
    internal static class FlyoutsItemsPanelTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // A Grid with no rows or columns puts every flyout in the same cell.
            return new Grid().Named("FlyoutsPanel", serviceProvider);
        }
    }
}
