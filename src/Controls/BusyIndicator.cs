/*
 * Declares three styled properties of a content control: the busy content, a delay and whether the
 * overlay covers the content. Styles and templates can set and bind them; the class adds no
 * behaviour of its own.
 */
using System;
using Avalonia.Controls;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>Shows its content and, while IsContentVisible, covers it with an overlay, the busy content and a progress bar.</summary>
    public class BusyIndicator : ContentControl
    {
        public static readonly StyledProperty<object> BusyContentProperty =
            AvaloniaProperty.Register<BusyIndicator, object>(nameof(BusyContent));

        /// <summary>
        /// Unset, this is TimeSpan.Zero, the default of the type.
        /// </summary>
        public static readonly StyledProperty<TimeSpan> DisplayAfterProperty =
            AvaloniaProperty.Register<BusyIndicator, TimeSpan>(nameof(DisplayAfter));

        /// <summary>
        /// Defaults to false, so a new indicator leaves its content uncovered until this is set, as
        /// MenuSamples.Busy(true) does.
        /// </summary>
        public static readonly StyledProperty<bool> IsContentVisibleProperty =
            AvaloniaProperty.Register<BusyIndicator, bool>(nameof(IsContentVisible));

        public object BusyContent
        {
            get => GetValue(BusyContentProperty);
            set => SetValue(BusyContentProperty, value);
        }

        public TimeSpan DisplayAfter
        {
            get => GetValue(DisplayAfterProperty);
            set => SetValue(DisplayAfterProperty, value);
        }

        public bool IsContentVisible
        {
            get => GetValue(IsContentVisibleProperty);
            set => SetValue(IsContentVisibleProperty, value);
        }
    }
}
