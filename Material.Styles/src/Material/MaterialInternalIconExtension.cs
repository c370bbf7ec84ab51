using System;

namespace Material.Styles.Controls.Extensions
{
    /// <summary>Markup extension giving a square <see cref="MaterialInternalIcon"/> of one kind.</summary>
    public class MaterialInternalIconExtension
    {
        public string? Kind { get; set; }

        public double Size { get; set; } = 24;

        public object ProvideValue(IServiceProvider serviceProvider) =>
            new MaterialInternalIcon { Kind = Kind, Width = Size, Height = Size };
    }
}
