/*
 * Builds the visual tree for drawn window decorations in code and returns it as a
 * WindowDrawnDecorationsContent with three separate trees in its Underlay, Overlay and
 * FullscreenPopover slots. Local helpers register named parts in the INameScope taken from the
 * service provider, bind properties either to theme resources or to properties of the templated
 * WindowDrawnDecorations, and build each caption button as a Path inside a Viewbox. The underlay
 * paints the frame and the title bar, the overlay holds the title text and four caption buttons,
 * and the popover repeats a title and two buttons for full-screen mode. Most values are set at
 * Template priority, the level Avalonia uses for values that come from a control template.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Chrome;
using Avalonia.Controls.Documents;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private partial class ContentBuilder
        {
            public static object BuildDecorationsContent(System.IServiceProvider serviceProvider)
            {
                // A null service would only fail later, at the first Register call, with a
                // NullReferenceException; a service of another type makes this cast throw.
                INameScope nameScope = (INameScope)serviceProvider.GetService(typeof(INameScope));

                // Sets Name and registers the element under the same key so it can be found by
                // name in the scope. Every name registered in this method is used only once,
                // including the separate PART_Popover names for the second row of buttons.
                T Register<T>(T element, string name) where T : StyledElement
                {
                    element.Name = name;
                    nameScope.Register(name, element);
                    return element;
                }

                void BindResource(Control target, AvaloniaProperty property, string key)
                {
                    // The resource observable resolves the key through the element's resource
                    // lookup and pushes new values when that resource changes, so the brushes
                    // follow theme changes.
                    target.Bind(property, target.GetResourceObservable(key), BindingPriority.Template);
                }

                void BindTemplate(Control target, AvaloniaProperty property, AvaloniaProperty source)
                {
                    // Ties the target to a property of the templated parent, so values such as
                    // Title and TitleBarHeight flow from the WindowDrawnDecorations into this
                    // tree.
                    target.Bind(property, new TemplateBinding(source).ProvideValue());
                }

                // A new TextBlock is made on each call because a control can have only one parent,
                // so the overlay and the popover each need their own title.
                TextBlock CreateTitleText()
                {
                    TextBlock title = new TextBlock();
                    BindTemplate(title, TextBlock.TextProperty, WindowDrawnDecorations.TitleProperty);
                    title.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                    title.SetValue(Layoutable.MarginProperty, new Thickness(12, 0, 0, 0), BindingPriority.Template);
                    title.SetValue(TextBlock.FontSizeProperty, 12d, BindingPriority.Template);
                    return title;
                }

                // Shared by both button rows: a right-aligned horizontal stack with 2 units
                // between buttons and an inherited font size of 10 for its content.
                StackPanel CreateButtonPanel()
                {
                    StackPanel panel = new StackPanel();
                    panel.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Right, BindingPriority.Template);
                    panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal, BindingPriority.Template);
                    panel.SetValue(StackPanel.SpacingProperty, 2d, BindingPriority.Template);
                    panel.SetValue(TextElement.FontSizeProperty, 10d, BindingPriority.Template);
                    return panel;
                }

                // UniformToFill scales the geometry to fill the size the Viewbox gives it while
                // keeping its aspect ratio. Geometry.Parse throws on malformed path data.
                Path CreateIconPath(string data)
                {
                    Path path = new Path();
                    path.SetValue(Shape.StretchProperty, Stretch.UniformToFill, BindingPriority.Template);
                    BindResource(path, Shape.FillProperty, "MaterialBodyBrush");
                    path.SetValue(Path.DataProperty, Geometry.Parse(data), BindingPriority.Template);
                    return path;
                }

                // Each icon is 11 units wide plus a margin of 2 on each side, so it takes 15 units
                // of width inside its button.
                Viewbox CreateIcon(Path path)
                {
                    Viewbox icon = new Viewbox();
                    icon.SetValue(Layoutable.WidthProperty, 11d, BindingPriority.Template);
                    icon.SetValue(Layoutable.MarginProperty, new Thickness(2, 2, 2, 2), BindingPriority.Template);
                    icon.Child = path;
                    return icon;
                }

                // The theme is looked up once, when the button is built, and the cast throws if
                // that resource is not a ControlTheme. The element role tags the button with its
                // kind for the decorations host.
                Button CreateCaptionButton(string name, WindowDecorationsElementRole role, Viewbox icon)
                {
                    Button button = Register(new Button(), name);
                    object theme = new StaticResourceExtension("MaterialDrawnCaptionButton").ProvideValue(serviceProvider);
                    button.SetValue(StyledElement.ThemeProperty, (ControlTheme)theme, BindingPriority.Template);
                    button.SetValue(WindowDecorationProperties.ElementRoleProperty, role, BindingPriority.Template);
                    button.Content = icon;
                    return button;
                }

                // Close buttons get fixed immutable brushes instead of resource bindings, so
                // unlike the other parts their colors do not change with the theme.
                void SetCloseColors(Button button)
                {
                    button.SetValue(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0xFFE81123), BindingPriority.Template);
                    button.SetValue(TemplatedControl.BorderBrushProperty, new ImmutableSolidColorBrush(0xFFF1707A), BindingPriority.Template);
                }

                // Shared by both close buttons so the two icons match.
                const string CloseGeometry = "M1169 1024l879 -879l-145 -145l-879 879l-879 -879l-145 145l879 879l-879 879l145 145l879 -879l879 879l145 -145z";

                // The three slots of this root are filled below before it is returned.
                WindowDrawnDecorationsContent root = new WindowDrawnDecorationsContent();

                // Underlay: window frame and title bar background
                Panel underlayWrapper = Register(new Panel(), "PART_UnderlayWrapper");
                root.Underlay = underlayWrapper;

                // Hit testing is off so the frame only paints and never takes pointer input; its
                // thickness follows FrameThickness.
                Border windowBorder = Register(new Border(), "PART_WindowBorder");
                underlayWrapper.Children.Add(windowBorder);
                BindResource(windowBorder, Border.BackgroundProperty, "MaterialPaperBrush");
                BindTemplate(windowBorder, Border.BorderThicknessProperty, WindowDrawnDecorations.FrameThicknessProperty);
                BindResource(windowBorder, Border.BorderBrushProperty, "MaterialDividerBrush");
                windowBorder.SetValue(InputElement.IsHitTestVisibleProperty, false, BindingPriority.Template);

                // Top-aligned and sized by TitleBarHeight, and hidden entirely when HasTitleBar is
                // false.
                Panel titleBar = Register(new Panel(), "PART_TitleBar");
                underlayWrapper.Children.Add(titleBar);
                titleBar.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Top, BindingPriority.Template);
                BindTemplate(titleBar, Layoutable.HeightProperty, WindowDrawnDecorations.TitleBarHeightProperty);
                BindResource(titleBar, Panel.BackgroundProperty, "MaterialPaperBrush");
                BindTemplate(titleBar, Visual.IsVisibleProperty, WindowDrawnDecorations.HasTitleBarProperty);
                // The TitleBar role marks this panel as the area that moves the window when dragged.
                titleBar.SetValue(WindowDecorationProperties.ElementRoleProperty, WindowDecorationsElementRole.TitleBar, BindingPriority.Template);

                // Overlay: title text and caption buttons
                Panel overlayWrapper = Register(new Panel(), "PART_OverlayWrapper");
                root.Overlay = overlayWrapper;

                // This panel uses the same height and visibility bindings as the title bar, and it
                // does not take pointer input itself.
                Panel titleTextPanel = Register(new Panel(), "PART_TitleTextPanel");
                overlayWrapper.Children.Add(titleTextPanel);
                titleTextPanel.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Top, BindingPriority.Template);
                BindTemplate(titleTextPanel, Layoutable.HeightProperty, WindowDrawnDecorations.TitleBarHeightProperty);
                titleTextPanel.SetValue(InputElement.IsHitTestVisibleProperty, false, BindingPriority.Template);
                BindTemplate(titleTextPanel, Visual.IsVisibleProperty, WindowDrawnDecorations.HasTitleBarProperty);
                titleTextPanel.Children.Add(CreateTitleText());

                // The button row also mirrors the title bar's height and visibility, so turning
                // off HasTitleBar hides the caption buttons as well.
                StackPanel overlayPanel = Register(CreateButtonPanel(), "PART_OverlayPanel");
                overlayWrapper.Children.Add(overlayPanel);
                overlayPanel.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Top, BindingPriority.Template);
                BindTemplate(overlayPanel, Layoutable.HeightProperty, WindowDrawnDecorations.TitleBarHeightProperty);
                BindTemplate(overlayPanel, Visual.IsVisibleProperty, WindowDrawnDecorations.HasTitleBarProperty);

                // This path is registered by name, unlike the minimize and close paths, so it can
                // be found in the name scope.
                Path fullScreenPath = Register(CreateIconPath("M2048 2048v-819h-205v469l-1493 -1493h469v-205h-819v819h205v-469l1493 1493h-469v205h819z"), "FullScreenButtonPath");
                overlayPanel.Children.Add(CreateCaptionButton("PART_FullScreenButton", WindowDecorationsElementRole.FullScreenButton, CreateIcon(fullScreenPath)));

                overlayPanel.Children.Add(CreateCaptionButton("PART_MinimizeButton", WindowDecorationsElementRole.MinimizeButton, CreateIcon(CreateIconPath("M2048 1229v-205h-2048v205h2048z"))));

                // This named path becomes the icon of the maximize button. The rotation is a
                // render transform, so it changes only drawing, not layout.
                Path restorePath = Register(CreateIconPath("M2048 2048v-2048h-2048v2048h2048zM1843 1843h-1638v-1638h1638v1638z"), "RestoreButtonPath");
                Viewbox maximizeIcon = CreateIcon(restorePath);
                RotateTransform rotation = new RotateTransform();
                rotation.SetValue(RotateTransform.AngleProperty, -90d, BindingPriority.Template);
                maximizeIcon.SetValue(Visual.RenderTransformProperty, rotation, BindingPriority.Template);
                overlayPanel.Children.Add(CreateCaptionButton("PART_MaximizeButton", WindowDecorationsElementRole.MaximizeButton, maximizeIcon));

                // Added last, so in the right-aligned horizontal row the buttons read full screen,
                // minimize, maximize, close from left to right.
                Button closeButton = CreateCaptionButton("PART_CloseButton", WindowDecorationsElementRole.CloseButton, CreateIcon(CreateIconPath(CloseGeometry)));
                SetCloseColors(closeButton);
                overlayPanel.Children.Add(closeButton);

                // Bar shown while the window is full screen
                Panel fullscreenPopover = new Panel();
                root.FullscreenPopover = fullscreenPopover;
                BindTemplate(fullscreenPopover, Layoutable.HeightProperty, WindowDrawnDecorations.DefaultTitleBarHeightProperty);
                fullscreenPopover.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Top, BindingPriority.Template);
                BindResource(fullscreenPopover, Panel.BackgroundProperty, "MaterialPaperBrush");
                fullscreenPopover.SetValue(WindowDecorationProperties.ElementRoleProperty, WindowDecorationsElementRole.TitleBar, BindingPriority.Template);
                fullscreenPopover.Children.Add(CreateTitleText());

                // This row offers only two buttons, full screen and close, with the same layout as
                // the overlay row.
                StackPanel popoverPanel = CreateButtonPanel();
                fullscreenPopover.Children.Add(popoverPanel);

                popoverPanel.Children.Add(CreateCaptionButton("PART_PopoverFullScreenButton", WindowDecorationsElementRole.FullScreenButton, CreateIcon(CreateIconPath("M205 1024h819v-819h-205v469l-674 -674l-145 145l674 674h-469v205zM1374 1229h469v-205h-819v819h205v-469l674 674l145 -145z"))));

                Button popoverCloseButton = CreateCaptionButton("PART_PopoverCloseButton", WindowDecorationsElementRole.CloseButton, CreateIcon(CreateIconPath(CloseGeometry)));
                SetCloseColors(popoverCloseButton);
                popoverPanel.Children.Add(popoverCloseButton);

                // The caller receives the root with all three slots set.
                return root;
            }
        }
    }
}
