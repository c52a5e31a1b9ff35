using System;
using Avalonia;
using Avalonia.Headless;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Themes.Simple;

[assembly: AvaloniaTestApplication(typeof(Avalonia.ExtendedToolkit.Tests.TestApp))]

namespace Avalonia.ExtendedToolkit.Tests
{
    /// <summary>The headless application: it holds what an app using the library holds,
    /// Avalonia's Simple theme, the DataGrid's theme and the library's theme resources.</summary>
    public class TestApp : Application
    {
        /// <summary>
        /// The headless test runner builds the application from this method, named by the assembly
        /// attribute above.
        /// </summary>
        public static AppBuilder BuildAvaloniaApp() =>
            AppBuilder.Configure<TestApp>().UseHeadless(new AvaloniaHeadlessPlatformOptions());

        public override void Initialize()
        {
            // Added first, so the library's style sets, loaded later per window, override the
            // Simple theme.
            Styles.Add(new SimpleTheme());
            Styles.Add(new StyleInclude(new Uri("avares://Avalonia.ExtendedToolkit.Tests/"))
            {
                Source = new Uri("avares://Avalonia.Controls.DataGrid/Themes/Simple.xaml"),
            });
            // Merged so that FindResource for the MahApps brushes resolves from any control in the
            // tests.
            Resources.MergedDictionaries.Add(new ResourceInclude(new Uri("avares://Avalonia.ExtendedToolkit.Tests/"))
            {
                Source = new Uri("avares://Avalonia.ExtendedToolkit/Styles/Themes/Light.Blue.xaml"),
            });
        }
    }
}
