/*
 * Extends ToggleButton with styled properties for a header glyph: two arrow geometries, a flag
 * saying an expand geometry is present, whether the circle is shown, and stroke, fill and
 * foreground brushes for the circle button. The checked state comes from the inherited IsChecked.
 * The class never switches geometries itself; its template does that from these values.
 */
using Avalonia.Controls.Primitives;
using Avalonia.Media;

namespace Avalonia.ExtendedToolkit.Controls
{
    /// <summary>An expander header: a toggle button with a circle and an arrow geometry
    /// (CollapseGeometry, or ExpandGeometry when checked and HasExpandGeometry is set).</summary>
    public class OdcExpanderHeader : ToggleButton
    {
        public static readonly StyledProperty<Geometry> CollapseGeometryProperty =
            AvaloniaProperty.Register<OdcExpanderHeader, Geometry>(nameof(CollapseGeometry));

        public static readonly StyledProperty<Geometry> ExpandGeometryProperty =
            AvaloniaProperty.Register<OdcExpanderHeader, Geometry>(nameof(ExpandGeometry));

        /// <summary>
        /// HasExpandGeometry is a separate flag, not derived from ExpandGeometry. Setting
        /// ExpandGeometry alone leaves it false, so both must be set for a template that tests the
        /// flag to pick the expand geometry.
        /// </summary>
        public static readonly StyledProperty<bool> HasExpandGeometryProperty =
            AvaloniaProperty.Register<OdcExpanderHeader, bool>(nameof(HasExpandGeometry));

        /// <summary>
        /// ShowEllipse is the only property here that starts at a non-default value, true. The
        /// geometries and brushes start null, and HasExpandGeometry starts false.
        /// </summary>
        public static readonly StyledProperty<bool> ShowEllipseProperty =
            AvaloniaProperty.Register<OdcExpanderHeader, bool>(nameof(ShowEllipse), true);

        public static readonly StyledProperty<IBrush> CircleButtonStrokeProperty =
            AvaloniaProperty.Register<OdcExpanderHeader, IBrush>(nameof(CircleButtonStroke));

        public static readonly StyledProperty<IBrush> CircleButtonFillProperty =
            AvaloniaProperty.Register<OdcExpanderHeader, IBrush>(nameof(CircleButtonFill));

        public static readonly StyledProperty<IBrush> CircleButtonForegroundProperty =
            AvaloniaProperty.Register<OdcExpanderHeader, IBrush>(nameof(CircleButtonForeground));

        public Geometry CollapseGeometry
        {
            get => GetValue(CollapseGeometryProperty);
            set => SetValue(CollapseGeometryProperty, value);
        }

        public Geometry ExpandGeometry
        {
            get => GetValue(ExpandGeometryProperty);
            set => SetValue(ExpandGeometryProperty, value);
        }

        public bool HasExpandGeometry
        {
            get => GetValue(HasExpandGeometryProperty);
            set => SetValue(HasExpandGeometryProperty, value);
        }

        public bool ShowEllipse
        {
            get => GetValue(ShowEllipseProperty);
            set => SetValue(ShowEllipseProperty, value);
        }

        public IBrush CircleButtonStroke
        {
            get => GetValue(CircleButtonStrokeProperty);
            set => SetValue(CircleButtonStrokeProperty, value);
        }

        public IBrush CircleButtonFill
        {
            get => GetValue(CircleButtonFillProperty);
            set => SetValue(CircleButtonFillProperty, value);
        }

        public IBrush CircleButtonForeground
        {
            get => GetValue(CircleButtonForegroundProperty);
            set => SetValue(CircleButtonForegroundProperty, value);
        }
    }
}
