/*
 * Builds an Avalonia ControlTheme for TabItem. It takes font size, background, padding, minimum
 * height and unselected opacity from dynamic resources, and binds the text foreground to the
 * nearest TabControl ancestor. The control template and indicator template are stored as deferred
 * builders. Nested styles then adjust the item by state: :selected restores full opacity and shows
 * PART_SelectedPipe, TabStripPlacement decides where that pipe sits, :pointerover and :pressed
 * recolor PART_LayoutRoot, and :disabled dims the item. All values are resolved through one shared
 * context, whose parent stack is pushed and popped around each object so markup extensions see the
 * object that owns them.
 */
using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private partial class TabItemThemeBuilder
        {
            /// <summary>
            /// Returns the finished theme. Each setter or style is pushed onto ctx before its value
            /// is resolved and popped afterwards, so the parent stack is back at its starting depth
            /// once the theme itself is popped at the end.
            /// </summary>
            public static unsafe object BuildTabItemTheme(IServiceProvider serviceProvider)
            {
                var ctx = CreateContext(serviceProvider);
                var theme = new ControlTheme();
                // The theme stays on the parent stack for the whole build, so every object
                // resolved below has it as an enclosing parent.
                ctx.PushParent(theme);
                theme.TargetType = typeof(TabItem);

                AddResourceSetter(ctx, theme, TemplatedControl.FontSizeProperty, "MaterialTabbedPageTabItemFontSize");
                theme.Add(new Setter { Property = TemplatedControl.FontWeightProperty, Value = FontWeight.Medium });
                AddResourceSetter(ctx, theme, TemplatedControl.BackgroundProperty, "MaterialTabbedPageTabItemBackgroundUnselected");

                var foregroundSetter = new Setter();
                ctx.PushParent(foregroundSetter);
                foregroundSetter.Property = TextBlock.ForegroundProperty;
                var foregroundBinding = CreateTabControlForegroundBinding();
                // The target is set to the setter's Value only while the binding resolves and is
                // cleared at once, so later ProvideValue calls don't pick it up.
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                var foregroundValue = foregroundBinding.ProvideValue(ctx);
                ctx.ProvideTargetProperty = null;
                foregroundSetter.Value = foregroundValue;
                ctx.PopParent();
                theme.Add(foregroundSetter);

                AddResourceSetter(ctx, theme, TemplatedControl.PaddingProperty, "MaterialTabbedPageTabItemPadding");
                AddResourceSetter(ctx, theme, Layoutable.MinHeightProperty, "MaterialTabbedPageTabItemMinHeight");
                theme.Add(new Setter { Property = ContentControl.HorizontalContentAlignmentProperty, Value = HorizontalAlignment.Center });
                theme.Add(new Setter { Property = ContentControl.VerticalContentAlignmentProperty, Value = VerticalAlignment.Center });
                AddResourceSetter(ctx, theme, Visual.OpacityProperty, "MaterialTabbedPageTabItemUnselectedOpacity");
                // The default indicator is the stretched border from BuildIndicatorBorder. The
                // right and left placement styles below replace it with BuildUprightIndicator.
                AddIndicatorTemplateSetter(ctx, theme, (nint)(delegate*<IServiceProvider, object>)&BuildIndicatorBorder);

                var templateSetter = new Setter();
                ctx.PushParent(templateSetter);
                templateSetter.Property = TemplatedControl.TemplateProperty;
                var controlTemplate = new ControlTemplate();
                ctx.PushParent(controlTemplate);
                // The template tree is not built here. The factory pairs BuildTabItemTemplate with
                // the current context, so the tree is created when the template is applied, not
                // while the theme is built.
                controlTemplate.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((nint)(delegate*<IServiceProvider, object>)&BuildTabItemTemplate, ctx);
                ctx.PopParent();
                templateSetter.Value = controlTemplate;
                ctx.PopParent();
                theme.Add(templateSetter);

                // Overrides the unselected-opacity resource set above. The value is a double
                // literal because OpacityProperty holds a double.
                var selectedStyle = new Style { Selector = Selectors.Nesting(null).Class(":selected") };
                selectedStyle.Add(new Setter { Property = Visual.OpacityProperty, Value = 1d });
                theme.Add(selectedStyle);

                // Only a selected item gets this setter that makes PART_SelectedPipe inside its
                // template visible.
                var selectedPipeStyle = new Style { Selector = SelectedPipe(Selectors.Nesting(null).Class(":selected")) };
                selectedPipeStyle.Add(new Setter { Property = Visual.IsVisibleProperty, Value = true });
                theme.Add(selectedPipeStyle);

                var topPipeStyle = new Style();
                ctx.PushParent(topPipeStyle);
                // Top strip: the pipe sits at the bottom edge of the item, and its height comes
                // from the indicator-thickness resource.
                topPipeStyle.Selector = SelectedPipe(PlacementSelector(Dock.Top));
                topPipeStyle.Add(new Setter { Property = Layoutable.VerticalAlignmentProperty, Value = VerticalAlignment.Bottom });
                AddResourceSetter(ctx, topPipeStyle, Layoutable.HeightProperty, "MaterialTabbedPageIndicatorThickness");
                ctx.PopParent();
                theme.Add(topPipeStyle);

                var bottomPipeStyle = new Style();
                ctx.PushParent(bottomPipeStyle);
                // Bottom strip mirrors the top case, with the pipe pinned to the top edge instead.
                bottomPipeStyle.Selector = SelectedPipe(PlacementSelector(Dock.Bottom));
                bottomPipeStyle.Add(new Setter { Property = Layoutable.VerticalAlignmentProperty, Value = VerticalAlignment.Top });
                AddResourceSetter(ctx, bottomPipeStyle, Layoutable.HeightProperty, "MaterialTabbedPageIndicatorThickness");
                ctx.PopParent();
                theme.Add(bottomPipeStyle);

                var rightStyle = new Style();
                ctx.PushParent(rightStyle);
                // Side placements swap the indicator template. Unlike top and bottom, no height
                // setter is added for the pipe here.
                rightStyle.Selector = PlacementSelector(Dock.Right);
                AddIndicatorTemplateSetter(ctx, rightStyle, (nint)(delegate*<IServiceProvider, object>)&BuildUprightIndicator);
                ctx.PopParent();
                theme.Add(rightStyle);

                var rightPipeStyle = new Style { Selector = SelectedPipe(PlacementSelector(Dock.Right)) };
                // For a right strip the pipe is pushed to the right edge and centered vertically.
                rightPipeStyle.Add(new Setter { Property = Layoutable.HorizontalAlignmentProperty, Value = HorizontalAlignment.Right });
                rightPipeStyle.Add(new Setter { Property = Layoutable.VerticalAlignmentProperty, Value = VerticalAlignment.Center });
                theme.Add(rightPipeStyle);

                var leftStyle = new Style();
                ctx.PushParent(leftStyle);
                leftStyle.Selector = PlacementSelector(Dock.Left);
                AddIndicatorTemplateSetter(ctx, leftStyle, (nint)(delegate*<IServiceProvider, object>)&BuildUprightIndicator);
                ctx.PopParent();
                theme.Add(leftStyle);

                var leftPipeStyle = new Style { Selector = SelectedPipe(PlacementSelector(Dock.Left)) };
                // For a left strip the pipe hugs the left edge and is centered vertically.
                leftPipeStyle.Add(new Setter { Property = Layoutable.HorizontalAlignmentProperty, Value = HorizontalAlignment.Left });
                leftPipeStyle.Add(new Setter { Property = Layoutable.VerticalAlignmentProperty, Value = VerticalAlignment.Center });
                theme.Add(leftPipeStyle);

                var pointerOverStyle = new Style();
                ctx.PushParent(pointerOverStyle);
                // Targets the Border named PART_LayoutRoot in the template, not the item itself,
                // so the hover color replaces the layout root's background.
                pointerOverStyle.Selector = LayoutRoot(":pointerover");
                AddResourceSetter(ctx, pointerOverStyle, Border.BackgroundProperty, "MaterialTabbedPageTabItemBackgroundPointerOver");
                ctx.PopParent();
                theme.Add(pointerOverStyle);

                var pressedStyle = new Style();
                ctx.PushParent(pressedStyle);
                // Added after the pointer-over style, so the pressed background wins when both
                // classes apply at once.
                pressedStyle.Selector = LayoutRoot(":pressed");
                AddResourceSetter(ctx, pressedStyle, Border.BackgroundProperty, "MaterialTabbedPageTabItemBackgroundPressed");
                ctx.PopParent();
                theme.Add(pressedStyle);

                var disabledStyle = new Style { Selector = Selectors.Nesting(null).Class(":disabled") };
                // Added last, so 0.38 takes precedence over the selected opacity of 1 when a
                // selected item is also disabled.
                disabledStyle.Add(new Setter { Property = Visual.OpacityProperty, Value = 0.38 });
                theme.Add(disabledStyle);

                ctx.PopParent();
                return theme;
            }

            /// <summary>
            /// Builds the default indicator: a Border filling its slot, with its background bound
            /// to the nearest TabControl's foreground so the indicator and the tab text share one
            /// color. BeginInit and EndInit bracket the setup, so initialization completes only
            /// after the binding and alignments are in place.
            /// </summary>
            public static object BuildIndicatorBorder(IServiceProvider serviceProvider)
            {
                var ctx = CreateContext(serviceProvider);
                // The border is recorded as the context's root before any binding resolves against
                // it.
                ctx.IntermediateRoot = new Border();
                var root = ctx.IntermediateRoot;
                ((ISupportInitialize)root).BeginInit();
                var border = (Border)root;
                ctx.PushParent(border);
                var backgroundBinding = CreateTabControlForegroundBinding();
                // Here the binding targets Border.BackgroundProperty directly rather than a
                // setter's Value, because it is applied with Bind on the live border.
                ctx.ProvideTargetProperty = Border.BackgroundProperty;
                var backgroundValue = backgroundBinding.ProvideValue(ctx);
                ctx.ProvideTargetProperty = null;
                border.Bind(Border.BackgroundProperty, backgroundValue);
                border.HorizontalAlignment = HorizontalAlignment.Stretch;
                border.VerticalAlignment = VerticalAlignment.Stretch;
                ctx.PopParent();
                ((ISupportInitialize)root).EndInit();
                return root;
            }

            /// <summary>
            /// VisualAncestor with level 0 selects the first TabControl above the target in the
            /// visual tree, and the path then reads its TextElement.Foreground. Each call returns a
            /// new extension, so the theme setter and the indicator border get separate bindings.
            /// </summary>
            private static CompiledBindingExtension CreateTabControlForegroundBinding()
            {
                return new CompiledBindingExtension(new CompiledBindingPathBuilder()
                    .VisualAncestor(typeof(TabControl), 0)
                    .Property(TextElement.ForegroundProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                    .Build());
            }

            /// <summary>
            /// Appends a Setter whose value is a DynamicResourceExtension for resourceKey, so the
            /// setter follows the resource if it changes. The setter is pushed only while the
            /// extension resolves, which leaves the caller's parent stack unchanged.
            /// </summary>
            private static void AddResourceSetter(XamlIlContext.Context<ResourceDictionary> ctx, StyleBase style, AvaloniaProperty property, string resourceKey)
            {
                var setter = new Setter();
                ctx.PushParent(setter);
                setter.Property = property;
                var resource = new DynamicResourceExtension(resourceKey);
                ctx.ProvideTargetProperty = XamlIlHelpers.SetterValue;
                var value = resource.ProvideValue(ctx);
                ctx.ProvideTargetProperty = null;
                setter.Value = value;
                ctx.PopParent();
                style.Add(setter);
            }

            /// <summary>
            /// builder is a pointer to a static method taking IServiceProvider and returning
            /// object. It is wrapped in a DataTemplate whose content is created later. The setter
            /// and template are pushed in that order and popped in reverse.
            /// </summary>
            private static void AddIndicatorTemplateSetter(XamlIlContext.Context<ResourceDictionary> ctx, StyleBase style, nint builder)
            {
                var setter = new Setter();
                ctx.PushParent(setter);
                setter.Property = TabItem.IndicatorTemplateProperty;
                var template = new DataTemplate();
                ctx.PushParent(template);
                template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>(builder, ctx);
                ctx.PopParent();
                setter.Value = template;
                ctx.PopParent();
                style.Add(setter);
            }

            /// <summary>
            /// Matches the styled control when its TabStripPlacement equals placement. For example,
            /// Dock.Left gives a selector equivalent to ^[TabStripPlacement=Left].
            /// </summary>
            private static Selector PlacementSelector(Dock placement)
            {
                return Selectors.Nesting(null).PropertyEquals(TabItem.TabStripPlacementProperty, (object)placement);
            }

            private static Selector SelectedPipe(Selector owner)
            {
                // Reaches from owner into its template to the ContentPresenter named
                // PART_SelectedPipe. For example, owner ^:selected gives ^:selected /template/
                // ContentPresenter#PART_SelectedPipe.
                return owner.Template().OfType(typeof(ContentPresenter)).Name("PART_SelectedPipe");
            }

            private static Selector LayoutRoot(string pseudoClass)
            {
                // For example, ":pressed" gives ^:pressed /template/ Border#PART_LayoutRoot, so
                // the style applies only while the item carries that pseudo-class.
                return Selectors.Nesting(null).Class(pseudoClass).Template().OfType(typeof(Border)).Name("PART_LayoutRoot");
            }
        }
    }
}
