/*
 * Builds a tree item as a vertical stack: a bordered header row on top and the child items
 * presenter beneath it. The header row is a two-column grid with the expander toggle in the Auto
 * column and the header presenter in the star column. Its margin comes from the item's Level
 * through a resource converter, so each level is offset by the converted amount.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;

namespace CompiledAvaloniaXaml
{
    /// <summary>The TreeViewItem template: the header row (indented by the item's depth through the
    /// "LengthConverter" resource) with its expand/collapse toggle, above the child items.</summary>
    internal static class TreeViewItemTemplate
    {
        /// <summary>
        /// Turns the item count into the expander's visibility: 0 children gives false, and 3 gives
        /// true.
        /// </summary>
        private static readonly IValueConverter HasItems = new FuncValueConverter<int, bool>(count => count > 0);

        public static object Build(IServiceProvider serviceProvider)
        {
            // IsChecked is two-way with IsExpanded, so clicking the toggle expands or collapses
            // the item, and a change to IsExpanded from elsewhere updates the toggle.
            var expander = new MetroToggleButton
            {
                Classes = { "ExpandCollapse" },
                [!ToggleButton.IsCheckedProperty] = new TemplateBinding(TreeViewItem.IsExpandedProperty) { Mode = BindingMode.TwoWay },
                [!Visual.IsVisibleProperty] = new TemplateBinding(ItemsControl.ItemCountProperty) { Converter = HasItems },
            }.Named("Expander", serviceProvider);
            var header = new ContentPresenter
            {
                [!ContentPresenter.ContentProperty] = new TemplateBinding(HeaderedItemsControl.HeaderProperty),
                [!ContentPresenter.ContentTemplateProperty] = new TemplateBinding(HeaderedItemsControl.HeaderTemplateProperty),
                [!ContentPresenter.PaddingProperty] = new TemplateBinding(TemplatedControl.PaddingProperty),
                VerticalAlignment = VerticalAlignment.Center,
            }.Named("PART_HeaderPresenter", serviceProvider);
            // The expander stays in the default column 0. That column's MinWidth of 19 keeps
            // headers aligned when the toggle is hidden for an item without children.
            Grid.SetColumn(header, 1);
            var lengthConverter = (IValueConverter)new StaticResourceExtension("LengthConverter").ProvideValue(serviceProvider);
            var headerGrid = new Grid
            {
                ColumnDefinitions = { new ColumnDefinition(GridLength.Auto) { MinWidth = 19 }, new ColumnDefinition(GridLength.Star) },
                Children = { expander, header },
                [!Layoutable.MarginProperty] = new TemplateBinding(TreeViewItem.LevelProperty) { Converter = lengthConverter },
            }.Named("PART_Header", serviceProvider);
            var border = TemplateParts.TemplatedBorder("Border", serviceProvider, headerGrid);
            // The border also takes the item's MinHeight, so a style that sets MinHeight on the
            // item sets the height of its header row.
            border[!Layoutable.MinHeightProperty] = new TemplateBinding(Layoutable.MinHeightProperty);
            var items = TemplateParts.TemplatedItemsPresenter("ItemsHost", serviceProvider);
            // The stack puts the children presenter directly below the header border, so nested
            // items appear under their parent's header.
            return new StackPanel { Children = { border, items } }.Named("Root", serviceProvider);
        }
    }
}
