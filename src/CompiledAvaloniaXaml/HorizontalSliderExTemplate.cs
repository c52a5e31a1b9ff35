using System;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The template of a horizontal SliderEx, with its tick bars.</summary>
    internal static class HorizontalSliderExTemplate
    {
        /// <summary>
        /// true adds the tick bars that the plain Slider leaves out.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => SliderBodyBuilder.Build(serviceProvider, Orientation.Horizontal, true);
    }
}
