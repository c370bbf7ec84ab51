/*
 * A Styles collection whose rules come from its paired XAML file when constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Metadata;
using Avalonia.Styling;

namespace Material.Avalonia.DataGrid;

public class MaterialDataGridStyles : Styles
{
    public MaterialDataGridStyles()
    {
        // Without this load, the collection holds no styles.
        AvaloniaXamlLoader.Load(this);
    }
}
