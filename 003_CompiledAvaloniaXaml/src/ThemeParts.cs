using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        /// <summary>
        /// A setter whose value is the dynamic resource under key, so it follows the palette.
        /// </summary>
        private static Setter ResourceSetter(XamlIlContext.Context<ResourceDictionary> context, AvaloniaProperty property, string key)
        {
            var setter = new Setter();
            context.PushParent(setter);
            setter.Property = property;
            context.ProvideTargetProperty = XamlIlHelpers.oq();
            setter.Value = new DynamicResourceExtension(key).ProvideValue(context);
            context.ProvideTargetProperty = null;
            context.PopParent();
            return setter;
        }

        /// <summary>A new theme for targetType, based on the theme under baseKey.</summary>
        private static ControlTheme BasedOnTheme(XamlIlContext.Context<ResourceDictionary> context, Type targetType, string baseKey)
        {
            var theme = new ControlTheme { TargetType = targetType };
            context.ProvideTargetProperty = XamlIlHelpers.ou();
            theme.BasedOn = (ControlTheme)new StaticResourceExtension(baseKey).ProvideValue(context)!;
            context.ProvideTargetProperty = null;
            return theme;
        }

        /// <summary>A type's default theme: the named theme, adding nothing.</summary>
        private static object BuildTypeDefault(IServiceProvider serviceProvider, Type targetType, string baseKey) =>
            BasedOnTheme(CreateContext(serviceProvider), targetType, baseKey);

        /// <summary>A template whose tree builder runs for each control that applies it.</summary>
        private static unsafe ControlTemplate DeferredTemplate(XamlIlContext.Context<ResourceDictionary> context, delegate*<IServiceProvider, object> builder) =>
            new ControlTemplate { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((nint)builder, context) };

        /// <summary>A named template part, registered in the template's name scope.</summary>
        private static T NewPart<T>(XamlIlContext.Context<ResourceDictionary> context, string name) where T : StyledElement, new()
        {
            var part = new T { Name = name };
            context.AvaloniaNameScope.Register(name, part);
            return part;
        }

        private static void TemplateBound(AvaloniaObject target, AvaloniaProperty property, AvaloniaProperty source) =>
            target.Bind(property, new TemplateBinding(source));

        /// <summary>A style on the part named name in the template of the control owner selects.</summary>
        private static Style PartStyle(Selector owner, Type partType, string name, params SetterBase[] setters) =>
            NestedStyle(owner.Template().OfType(partType).Name(name), setters);

        private static Style NestedStyle(Selector selector, params SetterBase[] setters)
        {
            var style = new Style { Selector = selector };
            foreach (var setter in setters)
                style.Add(setter);
            return style;
        }
    }
}
