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
            var items = new ItemsPresenter
            {
                [!ItemsPresenter.ItemsPanelProperty] = new TemplateBinding(ItemsControl.ItemsPanelProperty),
                [!Layoutable.MarginProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
            }.Named("PART_ItemsPresenter", serviceProvider);
            var scrollViewer = new ScrollViewer { Content = items }.Named("PART_ScrollViewer", serviceProvider);
            return TemplateParts.TemplatedBorder("PART_Border", serviceProvider, scrollViewer);
        }
    }
}
