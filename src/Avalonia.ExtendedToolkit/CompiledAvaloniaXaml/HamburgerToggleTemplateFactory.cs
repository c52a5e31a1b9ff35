using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The ToggleButton.HamburgerMenu template: Border#contentBorder, which takes the menu's
    /// selection indicator on :pointerover, holding PART_ContentPresenter (cleared on :checked / :pressed).</summary>
    internal static class HamburgerToggleTemplateFactory
    {
        public static object Build(IServiceProvider serviceProvider) => ButtonTemplateFactory.Build(serviceProvider, "contentBorder");
    }
}
