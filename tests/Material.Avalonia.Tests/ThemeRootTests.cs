/*
 * Checks resources shared by the theme roots: the base brushes of each colour variant, the older
 * brush keys, and the type scale text classes. ColorOf accepts either a colour or a solid colour
 * brush, so colour keys and brush keys compare directly, and it fails the test for anything else.
 * BaseBrushes adds a variant only for the length of one call, so each variant is read on its own.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.Styling;
using Xunit;

namespace Material.Avalonia.Tests;

public class ThemeRootTests
{
    private static Color ColorOf(string key) =>
        Application.Current!.FindResource(key) switch
        {
            Color color => color,
            ISolidColorBrush brush => brush.Color,
            var other => throw new Xunit.Sdk.XunitException($"{key} gave {other}"),
        };

    private static (Color Body, Color Paper) BaseBrushes(IStyle variant)
    {
        using var _ = new AppStyles(variant);
        // Each base brush must carry the same colour as its matching colour resource.
        Assert.Equal(ColorOf("MaterialBodyColor"), ColorOf("MaterialBodyBrush"));
        Assert.Equal(ColorOf("MaterialPaperColor"), ColorOf("MaterialPaperBrush"));
        return (ColorOf("MaterialBodyBrush"), ColorOf("MaterialPaperBrush"));
    }

    [AvaloniaFact]
    public void Each_variant_makes_its_brushes_from_its_own_palette()
    {
        var dark = BaseBrushes(new MaterialAvaloniaDark());
        var deepPurple = BaseBrushes(new MaterialAvaloniaDeepPurple());
        var lightGreen = BaseBrushes(new MaterialAvaloniaLightGreen());

        Assert.NotEqual(dark.Paper, deepPurple.Paper);
        Assert.NotEqual(dark.Body, deepPurple.Body);
        // The two light variants share their body and paper colours, and both differ from the dark
        // one.
        Assert.Equal(deepPurple, lightGreen);
    }

    [AvaloniaFact]
    public void Old_brush_names_give_the_material_brushes()
    {
        using var _ = new AppStyles(new MaterialAvaloniaDeepPurple());

        Assert.Equal(ColorOf("MaterialPrimaryMidBrush"), ColorOf("PrimaryHueMidBrush"));
        Assert.Equal(ColorOf("MaterialPaperBrush"), ColorOf("MaterialDesignPaper"));
    }

    [AvaloniaFact]
    public void Type_scale_classes_set_the_text_block_theme()
    {
        using var _ = new AppStyles(new MaterialAvaloniaLightGreen());
        var headline = new TextBlock { Text = "Title", Classes = { "Headline6" } };
        // Both Headline6 and headline6 must give size 20, so the class is matched in either case.
        var lowerCase = new TextBlock { Text = "Title", Classes = { "headline6" } };
        var plain = new TextBlock { Text = "Text" };
        var window = new Window { Content = new StackPanel { Children = { headline, lowerCase, plain } } };
        window.Show();

        Assert.Equal(20, headline.FontSize);
        Assert.Equal(FontWeight.Medium, headline.FontWeight);
        Assert.Equal(20, lowerCase.FontSize);
        // A text block with no class takes the window's font size, which is not 20.
        Assert.Equal(window.FontSize, plain.FontSize);
        Assert.NotEqual(20, plain.FontSize);
        window.Close();
    }
}
