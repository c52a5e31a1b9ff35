using System;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    /// <summary>The calendar's next-month button: a right arrow, dimmed until the pointer is over it.</summary>
    internal static class NextButtonTemplate
    {
        /// <summary>
        /// Mirror of the previous button's arrow; Arrow stretches both to 6×10.
        /// </summary>
        private static readonly Geometry RightArrow = Geometry.Parse("M 0,0 L 6,5 L 0,10 Z");

        public static object Build(IServiceProvider serviceProvider) => PreviousButtonTemplate.Arrow(RightArrow, serviceProvider);
    }
}
