using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;

namespace CompiledAvaloniaXaml
{
    /// <summary>The StatusBarItem template: its content in a border.</summary>
    internal static class ep
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            return new Border
            {
                Child = TemplateParts.TemplatedContentPresenter("PART_ContentPresenter", serviceProvider),
                [!Border.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
                [!Border.BorderBrushProperty] = new TemplateBinding(TemplatedControl.BorderBrushProperty),
                [!Border.BorderThicknessProperty] = new TemplateBinding(TemplatedControl.BorderThicknessProperty),
            }.Named("ItemBorder", serviceProvider);
        }
    }
}
