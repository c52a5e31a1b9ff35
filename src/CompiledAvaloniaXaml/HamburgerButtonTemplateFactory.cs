using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Markup.Xaml.MarkupExtensions;

namespace CompiledAvaloniaXaml
{
    /// <summary>The Button.HamburgerMenu template: Border#Border (by default the set's NormalBrush and
    /// NormalBorderBrush; the state styles change them) holding PART_ContentPresenter, whose background
    /// the :pressed / :pointerover styles set.</summary>
    internal static class HamburgerButtonTemplateFactory
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // Named Border so the Border#Border state styles find it.
            var border = Build(serviceProvider, "Border");
            // Template priority, not local, so the :pointerover and :pressed styles can still
            // override these brushes; a local value would outrank every style.
            border.SetValue(Border.BackgroundProperty, new StaticResourceExtension("NormalBrush").ProvideValue(serviceProvider), BindingPriority.Template);
            border.SetValue(Border.BorderBrushProperty, new StaticResourceExtension("NormalBorderBrush").ProvideValue(serviceProvider), BindingPriority.Template);
            return border;
        }

        /// <summary>The border, named as the style's selectors name it, and its presenter; the caller gives the border its brushes.</summary>
        public static Border Build(IServiceProvider serviceProvider, string borderName)
        {
            var presenter = TemplateParts.TemplatedContentPresenter("PART_ContentPresenter", serviceProvider);
            return new Border
            {
                Child = presenter,
                [!Border.BorderThicknessProperty] = new TemplateBinding(TemplatedControl.BorderThicknessProperty),
            }.Named(borderName, serviceProvider);
        }
    }
}
