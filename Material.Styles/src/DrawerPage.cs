/*
 * Builds in code the control template for a DrawerPage. The root is a SplitView: its pane stacks a
 * compact toggle, a header, a footer and the drawer content, and its main area layers a top bar, a
 * hidden bottom bar and the page content under a hidden backdrop. BuildDrawerPageTemplate is the
 * entry point and calls the private helpers, passing one name scope down to them. Each helper
 * creates elements, registers them by name in that scope and ties their properties to the
 * templated DrawerPage through template bindings or resource lookups. Every pane toggle binds two
 * ways to the page's IsOpen, which also drives the SplitView's IsPaneOpen, so all toggles and the
 * pane stay in step.
 */
using System;
using Avalonia;
using Avalonia.Automation;
using Avalonia.Controls;
using Avalonia.Controls.Chrome;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Media;
using Material.Styles.Assists;

namespace CompiledAvaloniaXaml;

public partial class ComboBoxThemes
{
    /// <summary>
    /// Stateless holder of the template factory and its helpers. Every element is created fresh on
    /// each BuildDrawerPageTemplate call, so nothing is shared between applied templates.
    /// </summary>
    private class DrawerPageTemplateBuilder
    {
        /// <summary>
        /// Used twice per toggle, as the automation name and as the tooltip, so both always show
        /// the same text.
        /// </summary>
        private const string ToggleDrawerText = "Toggle navigation drawer";

        public static object BuildDrawerPageTemplate(IServiceProvider serviceProvider)
        {
            // Uses the scope supplied by the service provider, falling back to a new one when the
            // provider is null or offers none. Every Register call below and in the helpers goes
            // into this single scope, so each PART_ name must be unique across the whole template.
            var nameScope = serviceProvider?.GetService(typeof(INameScope)) as INameScope ?? new NameScope();

            var splitView = new SplitView { Name = "PART_SplitView" };
            nameScope.Register("PART_SplitView", splitView);
            splitView.Bind(SplitView.DisplayModeProperty, new TemplateBinding(DrawerPage.DisplayModeProperty));
            splitView.Bind(SplitView.OpenPaneLengthProperty, new TemplateBinding(DrawerPage.DrawerLengthProperty));
            splitView.Bind(SplitView.CompactPaneLengthProperty, new TemplateBinding(DrawerPage.CompactDrawerLengthProperty));
            splitView.Bind(SplitView.PaneBackgroundProperty, new TemplateBinding(DrawerPage.DrawerBackgroundProperty));
            // TwoWay, so a change the SplitView makes to IsPaneOpen on its own is written back to
            // IsOpen instead of leaving the two out of step.
            splitView.Bind(SplitView.IsPaneOpenProperty, new TemplateBinding(DrawerPage.IsOpenProperty) { Mode = BindingMode.TwoWay });

            // Drawer pane
            var pane = new DockPanel();
            // Set at Template priority like the other fixed values, so a local value on the
            // SplitView still outranks it.
            splitView.SetValue(SplitView.PaneProperty, pane, BindingPriority.Template);
            pane.Bind(Panel.BackgroundProperty, new TemplateBinding(DrawerPage.DrawerBackgroundProperty));

            // This toggle gets the window decoration role but keeps its theme foreground, unlike
            // the bar toggles, which pass useBodyForeground.
            var compactToggle = CreatePaneToggle(nameScope, "PART_CompactPaneToggle", "PART_CompactPaneIconPresenter", true, false);
            pane.Children.Add(compactToggle);
            SetTemplateValue(compactToggle, DockPanel.DockProperty, Dock.Top);
            // Starts hidden; nothing here ever makes it visible.
            SetTemplateValue(compactToggle, Visual.IsVisibleProperty, false);
            SetTemplateValue(compactToggle, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left);
            // Width and height both follow CompactDrawerLength, so the toggle is a square exactly
            // as wide as the collapsed pane; a length of 48 gives a 48 by 48 button.
            compactToggle.Bind(Layoutable.WidthProperty, new TemplateBinding(DrawerPage.CompactDrawerLengthProperty));
            compactToggle.Bind(Layoutable.HeightProperty, new TemplateBinding(DrawerPage.CompactDrawerLengthProperty));

