/*
 * Builds two ProgressBar control themes in code, along with the template they share.
 * BuildProgressBarTheme creates the full theme. Its template is a panel holding a track Border and
 * an indicator Border, produced later by BuildIndicatorTemplate through a deferred factory. Nested
 * styles size and colour those parts by orientation and disabled state. BuildBasedOnTrackTheme
 * inherits from the "MaterialSliderTrackBarV2" resource and only anchors the indicator at the
 * opposite end. Both builders keep a parent stack on the context, and every PushParent needs a
 * matching PopParent in reverse order, so resource extensions see the right owners.
 */
using System;
using Avalonia;
using Avalonia.Animation;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private partial class ProgressBarThemeFactory
        {
            /// <summary>
            /// Returns the full theme. The theme object stays pushed as the outermost parent until
            /// the final PopParent, so every resource lookup inside resolves with the theme in its
            /// parent chain.
            /// </summary>
            public static unsafe object BuildProgressBarTheme(IServiceProvider prov)
            {
                XamlIlContext.Context<ResourceDictionary> context = CreateContext(prov);
                var theme = new ControlTheme();
                context.PushParent(theme);
                theme.TargetType = typeof(ProgressBar);
                theme.Add(new Setter { Property = Visual.ClipToBoundsProperty, Value = false });
                theme.Add(new Setter { Property = Animatable.TransitionsProperty, Value = null });
                theme.Add(new Setter { Property = Layoutable.UseLayoutRoundingProperty, Value = false });
                // The template content is not built here. The factory stores a pointer to
                // BuildIndicatorTemplate with this context and calls it each time a ProgressBar
                // applies its template, so each control gets its own panel and borders. Taking
                // that function pointer is why the method is unsafe.
                theme.Add(new Setter { Property = TemplatedControl.TemplateProperty, Value = new ControlTemplate { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((nint)(delegate*<IServiceProvider, object>)&BuildIndicatorTemplate, context) } });

                // Pushing the style and then the setter before calling ProvideValue lets the
                // dynamic resource extension see what it is being applied to. Those pushes are
                // popped in reverse order once the value is assigned.
                var inactiveStateStyle = new Style();
                context.PushParent(inactiveStateStyle);
                // Matches the Border named PART_InactiveState inside the templated ProgressBar's
                // template. The name must match the one registered in BuildIndicatorTemplate or
                // the style applies to nothing.
                inactiveStateStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "PART_InactiveState");
                var inactiveStateBackground = new Setter();
                context.PushParent(inactiveStateBackground);
                inactiveStateBackground.Property = Border.BackgroundProperty;
                var inactiveStateBrush = new DynamicResourceExtension("MaterialPrimaryMidBrush");
                // Marks the pending value as a Setter.Value, so the extension returns a
                // binding-like value that follows later resource changes. The target is cleared
                // straight after so it cannot leak into the next ProvideValue.
                context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                inactiveStateBackground.Value = inactiveStateBrush.ProvideValue(context);
                context.ProvideTargetProperty = null;
                context.PopParent();
                inactiveStateStyle.Add(inactiveStateBackground);
                inactiveStateStyle.Add(new Setter { Property = Border.CornerRadiusProperty, Value = new CornerRadius(4, 4, 4, 4) });
                // The 0.38 opacity is not reset by the disabled style below, so the track stays
                // translucent when disabled too.
                inactiveStateStyle.Add(new Setter { Property = Visual.OpacityProperty, Value = 0.38 });
                context.PopParent();
                theme.Add(inactiveStateStyle);

                var indicatorStyle = new Style();
                context.PushParent(indicatorStyle);
                indicatorStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "PART_Indicator");
                var indicatorBackground = new Setter();
                context.PushParent(indicatorBackground);
                indicatorBackground.Property = Border.BackgroundProperty;
                var indicatorBrush = new DynamicResourceExtension("MaterialPrimaryMidBrush");
                context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                indicatorBackground.Value = indicatorBrush.ProvideValue(context);
                context.ProvideTargetProperty = null;
                context.PopParent();
                indicatorStyle.Add(indicatorBackground);
                // The indicator's corner radius of 6 matches the 6-unit inner panel height set for
                // horizontal bars, giving it fully rounded ends.
                indicatorStyle.Add(new Setter { Property = Border.CornerRadiusProperty, Value = new CornerRadius(6, 6, 6, 6) });
                context.PopParent();
                theme.Add(indicatorStyle);

                // These orientation styles resolve no resources, so they are built with
                // initializers and never pushed onto the context.
                var horizontalStyle = new Style { Selector = Selectors.Class(Selectors.Nesting(null), ":horizontal") };
                var horizontalInactiveState = new Style { Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "PART_InactiveState") };
                horizontalInactiveState.Add(new Setter { Property = Layoutable.HeightProperty, Value = 4d });
                // Negative margins let the parts overhang the panel. Here the track extends 2
                // units past the right edge, while the indicator below starts 4 units left of the
                // left edge.
                horizontalInactiveState.Add(new Setter { Property = Layoutable.MarginProperty, Value = new Thickness(0, 0, -2, 0) });
                horizontalStyle.Add(horizontalInactiveState);
                var horizontalIndicator = new Style { Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "PART_Indicator") };
                horizontalIndicator.Add(new Setter { Property = Layoutable.MarginProperty, Value = new Thickness(-4, 0, 0, 0) });
                horizontalIndicator.Add(new Setter { Property = Layoutable.HorizontalAlignmentProperty, Value = HorizontalAlignment.Left });
                horizontalStyle.Add(horizontalIndicator);
                var horizontalInnerPanel = new Style { Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Panel)), "PART_InnerPanel") };
                // The panel is 6 units tall and the track only 4. The indicator sets no height, so
                // it can be drawn thicker than the track.
                horizontalInnerPanel.Add(new Setter { Property = Layoutable.HeightProperty, Value = 6d });
                horizontalStyle.Add(horizontalInnerPanel);
                theme.Add(horizontalStyle);

                // Mirrors the horizontal rules along the other axis. Width replaces height, the
                // track overhangs the top by 2, and the indicator is anchored at the bottom with a
                // 4-unit overhang below.
                var verticalStyle = new Style { Selector = Selectors.Class(Selectors.Nesting(null), ":vertical") };
                var verticalInactiveState = new Style { Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "PART_InactiveState") };
                verticalInactiveState.Add(new Setter { Property = Layoutable.WidthProperty, Value = 4d });
                verticalInactiveState.Add(new Setter { Property = Layoutable.MarginProperty, Value = new Thickness(0, -2, 0, 0) });
                verticalStyle.Add(verticalInactiveState);
                var verticalIndicator = new Style { Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "PART_Indicator") };
                verticalIndicator.Add(new Setter { Property = Layoutable.MarginProperty, Value = new Thickness(0, 0, 0, -4) });
                verticalIndicator.Add(new Setter { Property = Layoutable.VerticalAlignmentProperty, Value = VerticalAlignment.Bottom });
                verticalStyle.Add(verticalIndicator);
                var verticalInnerPanel = new Style { Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Panel)), "PART_InnerPanel") };
                verticalInnerPanel.Add(new Setter { Property = Layoutable.WidthProperty, Value = 6d });
                verticalStyle.Add(verticalInnerPanel);
                theme.Add(verticalStyle);

                // Added after the base part styles, so when the ProgressBar carries the :disabled
                // pseudo-class, these backgrounds can take precedence over the primary brush for
                // both the track and the indicator.
                var disabledStyle = new Style();
                context.PushParent(disabledStyle);
                disabledStyle.Selector = Selectors.Class(Selectors.Nesting(null), ":disabled");

                // Each nested style and setter here is pushed inside disabledStyle, making the
                // stack depth three when the track brush is resolved. It unwinds back to
                // disabledStyle before the indicator style is pushed.
                var disabledInactiveState = new Style();
                context.PushParent(disabledInactiveState);
                disabledInactiveState.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "PART_InactiveState");
                var disabledInactiveBackground = new Setter();
                context.PushParent(disabledInactiveBackground);
                disabledInactiveBackground.Property = Border.BackgroundProperty;
                var disabledInactiveBrush = new DynamicResourceExtension("MaterialCheckBoxDisabledBrush");
                context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                disabledInactiveBackground.Value = disabledInactiveBrush.ProvideValue(context);
                context.ProvideTargetProperty = null;
                context.PopParent();
                disabledInactiveState.Add(disabledInactiveBackground);
                context.PopParent();
                disabledStyle.Add(disabledInactiveState);

                var disabledIndicator = new Style();
                context.PushParent(disabledIndicator);
                disabledIndicator.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "PART_Indicator");
                var disabledIndicatorBackground = new Setter();
                context.PushParent(disabledIndicatorBackground);
                disabledIndicatorBackground.Property = Border.BackgroundProperty;
                var disabledIndicatorBrush = new DynamicResourceExtension("MaterialCheckBoxDisabledBrush");
                context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                disabledIndicatorBackground.Value = disabledIndicatorBrush.ProvideValue(context);
                context.ProvideTargetProperty = null;
                context.PopParent();
                disabledIndicator.Add(disabledIndicatorBackground);
                context.PopParent();
                disabledStyle.Add(disabledIndicator);

                // Pops disabledStyle and then the theme. After this the context stack is back
                // where it was on entry.
                context.PopParent();
                theme.Add(disabledStyle);
                context.PopParent();
                return theme;
            }

            /// <summary>
            /// Builds one instance of the template tree: a Panel holding the track and indicator
            /// Borders. Names registered in the context's name scope let the theme's name selectors
            /// find these parts.
            /// </summary>
            public static object BuildIndicatorTemplate(IServiceProvider prov)
            {
                XamlIlContext.Context<ResourceDictionary> context = CreateContext(prov);
                var innerPanel = new Panel();
                // The panel is recorded as the intermediate root of the tree being built.
                // BeginInit defers its initialization until EndInit after both children are added.
                context.IntermediateRoot = innerPanel;
                innerPanel.BeginInit();
                innerPanel.Name = "PART_InnerPanel";
                context.AvaloniaNameScope.Register("PART_InnerPanel", innerPanel);

                // Child order matters: the track is added first and the indicator second, so the
                // indicator is drawn on top of the track.
                var inactiveState = new Border();
                inactiveState.BeginInit();
                // The Border is attached to the panel before its name is set and registered, all
                // between its own BeginInit and EndInit.
                innerPanel.Children.Add(inactiveState);
                inactiveState.Name = "PART_InactiveState";
                context.AvaloniaNameScope.Register("PART_InactiveState", inactiveState);
                inactiveState.EndInit();

                var indicator = new Border();
                indicator.BeginInit();
                innerPanel.Children.Add(indicator);
                indicator.Name = "PART_Indicator";
                context.AvaloniaNameScope.Register("PART_Indicator", indicator);
                indicator.EndInit();

                innerPanel.EndInit();
                return innerPanel;
            }

            /// <summary>
            /// Builds a theme that inherits everything, template included, from the
            /// "MaterialSliderTrackBarV2" resource. It overrides only margins and indicator
            /// alignment.
            /// </summary>
            public static object BuildBasedOnTrackTheme(IServiceProvider prov)
            {
                XamlIlContext.Context<ResourceDictionary> context = CreateContext(prov);
                var theme = new ControlTheme();
                context.PushParent(theme);
                theme.TargetType = typeof(ProgressBar);
                // A static resource is resolved once here, not tracked afterwards.
                // ControlThemeBasedOn is set as the target while it resolves.
                var trackTheme = new StaticResourceExtension("MaterialSliderTrackBarV2");
                context.ProvideTargetProperty = XamlIlHelpers.ControlThemeBasedOn;
                object basedOn = trackTheme.ProvideValue(context);
                context.ProvideTargetProperty = null;
                // The cast throws if the resource is something other than a ControlTheme.
                theme.BasedOn = (ControlTheme)basedOn;

                // These override the inherited horizontal rules. The track now overhangs the left
                // edge by 2, and the indicator hugs the right edge with a 4-unit overhang, so the
                // fill appears to grow from the right.
                var horizontalStyle = new Style { Selector = Selectors.Class(Selectors.Nesting(null), ":horizontal") };
                var horizontalInactiveState = new Style { Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "PART_InactiveState") };
                horizontalInactiveState.Add(new Setter { Property = Layoutable.MarginProperty, Value = new Thickness(-2, 0, 0, 0) });
                horizontalStyle.Add(horizontalInactiveState);
                var horizontalIndicator = new Style { Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "PART_Indicator") };
                horizontalIndicator.Add(new Setter { Property = Layoutable.MarginProperty, Value = new Thickness(0, 0, -4, 0) });
                horizontalIndicator.Add(new Setter { Property = Layoutable.HorizontalAlignmentProperty, Value = HorizontalAlignment.Right });
                horizontalStyle.Add(horizontalIndicator);
                theme.Add(horizontalStyle);

                // The vertical counterpart anchors the indicator at the top with a 4-unit overhang
                // above, and the track extends 2 units below the bottom edge.
                var verticalStyle = new Style { Selector = Selectors.Class(Selectors.Nesting(null), ":vertical") };
                var verticalInactiveState = new Style { Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "PART_InactiveState") };
                verticalInactiveState.Add(new Setter { Property = Layoutable.MarginProperty, Value = new Thickness(0, 0, 0, -2) });
                verticalStyle.Add(verticalInactiveState);
                var verticalIndicator = new Style { Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "PART_Indicator") };
                verticalIndicator.Add(new Setter { Property = Layoutable.MarginProperty, Value = new Thickness(0, -4, 0, 0) });
                verticalIndicator.Add(new Setter { Property = Layoutable.VerticalAlignmentProperty, Value = VerticalAlignment.Top });
                verticalStyle.Add(verticalIndicator);
                theme.Add(verticalStyle);

                // Balances the PushParent of the theme made at the start of this method.
                context.PopParent();
                return theme;
            }
        }
    }
}
