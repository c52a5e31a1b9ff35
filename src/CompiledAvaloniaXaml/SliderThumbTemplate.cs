using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;

namespace CompiledAvaloniaXaml
{
    /// <summary>The template of a slider's MetroThumb: a border painting its Background.</summary>
    internal static class SliderThumbTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // There is no child: the thumb is only the border's painted background and border.
            return TemplateParts.TemplatedBorder("ThumbBorder", serviceProvider, null);
        }
    }
}
