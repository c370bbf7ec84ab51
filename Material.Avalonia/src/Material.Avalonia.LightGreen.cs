/*
 * Avalonia Styles subclass; constructing it loads the styles from its companion XAML via
 * AvaloniaXamlLoader.
 */
using Avalonia.Markup.Xaml;
namespace Material.Avalonia
{
    public class MaterialAvaloniaLightGreen : global::Avalonia.Styling.Styles
    {
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
        public MaterialAvaloniaLightGreen()
        {
            InitializeComponent();
        }
    }
}
