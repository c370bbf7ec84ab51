/*
 * Shows a three-row data grid twice and compares its header text colour, selected row background
 * and unselected row background with the variant's body, primary and paper brushes. The first
 * time, only the Simple data grid theme and a Material colour variant are in place. The second
 * time, the Material data grid styles are added as well. ShowGrid opens and closes its own window,
 * so each call reads a fresh grid under whatever styles are present at that moment.
 */
using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Headless.XUnit;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Media;
using Avalonia.VisualTree;
using Material.Avalonia.DataGrid;
using Xunit;

namespace Material.Avalonia.Tests;

public class DataGridTests
{
    public record Person(string Name, int Age);

    private static (Color Header, Color Selection, Color Row) ShowGrid()
    {
        var grid = new global::Avalonia.Controls.DataGrid
        {
            AutoGenerateColumns = true,
            ItemsSource = new[] { new Person("Ann", 31), new Person("Bob", 42), new Person("Cy", 27) },
        };
        var window = TestWindows.Show(grid);
        // Settling after selecting the first row lets the selection show. Single below needs
        // exactly one selected row and one named background rectangle in it.
        grid.SelectedIndex = 0;
        TestWindows.Settle();
        var header = grid.GetVisualDescendants().OfType<DataGridColumnHeader>().First(h => h.Content is "Name");
        var row = grid.GetVisualDescendants().OfType<DataGridRow>().Single(r => r.IsSelected);
        var selection = row.GetVisualDescendants().OfType<Rectangle>().Single(r => r.Name == "BackgroundRectangle");
        var unselected = grid.GetVisualDescendants().OfType<DataGridRow>().First(r => !r.IsSelected);
        var colors = (header.Foreground.BrushColor(), selection.Fill.BrushColor(), unselected.Background.BrushColor());
        window.Close();
        return colors;
    }

    [AvaloniaFact]
    public void Data_grid_takes_the_material_brushes_only_with_the_material_styles()
    {
        // The Uri given to StyleInclude is the base that Source resolves against. The Simple data
        // grid theme supplies the templates that hold the header, the rows and the background
        // rectangle read by ShowGrid.
        using var package = new AppStyles(new StyleInclude(new Uri("avares://Material.Avalonia.Tests/"))
        {
            Source = new Uri("avares://Avalonia.Controls.DataGrid/Themes/Simple.xaml"),
        });
        using var variant = new AppStyles(new MaterialAvaloniaDeepPurple());
        var body = TestWindows.ResourceColor("MaterialBodyBrush");
        var primary = TestWindows.ResourceColor("MaterialPrimaryMidBrush");
        var paper = TestWindows.ResourceColor("MaterialPaperBrush");

        var plain = ShowGrid();
        Assert.NotEqual(body, plain.Header);
        Assert.NotEqual(primary, plain.Selection);
        Assert.NotEqual(paper, plain.Row);

        // This inner scope removes the Material data grid styles right after the assertion. The
        // outer scopes are disposed at the end of the method, in reverse order.
        using (new AppStyles(new MaterialDataGridStyles()))
            Assert.Equal((body, primary, paper), ShowGrid());
    }
}
