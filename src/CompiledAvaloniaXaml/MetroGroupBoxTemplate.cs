/*
 * Builds the MetroGroupBox template as a two-row grid. The header sits in a templated border in
 * the first row, and the content sits in the second row inside a border with no top edge.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.ExtendedToolkit.Controls;

namespace CompiledAvaloniaXaml
{
    /// <summary>The MetroGroupBox template: the header, in its casing, font size and foreground, above the content.</summary>
    internal static class MetroGroupBoxTemplate
    {
        // A null HeaderForeground leaves the header the inherited Foreground.
        private static readonly IValueConverter NullToUnset = new FuncValueConverter<object, object>(value => value ?? AvaloniaProperty.UnsetValue);

        /// <summary>
        /// The header presenter takes the Header cased by ContentCharacterCasing, plus the header
        /// template, HeaderFontSize, HeaderForeground through NullToUnset, and Padding.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider)
        {
            var header = new ContentPresenter
            {
                [!ContentPresenter.ContentProperty] = TemplateParts.Cased(HeaderedContentControl.HeaderProperty, MetroGroupBox.ContentCharacterCasingProperty),
                [!ContentPresenter.ContentTemplateProperty] = new TemplateBinding(HeaderedContentControl.HeaderTemplateProperty),
                [!ContentPresenter.FontSizeProperty] = new TemplateBinding(MetroGroupBox.HeaderFontSizeProperty),
                [!ContentPresenter.ForegroundProperty] = TemplateParts.TemplatedParent(nameof(MetroGroupBox.HeaderForeground), NullToUnset),
                [!ContentPresenter.PaddingProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
            }.Named("PART_HeaderPresenter", serviceProvider);
            // The group box's own padding goes to the header presenter above, not to this content
            // presenter.
            var content = TemplateParts.TemplatedContentPresenter("PART_ContentPresenter", serviceProvider);
            var headerBorder = TemplateParts.TemplatedBorder("HeaderSite", serviceProvider, header);
            // A thickness of (1, 0, 1, 1) draws the left, right and bottom lines but no top line,
            // so the content box continues straight on from the header border above it.
            var contentBorder = new Border
            {
                Child = content,
                BorderThickness = new Thickness(1, 0, 1, 1),
                [!Border.BorderBrushProperty] = new TemplateBinding(TemplatedControl.BorderBrushProperty),
            }.Named("ContentSite", serviceProvider);
            // Row 1 is the star row. The header border is left in row 0, whose Auto height fits
            // the header.
            Grid.SetRow(contentBorder, 1);
            return new Grid
            {
                RowDefinitions = RowDefinitions.Parse("Auto,*"),
                Children = { headerBorder, contentBorder },
            }.Named("GroupBoxRoot", serviceProvider);
        }
    }
}
