using Avalonia;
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

    public static class ShadowAssist
    {
        public static readonly AttachedProperty<ShadowDepth> ShadowDepthProperty =
            AvaloniaProperty.RegisterAttached<AvaloniaObject, ShadowDepth>("ShadowDepth", typeof(ShadowAssist));

        public static readonly AttachedProperty<bool> DarkenProperty =
            AvaloniaProperty.RegisterAttached<AvaloniaObject, bool>("Darken", typeof(ShadowAssist));

        public static void SetShadowDepth(AvaloniaObject element, ShadowDepth value) => element.SetValue(ShadowDepthProperty, value);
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
