/*
 * Shows Material controls in headless windows and checks them through named template parts, which
 * are found among their visual descendants, and through the text they show. Each test adds one
 * colour variant to the application styles for its length, shows its controls and reads parts and
 * resolved brushes. Some tests then change a property, read again and close the window. Shows
 * counts text as shown only when a text block holds it and is effectively visible, so text under a
 * hidden ancestor does not count.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.VisualTree;
using Material.Styles.Controls;
using Xunit;

namespace Material.Avalonia.Tests;

public class MaterialControlTests
{
    private static bool Shows(Visual control, string text) =>
        control.GetVisualDescendants().OfType<TextBlock>().Any(block => block.Text == text && block.IsEffectivelyVisible);

    [AvaloniaFact]
    public void Controls_take_their_type_themes_and_show_their_content()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDeepPurple());
        var card = new Card { Content = "In a card" };
        var zone = new ColorZone { Content = "In a zone" };
        var badge = new Badge { Content = "7" };
        var expander = new ContentExpandControl { Content = "Clipped" };
        var cell = new CircleClockPickerCell { Content = "12" };
        var clock = new Clock();
        var window = TestWindows.Show(new StackPanel { Children = { card, zone, badge, expander, cell, clock } });

        Assert.True(Shows(card, "In a card"));
        // A default BoxShadows value means no shadow, so any shadow on the root border passes.
        Assert.NotEqual(default, card.Part<Border>("PART_RootBorder").BoxShadow);
        Assert.True(Shows(zone, "In a zone"));
        // Colours are compared rather than brush instances, with the primary mid colour resolved
        // from the variant in place.
        Assert.Equal(TestWindows.ResourceColor("MaterialPrimaryMidBrush"), zone.Part<Border>("PART_RootBorder").Background.BrushColor());
        Assert.True(Shows(badge, "7"));
        Assert.Equal(TestWindows.ResourceColor("MaterialSecondaryMidBrush"), badge.Background.BrushColor());
        Assert.True(Shows(expander, "Clipped"));
        // Because the content presenter clips to its bounds, content larger than the expanded area
        // is cut off.
        Assert.True(expander.Part<ContentPresenter>("PART_ContentPresenter").ClipToBounds);
        Assert.True(Shows(cell, "12"));
        // The face is searched for inside the picker part's own descendants, so the picker
        // template must hold it.
        Assert.NotNull(clock.Part<CircleClockPicker>("PART_Picker").Part<global::Avalonia.Controls.Shapes.Ellipse>("PART_Face"));
        // The test sets no text on these buttons, so the AM and PM texts come from the clock's
        // theme.
        Assert.True(Shows(clock.Part<RadioButton>("PART_AmButton"), "AM"));
        Assert.True(Shows(clock.Part<RadioButton>("PART_PmButton"), "PM"));
        window.Close();
    }

    [AvaloniaFact]
    public void Badged_shows_its_badge_only_while_one_is_set()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDark());
        var badged = new Badged { Content = "Inbox" };
        var window = TestWindows.Show(badged);
        var badge = badged.Part<Badge>("PART_Badge");

        Assert.True(Shows(badged, "Inbox"));
        // With no badge set, the badge part exists in the template but is hidden.
        Assert.False(badge.IsVisible);
        badged.Badge = "3";
        // Settle runs pending dispatcher jobs and a render tick after the change. Clearing the
        // badge below is checked without one.
        TestWindows.Settle();
        Assert.True(badge.IsVisible);
        Assert.True(Shows(badge, "3"));
        Assert.False(badged.ClipToBounds); // the badge stands over the content's corner
        badged.Badge = null;
        Assert.False(badge.IsVisible);
        window.Close();
    }

    [AvaloniaFact]
    public void Underline_shows_its_active_line_only_while_active()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDark());
        var underline = new MaterialUnderline();
        var window = TestWindows.Show(underline);
        var activeLine = underline.Part<Border>("PART_ActiveLine");

        Assert.True(underline.Part<Border>("PART_Line").IsVisible);
        Assert.False(activeLine.IsVisible);
        underline.IsActive = true;
        Assert.True(activeLine.IsVisible);
        underline.IsActive = false;
        Assert.False(activeLine.IsVisible);
        window.Close();
    }

    [AvaloniaFact]
    public void Drawers_sit_beyond_their_side_until_opened()
    {
        using var _ = new AppStyles(new MaterialAvaloniaLightGreen());
        var drawer = new NavigationDrawer { Content = "Page", LeftDrawerContent = "Left", RightDrawerContent = "Right" };
        var window = TestWindows.Show(drawer);
        var left = drawer.Part<Border>("PART_LeftDrawer");
        var right = drawer.Part<Border>("PART_RightDrawer");

        // When closed, each drawer's margin is minus its width on its outer side, which pushes it
        // fully outside the control. For example, a 200-wide left drawer gets Margin(-200, 0, 0,
        // 0) and ends at x = 0.
        Assert.Equal(new Thickness(-left.Width, 0, 0, 0), left.Margin);
        Assert.Equal(new Thickness(0, 0, -right.Width, 0), right.Margin);
        Assert.True(left.Bounds.Right <= 0);
        Assert.True(right.Bounds.Left >= drawer.Bounds.Width);

        drawer.LeftDrawerOpened = true;
        drawer.RightDrawerOpened = true;
        // Opening animates the margins back to zero on the clock, so the test polls for up to two
        // seconds instead of settling once.
        TestWindows.SettleUntil(() => left.Margin == default && right.Margin == default);
        Assert.Equal(default, left.Margin);
        Assert.Equal(default, right.Margin);
        Assert.Equal(0, left.Bounds.Left);
        Assert.True(Shows(left, "Left"));
        window.Close();
    }
}
