/*
 * Builds two Avalonia control themes for Button in code: an outlined one and a flat one. Each
 * builder makes a ControlTheme based on the "MaterialButtonBase" resource, adds base setters, and
 * then adds nested styles that change brushes when the button has certain class names. The shared
 * context works as a parent stack: every object under construction is pushed before its values are
 * resolved and popped afterwards, so markup extensions resolve against the right owner.
 * ProvideTargetProperty is set just before each ProvideValue call and cleared right after, so the
 * next extension never sees a stale target.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using Material.Styles.Assists;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private partial class ButtonThemeBuilders
        {
            /// <summary>
            /// Returns the outlined theme as object. Its base look is a transparent fill, a 1-unit
            /// border and text in the primary mid brush, with colour variants for the accent, light
            /// and dark classes and the disabled selector.
            /// </summary>
            public static object BuildOutlineButtonTheme(IServiceProvider serviceProvider)
            {
                // The context made here is shared by the local helper and every nested style
                // below, so pushes and pops must stay balanced across all of them.
                var context = CreateContext(serviceProvider);
                var theme = new ControlTheme();
                // The theme stays on the parent stack until the final PopParent, so every setter
                // and style built in between resolves with the theme as an ancestor.
                context.PushParent(theme);

                // Local helper that captures context. It pushes the new setter, resolves a
                // DynamicResourceExtension for the key with the setter value as target, stores the
                // result, and pops the setter. Because the resource is dynamic, the setter follows
                // later changes to that resource rather than keeping one snapshot.
                Setter CreateResourceSetter(AvaloniaProperty property, string resourceKey)
                {
                    var setter = new Setter();
                    context.PushParent(setter);
                    setter.Property = property;
                    var extension = new DynamicResourceExtension(resourceKey);
                    context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                    var value = extension.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    setter.Value = value;
                    context.PopParent();
                    return setter;
                }

                /* {StaticResource MaterialButtonBase} */
                var baseTheme = new StaticResourceExtension("MaterialButtonBase");
                // The target is set to the theme's BasedOn property so the static resource lookup
                // knows which property it is filling. The lookup runs once, here, and does not
                // follow later changes.
                context.ProvideTargetProperty = XamlIlHelpers.ControlThemeBasedOn;
                var basedOn = baseTheme.ProvideValue(context);
                context.ProvideTargetProperty = null;
                // A resource under "MaterialButtonBase" that is not a ControlTheme makes this cast
                // throw an InvalidCastException.
                theme.BasedOn = (ControlTheme)basedOn;
                theme.TargetType = typeof(Button);

                theme.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = new ImmutableSolidColorBrush(Colors.Transparent) });
                // All four sides are 1 unit, so the outline is uniform. The fill is transparent,
                // so only the border and the text show the colour.
                theme.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = new Thickness(1, 1, 1, 1) });
                theme.Add(CreateResourceSetter(TemplatedControl.BorderBrushProperty, "MaterialPrimaryMidBrush"));
                theme.Add(CreateResourceSetter(TemplatedControl.ForegroundProperty, "MaterialPrimaryMidBrush"));
                // The Thickness order is left, top, right, bottom, so the padding is 16 on each
                // side and 6 above and below.
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(16, 6, 16, 6) });
                // Depth0 keeps the outlined button flat, with no shadow.
                theme.Add(new Setter { Property = ShadowAssist.ShadowDepthProperty, Value = ShadowDepth.Depth0 });

                /* ^.accent */
                var accentStyle = new Style();
                context.PushParent(accentStyle);
                // The nesting selector stands for the themed Button, so this style applies only
                // while the button also carries the "accent" class. The light and dark blocks
                // below follow the same pattern with their own class names and brushes.
                accentStyle.Selector = Selectors.Class(Selectors.Nesting(null), "accent");
                accentStyle.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = new ImmutableSolidColorBrush(Colors.Transparent) });
                accentStyle.Add(CreateResourceSetter(TemplatedControl.BorderBrushProperty, "MaterialSecondaryMidBrush"));
                accentStyle.Add(CreateResourceSetter(TemplatedControl.ForegroundProperty, "MaterialSecondaryMidBrush"));
                // This pops the accent style before it joins the theme, so the parent stack holds
                // only the theme again.
                context.PopParent();
                theme.Add(accentStyle);

                /* ^.light */
                var lightStyle = new Style();
                context.PushParent(lightStyle);
                lightStyle.Selector = Selectors.Class(Selectors.Nesting(null), "light");
                lightStyle.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = new ImmutableSolidColorBrush(Colors.Transparent) });
                lightStyle.Add(CreateResourceSetter(TemplatedControl.BorderBrushProperty, "MaterialPrimaryLightBrush"));
                lightStyle.Add(CreateResourceSetter(TemplatedControl.ForegroundProperty, "MaterialPrimaryLightBrush"));
                context.PopParent();
                theme.Add(lightStyle);

                /* ^.dark */
                var darkStyle = new Style();
                context.PushParent(darkStyle);
                darkStyle.Selector = Selectors.Class(Selectors.Nesting(null), "dark");
                darkStyle.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = new ImmutableSolidColorBrush(Colors.Transparent) });
                darkStyle.Add(CreateResourceSetter(TemplatedControl.BorderBrushProperty, "MaterialPrimaryDarkBrush"));
                darkStyle.Add(CreateResourceSetter(TemplatedControl.ForegroundProperty, "MaterialPrimaryDarkBrush"));
                context.PopParent();
                theme.Add(darkStyle);

                /* ^:disabled */
                var disabledStyle = new Style();
                context.PushParent(disabledStyle);
                // The border and the text both switch to MaterialBodyBrush, and the background
                // stays transparent.
                disabledStyle.Selector = Selectors.Class(Selectors.Nesting(null), ":disabled");
                disabledStyle.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = new ImmutableSolidColorBrush(Colors.Transparent) });
                disabledStyle.Add(CreateResourceSetter(TemplatedControl.BorderBrushProperty, "MaterialBodyBrush"));
                disabledStyle.Add(CreateResourceSetter(TemplatedControl.ForegroundProperty, "MaterialBodyBrush"));
                context.PopParent();
                theme.Add(disabledStyle);

                // This balances the PushParent of the theme at the start. After it, the context
                // stack is back to the state CreateContext returned.
                context.PopParent();
                return theme;
            }

            /// <summary>
            /// Returns the flat theme: no border colour, no shadow and a transparent fill. The
            /// content is centred, the hover colour comes from MaterialBodyBrush, and the click
            /// feedback follows the button's own Foreground.
            /// </summary>
            public static object BuildFlatButtonTheme(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var theme = new ControlTheme();
                context.PushParent(theme);

                // Same helper as in the outlined builder, repeated here because local functions
                // are scoped to their method.
                Setter CreateResourceSetter(AvaloniaProperty property, string resourceKey)
                {
                    var setter = new Setter();
                    context.PushParent(setter);
                    setter.Property = property;
                    var extension = new DynamicResourceExtension(resourceKey);
                    context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                    var value = extension.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    setter.Value = value;
                    context.PopParent();
                    return setter;
                }

                /* {StaticResource MaterialButtonBase} */
                var baseTheme = new StaticResourceExtension("MaterialButtonBase");
                context.ProvideTargetProperty = XamlIlHelpers.ControlThemeBasedOn;
                var basedOn = baseTheme.ProvideValue(context);
                context.ProvideTargetProperty = null;
                theme.BasedOn = (ControlTheme)basedOn;
                theme.TargetType = typeof(Button);

                // Both content alignments are centred, so the label sits in the middle of the
                // padded area.
                theme.Add(new Setter { Property = ContentControl.HorizontalContentAlignmentProperty, Value = HorizontalAlignment.Center });
                theme.Add(new Setter { Property = ContentControl.VerticalContentAlignmentProperty, Value = VerticalAlignment.Center });
                theme.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = new ImmutableSolidColorBrush(Colors.Transparent) });
                theme.Add(new Setter { Property = TemplatedControl.BorderBrushProperty, Value = new ImmutableSolidColorBrush(Colors.Transparent) });
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(16, 6, 16, 6) });
                theme.Add(new Setter { Property = ShadowAssist.ShadowDepthProperty, Value = ShadowDepth.Depth0 });
                // HoverColor uses a dynamic resource, so it updates if MaterialBodyBrush is
                // replaced at runtime.
                theme.Add(CreateResourceSetter(ButtonAssist.HoverColorProperty, "MaterialBodyBrush"));

                /* {Binding Foreground, RelativeSource={RelativeSource Self}} */
                var feedbackSetter = new Setter();
                context.PushParent(feedbackSetter);
                feedbackSetter.Property = ButtonAssist.ClickFeedbackColorProperty;
                // The compiled path starts at Self and reads ForegroundProperty through an
                // Avalonia-property accessor. The binding therefore reads the Button's own
                // Foreground rather than a DataContext value.
                var foregroundBinding = new CompiledBindingExtension(new CompiledBindingPathBuilder()
                    .Self()
                    .Property(TemplatedControl.ForegroundProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                    .Build());
                context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                // ProvideValue is called while the feedback setter is on top of the stack and
                // SetterValue is the target, so the binding is built for that setter's value. If a
                // class such as "accent" changes Foreground to MaterialSecondaryMidBrush, the
                // feedback colour follows it through this binding.
                var feedbackValue = foregroundBinding.ProvideValue(context);
                context.ProvideTargetProperty = null;
                feedbackSetter.Value = feedbackValue;
                context.PopParent();
                theme.Add(feedbackSetter);

                /* ^.primary */
                var primaryStyle = new Style();
                context.PushParent(primaryStyle);
                primaryStyle.Selector = Selectors.Class(Selectors.Nesting(null), "primary");
                primaryStyle.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = new ImmutableSolidColorBrush(Colors.Transparent) });
                primaryStyle.Add(new Setter { Property = TemplatedControl.BorderBrushProperty, Value = new ImmutableSolidColorBrush(Colors.Transparent) });
                // The primary class only changes the text colour, because the fill and the border
                // stay transparent as in the base setters.
                primaryStyle.Add(CreateResourceSetter(TemplatedControl.ForegroundProperty, "MaterialPrimaryMidBrush"));
                context.PopParent();
                theme.Add(primaryStyle);

                /* ^.accent */
                var accentStyle = new Style();
                context.PushParent(accentStyle);
                accentStyle.Selector = Selectors.Class(Selectors.Nesting(null), "accent");
                accentStyle.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = new ImmutableSolidColorBrush(Colors.Transparent) });
                accentStyle.Add(new Setter { Property = TemplatedControl.BorderBrushProperty, Value = new ImmutableSolidColorBrush(Colors.Transparent) });
                accentStyle.Add(CreateResourceSetter(TemplatedControl.ForegroundProperty, "MaterialSecondaryMidBrush"));
                context.PopParent();
                theme.Add(accentStyle);

                /* ^:disabled */
                var disabledStyle = new Style();
                context.PushParent(disabledStyle);
                // The disabled block gives the border MaterialBodyBrush, but the base BorderBrush
                // setter is transparent. Unlike the other flat blocks, this one sets a
                // non-transparent border.
                disabledStyle.Selector = Selectors.Class(Selectors.Nesting(null), ":disabled");
                disabledStyle.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = new ImmutableSolidColorBrush(Colors.Transparent) });
                disabledStyle.Add(CreateResourceSetter(TemplatedControl.BorderBrushProperty, "MaterialBodyBrush"));
                disabledStyle.Add(CreateResourceSetter(TemplatedControl.ForegroundProperty, "MaterialBodyBrush"));
                context.PopParent();
                theme.Add(disabledStyle);

                // This pops the theme pushed at the start, leaving the parent stack as it was
                // before the builder ran.
                context.PopParent();
                return theme;
            }
        }
    }
}
