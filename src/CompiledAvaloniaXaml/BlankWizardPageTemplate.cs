using System;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;

namespace CompiledAvaloniaXaml
{
    /// <summary>The Blank WizardPage template: the page's content inside its border.</summary>
    internal static class BlankWizardPageTemplate
    {
        /// <summary>
        /// The content is built first and handed to the border as its only child.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => PageBorder(Content(serviceProvider), serviceProvider);

        /// <summary>The page's content, as every WizardPage template shows it.</summary>
        public static ContentPresenter Content(IServiceProvider serviceProvider)
        {
            // Every WizardPage template shares this, so they all use the part name
            // PART_ContentPresenter.
            return TemplateParts.TemplatedContentPresenter("PART_ContentPresenter", serviceProvider);
        }

        /// <summary>The page's border (background, border brush and thickness) around the given child.</summary>
        public static Border PageBorder(Control child, IServiceProvider serviceProvider)
        {
            // The given child becomes the content of the border named PART_Border.
            return TemplateParts.TemplatedBorder("PART_Border", serviceProvider, child);
        }
    }
}
