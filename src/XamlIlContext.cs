/*
 * Serves as the runtime service provider for compiled XAML. One object answers the
 * type-descriptor, root-object, parent-stack, target and URI queries itself. It keeps a stack of
 * objects under construction, which callers push and pop around each nested element. Queries it
 * cannot answer itself fall through to the static providers and then to the parent provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.XamlIl.Runtime;

/// <summary>
/// The service provider that the compiled style populates and template builders run through:
/// it holds the parent stack, the root object, the name scope, the base URI and the static
/// providers (XML namespace info) of one compiled XAML resource.
/// It lives in the global namespace: Avalonia's XAML compiler adds its own CompiledAvaloniaXaml.XamlIlContext.
/// </summary>
public class XamlIlContext
{
    public class Context<TTarget> : IServiceProvider, ITypeDescriptorContext, IRootObjectProvider,
        IAvaloniaXamlIlParentStackProvider, IProvideValueTarget, IUriContext
    {
        private readonly IServiceProvider _parent;
        private readonly object[] _staticProviders;
        private readonly List<object> _parents = new List<object>();
        private INameScope _nameScope;

        /// <summary>
        /// baseUri, when given, must be an absolute URI, because the Uri(string) constructor throws
        /// for relative strings. A null staticProviders becomes an empty array, so GetService can
        /// scan it without a null check.
        /// </summary>
        public Context(IServiceProvider parent, object[] staticProviders, string baseUri)
        {
            _parent = parent;
            _staticProviders = staticProviders ?? new object[0];
            if (baseUri != null)
                BaseUri = new Uri(baseUri);
        }

        public TTarget RootObject { get; set; }

        public object IntermediateRoot { get; set; }

        public object ProvideTargetProperty { get; set; }

        /// <summary>
        /// Resolved once and cached: it is the parent's INameScope if the parent has one, otherwise
        /// a new empty NameScope. All later lookups through this context share that one scope.
        /// </summary>
        public INameScope AvaloniaNameScope =>
            _nameScope ??= _parent?.GetService(typeof(INameScope)) as INameScope ?? new NameScope();

        public Uri BaseUri { get; set; }

        /// <summary>The pushed objects, innermost first, then those of the parent provider.</summary>
        public IEnumerable<object> Parents
        {
            get
            {
                // Iterated lazily in reverse push order: after pushing A and then B, this yields
                // B, then A, then the outer provider's parents.
                for (var i = _parents.Count - 1; i >= 0; i--)
                    yield return _parents[i];
                if (_parent?.GetService(typeof(IAvaloniaXamlIlParentStackProvider)) is IAvaloniaXamlIlParentStackProvider outer)
                {
                    foreach (var o in outer.Parents)
                        yield return o;
                }
            }
        }

        /// <summary>
        /// The most recently pushed object, or null when the stack is empty.
        /// </summary>
        public object TargetObject => _parents.Count > 0 ? _parents[_parents.Count - 1] : null;

        public object TargetProperty => ProvideTargetProperty;

        object IRootObjectProvider.RootObject => RootObject;

        object IRootObjectProvider.IntermediateRootObject => IntermediateRoot;

        public IContainer Container => null;

        public object Instance => TargetObject;

        public PropertyDescriptor PropertyDescriptor => null;

        public void PushParent(object o) => _parents.Add(o);

        /// <summary>
        /// Each call must pair with a PushParent, because popping an empty stack throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void PopParent() => _parents.RemoveAt(_parents.Count - 1);

        public bool OnComponentChanging() => false;

        public void OnComponentChanged()
        {
        }

        public object GetService(Type serviceType)
        {
            // Type resolution is handed to a fresh inner provider, built around this context, on
            // every request.
            if (serviceType == typeof(IXamlTypeResolver))
                return XamlIlRuntimeHelpers.CreateInnerServiceProviderV1(this).GetService(serviceType);
            if (serviceType == typeof(IServiceProvider)
                || serviceType == typeof(ITypeDescriptorContext)
                || serviceType == typeof(IRootObjectProvider)
                || serviceType == typeof(IAvaloniaXamlIlParentStackProvider)
                || serviceType == typeof(IProvideValueTarget)
                || serviceType == typeof(IUriContext))
                return this;
            if (serviceType == typeof(INameScope))
                return AvaloniaNameScope;
            // Static providers are scanned in array order, and the first one of the requested type
            // wins before the parent is asked.
            var provider = _staticProviders.FirstOrDefault(serviceType.IsInstanceOfType);
            if (provider != null)
                return provider;
            // A template-provider request stops here with null instead of reaching the parent
            // provider.
            if (serviceType == typeof(IAvaloniaXamlIlControlTemplateProvider))
                return null;
            return _parent?.GetService(serviceType);
        }
    }
}
