using System;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The ListBox.HamburgerMenu template: a border around PART_ScrollViewer and its PART_ItemsPresenter.</summary>
    internal static class ListBoxTemplateFactory
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var items = new ItemsPresenter
            {
                [!ItemsPresenter.ItemsPanelProperty] = new TemplateBinding(ItemsControl.ItemsPanelProperty),
                [!Layoutable.MarginProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
            }.Named("PART_ItemsPresenter", serviceProvider);
            var scrollViewer = new ScrollViewer { Content = items }.Named("PART_ScrollViewer", serviceProvider);
            return TemplateParts.TemplatedBorder("Border", serviceProvider, scrollViewer, cornerRadius: false);
        }
    }
}
