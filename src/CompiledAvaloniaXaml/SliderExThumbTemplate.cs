using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The SliderEx set's copy of the Slider set's SliderThumbTemplate.</summary>
    internal static class SliderExThumbTemplate
    {
        /// <summary>
        /// This delegates, so both sets share one thumb; change it there.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => SliderThumbTemplate.Build(serviceProvider);
    }
}
