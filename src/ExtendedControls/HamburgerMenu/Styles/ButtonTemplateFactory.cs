using System;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;

namespace CompiledAvaloniaXaml
{
    /// <summary>The Button.HamburgerMenu template: a named border holding PART_ContentPresenter, whose
    /// background the :pressed / :pointerover styles set.</summary>
    internal static class ButtonTemplateFactory
    {
        public static object Build(IServiceProvider serviceProvider) => Build(serviceProvider, "Border");

        /// <summary>The border, named as the style's selectors name it, and its presenter.</summary>
        public static Border Build(IServiceProvider serviceProvider, string borderName)
        {
            var presenter = new ContentPresenter
            {
                [!ContentPresenter.ContentProperty] = new TemplateBinding(ContentControl.ContentProperty),
                [!ContentPresenter.ContentTemplateProperty] = new TemplateBinding(ContentControl.ContentTemplateProperty),
                [!ContentPresenter.PaddingProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
                [!ContentPresenter.HorizontalContentAlignmentProperty] = new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty),
                [!ContentPresenter.VerticalContentAlignmentProperty] = new TemplateBinding(ContentControl.VerticalContentAlignmentProperty),
            }.Named("PART_ContentPresenter", serviceProvider);
            return new Border
            {
                Child = presenter,
                [!Border.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
                [!Border.BorderBrushProperty] = new TemplateBinding(TemplatedControl.BorderBrushProperty),
                [!Border.BorderThicknessProperty] = new TemplateBinding(TemplatedControl.BorderThicknessProperty),
            }.Named(borderName, serviceProvider);
        }
    }
}
