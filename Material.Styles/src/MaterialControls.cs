/*
 * Builds ControlThemes and control templates for the library's controls, each grouped in a nested
 * builder class. A theme builder creates a theme for one control type with TemplatedTheme, passing
 * its template builder as a function pointer. It then adds setters and nested styles. The template
 * builder creates the visual tree, naming the inner parts PART_ so the theme's nested styles can
 * select them. Every method that pushes a theme, style or panel onto the context's parent stack
 * pops it again before returning, so the stack ends as it began.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Avalonia;
using Avalonia.Animation;
using Avalonia.Animation.Easings;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Media;
using Avalonia.Styling;
using Material.Styles.Assists;
using Material.Styles.Controls;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        /// <summary>
        /// A Border with the control's surface and depth around the control's content: the
        /// template of the badge, the card and the colour zone.
        /// </summary>
        private static object BuildSurfaceTemplate(IServiceProvider serviceProvider)
        {
            // The content part becomes the root Border's only child, so the content sits inside
            // the surface.
            var context = CreateContext(serviceProvider);
            var root = SurfacePart(context, "PART_RootBorder");
            context.IntermediateRoot = root;
            root.Child = ContentPart(context);
            return root;
        }

        /// <summary>The surface alone: the template of a thumb or a separator.</summary>
        private static object BuildBareSurfaceTemplate(IServiceProvider serviceProvider)
        {
            // Same root Border as the surface template, but with no child, for controls that show
            // no content.
            var context = CreateContext(serviceProvider);
            var root = SurfacePart(context, "PART_RootBorder");
            context.IntermediateRoot = root;
            return root;
        }

        /// <summary>A theme for targetType whose template is the surface template.</summary>
        private static unsafe ControlTheme BuildSurfaceTheme(XamlIlContext.Context<ResourceDictionary> context, Type targetType, string background, string foreground)
        {
            // Taking &BuildSurfaceTemplate produces a function pointer, which needs an unsafe
            // context. The background and foreground arguments are resource keys, not brushes;
            // Badge, for example, passes MaterialSecondaryMidBrush.
            var theme = TemplatedTheme(context, targetType, &BuildSurfaceTemplate);
            theme.Add(ResourceSetter(context, TemplatedControl.BackgroundProperty, background));
            theme.Add(ResourceSetter(context, TemplatedControl.ForegroundProperty, foreground));
            return theme;
        }

        /// <summary>Badge: a small secondary-coloured pill.</summary>
        private static class BadgeThemeBuilder
        {
            public static object BuildBadgeTheme(IServiceProvider serviceProvider)
            {
                // Starts from the surface theme and then adds fixed setters. Radius 10 is half of
                // MinWidth 20, so a badge at its minimum width has fully rounded ends. Centred
                // content keeps short text in the middle as the pill widens.
                var theme = BuildSurfaceTheme(CreateContext(serviceProvider), typeof(Badge), "MaterialSecondaryMidBrush", "MaterialSecondaryMidForegroundBrush");
                theme.Add(new Setter { Property = TemplatedControl.CornerRadiusProperty, Value = new CornerRadius(10) });
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(6, 2) });
                theme.Add(new Setter { Property = TemplatedControl.FontSizeProperty, Value = 11d });
                theme.Add(new Setter { Property = Layoutable.MinWidthProperty, Value = 20d });
                theme.Add(new Setter { Property = ContentControl.HorizontalContentAlignmentProperty, Value = HorizontalAlignment.Center });
                return theme;
            }

            /// <summary>
            /// Hands the Badge type and the MaterialBadge key to BuildTypeDefault. Each builder's
            /// BuildDefaultTheme below does the same with its own type and key.
            /// </summary>
            public static object BuildDefaultTheme(IServiceProvider serviceProvider) => BuildTypeDefault(serviceProvider, typeof(Badge), "MaterialBadge");
        }

        /// <summary>Badged: the content, and the badge at its top right while one is set.</summary>
        private static class BadgedThemeBuilder
        {
            public static unsafe object BuildBadgedTheme(IServiceProvider serviceProvider)
            {
                var theme = TemplatedTheme(CreateContext(serviceProvider), typeof(Badged), &BuildTemplate);
                // The badge stands out over the content's corner.
                theme.Add(new Setter { Property = Visual.ClipToBoundsProperty, Value = false });
                return theme;
            }

            public static object BuildTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // A Panel stacks its children in one cell. Adding the content first and the badge
                // second draws the badge on top.
                var root = new Panel();
                context.IntermediateRoot = root;
                var badge = NewPart<Badge>(context, "PART_Badge");
                badge.HorizontalAlignment = HorizontalAlignment.Right;
                badge.VerticalAlignment = VerticalAlignment.Top;
                // Negative top and right margins of 8 pull the badge 8 units up and 8 units right,
                // past the content's corner.
                badge.Margin = new Thickness(0, -8, -8, 0);
                TemplateBound(badge, ContentControl.ContentProperty, Badged.BadgeProperty);
                // IsVisible is true only while Badge is non-null. The badge part stays in the
                // tree, and only its visibility changes.
                badge.Bind(Visual.IsVisibleProperty, new TemplateBinding(Badged.BadgeProperty) { Converter = ObjectConverters.IsNotNull });
                root.Children.Add(ContentPart(context));
                root.Children.Add(badge);
                return root;
            }

            public static object BuildDefaultTheme(IServiceProvider serviceProvider) => BuildTypeDefault(serviceProvider, typeof(Badged), "MaterialBadged");
        }

        /// <summary>Card: a raised surface of the card background.</summary>
        private static class CardThemeBuilder
        {
            public static object BuildCardTheme(IServiceProvider serviceProvider)
            {
                var theme = BuildSurfaceTheme(CreateContext(serviceProvider), typeof(Card), "MaterialCardBackgroundBrush", "MaterialBodyBrush");
                theme.Add(new Setter { Property = TemplatedControl.CornerRadiusProperty, Value = new CornerRadius(4) });
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(16) });
                // Depth1 is the smallest non-zero ShadowDepth.
                theme.Add(new Setter { Property = ShadowAssist.ShadowDepthProperty, Value = ShadowDepth.Depth1 });
                // The shadow falls outside the card's bounds.
                theme.Add(new Setter { Property = Visual.ClipToBoundsProperty, Value = false });
                return theme;
            }

            public static object BuildDefaultTheme(IServiceProvider serviceProvider) => BuildTypeDefault(serviceProvider, typeof(Card), "MaterialCard");
        }

        /// <summary>CircleClockPicker: the round clock face.</summary>
        private static class CircleClockPickerThemeBuilder
        {
            public static unsafe object BuildCircleClockPickerTheme(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var theme = TemplatedTheme(context, typeof(CircleClockPicker), &BuildTemplate);
                // The parent is pushed before the resource setter is built and popped after the
                // last setter.
                context.PushParent(theme);
                theme.Add(ResourceSetter(context, TemplatedControl.BackgroundProperty, "MaterialToolBackgroundBrush"));
                // The fixed 256 by 256 size makes the elliptical face a circle 256 across.
                theme.Add(new Setter { Property = Layoutable.WidthProperty, Value = 256d });
                theme.Add(new Setter { Property = Layoutable.HeightProperty, Value = 256d });
                context.PopParent();
                return theme;
            }

            public static object BuildTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // The template root is the Ellipse itself, with no panel around it. Its Fill
                // follows the control's Background.
                var face = NewPart<Ellipse>(context, "PART_Face");
                context.IntermediateRoot = face;
                TemplateBound(face, Shape.FillProperty, TemplatedControl.BackgroundProperty);
                return face;
            }
        }

        /// <summary>CircleClockPickerCell: a round cell tinted under the pointer.</summary>
        private static class CircleClockPickerCellThemeBuilder
        {
            public static unsafe object BuildCircleClockPickerCellTheme(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var theme = TemplatedTheme(context, typeof(CircleClockPickerCell), &BuildTemplate);
                context.PushParent(theme);
                theme.Add(ResourceSetter(context, TemplatedControl.ForegroundProperty, "MaterialBodyBrush"));
                theme.Add(ResourceSetter(context, TemplatedControl.BackgroundProperty, "MaterialPrimaryMidBrush"));
                // Fixed 40 by 40 cells make the tint ellipse a circle. The content alignments
                // centre a label such as a number in it.
                theme.Add(new Setter { Property = Layoutable.WidthProperty, Value = 40d });
                theme.Add(new Setter { Property = Layoutable.HeightProperty, Value = 40d });
                theme.Add(new Setter { Property = ContentControl.HorizontalContentAlignmentProperty, Value = HorizontalAlignment.Center });
                theme.Add(new Setter { Property = ContentControl.VerticalContentAlignmentProperty, Value = VerticalAlignment.Center });
                // Nesting(null) selects the control the theme is applied to, like ^ in markup, so
                // the styles below match parts in its own template.
                var self = Selectors.Nesting(null);
                // The tint stays invisible at rest. It is added before the pointer-over style, so
                // when both match, the later style's 0.12 takes effect.
                theme.Add(PartStyle(self, typeof(Ellipse), "PART_Tint", new Setter { Property = Visual.OpacityProperty, Value = 0d }));
                theme.Add(PartStyle(self.Class(":pointerover"), typeof(Ellipse), "PART_Tint", new Setter { Property = Visual.OpacityProperty, Value = 0.12 }));
                context.PopParent();
                return theme;
            }

            public static object BuildTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var root = new Panel();
                context.IntermediateRoot = root;
                // The tint is filled with Background, MaterialPrimaryMidBrush by default, so
                // hovering shows the primary colour at 12% opacity. It is added before the content
                // so the label draws over it.
                var tint = NewPart<Ellipse>(context, "PART_Tint");
                TemplateBound(tint, Shape.FillProperty, TemplatedControl.BackgroundProperty);
                root.Children.Add(tint);
                root.Children.Add(ContentPart(context));
                return root;
            }

            public static object BuildDefaultTheme(IServiceProvider serviceProvider) =>
                BuildTypeDefault(serviceProvider, typeof(CircleClockPickerCell), "MaterialCircleClockPickerCell");
        }

        /// <summary>Clock: the clock face and the AM and PM buttons beside it.</summary>
        private static class ClockThemeBuilder
        {
            /// <summary>The AM and PM buttons: text that turns primary when checked.</summary>
            public static unsafe object BuildTimeFormatRadioButtonTheme(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // The radio buttons reuse the surface template, a Border around the content, with
                // a transparent background, so only the text colour shows their state.
                var theme = TemplatedTheme(context, typeof(RadioButton), &BuildSurfaceTemplate);
                context.PushParent(theme);
                theme.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = Brushes.Transparent });
                theme.Add(ResourceSetter(context, TemplatedControl.ForegroundProperty, "MaterialBodyLightBrush"));
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(8, 4) });
                theme.Add(new Setter { Property = TemplatedControl.FontWeightProperty, Value = FontWeight.Medium });
                // A nested style on the button's own :checked state. It is pushed as the parent
                // while its resource setter is built, inside the theme's own push.
                var checkedStyle = new Style { Selector = Selectors.Nesting(null).Class(":checked") };
                context.PushParent(checkedStyle);
                checkedStyle.Add(ResourceSetter(context, TemplatedControl.ForegroundProperty, "MaterialPrimaryMidBrush"));
                context.PopParent();
                theme.Add(checkedStyle);
                context.PopParent();
                return theme;
            }

            public static unsafe object BuildClockTheme(IServiceProvider serviceProvider)
            {
                // The clock theme sets nothing but its template.
                return TemplatedTheme(CreateContext(serviceProvider), typeof(Clock), &BuildTemplate);
            }

            public static object BuildTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var root = new DockPanel();
                context.IntermediateRoot = root;
                context.PushParent(root);
                var timeFormat = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
                // Docked right, the AM and PM buttons form a column beside the face. The picker,
                // added last, fills the rest of the DockPanel because a DockPanel fills its last
                // child by default.
                DockPanel.SetDock(timeFormat, Dock.Right);
                // Each pair gives the part name and the resource key of the button's label, so
                // both buttons are built by the same steps.
                foreach (var (name, text) in new[] { ("PART_AmButton", "StringClockAmButtonText"), ("PART_PmButton", "StringClockPmButtonText") })
                {
                    var button = NewPart<RadioButton>(context, name);
                    context.PushParent(button);
                    // The button's theme comes from the MaterialCircleClockTimeFormatRadioButton
                    // resource and is set at template priority.
                    XamlDynamicSetters.SetTheme(button, BindingPriority.Template, StaticResource(context, "MaterialCircleClockTimeFormatRadioButton", StyledElement.ThemeProperty));
                    // The label is bound as a dynamic resource, so it follows later changes to the
                    // StringClockAmButtonText or StringClockPmButtonText resources.
                    BindDynamicResource(context, button, ContentControl.ContentProperty, text);
                    context.PopParent();
                    timeFormat.Children.Add(button);
                }
                root.Children.Add(timeFormat);
                root.Children.Add(NewPart<CircleClockPicker>(context, "PART_Picker"));
                context.PopParent();
                return root;
            }

            public static object BuildDefaultTheme(IServiceProvider serviceProvider) => BuildTypeDefault(serviceProvider, typeof(Clock), "MaterialCircleClock");
        }

        /// <summary>ColorZone: a surface of the primary colour.</summary>
        private static class ColorZoneThemeBuilder
        {
            public static object BuildColorZoneTheme(IServiceProvider serviceProvider) =>
                BuildSurfaceTheme(CreateContext(serviceProvider), typeof(ColorZone), "MaterialPrimaryMidBrush", "MaterialPrimaryMidForegroundBrush");

            public static object BuildDefaultTheme(IServiceProvider serviceProvider) => BuildTypeDefault(serviceProvider, typeof(ColorZone), "MaterialColorZone");
        }

        /// <summary>ContentExpandControl: its content, clipped to its bounds.</summary>
        private static class ContentExpandControlThemeBuilder
        {
            public static unsafe object BuildContentExpandControlTheme(IServiceProvider serviceProvider)
            {
                var theme = TemplatedTheme(CreateContext(serviceProvider), typeof(ContentExpandControl), &BuildTemplate);
                // Clipping is set both on the control here and on its presenter in the template,
                // so content larger than the control is cut at its edge.
                theme.Add(new Setter { Property = Visual.ClipToBoundsProperty, Value = true });
                return theme;
            }

            public static object BuildTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var presenter = ContentPart(context);
                context.IntermediateRoot = presenter;
                presenter.ClipToBounds = true;
                return presenter;
            }

            public static object BuildDefaultTheme(IServiceProvider serviceProvider) =>
                BuildTypeDefault(serviceProvider, typeof(ContentExpandControl), "MaterialContentExpandControl");
        }

        /// <summary>
        /// MaterialUnderline: a thin divider line (Background), and over it a thicker line
        /// (BorderBrush) while IsActive. The Y theme stands the same lines upright.
        /// </summary>
        private static class MaterialUnderlineThemeBuilder
        {
            private static unsafe ControlTheme BuildUnderlineTheme(IServiceProvider serviceProvider, bool upright)
            {
                var context = CreateContext(serviceProvider);
                var theme = TemplatedTheme(context, typeof(MaterialUnderline), &BuildTemplate);
                context.PushParent(theme);
                theme.Add(ResourceSetter(context, TemplatedControl.BackgroundProperty, "MaterialTextBoxBorderBrush"));
                theme.Add(ResourceSetter(context, TemplatedControl.BorderBrushProperty, "MaterialPrimaryMidBrush"));
                var self = Selectors.Nesting(null);
                // The underline's thickness is set on Height for the flat theme and on Width for
                // the upright one. For example, the flat theme gives PART_Line a height of 1 and
                // PART_ActiveLine a height of 2.
                var size = upright ? Layoutable.WidthProperty : Layoutable.HeightProperty;
                theme.Add(PartStyle(self, typeof(Border), "PART_Line", new Setter { Property = size, Value = 1d }));
                // The active line is hidden by default. The next style, matching only while
                // IsActive equals true, shows it.
                theme.Add(PartStyle(self, typeof(Border), "PART_ActiveLine", new Setter { Property = size, Value = 2d }, new Setter { Property = Visual.IsVisibleProperty, Value = false }));
                theme.Add(PartStyle(self.PropertyEquals(MaterialUnderline.IsActiveProperty, true), typeof(Border), "PART_ActiveLine", new Setter { Property = Visual.IsVisibleProperty, Value = true }));
                context.PopParent();
                return theme;
            }

            public static object BuildTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var root = new Panel();
                context.IntermediateRoot = root;
                var line = NewPart<Border>(context, "PART_Line");
                TemplateBound(line, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
                // The active line is painted with BorderBrush, MaterialPrimaryMidBrush by default.
                // Being the second child of the Panel, it draws over the thin line.
                var activeLine = NewPart<Border>(context, "PART_ActiveLine");
                TemplateBound(activeLine, Border.BackgroundProperty, TemplatedControl.BorderBrushProperty);
                root.Children.Add(line);
                root.Children.Add(activeLine);
                return root;
            }

            public static object BuildMaterialUnderlineTheme(IServiceProvider serviceProvider) => BuildUnderlineTheme(serviceProvider, false);

            public static object BuildDefaultTheme(IServiceProvider serviceProvider) => BuildTypeDefault(serviceProvider, typeof(MaterialUnderline), "MaterialUnderline");

            /// <summary>
            /// Same builder as the flat theme with upright set, so the two themes differ only in
            /// the size property.
            /// </summary>
            public static object BuildMaterialUnderlineYTheme(IServiceProvider serviceProvider) => BuildUnderlineTheme(serviceProvider, true);
        }

        /// <summary>
        /// NavigationDrawer: the content, with a drawer pane at each side that slides in while
        /// its side is opened.
        /// </summary>
        private static class NavigationDrawerThemeBuilder
        {
            /// <summary>
            /// A drawer's margin from its width, whether it is opened and its side: none while
            /// open, else its width pushed past its side.
            /// </summary>
            private sealed class MarginCreator : IMultiValueConverter
            {
                /// <summary>
                /// Expects values[0] to be the drawer's Width and values[1] to be the open flag.
                /// </summary>
                public object? Convert(IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
                {
                    // If fewer than two values arrive or either has the wrong type, the result is
                    // UnsetValue, so the binding sets no margin.
                    if (values.Count < 2 || values[0] is not double width || values[1] is not bool opened)
                        return AvaloniaProperty.UnsetValue;
                    // Closed with Width 256, the offset is -256. With the Left parameter the
                    // margin becomes (-256,0,0,0) and the drawer moves its full width off the left
                    // edge; with Right it becomes (0,0,-256,0). Opened, the offset is 0 and the
                    // margin is zero.
                    var offset = opened ? 0 : -width;
                    // Any parameter other than Dock.Right, including null, gives the left-side
                    // margin.
                    return (Dock?)parameter == Dock.Right ? new Thickness(0, 0, offset, 0) : new Thickness(offset, 0, 0, 0);
                }
            }

            /// <summary>
            /// Each of these builders returns a new object on every call. The two parameters are
            /// boxed Dock values.
            /// </summary>
            public static object BuildEasingConstant(IServiceProvider serviceProvider) => new CubicEaseOut();

            public static object BuildLeftMarginCreatorParam(IServiceProvider serviceProvider) => Dock.Left;

            public static object BuildRightMarginCreatorParam(IServiceProvider serviceProvider) => Dock.Right;

            public static object BuildMarginCreator(IServiceProvider serviceProvider) => new MarginCreator();

            public static unsafe object BuildNavigationDrawerTheme(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var theme = TemplatedTheme(context, typeof(NavigationDrawer), &BuildTemplate);
                context.PushParent(theme);
                // Closed drawers are pushed outside the control's bounds by their negative margin.
                // Clipping keeps them from being drawn over whatever lies beside the control.
                theme.Add(new Setter { Property = Visual.ClipToBoundsProperty, Value = true });
                // Matches only Borders in the control's template that carry the drawer class,
                // which Drawer adds to both PART_LeftDrawer and PART_RightDrawer.
                var drawers = new Style { Selector = Selectors.Nesting(null).Template().OfType(typeof(Border)).Class("drawer") };
                context.PushParent(drawers);
                drawers.Add(ResourceSetter(context, Border.BackgroundProperty, "MaterialPaperBrush"));
                // The 256 width is the value MarginCreator reads through the Self Width binding.
                // It sets how far a closed drawer moves out.
                drawers.Add(new Setter { Property = Layoutable.WidthProperty, Value = 256d });
                drawers.Add(new Setter { Property = ShadowAssist.ShadowDepthProperty, Value = ShadowDepth.Depth2 });
                // When the converter's margin changes on opening or closing, this transition
                // animates it over 250 ms with the easing from the EasingConstant resource, so the
                // drawer slides instead of jumping.
                drawers.Add(new Setter
                {
                    Property = Animatable.TransitionsProperty,
                    Value = new Transitions
                    {
                        new ThicknessTransition
                        {
                            Property = Layoutable.MarginProperty,
                            Duration = TimeSpan.FromMilliseconds(250),
                            Easing = (Easing)StaticResource(context, "EasingConstant", Animatable.TransitionsProperty)!,
                        },
                    },
                });
                context.PopParent();
                theme.Add(drawers);
                context.PopParent();
                return theme;
            }

            public static object BuildTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var root = new Panel();
                context.IntermediateRoot = root;
                context.PushParent(root);
                root.Children.Add(ContentPart(context));
                // The drawers are added after the content, so while open they lie over it rather
                // than pushing it aside. Each drawer passes the resource key of its own side
                // parameter.
                root.Children.Add(Drawer(context, "PART_LeftDrawer", NavigationDrawer.LeftDrawerContentProperty, NavigationDrawer.LeftDrawerOpenedProperty, HorizontalAlignment.Left, "LeftMarginCreatorParam"));
                root.Children.Add(Drawer(context, "PART_RightDrawer", NavigationDrawer.RightDrawerContentProperty, NavigationDrawer.RightDrawerOpenedProperty, HorizontalAlignment.Right, "RightMarginCreatorParam"));
                context.PopParent();
                return root;
            }

            private static Border Drawer(XamlIlContext.Context<ResourceDictionary> context, string name, AvaloniaProperty content, AvaloniaProperty opened, HorizontalAlignment alignment, string side)
            {
                // A Border classed drawer, aligned to its side. Its ContentPresenter shows the
                // given content property of the templated control.
                var drawer = NewPart<Border>(context, name);
                drawer.Classes.Add("drawer");
                drawer.HorizontalAlignment = alignment;
                var presenter = new ContentPresenter();
                TemplateBound(presenter, ContentPresenter.ContentProperty, content);
                drawer.Child = presenter;
                // The margin is recomputed whenever either the drawer's own Width or the templated
                // parent's open flag changes. The converter and its side parameter are fetched as
                // static resources by key.
                drawer.Bind(Layoutable.MarginProperty, new MultiBinding
                {
                    Bindings =
                    {
                        new CompiledBinding(new CompiledBindingPathBuilder().Self().Property(Layoutable.WidthProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Build()),
                        new CompiledBinding(new CompiledBindingPathBuilder().TemplatedParent().Property(opened, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Build()),
                    },
                    Converter = (IMultiValueConverter?)StaticResource(context, "MarginCreator", Layoutable.MarginProperty),
                    ConverterParameter = StaticResource(context, side, Layoutable.MarginProperty),
                });
                return drawer;
            }

            public static object BuildDefaultTheme(IServiceProvider serviceProvider) => BuildTypeDefault(serviceProvider, typeof(NavigationDrawer), "MaterialNavigationDrawer");
        }
    }
}
