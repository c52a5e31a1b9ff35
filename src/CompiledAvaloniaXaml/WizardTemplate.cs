using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The Wizard template: its pages, in its items panel, inside its border.</summary>
    internal static class WizardTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // The items presenter is built first so that it can be passed in as the border's
            // child.
            var items = TemplateParts.TemplatedItemsPresenter("PART_ItemsPresenter", serviceProvider);
            return TemplateParts.TemplatedBorder("PART_Border", serviceProvider, items);
        }
    }
}
