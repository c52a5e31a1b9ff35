using System;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.ExtendedToolkit.Controls;

namespace CompiledAvaloniaXaml
{
    /// <summary>The Interior WizardPage template: a header in HeaderBackground above the content,
    /// the page's border (its top line) between them.</summary>
    internal static class InteriorWizardPageTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var header = new Border
            {
                Height = 40,
                [!Border.BackgroundProperty] = new TemplateBinding(WizardPage.HeaderBackgroundProperty),
            }.Named("PART_Header", serviceProvider);
            // Docked top, the 40-high header is placed first; the last child, the bordered
            // content, fills the rest because DockPanel's LastChildFill defaults to true.
            DockPanel.SetDock(header, Dock.Top);
            return new DockPanel
            {
                Children = { header, BlankWizardPageTemplate.PageBorder(BlankWizardPageTemplate.Content(serviceProvider), serviceProvider) },
            }.Named("PART_Root", serviceProvider);
        }
    }
}