            // Header and footer are docked before the drawer presenter is added. While their
            // content is null they are invisible and take no space in the DockPanel.
            pane.Children.Add(CreateDrawerSection(nameScope, "PART_DrawerHeader", Dock.Top,
                DrawerPage.DrawerHeaderProperty, DrawerPage.DrawerHeaderTemplateProperty, DrawerPage.DrawerHeaderBackgroundProperty));
            pane.Children.Add(CreateDrawerSection(nameScope, "PART_DrawerFooter", Dock.Bottom,
                DrawerPage.DrawerFooterProperty, DrawerPage.DrawerFooterTemplateProperty, DrawerPage.DrawerFooterBackgroundProperty));

            var drawerPresenter = new ContentPresenter { Name = "PART_DrawerPresenter" };
            // Added last so that, with DockPanel's default last-child fill, the drawer content
            // takes all the space between header and footer. Moving it earlier would give that
            // space to another child.
            pane.Children.Add(drawerPresenter);
            nameScope.Register("PART_DrawerPresenter", drawerPresenter);
            SetTemplateValue(drawerPresenter, ContentPresenter.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch);
            SetTemplateValue(drawerPresenter, ContentPresenter.VerticalContentAlignmentProperty, VerticalAlignment.Stretch);
            drawerPresenter.Bind(ContentPresenter.ContentProperty, new TemplateBinding(DrawerPage.DrawerProperty));
            drawerPresenter.Bind(ContentPresenter.ContentTemplateProperty, new TemplateBinding(DrawerPage.DrawerTemplateProperty));

            // Page content
            var contentGrid = new Grid();
            // Both the content dock and the backdrop go into this one grid cell, so they overlap.
            // The backdrop, added later, draws on top.
            splitView.Content = contentGrid;
            SetTemplateValue(contentGrid, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            SetTemplateValue(contentGrid, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Stretch);

            var contentDock = new DockPanel { Name = "PART_ContentDock" };
            contentGrid.Children.Add(contentDock);
            nameScope.Register("PART_ContentDock", contentDock);

            // The top bar passes true, so its pane button gets the window decoration role. The
            // bottom bar below passes false.
            contentDock.Children.Add(CreateBar(nameScope, "PART_TopBar", Dock.Top,
                "PART_PaneButton", "PART_PaneIconPresenter", "PART_TitlePresenter", true));

            var bottomBar = CreateBar(nameScope, "PART_BottomBar", Dock.Bottom,
                "PART_BottomPaneButton", "PART_BottomPaneIconPresenter", "PART_BottomTitlePresenter", false);
            contentDock.Children.Add(bottomBar);
            // The bottom bar is built complete, with its own uniquely named toggle, icon presenter
            // and title, but it starts hidden.
            SetTemplateValue(bottomBar, Visual.IsVisibleProperty, false);

            var contentPresenter = new ContentPresenter { Name = "PART_ContentPresenter" };
            // Added after both bars so that it fills the space between them.
            contentDock.Children.Add(contentPresenter);
            nameScope.Register("PART_ContentPresenter", contentPresenter);
            contentPresenter.Bind(ContentPresenter.HorizontalContentAlignmentProperty, new TemplateBinding(DrawerPage.HorizontalContentAlignmentProperty));
            contentPresenter.Bind(ContentPresenter.VerticalContentAlignmentProperty, new TemplateBinding(DrawerPage.VerticalContentAlignmentProperty));
            contentPresenter.Bind(ContentPresenter.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty));
            contentPresenter.Bind(ContentPresenter.BorderBrushProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty));
            contentPresenter.Bind(ContentPresenter.BorderThicknessProperty, new TemplateBinding(TemplatedControl.BorderThicknessProperty));
            contentPresenter.Bind(ContentPresenter.ContentProperty, new TemplateBinding(DrawerPage.ContentProperty));
            contentPresenter.Bind(ContentPresenter.ContentTemplateProperty, new TemplateBinding(DrawerPage.ContentTemplateProperty));
            contentPresenter.Bind(ContentPresenter.CornerRadiusProperty, new TemplateBinding(TemplatedControl.CornerRadiusProperty));

            var backdrop = new Border { Name = "PART_Backdrop" };
            contentGrid.Children.Add(backdrop);
            nameScope.Register("PART_Backdrop", backdrop);
            backdrop.Bind(Border.BackgroundProperty, new TemplateBinding(DrawerPage.BackdropBrushProperty));
            // Invisible and not hit-testable at first, so it neither darkens nor blocks the
            // content until something changes these values.
            SetTemplateValue(backdrop, Visual.IsVisibleProperty, false);
            SetTemplateValue(backdrop, InputElement.IsHitTestVisibleProperty, false);

            // The SplitView is the template root; all other elements hang beneath it.
            return splitView;
        }

