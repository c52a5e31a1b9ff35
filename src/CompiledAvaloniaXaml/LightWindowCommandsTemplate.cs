/*
 * Builds the light window-commands template by hand with its own name scope: a border painted in
 * the control's background around an items presenter. The presenter lays the commands out in a
 * horizontal stack panel.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The WindowCommands.Light template: the commands side by side on the background.
    /// Built raw (its own name scope).</summary>
    internal static class LightWindowCommandsTemplate
    {
        /// <summary>
        /// One static template shared by every instance. Each Build call runs the function, so
        /// every presenter gets its own new StackPanel.
        /// </summary>
        private static readonly ITemplate<Panel> HorizontalPanel =
            new FuncTemplate<Panel>(() => new StackPanel { Orientation = Orientation.Horizontal });

        public static object Build(IServiceProvider serviceProvider)
        {
            // A separate name scope for this template, so the two part names are registered here
            // and not in the caller's scope.
            var scope = new NameScope();
            var items = new ItemsPresenter { ItemsPanel = HorizontalPanel }.Named("PART_ItemsPresenter", scope);
            var root = new Border
            {
                Child = items,
                [!Border.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
            }.Named("PART_Border", scope);
            // Marks the scope complete once both names are registered. Registering names has to
            // come before this call.
            scope.Complete();
            // Returns the root together with its scope, so the parts can be found by name within
            // this template.
            return new TemplateResult<Control>(root, scope);
        }
    }
}
