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
        static ContentControlEx()
        {
            TemplateProperty.OverrideDefaultValue<ContentControlEx>(new FuncControlTemplate<ContentControlEx>((_, scope) => new ContentPresenter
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
            }.RegisterInNameScope(scope)));
        }
    }
}
