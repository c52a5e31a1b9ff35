using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;

namespace CompiledAvaloniaXaml
{
    /// <summary>The ToggleButton.HamburgerMenu template: Border#contentBorder (by default the toggle's brushes;
    /// the menu's selection indicator on :pointerover) holding PART_ContentPresenter (cleared on :checked / :pressed).</summary>
    internal static class HamburgerToggleTemplateFactory
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // Named contentBorder, the name this template's selectors use.
            var border = HamburgerButtonTemplateFactory.Build(serviceProvider, "contentBorder");
            // The brushes follow the toggle's own Background and BorderBrush, where the button
            // version sets fixed resources.
            border[!Border.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty);
            border[!Border.BorderBrushProperty] = new TemplateBinding(TemplatedControl.BorderBrushProperty);
            return border;
        }
    }
}
