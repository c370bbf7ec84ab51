/*
 * Builds the control theme for CommandBarToggleButton: base setters for colour, size and padding,
 * a template whose content comes from BuildTemplateContent, and a series of styles. Those styles
 * respond to pointer, press, focus, checked and disabled states and to the IsCompact,
 * LabelPosition and IsInOverflow properties. Most of them reach into the applied template by part
 * name (PART_StateLayer, PART_Label, PART_LayoutRoot, PART_IconPresenter), so they only take
 * effect when the template holds elements of those names and types. Brushes go through
 * DynamicResource, and when several styles match, the one added later wins, so the order of the
 * additions decides the combined result.
 */
using System;
using Avalonia;
using Avalonia.Animation;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml;

public partial class ComboBoxThemes
{
    private partial class CommandBarToggleButtonThemeBuilder
    {
        /// <summary>
        /// Returns a new ControlTheme on each call, passing serviceProvider to every dynamic
        /// resource and to the deferred template.
        /// </summary>
        public static unsafe object BuildToggleButtonTheme(IServiceProvider serviceProvider)
        {
            var theme = new ControlTheme();
            theme.TargetType = typeof(CommandBarToggleButton);
            // The background is transparent, not null: hit testing still sees a brush, so the
            // whole button area takes pointer input.
            theme.Add(new Setter{Property = TemplatedControl.BackgroundProperty, Value = new ImmutableSolidColorBrush(Colors.Transparent)});
            theme.Add(new Setter{Property = TemplatedControl.BorderBrushProperty, Value = new ImmutableSolidColorBrush(Colors.Transparent)});
            theme.Add(new Setter{Property = TemplatedControl.BorderThicknessProperty, Value = new Thickness(0d, 0d, 0d, 0d)});
            theme.Add(new Setter{Property = TemplatedControl.CornerRadiusProperty, Value = new CornerRadius(4d, 4d, 4d, 4d)});
            // Body brush for normal text; the :checked style below swaps it for the primary brush
            // while the button is checked.
            theme.Add(new Setter{Property = TemplatedControl.ForegroundProperty, Value = DynamicResource(serviceProvider, "MaterialBodyBrush")});
            theme.Add(new Setter{Property = TemplatedControl.PaddingProperty, Value = new Thickness(4d, 4d, 4d, 4d)});
            // Default footprint is 72 wide and at least 56 tall; the IsCompact, label-right and
            // overflow styles below replace these values.
            theme.Add(new Setter{Property = Layoutable.WidthProperty, Value = 72d});
            theme.Add(new Setter{Property = Layoutable.MinHeightProperty, Value = 56d});
            theme.Add(new Setter{Property = ContentControl.HorizontalContentAlignmentProperty, Value = HorizontalAlignment.Center});
            theme.Add(new Setter{Property = ContentControl.VerticalContentAlignmentProperty, Value = VerticalAlignment.Center});

            // BuildTemplateContent is passed as a raw function pointer cast to nint, and the
            // deferred factory calls it when the template is applied, so each button builds its
            // own control tree rather than sharing one.
            delegate*<IServiceProvider, object> templateBuilder = &BuildTemplateContent;
            var template = new ControlTemplate();
            template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((nint)templateBuilder, serviceProvider);
            theme.Add(new Setter{Property = TemplatedControl.TemplateProperty, Value = template});

