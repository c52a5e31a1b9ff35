/*
 * Reuses MetroButtonTemplate.Compose for the toggle button, with the content left uncased and the
 * focus border styled from the toggle button's own properties.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.ExtendedToolkit.Controls;

namespace CompiledAvaloniaXaml
{
    /// <summary>The MetroToggleButton template: the MetroButton parts, the content as written.</summary>
    internal static class MetroToggleButtonTemplate
    {
        /// <summary>
        /// The focus border's thickness is bound to the control's ordinary BorderThickness, since
        /// no focus-thickness property is passed here.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider) => MetroButtonTemplate.Compose(serviceProvider,
            new TemplateBinding(ContentControl.ContentProperty),
            new TemplateBinding(MetroToggleButton.FocusBorderBrushProperty),
            new TemplateBinding(TemplatedControl.BorderThicknessProperty));
    }
}
