/*
 * Sets up the example application: Initialize stacks the themes, the resources and the library's
 * style sets in a fixed order. OnFrameworkInitializationCompleted then gives a desktop lifetime
 * its main window.
 */
using System;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Themes.Simple;

namespace Avalonia.ExtendedToolkit.Example
{
    /// <summary>Includes Avalonia's Simple theme, the DataGrid's theme and the library's theme,
    /// then every style set the library's loader answers.</summary>
    public class App : Application
    {
        public override void Initialize()
        {
            // Base URI given to each include below; their sources are absolute avares URIs into
            // the DataGrid and library assemblies.
            var baseUri = new Uri("avares://Avalonia.ExtendedToolkit.Example/");
            Styles.Add(new SimpleTheme());
            // Added after SimpleTheme, so where both set the same property on a DataGrid part,
            // this set wins.
            Styles.Add(new StyleInclude(baseUri) { Source = new Uri("avares://Avalonia.Controls.DataGrid/Themes/Simple.xaml") });
            // Merged into resources, not styles: it supplies resources that styles can look up,
            // not selectors.
            Resources.MergedDictionaries.Add(new ResourceInclude(baseUri) { Source = new Uri("avares://Avalonia.ExtendedToolkit/Styles/Themes/Light.Blue.xaml") });
            // The library's sets come last, so they override the themes above wherever they set
            // the same property.
            foreach (var uri in XamlLoader.Uris)
                Styles.Add(XamlLoader.TryLoad(uri));
        }

        public override void OnFrameworkInitializationCompleted()
        {
            // Only a classic desktop lifetime, the one Program starts, gets a main window; any
            // other lifetime gets none.
            if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
                desktop.MainWindow = MainWindow.Create();
            base.OnFrameworkInitializationCompleted();
        }
    }
}
