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
        private const string DefaultControls = "avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/";

        private static readonly Dictionary<string, Action<IServiceProvider, Styles>> Populates = new Dictionary<string, Action<IServiceProvider, Styles>>
        {
            // GroupBox, DataGrid, CheckBox, ComboBox, ContentControl
            [DefaultControls + "Controls.GroupBox.xaml"] = DefaultControlStyles.PopulateStyles6,
            [DefaultControls + "Controls.DataGridRow.xaml"] = DefaultControlStyles.PopulateStyles5,
            [DefaultControls + "Controls.DataGridCell.xaml"] = DefaultControlStyles.PopulateCellStyles,
            [DefaultControls + "Controls.DataGridColumn.xaml"] = DefaultControlStyles.PopulateColumnStyles,
            [DefaultControls + "Controls.CheckBox.xaml"] = DefaultControlStyles.PopulateMetroCheckBoxStyles,
            [DefaultControls + "Controls.ComboBox.xaml"] = DefaultControlStyles.PopulateComboBoxStyles,
            [DefaultControls + "Controls.ContentControl.xaml"] = DefaultControlStyles.PopulateContentControlStyles,
            // Buttons
            [DefaultControls + "Controls.Buttons.xaml"] = DefaultControlStyles.Populate,
            [DefaultControls + "Controls.Buttons.Flat.xaml"] = DefaultControlStyles.PopulateStyles2,
            [DefaultControls + "Controls.CalendarButton.xaml"] = DefaultControlStyles.PopulateCalendarButtonStyles,
            ["avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/DropDownButton.xaml"] = DefaultControlStyles.AddDropDownButtonStyles,

            // Menus, headers, windows, busy indicator
            ["avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/HamburgerMenu/ButtonStyle.xaml"] = DefaultControlStyles.PopulateButtonStyles,
            ["avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/HamburgerMenu/ListBoxStyle.xaml"] = DefaultControlStyles.PopulateListBoxStyles,
            ["avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/HamburgerMenu/ToggleButtonStyle.xaml"] = DefaultControlStyles.PopulateHamburgerToggleStyles,
            ["avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/MetroHeader.xaml"] = DefaultControlStyles.PopulateMetroHeaderStyles,
            ["avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/MetroWindow%20_old.xaml"] = DefaultControlStyles.PopulateMetroWindowStyles,
            ["avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/BusyIndicator.xaml"] = DefaultControlStyles.PopulateStyles,

            // Window commands, underline, wizard, fonts
            ["avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/WindowCommands.xaml"] = DefaultControlStyles.BuildWindowCommandsStyles,
            ["avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/Underline.xaml"] = DefaultControlStyles.BuildUnderlineStyles,
            ["avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/WindowButtonCommands.xaml"] = DefaultControlStyles.BuildWindowButtonCommandsStyles,
            ["avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/Wizard.xaml"] = DefaultControlStyles.PopulateWizardStyles,
            ["avares://Avalonia.ExtendedToolkit/Styles/Fonts.xaml"] = DefaultControlStyles.PopulateFontStyles,

            // Ranges
            [DefaultControls + "Controls.Slider.xaml"] = DefaultControlStyles.Populate2,
            [DefaultControls + "Controls.SliderEx.xaml"] = DefaultControlStyles.PopulateStyles7,
            [DefaultControls + "Controls.StatusBar.xaml"] = DefaultControlStyles.PopulateStatusBarStyles,
            [DefaultControls + "Controls.ProgressBar.xaml"] = DefaultControlStyles.PopulateProgressBarStyles,
            [DefaultControls + "Controls.RadioButton.xaml"] = DefaultControlStyles.PopulateRadioButtonStyles,

            // Lists, tabs, trees, calendar, expander
            [DefaultControls + "Controls.TreeView.xaml"] = DefaultControlStyles.ApplyTreeViewStyles,
            [DefaultControls + "Controls.TabControl.xaml"] = DefaultControlStyles.PopulateTabControlStyles,
            [DefaultControls + "Controls.CalendarDayButton.xaml"] = DefaultControlStyles.PopulateStyles3,
            [DefaultControls + "Controls.CalendarItem.xaml"] = DefaultControlStyles.PopulateStyles4,
            [DefaultControls + "Controls.xaml"] = DefaultControlStyles.PopulateDefaultControlStyles,
            ["avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/ExplorerBar/OdcExpanderHeader.xaml"] = DefaultControlStyles.PopulateExpanderHeaderStyles,
            ["avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/FlyoutsControl.xaml"] = DefaultControlStyles.PopulateFlyoutsControlStyles,
            ["avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/BreadcrumbBar/Brushes.xaml"] = DefaultControlStyles.PopulateBreadcrumbBarBrushes,
        };

        /// <summary>The avares URIs of every style set this loader answers.</summary>
        public static IEnumerable<string> Uris => Populates.Keys;

        public static Styles TryLoad(string uri) => TryLoad(null, uri);

        public static Styles TryLoad(IServiceProvider serviceProvider, string uri)
        {
            if (uri == null || !Populates.TryGetValue(uri.Replace(" ", "%20"), out var populate))
                return null;
            var styles = new Styles();
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[0], uri)
            {
                RootObject = styles,
                IntermediateRoot = styles,
            };
            context.PushParent(styles);
            populate(context, styles);
            return styles;
        }
    }
}
