/*
 * Builds the old MetroWindow template as a root panel. Underneath is a transparency fallback
 * border, and on top is the templated border holding a visual layer manager. The manager's panel
 * stacks the window content with the flyout modal over it.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.ExtendedToolkit.Controls;

namespace CompiledAvaloniaXaml
{
    /// <summary>The old MetroWindow template: the transparency fallback, then the bordered background holding
    /// the visual layer manager with PART_ContentPresenter and the (hidden) flyout overlay.</summary>
    internal static class MetroWindowTemplateFactory
    {
        public static object Build(IServiceProvider serviceProvider)
        {
            var content = TemplateParts.TemplatedContentPresenter("PART_ContentPresenter", serviceProvider);
            // Starts hidden, with its fill bound to FlyoutOverlayBrush. Because it comes second in
            // the panel, once made visible it covers the content.
            var flyoutModal = new Rectangle
            {
                IsVisible = false,
                [!Shape.FillProperty] = new TemplateBinding(MetroWindow.FlyoutOverlayBrushProperty),
            }.Named("PART_FlyoutModal", serviceProvider);
            // A VisualLayerManager hosts the adorner and overlay layers for everything inside it,
            // so those layers appear over the window content and the flyout modal.
            var layers = new VisualLayerManager
            {
                Child = new Panel { Children = { content, flyoutModal } }.Named("PART_WindowContent", serviceProvider),
            }.Named("PART_VisualLayerManager", serviceProvider);
            return new Panel
            {
                Children =
                {
                    new Border { IsHitTestVisible = false }.Named("PART_TransparencyFallback", serviceProvider),
                    TemplateParts.TemplatedBorder("PART_Border", serviceProvider, layers),
                },
            }.Named("PART_Root", serviceProvider);
        }
    }
}