        /// <summary>
        /// Builds a shadowed bar holding a pane toggle on the left and the page title filling the
        /// rest. isDecorationElement is passed on to the toggle.
        /// </summary>
        private static Border CreateBar(INameScope nameScope, string name, Dock dock,
            string paneButtonName, string iconPresenterName, string titlePresenterName, bool isDecorationElement)
        {
            var bar = new Border { Name = name };
            nameScope.Register(name, bar);
            SetTemplateValue(bar, Decorator.PaddingProperty, new Thickness(4));
            // Height and background come from resources and follow them when the resources change,
            // rather than being fixed here.
            BindResource(bar, Layoutable.HeightProperty, "MaterialDrawerPageNavBarHeight");
            BindResource(bar, Border.BackgroundProperty, "MaterialPrimaryMidBrush");
            ShadowAssist.SetShadowDepth(bar, ShadowDepth.Depth2);
            SetTemplateValue(bar, DockPanel.DockProperty, dock);
            // ZIndex 1 lifts the bar, and its depth-2 shadow, above the content presenter, a
            // DockPanel sibling left at the default of 0.
            SetTemplateValue(bar, Visual.ZIndexProperty, 1);

            var barDock = new DockPanel();
            bar.Child = barDock;
            SetTemplateValue(barDock, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);

            var paneButton = CreatePaneToggle(nameScope, paneButtonName, iconPresenterName, isDecorationElement, true);
            barDock.Children.Add(paneButton);
            SetTemplateValue(paneButton, DockPanel.DockProperty, Dock.Left);

            // The title presenter goes in last, so it fills the bar's width beside the left-docked
            // toggle.
            barDock.Children.Add(CreateTitlePresenter(nameScope, titlePresenterName));
            return bar;
        }

        /// <summary>
        /// Creates a toggle whose checked state is tied two ways to the page's IsOpen, which drives
        /// the SplitView pane. Any number of toggles stay in sync through that one property.
        /// </summary>
        private static ToggleButton CreatePaneToggle(INameScope nameScope, string name, string iconPresenterName,
            bool isDecorationElement, bool useBodyForeground)
        {
            var toggle = new ToggleButton { Name = name };
            nameScope.Register(name, toggle);
            // Only the compact toggle and the top bar toggle take the User decoration role.
            if (isDecorationElement)
                SetTemplateValue(toggle, WindowDecorationProperties.ElementRoleProperty, WindowDecorationsElementRole.User);
            BindResource(toggle, StyledElement.ThemeProperty, "MaterialFlatToggleButton");
            // Each call builds a new binding object, so every toggle gets its own binding to the
            // same IsOpen.
            toggle.Bind(ToggleButton.IsCheckedProperty, CreatePaneOpenBinding());
            SetTemplateValue(toggle, TemplatedControl.BackgroundProperty, Brushes.Transparent);
            // Bar toggles set the body brush on both the button and its icon; the compact toggle
            // leaves both at their theme values.
            if (useBodyForeground)
                BindResource(toggle, TemplatedControl.ForegroundProperty, "MaterialBodyBrush");
            SetTemplateValue(toggle, AutomationProperties.NameProperty, ToggleDrawerText);
            SetTemplateValue(toggle, ToolTip.TipProperty, ToggleDrawerText);
            toggle.Content = CreatePaneIcon(nameScope, iconPresenterName, useBodyForeground);
            return toggle;
        }

