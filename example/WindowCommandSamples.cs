/*
 * Builds the window command section: a mock title bar with window commands and window buttons, a
 * second, Dark set of commands, two underlines, a three-page wizard and OutlookBar section
 * buttons. Two style sets are scoped instead of app-wide: the OutlookBar includes sit in the
 * StackPanel's own styles, and MetroWindow.xaml sits in the styles of each window the last button
 * opens. Include builds every such StyleInclude.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Styling;

namespace Avalonia.ExtendedToolkit.Example
{
    /// <summary>The window command, underline, window button command, wizard and font style sets, a MetroWindow
    /// (MetroWindow.xaml) and OutlookBar section buttons (ToggleButton.xaml with its MahApps skin).</summary>
    internal static class WindowCommandSamples
    {
        /// <summary>
        /// The first Border stands in for a title bar: its background follows the
        /// MahApps.Brushes.WindowTitle resource dynamically, so it changes when that resource does.
        /// In the OutlookBar panel the skin is included before ToggleButton.xaml, so the latter
        /// wins wherever both set a property.
        /// </summary>
        public static Control Create() => MainWindow.Section("Window commands, underline, wizard, MetroWindow, OutlookBar",
            new Border
            {
                Child = new DockPanel
                {
                    Children = { Commands(true), new WindowButtonCommands { HorizontalAlignment = HorizontalAlignment.Right, Height = 30 } },
                },
                [!Border.BackgroundProperty] = new DynamicResourceExtension("MahApps.Brushes.WindowTitle"),
            },
            Commands(false),
            new Underline { Content = "Underlined content", Padding = new Thickness(0, 0, 0, 4) },
            new Underline { Content = "Line on the left, 3 thick", Placement = Dock.Left, LineThickness = 3, Padding = new Thickness(6, 0, 0, 0) },
            new Wizard
            {
                ItemsSource = new[]
                {
                    new WizardPage { PageType = WizardPageType.Exterior, Content = "Welcome: an exterior page", Padding = new Thickness(8), Height = 60 },
                    new WizardPage { PageType = WizardPageType.Interior, Content = "An interior page", Padding = new Thickness(8) },
                    new WizardPage { PageType = WizardPageType.Blank, Content = "A blank page", Padding = new Thickness(8) },
                },
            },
            new StackPanel
            {
                Styles = { Include("Controls/OutlookBar/Skins/MahApps.xaml"), Include("Controls/OutlookBar/ToggleButton.xaml") },
                Children =
                {
                    new ToggleButton { Content = "Mail", IsChecked = true, Classes = { "buttonInSection" } },
                    new ToggleButton { Content = "Calendar", Classes = { "buttonInSection" } },
                    new ToggleButton { Content = "Contacts", Classes = { "buttonInSection" } },
                },
            },
            OpenMetroWindowButton());

        /// <summary>Window commands: a command button, a toggle and the overflow toggle; on the title bar in the Light look, else Dark.</summary>
        private static WindowCommands Commands(bool onTitleBar)
        {
            // ShowTitleBar follows where the commands sit; the items show a plain command, a
            // checked toggle and the ToolBarOverflow toggle, each picked out by its class.
            var commands = new WindowCommands
            {
                ShowTitleBar = onTitleBar,
                HorizontalAlignment = HorizontalAlignment.Left,
                Height = 30,
                Items =
                {
                    new Button { Content = "Settings", Classes = { "WindowCommands" } },
                    new ToggleButton { Content = "Pin", IsChecked = true, Classes = { "WindowCommands" } },
                    new ToggleButton { Classes = { "ToolBarOverflow" } },
                },
            };
            // Only the copy off the title bar gets the Dark class; the title-bar copy takes no
            // such class and keeps the Light look.
            if (!onTitleBar)
                commands.SetValue(WindowCommands.ClassesProperty, Classes.Parse("Dark"));
            return commands;
        }

        private static Button OpenMetroWindowButton()
        {
            var button = new Button { Content = "Open a MetroWindow" };
            button.Click += (sender, e) =>
            {
                // A new window on every click, with MetroWindow.xaml in its own styles so the main
                // window keeps its look.
                var window = new MetroWindow
                {
                    Title = "MetroWindow",
                    Width = 420,
                    Height = 240,
                    Styles = { Include("Controls/ExtendedControls/MetroWindow.xaml") },
                };
                var close = new Button { Content = "Close", HorizontalAlignment = HorizontalAlignment.Left };
                // Closes only the window this click created, which the lambda captures.
                close.Click += (s, a) => window.Close();
                window.Content = new StackPanel
                {
                    Margin = new Thickness(12),
                    Spacing = 8,
                    Children = { new TextBlock { Text = "A window drawn by MetroWindow.xaml: its title bar, then its content.", TextWrapping = Media.TextWrapping.Wrap }, close },
                };
                window.Show();
            };
            return button;
        }

        private static StyleInclude Include(string path) =>
            new StyleInclude(new Uri("avares://Avalonia.ExtendedToolkit.Example/")) { Source = new Uri("avares://Avalonia.ExtendedToolkit/" + path) };
    }
}
