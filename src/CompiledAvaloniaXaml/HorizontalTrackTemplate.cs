using System;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The template of the track right of the thumb: a horizontal track line.</summary>
    internal static class HorizontalTrackTemplate
    {
        /// <summary>
        /// Same builder and orientation as the value part left of the thumb.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => SliderTrackBuilder.Build(serviceProvider, Orientation.Horizontal);
    }
}
