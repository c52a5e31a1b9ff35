/*
 * Builds Avalonia style sets for the status bar item control. Each public entry point allocates an
 * empty Styles collection and fills it through a populate method. The status bar populate step
 * adds a base style for every item and then a disabled-state style. The template and brushes are
 * resolved later, when items are styled, not while the collection is being built.
 */
#pragma warning disable 1591

namespace CompiledAvaloniaXaml {
    using System;
    
    
    internal partial class DefaultControlStyles {
        
        /// <summary>
        /// Returns a new collection filled by PopulateSliderExStyles with the same service
        /// provider.
        /// </summary>
        public static global::Avalonia.Styling.Styles CreateSliderExStyles(System.IServiceProvider serviceProvider) {
            global::Avalonia.Styling.Styles styles;
            styles = new global::Avalonia.Styling.Styles();
            PopulateSliderExStyles(serviceProvider, styles);
            return styles;
        }
        
        /// <summary>
        /// Appends to the caller's collection rather than replacing it, so existing entries are
        /// kept. The base style must come before the disabled style.
        /// </summary>
        public static void PopulateStatusBarStyles(System.IServiceProvider serviceProvider, global::Avalonia.Styling.Styles styles) {
            
            global::Avalonia.Styling.Style itemStyle = new global::Avalonia.Styling.Style();
            // A null parent selector makes this match StatusBarItem instances anywhere in the
            // tree, with no ancestor condition.
            itemStyle.Selector = global::Avalonia.Styling.Selectors.OfType(
                        ((global::Avalonia.Styling.Selector)(null)),
                        typeof(global::Avalonia.Controlz.Controls.StatusBarItem));
            
            // The brush is looked up by key at runtime and follows later changes to that resource.
            itemStyle.Setters.Add(new global::Avalonia.Styling.Setter(
                        global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty,
                        new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(
                                "MahApps.Brushes.IdealForeground")));
            
            itemStyle.Setters.Add(new global::Avalonia.Styling.Setter(
                        global::Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty,
                        global::Avalonia.Layout.HorizontalAlignment.Left));
            
            // A single value parses to a uniform thickness, for example 3 on all four sides.
            itemStyle.Setters.Add(new global::Avalonia.Styling.Setter(
                        global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty,
                        global::Avalonia.Thickness.Parse("3")));
            
            itemStyle.Setters.Add(new global::Avalonia.Styling.Setter(
                        global::Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty,
                        global::Avalonia.Layout.VerticalAlignment.Center));
            
            itemStyle.Setters.Add(new global::Avalonia.Styling.Setter(
                        global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty,
                        new global::Avalonia.Markup.Xaml.Templates.ControlTemplate() {
                            // The template tree is built by StatusBarItemTemplate.Build, using the
                            // captured service provider, each time the template is instantiated.
                            Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(
                                new Func<System.IServiceProvider, object>(StatusBarItemTemplate.Build), serviceProvider)
                        }));
            
            styles.Add(itemStyle);
            
            global::Avalonia.Styling.Style disabledStyle = new global::Avalonia.Styling.Style();
            // Matches only items that currently carry the disabled pseudo-class.
            disabledStyle.Selector = global::Avalonia.Styling.Selectors.Class(
                        global::Avalonia.Styling.Selectors.OfType(
                            ((global::Avalonia.Styling.Selector)(null)),
                            typeof(global::Avalonia.Controlz.Controls.StatusBarItem)),
                        ":disabled");
            
            disabledStyle.Setters.Add(new global::Avalonia.Styling.Setter(
                        global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty,
                        new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(
                                "MahApps.Brushes.Gray2")));
            
            // Added after the base style so that, when both match, this foreground wins for
            // disabled items.
            styles.Add(disabledStyle);
        }
        
        /// <summary>
        /// Returns a fresh collection containing only the status bar styles.
        /// </summary>
        public static global::Avalonia.Styling.Styles BuildStatusBarStyles(System.IServiceProvider serviceProvider) {
            global::Avalonia.Styling.Styles styles;
            styles = new global::Avalonia.Styling.Styles();
            PopulateStatusBarStyles(serviceProvider, styles);
            return styles;
        }
    }
}
#pragma warning restore 1591
