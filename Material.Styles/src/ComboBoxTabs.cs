/*
 * Builds the ComboBox base theme and filled template, the tab strip scroller theme, the scrollable
 * TabControl theme and template, the TabItem template with its pipe and resources, and two
 * Separator themes. Templates create parts by name with NewPart and tie part properties to the
 * templated control with TemplateBound, so each part follows the control's own values. Names such
 * as PART_Popup, PART_ItemsPresenter and PART_SelectedContentHost are the names Avalonia's
 * ComboBox and TabControl look up in their templates, so they must stay as written. The tab
 * template picks its strip's theme by the resource key TabControlScroller.
 */
using System;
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
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using Material.Styles.Assists;
using Material.Styles.Controls;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private partial class ComboBoxThemeBuilder
        {
            /// <summary>MaterialComboBox: what every Material ComboBox shares.</summary>
            public static object BuildMaterialComboBox(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // There is no template setter here; this theme carries only values shared by every
                // Material ComboBox.
                var theme = new ControlTheme { TargetType = typeof(ComboBox) };
                theme.Add(ResourceSetter(context, TemplatedControl.ForegroundProperty, "MaterialBodyBrush"));
                theme.Add(ResourceSetter(context, ComboBox.PlaceholderForegroundProperty, "MaterialBodyLightBrush"));
                // Only the top two corners are rounded, by 4 each. The bottom stays square where
                // the underline runs.
                theme.Add(new Setter { Property = TemplatedControl.CornerRadiusProperty, Value = new CornerRadius(4, 4, 0, 0) });
                // A minimum height of 56 leaves room for the placeholder at the top and the chosen
                // item, aligned Bottom by the next setters.
                theme.Add(new Setter { Property = Layoutable.MinHeightProperty, Value = 56d });
                theme.Add(new Setter { Property = ComboBox.HorizontalContentAlignmentProperty, Value = HorizontalAlignment.Left });
                theme.Add(new Setter { Property = ComboBox.VerticalContentAlignmentProperty, Value = VerticalAlignment.Bottom });
                // The filled template binds the popup's MaxHeight to this value.
                theme.Add(new Setter { Property = ComboBox.MaxDropDownHeightProperty, Value = 300d });
                theme.Add(new Setter { Property = InputElement.CursorProperty, Value = new Cursor(StandardCursorType.Hand) });
                return theme;
            }

            /// <summary>
            /// The filled ComboBox: the chosen item in a box, the placeholder floating over it,
            /// the underline, the arrow, and the popup holding the items.
            /// </summary>
            public static object BuildFilledComboBoxTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var root = SurfacePart(context, "PART_RootBorder");
                context.IntermediateRoot = root;
                context.PushParent(root);

                // Shows SelectionBoxItem through the ItemsControl's ItemTemplate, so the chosen
                // item looks the way it does in the list.
                var selection = NewPart<ContentPresenter>(context, "PART_SelectionBoxPresenter");
                TemplateBound(selection, ContentPresenter.ContentProperty, ComboBox.SelectionBoxItemProperty);
                TemplateBound(selection, ContentPresenter.ContentTemplateProperty, ItemsControl.ItemTemplateProperty);
                TemplateBound(selection, ContentPresenter.PaddingProperty, TemplatedControl.PaddingProperty);
                // The selection's alignments follow the content alignments from the theme, Left
                // and Bottom by default.
                TemplateBound(selection, Layoutable.HorizontalAlignmentProperty, ComboBox.HorizontalContentAlignmentProperty);
                TemplateBound(selection, Layoutable.VerticalAlignmentProperty, ComboBox.VerticalContentAlignmentProperty);

                var watermark = NewPart<TextBlock>(context, "floatingWatermark");
                watermark.HorizontalAlignment = HorizontalAlignment.Left;
                watermark.VerticalAlignment = VerticalAlignment.Top;
                // Any render transform on the placeholder pivots on its top-left corner, where it
                // is aligned.
                watermark.RenderTransformOrigin = RelativePoint.TopLeft;
                TemplateBound(watermark, TextBlock.TextProperty, ComboBox.PlaceholderTextProperty);
                TemplateBound(watermark, TextBlock.ForegroundProperty, ComboBox.PlaceholderForegroundProperty);
                // Once an item is chosen, it stands where the placeholder would.
                watermark.Bind(Visual.IsVisibleProperty, new TemplateBinding(ComboBox.SelectionBoxItemProperty) { Converter = ObjectConverters.IsNull });

                var arrow = NewPart<Path>(context, "PART_Arrow");
                // A downward triangle 10 wide and 5 tall: from (0,0) to (10,0), down to (5,5),
                // then closed.
                arrow.Data = Geometry.Parse("M0,0 L10,0 L5,5 Z");
                arrow.HorizontalAlignment = HorizontalAlignment.Right;
                arrow.VerticalAlignment = VerticalAlignment.Center;
                arrow.Margin = new Thickness(0, 0, 12, 0);
                // The arrow is filled with the Foreground, so it takes MaterialBodyBrush from the
                // theme.
                TemplateBound(arrow, Shape.FillProperty, TemplatedControl.ForegroundProperty);

                var underline = NewPart<MaterialUnderline>(context, "Underline");
                underline.VerticalAlignment = VerticalAlignment.Bottom;

                var items = NewPart<ItemsPresenter>(context, "PART_ItemsPresenter");
                TemplateBound(items, ItemsPresenter.ItemsPanelProperty, ItemsControl.ItemsPanelProperty);
                // The items sit in a ScrollViewer inside the drop-down, so once the popup is
                // capped at MaxDropDownHeight, 300 by default, the list scrolls instead of
                // growing.
                var dropDown = new Border { Child = new ScrollViewer { Content = items } };
                // At least as wide as the box, and under its left edge.
                dropDown.Bind(Layoutable.MinWidthProperty, new TemplateBinding(Visual.BoundsProperty) { Converter = new FuncValueConverter<Rect, double>(bounds => bounds.Width) });
                BindDynamicResource(context, dropDown, Border.BackgroundProperty, "MaterialPaperBrush");
                // The drop-down gets depth 2, one step above the base button's Depth1.
                ShadowAssist.SetShadowDepth(dropDown, ShadowDepth.Depth2);
                var popup = NewPart<Popup>(context, "PART_Popup");
                popup.Child = dropDown;
                // The popup is placed against the root Border, at its bottom edge with left edges
                // aligned. Light dismiss closes it on a click outside.
                popup.PlacementTarget = root;
                popup.Placement = PlacementMode.BottomEdgeAlignedLeft;
                popup.IsLightDismissEnabled = true;
                // TwoWay binding: the popup opens with IsDropDownOpen, and a light dismiss writes
                // false back to the ComboBox.
                popup.Bind(Popup.IsOpenProperty, new TemplateBinding(ComboBox.IsDropDownOpenProperty) { Mode = BindingMode.TwoWay });
                TemplateBound(popup, Layoutable.MaxHeightProperty, ComboBox.MaxDropDownHeightProperty);

                // Selection, placeholder, arrow and underline overlap in one Panel, and each is
                // placed by its own alignment alone.
                root.Child = new Panel { Children = { selection, watermark, arrow, underline, popup } };
                context.PopParent();
                return root;
            }
        }

        /// <summary>TabControlScroller: scrolls a tab strip sideways, its bar hidden.</summary>
        private static class TabControlScrollerThemeBuilder
        {
            public static unsafe object BuildTabControlScrollerTheme(IServiceProvider serviceProvider)
            {
                // Passing the template builder by function pointer makes this method unsafe.
                var theme = TemplatedTheme(CreateContext(serviceProvider), typeof(ScrollViewer), &BuildScrollViewerTemplate);
                // With the horizontal bar Hidden rather than Disabled, the strip still scrolls
                // sideways with no bar shown. With vertical scrolling Disabled, the tabs are held
                // to the viewport's height.
                theme.Add(new Setter { Property = ScrollViewer.HorizontalScrollBarVisibilityProperty, Value = ScrollBarVisibility.Hidden });
                theme.Add(new Setter { Property = ScrollViewer.VerticalScrollBarVisibilityProperty, Value = ScrollBarVisibility.Disabled });
                return theme;
            }
        }

        private static class TabControlThemeBuilders
        {
            /// <summary>ScrollableTabControl: the tab strip in a TabControlScroller, the content below.</summary>
            public static unsafe object BuildScrollableTabControl(IServiceProvider serviceProvider)
            {
                var theme = TemplatedTheme(CreateContext(serviceProvider), typeof(TabControl), &BuildTemplate);
                theme.Add(new Setter
                {
                    Property = ItemsControl.ItemsPanelProperty,
                    Value = new FuncTemplate<Panel?>(() => new StackPanel { Orientation = Orientation.Horizontal }),
                });
                return theme;
            }

            public static object BuildTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // The strip is docked to the top. The content, added last, fills the remaining
                // space, since a DockPanel's last child fills by default.
                var root = new DockPanel();
                context.IntermediateRoot = root;
                context.PushParent(root);
                var items = NewPart<ItemsPresenter>(context, "PART_ItemsPresenter");
                TemplateBound(items, ItemsPresenter.ItemsPanelProperty, ItemsControl.ItemsPanelProperty);
                var strip = NewPart<ScrollViewer>(context, "PART_ScrollViewer");
                DockPanel.SetDock(strip, Dock.Top);
                // The strip's theme is the TabControlScroller resource, set at Template priority,
                // which ranks above plain style setters.
                XamlDynamicSetters.SetTheme(strip, BindingPriority.Template, StaticResource(context, "TabControlScroller", StyledElement.ThemeProperty));
                strip.Content = items;
                var content = NewPart<ContentPresenter>(context, "PART_SelectedContentHost");
                TemplateBound(content, ContentPresenter.HorizontalContentAlignmentProperty, TabControl.HorizontalContentAlignmentProperty);
                TemplateBound(content, ContentPresenter.VerticalContentAlignmentProperty, TabControl.VerticalContentAlignmentProperty);
                root.Children.Add(strip);
                root.Children.Add(content);
                context.PopParent();
                return root;
            }
        }

        private partial class TabItemThemeBuilder
        {
            /// <summary>
            /// The TabItem: its header in the layout root, and the pipe that shows the indicator
            /// template, hidden until the selected style shows it.
            /// </summary>
            public static object BuildTabItemTemplate(IServiceProvider serviceProvider)
            {
                // The root Border is the IntermediateRoot, and the header and pipe go into a
                // single Panel as its child.
                var context = CreateContext(serviceProvider);
                var root = NewPart<Border>(context, "PART_LayoutRoot");
                context.IntermediateRoot = root;
                TemplateBound(root, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
                var header = NewPart<ContentPresenter>(context, "PART_HeaderPresenter");
                // The header presenter shows Header through HeaderTemplate, using the item's
                // padding and content alignments.
                TemplateBound(header, ContentPresenter.ContentProperty, HeaderedContentControl.HeaderProperty);
                TemplateBound(header, ContentPresenter.ContentTemplateProperty, HeaderedContentControl.HeaderTemplateProperty);
                TemplateBound(header, ContentPresenter.PaddingProperty, TemplatedControl.PaddingProperty);
                TemplateBound(header, ContentPresenter.HorizontalContentAlignmentProperty, ContentControl.HorizontalContentAlignmentProperty);
                TemplateBound(header, ContentPresenter.VerticalContentAlignmentProperty, ContentControl.VerticalContentAlignmentProperty);
                var pipe = NewPart<ContentPresenter>(context, "PART_SelectedPipe");
                // Any content lets the indicator template build; the template draws the pipe.
                pipe.Content = string.Empty;
                TemplateBound(pipe, ContentPresenter.ContentTemplateProperty, TabItem.IndicatorTemplateProperty);
                // The pipe is hidden at Template priority rather than as a local value. A local
                // value would outrank any style, while a style trigger for the selected state can
                // still override this one.
                pipe.SetValue(Visual.IsVisibleProperty, false, BindingPriority.Template);
                // Header and pipe overlap in one Panel, and the pipe template places itself by its
                // own alignment.
                root.Child = new Panel { Children = { header, pipe } };
                return root;
            }

            /// <summary>The pipe of a strip on the right or left: an upright bar.</summary>
            private static object BuildUprightIndicator(IServiceProvider serviceProvider)
            {
                // The cast to Border throws InvalidCastException if BuildIndicatorBorder returns
                // anything else.
                var border = (Border)BuildIndicatorBorder(serviceProvider);
                border.Height = 24;
                // The width follows MaterialTabbedPageIndicatorThickness, 2 as added below, giving
                // an upright bar 2 wide and 24 tall.
                BindDynamicResource(CreateContext(serviceProvider), border, Layoutable.WidthProperty, "MaterialTabbedPageIndicatorThickness");
                return border;
            }

            /// <summary>The sizes and brushes the TabItem theme looks up.</summary>
            public static void AddTabbedPageResources(ResourceDictionary resources)
            {
                // ResourceDictionary.Add fails on a key that is already present, so this method
                // can run only once per dictionary.
                resources.Add("MaterialTabbedPageTabItemFontSize", 14d);
                resources.Add("MaterialTabbedPageTabItemBackgroundUnselected", Brushes.Transparent);
                // Thickness(16, 12) means 16 on the left and right and 12 on the top and bottom.
                resources.Add("MaterialTabbedPageTabItemPadding", new Thickness(16, 12));
                resources.Add("MaterialTabbedPageTabItemMinHeight", 48d);
                resources.Add("MaterialTabbedPageTabItemUnselectedOpacity", 0.7);
                // Grey tints show on light and dark surfaces alike.
                resources.Add("MaterialTabbedPageTabItemBackgroundPointerOver", new ImmutableSolidColorBrush(0x14808080u));
                resources.Add("MaterialTabbedPageTabItemBackgroundPressed", new ImmutableSolidColorBrush(0x29808080u));
                // BuildUprightIndicator reads this value for the width of the upright pipe.
                resources.Add("MaterialTabbedPageIndicatorThickness", 2d);
            }
        }

        /// <summary>Separators: one inset across its parent, one standing upright.</summary>
        private static class SeparatorThemeBuilders
        {
            private static unsafe ControlTheme BuildSeparatorTheme(XamlIlContext.Context<ResourceDictionary> context)
            {
                // Both separators share this base, so every separator's colour comes from this
                // MaterialDividerBrush background.
                var theme = TemplatedTheme(context, typeof(Separator), &BuildBareSurfaceTemplate);
                theme.Add(ResourceSetter(context, TemplatedControl.BackgroundProperty, "MaterialDividerBrush"));
                return theme;
            }

            /// <summary>
            /// Middle separator: 1 high, 16 in from each side and 8 above and below. Its width is
            /// left free to stretch across the parent.
            /// </summary>
            public static object BuildMiddleSeparator(IServiceProvider serviceProvider)
            {
                var theme = BuildSeparatorTheme(CreateContext(serviceProvider));
                theme.Add(new Setter { Property = Layoutable.HeightProperty, Value = 1d });
                theme.Add(new Setter { Property = Layoutable.MarginProperty, Value = new Thickness(16, 8) });
                return theme;
            }

            /// <summary>
            /// Vertical separator: 1 wide, stretched over the parent's height, with 8 clear on the
            /// left and right.
            /// </summary>
            public static object BuildVerticalSeparator(IServiceProvider serviceProvider)
            {
                var theme = BuildSeparatorTheme(CreateContext(serviceProvider));
                theme.Add(new Setter { Property = Layoutable.WidthProperty, Value = 1d });
                theme.Add(new Setter { Property = Layoutable.VerticalAlignmentProperty, Value = VerticalAlignment.Stretch });
                theme.Add(new Setter { Property = Layoutable.MarginProperty, Value = new Thickness(8, 0) });
                return theme;
            }
        }
    }
}
