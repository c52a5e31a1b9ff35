/*
 * Extends Window with styled properties that the MetroWindow style and template read to draw their
 * own title bar. These are brushes for the title, for the border and glow of an inactive window
 * and for overlays, plus a title template and a title bar height. The class has no logic beyond
 * these values and its style key. Switching between the active and inactive brushes is left to the
 * style.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Media;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>A window drawn by the library's style: its own title bar, title template and brushes.</summary>
    public class MetroWindow : Window
    {
        /// <summary>Its own type, as for every library control (Window would answer Window), so the MetroWindow styles match it.</summary>
        protected override Type StyleKeyOverride => typeof(MetroWindow);

        /// <summary>
        /// Both overlay brushes, like every brush here, are null until a style or local value sets
        /// them.
        /// </summary>
        public static readonly StyledProperty<IBrush> FlyoutOverlayBrushProperty =
            AvaloniaProperty.Register<MetroWindow, IBrush>(nameof(FlyoutOverlayBrush));

        /// <summary>
        /// The NonActive brushes are plain stored values. Nothing in this class watches whether the
        /// window is active, so they have an effect only where the style picks them for that state.
        /// </summary>
        public static readonly StyledProperty<IBrush> NonActiveBorderBrushProperty =
            AvaloniaProperty.Register<MetroWindow, IBrush>(nameof(NonActiveBorderBrush));

        public static readonly StyledProperty<IBrush> NonActiveGlowBrushProperty =
            AvaloniaProperty.Register<MetroWindow, IBrush>(nameof(NonActiveGlowBrush));

        public static readonly StyledProperty<IBrush> NonActiveWindowTitleBrushProperty =
            AvaloniaProperty.Register<MetroWindow, IBrush>(nameof(NonActiveWindowTitleBrush));

        public static readonly StyledProperty<IBrush> OverlayBrushProperty =
            AvaloniaProperty.Register<MetroWindow, IBrush>(nameof(OverlayBrush));

        public static readonly StyledProperty<IBrush> TitleForegroundProperty =
            AvaloniaProperty.Register<MetroWindow, IBrush>(nameof(TitleForeground));

        public static readonly StyledProperty<IBrush> WindowTitleBrushProperty =
            AvaloniaProperty.Register<MetroWindow, IBrush>(nameof(WindowTitleBrush));

        /// <summary>
        /// The title template is null by default, and this class neither builds nor applies it.
        /// </summary>
        public static readonly StyledProperty<IDataTemplate> TitleTemplateProperty =
            AvaloniaProperty.Register<MetroWindow, IDataTemplate>(nameof(TitleTemplate));

        /// <summary>
        /// The title bar height defaults to 30 device-independent pixels. As a double property it
        /// accepts any value; there is no range check here.
        /// </summary>
        public static readonly StyledProperty<double> TitleBarHeightProperty =
            AvaloniaProperty.Register<MetroWindow, double>(nameof(TitleBarHeight), 30d);

        public IBrush FlyoutOverlayBrush
        {
            get => GetValue(FlyoutOverlayBrushProperty);
            set => SetValue(FlyoutOverlayBrushProperty, value);
        }

        public IBrush NonActiveBorderBrush
        {
            get => GetValue(NonActiveBorderBrushProperty);
            set => SetValue(NonActiveBorderBrushProperty, value);
        }

        public IBrush NonActiveGlowBrush
        {
            get => GetValue(NonActiveGlowBrushProperty);
            set => SetValue(NonActiveGlowBrushProperty, value);
        }

        public IBrush NonActiveWindowTitleBrush
        {
            get => GetValue(NonActiveWindowTitleBrushProperty);
            set => SetValue(NonActiveWindowTitleBrushProperty, value);
        }

        public IBrush OverlayBrush
        {
            get => GetValue(OverlayBrushProperty);
            set => SetValue(OverlayBrushProperty, value);
        }

        public IBrush TitleForeground
        {
            get => GetValue(TitleForegroundProperty);
            set => SetValue(TitleForegroundProperty, value);
        }

        public IBrush WindowTitleBrush
        {
            get => GetValue(WindowTitleBrushProperty);
            set => SetValue(WindowTitleBrushProperty, value);
        }

        public IDataTemplate TitleTemplate
        {
            get => GetValue(TitleTemplateProperty);
            set => SetValue(TitleTemplateProperty, value);
        }

        public double TitleBarHeight
        {
            get => GetValue(TitleBarHeightProperty);
            set => SetValue(TitleBarHeightProperty, value);
        }
    }
}
