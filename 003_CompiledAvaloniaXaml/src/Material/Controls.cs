using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;

namespace Material.Styles.Controls
{
    public class Badge : ContentControl { }

    /// <summary>Content with a badge at its top right, shown while <see cref="Badge"/> is set.</summary>
    public class Badged : ContentControl
    {
        public static readonly StyledProperty<object?> BadgeProperty =
            AvaloniaProperty.Register<Badged, object?>(nameof(Badge));

        public object? Badge
        {
            get => GetValue(BadgeProperty);
            set => SetValue(BadgeProperty, value);
        }
    }

    public class Card : ContentControl { }

    public class ColorZone : ContentControl { }

    public class ContentExpandControl : ContentControl { }

    public class FloatingButton : Button
    {
        public static readonly StyledProperty<bool> IsExtendedProperty =
            AvaloniaProperty.Register<FloatingButton, bool>(nameof(IsExtended));

        public bool IsExtended
        {
            get => GetValue(IsExtendedProperty);
            set => SetValue(IsExtendedProperty, value);
        }
    }

    public class MaterialUnderline : TemplatedControl
    {
        public static readonly StyledProperty<bool> IsActiveProperty =
            AvaloniaProperty.Register<MaterialUnderline, bool>(nameof(IsActive));

        public bool IsActive
        {
            get => GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }
    }

    public class MaterialInternalIcon : TemplatedControl
    {
        public static readonly StyledProperty<string?> KindProperty =
            AvaloniaProperty.Register<MaterialInternalIcon, string?>(nameof(Kind));

        public string? Kind
        {
            get => GetValue(KindProperty);
            set => SetValue(KindProperty, value);
        }
    }

    /// <summary>Content with a drawer at each side, each slid in while it is opened.</summary>
    public class NavigationDrawer : ContentControl
    {
        public static readonly StyledProperty<object?> LeftDrawerContentProperty =
            AvaloniaProperty.Register<NavigationDrawer, object?>(nameof(LeftDrawerContent));

        public static readonly StyledProperty<bool> LeftDrawerOpenedProperty =
            AvaloniaProperty.Register<NavigationDrawer, bool>(nameof(LeftDrawerOpened));

        public static readonly StyledProperty<object?> RightDrawerContentProperty =
            AvaloniaProperty.Register<NavigationDrawer, object?>(nameof(RightDrawerContent));

        public static readonly StyledProperty<bool> RightDrawerOpenedProperty =
            AvaloniaProperty.Register<NavigationDrawer, bool>(nameof(RightDrawerOpened));

        public object? LeftDrawerContent
        {
            get => GetValue(LeftDrawerContentProperty);
            set => SetValue(LeftDrawerContentProperty, value);
        }

        public bool LeftDrawerOpened
        {
            get => GetValue(LeftDrawerOpenedProperty);
            set => SetValue(LeftDrawerOpenedProperty, value);
        }

        public object? RightDrawerContent
        {
            get => GetValue(RightDrawerContentProperty);
            set => SetValue(RightDrawerContentProperty, value);
        }

        public bool RightDrawerOpened
        {
            get => GetValue(RightDrawerOpenedProperty);
            set => SetValue(RightDrawerOpenedProperty, value);
        }
    }

    public class Clock : TemplatedControl { }

    public class CircleClockPicker : TemplatedControl { }

    public class CircleClockPickerCell : ContentControl { }
}
