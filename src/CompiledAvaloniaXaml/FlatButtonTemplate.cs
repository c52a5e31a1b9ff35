using System;

namespace CompiledAvaloniaXaml
{
    /// <summary>The flat button template (MetroButton.MetroFlatButton): a border around the content. The border is not
    /// named Border, so the Controls.Buttons.xaml state styles for Border#Border leave it alone.</summary>
    internal static class FlatButtonTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // The presenter keeps the PART_ContentPresenter name, the part name that content
            // controls look up in their template.
            var content = TemplateParts.TemplatedContentPresenter("PART_ContentPresenter", serviceProvider);
            return TemplateParts.TemplatedBorder("FlatBorder", serviceProvider, content);
        }
    }
}
