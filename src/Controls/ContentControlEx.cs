using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Controls.Templates;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>A content control that the button and window command templates show their content in.
    /// No app theme has a template for it, so it brings its own: the ContentControl one.</summary>
    public class ContentControlEx : ContentControl
    {
        /// <summary>The plain ContentControl template, for library content controls that no theme templates.</summary>
        public static readonly IControlTemplate DefaultTemplate = new FuncControlTemplate((_, scope) => new ContentPresenter
        {
            Name = "PART_ContentPresenter",
            [!ContentPresenter.BackgroundProperty] = new TemplateBinding(BackgroundProperty),
            [!ContentPresenter.BorderBrushProperty] = new TemplateBinding(BorderBrushProperty),
            [!ContentPresenter.BorderThicknessProperty] = new TemplateBinding(BorderThicknessProperty),
            [!ContentPresenter.CornerRadiusProperty] = new TemplateBinding(CornerRadiusProperty),
            [!ContentPresenter.ContentProperty] = new TemplateBinding(ContentProperty),
            [!ContentPresenter.ContentTemplateProperty] = new TemplateBinding(ContentTemplateProperty),
            [!ContentPresenter.PaddingProperty] = new TemplateBinding(PaddingProperty),
            [!ContentPresenter.HorizontalContentAlignmentProperty] = new TemplateBinding(HorizontalContentAlignmentProperty),
            [!ContentPresenter.VerticalContentAlignmentProperty] = new TemplateBinding(VerticalContentAlignmentProperty),
        }.RegisterInNameScope(scope));

        static ContentControlEx()
        {
            TemplateProperty.OverrideDefaultValue<ContentControlEx>(DefaultTemplate);
        }
    }
}
