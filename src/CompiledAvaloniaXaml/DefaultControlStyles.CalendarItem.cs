/*
 * Builds the default Avalonia styles for the calendar's CalendarItem control and its navigation
 * buttons, appending them to a Styles collection in a fixed order. PopulateCalendarItemStyles
 * drives everything through small helpers. One wraps a template builder in a deferred factory, one
 * targets a named template part under a pseudo-class, and one toggles month and year grids by the
 * parent Calendar's display mode. CreateCalendarItemStyles wraps the same work in a new
 * collection.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    internal partial class DefaultControlStyles
    {
        public static void PopulateCalendarItemStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // The previous, next and header button classes each get a template style, then two
            // styles on a named part of that template: opacity 1 on pointer-over and 0.5 when
            // disabled.
            styles.Add(CalendarButtonTemplateStyle("CalendarItemPrevious", PreviousButtonTemplate.Build, serviceProvider));
            styles.Add(CalendarPartStyle(CalendarButtonSelector("CalendarItemPrevious"), ":pointerover", typeof(Path), "path", Visual.OpacityProperty, 1d));
            styles.Add(CalendarPartStyle(CalendarButtonSelector("CalendarItemPrevious"), ":disabled", typeof(Path), "path", Visual.OpacityProperty, 0.5));

            styles.Add(CalendarButtonTemplateStyle("CalendarItemNext", NextButtonTemplate.Build, serviceProvider));
            styles.Add(CalendarPartStyle(CalendarButtonSelector("CalendarItemNext"), ":pointerover", typeof(Path), "path", Visual.OpacityProperty, 1d));
            styles.Add(CalendarPartStyle(CalendarButtonSelector("CalendarItemNext"), ":disabled", typeof(Path), "path", Visual.OpacityProperty, 0.5));

            styles.Add(CalendarButtonTemplateStyle("CalendarItemHeader", HeaderButtonTemplate.Build, serviceProvider));
            styles.Add(CalendarPartStyle(CalendarButtonSelector("CalendarItemHeader"), ":pointerover", typeof(ContentPresenter), "buttonContent", Visual.OpacityProperty, 1d));
            styles.Add(CalendarPartStyle(CalendarButtonSelector("CalendarItemHeader"), ":disabled", typeof(ContentPresenter), "buttonContent", Visual.OpacityProperty, 0.5));

            var calendarItemStyle = new Style
            {
                Selector = Selectors.OfType(null, typeof(CalendarItem))
            };
            // "0 3" parses as 0 horizontally and 3 vertically; "2" gives 2 on all four sides.
            calendarItemStyle.Setters.Add(new Setter(Layoutable.MarginProperty, Thickness.Parse("0 3")));
            calendarItemStyle.Setters.Add(new Setter(TemplatedControl.PaddingProperty, Thickness.Parse("2")));
            // Both templates get their content from DeferredCalendarContent, so the builder is
            // handed to a factory instead of being called here.
            calendarItemStyle.Setters.Add(new Setter(CalendarItem.DayTitleTemplateProperty, new Template
            {
                Content = DeferredCalendarContent(DayTitleTemplate.Build, serviceProvider)
            }));
            calendarItemStyle.Setters.Add(new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
            {
                Content = DeferredCalendarContent(CalendarItemTemplate.Build, serviceProvider)
            }));
            styles.Add(calendarItemStyle);

            // Reuses CalendarPartStyle for opacity 1, then adds a second setter so the same
            // selector also makes the DisabledVisual rectangle visible.
            var disabledStyle = CalendarPartStyle(Selectors.OfType(null, typeof(CalendarItem)), ":disabled", typeof(Rectangle), "DisabledVisual", Visual.OpacityProperty, 1d);
            disabledStyle.Setters.Add(new Setter(Visual.IsVisibleProperty, true));
            styles.Add(disabledStyle);

            // Year and Decade modes hide the MonthView grid and show YearView; no style here
            // targets Month mode.
            styles.Add(CalendarViewStyle(CalendarMode.Year, "MonthView", false));
            styles.Add(CalendarViewStyle(CalendarMode.Year, "YearView", true));
            styles.Add(CalendarViewStyle(CalendarMode.Decade, "MonthView", false));
            styles.Add(CalendarViewStyle(CalendarMode.Decade, "YearView", true));

            // The :calendardisabled pseudo-class shows DisabledVisual too, but without the opacity
            // setter used for :disabled.
            styles.Add(CalendarPartStyle(Selectors.OfType(null, typeof(CalendarItem)), ":calendardisabled", typeof(Rectangle), "DisabledVisual", Visual.IsVisibleProperty, true));
        }

        /// <summary>
        /// Returns a new collection on each call, so callers never share one.
        /// </summary>
        public static Styles CreateCalendarItemStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateCalendarItemStyles(serviceProvider, styles);
            return styles;
        }

        private static Selector CalendarButtonSelector(string styleClass)
        {
            // Matches a Button carrying the given style class, for example
            // Button.CalendarItemNext.
            return Selectors.Class(Selectors.OfType(null, typeof(Button)), styleClass);
        }

        private static Func<IServiceProvider, object> DeferredCalendarContent(Func<IServiceProvider, object> build, IServiceProvider serviceProvider)
        {
            // Passes build and the captured serviceProvider to the XamlIl runtime helper and
            // returns the factory it produces.
            return XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(build, serviceProvider);
        }

        private static Style CalendarButtonTemplateStyle(string styleClass, Func<IServiceProvider, object> build, IServiceProvider serviceProvider)
        {
            var style = new Style
            {
                Selector = CalendarButtonSelector(styleClass)
            };
            style.Setters.Add(new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
            {
                Content = DeferredCalendarContent(build, serviceProvider)
            }));
            return style;
        }

        private static Style CalendarPartStyle(Selector owner, string pseudoClass, Type partType, string partName, AvaloniaProperty property, object value)
        {
            // The pseudo-class is applied through Selectors.Class with its colon. The chain then
            // descends into the template and filters by type and name, so "CalendarItemNext",
            // ":disabled", Path and "path" give Button.CalendarItemNext:disabled /template/
            // Path#path.
            var style = new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(owner, pseudoClass)), partType), partName)
            };
            style.Setters.Add(new Setter(property, value));
            return style;
        }

        private static Style CalendarViewStyle(CalendarMode displayMode, string viewName, bool isVisible)
        {
            // The match starts at a Calendar whose DisplayMode equals displayMode and descends
            // through two templates. Decade with "YearView" gives Calendar[DisplayMode=Decade]
            // /template/ CalendarItem /template/ Grid#YearView.
            var calendar = Selectors.PropertyEquals(Selectors.OfType(null, typeof(Calendar)), Calendar.DisplayModeProperty, displayMode);
            var calendarItem = Selectors.OfType(Selectors.Template(calendar), typeof(CalendarItem));
            var style = new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(calendarItem), typeof(Grid)), viewName)
            };
            style.Setters.Add(new Setter(Visual.IsVisibleProperty, isVisible));
            return style;
        }
    }
}
