/*
 * Builds the MetroHeader template as a two-row grid, with the header above and the content below.
 * The header's font size and margin come from ControlsHelper attached properties and its
 * foreground from a GroupBoxHelper attached property, all read from the templated control.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Layout;

namespace CompiledAvaloniaXaml
{
    /// <summary>The MetroHeader template: the header (font size and margin from ControlsHelper, foreground
    /// from GroupBoxHelper) above the content.</summary>
    internal static class MetroHeaderTemplateFactory
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            // Template bindings to attached properties read the values set on the MetroHeader, so
            // setting them on the control restyles only its header.
            var header = new ContentPresenter
            {
                [!ContentPresenter.ContentProperty] = new TemplateBinding(HeaderedContentControl.HeaderProperty),
                [!ContentPresenter.ContentTemplateProperty] = new TemplateBinding(HeaderedContentControl.HeaderTemplateProperty),
                [!ContentPresenter.FontSizeProperty] = new TemplateBinding(ControlsHelper.HeaderFontSizeProperty),
                [!Layoutable.MarginProperty] = new TemplateBinding(ControlsHelper.HeaderMarginProperty),
                [!ContentPresenter.ForegroundProperty] = new TemplateBinding(GroupBoxHelper.HeaderForegroundProperty),
            }.Named("PART_HeaderPresenter", serviceProvider);
            var content = TemplateParts.TemplatedContentPresenter("PART_ContentPresenter", serviceProvider);
            // Row 1 is the star row, so the content fills the height the Auto header row leaves.
            Grid.SetRow(content, 1);
            return new Grid
            {
                RowDefinitions = RowDefinitions.Parse("Auto,*"),
                Children = { header, content },
            }.Named("root", serviceProvider);
        }
    }
}
