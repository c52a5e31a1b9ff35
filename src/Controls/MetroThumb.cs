/*
 * Extends Thumb with a styled IsDragging flag that styles can react to. The drag-start override
 * sets it and the drag-completed override clears it, each after the base handling has run.
 */
using Avalonia.Controls.Primitives;
using Avalonia.Input;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>A thumb that tells, by IsDragging, whether it is being dragged (from DragStarted to DragCompleted).</summary>
    public class MetroThumb : Thumb
    {
        public static readonly StyledProperty<bool> IsDraggingProperty =
            AvaloniaProperty.Register<MetroThumb, bool>(nameof(IsDragging));

        /// <summary>
        /// The setter is public, so code outside the two drag overrides can also change the flag.
        /// </summary>
        public bool IsDragging
        {
            get => GetValue(IsDraggingProperty);
            set => SetValue(IsDraggingProperty, value);
        }

        protected override void OnDragStarted(VectorEventArgs e)
        {
            base.OnDragStarted(e);
            IsDragging = true;
        }

        protected override void OnDragCompleted(VectorEventArgs e)
        {
            base.OnDragCompleted(e);
            IsDragging = false;
        }
    }
}
