/*
 * Avalonia style set filled from its paired XAML, which the constructor loads.
 */
using Avalonia.Markup.Xaml;
namespace Material.Avalonia
{
    public class MaterialAvaloniaDark : global::Avalonia.Styling.Styles
    {
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
        public MaterialAvaloniaDark()
        {
            InitializeComponent();
        }
    }
}
