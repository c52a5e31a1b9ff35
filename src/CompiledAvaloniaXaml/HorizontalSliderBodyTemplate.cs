/*
 * Builds the horizontal Slider template by handing the orientation to the shared slider body
 * builder.
 */
using System;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The template of a horizontal Slider.</summary>
    internal static class HorizontalSliderBodyTemplate
    {
        /// <summary>
        /// Passes false where the SliderEx template passes true, the variant that adds tick bars.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => SliderBodyBuilder.Build(serviceProvider, Orientation.Horizontal, false);
    }
}
