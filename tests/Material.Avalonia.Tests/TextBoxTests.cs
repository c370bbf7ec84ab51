/*
 * Checks the Material text box: its context menu items with their enabled, visible and gesture
 * state, the themes and inner buttons its classes give, the outline's cut-out for the floating
 * label, and the internal icon control. Menu items are found by name among a flyout's items. Each
 * flyout is shown at the text box and settled before it is read, and hidden again before the
 * window closes. Each test then changes the text, selection or read-only flag and reads the state
 * again.
 */
using System.Globalization;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data.Converters;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Styling;
using Material.Styles.Controls;
using Xunit;

namespace Material.Avalonia.Tests;

public class TextBoxTests
{
    private static MenuItem Item(MenuFlyout flyout, string name) => flyout.Items.OfType<MenuItem>().Single(item => item.Name == name);

    private static object? Resource(object key) => Application.Current!.FindResource(key);

    [AvaloniaFact]
    public void Menu_items_follow_what_the_text_box_can_do()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDark());
        var textBox = new TextBox { Text = "hello world" };
        var window = TestWindows.Show(textBox);
        // The item lookups below need the text box's context flyout to be a MenuFlyout, and the
        // type check fails otherwise.
        var menu = Assert.IsType<MenuFlyout>(textBox.ContextFlyout);
        menu.ShowAt(textBox);
        TestWindows.Settle();
        var cut = Item(menu, "TextBoxMenuFlyoutCutItem");
        var copy = Item(menu, "TextBoxMenuFlyoutCopyItem");
        var paste = Item(menu, "TextBoxMenuFlyoutPasteItem");
        var selectAll = Item(menu, "TextBoxMenuFlyoutSelectAllItem");

        Assert.Equal(new Size(24, 24), cut.Part<Control>("PART_IconPresenter").Bounds.Size);
        // With nothing selected, cut and copy are disabled. Paste follows the text box's own
        // CanPaste rather than a fixed value, and select all is enabled because there is text.
        Assert.False(cut.IsEnabled);
        Assert.False(copy.IsEnabled);
        Assert.Equal(textBox.CanPaste, paste.IsEnabled);
        Assert.True(selectAll.IsEnabled);
        // Making the box read-only disables paste at once. It is made editable again for the rest
        // of the test.
        textBox.IsReadOnly = true;
        Assert.False(paste.IsEnabled);
        textBox.IsReadOnly = false;

        // Running select all through the item's command selects all 11 characters of the text,
        // which enables cut and copy. Cutting then empties the box.
        selectAll.Command!.Execute(null);
        Assert.Equal(11, textBox.SelectionEnd - textBox.SelectionStart);
        Assert.True(cut.IsEnabled);
        Assert.True(copy.IsEnabled);
        cut.Command!.Execute(null);
        TestWindows.Settle();
        // Null and empty text count alike after the cut.
        Assert.Equal("", textBox.Text ?? "");
        menu.Hide();
        window.Close();
    }

    [AvaloniaFact]
    public void Menu_items_show_the_platform_gestures()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDeepPurple());
        var textBox = new TextBox();
        var window = TestWindows.Show(textBox);
        var menu = (MenuFlyout)textBox.ContextFlyout!;
        menu.ShowAt(textBox);
        TestWindows.Settle();
        // The expected gestures are the first entry of each list in the platform hotkey
        // configuration.
        var hotkeys = Application.Current!.PlatformSettings!.HotkeyConfiguration;

        Assert.Equal(hotkeys.Cut[0], Item(menu, "TextBoxMenuFlyoutCutItem").InputGesture);
        Assert.Equal(hotkeys.Copy[0], Item(menu, "TextBoxMenuFlyoutCopyItem").InputGesture);
        Assert.Equal(hotkeys.Paste[0], Item(menu, "TextBoxMenuFlyoutPasteItem").InputGesture);
        Assert.Equal(hotkeys.SelectAll[0], Item(menu, "TextBoxMenuFlyoutSelectAllItem").InputGesture);
        var converter = (IValueConverter)Resource("GetPlatformHotkeyConfig")!;
        // For the name undo, the hotkey converter returns null instead of a gesture.
        Assert.Null(converter.Convert(null, typeof(KeyGesture), "undo", CultureInfo.InvariantCulture));
        menu.Hide();
        window.Close();
    }

    [AvaloniaFact]
    public void Horizontal_menu_hides_cut_and_copy_until_text_is_selected()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDark());
        var textBox = new TextBox { Text = "hello" };
        var window = TestWindows.Show(textBox);
        // The horizontal menu is a shared resource, not the text box's context flyout, so it is
        // shown at the text box by hand.
        var menu = (MenuFlyout)Resource("HorizontalTextBoxMenuFlyout")!;
        menu.ShowAt(textBox);
        TestWindows.Settle();
        var cut = Item(menu, "HorizontalTextBoxContextFlyoutCutItem");
        var copy = Item(menu, "HorizontalTextBoxContextFlyoutCopyItem");

        // Without a selection, cut and copy are hidden rather than only disabled, while select all
        // stays visible. Selecting everything shows them with no settle needed.
        Assert.False(cut.IsVisible);
        Assert.False(copy.IsVisible);
        Assert.True(Item(menu, "HorizontalTextBoxMenuFlyoutSelectAllItem").IsVisible);
        textBox.SelectAll();
        Assert.True(cut.IsVisible);
        Assert.True(copy.IsVisible);
        menu.Hide();
        window.Close();
    }

    [AvaloniaFact]
    public void Classes_give_the_text_box_themes_and_buttons()
    {
        using var _ = new AppStyles(new MaterialAvaloniaLightGreen());
        var filled = new TextBox { Classes = { "filled", "clearButton" }, Text = "some text" };
        var outline = new TextBox { Classes = { "outline" }, PlaceholderText = "Name", Text = "Ann" };
        var solo = new TextBox { Classes = { "solo" } };
        var password = new TextBox { Classes = { "revealPasswordButton" }, PasswordChar = '*', Text = "secret" };
        var window = TestWindows.Show(new StackPanel { Children = { filled, outline, solo, password } });

        Assert.Same(Resource("FilledTextBox"), filled.Theme);
        Assert.Same(Resource("OutlineTextBox"), outline.Theme);
        Assert.Same(Resource("SoloTextBox"), solo.Theme);
        // The implicit theme for the TextBox type is based on the MaterialTextBox resource
        // instance.
        Assert.Same(Resource("MaterialTextBox"), Assert.IsType<ControlTheme>(Resource(typeof(TextBox))).BasedOn);

        // The outline breaks where the floating label sits, and only while it shows.
        var label = outline.Part<TextBlock>("PART_FloatingLabel");
        var outlineBorder = outline.Part<Border>("PART_OutlineBorder");
        // Exclude mode subtracts the second rectangle from the first, which spans the whole
        // border. The hole must contain the label and be wider than it, leaving a gap beside the
        // text.
        var hollow = Assert.IsType<CombinedGeometry>(outlineBorder.Clip);
        Assert.Equal(GeometryCombineMode.Exclude, hollow.GeometryCombineMode);
        Assert.Equal(outlineBorder.Bounds.Size, Assert.IsType<RectangleGeometry>(hollow.Geometry1).Rect.Size);
        var hole = Assert.IsType<RectangleGeometry>(hollow.Geometry2).Rect;
        Assert.True(hole.Contains(label.Bounds) && hole.Width > label.Bounds.Width);
        outline.Text = "";
        // Emptying the text brings the label down, and the clip turns into a plain rectangle with
        // no hole.
        Assert.IsType<RectangleGeometry>(outlineBorder.Clip);

        filled.Focus();
        Assert.True(filled.Part<MaterialUnderline>("PART_Underline").IsActive);
        // The clearButton and revealPasswordButton classes each place a button in
        // InnerRightContent. The clear button's command empties the text.
        var clear = Assert.IsType<Button>(filled.InnerRightContent);
        clear.Command!.Execute(null);
        Assert.True(string.IsNullOrEmpty(filled.Text));

        var reveal = Assert.IsType<ToggleButton>(password.InnerRightContent);
        // The reveal button and RevealPassword follow each other both ways: checking the button
        // sets the property, and clearing the property unchecks the button.
        reveal.IsChecked = true;
        Assert.True(password.RevealPassword);
        password.RevealPassword = false;
        Assert.False(reveal.IsChecked);
        window.Close();
    }

    [AvaloniaFact]
    public void Internal_icon_draws_its_kind_and_nothing_for_an_unknown_one()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDark());
        var copy = new MaterialInternalIcon { Kind = "MaterialContentCopy" };
        var unknown = new MaterialInternalIcon { Kind = "NoSuchIcon" };
        var window = TestWindows.Show(new StackPanel { Children = { copy, unknown } });

        // A known kind gets path data and a height of 24. An unknown kind leaves the path without
        // data and raises no error.
        Assert.NotNull(copy.Part<Path>("PART_Path").Data);
        Assert.Equal(24, copy.Bounds.Height);
        Assert.Null(unknown.Part<Path>("PART_Path").Data);
        window.Close();
    }
}
