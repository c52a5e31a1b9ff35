using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;

namespace CompiledAvaloniaXaml
{
    /// <summary>The gripper thumb template (Thumb.RowHeaderGripper, Thumb.ColumnHeaderGripper): a border in the thumb's Background.</summary>
    internal static class RowHeaderGripperTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            return new Border
            {
                [!Border.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
            }.Named("Gripper", serviceProvider);
        }
    }
}
