using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;

namespace CompiledAvaloniaXaml
{
    /// <summary>The template of a slider's MetroThumb: a border painting its Background.</summary>
    internal static class SliderTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            return new Border
            {
                [!Border.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
                [!Border.BorderBrushProperty] = new TemplateBinding(TemplatedControl.BorderBrushProperty),
                [!Border.BorderThicknessProperty] = new TemplateBinding(TemplatedControl.BorderThicknessProperty),
            }.Named("ThumbBorder", serviceProvider);
        }
    }
}
