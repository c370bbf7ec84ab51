/*
 * Builds the themes of Avalonia's command bar toggle buttons, drawer and navigation pages, and
 * drawn window decorations with their caption buttons, plus the plain sizes and icons those pages
 * use. Each public builder takes the service provider a deferred resource entry passes it, creates
 * its own context from it, and returns one theme or visual tree. The two page themes share
 * BuildPageTheme for their surface and text brushes, and each then adds its own setters.
 * AddPageResources stores values immediately, while the theme builders run only when their keys
 * are first looked up.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Chrome;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private partial class CommandBarToggleButtonThemeBuilder
        {
            /// <summary>
            /// The state layer, tinted with the foreground, under the icon and the label.
            /// </summary>
            public static object BuildTemplateContent(IServiceProvider serviceProvider)
            {
                // The context is created from the provider the template instantiation passes in.
                var context = CreateContext(serviceProvider);
                // root is both the top of the template tree and the object returned.
                var root = new Panel();
                context.IntermediateRoot = root;
                // The panel paints the control's own Background, under the state layer and the
                // content.
                TemplateBound(root, Panel.BackgroundProperty, TemplatedControl.BackgroundProperty);
                var stateLayer = NewPart<Border>(context, "PART_StateLayer");
                // The layer is painted with the Foreground, so its tint follows the text colour in
                // every state.
                TemplateBound(stateLayer, Border.BackgroundProperty, TemplatedControl.ForegroundProperty);
                TemplateBound(stateLayer, Border.CornerRadiusProperty, TemplatedControl.CornerRadiusProperty);
                // Opacity starts at 0 at Template priority, so the layer stays invisible until a
                // style sets a higher opacity.
                stateLayer.SetValue(Visual.OpacityProperty, 0d, BindingPriority.Template);

                var layoutRoot = NewPart<StackPanel>(context, "PART_LayoutRoot");
                layoutRoot.SetValue(StackPanel.SpacingProperty, 4d, BindingPriority.Template);
                // The control's Padding is applied as the stack's margin, inside the state layer,
                // so the layer still fills the whole control.
                TemplateBound(layoutRoot, Layoutable.MarginProperty, TemplatedControl.PaddingProperty);
                TemplateBound(layoutRoot, Layoutable.HorizontalAlignmentProperty, ContentControl.HorizontalContentAlignmentProperty);
                TemplateBound(layoutRoot, Layoutable.VerticalAlignmentProperty, ContentControl.VerticalContentAlignmentProperty);
                var icon = NewPart<ContentPresenter>(context, "PART_IconPresenter");
                icon.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.Template);
                // The icon slot shows the control's Icon value, not its Content.
                TemplateBound(icon, ContentPresenter.ContentProperty, CommandBarToggleButton.IconProperty);
                var label = NewPart<TextBlock>(context, "PART_Label");
                // 12 is fixed in the template, so the label does not follow the control's
                // FontSize.
                label.SetValue(TextBlock.FontSizeProperty, 12d, BindingPriority.Template);
                label.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.Template);
                TemplateBound(label, TextBlock.TextProperty, CommandBarToggleButton.LabelProperty);
                layoutRoot.Children.Add(icon);
                layoutRoot.Children.Add(label);

                // Children are drawn in order, so the state layer is added first to sit under the
                // icon and the label.
                root.Children.Add(stateLayer);
                root.Children.Add(layoutRoot);
                return root;
            }
        }

        /// <summary>
        /// The type themes of Avalonia's pages and drawn window decorations, around the
        /// templates built above and beside.
        /// </summary>
        private static class PageThemeBuilders
        {
            /// <summary>
            /// This is the shared base for the page themes: a templated theme for targetType with
            /// the background and body text brushes. Callers add their own setters to the returned
            /// theme.
            /// </summary>
            private static unsafe ControlTheme BuildPageTheme(XamlIlContext.Context<ResourceDictionary> context, Type targetType, delegate*<IServiceProvider, object> template)
            {
                var theme = TemplatedTheme(context, targetType, template);
                theme.Add(ResourceSetter(context, TemplatedControl.BackgroundProperty, "MaterialBackgroundBrush"));
                theme.Add(ResourceSetter(context, TemplatedControl.ForegroundProperty, "MaterialBodyBrush"));
                return theme;
            }

            public static unsafe object BuildDrawerPageTheme(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // The template comes from DrawerPageTemplateBuilder. The drawer adds one brush of
                // its own on top of the shared page setters.
                var theme = BuildPageTheme(context, typeof(DrawerPage), &DrawerPageTemplateBuilder.BuildDrawerPageTemplate);
                // The open drawer's surface, under the drawer's text.
                theme.Add(ResourceSetter(context, DrawerPage.DrawerBackgroundProperty, "MaterialPaperBrush"));
                return theme;
            }

            public static unsafe object BuildNavigationPageTheme(IServiceProvider serviceProvider)
            {
                // No context is kept here, because nothing after this call needs another resource
                // setter.
                var theme = BuildPageTheme(CreateContext(serviceProvider), typeof(NavigationPage), &NavigationPageTemplateClosure.BuildTemplate);
                // With the inset bar layout the page starts below the bar: the spacer takes the bar's height.
                theme.Add(PartStyle(Selectors.Nesting(null).Class(":nav-bar-inset"), typeof(Border), "PART_NavBarSpacer", new Setter { Property = Visual.IsVisibleProperty, Value = true }));
                return theme;
            }

            public static unsafe object BuildDrawnDecorationsTheme(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // This theme is built by hand rather than with TemplatedTheme, because its
                // Template is a WindowDrawnDecorationsTemplate, not a control template.
                var theme = new ControlTheme { TargetType = typeof(WindowDrawnDecorations) };
                // The theme is the context's parent while its setters are made, and it is popped
                // again once the theme is complete.
                context.PushParent(theme);
                // These are the defaults the decorations report: a 32-unit title bar and a 1-unit
                // frame on each side.
                theme.Add(new Setter { Property = WindowDrawnDecorations.DefaultTitleBarHeightProperty, Value = 32d });
                theme.Add(new Setter { Property = WindowDrawnDecorations.DefaultFrameThicknessProperty, Value = new Thickness(1) });
                // The template draws no shadow, so no band is kept for one.
                theme.Add(new Setter { Property = WindowDrawnDecorations.DefaultShadowThicknessProperty, Value = new Thickness(0) });
                theme.Add(new Setter
                {
                    Property = WindowDrawnDecorations.TemplateProperty,
                    Value = new WindowDrawnDecorationsTemplate
                    {
                        Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<WindowDrawnDecorationsContent>((nint)(delegate*<IServiceProvider, object>)&ContentBuilder.BuildDecorationsContent, context),
                    },
                });
                context.PopParent();
                return theme;
            }

            /// <summary>A caption button: transparent, the caption-button brushes under the pointer.</summary>
            public static unsafe object BuildDrawnCaptionButton(IServiceProvider serviceProvider)
            {
                var context = CreateContext(serviceProvider);
                // The caption button is a Button on the shared surface template, restyled below.
                var theme = TemplatedTheme(context, typeof(Button), &BuildSurfaceTemplate);
                theme.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = Brushes.Transparent });
                theme.Add(new Setter { Property = TemplatedControl.BorderBrushProperty, Value = Brushes.Transparent });
                // The border keeps a thickness of 1 while its brush is transparent. Pointer-over
                // then only changes the brush, and the button's size never shifts.
                theme.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = new Thickness(1) });
                // Each caption button is 46 units wide and stretches to the title bar's height.
                theme.Add(new Setter { Property = Layoutable.WidthProperty, Value = 46d });
                theme.Add(new Setter { Property = Layoutable.VerticalAlignmentProperty, Value = VerticalAlignment.Stretch });
                theme.Add(new Setter { Property = ContentControl.HorizontalContentAlignmentProperty, Value = HorizontalAlignment.Center });
                theme.Add(new Setter { Property = ContentControl.VerticalContentAlignmentProperty, Value = VerticalAlignment.Center });
                // The pointer-over style is nested in the theme and swaps both transparent brushes
                // for the caption-button brushes.
                var hovered = new Style { Selector = Selectors.Nesting(null).Class(":pointerover") };
                hovered.Add(ResourceSetter(context, TemplatedControl.BackgroundProperty, "MaterialCaptionButtonBackgroundBrush"));
                hovered.Add(ResourceSetter(context, TemplatedControl.BorderBrushProperty, "MaterialCaptionButtonBorderBrush"));
                theme.Add(hovered);
                return theme;
            }

            /// <summary>The sizes and icons the page templates look up.</summary>
            public static void AddPageResources(ResourceDictionary resources)
            {
                // 56 units is the height the drawer page's bar is given through this key.
                resources.Add("MaterialDrawerPageNavBarHeight", 56d);
                // Three bars, and an arrow pointing back.
                resources.Add("MaterialDrawerPaneButtonIcon", Geometry.Parse("M3,6 H21 V8 H3 Z M3,11 H21 V13 H3 Z M3,16 H21 V18 H3 Z"));
                resources.Add("MaterialNavigationPageBackIcon", Geometry.Parse("M20,11 V13 H8 L13.5,18.5 L12,20 L4,12 L12,4 L13.5,5.5 L8,11 Z"));
            }
        }
    }
}
