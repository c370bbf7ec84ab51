#pragma warning disable 1591

using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Chrome;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Media;
using Avalonia.Media.Immutable;

namespace CompiledAvaloniaXaml {
    public partial class ComboBoxThemes {
        #pragma warning disable CA1822

        private partial class NavigationPageTemplateClosure {

            /// <summary>
            /// Builds the visual tree for the NavigationPage template and returns its root Panel.
            /// Every PushParent here has a matching PopParent. Every BeginInit is closed by an
            /// EndInit only after that element's children and properties are set. Reordering these
            /// calls leaves the parent stack or initialization out of step.
            /// </summary>
            public static object BuildTemplate(global::System.IServiceProvider param)
            {
                XamlIlContext.Context<ResourceDictionary> context = CreateContext(param);
                // The root Panel stacks its children in the same space. Among children with equal
                // ZIndex, later ones draw on top. So the order of the Children.Add calls below
                // decides layering alongside the ZIndex values.
                context.IntermediateRoot = new Panel();
                var rootObject = context.IntermediateRoot;
                ((ISupportInitialize)rootObject).BeginInit();
                var root = (Panel)rootObject;
                context.PushParent(root);
                // Anything drawn outside the root's bounds is cut off.
                root.SetValue<bool>(Visual.ClipToBoundsProperty, true, BindingPriority.LocalValue);

                var dockPanel = new DockPanel();
                ((ISupportInitialize)dockPanel).BeginInit();
                root.Children.Add(dockPanel);
                context.PushParent(dockPanel);

                var navBarSpacer = new Border();
                ((ISupportInitialize)navBarSpacer).BeginInit();
                dockPanel.Children.Add(navBarSpacer);
                navBarSpacer.Name = "PART_NavBarSpacer";
                // The registered name must match the Name set just above, so a lookup by name
                // finds this element.
                context.AvaloniaNameScope.Register("PART_NavBarSpacer", navBarSpacer);
                ((AvaloniaObject)navBarSpacer).Bind(Layoutable.HeightProperty, new TemplateBinding(NavigationPage.EffectiveBarHeightProperty).ProvideValue());
                // Set at Template priority rather than LocalValue, so a local value or a style
                // trigger can still show the spacer, while a plain style setter cannot. When
                // shown, it has the bar's height and pushes the page content below the bar. When
                // hidden, the bar overlays the content.
                navBarSpacer.SetValue<bool>(Visual.IsVisibleProperty, false, BindingPriority.Template);
                // The DockPanel's children must stay in this order: spacer (Top), bottom command
                // bar (Bottom), then the content host. The DockPanel gives the space left over
                // after the docked children to its last child, so the content host must stay last.
                navBarSpacer.SetValue<Dock>(DockPanel.DockProperty, Dock.Top, BindingPriority.LocalValue);
                ((ISupportInitialize)navBarSpacer).EndInit();

