/*
 * Entry point: starts App under the classic desktop lifetime that App checks for before it sets a
 * main window.
 */
using Avalonia;

namespace Avalonia.ExtendedToolkit.Example
{
    internal static class Program
    {
        public static void Main(string[] args) =>
            AppBuilder.Configure<App>().UsePlatformDetect().StartWithClassicDesktopLifetime(args);
    }
}
