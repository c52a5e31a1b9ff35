using System;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The template of the track above the thumb: a vertical track line.</summary>
    internal static class VerticalTrackTemplate
    {
        /// <summary>
        /// Shares its line with the other track templates; only the orientation differs.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => SliderTrackBuilder.Build(serviceProvider, Orientation.Vertical);
    }
}
