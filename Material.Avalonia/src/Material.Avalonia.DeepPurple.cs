/*
 * Avalonia style collection whose contents are loaded from its matching XAML when constructed.
 */
using Avalonia.Markup.Xaml;
namespace Material.Avalonia
{
    public class MaterialAvaloniaDeepPurple : global::Avalonia.Styling.Styles
    {
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
        public MaterialAvaloniaDeepPurple()
        {
            InitializeComponent();
        }
    }
}
