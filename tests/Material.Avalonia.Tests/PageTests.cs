/*
 * Checks Material page-level controls: a command bar toggle, a drawer page, a navigation page and
 * the drawn window decorations. The first three are shown in headless windows, driven through
 * properties, simulated clicks or pushes, and read through named template parts and resolved
 * brushes. The decorations test shows no window. It takes the decorations control theme from the
 * application resources, builds its template by hand and inspects the built name scope.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Chrome;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Headless;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Styling;
using Avalonia.VisualTree;
using Xunit;

namespace Material.Avalonia.Tests;

public class PageTests
{
    [AvaloniaFact]
    public void Command_bar_toggle_shows_icon_and_label_and_turns_primary_when_checked()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDeepPurple());
        var icon = new TextBlock { Text = "B" };
        var toggle = new CommandBarToggleButton { Icon = icon, Label = "Bold" };
        var window = TestWindows.Show(toggle);
        var label = toggle.Part<TextBlock>("PART_Label");

        Assert.Same(icon, toggle.Part<ContentPresenter>("PART_IconPresenter").Child);
        Assert.Equal("Bold", label.Text);
        Assert.True(label.IsEffectivelyVisible);
        toggle.IsCompact = true;
        // Compact mode hides the label itself, since its own IsVisible is read rather than its
        // effective visibility.
        Assert.False(label.IsVisible);
        // While unchecked, the toggle's foreground is the body colour. Checking it switches the
        // foreground to the primary mid colour.
        Assert.Equal(TestWindows.ResourceColor("MaterialBodyBrush"), toggle.Foreground.BrushColor());
        toggle.IsChecked = true;
        Assert.Equal(TestWindows.ResourceColor("MaterialPrimaryMidBrush"), toggle.Foreground.BrushColor());
        window.Close();
    }

    [AvaloniaFact]
    public void Drawer_page_opens_and_closes_from_its_toggle_and_from_IsOpen()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDark());
        var page = new DrawerPage { Drawer = "Menu", Content = "Page", DisplayMode = SplitViewDisplayMode.Overlay };
        var window = TestWindows.Show(page);
        var pane = page.Part<SplitView>("PART_SplitView");
        var toggle = page.Part<ToggleButton>("PART_PaneButton");

        Assert.False(pane.IsPaneOpen);
        // The toggle's centre is mapped into window coordinates because the headless mouse events
        // take window positions. A press followed by a release makes the click.
        var point = toggle.TranslatePoint(new Point(toggle.Bounds.Width / 2, toggle.Bounds.Height / 2), window)!.Value;
        window.MouseDown(point, MouseButton.Left);
        window.MouseUp(point, MouseButton.Left);
        Assert.True(pane.IsPaneOpen);
        Assert.True(page.IsOpen);
        Assert.Equal(TestWindows.ResourceColor("MaterialPaperBrush"), pane.PaneBackground.BrushColor());

        // Once the toggle was used, IsOpen still drives the pane and the toggle.
        page.IsOpen = false;
        // Clearing IsOpen closes the pane and unchecks the toggle with no settle in between, so
        // both follow IsOpen at once.
        Assert.False(pane.IsPaneOpen);
        Assert.False(toggle.IsChecked);
        page.IsOpen = true;
        Assert.True(pane.IsPaneOpen);
        Assert.True(toggle.IsChecked);
        window.Close();
    }

    [AvaloniaFact]
    public void Navigation_page_shows_the_header_and_the_back_button_after_a_push()
    {
        using var _ = new AppStyles(new MaterialAvaloniaLightGreen());
        var navigation = new NavigationPage();
        var window = TestWindows.Show(navigation);
        // The push is not awaited. Settling afterwards lets it finish before the header is read.
        navigation.PushAsync(new ContentPage { Header = "Home", Content = "home" });
        TestWindows.Settle();
        var back = navigation.Part<Button>("PART_BackButton");

        Assert.Equal("Home", navigation.Part<ContentPresenter>("PART_Header").Content);
        // With one page on the stack there is nothing to go back to, so the back button stays
        // hidden.
        Assert.False(back.IsVisible);
        var details = new ContentPage { Header = "Details", Content = "details" };
        navigation.PushAsync(details);
        // The second push may run a page transition, so the header is polled until it reads
        // Details.
        TestWindows.SettleUntil(() => navigation.Part<ContentPresenter>("PART_Header").Content is "Details");
        Assert.Equal("Details", navigation.Part<ContentPresenter>("PART_Header").Content);
        Assert.True(back.IsVisible);
        var bar = navigation.Part<Control>("PART_NavigationBar");
        // The pushed page's top-left corner, mapped into the navigation page, lies at or below the
        // bar's bottom edge, so the bar does not cover the content.
        Assert.True(details.TranslatePoint(default, navigation)!.Value.Y >= bar.Bounds.Bottom);
        window.Close();
    }

    [AvaloniaFact]
    public void Drawn_decorations_build_caption_buttons_and_a_title_bar_to_move_the_window()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDark());
        var theme = Assert.IsType<ControlTheme>(Application.Current!.FindResource(typeof(WindowDrawnDecorations)));
        // Single fails unless exactly one setter of the theme holds a decorations template.
        var template = theme.Setters.OfType<Setter>().Select(setter => setter.Value).OfType<WindowDrawnDecorationsTemplate>().Single();
        var built = template.Build();
        // RoleOf reads the decoration role attached to a named element of the built template.
        WindowDecorationsElementRole RoleOf(string name) =>
            WindowDecorationProperties.GetElementRole((Control)built.NameScope.Find(name)!);

        Assert.Equal(WindowDecorationsElementRole.CloseButton, RoleOf("PART_CloseButton"));
        Assert.Equal(WindowDecorationsElementRole.MinimizeButton, RoleOf("PART_MinimizeButton"));
        Assert.Equal(WindowDecorationsElementRole.MaximizeButton, RoleOf("PART_MaximizeButton"));
        Assert.Equal(WindowDecorationsElementRole.FullScreenButton, RoleOf("PART_FullScreenButton"));
        Assert.Equal(WindowDecorationsElementRole.TitleBar, RoleOf("PART_TitleBar"));
        // The close button must use the very resource instance stored under the caption button
        // key.
        Assert.Same(Application.Current!.FindResource("MaterialDrawnCaptionButton"), ((Button)built.NameScope.Find("PART_CloseButton")!).Theme);
    }
}
