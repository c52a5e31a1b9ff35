using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The DataGridCell.Azure template: the cell border and its content, with no grid line.</summary>
    internal static class CellSelectedTemplateBuilder
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var content = TemplateParts.TemplatedContentPresenter("PART_ContentPresenter", serviceProvider);
            return TemplateParts.TemplatedBorder("CellBorder", serviceProvider, content);
        }
    }
}
