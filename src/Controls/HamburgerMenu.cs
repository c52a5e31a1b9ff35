using Avalonia.Controls;
using Avalonia.Media;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>A menu whose HamburgerMenu-styled buttons and toggle take its selection indicator brush on pointer-over.</summary>
    public class HamburgerMenu : ContentControl
    {
        static HamburgerMenu()
        {
            // No style set templates the menu itself: it shows its content as a plain ContentControl.
            TemplateProperty.OverrideDefaultValue<HamburgerMenu>(ContentControlEx.DefaultTemplate);
        }

        public static readonly StyledProperty<IBrush> SelectionIndicatorColorProperty =
            AvaloniaProperty.Register<HamburgerMenu, IBrush>(nameof(SelectionIndicatorColor));

        public IBrush SelectionIndicatorColor
        {
            get => GetValue(SelectionIndicatorColorProperty);
            set => SetValue(SelectionIndicatorColorProperty, value);
        }
    }
}
