using System;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The DataGridRowHeader template: PART_Root (which the row header sets its states on),
    /// the header border, its content and a row header gripper along the bottom edge.</summary>
    internal static class RowHeaderTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var content = new ContentPresenter
            {
                [!ContentPresenter.ContentProperty] = new TemplateBinding(ContentControl.ContentProperty),
                [!ContentPresenter.ContentTemplateProperty] = new TemplateBinding(ContentControl.ContentTemplateProperty),
                [!ContentPresenter.HorizontalContentAlignmentProperty] = new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty),
                [!ContentPresenter.VerticalContentAlignmentProperty] = new TemplateBinding(ContentControl.VerticalContentAlignmentProperty),
            }.Named("PART_ContentPresenter", serviceProvider);
            var gripper = new Thumb
            {
                VerticalAlignment = VerticalAlignment.Bottom,
                IsHitTestVisible = false,
                Classes = { "RowHeaderGripper" },
            }.Named("PART_BottomHeaderGripper", serviceProvider);
            var border = new Border
            {
                Child = content,
                [!Border.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
                [!Border.BorderBrushProperty] = new TemplateBinding(TemplatedControl.BorderBrushProperty),
                [!Border.BorderThicknessProperty] = new TemplateBinding(TemplatedControl.BorderThicknessProperty),
            }.Named("HeaderBorder", serviceProvider);
            return new Grid { Children = { border, gripper } }.Named("PART_Root", serviceProvider);
        }
    }
}
