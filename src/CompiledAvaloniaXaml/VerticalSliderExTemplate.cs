using System;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The template of a vertical SliderEx, with its tick bars.</summary>
    internal static class VerticalSliderExTemplate
    {
        /// <summary>
        /// True adds the TopTick and BottomTick bars, which stay hidden until the TickPlacement
        /// styles show them.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => SliderBodyBuilder.Build(serviceProvider, Orientation.Vertical, true);
    }
}
