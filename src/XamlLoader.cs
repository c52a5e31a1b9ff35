/*
 * Maps each known style set URI to the method that fills it, and loads a set on request. TryLoad
 * escapes spaces in the URI and finds the populate method. It then builds an empty Styles with a
 * compiled-XAML context rooted at it, pushes it as the parent and lets the method fill it. Unknown
 * or null URIs yield null rather than an exception, so callers must check the result.
 */
using System;
using System.Collections.Generic;
using Avalonia.Styling;
using CompiledAvaloniaXaml;

namespace Avalonia.ExtendedToolkit
{
    /// <summary>
    /// The library's entry for an app: it stands in for the loader that Avalonia's XAML compiler
    /// generates for compiled XAML, and answers each style set's avares URI (in escaped form, %20 for a space) with a new
    /// <see cref="Styles"/> filled by that set's populate method.
    /// </summary>
    public static class XamlLoader
    {
        /// <summary>
        /// Prefixes that most keys extend with a file name; the Fonts key spells out its full URI
        /// instead.
        /// </summary>
        private const string DefaultControls = "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/";
        private const string ExtendedControls = "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/";

        /// <summary>
        /// Keys are full URIs in escaped form. The default string comparer is case-sensitive, so a
        /// URI that differs only in letter case is not found.
        /// </summary>
        private static readonly Dictionary<string, Action<IServiceProvider, Styles>> Populates = new Dictionary<string, Action<IServiceProvider, Styles>>
        {
            // GroupBox, DataGrid, CheckBox, ComboBox, ContentControl
            [DefaultControls + "Controls.GroupBox.xaml"] = DefaultControlStyles.PopulateGroupBoxStyles,
            [DefaultControls + "Controls.DataGridRow.xaml"] = DefaultControlStyles.PopulateDataGridRowStyles,
            [DefaultControls + "Controls.DataGridCell.xaml"] = DefaultControlStyles.PopulateDataGridCellStyles,
            [DefaultControls + "Controls.DataGridColumn.xaml"] = DefaultControlStyles.PopulateDataGridColumnStyles,
            [DefaultControls + "Controls.CheckBox.xaml"] = DefaultControlStyles.PopulateMetroCheckBoxStyles,
            [DefaultControls + "Controls.ComboBox.xaml"] = DefaultControlStyles.PopulateComboBoxStyles,
            [DefaultControls + "Controls.ContentControl.xaml"] = DefaultControlStyles.PopulateContentControlStyles,
            // Buttons
            [DefaultControls + "Controls.Buttons.xaml"] = DefaultControlStyles.PopulateMetroButtonStyles,
            [DefaultControls + "Controls.Buttons.Flat.xaml"] = DefaultControlStyles.PopulateFlatButtonStyles,
            [DefaultControls + "Controls.CalendarButton.xaml"] = DefaultControlStyles.PopulateCalendarButtonStyles,
            [ExtendedControls + "DropDownButton.xaml"] = DefaultControlStyles.PopulateDropDownButtonStyles,
            // Menus, headers, windows, busy indicator
            [ExtendedControls + "HamburgerMenu/ButtonStyle.xaml"] = DefaultControlStyles.PopulateHamburgerButtonStyles,
            [ExtendedControls + "HamburgerMenu/ListBoxStyle.xaml"] = DefaultControlStyles.PopulateHamburgerListBoxStyles,
            [ExtendedControls + "HamburgerMenu/ToggleButtonStyle.xaml"] = DefaultControlStyles.PopulateHamburgerToggleStyles,
            [ExtendedControls + "MetroHeader.xaml"] = DefaultControlStyles.PopulateMetroHeaderStyles,
            [ExtendedControls + "MetroWindow%20_old.xaml"] = DefaultControlStyles.PopulateMetroWindowStyles,
            [ExtendedControls + "BusyIndicator.xaml"] = DefaultControlStyles.PopulateBusyIndicatorStyles,
            // Window commands, underline, wizard, fonts
            [ExtendedControls + "WindowCommands.xaml"] = DefaultControlStyles.PopulateWindowCommandsStyles,
            [ExtendedControls + "Underline.xaml"] = DefaultControlStyles.PopulateUnderlineStyles,
            [ExtendedControls + "WindowButtonCommands.xaml"] = DefaultControlStyles.PopulateWindowButtonCommandsStyles,
            [ExtendedControls + "Wizard.xaml"] = DefaultControlStyles.PopulateWizardStyles,
            ["avares://Avalonia.ExtendedToolkit/Styles/Fonts.xaml"] = DefaultControlStyles.PopulateFontStyles,
            // Ranges
            [DefaultControls + "Controls.Slider.xaml"] = DefaultControlStyles.PopulateSliderStyles,
            [DefaultControls + "Controls.SliderEx.xaml"] = DefaultControlStyles.PopulateSliderExStyles,
            [DefaultControls + "Controls.StatusBar.xaml"] = DefaultControlStyles.PopulateStatusBarStyles,
            [DefaultControls + "Controls.ProgressBar.xaml"] = DefaultControlStyles.PopulateProgressBarStyles,
            [DefaultControls + "Controls.RadioButton.xaml"] = DefaultControlStyles.PopulateRadioButtonStyles,
            // Lists, tabs, trees, calendar, expander
            [DefaultControls + "Controls.TreeView.xaml"] = DefaultControlStyles.PopulateTreeViewStyles,
            [DefaultControls + "Controls.TabControl.xaml"] = DefaultControlStyles.PopulateTabControlStyles,
            [DefaultControls + "Controls.CalendarDayButton.xaml"] = DefaultControlStyles.PopulateCalendarDayButtonStyles,
            [DefaultControls + "Controls.CalendarItem.xaml"] = DefaultControlStyles.PopulateCalendarItemStyles,
            [DefaultControls + "Controls.xaml"] = DefaultControlStyles.PopulateDefaultControlStyles,
            [ExtendedControls + "ExplorerBar/OdcExpanderHeader.xaml"] = DefaultControlStyles.PopulateExpanderHeaderStyles,
            [ExtendedControls + "FlyoutsControl.xaml"] = DefaultControlStyles.PopulateFlyoutsControlStyles,
            [ExtendedControls + "BreadcrumbBar/Brushes.xaml"] = DefaultControlStyles.PopulateBreadcrumbBarBrushes,
        };

