/*
 * Shows a window whose DataGrid, declared in markup under the name People, is filled with three
 * fixed Person records after the markup loads.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace MaterialExample;

public partial class MainWindow : Window
{
    public record Person(string Name, int Age);

    public MainWindow()
    {
        AvaloniaXamlLoader.Load(this);
        this.FindControl<DataGrid>("People")!.ItemsSource = new[]
        {
            new Person("Ada", 36),
            new Person("Grace", 45),
            new Person("Alan", 41),
        };
    }
}
