using System;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The template of the value part below the thumb: a vertical track line.</summary>
    internal static class VerticalTrackValueTemplate
    {
        /// <summary>
        /// This draws the same line as the track above the thumb; only the slider's brushes tell
        /// them apart.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => SliderTrackBuilder.Build(serviceProvider, Orientation.Vertical);
    }
}
