/*
 * Checks the Material scroll viewer, progress bar and slider themes in headless windows. Scroll
 * bars are picked from a viewer's visual descendants by orientation, then driven by a raised click
 * or a mouse wheel, or simply read. The progress ring's arc sweep is read after each value change.
 * Sliders are checked for the named theme their classes select, and for a click on a discrete
 * slider landing on a whole value.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.VisualTree;
using Xunit;

namespace Material.Avalonia.Tests;

public class ScrollingProgressTests
{
    private static object? Resource(string key) => Application.Current!.FindResource(key);

    private static ScrollBar VerticalBar(ScrollViewer viewer) =>
        viewer.GetVisualDescendants().OfType<ScrollBar>().Single(bar => bar.Orientation == Orientation.Vertical);

    /// <summary>Whether a line button's arrow points left: its head fills the space beside its left end.</summary>
    private static bool PointsLeft(RepeatButton button)
    {
        // Single assumes the button's template holds exactly one path, its arrow.
        var arrow = button.GetVisualDescendants().OfType<Path>().Single().Data!;
        // The probe point is 2 units right of the geometry's left edge and 1.5 above its vertical
        // centre, and a fill there is taken as pointing left. Skia drawing in the test app makes
        // FillContains answer for the real outline.
        return arrow.FillContains(new Point(arrow.Bounds.Left + 2, arrow.Bounds.Center.Y - 1.5));
    }

    [AvaloniaFact]
    public void Scroll_bars_take_the_material_parts_and_their_line_buttons_scroll()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDark());
        // The content is ten times the viewer's height of 100, so there is room to scroll. The
        // horizontal bar is forced visible so its arrows can be read.
        var viewer = new ScrollViewer { Height = 100, HorizontalScrollBarVisibility = ScrollBarVisibility.Visible, Content = new Border { Height = 1000, Width = 1000 } };
        var classic = new ScrollViewer { Height = 100, Classes = { "classic" }, Content = new Border { Height = 1000 } };
        var window = TestWindows.Show(new StackPanel { Children = { viewer, classic } });
        var bar = VerticalBar(viewer);

        foreach (var part in new[] { "PART_LineUpButton", "PART_LineDownButton", "PART_PageUpButton", "PART_PageDownButton" })
            Assert.NotNull(bar.Part<RepeatButton>(part));
        Assert.NotNull(bar.Part<Thumb>("PART_Thumb"));
        Assert.Equal(0, viewer.Offset.Y);
        // Raising the click event directly runs the line-down action without pointer input. After
        // settling, the viewer's offset and the bar's value must match.
        bar.Part<RepeatButton>("PART_LineDownButton").RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        TestWindows.Settle();
        Assert.True(viewer.Offset.Y > 0);
        Assert.Equal(viewer.Offset.Y, bar.Value);
        var across = viewer.GetVisualDescendants().OfType<ScrollBar>().Single(other => other.Orientation == Orientation.Horizontal);
        // On a horizontal bar the line-up button moves left, so its arrow must point left and the
        // line-down arrow must not.
        Assert.True(PointsLeft(across.Part<RepeatButton>("PART_LineUpButton")));
        Assert.False(PointsLeft(across.Part<RepeatButton>("PART_LineDownButton")));

        Assert.True(bar.AllowAutoHide);
        // The classic class gives the viewer the no-auto-hide theme, whose vertical bar neither
        // hides nor collapses. A wheel step of -1 then scrolls the content down.
        Assert.Same(Resource("NoAutoHideScrollViewer"), classic.Theme);
        Assert.False(VerticalBar(classic).AllowAutoHide);
        Assert.True(VerticalBar(classic).IsExpanded);
        window.MouseWheel(classic.TranslatePoint(new Point(50, 50), window)!.Value, new Vector(0, -1));
        Assert.True(classic.Offset.Y > 0);
        window.Close();
    }

    [AvaloniaFact]
    public void Progress_bar_is_linear_and_its_ring_sweeps_with_the_value()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDeepPurple());
        var linear = new ProgressBar { Value = 30 };
        // With a range of 10 to 30, the asserted sweeps fit (value - 10) / 20 * 360: 10 gives 0,
        // 20 gives 180 and 30 gives 360. These are read without settling.
        var ring = new ProgressBar { Classes = { "circular" }, Minimum = 10, Maximum = 30, Value = 10 };
        var window = TestWindows.Show(new StackPanel { Children = { linear, ring } });
        var arc = ring.Part<Arc>("PART_Arc");

        Assert.NotNull(linear.Part<Border>("PART_InactiveState"));
        Assert.Same(Resource("MaterialCircularProgressBar"), ring.Theme);
        Assert.Equal(0, arc.SweepAngle);
        ring.Value = 20;
        Assert.Equal(180, arc.SweepAngle);
        ring.Value = 30;
        Assert.Equal(360, arc.SweepAngle);
        window.Close();
    }

    [AvaloniaFact]
    public void Discrete_slider_snaps_and_material_v1_wins_over_it()
    {
        using var _ = new AppStyles(new MaterialAvaloniaLightGreen());
        var discrete = new Slider { Classes = { "discrete" }, Maximum = 10, Width = 200 };
        var v1 = new Slider { Classes = { "material-v1" } };
        var both = new Slider { Classes = { "discrete", "material-v1" } };
        var window = TestWindows.Show(new StackPanel { Children = { discrete, v1, both } });

        Assert.Same(Resource("MaterialDiscreteSliderV2"), discrete.Theme);
        Assert.Same(Resource("MaterialSliderV1"), v1.Theme);
        Assert.Same(Resource("MaterialSliderV1"), both.Theme);
        // A click about a third of the way along a slider with maximum 10 lands near 3.4. The
        // discrete theme must leave a whole number, which is checked by comparing the value with
        // its rounding.
        var point = discrete.TranslatePoint(new Point(discrete.Bounds.Width * 0.34, discrete.Bounds.Height / 2), window)!.Value;
        window.MouseDown(point, MouseButton.Left);
        window.MouseUp(point, MouseButton.Left);
        Assert.True(discrete.Value > 0);
        Assert.Equal(System.Math.Round(discrete.Value), discrete.Value);
        window.Close();
    }
}
