/*
 * Builds the window command item template by hand: a thin separator and the item's content
 * presenter in a dock panel, named in a fresh scope that is returned with the root.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The WindowCommandsItem template: the command, then a separator line in the foreground
    /// (hidden by the IsSeparatorVisible=False style). Built raw (its own name scope).</summary>
    internal static class WindowCommandsItemTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var scope = new NameScope();
            var separator = new Rectangle
            {
                Width = 1,
                Height = 15,
                Margin = new Thickness(2, 0),
                VerticalAlignment = VerticalAlignment.Center,
                [!Shape.FillProperty] = new TemplateBinding(TemplatedControl.ForegroundProperty),
            }.Named("PART_Separator", scope);
            // The separator docks right and is added first, so the content presenter, as the last
            // child, fills whatever space is left to its left. The 1-wide bar plus a 2 margin on
            // each side takes 5 across.
            DockPanel.SetDock(separator, Dock.Right);
            var content = TemplateParts.TemplatedContentPresenter("PART_ContentPresenter", scope);
            var root = new DockPanel
            {
                Children = { separator, content },
                [!Panel.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
            }.Named("PART_Root", scope);
            scope.Complete();
            return new TemplateResult<Control>(root, scope);
        }
    }
}