                var bottomCommandBar = new ContentPresenter();
                ((ISupportInitialize)bottomCommandBar).BeginInit();
                dockPanel.Children.Add(bottomCommandBar);
                context.PushParent(bottomCommandBar);
                bottomCommandBar.Name = "PART_BottomCommandBar";
                context.AvaloniaNameScope.Register("PART_BottomCommandBar", bottomCommandBar);
                bottomCommandBar.SetValue<Dock>(DockPanel.DockProperty, Dock.Bottom, BindingPriority.LocalValue);
                bottomCommandBar.SetValue<HorizontalAlignment>(ContentPresenter.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch, BindingPriority.LocalValue);
                ((AvaloniaObject)bottomCommandBar).Bind(ContentPresenter.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue());
                // The path reads BottomCommandBar from the current page, not from the
                // NavigationPage, so the value is set per page. If CurrentPage is null or the path
                // cannot resolve, the content falls back to null and the presenter shows nothing.
                var bottomCommandBarBinding = new CompiledBindingExtension(new CompiledBindingPathBuilder().TemplatedParent().Property(Page.CurrentPageProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Property(NavigationPage.BottomCommandBarProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor, true).Build()) {
                    FallbackValue = null
                };
                // ProvideTargetProperty tells the extension which property it is being applied to.
                // It is set only around ProvideValue and cleared right after, so the next
                // extension never sees a stale target.
                context.ProvideTargetProperty = ContentPresenter.ContentProperty;
                var bottomCommandBarContent = bottomCommandBarBinding.ProvideValue(context);
                context.ProvideTargetProperty = null;
                // The provided value may be a binding or a plain value, so it goes through the
                // dynamic setter rather than a direct Content assignment.
                XamlDynamicSetters.SetContent(bottomCommandBar, BindingPriority.LocalValue, bottomCommandBarContent);
                context.PopParent();
                ((ISupportInitialize)bottomCommandBar).EndInit();

                var contentHost = new Grid();
                ((ISupportInitialize)contentHost).BeginInit();
                dockPanel.Children.Add(contentHost);
                contentHost.Name = "PART_ContentHost";
                context.AvaloniaNameScope.Register("PART_ContentHost", contentHost);
                ((AvaloniaObject)contentHost).Bind(Panel.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue());
                // Clips page content to the content host, so it cannot draw over the docked
                // command bar or outside the root.
                contentHost.SetValue<bool>(Visual.ClipToBoundsProperty, true, BindingPriority.LocalValue);

                // The back presenter is added before the page presenter in the same Grid cell, so
                // the page presenter draws above it. Both stretch to fill the whole content area.
                var pageBackPresenter = new ContentPresenter();
                ((ISupportInitialize)pageBackPresenter).BeginInit();
                contentHost.Children.Add(pageBackPresenter);
                pageBackPresenter.Name = "PART_PageBackPresenter";
                context.AvaloniaNameScope.Register("PART_PageBackPresenter", pageBackPresenter);
                pageBackPresenter.SetValue<HorizontalAlignment>(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch, BindingPriority.LocalValue);
                pageBackPresenter.SetValue<VerticalAlignment>(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Stretch, BindingPriority.LocalValue);
                ((ISupportInitialize)pageBackPresenter).EndInit();

                var pagePresenter = new ContentPresenter();
                ((ISupportInitialize)pagePresenter).BeginInit();
                contentHost.Children.Add(pagePresenter);
                pagePresenter.Name = "PART_PagePresenter";
                context.AvaloniaNameScope.Register("PART_PagePresenter", pagePresenter);
                pagePresenter.SetValue<HorizontalAlignment>(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch, BindingPriority.LocalValue);
                pagePresenter.SetValue<VerticalAlignment>(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Stretch, BindingPriority.LocalValue);
                ((ISupportInitialize)pagePresenter).EndInit();
                ((ISupportInitialize)contentHost).EndInit();
                context.PopParent();
                ((ISupportInitialize)dockPanel).EndInit();

                // The bar is a root child added after the DockPanel with ZIndex 1, so it floats
                // over the top of the content. Its height comes from the same EffectiveBarHeight
                // as the spacer, which keeps the two equal.
                var navigationBar = new Border();
                ((ISupportInitialize)navigationBar).BeginInit();
                root.Children.Add(navigationBar);
                context.PushParent(navigationBar);
                navigationBar.Name = "PART_NavigationBar";
                context.AvaloniaNameScope.Register("PART_NavigationBar", navigationBar);
                navigationBar.SetValue<int>(Visual.ZIndexProperty, 1, BindingPriority.LocalValue);
                navigationBar.SetValue<VerticalAlignment>(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Top, BindingPriority.LocalValue);
                navigationBar.SetValue<bool>(Visual.ClipToBoundsProperty, true, BindingPriority.LocalValue);
                ((AvaloniaObject)navigationBar).Bind(Layoutable.HeightProperty, new TemplateBinding(NavigationPage.EffectiveBarHeightProperty).ProvideValue());
                // A dynamic resource is resolved by key when the tree is built and re-applied if
                // the resource changes, so theme switches recolor the bar.
                var navigationBarBackgroundResource = new DynamicResourceExtension("MaterialPrimaryMidBrush");
                context.ProvideTargetProperty = Border.BackgroundProperty;
                var navigationBarBackground = navigationBarBackgroundResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                ((AvaloniaObject)navigationBar).Bind(Border.BackgroundProperty, navigationBarBackground);
                // A fixed drop shadow under the bar, set locally so it does not depend on the
                // theme.
                navigationBar.SetValue<BoxShadows>(Border.BoxShadowProperty, BoxShadows.Parse("0 2 4 0 #33000000"), BindingPriority.LocalValue);

                var navigationBarGrid = new Grid();
                ((ISupportInitialize)navigationBarGrid).BeginInit();
                navigationBar.Child = navigationBarGrid;
                context.PushParent(navigationBarGrid);
                navigationBarGrid.SetValue<Thickness>(Layoutable.MarginProperty, new Thickness(12, 0, 0, 0), BindingPriority.LocalValue);
                // Column 0 fits the back button, column 1 takes all remaining width for the
                // header, and column 2 fits the top command bar.
                navigationBarGrid.ColumnDefinitions = new ColumnDefinitions {
                    new ColumnDefinition(new GridLength(0, GridUnitType.Auto)),
                    new ColumnDefinition(new GridLength(1, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0, GridUnitType.Auto))
                };

                var backButton = new Button();
                ((ISupportInitialize)backButton).BeginInit();
                navigationBarGrid.Children.Add(backButton);
                context.PushParent(backButton);
                backButton.Name = "PART_BackButton";
                context.AvaloniaNameScope.Register("PART_BackButton", backButton);
                backButton.SetValue<int>(Grid.ColumnProperty, 0, BindingPriority.LocalValue);
                backButton.SetValue<WindowDecorationsElementRole>(WindowDecorationProperties.ElementRoleProperty, WindowDecorationsElementRole.User, BindingPriority.LocalValue);
                var backButtonThemeResource = new StaticResourceExtension("MaterialFlatButton");
                context.ProvideTargetProperty = StyledElement.ThemeProperty;
                var backButtonTheme = backButtonThemeResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                XamlDynamicSetters.SetTheme(backButton, BindingPriority.LocalValue, backButtonTheme);
                // A local value overrides the background from the button theme.
                backButton.SetValue<IBrush>(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(Colors.Transparent), BindingPriority.LocalValue);
                var backButtonForegroundResource = new DynamicResourceExtension("MaterialBodyBrush");
                context.ProvideTargetProperty = TemplatedControl.ForegroundProperty;
                var backButtonForeground = backButtonForegroundResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                ((AvaloniaObject)backButton).Bind(TemplatedControl.ForegroundProperty, backButtonForeground);
                ((AvaloniaObject)backButton).Bind(Visual.IsVisibleProperty, new TemplateBinding(NavigationPage.IsBackButtonEffectivelyVisibleProperty).ProvideValue());
                backButton.SetValue<VerticalAlignment>(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Stretch, BindingPriority.LocalValue);
                backButton.SetValue<Thickness>(TemplatedControl.PaddingProperty, new Thickness(8, 0, 8, 0), BindingPriority.LocalValue);
                backButton.SetValue<object>(ToolTip.TipProperty, null, BindingPriority.LocalValue);

                var backButtonPanel = new Panel();
                ((ISupportInitialize)backButtonPanel).BeginInit();
                backButton.Content = backButtonPanel;
                context.PushParent(backButtonPanel);
                // A transparent background, unlike a null one, makes the whole panel area
                // hit-testable. Presses anywhere inside the button's content then reach the
                // button.
                backButtonPanel.SetValue<IBrush>(Panel.BackgroundProperty, new ImmutableSolidColorBrush(Colors.Transparent), BindingPriority.LocalValue);

                // The default icon and the content presenter below share one Panel and overlap in
                // the same space.
                var backButtonDefaultIcon = new Path();
                ((ISupportInitialize)backButtonDefaultIcon).BeginInit();
                backButtonPanel.Children.Add(backButtonDefaultIcon);
                context.PushParent(backButtonDefaultIcon);
                var backIconResource = new DynamicResourceExtension("MaterialNavigationPageBackIcon");
                context.ProvideTargetProperty = Path.DataProperty;
                var backIconData = backIconResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                ((AvaloniaObject)backButtonDefaultIcon).Bind(Path.DataProperty, backIconData);
                backButtonDefaultIcon.Name = "PART_BackButtonDefaultIcon";
                context.AvaloniaNameScope.Register("PART_BackButtonDefaultIcon", backButtonDefaultIcon);
                var backIconFillResource = new DynamicResourceExtension("MaterialBodyBrush");
                context.ProvideTargetProperty = Shape.FillProperty;
                var backIconFill = backIconFillResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                ((AvaloniaObject)backButtonDefaultIcon).Bind(Shape.FillProperty, backIconFill);
                // The path is drawn in a fixed 24 by 24 box. Uniform stretch scales the geometry
                // to fit that box while keeping its aspect ratio.
                backButtonDefaultIcon.SetValue<double>(Layoutable.WidthProperty, 24, BindingPriority.LocalValue);
                backButtonDefaultIcon.SetValue<double>(Layoutable.HeightProperty, 24, BindingPriority.LocalValue);
                backButtonDefaultIcon.SetValue<Stretch>(Shape.StretchProperty, Stretch.Uniform, BindingPriority.LocalValue);
                backButtonDefaultIcon.SetValue<HorizontalAlignment>(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.LocalValue);
                backButtonDefaultIcon.SetValue<VerticalAlignment>(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.LocalValue);
                context.PopParent();
                ((ISupportInitialize)backButtonDefaultIcon).EndInit();

                var backButtonContentPresenter = new ContentPresenter();
                ((ISupportInitialize)backButtonContentPresenter).BeginInit();
                backButtonPanel.Children.Add(backButtonContentPresenter);
                backButtonContentPresenter.Name = "PART_BackButtonContentPresenter";
                context.AvaloniaNameScope.Register("PART_BackButtonContentPresenter", backButtonContentPresenter);
                backButtonContentPresenter.SetValue<VerticalAlignment>(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.LocalValue);
                backButtonContentPresenter.SetValue<HorizontalAlignment>(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.LocalValue);
                ((ISupportInitialize)backButtonContentPresenter).EndInit();
                context.PopParent();
                ((ISupportInitialize)backButtonPanel).EndInit();
                context.PopParent();
                ((ISupportInitialize)backButton).EndInit();

                var header = new ContentPresenter();
                ((ISupportInitialize)header).BeginInit();
                navigationBarGrid.Children.Add(header);
                context.PushParent(header);
                header.Name = "PART_Header";
                context.AvaloniaNameScope.Register("PART_Header", header);
                header.SetValue<int>(Grid.ColumnProperty, 1, BindingPriority.LocalValue);
                header.SetValue<double>(ContentPresenter.FontSizeProperty, 20, BindingPriority.LocalValue);
                header.SetValue<FontWeight>(ContentPresenter.FontWeightProperty, FontWeight.Medium, BindingPriority.LocalValue);
                var headerForegroundResource = new DynamicResourceExtension("MaterialBodyBrush");
                context.ProvideTargetProperty = ContentPresenter.ForegroundProperty;
                var headerForeground = headerForegroundResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                ((AvaloniaObject)header).Bind(ContentPresenter.ForegroundProperty, headerForeground);
                // Header content and header template both come from the current page. Each falls
                // back to null when there is no current page.
                var headerBinding = new CompiledBindingExtension(new CompiledBindingPathBuilder().TemplatedParent().Property(Page.CurrentPageProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Property(Page.HeaderProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor, true).Build()) {
                    FallbackValue = null
                };
                context.ProvideTargetProperty = ContentPresenter.ContentProperty;
                var headerContent = headerBinding.ProvideValue(context);
                context.ProvideTargetProperty = null;
                XamlDynamicSetters.SetContent(header, BindingPriority.LocalValue, headerContent);
                var headerTemplateBinding = new CompiledBindingExtension(new CompiledBindingPathBuilder().TemplatedParent().Property(Page.CurrentPageProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Property(Page.HeaderTemplateProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor, true).Build()) {
                    FallbackValue = null
                };
                context.ProvideTargetProperty = ContentPresenter.ContentTemplateProperty;
                var headerTemplate = headerTemplateBinding.ProvideValue(context);
                context.ProvideTargetProperty = null;
                ((AvaloniaObject)header).Bind(ContentPresenter.ContentTemplateProperty, headerTemplate);
                header.SetValue<VerticalAlignment>(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.LocalValue);
                header.SetValue<HorizontalAlignment>(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch, BindingPriority.LocalValue);
                header.SetValue<HorizontalAlignment>(ContentPresenter.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch, BindingPriority.LocalValue);
                // The 12 right margin keeps the header off the top command bar. This mirrors the
                // 12 left inset the grid gives the back button.
                header.SetValue<Thickness>(Layoutable.MarginProperty, new Thickness(0, 0, 12, 0), BindingPriority.LocalValue);
                context.PopParent();
                ((ISupportInitialize)header).EndInit();

                var topCommandBar = new ContentPresenter();
                ((ISupportInitialize)topCommandBar).BeginInit();
                navigationBarGrid.Children.Add(topCommandBar);
                context.PushParent(topCommandBar);
                topCommandBar.Name = "PART_TopCommandBar";
                context.AvaloniaNameScope.Register("PART_TopCommandBar", topCommandBar);
                topCommandBar.SetValue<int>(Grid.ColumnProperty, 2, BindingPriority.LocalValue);
                topCommandBar.SetValue<HorizontalAlignment>(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Right, BindingPriority.LocalValue);
                topCommandBar.SetValue<VerticalAlignment>(ContentPresenter.VerticalContentAlignmentProperty, VerticalAlignment.Stretch, BindingPriority.LocalValue);
                var topCommandBarForegroundResource = new DynamicResourceExtension("MaterialBodyBrush");
                context.ProvideTargetProperty = ContentPresenter.ForegroundProperty;
                var topCommandBarForeground = topCommandBarForegroundResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                ((AvaloniaObject)topCommandBar).Bind(ContentPresenter.ForegroundProperty, topCommandBarForeground);
                var topCommandBarBinding = new CompiledBindingExtension(new CompiledBindingPathBuilder().TemplatedParent().Property(Page.CurrentPageProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Property(NavigationPage.TopCommandBarProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor, true).Build()) {
                    FallbackValue = null
                };
                context.ProvideTargetProperty = ContentPresenter.ContentProperty;
                var topCommandBarContent = topCommandBarBinding.ProvideValue(context);
                context.ProvideTargetProperty = null;
                XamlDynamicSetters.SetContent(topCommandBar, BindingPriority.LocalValue, topCommandBarContent);
                context.PopParent();
                ((ISupportInitialize)topCommandBar).EndInit();
                context.PopParent();
                ((ISupportInitialize)navigationBarGrid).EndInit();
                context.PopParent();
                ((ISupportInitialize)navigationBar).EndInit();

                // A 4-high strip just under the top edge, hidden until shown. It is not
                // hit-testable, so pointer input passes through to whatever lies beneath it.
                var navBarShadow = new Border();
                ((ISupportInitialize)navBarShadow).BeginInit();
                root.Children.Add(navBarShadow);
                navBarShadow.Name = "PART_NavBarShadow";
                context.AvaloniaNameScope.Register("PART_NavBarShadow", navBarShadow);
                // Same ZIndex as the bar, but added later, so among the two it draws on top.
                navBarShadow.SetValue<int>(Visual.ZIndexProperty, 1, BindingPriority.LocalValue);
                navBarShadow.SetValue<VerticalAlignment>(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Top, BindingPriority.LocalValue);
                navBarShadow.SetValue<bool>(Visual.IsVisibleProperty, false, BindingPriority.LocalValue);
                navBarShadow.SetValue<double>(Layoutable.HeightProperty, 4, BindingPriority.LocalValue);
                navBarShadow.SetValue<bool>(InputElement.IsHitTestVisibleProperty, false, BindingPriority.LocalValue);
                navBarShadow.SetValue<IBrush>(Border.BackgroundProperty, new LinearGradientBrush {
                    StartPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
                    EndPoint = new RelativePoint(0, 1, RelativeUnit.Relative),
                    GradientStops = {
                        new GradientStop(Color.FromUInt32(201326592), 0),
                        new GradientStop(Color.FromUInt32(0), 1)
                    }
                }, BindingPriority.LocalValue);
                ((ISupportInitialize)navBarShadow).EndInit();

                // ZIndex 99 and 100 put the modal presenters above everything else, with the modal
                // presenter over its back presenter. Both start hidden.
                var modalBackPresenter = new ContentPresenter();
                ((ISupportInitialize)modalBackPresenter).BeginInit();
                root.Children.Add(modalBackPresenter);
                modalBackPresenter.Name = "PART_ModalBackPresenter";
                context.AvaloniaNameScope.Register("PART_ModalBackPresenter", modalBackPresenter);
                modalBackPresenter.SetValue<int>(Visual.ZIndexProperty, 99, BindingPriority.LocalValue);
                modalBackPresenter.SetValue<bool>(Visual.IsVisibleProperty, false, BindingPriority.LocalValue);
                ((AvaloniaObject)modalBackPresenter).Bind(ContentPresenter.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue());
                ((ISupportInitialize)modalBackPresenter).EndInit();

                var modalPresenter = new ContentPresenter();
                ((ISupportInitialize)modalPresenter).BeginInit();
                root.Children.Add(modalPresenter);
                modalPresenter.Name = "PART_ModalPresenter";
                context.AvaloniaNameScope.Register("PART_ModalPresenter", modalPresenter);
                modalPresenter.SetValue<int>(Visual.ZIndexProperty, 100, BindingPriority.LocalValue);
                modalPresenter.SetValue<bool>(Visual.IsVisibleProperty, false, BindingPriority.LocalValue);
                ((AvaloniaObject)modalPresenter).Bind(ContentPresenter.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue());
                ((ISupportInitialize)modalPresenter).EndInit();
                // Pops the root pushed at the start, leaving the parent stack balanced.
                context.PopParent();
                ((ISupportInitialize)rootObject).EndInit();
                // Returned only after the root's EndInit, so callers get a fully initialized tree.
                return rootObject;
            }
        }
    }
}
#pragma warning restore 1591
