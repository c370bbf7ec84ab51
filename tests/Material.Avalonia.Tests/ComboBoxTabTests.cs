/*
 * Headless tests of the combo box, tab and separator themes. Each test installs a palette variant,
 * shows controls in a window, and checks template parts, theme identities and bounds. The combo
 * box test moves through focus, opening, selection and closing in that order, since each watermark
 * and underline check depends on the state the step before left behind.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Material.Styles.Controls;
using Xunit;

namespace Material.Avalonia.Tests;

public class ComboBoxTabTests
{
    /// <summary>
    /// Looks keys up in the application's resources, so a control's theme can be compared by
    /// identity with Assert.Same.
    /// </summary>
    private static object? Resource(string key) => Application.Current!.FindResource(key);

    [AvaloniaFact]
    public void Combo_box_opens_its_items_shows_the_choice_and_floats_its_placeholder()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDark());
        var combo = new ComboBox { PlaceholderText = "Pick one", ItemsSource = new[] { "One", "Two", "Three" } };
        var window = TestWindows.Show(new StackPanel { Children = { combo, new Button { Content = "elsewhere" } } });
        var watermark = combo.Part<TextBlock>("floatingWatermark");
        var underline = combo.Part<MaterialUnderline>("Underline");
        // This is the watermark margin before opening. It is expected to change while the popup is
        // open and return once the popup closes with a choice made.
        var resting = watermark.Margin;

        Assert.False(underline.IsActive);
        combo.Focus();
        Assert.True(underline.IsActive);
        combo.IsDropDownOpen = true;
        TestWindows.Settle();
        var popup = combo.Part<Popup>("PART_Popup");
        Assert.True(popup.IsOpen);
        // The popup's child must be at least as wide as the combo box and start at the same screen
        // x.
        Assert.True(popup.Child!.Bounds.Width >= combo.Bounds.Width);
        Assert.Equal(combo.PointToScreen(default).X, popup.Child.PointToScreen(default).X);
        // Each of the indices 0 to 2 must yield a ComboBoxItem container, one per item of the
        // source.
        Assert.Equal(3, Enumerable.Range(0, 3).Count(index => combo.ContainerFromIndex(index) is ComboBoxItem));
        Assert.NotEqual(resting, watermark.Margin);

        combo.SelectedIndex = 1;
        combo.IsDropDownOpen = false;
        TestWindows.Settle();
        Assert.Equal(resting, watermark.Margin);
        // After index 1 is chosen, the selection presenter holds Two, and with a choice made the
        // watermark is hidden.
        Assert.Equal("Two", combo.Part<ContentPresenter>("PART_SelectionBoxPresenter").Content);
        Assert.False(watermark.IsVisible);
        window.Close();
    }

    [AvaloniaFact]
    public void Tabs_scroll_their_strip_and_show_the_pipe_of_the_selected_one()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDeepPurple());
        var first = new TabItem { Header = "First", Content = "one" };
        var second = new TabItem { Header = "Second", Content = "two" };
        // The scrollable class is expected to swap in the ScrollableTabControl theme.
        var tabs = new TabControl { Classes = { "scrollable" }, Items = { first, second } };
        var left = new TabItem { Header = "Left" };
        // A left-docked tab control checks the pipe's vertical form.
        var side = new TabControl { TabStripPlacement = Dock.Left, Items = { left } };
        var window = TestWindows.Show(new StackPanel { Children = { tabs, side } });

        Assert.Same(Resource("ScrollableTabControl"), tabs.Theme);
        var strip = tabs.Part<ScrollViewer>("PART_ScrollViewer");
        Assert.Same(Resource("TabControlScroller"), strip.Theme);
        // The first tab sits inside the scroll viewer, so the strip scrolls its tabs.
        Assert.Contains(strip, first.GetVisualAncestors());
        Assert.True(first.Part<ContentPresenter>("PART_SelectedPipe").IsVisible);
        Assert.False(second.Part<ContentPresenter>("PART_SelectedPipe").IsVisible);
        // Changing SelectedIndex must move the pipe with no settle step in between.
        tabs.SelectedIndex = 1;
        Assert.False(first.Part<ContentPresenter>("PART_SelectedPipe").IsVisible);
        Assert.True(second.Part<ContentPresenter>("PART_SelectedPipe").IsVisible);

        var sidePipe = left.Part<ContentPresenter>("PART_SelectedPipe");
        // Assert.IsType both checks the pipe's child and returns it typed as a Border.
        var indicator = Assert.IsType<Border>(sidePipe.Child);
        // The side pipe is expected to be 2 wide and taller than it is wide.
        Assert.Equal(2, indicator.Bounds.Width);
        Assert.True(indicator.Bounds.Height > indicator.Bounds.Width);
        window.Close();
    }

    [AvaloniaFact]
    public void Separator_classes_give_their_themes()
    {
        using var _ = new AppStyles(new MaterialAvaloniaLightGreen());
        // Class names select themes: middle selects MiddleSeparator and Vertical selects
        // VerticalSeparator, which is expected to be 1 wide.
        var middle = new Separator { Classes = { "middle" } };
        var vertical = new Separator { Classes = { "Vertical" } };
        var window = TestWindows.Show(new StackPanel { Children = { middle, vertical } });

        Assert.Same(Resource("MiddleSeparator"), middle.Theme);
        Assert.Same(Resource("VerticalSeparator"), vertical.Theme);
        Assert.Equal(1, vertical.Bounds.Width);
        window.Close();
    }
}
