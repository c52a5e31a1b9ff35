using System;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;

namespace CompiledAvaloniaXaml
{
    /// <summary>The Wizard template: its pages, in its items panel, inside its border.</summary>
    internal static class jh
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var items = new ItemsPresenter
            {
                [!ItemsPresenter.ItemsPanelProperty] = new TemplateBinding(ItemsControl.ItemsPanelProperty),
            }.Named("PART_ItemsPresenter", serviceProvider);
            return TemplateParts.TemplatedBorder("PART_Border", serviceProvider, items);
        }
    }
}
