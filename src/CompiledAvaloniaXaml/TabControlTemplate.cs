using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.ExtendedToolkit;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    internal partial class DefaultControlStyles
    {
        /// <summary>The TabControl template, laid out for tabs on top: the header panel (the tab items over
        /// the underline) in row 0 and the content panel in row 1; the TabStripPlacement styles move both.
        /// The row and column definitions are not named parts: definitions have no name in Avalonia 11.</summary>
        internal static class TabControlTemplate
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                // The background is fixed transparent; only the line takes TabControlHelper's
                // underline brush.
                var underline = new Underline
                {
                    Background = Brushes.Transparent,
                    [!TemplatedControl.BorderBrushProperty] = new TemplateBinding(TabControlHelper.UnderlineBrushProperty),
                }.Named("Underline", serviceProvider);
                var items = TemplateParts.TemplatedItemsPresenter("PART_ItemsPresenter", serviceProvider);
                // The underline is added before the items, so the tab items draw over it in the
                // shared cell.
                var headerPanel = new Grid { Children = { underline, items } }.Named("HeaderPanelGrid", serviceProvider);
                // Row 0 holds the tabs and row 1 the content, matching the Auto and star rows
                // defined below.
                Place(headerPanel, 0);
                // This presenter shows the selected tab's content and template, not the
                // TabControl's own Content.
                var content = new ContentPresenter
                {
                    [!ContentPresenter.ContentProperty] = new TemplateBinding(TabControl.SelectedContentProperty),
                    [!ContentPresenter.ContentTemplateProperty] = new TemplateBinding(TabControl.SelectedContentTemplateProperty),
                    [!ContentPresenter.PaddingProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
                    [!ContentPresenter.HorizontalContentAlignmentProperty] = new TemplateBinding(TabControl.HorizontalContentAlignmentProperty),
                    [!ContentPresenter.VerticalContentAlignmentProperty] = new TemplateBinding(TabControl.VerticalContentAlignmentProperty),
                }.Named("PART_SelectedContentHost", serviceProvider);
                var contentPanel = TemplateParts.TemplatedBorder("ContentPanel", serviceProvider, content);
                Place(contentPanel, 1);
                var grid = new Grid { Children = { headerPanel, contentPanel } }.Named("Grid", serviceProvider);
                // The defaults suit tabs on top: an Auto header row, a star content row, a star
                // column and a zero-width second column that takes no space.
                grid.RowDefinitions.Add(new RowDefinitionExt().Sized(grid, nameof(TabControl.TabStripPlacement), "RowDefinition0", GridLength.Auto));
                grid.RowDefinitions.Add(new RowDefinitionExt().Sized(grid, nameof(TabControl.TabStripPlacement), "RowDefinition1", GridLength.Star));
                grid.ColumnDefinitions.Add(new ColumnDefinitionExt().Sized(grid, nameof(TabControl.TabStripPlacement), "ColumnDefinition0", GridLength.Star));
                grid.ColumnDefinitions.Add(new ColumnDefinitionExt().Sized(grid, nameof(TabControl.TabStripPlacement), "ColumnDefinition1", new GridLength(0)));
                return grid;
            }

            /// <summary>Puts the panel in column 0 of the row, at Template priority so the placement styles move it.</summary>
            private static void Place(Control panel, int row)
            {
                panel.SetValue(Grid.RowProperty, row, BindingPriority.Template);
                panel.SetValue(Grid.ColumnProperty, 0, BindingPriority.Template);
            }
        }
    }
}
