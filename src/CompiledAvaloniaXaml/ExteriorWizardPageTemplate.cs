/*
 * Lays out the exterior wizard page as a fixed 120-wide side panel beside the page content. Both
 * sit in one grid, which is wrapped in the same page border that the interior page template uses.
 */
using System;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.ExtendedToolkit.Controls;

namespace CompiledAvaloniaXaml
{
    /// <summary>The Exterior WizardPage template: a side panel in ExteriorPanelBackground beside the content.</summary>
    internal static class ExteriorWizardPageTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // With no explicit column this stays in column 0, whose Auto width resolves to the
            // panel's fixed 120.
            var panel = new Border
            {
                Width = 120,
                [!Border.BackgroundProperty] = new TemplateBinding(WizardPage.ExteriorPanelBackgroundProperty),
            }.Named("PART_ExteriorPanel", serviceProvider);
            var content = BlankWizardPageTemplate.Content(serviceProvider);
            // Column 1 is the star column, so the content takes all the width left of the page
            // after the side panel.
            Grid.SetColumn(content, 1);
            var grid = new Grid
            {
                ColumnDefinitions = ColumnDefinitions.Parse("Auto,*"),
                Children = { panel, content },
            };
            return BlankWizardPageTemplate.PageBorder(grid, serviceProvider);
        }
    }
}
