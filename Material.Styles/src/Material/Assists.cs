using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace Material.Styles.Assists
{
    /// <summary>How far a surface stands above the one below it.</summary>
    public enum ShadowDepth
    {
        Depth0,
        Depth1,
        Depth2,
    }

    /// <summary>
    /// Gives a Border that carries a depth the shadow of that depth, darker while Darken is set.
    /// </summary>
    public static class ShadowAssist
    {
        public static readonly AttachedProperty<ShadowDepth> ShadowDepthProperty =
            AvaloniaProperty.RegisterAttached<AvaloniaObject, ShadowDepth>("ShadowDepth", typeof(ShadowAssist));

        public static readonly AttachedProperty<bool> DarkenProperty =
            AvaloniaProperty.RegisterAttached<AvaloniaObject, bool>("Darken", typeof(ShadowAssist));

        static ShadowAssist()
        {
            ShadowDepthProperty.Changed.AddClassHandler<Border>((border, _) => UpdateShadow(border));
            DarkenProperty.Changed.AddClassHandler<Border>((border, _) => UpdateShadow(border));
        }

        public static void SetShadowDepth(AvaloniaObject element, ShadowDepth value) => element.SetValue(ShadowDepthProperty, value);

        public static ShadowDepth GetShadowDepth(AvaloniaObject element) => element.GetValue(ShadowDepthProperty);

        public static bool GetDarken(AvaloniaObject element) => element.GetValue(DarkenProperty);

        private static void UpdateShadow(Border border)
        {
            // Offset and blur grow with the depth; darkening doubles the shadow's opacity.
            var alpha = GetDarken(border) ? "70" : "38";
            border.BoxShadow = GetShadowDepth(border) switch
            {
                ShadowDepth.Depth1 => BoxShadows.Parse($"0 1 3 0 #{alpha}000000"),
                ShadowDepth.Depth2 => BoxShadows.Parse($"0 3 6 0 #{alpha}000000"),
                _ => default,
            };
        }
    }

    public static class ButtonAssist
    {
        /// <summary>The brush a button template paints its hover layer with.</summary>
        public static readonly AttachedProperty<IBrush?> HoverColorProperty =
            AvaloniaProperty.RegisterAttached<AvaloniaObject, IBrush?>("HoverColor", typeof(ButtonAssist));

        /// <summary>The brush a button template paints its pressed feedback with.</summary>
        public static readonly AttachedProperty<IBrush?> ClickFeedbackColorProperty =
            AvaloniaProperty.RegisterAttached<AvaloniaObject, IBrush?>("ClickFeedbackColor", typeof(ButtonAssist));
    }
}
