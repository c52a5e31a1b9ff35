using System;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;

namespace CompiledAvaloniaXaml
{
    /// <summary>The DataGridCell template: the Azure cell (border and content) beside the right grid line
    /// that the cell shows or hides by the grid's GridLinesVisibility.</summary>
    internal static class CellTemplateBuilder
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var rightGridLine = new Rectangle { Width = 1 }.Named("PART_RightGridLine", serviceProvider);
            Grid.SetColumn(rightGridLine, 1);
            return new Grid
            {
                ColumnDefinitions = ColumnDefinitions.Parse("*,Auto"),
                Children = { (Control)CellSelectedTemplateBuilder.Build(serviceProvider), rightGridLine },
            }.Named("CellRoot", serviceProvider);
        }
    }
}
