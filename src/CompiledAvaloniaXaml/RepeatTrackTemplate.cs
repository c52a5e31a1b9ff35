using System;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The template of a repeattrack repeat button: a horizontal track line.</summary>
    internal static class RepeatTrackTemplate
    {
        /// <summary>
        /// The same line as the horizontal track templates, with the orientation fixed.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => SliderTrackBuilder.Build(serviceProvider, Orientation.Horizontal);
    }
}
