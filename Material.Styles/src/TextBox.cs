/*
 * Builds Avalonia control themes, templates, converters and resources for the Material TextBox and
 * its filled, outlined and solo variants, their clear and reveal buttons, the menu flyout
 * presenter, an internal icon and a horizontal menu. Most builders take an IServiceProvider and
 * turn it into a context through CreateContext. Themes name their template builder by function
 * pointer and reach other resources by string key ("MaterialTextBox", "RectangleHollowGeometry",
 * "ClearTextBoxButton" and so on), so these strings must match the keys the resources are
 * registered under. Each template sets context.IntermediateRoot to its root control and adds named
 * parts. Where resources are resolved against a parent, PushParent and PopParent come in pairs,
 * which leaves the context's parent stack as it was found.
 */
using System;
using System.Globalization;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;
using Material.Styles.Assists;
using Material.Styles.Controls;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        /// <summary>
        /// Binds to the given property on the templated parent with a compiled path. When converter
        /// is null, values pass through unchanged. The floating label's visibility MultiBinding
        /// uses this to read UseFloatingPlaceholder and Text.
        /// </summary>
        private static CompiledBinding TemplatedParentBinding(AvaloniaProperty property, IValueConverter? converter = null) =>
            new CompiledBinding(new CompiledBindingPathBuilder().TemplatedParent().Property(property, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Build())
            {
                Converter = converter,
            };

        /// <summary>The TextBox themes, their buttons and the resources their menus use.</summary>
        private static class TextBoxResourceBuilders
        {
            /// <summary>
            /// The platform's first key gesture for the command its parameter names ("cut",
            /// "copy", "paste", "selectall"); none for another parameter.
            /// </summary>
            private sealed class PlatformHotkeyConverter : IValueConverter
            {
                /// <summary>
                /// The input value is ignored, so only the parameter decides the result. The hotkey
                /// configuration is read on every call from the current Application. If there is no
                /// Application or no platform settings, the null propagates and the result is null.
                /// The switch compares strings exactly, so "Cut" or a non-string parameter also
                /// gives null. FirstOrDefault returns null for an empty gesture list; otherwise it
                /// returns only the first gesture.
                /// </summary>
                public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
                {
                    var hotkeys = Application.Current?.PlatformSettings?.HotkeyConfiguration;
                    var gestures = parameter switch
                    {
                        "cut" => hotkeys?.Cut,
                        "copy" => hotkeys?.Copy,
                        "paste" => hotkeys?.Paste,
                        "selectall" => hotkeys?.SelectAll,
                        _ => null,
                    };
                    return gestures?.FirstOrDefault();
                }

                /// <summary>
                /// The conversion is one-way: a binding that writes back through this converter
                /// throws.
                /// </summary>
                public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
                    throw new NotSupportedException();
            }

            /// <summary>
            /// The outline's clip: the box less the rectangle of its floating label, widened by
            /// the parameter, so the outline breaks where the label sits. Values: the outline's
            /// bounds, the label's bounds in the same coordinates, whether the label shows.
            /// </summary>
            private sealed class RectangleHollowConverter : IMultiValueConverter
            {
                /// <summary>
                /// Traced example: the outline has bounds (10,20,200,56), the label has bounds
                /// (12,-8,60,16), and the parameter is Thickness(4,0). The result is rectangle
                /// (0,0,200,56) minus hole (8,-8,68,16). If fewer than three values arrive, or the
                /// first is not a Rect (for example, not yet available), the result is null and no
                /// clip is set.
                /// </summary>
                public object? Convert(System.Collections.Generic.IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
                {
                    if (values.Count < 3 || values[0] is not Rect box)
                        return null;
                    // The clip is in the outline's own coordinates, so only the box's size is used
                    // and its position is dropped.
                    var whole = new RectangleGeometry(new Rect(box.Size));
                    // A missing label rectangle, a visibility that is anything but a boxed true,
                    // or a zero-width label all give the whole rectangle, and the outline stays
                    // unbroken.
                    if (values[1] is not Rect label || values[2] is not true || label.Width <= 0)
                        return whole;
                    // A parameter that is not a Thickness gives a zero gap, so the hole matches
                    // the label rectangle exactly.
                    var gap = parameter is Thickness thickness ? thickness : default;
                    // Each side grows by its own gap. A label 60 wide with Left = Right = 4 gives
                    // a hole 68 wide that starts 4 to the left of the label.
                    var hole = new Rect(label.X - gap.Left, label.Y - gap.Top, label.Width + gap.Left + gap.Right, label.Height + gap.Top + gap.Bottom);
                    // Exclude removes the hole from the whole rectangle, so nothing is drawn where
                    // the label sits.
                    return new CombinedGeometry(GeometryCombineMode.Exclude, whole, new RectangleGeometry(hole));
                }
            }

            /// <summary>
            /// The converter holds no state, so each call can return a new instance without
            /// changing behaviour.
            /// </summary>
            public static object BuildPlatformHotkeyConfig(IServiceProvider serviceProvider) => new PlatformHotkeyConverter();

            // A cross, an eye, and the eye struck through: the clear, reveal and hide icons.
            public static object BuildClearButtonData(IServiceProvider serviceProvider) =>
                Geometry.Parse("M1,0 L5,4 L9,0 L10,1 L6,5 L10,9 L9,10 L5,6 L1,10 L0,9 L4,5 L0,1 Z");

            /// <summary>
            /// The reveal icon. While the toggle is checked, BuildRevealToggleTheme swaps it for
            /// the hide geometry.
            /// </summary>
            public static object BuildRevealButtonData(IServiceProvider serviceProvider) =>
                Geometry.Parse("M0,5 C2,1 8,1 10,5 C8,9 2,9 0,5 Z M5,3 A2,2 0 1 0 5,7 A2,2 0 1 0 5,3 Z");

            public static object BuildHideButtonData(IServiceProvider serviceProvider) =>
                Geometry.Parse("M0,5 C2,1 8,1 10,5 C8,9 2,9 0,5 Z M5,3 A2,2 0 1 0 5,7 A2,2 0 1 0 5,3 Z M1,0 L10,9 L9,10 L0,1 Z");

            /// <summary>
            /// Returned as a converter, not a geometry: the outline's Clip MultiBinding looks it up
            /// by key and calls it whenever its three inputs change.
            /// </summary>
            public static object BuildRectangleHollowGeometry(IServiceProvider serviceProvider) => new RectangleHollowConverter();

            /// <summary>
            /// Used as the hollow converter's parameter: 4 on the left and right, 0 on top and
            /// bottom, so the break in the outline is 8 wider than the label and exactly its
            /// height.
            /// </summary>
            public static object BuildClippingParameter(IServiceProvider serviceProvider) => new Thickness(4, 0);

            /// <summary>The menu flyout: items stacked on a paper surface.</summary>
            public static unsafe object BuildFlyoutPresenter(IServiceProvider serviceProvider) =>
                BuildMenuPresenterTheme(CreateContext(serviceProvider), Orientation.Vertical);

            /// <summary>
            /// Shared by the vertical flyout and the horizontal menu. The orientation chooses both
            /// the padding and the StackPanel direction. The template builder is passed as a
            /// function pointer, which is why the method is unsafe.
            /// </summary>
            public static unsafe ControlTheme BuildMenuPresenterTheme(XamlIlContext.Context<ResourceDictionary> context, Orientation orientation)
            {
                var theme = TemplatedTheme(context, typeof(MenuFlyoutPresenter), &BuildMenuPresenterTemplate);
                theme.Add(ResourceSetter(context, TemplatedControl.BackgroundProperty, "MaterialPaperBrush"));
                theme.Add(ResourceSetter(context, TemplatedControl.ForegroundProperty, "MaterialBodyBrush"));
                theme.Add(new Setter { Property = TemplatedControl.CornerRadiusProperty, Value = new CornerRadius(4) });
                // Vertical menus get 8 above and below the items, and horizontal ones 4 to the
                // left and right. The template applies this padding as the ItemsPresenter margin.
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = orientation == Orientation.Vertical ? new Thickness(0, 8) : new Thickness(4, 0) });
                theme.Add(new Setter { Property = ShadowAssist.ShadowDepthProperty, Value = ShadowDepth.Depth2 });
                // The lambda captures orientation, and the FuncTemplate builds a new StackPanel
                // each time it is applied, so presenters never share a panel.
                theme.Add(new Setter
                {
                    Property = ItemsControl.ItemsPanelProperty,
                    Value = new FuncTemplate<Panel?>(() => new StackPanel { Orientation = orientation }),
                });
                return theme;
            }

            /// <summary>
            /// The menu's icons are 24 square: under a presenter of the given theme, the host
            /// MenuItem's icon slot grows to hold them, from the item's left edge on, so that
            /// nothing of it falls outside the item. A control theme can't style its items, so
            /// this is a style of the root, matching presenters by that theme.
            /// </summary>
            public static Style BuildMenuIconSlotStyle(object? presenterTheme) =>
                NestedStyle(Selectors.OfType(null, typeof(MenuFlyoutPresenter)).PropertyEquals(StyledElement.ThemeProperty, presenterTheme)
                        .Descendant().OfType(typeof(MenuItem)).Class(":icon").Template().Name("PART_IconPresenter"),
                    new Setter { Property = Layoutable.WidthProperty, Value = 24d },
                    new Setter { Property = Layoutable.HeightProperty, Value = 24d },
                    new Setter { Property = Layoutable.MarginProperty, Value = new Thickness(0, 3) },
                    new Setter { Property = Layoutable.HorizontalAlignmentProperty, Value = HorizontalAlignment.Left });

            /// <summary>
            /// The ItemsPresenter sits inside a ScrollViewer inside the root border, so a long menu
            /// scrolls instead of overflowing. The presenter's panel and margin follow the
            /// templated control's ItemsPanel and Padding, so the theme's padding applies inside
            /// the scrolled area.
            /// </summary>
            public static object BuildMenuPresenterTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var root = SurfacePart(context, "PART_RootBorder");
                context.IntermediateRoot = root;
                var items = NewPart<ItemsPresenter>(context, "PART_ItemsPresenter");
                TemplateBound(items, ItemsPresenter.ItemsPanelProperty, ItemsControl.ItemsPanelProperty);
                TemplateBound(items, Layoutable.MarginProperty, TemplatedControl.PaddingProperty);
                root.Child = new ScrollViewer { Content = items };
                return root;
            }

            /// <summary>The clear button: a transparent button showing the cross.</summary>
            public static object BuildClearButton(IServiceProvider serviceProvider) =>
                BuildIconButtonTheme(CreateContext(serviceProvider), typeof(Button), "TextBoxClearButtonData");

            /// <summary>The reveal toggle: the eye, struck through while checked.</summary>
            public static object BuildRevealToggleTheme(IServiceProvider serviceProvider)
            {
                // Starts from the shared icon-button theme with the reveal geometry, then adds a
                // nested style for the checked state.
                var context = CreateContext(serviceProvider);
                var theme = BuildIconButtonTheme(context, typeof(ToggleButton), "PasswordBoxRevealButtonData");
                // Matches the PART_Icon Path in the template only while the toggle has the
                // :checked pseudo-class. Unchecked, the base part style's reveal geometry applies
                // again.
                var hidden = new Style { Selector = Selectors.Nesting(null).Class(":checked").Template().OfType(typeof(Path)).Name("PART_Icon") };
                hidden.Add(ResourceSetter(context, Path.DataProperty, "PasswordBoxHideButtonData"));
                theme.Add(hidden);
                return theme;
            }

            /// <summary>
            /// One theme serves both Button and ToggleButton, and only the icon's resource key
            /// differs. Because the button is not focusable, keyboard focus never lands on it.
            /// </summary>
            private static unsafe ControlTheme BuildIconButtonTheme(XamlIlContext.Context<ResourceDictionary> context, Type targetType, string iconKey)
            {
                var theme = TemplatedTheme(context, targetType, &BuildIconButtonTemplate);
                theme.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = Brushes.Transparent });
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(4) });
                theme.Add(new Setter { Property = InputElement.FocusableProperty, Value = false });
                theme.Add(new Setter { Property = InputElement.CursorProperty, Value = new Cursor(StandardCursorType.Hand) });
                theme.Add(ResourceSetter(context, TemplatedControl.ForegroundProperty, "MaterialBodyLightBrush"));
                // The Path's Data is resolved by iconKey, so the same template draws whichever
                // geometry the key names.
                theme.Add(PartStyle(Selectors.Nesting(null), typeof(Path), "PART_Icon", ResourceSetter(context, Path.DataProperty, iconKey)));
                return theme;
            }

            /// <summary>
            /// The icon is fixed at 12 by 12 and scaled uniformly to fit. With the theme's padding
            /// of 4, the button measures 12 + 4 + 4 = 20 each way. The icon's fill follows
            /// Foreground, so colour setters on the button tint the glyph.
            /// </summary>
            public static object BuildIconButtonTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var root = SurfacePart(context, "PART_RootBorder");
                context.IntermediateRoot = root;
                TemplateBound(root, Decorator.PaddingProperty, TemplatedControl.PaddingProperty);
                var icon = NewPart<Path>(context, "PART_Icon");
                icon.Width = icon.Height = 12;
                icon.Stretch = Stretch.Uniform;
                TemplateBound(icon, Shape.FillProperty, TemplatedControl.ForegroundProperty);
                root.Child = icon;
                return root;
            }

            /// <summary>The inner-right content of a TextBox of class clearButton: a button that clears it.</summary>
            public static unsafe object BuildClearButtonTemplate(IServiceProvider serviceProvider) =>
                new Template { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((nint)(delegate*<IServiceProvider, object>)&BuildClearButtonContent, serviceProvider) };

            /// <summary>
            /// Creates the button with the theme under key "ClearTextBoxButton". It binds Command
            /// to a compiled command that finds the nearest TextBox ancestor (level 0 is the first
            /// one found) and calls Clear on it. The button therefore clears whichever TextBox it
            /// ends up inside.
            /// </summary>
            public static object BuildClearButtonContent(IServiceProvider serviceProvider)
            {
                var button = ThemedControl<Button>(serviceProvider, "ClearTextBoxButton");
                button.Bind(Button.CommandProperty, new CompiledBinding(new CompiledBindingPathBuilder()
                    .Ancestor(typeof(TextBox), 0).Command(nameof(TextBox.Clear), (target, _) => ((TextBox)target).Clear(), null, null).Build()));
                return button;
            }

            /// <summary>
            /// The inner-right content of a TextBox of class revealPasswordButton: a toggle bound
            /// both ways to its RevealPassword.
            /// </summary>
            public static unsafe object BuildRevealToggleTemplate(IServiceProvider serviceProvider) =>
                new Template { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((nint)(delegate*<IServiceProvider, object>)&BuildRevealToggleContent, serviceProvider) };

            /// <summary>
            /// The toggle gets the theme under "RevealTextMaskToggleButtonTheme". IsChecked is tied
            /// to the nearest TextBox ancestor's RevealPassword.
            /// </summary>
            public static object BuildRevealToggleContent(IServiceProvider serviceProvider)
            {
                var toggle = ThemedControl<ToggleButton>(serviceProvider, "RevealTextMaskToggleButtonTheme");
                toggle.Bind(ToggleButton.IsCheckedProperty, new CompiledBinding(new CompiledBindingPathBuilder()
                    .Ancestor(typeof(TextBox), 0).Property(TextBox.RevealPasswordProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Build())
                {
                    // TwoWay lets a click change RevealPassword, and a RevealPassword set
                    // elsewhere changes the toggle's checked state and, with it, its icon.
                    Mode = BindingMode.TwoWay,
                });
                return toggle;
            }

            /// <summary>
            /// The control becomes the context's root and is pushed as parent only while its theme
            /// is resolved by key. It is popped before returning, so the caller's parent stack is
            /// unchanged. The cast requires the resource under themeKey to be a ControlTheme or
            /// null; any other value throws InvalidCastException.
            /// </summary>
            private static T ThemedControl<T>(IServiceProvider serviceProvider, string themeKey) where T : Control, new()
            {
                var context = CreateContext(serviceProvider);
                var control = new T();
                context.IntermediateRoot = control;
                context.PushParent(control);
                control.Theme = (ControlTheme?)StaticResource(context, themeKey, StyledElement.ThemeProperty);
                context.PopParent();
                return control;
            }

            /// <summary>
            /// The base TextBox theme: the text in a scroll viewer over the box, the placeholder,
            /// the inner left and right content, the floating label, and the underline that is
            /// active while the box has focus.
            /// </summary>
            public static unsafe object BuildMaterialTextBox(IServiceProvider serviceProvider)
            {
                // The theme stays pushed as parent while its setters and nested styles are
                // created, and is popped just before it is returned.
                var context = CreateContext(serviceProvider);
                var theme = TemplatedTheme(context, typeof(TextBox), &BuildTextBoxTemplate);
                context.PushParent(theme);
                theme.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = Brushes.Transparent });
                theme.Add(ResourceSetter(context, TemplatedControl.ForegroundProperty, "MaterialBodyBrush"));
                theme.Add(ResourceSetter(context, TemplatedControl.BorderBrushProperty, "MaterialTextBoxBorderBrush"));
                theme.Add(ResourceSetter(context, TextBox.CaretBrushProperty, "MaterialPrimaryMidBrush"));
                theme.Add(ResourceSetter(context, TextBox.SelectionBrushProperty, "MaterialPrimaryLightBrush"));
                theme.Add(ResourceSetter(context, TextBox.PlaceholderForegroundProperty, "MaterialBodyLightBrush"));
                theme.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = new Thickness(0) });
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(0, 4) });
                theme.Add(new Setter { Property = InputElement.CursorProperty, Value = new Cursor(StandardCursorType.Ibeam) });
                theme.Add(new Setter { Property = Layoutable.MinHeightProperty, Value = 32d });
                theme.Add(new Setter { Property = ContentControl.VerticalContentAlignmentProperty, Value = VerticalAlignment.Center });
                // Right-clicking any box with this theme opens the flyout registered as
                // "DefaultTextBoxMenuFlyout".
                theme.Add(StaticResourceSetter(context, Control.ContextFlyoutProperty, "DefaultTextBoxMenuFlyout"));

                // The nesting selector stands for the styled TextBox itself, so the styles below
                // match on the box's own classes and pseudo-classes.
                var self = Selectors.Nesting(null);
                // Adding class clearButton to a TextBox fills its inner right slot with the
                // clear-button template. The class revealPasswordButton below sets the same
                // property, so a box shows one of the two buttons, not both.
                theme.Add(NestedStyle(self.Class("clearButton"), StaticResourceSetter(context, TextBox.InnerRightContentProperty, "ClearTextBoxButtonTemplate")));
                theme.Add(NestedStyle(self.Class("revealPasswordButton"), StaticResourceSetter(context, TextBox.InnerRightContentProperty, "RevealTextMaskToggleButtonTemplate")));
                // A disabled box is drawn at 38% opacity, including the text, label, underline and
                // buttons.
                theme.Add(NestedStyle(self.Class(":disabled"), new Setter { Property = Visual.OpacityProperty, Value = 0.38 }));
                context.PopParent();
                return theme;
            }

            /// <summary>
            /// The root Panel overlays its children and draws later ones on top. The order is the
            /// filled box, then the outline, underline, text area, and last the floating label, so
            /// the label covers the outline where they meet.
            /// </summary>
            public static object BuildTextBoxTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var root = new Panel();
                context.IntermediateRoot = root;
                context.PushParent(root);

                var box = NewPart<Border>(context, "PART_RootBorder");
                TemplateBound(box, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
                TemplateBound(box, Border.CornerRadiusProperty, TemplatedControl.CornerRadiusProperty);
                TemplateBound(box, ShadowAssist.ShadowDepthProperty, ShadowAssist.ShadowDepthProperty);

                // The label is pinned to the top left at font size 12. The variant themes give it
                // a margin that decides where it floats.
                var label = NewPart<TextBlock>(context, "PART_FloatingLabel");
                label.HorizontalAlignment = HorizontalAlignment.Left;
                label.VerticalAlignment = VerticalAlignment.Top;
                label.FontSize = 12;
                // The label shows the same PlaceholderText as the watermark. The watermark shows
                // while Text is empty; the label shows once there is text.
                TemplateBound(label, TextBlock.TextProperty, TextBox.PlaceholderTextProperty);
                TemplateBound(label, TextBlock.ForegroundProperty, TextBox.PlaceholderForegroundProperty);
                // The label is visible only when UseFloatingPlaceholder is true and Text is
                // non-empty. For example, with floating on, empty text gives the watermark alone,
                // and typing "a" hides the watermark and shows the label.
                label.Bind(Visual.IsVisibleProperty, new MultiBinding
                {
                    Converter = BoolConverters.And,
                    Bindings =
                    {
                        TemplatedParentBinding(TextBox.UseFloatingPlaceholderProperty),
                        TemplatedParentBinding(TextBox.TextProperty, StringConverters.IsNotNullOrEmpty),
                    },
                });

                // The outline is drawn apart from the box, so that it can break where the
                // floating label sits.
                var outline = NewPart<Border>(context, "PART_OutlineBorder");
                // The outline, not the box, carries the TextBox's border brush, thickness and
                // corner radius, so the Clip below can cut the border line.
                TemplateBound(outline, Border.BorderBrushProperty, TemplatedControl.BorderBrushProperty);
                TemplateBound(outline, Border.BorderThicknessProperty, TemplatedControl.BorderThicknessProperty);
                TemplateBound(outline, Border.CornerRadiusProperty, TemplatedControl.CornerRadiusProperty);
                // The three inputs are the outline's own bounds and the label's bounds and
                // visibility. Both elements are children of the same root Panel, so their bounds
                // share the panel's coordinates. PART_FloatingLabel is found through the
                // template's name scope, and it is created above, before this lookup.
                outline.Bind(Visual.ClipProperty, new MultiBinding
                {
                    Converter = (IMultiValueConverter?)StaticResource(context, "RectangleHollowGeometry", Visual.ClipProperty),
                    ConverterParameter = StaticResource(context, "OutlineTextBoxClippingParameter", Visual.ClipProperty),
                    Bindings =
                    {
                        new CompiledBinding(new CompiledBindingPathBuilder().Self().Property(Visual.BoundsProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Build()),
                        new CompiledBinding(new CompiledBindingPathBuilder().ElementName(context.AvaloniaNameScope, "PART_FloatingLabel").Property(Visual.BoundsProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Build()),
                        new CompiledBinding(new CompiledBindingPathBuilder().ElementName(context.AvaloniaNameScope, "PART_FloatingLabel").Property(Visual.IsVisibleProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Build()),
                    },
                });

                // Aligned to the bottom of the overlay. It is active exactly while the TextBox has
                // focus.
                var underline = NewPart<MaterialUnderline>(context, "PART_Underline");
                underline.VerticalAlignment = VerticalAlignment.Bottom;
                TemplateBound(underline, MaterialUnderline.IsActiveProperty, InputElement.IsFocusedProperty);

                // A DockPanel fills the remaining space with its last child. Left and right are
                // added before the scroller, so the inner contents take their own widths and the
                // text area fills the rest. The margin follows Padding, which is how each variant
                // insets the text.
                var content = new DockPanel();
                TemplateBound(content, Layoutable.MarginProperty, TemplatedControl.PaddingProperty);
                var left = NewPart<ContentPresenter>(context, "PART_InnerLeftContent");
                DockPanel.SetDock(left, Dock.Left);
                TemplateBound(left, ContentPresenter.ContentProperty, TextBox.InnerLeftContentProperty);
                var right = NewPart<ContentPresenter>(context, "PART_InnerRightContent");
                DockPanel.SetDock(right, Dock.Right);
                TemplateBound(right, ContentPresenter.ContentProperty, TextBox.InnerRightContentProperty);

                // The watermark shares the presenter's vertical alignment, so the placeholder and
                // the typed text line up.
                var placeholder = NewPart<TextBlock>(context, "PART_Watermark");
                TemplateBound(placeholder, TextBlock.TextProperty, TextBox.PlaceholderTextProperty);
                TemplateBound(placeholder, TextBlock.ForegroundProperty, TextBox.PlaceholderForegroundProperty);
                TemplateBound(placeholder, Layoutable.VerticalAlignmentProperty, TextBox.VerticalContentAlignmentProperty);
                // Visible only while Text is null or empty. It is the counterpart of the floating
                // label's condition.
                placeholder.Bind(Visual.IsVisibleProperty, new TemplateBinding(TextBox.TextProperty) { Converter = StringConverters.IsNullOrEmpty });

                var presenter = NewPart<TextPresenter>(context, "PART_TextPresenter");
                TemplateBound(presenter, Layoutable.VerticalAlignmentProperty, TextBox.VerticalContentAlignmentProperty);
                // One-way template bindings pass caret, selection, password, alignment and
                // wrapping settings from the TextBox to the presenter.
                foreach (var (target, source) in new (AvaloniaProperty, AvaloniaProperty)[]
                {
                    (TextPresenter.CaretBlinkIntervalProperty, TextBox.CaretBlinkIntervalProperty),
                    (TextPresenter.CaretBrushProperty, TextBox.CaretBrushProperty),
                    (TextPresenter.CaretIndexProperty, TextBox.CaretIndexProperty),
                    (TextPresenter.LineHeightProperty, TextBox.LineHeightProperty),
                    (TextPresenter.LetterSpacingProperty, TemplatedControl.LetterSpacingProperty),
                    (TextPresenter.PasswordCharProperty, TextBox.PasswordCharProperty),
                    (TextPresenter.RevealPasswordProperty, TextBox.RevealPasswordProperty),
                    (TextPresenter.SelectionBrushProperty, TextBox.SelectionBrushProperty),
                    (TextPresenter.SelectionForegroundBrushProperty, TextBox.SelectionForegroundBrushProperty),
                    (TextPresenter.SelectionStartProperty, TextBox.SelectionStartProperty),
                    (TextPresenter.SelectionEndProperty, TextBox.SelectionEndProperty),
                    (TextPresenter.TextAlignmentProperty, TextBox.TextAlignmentProperty),
                    (TextPresenter.TextWrappingProperty, TextBox.TextWrappingProperty),
                })
                    TemplateBound(presenter, target, source);
                // Text alone is bound TwoWay, so text typed into the presenter is written back to
                // the TextBox.Text property.
                presenter.Bind(TextPresenter.TextProperty, new TemplateBinding(TextBox.TextProperty) { Mode = BindingMode.TwoWay });

                // Scroll bar visibility is read from the ScrollViewer attached properties set on
                // the TextBox itself. Inside, a Panel overlays the watermark and the presenter in
                // the same area.
                var scroller = NewPart<ScrollViewer>(context, "PART_ScrollViewer");
                TemplateBound(scroller, ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollViewer.HorizontalScrollBarVisibilityProperty);
                TemplateBound(scroller, ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollViewer.VerticalScrollBarVisibilityProperty);
                scroller.Content = new Panel { Children = { placeholder, presenter } };
                content.Children.Add(left);
                content.Children.Add(right);
                content.Children.Add(scroller);

                // The order of these additions sets the drawing order described above. Moving
                // label earlier would let the outline or text draw over it.
                root.Children.Add(box);
                root.Children.Add(outline);
                root.Children.Add(underline);
                root.Children.Add(content);
                root.Children.Add(label);
                context.PopParent();
                return root;
            }

            /// <summary>
            /// Ties the TextBox type to the theme stored under "MaterialTextBox", so a TextBox with
            /// no explicit theme gets the base look.
            /// </summary>
            public static object BuildDefaultTextBoxTheme(IServiceProvider serviceProvider) =>
                BuildTypeDefault(serviceProvider, typeof(TextBox), "MaterialTextBox");

            /// <summary>The filled box: a tinted field over the underline.</summary>
            public static object BuildFilledTextBox(IServiceProvider serviceProvider)
            {
                // Based on "MaterialTextBox", so only the differences are set here.
                var context = CreateContext(serviceProvider);
                var theme = BasedOnTheme(context, typeof(TextBox), "MaterialTextBox");
                theme.Add(ResourceSetter(context, TemplatedControl.BackgroundProperty, "MaterialTextFieldBoxBackgroundBrush"));
                // Only the top corners are rounded, so the box's square bottom edge meets the
                // underline.
                theme.Add(new Setter { Property = TemplatedControl.CornerRadiusProperty, Value = new CornerRadius(4, 4, 0, 0) });
                // The top padding of 20 leaves room above the text for the label: its top margin
                // is 4 and its font size is 12. The left margin of 12 matches the text's left
                // padding, so the label starts where the text does.
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(12, 20, 12, 6) });
                theme.Add(new Setter { Property = TextBox.UseFloatingPlaceholderProperty, Value = true });
                theme.Add(PartStyle(Selectors.Nesting(null), typeof(TextBlock), "PART_FloatingLabel", new Setter { Property = Layoutable.MarginProperty, Value = new Thickness(12, 4, 0, 0) }));
                // While the pointer is over the box, the root border's background changes to the
                // hover brush. Leaving restores the theme's background.
                theme.Add(PartStyle(Selectors.Nesting(null).Class(":pointerover"), typeof(Border), "PART_RootBorder", ResourceSetter(context, Border.BackgroundProperty, "MaterialTextFieldBoxHoverBackgroundBrush")));
                return theme;
            }

            /// <summary>The outlined box: a rounded one-unit outline, broken where the label sits.</summary>
            public static object BuildOutlineTextBox(IServiceProvider serviceProvider)
            {
                // The border thickness is 1, and the outline carries it.
                var context = CreateContext(serviceProvider);
                var theme = BasedOnTheme(context, typeof(TextBox), "MaterialTextBox");
                var self = Selectors.Nesting(null);
                theme.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = new Thickness(1) });
                theme.Add(new Setter { Property = TemplatedControl.CornerRadiusProperty, Value = new CornerRadius(4) });
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(12, 10) });
                theme.Add(new Setter { Property = TextBox.UseFloatingPlaceholderProperty, Value = true });
                // The label floats over the top edge, half outside the box's bounds.
                theme.Add(new Setter { Property = Visual.ClipToBoundsProperty, Value = false });
                // The top margin of -8 lifts the label above the box's top edge, so the border
                // line runs through it. The hollow clip then removes the stretch of line behind
                // it, widened by 4 on each side.
                theme.Add(PartStyle(self, typeof(TextBlock), "PART_FloatingLabel", new Setter { Property = Layoutable.MarginProperty, Value = new Thickness(12, -8, 0, 0) }));
                // The outline takes the underline's place, so the underline is hidden.
                theme.Add(PartStyle(self, typeof(MaterialUnderline), "PART_Underline", new Setter { Property = Visual.IsVisibleProperty, Value = false }));
                // While the box has focus, the outline is drawn in the primary brush. Otherwise it
                // keeps MaterialTextBoxBorderBrush from the base theme.
                theme.Add(NestedStyle(self.Class(":focus"), ResourceSetter(context, TemplatedControl.BorderBrushProperty, "MaterialPrimaryMidBrush")));
                return theme;
            }

            /// <summary>The solo box: a raised paper field with no underline.</summary>
            public static object BuildSoloTextBox(IServiceProvider serviceProvider)
            {
                // A raised paper field: depth-1 shadow, rounded corners, the same 12,10 padding as
                // the outlined box, and the underline hidden. UseFloatingPlaceholder is not set,
                // so the floating label stays off unless the box sets it.
                var context = CreateContext(serviceProvider);
                var theme = BasedOnTheme(context, typeof(TextBox), "MaterialTextBox");
                theme.Add(ResourceSetter(context, TemplatedControl.BackgroundProperty, "MaterialPaperBrush"));
                theme.Add(new Setter { Property = ShadowAssist.ShadowDepthProperty, Value = ShadowDepth.Depth1 });
                theme.Add(new Setter { Property = TemplatedControl.CornerRadiusProperty, Value = new CornerRadius(4) });
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(12, 10) });
                theme.Add(PartStyle(Selectors.Nesting(null), typeof(MaterialUnderline), "PART_Underline", new Setter { Property = Visual.IsVisibleProperty, Value = false }));
                return theme;
            }
        }

        /// <summary>MaterialInternalIcon: its kind's geometry, filled with its foreground.</summary>
        private static class MaterialInternalIconThemeBuilder
        {
            /// <summary>
            /// The icon is 24 by 24 unless the control overrides it. The template builder is passed
            /// by function pointer, hence unsafe.
            /// </summary>
            public static unsafe object BuildMaterialInternalIconTheme(IServiceProvider serviceProvider)
            {
                var theme = TemplatedTheme(CreateContext(serviceProvider), typeof(MaterialInternalIcon), &BuildTemplate);
                theme.Add(new Setter { Property = Layoutable.WidthProperty, Value = 24d });
                theme.Add(new Setter { Property = Layoutable.HeightProperty, Value = 24d });
                return theme;
            }

            /// <summary>
            /// The template is a single Path, scaled uniformly and filled with Foreground. Its Data
            /// comes from converting the control's Kind string with MaterialInternalIcon.GeometryOf
            /// on every change of Kind.
            /// </summary>
            public static object BuildTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var path = NewPart<Path>(context, "PART_Path");
                context.IntermediateRoot = path;
                path.Stretch = Stretch.Uniform;
                TemplateBound(path, Shape.FillProperty, TemplatedControl.ForegroundProperty);
                path.Bind(Path.DataProperty, new TemplateBinding(MaterialInternalIcon.KindProperty)
                {
                    Converter = new FuncValueConverter<string?, Geometry?>(MaterialInternalIcon.GeometryOf),
                });
                return path;
            }
        }

        /// <summary>The horizontal text menu: items in a row, each its header alone.</summary>
        private static class HorizontalMenuBuilders
        {
            /// <summary>
            /// Reuses the menu presenter theme with Horizontal orientation: a row of items with 4
            /// padding left and right.
            /// </summary>
            public static object BuildPresenterTheme(IServiceProvider serviceProvider) =>
                TextBoxResourceBuilders.BuildMenuPresenterTheme(CreateContext(serviceProvider), Orientation.Horizontal);

            /// <summary>
            /// Each item has a transparent background, padding 12,8 and a hand cursor. Its root
            /// border takes the selection brush while the pointer is over it, and the item is drawn
            /// at 38% opacity when disabled.
            /// </summary>
            public static unsafe object BuildItemTheme(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var theme = TemplatedTheme(context, typeof(MenuItem), &BuildItemTemplate);
                theme.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = Brushes.Transparent });
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(12, 8) });
                theme.Add(new Setter { Property = InputElement.CursorProperty, Value = new Cursor(StandardCursorType.Hand) });
                theme.Add(PartStyle(Selectors.Nesting(null).Class(":pointerover"), typeof(Border), "PART_RootBorder", ResourceSetter(context, Border.BackgroundProperty, "MaterialSelectionBrush")));
                theme.Add(NestedStyle(Selectors.Nesting(null).Class(":disabled"), new Setter { Property = Visual.OpacityProperty, Value = 0.38 }));
                return theme;
            }

            /// <summary>
            /// The template shows only the item's Header inside a padded border. MenuItem gets
            /// Header through HeaderedSelectingItemsControl, whose property is bound here, and the
            /// border's padding follows the item's Padding.
            /// </summary>
            public static object BuildItemTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var root = SurfacePart(context, "PART_RootBorder");
                context.IntermediateRoot = root;
                TemplateBound(root, Decorator.PaddingProperty, TemplatedControl.PaddingProperty);
                var header = NewPart<ContentPresenter>(context, "PART_HeaderPresenter");
                TemplateBound(header, ContentPresenter.ContentProperty, HeaderedSelectingItemsControl.HeaderProperty);
                root.Child = header;
                return root;
            }
        }
    }
}
