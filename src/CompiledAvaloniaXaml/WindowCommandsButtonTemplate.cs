/*
 * Builds the window command button template by hand: a content host bound to the button's content,
 * template, padding and alignments, inside a grid on the button's background. Both are registered
 * in a fresh name scope, which is returned together with the root.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The Button.WindowCommands (and ToggleButton.WindowCommands) template: the content, dimmed
    /// until the pointer is over it, in a ContentControlEx on the button's background.
    /// Built raw (its own name scope), as ControlTemplate.Content calls it.</summary>
    internal static class WindowCommandsButtonTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var scope = new NameScope();
            var content = new ContentControlEx
            {
                [!ContentControl.ContentProperty] = new TemplateBinding(ContentControl.ContentProperty),
                [!ContentControl.ContentTemplateProperty] = new TemplateBinding(ContentControl.ContentTemplateProperty),
                [!Layoutable.MarginProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
                [!Layoutable.HorizontalAlignmentProperty] = new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty),
                [!Layoutable.VerticalAlignmentProperty] = new TemplateBinding(ContentControl.VerticalContentAlignmentProperty),
            }.Named("PART_ContentPresenter", scope);
            // Half opacity is set at Template priority, not as a local value, so a pointer-over
            // style setter can still raise it.
            content.SetValue(Visual.OpacityProperty, 0.5, BindingPriority.Template);
            var root = new Grid
            {
                Children = { content },
                [!Panel.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
            }.Named("PART_Root", scope);
            // The scope is completed only once both parts are registered. It is then handed back
            // with the root, so lookups by name resolve in this scope.
            scope.Complete();
            return new TemplateResult<Control>(root, scope);
        }
    }
}
