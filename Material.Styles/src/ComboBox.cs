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
            /// <summary>
            /// Builds the ControlTheme for ComboBox; it inherits the "MaterialComboBox" theme and
            /// then adds or overrides setters and nested styles for the filled look.
            /// </summary>
            public unsafe static object BuildComboBoxTheme(global::System.IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var obj = new Avalonia.Styling.ControlTheme();
                var temp_2 = obj;
                // The theme stays on the parent stack until the final PopParent, so resource
                // lookups and markup extensions below resolve against it; every PushParent must be
                // matched by a PopParent in the same order.
                context.PushParent(temp_2);
                temp_2.TargetType = typeof(Avalonia.Controls.ComboBox);
                var temp_3 = temp_2;
                var temp_4 = temp_2;
                var temp_5 = new Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension((object)"MaterialComboBox");
                // ProvideTargetProperty is set only for the ProvideValue call and cleared right
                // after, so the next extension does not see a stale target.
                context.ProvideTargetProperty = XamlIlHelpers.ControlThemeBasedOn;
                var temp_7 = temp_5.ProvideValue(context);
                context.ProvideTargetProperty = null;
                // A direct cast, so resolution fails here if the "MaterialComboBox" resource is
                // not a ControlTheme.
                temp_4.BasedOn = (Avalonia.Styling.ControlTheme)temp_7;
                var temp_8 = temp_3;
                var backgroundSetter = new Avalonia.Styling.Setter();
                context.PushParent(backgroundSetter);
                backgroundSetter.Property = Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
                // A dynamic resource, so the background follows later changes to the brush, such
                // as a theme switch; the other resources here are static and resolve once.
                var backgroundResource = new Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension((object)"MaterialTextFieldBoxBackgroundBrush");
                context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                var backgroundValue = backgroundResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                backgroundSetter.Value = (object)backgroundValue;
                context.PopParent();
                ((Avalonia.Styling.StyleBase)temp_8).Add((Avalonia.Styling.SetterBase)backgroundSetter);
                var temp_9 = temp_3;
                var temp_10 = new Avalonia.Styling.Setter();
                var property = temp_10;
                context.PushParent(property);
                property.Property = (Avalonia.AvaloniaProperty)Avalonia.Controls.Control.ContextFlyoutProperty;
                var temp_11 = property;
                var temp_12 = new Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension((object)"DefaultTextBoxMenuFlyout");
                context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                var temp_14 = temp_12.ProvideValue(context);
                context.ProvideTargetProperty = null;
                temp_11.Value = (object)temp_14;
                context.PopParent();
                ((Avalonia.Styling.StyleBase)temp_9).Add((Avalonia.Styling.SetterBase)temp_10);
                ((Avalonia.Styling.StyleBase)temp_3).Add((Avalonia.Styling.SetterBase)new Setter
                {
                    // Sixteen units left and right, eight top and bottom.
                    Property = Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty, Value = new Avalonia.Thickness(16d, 8d, 16d, 8d)
                });
                var temp_15 = temp_3;
                var temp_16 = new Avalonia.Styling.Setter();
                var property2 = temp_16;
                context.PushParent(property2);
                property2.Property = Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
                var temp_17 = property2;
                var temp_18 = new Avalonia.Markup.Xaml.Templates.ControlTemplate();
                var content = temp_18;
                context.PushParent(content);
                // The template content is built lazily through BuildFilledComboBoxTemplate each
                // time the template is applied, not while the theme is built.
                content.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Avalonia.Controls.Control>((nint)(delegate*<global::System.IServiceProvider, object>)&BuildFilledComboBoxTemplate, context);
                context.PopParent();
                temp_17.Value = (object)temp_18;
                context.PopParent();
                ((Avalonia.Styling.StyleBase)temp_15).Add((Avalonia.Styling.SetterBase)temp_16);
                var temp_19 = temp_3;
                // Applies while the dropdown is open: the "floatingWatermark" TextBlock inside the
                // template sits higher and is shrunk.
                var temp_20 = new Avalonia.Styling.Style()
                {
                    Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.Nesting(null), Avalonia.Controls.ComboBox.IsDropDownOpenProperty, true)), typeof(Avalonia.Controls.TextBlock)), "floatingWatermark")
                };
                var style = temp_20;
                context.PushParent(style);
                ((Avalonia.Styling.StyleBase)style).Add((Avalonia.Styling.SetterBase)new Setter
                {
                    // The top margin is 10 here against 20 in the closed-state style below, so
                    // opening the list lifts the label by 10 units.
                    Property = Avalonia.Layout.Layoutable.MarginProperty, Value = new Avalonia.Thickness(10d, 10d, 1d, 1d)
                });
                var temp_21 = temp_20;
                var temp_22 = new Avalonia.Styling.Setter();
                var transformSetter = temp_22;
                context.PushParent(transformSetter);
                transformSetter.Property = (Avalonia.AvaloniaProperty)Avalonia.Visual.RenderTransformProperty;
                // The transform string is parsed with the invariant culture, so the 0.75 is read
                // the same in every locale; the label renders at three quarters of its size.
                transformSetter.Value = (object)(Avalonia.Media.ITransform)(object)new Avalonia.Media.TransformConverter().ConvertFrom((global::System.ComponentModel.ITypeDescriptorContext)context, global::System.Globalization.CultureInfo.InvariantCulture, (object)"scale(0.75)");
                context.PopParent();
                ((Avalonia.Styling.StyleBase)temp_21).Add((Avalonia.Styling.SetterBase)temp_22);
                context.PopParent();
                ((Avalonia.Styling.StyleBase)temp_19).Add((Avalonia.Styling.IStyle)temp_20);
                var temp_24 = temp_3;
                // Applies while the dropdown is closed; only the margin changes, so the label
                // keeps its normal scale.
                var temp_25 = new Avalonia.Styling.Style()
                {
                    Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.Nesting(null), Avalonia.Controls.ComboBox.IsDropDownOpenProperty, false)), typeof(Avalonia.Controls.TextBlock)), "floatingWatermark")
                };
                var style2 = temp_25;
                ((Avalonia.Styling.StyleBase)style2).Add((Avalonia.Styling.SetterBase)new Setter
                {
                    Property = Avalonia.Layout.Layoutable.MarginProperty, Value = new Avalonia.Thickness(10d, 20d, 1d, 1d)
                });
                ((Avalonia.Styling.StyleBase)temp_24).Add((Avalonia.Styling.IStyle)temp_25);
                // ":focus-within" matches while the ComboBox or any descendant has focus, so the
                // "Underline" element stays active while focus is inside the box.
                var temp_26 = new Avalonia.Styling.Style()
                {
                    Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":focus-within")), typeof(Material.Styles.Controls.MaterialUnderline)), "Underline")
                };
                var style3 = temp_26;
                ((Avalonia.Styling.StyleBase)style3).Add((Avalonia.Styling.SetterBase)new Setter
                {
                    Property = Material.Styles.Controls.MaterialUnderline.IsActiveProperty, Value = true
                });
                ((Avalonia.Styling.StyleBase)temp_3).Add((Avalonia.Styling.IStyle)temp_26);
                context.PopParent();
                return obj;
            }
        }
    }
}
