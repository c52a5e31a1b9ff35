/*
 * Builds the PathIcon template as a single templated content presenter, with no border or layout
 * panel around it.
 */
using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The ContentControl.PathIcon template: the icon content alone.</summary>
    internal static class PathIconTemplateFactory
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // The presenter itself is the root, so the content controls its own size and layout.
            return TemplateParts.TemplatedContentPresenter("PART_ContentPresenter", serviceProvider);
        }
    }
}
