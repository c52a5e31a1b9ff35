using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;

namespace Avalonia.Controlz.Controls
{
    /// <summary>The tick marks of the slider it is templated for: one at each TickFrequency (each tenth
    /// of the range while that is 0) from Minimum to Maximum, across its whole length, in the slider's Foreground.</summary>
    public class TickBar : Control
    {
        public override void Render(DrawingContext context)
        {
            if (!(TemplatedParent is Slider slider) || slider.Maximum <= slider.Minimum)
                return;
            var range = slider.Maximum - slider.Minimum;
            var step = slider.TickFrequency > 0 ? slider.TickFrequency : range / 10;
            var pen = new Pen(slider.Foreground, 1);
            var horizontal = slider.Orientation == Orientation.Horizontal;
            for (var value = 0d; value <= range * 1.000001; value += step)
            {
                if (horizontal)
                {
                    var x = value / range * Bounds.Width;
                    context.DrawLine(pen, new Point(x, 0), new Point(x, Bounds.Height));
                }
                else
                {
                    var y = Bounds.Height - value / range * Bounds.Height;
                    context.DrawLine(pen, new Point(0, y), new Point(Bounds.Width, y));
                }
            }
        }
    }
}
