/*
 * Builds the scrolling and progress visuals: the scroll bar's part themes, the ScrollViewer
 * template with an opt-in no-auto-hide theme, the circular progress bar, and the V1 and discrete
 * V2 sliders. In the circular bar, the ProgressBar's Value, Minimum and Maximum reach
 * SweepAngleConverter through a MultiBinding, and the result becomes the arc's sweep. Both slider
 * templates come from BuildTrack. It binds a Track two-way to the Slider's Value and themes its
 * page buttons with the scroll line button theme. The V2 template additionally looks up two
 * progress-bar themes by key for the parts before and after the thumb.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        /// <summary>The parts of the scroll bar: its arrow buttons, page areas and thumb.</summary>
        private static class ScrollBarPartBuilders
        {
            /// <summary>A transparent repeat button, its content centred.</summary>
            public static unsafe object BuildArrowButtonTheme(IServiceProvider serviceProvider)
            {
                // The arrow buttons reuse the shared surface template and change only its brush,
                // alignment and padding.
                var theme = TemplatedTheme(CreateContext(serviceProvider), typeof(RepeatButton), &BuildSurfaceTemplate);
                theme.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = Brushes.Transparent });
                theme.Add(new Setter { Property = ContentControl.HorizontalContentAlignmentProperty, Value = HorizontalAlignment.Center });
                theme.Add(new Setter { Property = ContentControl.VerticalContentAlignmentProperty, Value = VerticalAlignment.Center });
                // The 2-unit padding on every side keeps the arrow glyph off the button's edges.
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(2) });
                return theme;
            }

            /// <summary>The page areas beside the thumb: transparent, yet they take the pointer.</summary>
            public static unsafe object BuildLineButtonTheme(IServiceProvider serviceProvider)
            {
                // The same surface template as the arrow buttons is used, with only the background
                // changed, so the content and padding are left at their defaults.
                var theme = TemplatedTheme(CreateContext(serviceProvider), typeof(RepeatButton), &BuildSurfaceTemplate);
                theme.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = Brushes.Transparent });
                return theme;
            }

            /// <summary>The thumb: a rounded bar.</summary>
            public static unsafe object BuildThumbTheme(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // The thumb uses the bare surface template, and the theme colours it with the
                // light body brush.
                var theme = TemplatedTheme(context, typeof(Thumb), &BuildBareSurfaceTemplate);
                theme.Add(ResourceSetter(context, TemplatedControl.BackgroundProperty, "MaterialBodyLightBrush"));
                // A 4-unit radius on every corner rounds the bar's ends.
                theme.Add(new Setter { Property = TemplatedControl.CornerRadiusProperty, Value = new CornerRadius(4) });
                return theme;
            }
        }

        /// <summary>
        /// The ScrollViewer template: the content and a bar on the right and at the bottom,
        /// which the ScrollViewer wires up itself.
        /// </summary>
        private static object BuildScrollViewerTemplate(IServiceProvider serviceProvider)
        {
            var context = CreateContext(serviceProvider);
            // The star column and row give the content all the space the bars leave. Each Auto
            // track is only as wide or tall as its bar.
            var root = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto"), RowDefinitions = new RowDefinitions("*,Auto") };
            context.IntermediateRoot = root;
            var presenter = NewPart<ScrollContentPresenter>(context, "PART_ContentPresenter");
            TemplateBound(presenter, ContentPresenter.BackgroundProperty, TemplatedControl.BackgroundProperty);
            TemplateBound(presenter, ContentPresenter.PaddingProperty, TemplatedControl.PaddingProperty);
            var horizontal = NewPart<ScrollBar>(context, "PART_HorizontalScrollBar");
            // Only the bottom bar sets Orientation; the right-hand bar keeps the ScrollBar
            // default.
            horizontal.Orientation = Orientation.Horizontal;
            Grid.SetRow(horizontal, 1);
            var vertical = NewPart<ScrollBar>(context, "PART_VerticalScrollBar");
            Grid.SetColumn(vertical, 1);
            // The separator fills the bottom-right cell, where the two bars' row and column cross.
            var separator = NewPart<Panel>(context, "PART_ScrollBarsSeparator");
            Grid.SetRow(separator, 1);
            Grid.SetColumn(separator, 1);
            // The content is added first, so the bars and the separator are drawn over it.
            root.Children.Add(presenter);
            root.Children.Add(horizontal);
            root.Children.Add(vertical);
            root.Children.Add(separator);
            return root;
        }

        private static class ScrollViewerClassesClosure
        {
            /// <summary>A ScrollViewer whose bars stay out, never hiding themselves.</summary>
            public static unsafe object BuildNoAutoHideScrollViewerTheme(IServiceProvider serviceProvider)
            {
                var theme = TemplatedTheme(CreateContext(serviceProvider), typeof(ScrollViewer), &BuildScrollViewerTemplate);
                // False here keeps both bars at full size.
                theme.Add(new Setter { Property = ScrollViewer.AllowAutoHideProperty, Value = false });
                // A background, so that the wheel over the content reaches the viewer.
                theme.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = Brushes.Transparent });
                return theme;
            }
        }

        private partial class ProgressBarThemeFactory
        {
            /// <summary>The angle a ring's arc sweeps: its share of the whole circle.</summary>
            private sealed class SweepAngleConverter : IMultiValueConverter
            {
                public object? Convert(IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
                {
                    // UnsetValue is returned when fewer than three values arrive or any of them is
                    // not a double, for instance before all three bindings have a value.
                    if (values.Count < 3 || values[0] is not double value || values[1] is not double minimum || values[2] is not double maximum)
                        return AvaloniaProperty.UnsetValue;
                    // The value's share of the range is clamped to between 0 and 1 and scaled to
                    // 360 degrees. For example, value 25 in a range of 0 to 100 gives 0.25 × 360 =
                    // 90. Value 150 clamps to 1 and gives 360, and value -5 gives 0. When Maximum
                    // is not above Minimum, the sweep is 0 and no division happens.
                    return maximum > minimum ? 360 * Math.Clamp((value - minimum) / (maximum - minimum), 0, 1) : 0d;
                }
            }

            /// <summary>The circular progress bar: a faint ring and an arc over it that sweeps with the value.</summary>
            public static unsafe object BuildCircularProgressBarTheme(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var theme = TemplatedTheme(context, typeof(ProgressBar), &BuildCircularTemplate);
                // Both the ring and the arc are stroked with this primary brush through their
                // Foreground bindings.
                theme.Add(ResourceSetter(context, TemplatedControl.ForegroundProperty, "MaterialPrimaryMidBrush"));
                theme.Add(new Setter { Property = Layoutable.WidthProperty, Value = 40d });
                theme.Add(new Setter { Property = Layoutable.HeightProperty, Value = 40d });
                // When disabled, the whole ring fades to 0.38 opacity.
                theme.Add(NestedStyle(Selectors.Nesting(null).Class(":disabled"), new Setter { Property = Visual.OpacityProperty, Value = 0.38 }));
                return theme;
            }

            public static object BuildCircularTemplate(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var root = new Panel();
                context.IntermediateRoot = root;
                var track = NewPart<Ellipse>(context, "PART_Track");
                // The track is the full circle at a fixed 0.38 opacity. The arc drawn over it uses
                // the same stroke width, so it covers the ring exactly where it sweeps.
                track.StrokeThickness = 4;
                track.Opacity = 0.38;
                TemplateBound(track, Shape.StrokeProperty, TemplatedControl.ForegroundProperty);
                var arc = NewPart<Arc>(context, "PART_Arc");
                arc.StrokeThickness = 4;
                // This places the sweep's starting point a quarter turn back from the arc's zero
                // angle.
                arc.StartAngle = -90;
                TemplateBound(arc, Shape.StrokeProperty, TemplatedControl.ForegroundProperty);
                // The converter reads the values by position, so the bindings must stay in the
                // order Value, Minimum, Maximum.
                arc.Bind(Arc.SweepAngleProperty, new MultiBinding
                {
                    Converter = new SweepAngleConverter(),
                    Bindings =
                    {
                        TemplatedParentBinding(RangeBase.ValueProperty),
                        TemplatedParentBinding(RangeBase.MinimumProperty),
                        TemplatedParentBinding(RangeBase.MaximumProperty),
                    },
                });
                // The ProgressBar sizes this part itself; the ring draws the value instead.
                var indicator = NewPart<Border>(context, "PART_Indicator");
                indicator.IsVisible = false;
                // The arc is added after the track so that it is drawn on top.
                root.Children.Add(track);
                root.Children.Add(arc);
                root.Children.Add(indicator);
                return root;
            }
        }

        /// <summary>The Material sliders.</summary>
        private static class SliderThemeBuilders
        {
            /// <summary>V1: a thin line, primary before the thumb, and a round thumb.</summary>
            public static unsafe object BuildSliderV1Theme(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var theme = TemplatedTheme(context, typeof(Slider), &BuildV1Template);
                // The shared slider setters are added before the line sizes specific to V1.
                AddSliderSetters(context, theme);
                // The line lies along the slider: across it, it is two units thick.
                theme.Add(NestedStyle(Selectors.Nesting(null).Class(":horizontal").Template().OfType(typeof(Border)).Class("line"),
                    new Setter { Property = Layoutable.HeightProperty, Value = 2d }));
                // This is the vertical counterpart to the horizontal rule: each line is thin
                // across the slider and free along it.
                theme.Add(NestedStyle(Selectors.Nesting(null).Class(":vertical").Template().OfType(typeof(Border)).Class("line"),
                    new Setter { Property = Layoutable.WidthProperty, Value = 2d }));
                return theme;
            }

            /// <summary>V2, discrete: the ProgressBar-drawn track, snapping to the ticks.</summary>
            public static unsafe object BuildDiscreteSliderV2Theme(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                var theme = TemplatedTheme(context, typeof(Slider), &BuildV2Template);
                AddSliderSetters(context, theme);
                // Snapping with a tick frequency of 1 gives whole steps. With Minimum 0, a drag
                // released at 3.6 settles on the nearest tick, 4.
                theme.Add(new Setter { Property = Slider.IsSnapToTickEnabledProperty, Value = true });
                theme.Add(new Setter { Property = Slider.TickFrequencyProperty, Value = 1d });
                return theme;
            }

            /// <summary>
            /// These are the setters both sliders share: the primary foreground, a minimum height
            /// of 24, and fading to 0.38 when disabled.
            /// </summary>
            private static void AddSliderSetters(XamlIlContext.Context<ResourceDictionary> context, ControlTheme theme)
            {
                theme.Add(ResourceSetter(context, TemplatedControl.ForegroundProperty, "MaterialPrimaryMidBrush"));
                // MinHeight is set whatever the orientation, so a vertical slider is also at least
                // 24 units tall.
                theme.Add(new Setter { Property = Layoutable.MinHeightProperty, Value = 24d });
                theme.Add(NestedStyle(Selectors.Nesting(null).Class(":disabled"), new Setter { Property = Visual.OpacityProperty, Value = 0.38 }));
            }

            /// <summary>
            /// The track with its two page buttons and a round thumb filled with the foreground.
            /// </summary>
            private static Track BuildTrack(XamlIlContext.Context<ResourceDictionary> context, Control decrease, Control increase)
            {
                var track = NewPart<Track>(context, "PART_Track");
                TemplateBound(track, Track.MinimumProperty, RangeBase.MinimumProperty);
                TemplateBound(track, Track.MaximumProperty, RangeBase.MaximumProperty);
                TemplateBound(track, Track.OrientationProperty, Slider.OrientationProperty);
                TemplateBound(track, Track.IsDirectionReversedProperty, Slider.IsDirectionReversedProperty);
                // TwoWay lets thumb drags and page-button clicks on the Track write back to the
                // Slider's Value, which a one-way template binding would not.
                track.Bind(Track.ValueProperty, new TemplateBinding(RangeBase.ValueProperty) { Mode = BindingMode.TwoWay });

                var decreaseButton = NewPart<RepeatButton>(context, "PART_DecreaseButton");
                var increaseButton = NewPart<RepeatButton>(context, "PART_IncreaseButton");
                // Both page buttons get the same setup. Each takes as content the control drawn on
                // its side of the thumb.
                foreach (var (button, content) in new[] { (decreaseButton, decrease), (increaseButton, increase) })
                {
                    // The buttons do not take focus, so keyboard focus stays with the slider.
                    button.Focusable = false;
                    button.Content = content;
                    // The page buttons take the scroll line button theme, found by key in the
                    // toolkit's resources.
                    XamlDynamicSetters.SetTheme(button, BindingPriority.Template, StaticResource(context, "ModernSimpleScrollLineButton", StyledElement.ThemeProperty));
                }
                track.DecreaseButton = decreaseButton;
                track.IncreaseButton = increaseButton;

                // The knob's size is fixed at 16 by 16, and its fill follows the slider's
                // Foreground.
                var knob = new Ellipse { Width = 16, Height = 16 };
                TemplateBound(knob, Shape.FillProperty, TemplatedControl.ForegroundProperty);
                // The thumb's template ignores both of its arguments and returns the knob created
                // above.
                track.Thumb = new Thumb { Template = new FuncControlTemplate((_, _) => knob) };
                return track;
            }

            public static object BuildV1Template(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // Each line carries the "line" class, which the V1 theme's nested styles give a
                // thickness of 2 across the slider.
                Border Line(string brush)
                {
                    var line = new Border { Classes = { "line" } };
                    // A dynamic resource lets each line follow later changes to the brush under
                    // its key.
                    BindDynamicResource(context, line, Border.BackgroundProperty, brush);
                    return line;
                }
                // The part before the thumb is primary and the part after it is the divider
                // colour, so the line looks filled up to the value.
                var track = BuildTrack(context, Line("MaterialPrimaryMidBrush"), Line("MaterialDividerBrush"));
                // The track is the template's root and is returned as is.
                context.IntermediateRoot = track;
                return track;
            }

            public static object BuildV2Template(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // A temporary Panel is the context's parent while the two bars are themed. It is
                // popped before BuildTrack runs.
                context.PushParent(new Panel());
                // Before the thumb a full bar of the track theme; after it, its mirror, empty.
                var before = new ProgressBar { Value = 100, VerticalAlignment = VerticalAlignment.Center };
                // Both bar themes are fetched by key from the toolkit's resources: the track bar
                // theme and its mirror.
                XamlDynamicSetters.SetTheme(before, BindingPriority.Template, StaticResource(context, "MaterialSliderTrackBarV2", StyledElement.ThemeProperty));
                var after = new ProgressBar { Value = 0, VerticalAlignment = VerticalAlignment.Center };
                XamlDynamicSetters.SetTheme(after, BindingPriority.Template, StaticResource(context, "MaterialSliderTrackBarV2Mirror", StyledElement.ThemeProperty));
                context.PopParent();
                // The two bars become the page buttons' content, so each spans its side of the
                // thumb.
                var track = BuildTrack(context, before, after);
                context.IntermediateRoot = track;
                return track;
            }
        }
    }
}
