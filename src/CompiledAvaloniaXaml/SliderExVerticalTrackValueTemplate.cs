using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The SliderEx set's copy of the Slider set's VerticalTrackValueTemplate.</summary>
    internal static class SliderExVerticalTrackValueTemplate
    {
        /// <summary>
        /// This delegates, so both sets draw the same line; change it there.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => VerticalTrackValueTemplate.Build(serviceProvider);
    }
}
