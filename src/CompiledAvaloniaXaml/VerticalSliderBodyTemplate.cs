/*
 * Builds the vertical Slider body by handing the shared slider builder a vertical orientation and
 * no tick bars.
 */
using System;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The template of a vertical Slider.</summary>
    internal static class VerticalSliderBodyTemplate
    {
        public static object Build(IServiceProvider serviceProvider) => SliderBodyBuilder.Build(serviceProvider, Orientation.Vertical, false);
    }
}
