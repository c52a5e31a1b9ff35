using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The FlyoutsControl template: its items presenter on the control's background.</summary>
    internal static class FlyoutsControlTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // PART_ItemsPresenter is the part name the items control looks up; renaming it loses
            // the items.
            var items = TemplateParts.TemplatedItemsPresenter("PART_ItemsPresenter", serviceProvider);
            return TemplateParts.TemplatedBorder("Border", serviceProvider, items);
        }
    }
}
