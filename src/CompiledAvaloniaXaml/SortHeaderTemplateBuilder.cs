using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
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
    internal static class SortHeaderTemplateBuilder
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var content = new ContentPresenter
            {
                [!ContentPresenter.ContentProperty] = new TemplateBinding(ContentControl.ContentProperty),
                [!ContentPresenter.ContentTemplateProperty] = new TemplateBinding(ContentControl.ContentTemplateProperty),
                [!ContentPresenter.PaddingProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
                [!ContentPresenter.HorizontalContentAlignmentProperty] = new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty),
                [!ContentPresenter.VerticalContentAlignmentProperty] = new TemplateBinding(ContentControl.VerticalContentAlignmentProperty),
            }.Named("PART_ContentPresenter", serviceProvider);
            var sortArrow = new Path
            {
                Width = 8,
                Height = 10,
                Stretch = Stretch.Uniform,
                VerticalAlignment = VerticalAlignment.Center,
                [!Shape.FillProperty] = new TemplateBinding(TemplatedControl.ForegroundProperty),
            }.Named("SortArrow", serviceProvider);
            sortArrow.SetValue(Visual.IsVisibleProperty, false, BindingPriority.Template);
            Grid.SetColumn(sortArrow, 1);
            var gripper = new Thumb
            {
                HorizontalAlignment = HorizontalAlignment.Right,
                IsHitTestVisible = false,
                Classes = { "ColumnHeaderGripper" },
            }.Named("PART_RightHeaderGripper", serviceProvider);
            Grid.SetColumn(gripper, 2);
            return new Border
            {
                Child = new Grid
                {
                    ColumnDefinitions = ColumnDefinitions.Parse("*,Auto,Auto"),
                    Children = { content, sortArrow, gripper },
                },
                [!Border.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
                [!Border.BorderBrushProperty] = new TemplateBinding(TemplatedControl.BorderBrushProperty),
                [!Border.BorderThicknessProperty] = new TemplateBinding(TemplatedControl.BorderThicknessProperty),
            }.Named("HeaderBorder", serviceProvider);
        }
    }
}
