/*
 * Assembles a slider's body from a track, two repeat buttons and a thumb, inside a three-slot grid
 * wrapped in a templated border. One method serves both orientations: the orientation picks the
 * name prefix for classes, resource keys and part names, and decides whether the grid's slots are
 * rows or columns. Tick bars are added only on request, into the two outer slots, with the track
 * always in the middle one.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using TickBar = Avalonia.Controlz.Controls.TickBar;

namespace CompiledAvaloniaXaml
{
    /// <summary>The body of a horizontal or vertical slider: the track with the value part
    /// (PART_DecreaseButton), the rest of the track (PART_IncreaseButton) and the MetroThumb, painted
    /// from the slider's SliderHelper brushes; for a SliderEx also the TopTick / BottomTick bars
    /// on either side, hidden until its TickPlacement styles show them.</summary>
    internal static class SliderBodyBuilder
    {
        /// <summary>
        /// Without withTicks, slots 0 and 2 stay empty, and as Auto definitions with no children
        /// they take no space.
        /// </summary>
        public static object Build(IServiceProvider serviceProvider, Orientation orientation, bool withTicks)
        {
            var horizontal = orientation == Orientation.Horizontal;
            // The prefix feeds class names, resource keys and part names. For
            // Orientation.Vertical, for example, the thumb is named "VerticalThumb" and is sized
            // from "MahApps.Sizes.Slider.VerticalThumb.Width".
            var prefix = horizontal ? "Horizontal" : "Vertical";
            var decrease = new RepeatButton
            {
                Classes = { prefix + "TrackValue" },
                [!TemplatedControl.ForegroundProperty] = new TemplateBinding(SliderHelper.TrackValueFillBrushProperty),
            }.Named("PART_DecreaseButton", serviceProvider);
            var increase = new RepeatButton
            {
                Classes = { prefix + "Track" },
                [!TemplatedControl.ForegroundProperty] = new TemplateBinding(SliderHelper.TrackFillBrushProperty),
            }.Named("PART_IncreaseButton", serviceProvider);
            var thumb = new MetroThumb
            {
                Classes = { "Slider" },
                [!TemplatedControl.BackgroundProperty] = new TemplateBinding(SliderHelper.ThumbFillBrushProperty),
                [!Layoutable.WidthProperty] = new DynamicResourceExtension("MahApps.Sizes.Slider." + prefix + "Thumb.Width"),
                [!Layoutable.HeightProperty] = new DynamicResourceExtension("MahApps.Sizes.Slider." + prefix + "Thumb.Height"),
            }.Named(prefix + "Thumb", serviceProvider);
            // Value is bound two-way so that a value the track changes reaches the slider's Value,
            // while Minimum and Maximum only flow from the slider.
            var track = new Track
            {
                DecreaseButton = decrease,
                IncreaseButton = increase,
                Thumb = thumb,
                [!Track.OrientationProperty] = new TemplateBinding(Slider.OrientationProperty),
                [!Track.MinimumProperty] = new TemplateBinding(RangeBase.MinimumProperty),
                [!Track.MaximumProperty] = new TemplateBinding(RangeBase.MaximumProperty),
                [!Track.ValueProperty] = new TemplateBinding(RangeBase.ValueProperty) { Mode = BindingMode.TwoWay },
            }.Named("PART_Track", serviceProvider);
            var grid = new Grid { Children = { track } }.Named(prefix + "Template", serviceProvider);
            // Slots run across the track: a horizontal slider stacks top tick, track and bottom
            // tick in rows, and a vertical one sets them side by side in columns, with the star
            // slot giving the track the remaining space.
            var definitions = "Auto,*,Auto";
            if (horizontal)
                grid.RowDefinitions = RowDefinitions.Parse(definitions);
            else
                grid.ColumnDefinitions = ColumnDefinitions.Parse(definitions);
            Place(track, horizontal, 1);
            if (withTicks)
            {
                grid.Children.Add(Tick(serviceProvider, "TopTick", horizontal, 0));
                grid.Children.Add(Tick(serviceProvider, "BottomTick", horizontal, 2));
            }
            // The border, named "HorizontalBorder" or "VerticalBorder", is the template root and
            // paints the slider's own background and border around the grid.
            return TemplateParts.TemplatedBorder(prefix + "Border", serviceProvider, grid);
        }

        /// <summary>A tick bar beside the track, inset by half the thumb so the ticks meet the thumb's centre.</summary>
        private static TickBar Tick(IServiceProvider serviceProvider, string name, bool horizontal, int index)
        {
            // NaN leaves the length along the track unset, so the bar spans the slot, and 4 is its
            // thickness across it. The margin is 5 along the track axis and 2 across it.
            var tick = new TickBar
            {
                Width = horizontal ? double.NaN : 4,
                Height = horizontal ? 4 : double.NaN,
                Margin = horizontal ? new Thickness(5, 2) : new Thickness(2, 5),
            }.Named(name, serviceProvider);
            tick.SetValue(Visual.IsVisibleProperty, false, BindingPriority.Template);
            Place(tick, horizontal, index);
            return tick;
        }

        /// <summary>
        /// The index means a row for a horizontal slider and a column for a vertical one, matching
        /// the definitions Build creates for that orientation.
        /// </summary>
        private static void Place(Control control, bool horizontal, int index)
        {
            if (horizontal)
                Grid.SetRow(control, index);
            else
                Grid.SetColumn(control, index);
        }
    }
}
