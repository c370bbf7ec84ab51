/*
 * Builds the Material button family as control themes and templates. It covers a base Button
 * theme, an icon button and three ToggleButton themes built on that base by the key
 * MaterialButtonBase, a floating button template with its brush converter, and a radio button
 * theme with its template. The base template lays a hover Border and a pressed-feedback Border
 * under the content, and the theme's nested styles raise their opacity by name. Each theme builder
 * makes a context from its service provider, pushes the theme as parent while adding setters and
 * styles, and pops it before returning. The shared setter groups AddTransparentSetters and
 * AddIconButtonSetters are reused by the toggle themes.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using Material.Styles.Assists;
using Material.Styles.Controls;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private partial class ButtonThemeBuilders
        {
            /// <summary>
            /// Builds MaterialButtonBase, the button the flat, outlined and icon themes are based
            /// on: a primary surface with a shadow, a hover layer and pressed feedback.
            /// </summary>
            public static unsafe object BuildButtonBaseTheme(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // Passing the template builder as a function pointer, &BuildButtonBaseTemplate, is
                // why the method is declared unsafe.
                var theme = TemplatedTheme(context, typeof(Button), &BuildButtonBaseTemplate);
                // The theme stays the context's parent for every setter and nested style added
                // below, until the PopParent at the end.
                context.PushParent(theme);
                // Border brush is primary too, but the thickness below is 0, so it does not show.
                // The outline toggle theme sets a thickness of 1 to make it appear.
                theme.Add(ResourceSetter(context, TemplatedControl.BackgroundProperty, "MaterialPrimaryMidBrush"));
                theme.Add(ResourceSetter(context, TemplatedControl.BorderBrushProperty, "MaterialPrimaryMidBrush"));
                // Primary text too: the flat theme keeps it, the outline and icon themes set their own.
                theme.Add(ResourceSetter(context, TemplatedControl.ForegroundProperty, "MaterialPrimaryMidBrush"));
                // The hover and pressed parts paint these brushes, scaled by the opacities that
                // the nested styles below give them.
                theme.Add(ResourceSetter(context, ButtonAssist.HoverColorProperty, "MaterialPrimaryMidBrush"));
                theme.Add(ResourceSetter(context, ButtonAssist.ClickFeedbackColorProperty, "MaterialPrimaryMidBrush"));
                theme.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = new Thickness(0) });
                // Radius 4 is bound onto the hover and feedback Borders as well, so their tints
                // stay inside the rounded corners.
                theme.Add(new Setter { Property = TemplatedControl.CornerRadiusProperty, Value = new CornerRadius(4) });
                // Padding is 16 on the left and right and 6 on the top and bottom.
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(16, 6, 16, 6) });
                theme.Add(new Setter { Property = ContentControl.HorizontalContentAlignmentProperty, Value = HorizontalAlignment.Center });
                theme.Add(new Setter { Property = ContentControl.VerticalContentAlignmentProperty, Value = VerticalAlignment.Center });
                theme.Add(new Setter { Property = TemplatedControl.FontWeightProperty, Value = FontWeight.Medium });
                theme.Add(new Setter { Property = InputElement.CursorProperty, Value = new Cursor(StandardCursorType.Hand) });
                // AddTransparentSetters resets this to Depth0, so among these themes only the
                // filled base and anything inheriting it unchanged keep a shadow.
                theme.Add(new Setter { Property = ShadowAssist.ShadowDepthProperty, Value = ShadowDepth.Depth1 });
                // The shadow falls outside the button's bounds.
                theme.Add(new Setter { Property = Visual.ClipToBoundsProperty, Value = false });

                // The hover layer and the pressed feedback rest invisible; pointer-over and press
                // raise them over the surface.
                var self = Selectors.Nesting(null);
                // These styles name their targets by type and name. They reach the template's
                // Borders only because BuildButtonBaseTemplate creates parts called
                // PART_HoverIndicator and PART_ClickFeedback; renaming either side breaks the
                // match.
                theme.Add(PartStyle(self, typeof(Border), "PART_HoverIndicator", new Setter { Property = Visual.OpacityProperty, Value = 0d }));
                theme.Add(PartStyle(self, typeof(Border), "PART_ClickFeedback", new Setter { Property = Visual.OpacityProperty, Value = 0d }));
                // Pointer-over lifts the hover layer to 0.12 and press lifts the feedback layer to
                // 0.26. When both apply, the two tints lie stacked over the surface.
                theme.Add(PartStyle(self.Class(":pointerover"), typeof(Border), "PART_HoverIndicator", new Setter { Property = Visual.OpacityProperty, Value = 0.12 }));
                theme.Add(PartStyle(self.Class(":pressed"), typeof(Border), "PART_ClickFeedback", new Setter { Property = Visual.OpacityProperty, Value = 0.26 }));
                // Opacity on the control fades everything it draws, so a disabled button shows its
                // surface, layers and content all at 0.38.
                theme.Add(NestedStyle(self.Class(":disabled"), new Setter { Property = Visual.OpacityProperty, Value = 0.38 }));
                // Pairs with the PushParent above. Each builder in this file that pushes a parent
                // pops it before returning.
                context.PopParent();
                return theme;
            }

            /// <summary>
            /// The root Border carries the button's surface and depth; over it lie the hover layer,
            /// the pressed feedback and the content.
            /// </summary>
            public static object BuildButtonBaseTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // The floating template uses the same root name, PART_ButtonRootBorder, so a style
                // naming it reaches both kinds of button.
                var root = SurfacePart(context, "PART_ButtonRootBorder");
                context.IntermediateRoot = root;

                var hover = NewPart<Border>(context, "PART_HoverIndicator");
                // The hover fill follows the attached ButtonAssist.HoverColor, so a theme changes
                // the hover colour by setting that property, as AddTransparentSetters does with
                // MaterialBodyBrush.
                TemplateBound(hover, Border.BackgroundProperty, ButtonAssist.HoverColorProperty);
                TemplateBound(hover, Border.CornerRadiusProperty, TemplatedControl.CornerRadiusProperty);
                var feedback = NewPart<Border>(context, "PART_ClickFeedback");
                TemplateBound(feedback, Border.BackgroundProperty, ButtonAssist.ClickFeedbackColorProperty);
                TemplateBound(feedback, Border.CornerRadiusProperty, TemplatedControl.CornerRadiusProperty);

                // A Panel draws its children in order. The hover layer lies lowest, the feedback
                // over it, and the content on top, where neither tint covers it.
                root.Child = new Panel { Children = { hover, feedback, ContentPart(context) } };
                return root;
            }

            /// <summary>
            /// The icon button: a round, transparent button the size of an icon and its padding.
            /// </summary>
            public static object BuildIconButtonTheme(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // The base is found by its key, MaterialButtonBase. Setters added here for the
                // same property, such as Background or Padding, take the place of the base's
                // values.
                var theme = BasedOnTheme(context, typeof(Button), "MaterialButtonBase");
                context.PushParent(theme);
                AddIconButtonSetters(context, theme);
                context.PopParent();
                return theme;
            }

            /// <summary>A transparent, flat surface with body-coloured text and feedback.</summary>
            public static void AddTransparentSetters(XamlIlContext.Context<ResourceDictionary> context, ControlTheme theme)
            {
                // A transparent background together with Depth0 below removes both the surface and
                // its shadow, leaving only the text and the feedback tints.
                theme.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = Brushes.Transparent });
                // Foreground, hover and click feedback all switch from the base's primary brush to
                // MaterialBodyBrush.
                theme.Add(ResourceSetter(context, TemplatedControl.ForegroundProperty, "MaterialBodyBrush"));
                theme.Add(ResourceSetter(context, ButtonAssist.HoverColorProperty, "MaterialBodyBrush"));
                theme.Add(ResourceSetter(context, ButtonAssist.ClickFeedbackColorProperty, "MaterialBodyBrush"));
                theme.Add(new Setter { Property = ShadowAssist.ShadowDepthProperty, Value = ShadowDepth.Depth0 });
            }

            public static void AddIconButtonSetters(XamlIlContext.Context<ResourceDictionary> context, ControlTheme theme)
            {
                // The border is cleared after the transparent setters run, so it stays invisible
                // even when a theme gives it a thickness.
                AddTransparentSetters(context, theme);
                theme.Add(new Setter { Property = TemplatedControl.BorderBrushProperty, Value = Brushes.Transparent });
                // A size of 48 by 48 with padding 12 leaves 24 by 24 for the icon. A radius of 24
                // is half of 48, which makes the surface a circle.
                theme.Add(new Setter { Property = Layoutable.WidthProperty, Value = 48d });
                theme.Add(new Setter { Property = Layoutable.HeightProperty, Value = 48d });
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(12) });
                theme.Add(new Setter { Property = TemplatedControl.CornerRadiusProperty, Value = new CornerRadius(24) });
            }
        }

        private partial class FloatingButtonThemeBuilder
        {
            /// <summary>
            /// Hands the hover indicator a brush of the button's foreground colour.
            /// </summary>
            private sealed class BrushRoundConverter : IValueConverter
            {
                /// <summary>
                /// An IBrush is returned as its immutable form through ToImmutable. Any other
                /// value, null included, passes through unchanged.
                /// </summary>
                public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
                    value is IBrush brush ? brush.ToImmutable() : value;

                /// <summary>
                /// The converter works one way only; converting back always throws
                /// NotSupportedException.
                /// </summary>
                public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
                    throw new NotSupportedException();
            }

            /// <summary>
            /// Each call returns a new converter instance.
            /// </summary>
            public static object BuildBrushRoundConverter(IServiceProvider serviceProvider) => new BrushRoundConverter();

            /// <summary>
            /// The round surface with its depth, the hover indicator over it and the content.
            /// </summary>
            public static object BuildFloatingButtonTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // Here the root Border is created with NewPart rather than SurfacePart, and its
                // background and depth are bound explicitly below.
                var root = NewPart<Border>(context, "PART_ButtonRootBorder");
                context.IntermediateRoot = root;
                context.PushParent(root);
                // The surface's background and shadow depth both follow the FloatingButton's own
                // properties, so setting either on the control reaches the root.
                TemplateBound(root, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
                TemplateBound(root, ShadowAssist.ShadowDepthProperty, ShadowAssist.ShadowDepthProperty);
                // FloatingButtonRoundCorner is looked up once, and that one value goes to both the
                // root and the hover layer, so the hover tint keeps the surface's round shape.
                var corner = StaticResource(context, "FloatingButtonRoundCorner", Border.CornerRadiusProperty);
                root.SetValue(Border.CornerRadiusProperty, corner);

                var hover = NewPart<Border>(context, "PART_HoverIndicator");
                hover.SetValue(Border.CornerRadiusProperty, corner);
                TemplateBound(hover, Border.BackgroundProperty, ButtonAssist.HoverColorProperty);
                // This template has only the hover layer under the content and no click-feedback
                // part.
                root.Child = new Panel { Children = { hover, ContentPart(context) } };
                context.PopParent();
                return root;
            }

            public static object BuildDefaultTheme(IServiceProvider serviceProvider) =>
                BuildTypeDefault(serviceProvider, typeof(FloatingButton), "MaterialFloatingButton");
        }

        /// <summary>
        /// Toggle buttons in the manner of the button themes; a checked one turns primary.
        /// </summary>
        private static class ToggleButtonsClosure
        {
            /// <summary>
            /// Shared by the three toggle themes. The base is taken by the key MaterialButtonBase
            /// with ToggleButton as target, addSetters adds the resting look, and then a :checked
            /// style sets every property in checkedProperties to MaterialPrimaryMidBrush.
            /// </summary>
            private static ControlTheme BuildToggleTheme(IServiceProvider serviceProvider, Action<XamlIlContext.Context<ResourceDictionary>, ControlTheme> addSetters, params AvaloniaProperty[] checkedProperties)
            {
                var context = CreateContext(serviceProvider);
                var theme = BasedOnTheme(context, typeof(ToggleButton), "MaterialButtonBase");
                context.PushParent(theme);
                addSetters(context, theme);
                var checkedStyle = new Style { Selector = Selectors.Nesting(null).Class(":checked") };
                // The checked style becomes the parent while its setters are made, then is
                // attached to the theme after being popped.
                context.PushParent(checkedStyle);
                // For the outline toggle, checkedProperties holds Foreground and BorderBrush, so a
                // checked one gets primary text and a primary outline. The flat and icon toggles
                // pass Foreground only.
                foreach (var property in checkedProperties)
                    checkedStyle.Add(ResourceSetter(context, property, "MaterialPrimaryMidBrush"));
                // This pops the checked style and leaves the theme as parent until the second
                // PopParent.
                context.PopParent();
                theme.Add(checkedStyle);
                context.PopParent();
                return theme;
            }

            /// <summary>
            /// Flat toggle: transparent surface and border, with the base's border thickness of 0
            /// left in place.
            /// </summary>
            public static object BuildFlatToggleButtonTheme(IServiceProvider serviceProvider) =>
                BuildToggleTheme(serviceProvider, (context, theme) =>
                {
                    ButtonThemeBuilders.AddTransparentSetters(context, theme);
                    theme.Add(new Setter { Property = TemplatedControl.BorderBrushProperty, Value = Brushes.Transparent });
                }, TemplatedControl.ForegroundProperty);

            public static object BuildOutlineToggleButtonTheme(IServiceProvider serviceProvider) =>
                BuildToggleTheme(serviceProvider, (context, theme) =>
                {
                    ButtonThemeBuilders.AddTransparentSetters(context, theme);
                    // Outline toggle: a border 1 thick in MaterialBodyLightBrush at rest, turning
                    // primary when checked.
                    theme.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = new Thickness(1) });
                    theme.Add(ResourceSetter(context, TemplatedControl.BorderBrushProperty, "MaterialBodyLightBrush"));
                }, TemplatedControl.ForegroundProperty, TemplatedControl.BorderBrushProperty);

            /// <summary>
            /// AddIconButtonSetters is passed straight in as the setter action, so an icon toggle
            /// gets the round 48 by 48 shape of the icon button.
            /// </summary>
            public static object BuildIconToggleButtonTheme(IServiceProvider serviceProvider) =>
                BuildToggleTheme(serviceProvider, ButtonThemeBuilders.AddIconButtonSetters, TemplatedControl.ForegroundProperty);
        }

        /// <summary>
        /// The Material radio button: a ring, a dot in it while checked, the content beside.
        /// </summary>
        private static class RadioButtonsClosure
        {
            public static unsafe object BuildRadioButtonTheme(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // Like the base button theme, this takes its template builder by function pointer,
                // so the method is unsafe.
                var theme = TemplatedTheme(context, typeof(RadioButton), &BuildTemplate);
                context.PushParent(theme);
                theme.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = Brushes.Transparent });
                theme.Add(ResourceSetter(context, TemplatedControl.ForegroundProperty, "MaterialBodyBrush"));
                // BorderBrush is the colour of the mark. The template binds both the ring's stroke
                // and the dot's fill to it, so one setter recolours both.
                theme.Add(ResourceSetter(context, TemplatedControl.BorderBrushProperty, "MaterialCheckBoxOffBrush"));
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(8, 0, 0, 0) });
                theme.Add(new Setter { Property = ContentControl.VerticalContentAlignmentProperty, Value = VerticalAlignment.Center });
                theme.Add(new Setter { Property = InputElement.CursorProperty, Value = new Cursor(StandardCursorType.Hand) });

                var self = Selectors.Nesting(null);
                // The dot starts hidden, and the :checked style below shows the same PART_Dot. The
                // part name must match the one BuildTemplate gives.
                theme.Add(PartStyle(self, typeof(Ellipse), "PART_Dot", new Setter { Property = Visual.IsVisibleProperty, Value = false }));
                var checkedStyle = new Style { Selector = self.Class(":checked") };
                context.PushParent(checkedStyle);
                // Checked turns the ring primary, and through the same BorderBrush, the dot as
                // well.
                checkedStyle.Add(ResourceSetter(context, TemplatedControl.BorderBrushProperty, "MaterialPrimaryMidBrush"));
                context.PopParent();
                theme.Add(checkedStyle);
                theme.Add(PartStyle(self.Class(":checked"), typeof(Ellipse), "PART_Dot", new Setter { Property = Visual.IsVisibleProperty, Value = true }));
                // Disabled fades the whole radio button to 0.38, matching the base button.
                theme.Add(NestedStyle(self.Class(":disabled"), new Setter { Property = Visual.OpacityProperty, Value = 0.38 }));
                context.PopParent();
                return theme;
            }

            public static object BuildTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // Column Auto sizes to the 20-wide mark, and column * gives the content the rest
                // of the width.
                var root = new Grid { ColumnDefinitions = new ColumnDefinitions("Auto,*") };
                context.IntermediateRoot = root;
                // The grid takes the control's Transparent background. A non-null background lets
                // pointer input land in the gaps between the mark and the content.
                TemplateBound(root, Panel.BackgroundProperty, TemplatedControl.BackgroundProperty);

                var ring = NewPart<Ellipse>(context, "PART_Ring");
                // A ring of 20 around a dot of 10, both centred, leaves (20 − 10) / 2 = 5 between
                // them on each side.
                ring.Width = ring.Height = 20;
                ring.StrokeThickness = 2;
                TemplateBound(ring, Shape.StrokeProperty, TemplatedControl.BorderBrushProperty);
                var dot = NewPart<Ellipse>(context, "PART_Dot");
                dot.Width = dot.Height = 10;
                TemplateBound(dot, Shape.FillProperty, TemplatedControl.BorderBrushProperty);
                // Both ellipses share one Panel, so the dot draws over the centre of the ring.
                var mark = new Panel { VerticalAlignment = VerticalAlignment.Center, Children = { ring, dot } };

                var content = ContentPart(context);
                // The content moves to column 1; the mark stays in column 0 by default.
                Grid.SetColumn(content, 1);
                root.Children.Add(mark);
                root.Children.Add(content);
                return root;
            }
        }
    }
}
