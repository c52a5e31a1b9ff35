/*
 * Builds the menu section: a HamburgerMenu whose toggle, list and buttons carry the HamburgerMenu
 * class, a MetroHeader around a TextBox, a busy and an idle BusyIndicator, and a button that opens
 * a MetroWindow. That window loads the old MetroWindow set through XamlLoader into its own styles,
 * so the main window doesn't take that set.
 */
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Media;

namespace Avalonia.ExtendedToolkit.Example
{
    /// <summary>The HamburgerMenu, MetroHeader, BusyIndicator and MetroWindow (old) style sets.</summary>
    internal static class MenuSamples
    {
        /// <summary>
        /// %20 escapes the space in the file name, since a URI can't hold a bare space.
        /// </summary>
        private const string MetroWindowOld = "avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/MetroWindow%20_old.xaml";

        public static Control Create() => MainWindow.Section("HamburgerMenu, MetroHeader, BusyIndicator",
            new HamburgerMenu
            {
                SelectionIndicatorColor = Brushes.SteelBlue,
                Content = new StackPanel
                {
                    Children =
                    {
                        new ToggleButton { Classes = { "HamburgerMenu" }, Content = "☰ Menu", Background = Brushes.Transparent },
                        new ListBox { Classes = { "HamburgerMenu" }, ItemsSource = new[] { MenuButton("Home"), MenuButton("Search"), MenuButton("Settings") } },
                    },
                },
            },
            new MetroHeader { Header = "Metro header", Content = new TextBox { Text = "Its content" } },
            Busy(true),
            Busy(false),
            MetroWindowButton());

        private static Button MenuButton(string text) => new Button { Classes = { "HamburgerMenu" }, Content = text };

        /// <summary>
        /// Busy(true) sets IsContentVisible, so the indicator covers its content with the overlay;
        /// Busy(false) leaves the content shown.
        /// </summary>
        private static Control Busy(bool isBusy) => new BusyIndicator
        {
            Height = 90,
            IsContentVisible = isBusy,
            // The set hides an idle indicator; shown here so its content can be seen.
            IsVisible = true,
            Content = new TextBlock { Text = isBusy ? "Busy: content covered" : "Idle: content shown", Margin = new Thickness(8) },
        };

        private static Control MetroWindowButton()
        {
            var button = new Button { Content = "Open a MetroWindow" };
            // Each click opens a further, separate window.
            button.Click += (_, _) => OpenMetroWindow();
            return button;
        }

        /// <summary>A small MetroWindow styled by the old MetroWindow set, loaded into its own styles.</summary>
        public static void OpenMetroWindow()
        {
            var window = new MetroWindow { Width = 320, Height = 160 };
            var close = new Button { Content = "Close" };
            // The lambda captures this window, so each Close button closes only its own window.
            close.Click += (_, _) => window.Close();
            window.Content = new StackPanel
            {
                Margin = new Thickness(16),
                Spacing = 8,
                Children = { new TextBlock { Text = "A borderless MetroWindow (old style)" }, close },
            };
            // Loaded into the window's own styles rather than the app's, so the old set reaches
            // this window alone; Show opens it without blocking the main window.
            window.Styles.Add(XamlLoader.TryLoad(MetroWindowOld));
            window.Show();
        }
    }
}
