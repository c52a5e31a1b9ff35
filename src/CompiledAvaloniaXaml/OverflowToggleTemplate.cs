/*
 * Builds the toolbar overflow toggle by hand with its own name scope: a grid in the toggle's
 * Background holding an arrow path filled with its Foreground. The two parts are registered in
 * that scope before it is completed and returned with the grid.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    /// <summary>The ToggleButton.ToolBarOverflow template: the overflow arrow (Path#Arrow) on Grid#Bd,
    /// both recoloured by the :pointerover / :checked / :disabled styles. Built raw (its own name scope).</summary>
    internal static class OverflowToggleTemplate
    {
        /// <summary>
        /// A static geometry that every overflow toggle shares.
        /// </summary>
        private static readonly Geometry ArrowGlyph = Geometry.Parse("M0,0 L8,0 L8,1 L0,1 Z M0,3 L8,3 L4,7 Z");

        public static object Build(IServiceProvider serviceProvider)
        {
            var scope = new NameScope();
            // The margin of 4 on every side gives the glyph breathing room within the button's
            // area, and the path is centred both ways.
            var arrow = new Path
            {
                Data = ArrowGlyph,
                Margin = new Thickness(4),
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                [!Shape.FillProperty] = new TemplateBinding(TemplatedControl.ForegroundProperty),
            }.Named("Arrow", scope);
            // Its background is bound to the toggle's Background, so state styles that change the
            // toggle's Background recolour this grid too.
            var bd = new Grid
            {
                Children = { arrow },
                [!Panel.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
            }.Named("Bd", scope);
            // Both names are registered before the scope is completed, and it is completed before
            // it is handed out with the grid.
            scope.Complete();
            return new TemplateResult<Control>(bd, scope);
        }
    }
}
