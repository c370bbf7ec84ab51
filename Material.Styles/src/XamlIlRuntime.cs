/*
 * Provides the service provider that markup extensions query while themes are built, along with
 * shared property descriptors and setters. Context<T> keeps a stack of objects under construction,
 * a target-property slot, a name scope and a base URI. Its GetService answers first with itself,
 * then the name scope, then the static providers, and finally the provider it wraps. CreateContext
 * makes one context per builder call, with the namespace provider as its only static provider.
 * XamlDynamicSetters applies an extension's result either as a binding or as a plain value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Data.Core;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;

/// <summary>
/// The service provider that the compiled builders hand to markup extensions: a stack of the
/// objects being built, the root object, the base URI and the name scope, with the builder's own
/// provider behind it.
/// </summary>
internal class XamlIlContext
{
    public class Context<T> : IServiceProvider, ITypeDescriptorContext, IAvaloniaXamlIlParentStackProvider,
        IRootObjectProvider, IProvideValueTarget, IUriContext
    {
        /// <summary>
        /// This is the provider being wrapped. When it is null, lookups end at this context, a
        /// fresh name scope is used, and there are no outer parents or root.
        /// </summary>
        private readonly IServiceProvider? _parent;
        /// <summary>
        /// GetService searches these in order after its own interfaces and the name scope, and the
        /// first instance-of match wins.
        /// </summary>
        private readonly object[] _staticProviders;
        /// <summary>
        /// This is the stack behind PushParent and PopParent. Its last element is the innermost
        /// object and the current TargetObject.
        /// </summary>
        private readonly List<object> _parents = new List<object>();

        public Context(IServiceProvider? parent, object[] staticProviders, string baseUri)
        {
            _parent = parent;
            _staticProviders = staticProviders;
            // new Uri throws on a relative or malformed string, so baseUri must be absolute.
            BaseUri = new Uri(baseUri);
            // Reusing the wrapped provider's name scope puts names registered here into the same
            // scope as the outer builder's. A new scope is made only when there is none.
            AvaloniaNameScope = parent?.GetService(typeof(INameScope)) as INameScope ?? new NameScope();
        }

        public T RootObject { get; set; } = default!;
        public object IntermediateRoot { get; set; } = null!;
        public object? ProvideTargetProperty { get; set; }
        public INameScope AvaloniaNameScope { get; }
        public Uri BaseUri { get; set; }

        public void PushParent(object parent) => _parents.Add(parent);

        /// <summary>
        /// Popping an empty stack throws ArgumentOutOfRangeException, so every pop must match an
        /// earlier push.
        /// </summary>
        public void PopParent() => _parents.RemoveAt(_parents.Count - 1);

        // Innermost first, then whatever the builder's own provider knows of.
        public IEnumerable<object> Parents
        {
            get
            {
                // For example, after PushParent(theme) and then PushParent(setter), this yields
                // setter, then theme, then the outer provider's parents.
                for (var i = _parents.Count - 1; i >= 0; i--)
                    yield return _parents[i];
                // The iterator is lazy, so the outer stack is only asked for when enumeration gets
                // past this context's own entries.
                if (_parent?.GetService(typeof(IAvaloniaXamlIlParentStackProvider)) is IAvaloniaXamlIlParentStackProvider outer)
                    foreach (var parent in outer.Parents)
                        yield return parent;
            }
        }

        /// <summary>
        /// For a reference type T, RootObject is null until it is set. The root then comes from the
        /// wrapped provider's IRootObjectProvider, or is null when there is none.
        /// </summary>
        object IRootObjectProvider.RootObject =>
            (object?)RootObject ?? (_parent?.GetService(typeof(IRootObjectProvider)) as IRootObjectProvider)?.RootObject!;

        /// <summary>
        /// IntermediateRoot starts as null, so it falls back to the root object above.
        /// </summary>
        object IRootObjectProvider.IntermediateRootObject => IntermediateRoot ?? ((IRootObjectProvider)this).RootObject;

        /// <summary>
        /// Only this context's own stack counts here, not the outer one. With an empty stack the
        /// target object is null.
        /// </summary>
        object IProvideValueTarget.TargetObject => _parents.Count > 0 ? _parents[^1] : null!;

        /// <summary>
        /// This is null outside a lookup, because the helpers clear ProvideTargetProperty after
        /// each use.
        /// </summary>
        object IProvideValueTarget.TargetProperty => ProvideTargetProperty!;

        /// <summary>
        /// ITypeDescriptorContext is met with empty answers: no container, instance or descriptor.
        /// Change notifications are refused or ignored.
        /// </summary>
        IContainer? ITypeDescriptorContext.Container => null;
        object? ITypeDescriptorContext.Instance => null;
        PropertyDescriptor? ITypeDescriptorContext.PropertyDescriptor => null;
        bool ITypeDescriptorContext.OnComponentChanging() => false;
        void ITypeDescriptorContext.OnComponentChanged() { }

        public object? GetService(Type serviceType)
        {
            // This class itself implements these five interfaces, so a request for any of them
            // returns this context. IServiceProvider is not in the list, so a request for it falls
            // through to the later steps.
            if (serviceType == typeof(ITypeDescriptorContext)
                || serviceType == typeof(IAvaloniaXamlIlParentStackProvider)
                || serviceType == typeof(IRootObjectProvider)
                || serviceType == typeof(IProvideValueTarget)
                || serviceType == typeof(IUriContext))
                return this;
            // The name scope is answered before the static providers, so the context's own scope
            // takes precedence over theirs.
            if (serviceType == typeof(INameScope))
                return AvaloniaNameScope;
            foreach (var provider in _staticProviders)
                if (serviceType.IsInstanceOfType(provider))
                    return provider;
            // Unknown types go to the wrapped provider, or get null when there is none.
            return _parent?.GetService(serviceType);
        }
    }
}

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        /// <summary>
        /// Each call builds a new context, so the parent stack and target property never carry over
        /// between builder calls. The name scope is shared whenever serviceProvider supplies one.
        /// </summary>
        private static XamlIlContext.Context<ResourceDictionary> CreateContext(IServiceProvider serviceProvider) =>
            new XamlIlContext.Context<ResourceDictionary>(serviceProvider, new object[] { NamespaceInfoProvider.Singleton },
                "avares://Material.Styles/");

        /// <summary>
        /// The XML namespaces of the library's markup, handed to each context as its static
        /// provider. One instance serves every file.
        /// </summary>
        private sealed class NamespaceInfoProvider : IAvaloniaXamlIlXmlNamespaceInfoProvider
        {
            /// <summary>
            /// One instance is shared by every context, and its dictionary is built once, when the
            /// type is initialised.
            /// </summary>
            public static readonly NamespaceInfoProvider Singleton = new NamespaceInfoProvider();

            /// <summary>
            /// Its one key maps to four pairs of CLR namespace and assembly.
            /// </summary>
            public IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces { get; } =
                new Dictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>>
                {
                    [""] = new[]
                    {
                        new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Controls" },
                        new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = "Avalonia.Controls.Primitives", ClrAssemblyName = "Avalonia.Controls" },
                        new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = "Avalonia.Styling", ClrAssemblyName = "Avalonia.Base" },
                        new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = "Material.Styles.Controls", ClrAssemblyName = "Material.Styles" },
                    },
                };
        }
    }

    /// <summary>
    /// The target-property descriptors handed to markup extensions while they provide a value for
    /// a CLR property.
    /// </summary>
    internal static class XamlIlHelpers
    {
        /// <summary>Setter.Value.</summary>
        public static readonly IPropertyInfo SetterValue = new ClrPropertyInfo(nameof(Setter.Value),
            target => ((Setter)target).Value, (target, value) => ((Setter)target).Value = value, typeof(object));

        /// <summary>ControlTheme.BasedOn.</summary>
        public static readonly IPropertyInfo ControlThemeBasedOn = new ClrPropertyInfo(nameof(ControlTheme.BasedOn),
            target => ((ControlTheme)target).BasedOn, (target, value) => ((ControlTheme)target).BasedOn = (ControlTheme?)value, typeof(ControlTheme));

        /// <summary>CompiledBindingExtension.Converter.</summary>
        public static readonly IPropertyInfo BindingConverter = new ClrPropertyInfo(nameof(CompiledBindingExtension.Converter),
            target => ((CompiledBindingExtension)target).Converter,
            (target, value) => ((CompiledBindingExtension)target).Converter = (IValueConverter?)value, typeof(IValueConverter));
    }

    /// <summary>
    /// Sets a property from a markup extension's result: binds it when the result is a binding,
    /// else sets the value.
    /// </summary>
    internal static class XamlDynamicSetters
    {
        /// <summary>
        /// The priority applies only to plain values. A binding goes through Bind without it, so
        /// priority is ignored in that branch.
        /// </summary>
        private static void Apply(AvaloniaObject target, AvaloniaProperty property, BindingPriority priority, object? value)
        {
            // A null value is not a binding, so it is set as null at the given priority.
            if (value is BindingBase binding)
                target.Bind(property, binding);
            else
                target.SetValue(property, value, priority);
        }

        /// <summary>StyledElement.Theme.</summary>
        public static void SetTheme(StyledElement target, BindingPriority priority, object? value) =>
            Apply(target, StyledElement.ThemeProperty, priority, value);

        /// <summary>ContentPresenter.Content.</summary>
        public static void SetContent(ContentPresenter target, BindingPriority priority, object? value) =>
            Apply(target, ContentPresenter.ContentProperty, priority, value);
    }
}
