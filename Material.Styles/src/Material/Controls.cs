/*
 * Declares the library's controls as plain Avalonia control types, most with a few styled
 * properties, and holds no drawing code of its own. Their look comes from the ControlThemes and
 * templates built in MaterialControls.cs, which bind template parts to these properties. For
 * example, Badged.Badge both fills the badge and, through a not-null converter, makes it visible.
 * The NavigationDrawer's open flags feed a margin converter there. MaterialInternalIcon alone
 * carries logic, turning a kind string into a Geometry.
 */
using System.Collections.Generic;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Media;

namespace Material.Styles.Controls
{
    /// <summary>
    /// Has no members; only its theme gives it a look, and Badged's template uses it as its
    /// PART_Badge.
    /// </summary>
    public class Badge : ContentControl { }

    /// <summary>Content with a badge at its top right, shown while <see cref="Badge"/> is set.</summary>
    public class Badged : ContentControl
    {
        /// <summary>
        /// Registered under the name "Badge". A null value hides the badge part, because the Badged
        /// template binds its IsVisible through ObjectConverters.IsNotNull.
        /// </summary>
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

    /// <summary>
    /// IsExtended defaults to false, like any bool styled property with no default given.
    /// </summary>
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
        /// <summary>
        /// While true, the underline themes show PART_ActiveLine, the thicker line painted with
        /// BorderBrush; while false that part stays hidden.
        /// </summary>
        public static readonly StyledProperty<bool> IsActiveProperty =
            AvaloniaProperty.Register<MaterialUnderline, bool>(nameof(IsActive));

        public bool IsActive
        {
            get => GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }
    }

    /// <summary>A small icon of the library's own, drawn from the geometry of its kind.</summary>
    public class MaterialInternalIcon : TemplatedControl
    {
        /// <summary>
        /// Keys are kind names and values are path markup strings that Geometry.Parse reads. A kind
        /// missing from this table yields no geometry.
        /// </summary>
        private static readonly Dictionary<string, string> Paths = new()
        {
            // Scissors: two rings and the crossed blades.
            ["MaterialContentCut"] = "M6,16 A3,3 0 1 0 6,22 A3,3 0 1 0 6,16 Z M18,16 A3,3 0 1 0 18,22 A3,3 0 1 0 18,16 Z M7,15 L17,2 L18,3 L8,16 Z M17,15 L7,2 L6,3 L16,16 Z",
            // Two overlapping sheets.
            ["MaterialContentCopy"] = "M4,4 H14 V16 H4 Z M8,8 H18 V20 H8 Z",
            // A board with its clip.
            ["MaterialContentPaste"] = "M5,4 H19 V22 H5 Z M9,2 H15 V6 H9 Z",
            // A square of dashes.
            ["MaterialSelectAll"] = "M3,3 H7 V7 H3 Z M10,3 H14 V7 H10 Z M17,3 H21 V7 H17 Z M3,10 H7 V14 H3 Z M17,10 H21 V14 H17 Z M3,17 H7 V21 H3 Z M10,17 H14 V21 H10 Z M17,17 H21 V21 H17 Z",
        };

        /// <summary>The geometry of a kind; none for a kind the library does not draw.</summary>
        public static Geometry? GeometryOf(string? kind) =>
            kind != null && Paths.TryGetValue(kind, out var path) ? Geometry.Parse(path) : null;

        /// <summary>
        /// Kind is the key looked up in Paths. Null or an unknown kind makes GeometryOf return null
        /// rather than throw, because the lookup uses TryGetValue. Each GeometryOf call parses a
        /// new Geometry.
        /// </summary>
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
        /// <summary>
        /// The drawer template shows this value through a ContentPresenter inside PART_LeftDrawer.
        /// </summary>
        public static readonly StyledProperty<object?> LeftDrawerContentProperty =
            AvaloniaProperty.Register<NavigationDrawer, object?>(nameof(LeftDrawerContent));

        /// <summary>
        /// Feeds the drawer's margin converter. False shifts the drawer by its own width past the
        /// left edge, and true gives a zero margin, so the drawer slides in through the margin
        /// transition.
        /// </summary>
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

    /// <summary>
    /// Its template docks the AM and PM radio buttons at the right and fills the rest with a
    /// CircleClockPicker named PART_Picker.
    /// </summary>
    public class Clock : TemplatedControl { }

    public class CircleClockPicker : TemplatedControl { }

    public class CircleClockPickerCell : ContentControl { }
}
