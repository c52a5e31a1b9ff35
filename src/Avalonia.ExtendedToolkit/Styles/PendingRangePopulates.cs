using System;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    // TEMPORARY, for branch sec-F alone: Generated.cs's BuildStyleSetSeven and BuildStyleSetEight call section E's
    // populates (GAPS.md §0.5), whose files this branch leaves out of the build. Delete this file when sec-E is merged.
    internal partial class DefaultControlStyles
    {
        public static void PopulateStyles7(IServiceProvider serviceProvider, Styles styles)
        {
        }

        public static void Populate2(IServiceProvider serviceProvider, Styles styles)
        {
        }
    }
}
