/*
 * Headless UI tests of the button themes. Each test installs a Material palette variant through
 * AppStyles and shows controls in a window through TestWindows. It then checks colours, shadows,
 * sizes or checked state, often on template parts fetched with Part, and closes the window.
 * Expected colours are read from the current resources through ResourceColor rather than written
 * as constants, so each check follows whichever palette the test installed.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Styling;
using Material.Styles.Assists;
using Material.Styles.Controls;
using Xunit;

namespace Material.Avalonia.Tests;

public class ButtonTests
{
    [AvaloniaFact]
    public void Flat_and_outline_classes_give_their_themes_on_the_base_template()
    {
        // The using declaration on the discard keeps AppStyles alive until the method ends and
        // then disposes it.
        using var _ = new AppStyles(new MaterialAvaloniaDeepPurple());
        var flat = new Button { Content = "Flat", Classes = { "flat", "primary" } };
        // This button carries the class Flat in a different case and is expected to get the same
        // transparent background and primary foreground as flat.
        var capitalFlat = new Button { Content = "Flat", Classes = { "Flat" } };
        var outline = new Button { Content = "Outline", Classes = { "outline" } };
        // When disabled, the outline button is expected to use the body brush as its foreground
        // rather than the primary one.
        var disabledOutline = new Button { Content = "Off", Classes = { "outline" }, IsEnabled = false };
        var window = TestWindows.Show(new StackPanel { Children = { flat, capitalFlat, outline, disabledOutline } });

        Assert.Equal(Colors.Transparent, flat.Background.BrushColor());
        Assert.Equal(TestWindows.ResourceColor("MaterialPrimaryMidBrush"), flat.Foreground.BrushColor());
        Assert.Equal(Colors.Transparent, capitalFlat.Background.BrushColor());
        Assert.Equal(TestWindows.ResourceColor("MaterialPrimaryMidBrush"), capitalFlat.Foreground.BrushColor());
        Assert.Equal(new Thickness(1), outline.BorderThickness);
        Assert.Equal(TestWindows.ResourceColor("MaterialPrimaryMidBrush"), outline.BorderBrush.BrushColor());
        Assert.Equal(TestWindows.ResourceColor("MaterialBodyBrush"), disabledOutline.Foreground.BrushColor());
        // Only the three enabled buttons are checked for zero shadow depth on their root border.
        foreach (var button in new[] { flat, capitalFlat, outline })
            Assert.Equal(ShadowDepth.Depth0, ShadowAssist.GetShadowDepth(button.Part<Border>("PART_ButtonRootBorder")));
        window.Close();
    }

    [AvaloniaFact]
    public void Floating_button_shadow_darkens_on_pointer_over_and_mini_shrinks_it()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDark());
        var floating = new FloatingButton { Content = "+" };
        var mini = new FloatingButton { Content = "+", Classes = { "Mini" } };
        var dark = new FloatingButton { Content = "+", Classes = { "Dark" } };
        var window = TestWindows.Show(new StackPanel { Children = { floating, mini, dark } });
        var root = floating.Part<Border>("PART_ButtonRootBorder");
        // The shadow is captured before any pointer move, so it can be compared with the shadow
        // after hovering.
        var resting = root.BoxShadow;
        // The button grows in from nothing when shown: the pointer can only land on it once grown.
        TestWindows.SettleUntil(() => root.Opacity == 1);

        Assert.Equal(ShadowDepth.Depth1, ShadowAssist.GetShadowDepth(root));
        Assert.NotEqual(default, resting);
        // The point 28,28 is half of the 56 height asserted below, so the move lands inside the
        // button.
        window.MouseMove(floating.TranslatePoint(new Point(28, 28), window)!.Value);
        Assert.True(ShadowAssist.GetDarken(root));
        Assert.NotEqual(resting, root.BoxShadow);
        // A default floating button is expected to be 56 high and a Mini one 40.
        Assert.Equal(56, floating.Bounds.Height);
        Assert.Equal(40, mini.Bounds.Height);
        // The Dark class pairs the dark primary with its own foreground, which an application may set apart.
        window.Resources["MaterialPrimaryDarkForegroundBrush"] = Brushes.Black;
        // No settle step comes between the resource change and this check, so the foreground must
        // follow the resource as soon as it is replaced.
        Assert.Equal(Colors.Black, dark.Foreground.BrushColor());
        window.Close();
    }

    [AvaloniaFact]
    public void Flat_toggle_button_turns_primary_when_checked()
    {
        using var _ = new AppStyles(new MaterialAvaloniaLightGreen());
        // The theme is looked up by key and set directly, not chosen through a class.
        var toggle = new ToggleButton { Content = "Toggle", Theme = (ControlTheme)Application.Current!.FindResource("FlatToggleButton")! };
        var window = TestWindows.Show(toggle);

        Assert.Equal(TestWindows.ResourceColor("MaterialBodyBrush"), toggle.Foreground.BrushColor());
        // No layout pass runs between checking and the assert, so the foreground must follow
        // IsChecked directly.
        toggle.IsChecked = true;
        Assert.Equal(TestWindows.ResourceColor("MaterialPrimaryMidBrush"), toggle.Foreground.BrushColor());
        window.Close();
    }

    [AvaloniaFact]
    public void Radio_buttons_of_a_group_leave_only_the_clicked_one_checked_with_its_dot()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDark());
        var theme = (ControlTheme)Application.Current!.FindResource("RadioButton")!;
        // All three share the group name options, so checking one of them unchecks the others.
        var radios = Enumerable.Range(0, 3).Select(index => new RadioButton { Content = $"Option {index}", GroupName = "options", Theme = theme }).ToArray();
        radios[0].IsChecked = true;
        var window = TestWindows.Show(new StackPanel { Children = { radios[0], radios[1], radios[2] } });

        // The point is 10 in from the left and vertically centred, so it falls inside the second
        // radio.
        var point = radios[1].TranslatePoint(new Point(10, radios[1].Bounds.Height / 2), window)!.Value;
        // A press followed by a release makes a click, which should leave only radios[1] checked.
        window.MouseDown(point, MouseButton.Left);
        window.MouseUp(point, MouseButton.Left);
        Assert.Equal(new bool?[] { false, true, false }, radios.Select(radio => radio.IsChecked));
        // Each PART_Dot must be visible exactly when its radio is checked.
        Assert.Equal(new[] { false, true, false }, radios.Select(radio => radio.Part<Ellipse>("PART_Dot").IsVisible));
        window.Close();
    }
}
