/*
 * Checks XamlLoader.TryLoad over every URI it lists, and the XamlIlContext.Context that style
 * populate code runs through. Services is a hand-made outer service provider and parent stack.
 * ControlsPrefix is a namespace table that maps one XML prefix. Together they let the tests check
 * the context's parent stack, name scope, control template lookup and type resolution without
 * loading any XAML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.ExtendedToolkit.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;
using Xunit;

namespace Avalonia.ExtendedToolkit.Tests
{
    /// <summary>The loader and the context that every style set's populate runs through.</summary>
    public class XamlLoaderTests
    {
        /// <summary>
        /// Answers a request for the parent stack provider with itself and any other type from
        /// ByType, giving null for types not registered.
        /// </summary>
        private sealed class Services : IServiceProvider, IAvaloniaXamlIlParentStackProvider
        {
            public Dictionary<Type, object> ByType { get; } = new Dictionary<Type, object>();

            public IEnumerable<object> Parents { get; set; } = new object[0];

            public object GetService(Type serviceType) =>
                serviceType == typeof(IAvaloniaXamlIlParentStackProvider) ? this : ByType.GetValueOrDefault(serviceType);
        }

        private sealed class ControlsPrefix : IAvaloniaXamlIlXmlNamespaceInfoProvider
        {
            /// <summary>
            /// Maps the prefix Controls to the library's controls namespace and assembly, so
            /// Controls:Name resolves to a type there.
            /// </summary>
            public IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces { get; } =
                new Dictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>>
                {
                    ["Controls"] = new[] { new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = "Avalonia.ExtendedToolkit.Controls", ClrAssemblyName = "Avalonia.ExtendedToolkit" } },
                };
        }

        [AvaloniaFact]
        public void Loader_answers_each_of_its_uris_escaped_or_not_with_a_new_filled_Styles_and_null_for_others()
        {
            Assert.All(XamlLoader.Uris, uri =>
            {
                var styles = XamlLoader.TryLoad(uri);
                // A loaded set counts as filled if it holds at least one style or at least one
                // resource key.
                Assert.NotEmpty(styles.Cast<object>().Concat(styles.Resources.Keys));
                // Each call builds a new Styles, so two loads of the same URI give different
                // objects.
                Assert.NotSame(styles, XamlLoader.TryLoad(uri));
            });
            // This file name holds a space, given here unescaped.
            Assert.NotNull(XamlLoader.TryLoad("avares://Avalonia.ExtendedToolkit/Styles/ExtendedControls/MetroWindow _old.xaml"));
            // An unknown URI and null both give null instead of throwing.
            Assert.Null(XamlLoader.TryLoad("avares://Avalonia.ExtendedToolkit/Styles/DefaultControls/Controls.Unknown.xaml"));
            Assert.Null(XamlLoader.TryLoad(null));
        }

        [Fact]
        public void Context_stacks_its_own_parents_innermost_first_before_the_outer_providers()
        {
            var outer = new Services { Parents = new object[] { "outer" } };
            // The second argument is the list of static providers, empty here; the third becomes
            // BaseUri.
            var context = new XamlIlContext.Context<Styles>(outer, new object[0], "avares://Avalonia.ExtendedToolkit/x.xaml");
            context.PushParent("styles");
            context.PushParent("style");
            // Pushed parents come innermost first, followed by the outer provider's parents.
            Assert.Equal(new object[] { "style", "styles", "outer" }, context.Parents);
            Assert.Equal("style", context.TargetObject);

            context.PopParent();
            Assert.Equal("styles", context.TargetObject);
            Assert.Equal(new Uri("avares://Avalonia.ExtendedToolkit/x.xaml"), context.BaseUri);
        }

        [Fact]
        public void Context_takes_the_outer_name_scope_else_its_own_and_never_says_it_is_in_a_control_template()
        {
            var scope = new NameScope();
            var outer = new Services();
            outer.ByType[typeof(INameScope)] = scope;
            // Registered so that the null below shows the context ignores the outer template
            // provider.
            outer.ByType[typeof(IAvaloniaXamlIlControlTemplateProvider)] = new object();
            var context = new XamlIlContext.Context<Styles>(outer, new object[0], null);
            Assert.Same(scope, context.GetService(typeof(INameScope)));
            Assert.Null(context.GetService(typeof(IAvaloniaXamlIlControlTemplateProvider)));

            // With no outer provider, the context creates its own NameScope and hands out that
            // same one.
            var alone = new XamlIlContext.Context<Styles>(null, new object[0], null);
            Assert.IsType<NameScope>(alone.GetService(typeof(INameScope)));
            Assert.Same(alone.AvaloniaNameScope, alone.GetService(typeof(INameScope)));
        }

        [Fact]
        public void Context_resolves_a_prefixed_type_through_its_static_namespace_provider()
        {
            // The namespace provider is passed as a static provider, not through an outer service
            // provider.
            var context = new XamlIlContext.Context<Styles>(null, new object[] { new ControlsPrefix() }, null);
            var resolver = (IXamlTypeResolver)context.GetService(typeof(IXamlTypeResolver));
            Assert.Equal(typeof(MetroCheckBox), resolver.Resolve("Controls:MetroCheckBox"));
        }
    }
}
