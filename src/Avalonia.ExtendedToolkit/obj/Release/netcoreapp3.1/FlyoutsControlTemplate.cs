using System;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Data;

namespace CompiledAvaloniaXaml
{
    /// <summary>The FlyoutsControl template: its items presenter on the control's background.</summary>
    internal static class FlyoutsControlTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var items = new ItemsPresenter
            {
                [!ItemsPresenter.ItemsPanelProperty] = new TemplateBinding(ItemsControl.ItemsPanelProperty),
            }.Named("PART_ItemsPresenter", serviceProvider);
            return TemplateParts.TemplatedBorder("Border", serviceProvider, items);
        }
    }
}
