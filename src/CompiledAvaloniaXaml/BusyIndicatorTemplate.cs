/*
 * Holds the BusyIndicator template builder and its namespace provider inside DefaultControlStyles.
 * Build places three children in one grid cell: the templated content, an overlay rectangle, and a
 * centred bordered box with the busy content above a progress bar. Later children draw over
 * earlier ones. The overlay and busy content start hidden at Template priority so the styles can
 * reveal them, while the box's visibility follows the indicator's IsContentVisible.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;

namespace CompiledAvaloniaXaml
{
    internal partial class DefaultControlStyles
    {
        /// <summary>The static XML namespace provider of BusyIndicator.xaml.</summary>
        internal sealed class BusyIndicatorNamespaceInfo : XmlNamespaceInfoProvider
        {
            public static readonly BusyIndicatorNamespaceInfo Singleton = new BusyIndicatorNamespaceInfo();
        }

        /// <summary>The BusyIndicator template: the content, and over it the overlay and a centred box with the
        /// busy content and a progress bar (half the indicator's width, by the set's ProgressBarWidthConverter);
        /// the IsContentVisible styles switch the named parts.</summary>
        internal static class BusyIndicatorTemplate
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                var content = TemplateParts.TemplatedContentPresenter("content", serviceProvider);
                // Setting IsEnabled at Template priority makes it a default that state styles can
                // override, which a local value would block.
                content.SetValue(InputElement.IsEnabledProperty, true, BindingPriority.Template);
                var overlay = new Rectangle { Classes = { "overlay" } }.Named("overlay", serviceProvider);
                overlay.SetValue(Visual.IsVisibleProperty, false, BindingPriority.Template);
                var busyContent = new ContentPresenter
                {
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Margin = new Thickness(8),
                    [!ContentPresenter.ContentProperty] = new TemplateBinding(BusyIndicator.BusyContentProperty),
                }.Named("busycontent", serviceProvider);
                busyContent.SetValue(Visual.IsVisibleProperty, false, BindingPriority.Template);
                // The converter is looked up in the resources through the service provider at
                // build time; the cast requires the ProgressBarWidthConverter resource to be an
                // IValueConverter.
                var widthConverter = (IValueConverter)new StaticResourceExtension("ProgressBarWidthConverter").ProvideValue(serviceProvider);
                // Width binds to the templated parent's Bounds.Width through that converter, so
                // the bar follows the indicator's actual width; at 400 wide, halving gives 200.
                var progress = new ProgressBar
                {
                    Classes = { "progress" },
                    [!Layoutable.WidthProperty] = TemplateParts.TemplatedParent("Bounds.Width", widthConverter),
                }.Named("progress", serviceProvider);
                var busyPanel = new StackPanel { Children = { busyContent, progress } }.Named("busyPanel", serviceProvider);
                var box = TemplateParts.TemplatedBorder("busyBox", serviceProvider, busyPanel);
                box.HorizontalAlignment = HorizontalAlignment.Center;
                box.VerticalAlignment = VerticalAlignment.Center;
                box[!Visual.IsVisibleProperty] = new TemplateBinding(BusyIndicator.IsContentVisibleProperty);
                // Child order sets the z-order: content at the back, the overlay above it and the
                // box on top.
                return new Grid { Children = { content, overlay, box } }.Named("root", serviceProvider);
            }
        }
    }
}
