/*
 * Holds the content of one wizard step, together with its page type and the two brushes a template
 * can bind to for the exterior panel and the interior header.
 */
using Avalonia.Controls;
using Avalonia.Media;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>A page of a Wizard: blank, with an exterior side panel, or with an interior header.</summary>
    public class WizardPage : ContentControl
    {
        /// <summary>
        /// Defaults to Blank, the enum's first (zero) value, so a page has neither a side panel nor
        /// a header unless this is set.
        /// </summary>
        public static readonly StyledProperty<WizardPageType> PageTypeProperty =
            AvaloniaProperty.Register<WizardPage, WizardPageType>(nameof(PageType));

        /// <summary>
        /// No default brush is registered for either brush property, so both stay null unless a
        /// style or an explicit setter provides one.
        /// </summary>
        public static readonly StyledProperty<IBrush> ExteriorPanelBackgroundProperty =
            AvaloniaProperty.Register<WizardPage, IBrush>(nameof(ExteriorPanelBackground));

        public static readonly StyledProperty<IBrush> HeaderBackgroundProperty =
            AvaloniaProperty.Register<WizardPage, IBrush>(nameof(HeaderBackground));

        public WizardPageType PageType
        {
            get => GetValue(PageTypeProperty);
            set => SetValue(PageTypeProperty, value);
        }

        public IBrush ExteriorPanelBackground
        {
            get => GetValue(ExteriorPanelBackgroundProperty);
            set => SetValue(ExteriorPanelBackgroundProperty, value);
        }

        public IBrush HeaderBackground
        {
            get => GetValue(HeaderBackgroundProperty);
            set => SetValue(HeaderBackgroundProperty, value);
        }
    }
}
