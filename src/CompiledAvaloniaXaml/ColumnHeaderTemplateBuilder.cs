using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    /// <summary>The DataGridColumnHeader template: the header content, the sort arrow that the
    /// :sortascending / :sortdescending styles show, and the column header gripper at the right edge
    /// (not hit-testable: the DataGrid resizes columns from the header's edge itself).</summary>
    internal static class ColumnHeaderTemplateBuilder
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var content = TemplateParts.TemplatedContentPresenter("PART_ContentPresenter", serviceProvider);
            // The arrow is sized 8 x 10, and Uniform keeps its aspect inside that box. Its fill
            // follows the header's foreground.
            var sortArrow = new Path
            {
                Width = 8,
                Height = 10,
                Stretch = Stretch.Uniform,
                VerticalAlignment = VerticalAlignment.Center,
                [!Shape.FillProperty] = new TemplateBinding(TemplatedControl.ForegroundProperty),
            }.Named("SortArrow", serviceProvider);
            // Template priority lets the sort styles show it.
            sortArrow.SetValue(Visual.IsVisibleProperty, false, BindingPriority.Template);
            Grid.SetColumn(sortArrow, 1);
            // Pointer input passes through to the header beneath it.
            var gripper = new Thumb
            {
                HorizontalAlignment = HorizontalAlignment.Right,
                IsHitTestVisible = false,
                Classes = { "ColumnHeaderGripper" },
            }.Named("PART_RightHeaderGripper", serviceProvider);
            Grid.SetColumn(gripper, 2);
            // The content takes the remaining width. The arrow and gripper size to their content
            // at the right.
            var grid = new Grid
            {
                ColumnDefinitions = ColumnDefinitions.Parse("*,Auto,Auto"),
                Children = { content, sortArrow, gripper },
            };
            return TemplateParts.TemplatedBorder("HeaderBorder", serviceProvider, grid);
        }
    }
}
