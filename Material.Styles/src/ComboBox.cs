/*
 * Builds a Material control theme for ComboBox that inherits from the "MaterialComboBox" resource
 * and adds its own background, context flyout, padding and template. A shared context keeps a
 * parent stack and a target property that the markup extensions read while resolving resources, so
 * each object is pushed before its values are resolved and popped afterwards. Three nested styles
 * then move and scale the "floatingWatermark" TextBlock according to IsDropDownOpen, and activate
 * the "Underline" element while focus is inside the control.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Avalonia;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Controls;
using Material.Styles.Controls;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Data;
using Avalonia.Controls.Primitives;
namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private partial class ComboBoxThemeBuilder
        {
            public unsafe static object BuildComboBoxTheme(global::System.IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var theme = new ControlTheme();
                // The theme stays at the bottom of the parent stack for the whole build and is
                // popped just before the return, so every resource lookup below sees it as an
                // ancestor.
                context.PushParent(theme);
                theme.TargetType = typeof(ComboBox);
                var baseTheme = new StaticResourceExtension("MaterialComboBox");
                // The target property tells the extension which property it resolves for, and it
                // is reset to null right after so no later lookup inherits it.
                context.ProvideTargetProperty = XamlIlHelpers.ControlThemeBasedOn;
                var basedOn = baseTheme.ProvideValue(context);
                context.ProvideTargetProperty = null;
                // The explicit cast throws InvalidCastException if the resource resolves to
                // something other than a ControlTheme.
                theme.BasedOn = (ControlTheme)basedOn;
                var backgroundSetter = new Setter();
                context.PushParent(backgroundSetter);
                backgroundSetter.Property = TemplatedControl.BackgroundProperty;
                // A dynamic resource lets the background follow later changes to this brush,
                // whereas the static flyout resource below is resolved once, here.
                var backgroundResource = new DynamicResourceExtension("MaterialTextFieldBoxBackgroundBrush");
                context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                var backgroundValue = backgroundResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                backgroundSetter.Value = backgroundValue;
                // Each Setter is popped before it is added to the theme, which keeps the parent
                // stack balanced with its push.
                context.PopParent();
                theme.Add(backgroundSetter);
                var contextFlyoutSetter = new Setter();
                context.PushParent(contextFlyoutSetter);
                contextFlyoutSetter.Property = Control.ContextFlyoutProperty;
                var contextFlyoutResource = new StaticResourceExtension("DefaultTextBoxMenuFlyout");
                context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                var contextFlyout = contextFlyoutResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                contextFlyoutSetter.Value = contextFlyout;
                context.PopParent();
                theme.Add(contextFlyoutSetter);
                // Gives 16 units of horizontal and 8 units of vertical inner spacing.
                theme.Add(new Setter
                {
                    Property = TemplatedControl.PaddingProperty, Value = new Thickness(16d, 8d, 16d, 8d)
                });
                var templateSetter = new Setter();
                context.PushParent(templateSetter);
                templateSetter.Property = TemplatedControl.TemplateProperty;
                var template = new ControlTemplate();
                context.PushParent(template);
                // The template content is built lazily through BuildFilledComboBoxTemplate each
                // time the template is applied, not while the theme is built.
                template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((nint)(delegate*<global::System.IServiceProvider, object>)&BuildFilledComboBoxTemplate, context);
                context.PopParent();
                templateSetter.Value = template;
                context.PopParent();
                theme.Add(templateSetter);
                // Matches a TextBlock named "floatingWatermark" inside the template of a ComboBox
                // whose IsDropDownOpen is true.
                var openStyle = new Style()
                {
                    Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.Nesting(null), ComboBox.IsDropDownOpenProperty, true)), typeof(TextBlock)), "floatingWatermark")
                };
                context.PushParent(openStyle);
                openStyle.Add(new Setter
                {
                    Property = Layoutable.MarginProperty, Value = new Thickness(10d, 10d, 1d, 1d)
                });
                var transformSetter = new Setter();
                context.PushParent(transformSetter);
                transformSetter.Property = Visual.RenderTransformProperty;
                // The transform text is parsed with the invariant culture, so "0.75" is read with
                // a dot decimal separator on any locale, giving three quarters of the normal size.
                transformSetter.Value = (ITransform)new TransformConverter().ConvertFrom(context, CultureInfo.InvariantCulture, "scale(0.75)");
                context.PopParent();
                openStyle.Add(transformSetter);
                context.PopParent();
                theme.Add(openStyle);
                // With the drop-down closed, the top margin is 20 instead of 10, which places the
                // watermark 10 units lower. This style sets no transform.
                var closedStyle = new Style()
                {
                    Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.Nesting(null), ComboBox.IsDropDownOpenProperty, false)), typeof(TextBlock)), "floatingWatermark")
                };
                closedStyle.Add(new Setter
                {
                    Property = Layoutable.MarginProperty, Value = new Thickness(10d, 20d, 1d, 1d)
                });
                theme.Add(closedStyle);
                // ":focus-within" matches when the ComboBox or any element inside it has focus,
                // and the setter then marks the "Underline" MaterialUnderline as active.
                var focusStyle = new Style()
                {
                    Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":focus-within")), typeof(MaterialUnderline)), "Underline")
                };
                focusStyle.Add(new Setter
                {
                    Property = MaterialUnderline.IsActiveProperty, Value = true
                });
                theme.Add(focusStyle);
                context.PopParent();
                return theme;
            }
        }
    }
}