            // Fades the state layer's opacity over 150 ms. Every hover, press, focus and checked
            // change below animates rather than jumps.
            theme.Add(new Style{Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "PART_StateLayer"), Setters =
            {
                new Setter{Property = Animatable.TransitionsProperty, Value = new Transitions
                {
                    new DoubleTransition
                    {
                        Property = Visual.OpacityProperty,
                        Duration = TimeSpan.FromMilliseconds(150),
                    },
                }}}});
            // State-layer opacity per state: hover 0.08, press 0.12, keyboard focus 0.12. A button
            // that is both hovered and pressed matches both rules, and the :pressed one is added
            // later, so it shows 0.12.
            theme.Add(new Style{Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":pointerover")), typeof(Border)), "PART_StateLayer"), Setters =
            {
                new Setter{Property = Visual.OpacityProperty, Value = 0.08}}});
            theme.Add(new Style{Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":pressed")), typeof(Border)), "PART_StateLayer"), Setters =
            {
                new Setter{Property = Visual.OpacityProperty, Value = 0.12}}});
            theme.Add(new Style{Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":focus-visible")), typeof(Border)), "PART_StateLayer"), Setters =
            {
                new Setter{Property = Visual.OpacityProperty, Value = 0.12}}});
            // Checked recolours the whole button's foreground, and the next style tints the state
            // layer with the same brush at 0.12, so a checked button stays highlighted with no
            // pointer over it.
            theme.Add(new Style{Selector = Selectors.Class(Selectors.Nesting(null), ":checked"), Setters =
            {
                new Setter{Property = TemplatedControl.ForegroundProperty, Value = DynamicResource(serviceProvider, "MaterialPrimaryMidBrush")}}});
            theme.Add(new Style{Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":checked")), typeof(Border)), "PART_StateLayer"), Setters =
            {
                new Setter{Property = Border.BackgroundProperty, Value = DynamicResource(serviceProvider, "MaterialPrimaryMidBrush")},
                new Setter{Property = Visual.OpacityProperty, Value = 0.12}}});
            // Added after the plain :pointerover rule so that a hovered checked button shows 0.2
            // rather than 0.08.
            theme.Add(new Style{Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Class(Selectors.Nesting(null), ":checked"), ":pointerover")), typeof(Border)), "PART_StateLayer"), Setters =
            {
                new Setter{Property = Visual.OpacityProperty, Value = 0.2}}});
            // Opacity on the button multiplies with its children's, so a checked state layer at
            // 0.12 renders at about 0.12 × 0.38 ≈ 0.046 while disabled.
            theme.Add(new Style{Selector = Selectors.Class(Selectors.Nesting(null), ":disabled"), Setters =
            {
                new Setter{Property = Visual.OpacityProperty, Value = 0.38}}});
            // Compact mode shrinks the button to 48 × 48 and hides the label. Later styles
            // override it: with LabelPosition Right the width becomes NaN with a minimum of 64,
            // and in overflow the label reappears because that style sets IsVisible true after
            // this one.
            theme.Add(new Style{Selector = Selectors.PropertyEquals(Selectors.Nesting(null), CommandBarToggleButton.IsCompactProperty, true), Setters =
            {
                new Setter{Property = Layoutable.WidthProperty, Value = 48d},
                new Setter{Property = Layoutable.MinHeightProperty, Value = 48d}}});
            theme.Add(new Style{Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.Nesting(null), CommandBarToggleButton.IsCompactProperty, true)), typeof(TextBlock)), "PART_Label"), Setters =
            {
                new Setter{Property = Visual.IsVisibleProperty, Value = false}}});
            // A NaN width clears the fixed 72 or 48, so the button sizes to its icon and label
            // placed side by side, never narrower than 64.
            theme.Add(new Style{Selector = Selectors.PropertyEquals(Selectors.Nesting(null), CommandBarToggleButton.LabelPositionProperty, CommandBarDefaultLabelPosition.Right), Setters =
            {
                new Setter{Property = Layoutable.WidthProperty, Value = double.NaN},
                new Setter{Property = Layoutable.MinWidthProperty, Value = 64d},
                new Setter{Property = Layoutable.MinHeightProperty, Value = 48d},
                new Setter{Property = TemplatedControl.PaddingProperty, Value = new Thickness(8d, 4d, 8d, 4d)}}});
            // Turns the layout root into a row with 8 units between icon and label instead of
            // stacking them.
            theme.Add(new Style{Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.Nesting(null), CommandBarToggleButton.LabelPositionProperty, CommandBarDefaultLabelPosition.Right)), typeof(StackPanel)), "PART_LayoutRoot"), Setters =
            {
                new Setter{Property = StackPanel.OrientationProperty, Value = Orientation.Horizontal},
                new Setter{Property = StackPanel.SpacingProperty, Value = 8d}}});
            theme.Add(new Style{Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.Nesting(null), CommandBarToggleButton.LabelPositionProperty, CommandBarDefaultLabelPosition.Right)), typeof(ContentPresenter)), "PART_IconPresenter"), Setters =
            {
                new Setter{Property = Layoutable.VerticalAlignmentProperty, Value = VerticalAlignment.Center}}});
            // Right-placed labels use 14-point normal weight and are centred vertically against
            // the icon.
            theme.Add(new Style{Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.Nesting(null), CommandBarToggleButton.LabelPositionProperty, CommandBarDefaultLabelPosition.Right)), typeof(TextBlock)), "PART_Label"), Setters =
            {
                new Setter{Property = TextBlock.FontSizeProperty, Value = 14d},
                new Setter{Property = TextBlock.FontWeightProperty, Value = FontWeight.Normal},
                new Setter{Property = Layoutable.VerticalAlignmentProperty, Value = VerticalAlignment.Center}}});
            // In the overflow menu the button stretches across its row, aligns content left and
            // pads 12 on each side, giving list-style items. These are the last styles added, so
            // their width, height and padding win over the compact and label-right values.
            theme.Add(new Style{Selector = Selectors.PropertyEquals(Selectors.Nesting(null), CommandBarToggleButton.IsInOverflowProperty, true), Setters =
            {
                new Setter{Property = Layoutable.HorizontalAlignmentProperty, Value = HorizontalAlignment.Stretch},
                new Setter{Property = ContentControl.HorizontalContentAlignmentProperty, Value = HorizontalAlignment.Left},
                new Setter{Property = Layoutable.WidthProperty, Value = double.NaN},
                new Setter{Property = Layoutable.MinHeightProperty, Value = 48d},
                new Setter{Property = TemplatedControl.PaddingProperty, Value = new Thickness(12d, 0d, 12d, 0d)}}});
            theme.Add(new Style{Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.Nesting(null), CommandBarToggleButton.IsInOverflowProperty, true)), typeof(StackPanel)), "PART_LayoutRoot"), Setters =
            {
                new Setter{Property = Layoutable.HorizontalAlignmentProperty, Value = HorizontalAlignment.Left},
                new Setter{Property = StackPanel.OrientationProperty, Value = Orientation.Horizontal},
                new Setter{Property = StackPanel.SpacingProperty, Value = 12d}}});
            // Fixes the icon at 24 × 24 so overflow items line up in one column whatever the icon
            // content measures.
            theme.Add(new Style{Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.Nesting(null), CommandBarToggleButton.IsInOverflowProperty, true)), typeof(ContentPresenter)), "PART_IconPresenter"), Setters =
            {
                new Setter{Property = Layoutable.WidthProperty, Value = 24d},
                new Setter{Property = Layoutable.HeightProperty, Value = 24d},
                new Setter{Property = Layoutable.HorizontalAlignmentProperty, Value = HorizontalAlignment.Left},
                new Setter{Property = Layoutable.VerticalAlignmentProperty, Value = VerticalAlignment.Center}}});
            // IsVisible true cancels the compact style's hidden label, so overflow items keep
            // their text even when IsCompact is also true.
            theme.Add(new Style{Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.PropertyEquals(Selectors.Nesting(null), CommandBarToggleButton.IsInOverflowProperty, true)), typeof(TextBlock)), "PART_Label"), Setters =
            {
                new Setter{Property = Visual.IsVisibleProperty, Value = true},
                new Setter{Property = TextBlock.FontSizeProperty, Value = 14d},
                new Setter{Property = TextBlock.FontWeightProperty, Value = FontWeight.Normal},
                new Setter{Property = Layoutable.HorizontalAlignmentProperty, Value = HorizontalAlignment.Left},
                new Setter{Property = Layoutable.VerticalAlignmentProperty, Value = VerticalAlignment.Center}}});
            return theme;
        }

        /// <summary>
        /// Wraps the key in a DynamicResourceExtension and returns what ProvideValue yields for
        /// this provider, so the setter follows the resource: if the brush under that key is
        /// replaced, for example on a theme change, styled buttons take the new value.
        /// </summary>
        private static object DynamicResource(IServiceProvider serviceProvider, string key)
        {
            return new DynamicResourceExtension(key).ProvideValue(serviceProvider);
        }
    }
}