        /// <summary>The avares URIs of every style set this loader answers.</summary>
        public static IEnumerable<string> Uris => Populates.Keys;

        /// <summary>
        /// Loads with no outer service provider, so the context is built with null.
        /// </summary>
        public static Styles TryLoad(string uri) => TryLoad(null, uri);

        public static Styles TryLoad(IServiceProvider serviceProvider, string uri)
        {
            // Spaces are escaped before the lookup, so a URI ending in "MetroWindow _old.xaml"
            // finds the same key as one ending in "MetroWindow%20_old.xaml"; a URI already escaped
            // passes through unchanged. Null is checked first because Replace would throw on it.
            if (uri == null || !Populates.TryGetValue(uri.Replace(" ", "%20"), out var populate))
                return null;
            // A new Styles is made on every call, so two loads of one URI give two separate
            // instances.
            var styles = new Styles();
            // The same Styles serves as both root and intermediate root of the context. The URI
            // goes in as the caller gave it, with its spaces unescaped.
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[0], uri)
            {
                RootObject = styles,
                IntermediateRoot = styles,
            };
            // The Styles is pushed before populate runs, so the method starts with it as the
            // current parent.
            context.PushParent(styles);
            // The populate method receives the context as its service provider, not the caller's
            // provider.
            populate(context, styles);
            // Returned filled; nothing here checks what the populate method added.
            return styles;
        }
    }
}
