/*
 * Builds the status bar item's tree from two shared helpers: a templated content presenter inside
 * a templated border, each registered under its name.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;

namespace CompiledAvaloniaXaml
{
    /// <summary>The StatusBarItem template: its content in a border.</summary>
    internal static class StatusBarItemTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var content = TemplateParts.TemplatedContentPresenter("PART_ContentPresenter", serviceProvider);
            return TemplateParts.TemplatedBorder("ItemBorder", serviceProvider, content);
        }
    }
}
