using Avalonia.Controls;

namespace Avalonia.Controlz.Controls
{
    /// <summary>A slider whose tick bars (above/left, below/right or both) are shown by its TickPlacement.</summary>
    public class SliderEx : Slider
    {
        public static readonly new StyledProperty<TickPlacement> TickPlacementProperty =
            AvaloniaProperty.Register<SliderEx, TickPlacement>(nameof(TickPlacement));

        public new TickPlacement TickPlacement
        {
            get => GetValue(TickPlacementProperty);
            set => SetValue(TickPlacementProperty, value);
        }
    }
}
