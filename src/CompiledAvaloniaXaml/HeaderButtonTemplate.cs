/*
 * Builds the calendar header button's tree: a transparent root panel holding one centred
 * presenter. The presenter shows the button's content, content template and foreground through
 * template bindings.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    /// <summary>The calendar's header button: the month (or year) that the calendar item writes in it.</summary>
    internal static class HeaderButtonTemplate
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // Centred both ways, so the text stays in the middle however wide the panel is
            // stretched.
            var content = new ContentPresenter
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                [!ContentPresenter.ContentProperty] = new TemplateBinding(ContentControl.ContentProperty),
                [!ContentPresenter.ContentTemplateProperty] = new TemplateBinding(ContentControl.ContentTemplateProperty),
                [!ContentPresenter.ForegroundProperty] = new TemplateBinding(TemplatedControl.ForegroundProperty),
            }.Named("buttonContent", serviceProvider);
            // A transparent background, unlike a null one, makes the whole panel hit-testable, so
            // a click anywhere on the button counts and not just one on the text.
            return new Panel { Background = Brushes.Transparent, Children = { content } }.Named("Root", serviceProvider);
        }
    }
}