        private static CompiledBindingExtension CreatePaneOpenBinding()
        {
            // Bound to IsOpen, not to the pane: writing the pane's IsPaneOpen would set it
            // locally and cut it off from IsOpen.
            var path = new CompiledBindingPathBuilder()
                .TemplatedParent()
                .Property(DrawerPage.IsOpenProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                .Build();
            // TwoWay, so checking or unchecking the toggle writes IsOpen, which the SplitView
            // binding then carries to the pane.
            return new CompiledBindingExtension(path) { Mode = BindingMode.TwoWay };
        }

        /// <summary>
        /// Stacks a default path icon and a presenter for a custom DrawerIcon in one Panel. Their
        /// visibility bindings are opposites, so exactly one shows. A null DrawerIcon shows the
        /// path icon; any other value shows the presenter instead.
        /// </summary>
        private static Panel CreatePaneIcon(INameScope nameScope, string iconPresenterName, bool useBodyForeground)
        {
            var panel = new Panel();

            var icon = new PathIcon();
            panel.Children.Add(icon);
            icon.Bind(Visual.IsVisibleProperty, new TemplateBinding(DrawerPage.DrawerIconProperty) { Converter = ObjectConverters.IsNull });
            // The default glyph's geometry comes from a resource, so it can be swapped without
            // touching this code.
            BindResource(icon, PathIcon.DataProperty, "MaterialDrawerPaneButtonIcon");
            if (useBodyForeground)
                BindResource(icon, TemplatedControl.ForegroundProperty, "MaterialBodyBrush");
            SetTemplateValue(icon, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            SetTemplateValue(icon, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);

            var iconPresenter = new ContentPresenter { Name = iconPresenterName };
            panel.Children.Add(iconPresenter);
            nameScope.Register(iconPresenterName, iconPresenter);
            iconPresenter.Bind(ContentPresenter.ContentProperty, new TemplateBinding(DrawerPage.DrawerIconProperty));
            iconPresenter.Bind(ContentPresenter.ContentTemplateProperty, new TemplateBinding(DrawerPage.DrawerIconTemplateProperty));
            iconPresenter.Bind(Visual.IsVisibleProperty, new TemplateBinding(DrawerPage.DrawerIconProperty) { Converter = ObjectConverters.IsNotNull });
            SetTemplateValue(iconPresenter, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            SetTemplateValue(iconPresenter, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);

            return panel;
        }

        /// <summary>
        /// Builds one drawer section from three page properties passed in as parameters, letting
        /// the header and the footer share this code.
        /// </summary>
        private static ContentPresenter CreateDrawerSection(INameScope nameScope, string name, Dock dock,
            AvaloniaProperty contentProperty, AvaloniaProperty templateProperty, AvaloniaProperty backgroundProperty)
        {
            var section = new ContentPresenter { Name = name };
            nameScope.Register(name, section);
            SetTemplateValue(section, DockPanel.DockProperty, dock);
            section.Bind(ContentPresenter.ContentProperty, new TemplateBinding(contentProperty));
            section.Bind(ContentPresenter.ContentTemplateProperty, new TemplateBinding(templateProperty));
            section.Bind(ContentPresenter.BackgroundProperty, new TemplateBinding(backgroundProperty));
            // Hidden while the content is null, so an unset header or footer takes no room in the
            // pane.
            section.Bind(Visual.IsVisibleProperty, new TemplateBinding(contentProperty) { Converter = ObjectConverters.IsNotNull });
            return section;
        }

        /// <summary>
        /// Shows the page Header with its template, styled as a vertically centred title of size 20
        /// and medium weight.
        /// </summary>
        private static ContentPresenter CreateTitlePresenter(INameScope nameScope, string name)
        {
            var title = new ContentPresenter { Name = name };
            nameScope.Register(name, title);
            title.Bind(ContentPresenter.ContentProperty, new TemplateBinding(Page.HeaderProperty));
            title.Bind(ContentPresenter.ContentTemplateProperty, new TemplateBinding(Page.HeaderTemplateProperty));
            BindResource(title, ContentPresenter.ForegroundProperty, "MaterialBodyBrush");
            SetTemplateValue(title, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);
            SetTemplateValue(title, ContentPresenter.VerticalContentAlignmentProperty, VerticalAlignment.Center);
            SetTemplateValue(title, ContentPresenter.FontSizeProperty, 20d);
            SetTemplateValue(title, ContentPresenter.FontWeightProperty, FontWeight.Medium);
            // The 8-unit left margin keeps the title clear of the pane toggle docked to its left.
            SetTemplateValue(title, Layoutable.MarginProperty, new Thickness(8, 0, 0, 0));
            // Hidden while Header is null, leaving the bar with just the toggle.
            title.Bind(Visual.IsVisibleProperty, new TemplateBinding(Page.HeaderProperty) { Converter = ObjectConverters.IsNotNull });
            return title;
        }

        /// <summary>
        /// Applies a fixed value at Template priority, so a local value set on the element outranks
        /// it.
        /// </summary>
        private static void SetTemplateValue<T>(AvaloniaObject target, StyledProperty<T> property, T value)
            => target.SetValue(property, value, BindingPriority.Template);

        /// <summary>
        /// Binds to the resource as an observable at Template priority, so the value follows later
        /// changes to that resource, for example a theme switch, instead of a one-time lookup.
        /// </summary>
        private static void BindResource(Control target, AvaloniaProperty property, string resourceKey)
            => target.Bind(property, target.GetResourceObservable(resourceKey), BindingPriority.Template);
    }
}
