using System;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The TreeView template: its items in a scroll viewer inside the border.</summary>
    internal static class TreeViewTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            return TemplateParts.TemplatedBorder("PART_Border", serviceProvider, ScrolledItems(serviceProvider));
        }

        /// <summary>PART_ScrollViewer holding PART_ItemsPresenter (in the items panel, with the padding as its margin),
        /// as the TreeView and ListBox.HamburgerMenu templates show their items.</summary>
        internal static ScrollViewer ScrolledItems(IServiceProvider serviceProvider)
        {
            // The ItemsPanel is forwarded so a custom panel still applies. Padding becomes a
            // margin inside the scrolled content, so it scrolls with the items.
            var items = new ItemsPresenter
            {
                [!ItemsPresenter.ItemsPanelProperty] = new TemplateBinding(ItemsControl.ItemsPanelProperty),
                [!Layoutable.MarginProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
            }.Named("PART_ItemsPresenter", serviceProvider);
            return new ScrollViewer { Content = items }.Named("PART_ScrollViewer", serviceProvider);
        }
    }
}
