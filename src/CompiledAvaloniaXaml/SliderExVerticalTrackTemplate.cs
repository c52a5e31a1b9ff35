using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The SliderEx set's copy of the Slider set's VerticalTrackTemplate.</summary>
    internal static class SliderExVerticalTrackTemplate
    {
        /// <summary>
        /// This delegates, so both sets draw the same line; change it there.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => VerticalTrackTemplate.Build(serviceProvider);
    }
}
