using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.VisualTree;
using Xunit;

namespace Avalonia.ExtendedToolkit.Tests
{
    /// <summary>Shows a control in a headless window that holds the style sets loaded by their URIs.</summary>
    internal static class StyleSetHost
    {
        /// <summary>
        /// Each URI must load (NotNull) and is added in the given order, so a later set can
        /// override an earlier one.
        /// </summary>
        public static Window Show(Control content, params string[] uris)
        {
            var window = new Window { Width = 600, Height = 400, Content = content };
            foreach (var uri in uris)
            {
                var styles = XamlLoader.TryLoad(uri);
                Assert.NotNull(styles);
                window.Styles.Add(styles);
            }
            // Show applies templates; UpdateLayout then gives parts real bounds before tests read
            // them or send pointer input.
            window.Show();
            window.UpdateLayout();
            return window;
        }

        /// <summary>The visual's centre, in the window's coordinates (where the headless pointer events land).</summary>
        public static Point Centre(Visual visual, Window window) =>
            visual.TranslatePoint(new Point(visual.Bounds.Width / 2, visual.Bounds.Height / 2), window).Value;

        /// <summary>The named part of the control's template, which must be exactly of type T.</summary>
        public static T Part<T>(this TemplatedControl control, string name) where T : Control
        {
            // Matching on TemplatedParent keeps to this control's own template. Nested controls
            // reuse names such as PART_ContentPresenter, and SingleOrDefault would throw on two
            // matches.
            var part = control.GetVisualDescendants().OfType<Control>()
                .SingleOrDefault(c => c.Name == name && c.TemplatedParent == control);
            Assert.NotNull(part);
            // IsType demands the exact type; a derived type fails.
            return Assert.IsType<T>(part);
        }
    }
}
