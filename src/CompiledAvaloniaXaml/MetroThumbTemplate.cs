using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The SliderEx set's MetroThumb template, the Slider set's SliderTemplate.</summary>
    internal static class MetroThumbTemplate
    {
        public static object Build(IServiceProvider serviceProvider) => SliderTemplate.Build(serviceProvider);
    }
}
