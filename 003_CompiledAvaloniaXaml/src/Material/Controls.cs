using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;

namespace Material.Styles.Controls
{
    public class Badge : ContentControl { }

    public class Badged : ContentControl { }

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

    public class NavigationDrawer : ContentControl { }

    public class Clock : TemplatedControl { }

    public class CircleClockPicker : TemplatedControl { }

    public class CircleClockPickerCell : ContentControl { }
}
