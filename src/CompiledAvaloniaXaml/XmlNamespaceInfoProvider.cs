using System.Collections.Generic;
using Avalonia.Markup.Xaml.XamlIl.Runtime;

namespace CompiledAvaloniaXaml
{
    /// <summary>
    /// The XML namespaces of one compiled XAML resource, as its static provider hands them to the
    /// type resolver. Each resource's singleton derives from it; most map nothing.
    /// </summary>
    internal abstract class XmlNamespaceInfoProvider : IAvaloniaXamlIlXmlNamespaceInfoProvider
    {
        protected XmlNamespaceInfoProvider(params string[] prefixesOfControls)
        {
            var namespaces = new Dictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>>();
            foreach (var prefix in prefixesOfControls)
            {
                namespaces[prefix] = new[]
                {
                    new AvaloniaXamlIlXmlNamespaceInfo
                    {
                        ClrNamespace = "Avalonia.ExtendedToolkit.Controls",
                        ClrAssemblyName = "Avalonia.ExtendedToolkit",
                    },
                };
            }
            XmlNamespaces = namespaces;
        }

        public IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces { get; }
    }
}
