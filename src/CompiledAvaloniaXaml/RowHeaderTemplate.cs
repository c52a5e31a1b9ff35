using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The DataGridRowHeader template: PART_Root (which the row header sets its states on),
    /// the header border, its content and a row header gripper along the bottom edge.</summary>
    internal static class RowHeaderTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var content = TemplateParts.TemplatedContentPresenter("PART_ContentPresenter", serviceProvider);
            var gripper = new Thumb
            {
                VerticalAlignment = VerticalAlignment.Bottom,
                IsHitTestVisible = false,
                Classes = { "RowHeaderGripper" },
            }.Named("PART_BottomHeaderGripper", serviceProvider);
            var border = TemplateParts.TemplatedBorder("HeaderBorder", serviceProvider, content);
            return new Grid { Children = { border, gripper } }.Named("PART_Root", serviceProvider);
        }
    }
}
