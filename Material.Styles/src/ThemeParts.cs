/*
 * Helpers that build control themes, setters and template parts by hand, sending each resource
 * lookup through a shared XamlIlContext. A lookup sets the context's ProvideTargetProperty before
 * calling ProvideValue and clears it afterwards. Setter lookups also push the setter as the
 * current parent. This way each markup extension sees the object and property it is filling.
 * TemplatedTheme takes a function pointer to a tree builder, and that builder makes its parts with
 * NewPart, SurfacePart and ContentPart. Those helpers register names in the context's name scope
 * and tie part properties to the templated control through TemplateBound.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;
using Material.Styles.Assists;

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
            // PushParent and PopParent bracket the lookup, so the parent stack is back at its
            // earlier depth when the method returns.
            context.PushParent(setter);
            setter.Property = property;
            // The target property is Setter.Value as a CLR descriptor, not the styled property
            // being set. It is cleared straight after, so the next lookup on this shared context
            // does not pick it up.
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            setter.Value = new DynamicResourceExtension(key).ProvideValue(context);
            context.ProvideTargetProperty = null;
            context.PopParent();
            return setter;
        }

        /// <summary>A setter whose value is the resource under key, looked up now.</summary>
        private static Setter StaticResourceSetter(XamlIlContext.Context<ResourceDictionary> context, AvaloniaProperty property, string key)
        {
            var setter = new Setter();
            context.PushParent(setter);
            setter.Property = property;
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            // This resolves once, when the theme is built, so later changes to the resource under
            // key do not reach this setter, unlike ResourceSetter.
            setter.Value = new StaticResourceExtension(key).ProvideValue(context);
            context.ProvideTargetProperty = null;
            context.PopParent();
            return setter;
        }

        /// <summary>A new theme for targetType, based on the theme under baseKey.</summary>
        private static ControlTheme BasedOnTheme(XamlIlContext.Context<ResourceDictionary> context, Type targetType, string baseKey)
        {
            var theme = new ControlTheme { TargetType = targetType };
            context.ProvideTargetProperty = XamlIlHelpers.ControlThemeBasedOn;
            // The cast assumes the resource under baseKey is a ControlTheme; any other type throws
            // InvalidCastException.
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

        /// <summary>A theme for targetType with the template that builder builds.</summary>
        private static unsafe ControlTheme TemplatedTheme(XamlIlContext.Context<ResourceDictionary> context, Type targetType, delegate*<IServiceProvider, object> builder)
        {
            var theme = new ControlTheme { TargetType = targetType };
            // The theme is the innermost parent while the template is set up. The setter is built
            // directly rather than through a resource helper because its value is a template, not
            // a resource.
            context.PushParent(theme);
            theme.Add(new Setter { Property = TemplatedControl.TemplateProperty, Value = DeferredTemplate(context, builder) });
            context.PopParent();
            return theme;
        }

        /// <summary>A named template part, registered in the template's name scope.</summary>
        private static T NewPart<T>(XamlIlContext.Context<ResourceDictionary> context, string name) where T : StyledElement, new()
        {
            var part = new T { Name = name };
            // The scope is the context's AvaloniaNameScope. It comes from the wrapping provider
            // when that provider has one, so all parts built under one provider share it.
            context.AvaloniaNameScope.Register(name, part);
            return part;
        }

        /// <summary>A Border showing the control's surface: its brushes, corners and depth.</summary>
        private static Border SurfacePart(XamlIlContext.Context<ResourceDictionary> context, string name)
        {
            var border = NewPart<Border>(context, name);
            // Each binding ties a Border property to the same property on the templated control.
            // For example, setting Background on the control recolours this border.
            TemplateBound(border, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
            TemplateBound(border, Border.BorderBrushProperty, TemplatedControl.BorderBrushProperty);
            TemplateBound(border, Border.BorderThicknessProperty, TemplatedControl.BorderThicknessProperty);
            TemplateBound(border, Border.CornerRadiusProperty, TemplatedControl.CornerRadiusProperty);
            // ShadowDepth is bound from the attached property to the same attached property, so a
            // depth set on the control shows on this border.
            TemplateBound(border, ShadowAssist.ShadowDepthProperty, ShadowAssist.ShadowDepthProperty);
            return border;
        }

        /// <summary>The ContentPresenter a content control's template shows its content in.</summary>
        private static ContentPresenter ContentPart(XamlIlContext.Context<ResourceDictionary> context)
        {
            // The name is the one content controls use to find their presenter in the template.
            var presenter = NewPart<ContentPresenter>(context, "PART_ContentPresenter");
            TemplateBound(presenter, ContentPresenter.ContentProperty, ContentControl.ContentProperty);
            TemplateBound(presenter, ContentPresenter.ContentTemplateProperty, ContentControl.ContentTemplateProperty);
            // Padding is taken by the presenter, so the control's padding applies inside the
            // surface rather than to the border.
            TemplateBound(presenter, ContentPresenter.PaddingProperty, TemplatedControl.PaddingProperty);
            TemplateBound(presenter, ContentPresenter.HorizontalContentAlignmentProperty, ContentControl.HorizontalContentAlignmentProperty);
            TemplateBound(presenter, ContentPresenter.VerticalContentAlignmentProperty, ContentControl.VerticalContentAlignmentProperty);
            return presenter;
        }

        /// <summary>Binds property to the dynamic resource under key.</summary>
        private static void BindDynamicResource(XamlIlContext.Context<ResourceDictionary> context, AvaloniaObject target, AvaloniaProperty property, string key)
        {
            // The target property is set first so the extension knows which property it feeds.
            // Bind is used rather than SetValue so that the value keeps following the resource.
            context.ProvideTargetProperty = property;
            target.Bind(property, new DynamicResourceExtension(key).ProvideValue(context));
            context.ProvideTargetProperty = null;
        }

        /// <summary>The resource under key, looked up now.</summary>
        private static object? StaticResource(XamlIlContext.Context<ResourceDictionary> context, string key, AvaloniaProperty property)
        {
            // Here the property only informs the extension. This method assigns nothing, so the
            // caller must set the returned value itself.
            context.ProvideTargetProperty = property;
            var value = new StaticResourceExtension(key).ProvideValue(context);
            context.ProvideTargetProperty = null;
            return value;
        }

        /// <summary>
        /// The binding reads source from the control that applies the template, so it takes effect
        /// only once the part sits in an applied template.
        /// </summary>
        private static void TemplateBound(AvaloniaObject target, AvaloniaProperty property, AvaloniaProperty source) =>
            target.Bind(property, new TemplateBinding(source));

        /// <summary>A style on the part named name in the template of the control owner selects.</summary>
        private static Style PartStyle(Selector owner, Type partType, string name, params SetterBase[] setters) =>
            NestedStyle(owner.Template().OfType(partType).Name(name), setters);

        private static Style NestedStyle(Selector selector, params SetterBase[] setters)
        {
            // Setters are added in the order given. With none, the style still matches but changes
            // nothing.
            var style = new Style { Selector = selector };
            foreach (var setter in setters)
                style.Add(setter);
            return style;
        }
    }
}
