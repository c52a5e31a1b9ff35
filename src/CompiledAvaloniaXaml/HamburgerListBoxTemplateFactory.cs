using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The ListBox.HamburgerMenu template: a border around PART_ScrollViewer and its PART_ItemsPresenter.</summary>
    internal static class HamburgerListBoxTemplateFactory
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // Reuses the tree view's scrolled items part, so both templates build
            // PART_ScrollViewer and PART_ItemsPresenter the same way.
            return TemplateParts.TemplatedBorder("Border", serviceProvider, TreeViewTemplate.ScrolledItems(serviceProvider));
        }
    }
}
