using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The column header gripper (Thumb.ColumnHeaderGripper): drawn as the row header gripper.</summary>
    internal static class ColumnHeaderGripperTemplateBuilder
    {
        /// <summary>
        /// Reuses the row header gripper's tree, so the two look alike.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => RowHeaderGripperTemplate.Build(serviceProvider);
    }
}
