/*
 * Builds the whole Material theme into a Styles object. The MaterialToolKit constructor wraps its
 * optional provider in a root service provider and passes itself to PopulateMaterialToolKit. That
 * method shares one XAML context with every builder. It fills a ResourceDictionary with deferred
 * entries, a few plain values and merged dictionaries, and assigns it as the styles' resources. It
 * then appends the class style sets and completes the name scope. The order matters: resources
 * must be in place before the style sets that look them up, and the name scope is completed only
 * after every builder that registers names has run.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Chrome;
using Avalonia.Controls.Primitives;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;
using CompiledAvaloniaXaml;

namespace Material.Styles
{
    /// <summary>
    /// The whole Material theme: the brushes, the control themes and the class styles. A sheet
    /// places it after its palette, whose colours the brushes are made from.
    /// </summary>
    public class MaterialToolKit : Avalonia.Styling.Styles
    {
        /// <summary>
        /// All population happens here, so the instance already holds its resources and style sets
        /// when the constructor returns.
        /// </summary>
        public MaterialToolKit(IServiceProvider? serviceProvider = null)
        {
            // The root provider falls back on the application's resources for what the given
            // provider's parents don't hold.
            ComboBoxThemes.PopulateMaterialToolKit(XamlIlRuntimeHelpers.CreateRootServiceProviderV3(serviceProvider), this);
        }
    }
}

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        /// <summary>
        /// Fills styles with the theme: its resources first, as the class style sets look their
        /// themes up while they are populated, then the class style sets.
        /// </summary>
        public static unsafe void PopulateMaterialToolKit(IServiceProvider? serviceProvider, Styles styles)
        {
            // This single context is passed to every builder below and captured by each deferred
            // entry. Its parent stack and name scope are therefore shared state across the whole
            // population.
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { NamespaceInfoProvider.Singleton }, "avares://Material.Styles/MaterialToolKit.xaml");
            // Both roots are the styles being filled, so builders that ask the context for its
            // root get the theme object itself.
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            // Pushing styles first puts it at the bottom of the parent stack for the rest of the
            // call. It is popped only just before the name scope is completed.
            context.PushParent(styles);

            var resources = new ResourceDictionary();
            // While resources is on the parent stack, builders that run during population find its
            // entries before those of styles and the providers.
            context.PushParent(resources);
            // Each entry here stores only a builder function pointer and the context. The builder
            // runs the first time its key is looked up, so none of these brushes, themes or styles
            // is created yet, and the order of these lines does not decide which is built first.
            AddDeferred(resources, "MaterialCaptionButtonBackgroundBrush", &ThemeBrushFactory.BuildCaptionButtonBackgroundBrush, context);
            AddDeferred(resources, "MaterialCaptionButtonBorderBrush", &ThemeBrushFactory.BuildCaptionButtonBorderBrush, context);
            AddDeferred(resources, "MaterialValidationErrorBrush", &ThemeBrushFactory.BuildValidationErrorBrush, context);
            AddDeferred(resources, "MaterialBackgroundBrush", &ThemeBrushFactory.BuildBackgroundBrush, context);
            AddDeferred(resources, "MaterialPaperBrush", &ThemeBrushFactory.BuildPaperBrush, context);
            AddDeferred(resources, "MaterialCardBackgroundBrush", &ThemeBrushFactory.BuildCardBackgroundBrush, context);
            AddDeferred(resources, "MaterialToolBarBackgroundBrush", &ThemeBrushFactory.BuildToolBarBackgroundBrush, context);
            AddDeferred(resources, "MaterialBodyBrush", &ThemeBrushFactory.BuildBodyBrush, context);
            AddDeferred(resources, "MaterialBodyLightBrush", &ThemeBrushFactory.BuildBodyLightBrush, context);
            AddDeferred(resources, "MaterialColumnHeaderBrush", &ThemeBrushFactory.BuildColumnHeaderBrush, context);
            AddDeferred(resources, "MaterialCheckBoxOffBrush", &ThemeBrushFactory.BuildCheckBoxOffBrush, context);
            AddDeferred(resources, "MaterialCheckBoxDisabledBrush", &ThemeBrushFactory.BuildCheckBoxDisabledBrush, context);
            AddDeferred(resources, "MaterialTextBoxBorderBrush", &ThemeBrushFactory.BuildTextBoxBorderBrush, context);
            AddDeferred(resources, "MaterialGroupBoxBorderBrush", &ThemeBrushFactory.BuildGroupBoxBorderBrush, context);
            AddDeferred(resources, "MaterialDividerBrush", &ThemeBrushFactory.BuildDividerBrush, context);
            AddDeferred(resources, "MaterialSelectionBrush", &ThemeBrushFactory.BuildSelectionBrush, context);
            AddDeferred(resources, "MaterialToolForegroundBrush", &ThemeBrushFactory.BuildToolForegroundBrush, context);
            AddDeferred(resources, "MaterialToolBackgroundBrush", &ThemeBrushFactory.BuildToolBackgroundBrush, context);
            AddDeferred(resources, "MaterialFlatButtonClickBrush", &ThemeBrushFactory.BuildFlatButtonClickBrush, context);
            AddDeferred(resources, "MaterialFlatButtonRippleBrush", &ThemeBrushFactory.BuildFlatButtonRippleBrush, context);
            AddDeferred(resources, "MaterialToolTipBackgroundBrush", &ThemeBrushFactory.BuildToolTipBackgroundBrush, context);
            AddDeferred(resources, "MaterialChipBackgroundBrush", &ThemeBrushFactory.BuildChipBackgroundBrush, context);
            AddDeferred(resources, "MaterialSnackbarBackgroundBrush", &ThemeBrushFactory.BuildSnackbarBackgroundBrush, context);
            AddDeferred(resources, "MaterialSnackbarMouseOverBrush", &ThemeBrushFactory.BuildSnackbarMouseOverBrush, context);
            AddDeferred(resources, "MaterialSnackbarRippleBrush", &ThemeBrushFactory.BuildSnackbarRippleBrush, context);
            AddDeferred(resources, "MaterialTextFieldBoxBackgroundBrush", &ThemeBrushFactory.BuildTextFieldBoxBackgroundBrush, context);
            AddDeferred(resources, "MaterialTextFieldBoxHoverBackgroundBrush", &ThemeBrushFactory.BuildTextFieldBoxHoverBackgroundBrush, context);
            AddDeferred(resources, "MaterialTextFieldBoxDisabledBackgroundBrush", &ThemeBrushFactory.BuildTextFieldBoxDisabledBackgroundBrush, context);
            AddDeferred(resources, "MaterialTextAreaBorderBrush", &ThemeBrushFactory.BuildTextAreaBorderBrush, context);
            AddDeferred(resources, "MaterialTextAreaInactiveBorderBrush", &ThemeBrushFactory.BuildTextAreaInactiveBorderBrush, context);
            AddDeferred(resources, "MaterialDataGridRowHoverBackgroundBrush", &ThemeBrushFactory.BuildDataGridRowHoverBackgroundBrush, context);
            AddDeferred(resources, "MaterialHyperlinkBrush", &ThemeBrushFactory.BuildHyperlinkBrush, context);
            // The text styles of the type scale are keyed by name.
            AddDeferred(resources, "CaptionTextBlock", &TypeScaleBuilders.BuildCaption, context);
            AddDeferred(resources, "Body1TextBlock", &TypeScaleBuilders.BuildBody1, context);
            AddDeferred(resources, "Body2TextBlock", &TypeScaleBuilders.BuildBody2, context);
            AddDeferred(resources, "OverlineTextBlock", &TypeScaleBuilders.BuildOverline, context);
            AddDeferred(resources, "Subtitle1TextBlock", &TypeScaleBuilders.BuildSubtitle1, context);
            AddDeferred(resources, "Subtitle2TextBlock", &TypeScaleBuilders.BuildSubtitle2, context);
            AddDeferred(resources, "Headline6TextBlock", &TypeScaleBuilders.BuildHeadline6, context);
            AddDeferred(resources, "Headline5TextBlock", &TypeScaleBuilders.BuildHeadline5, context);
            AddDeferred(resources, "Headline4TextBlock", &TypeScaleBuilders.BuildHeadline4, context);
            AddDeferred(resources, "Headline3TextBlock", &TypeScaleBuilders.BuildHeadline3, context);
            AddDeferred(resources, "Headline2TextBlock", &TypeScaleBuilders.BuildHeadline2, context);
            AddDeferred(resources, "Headline1TextBlock", &TypeScaleBuilders.BuildHeadline1, context);
            AddDeferred(resources, "LinkTextBlock", &TypeScaleBuilders.BuildLink, context);
            // These are named button themes that controls pick by key. They are not the Button
            // type's default theme.
            AddDeferred(resources, "MaterialButtonBase", &ButtonThemeBuilders.BuildButtonBaseTheme, context);
            AddDeferred(resources, "MaterialFlatButton", &ButtonThemeBuilders.BuildFlatButtonTheme, context);
            AddDeferred(resources, "MaterialOutlineButton", &ButtonThemeBuilders.BuildOutlineButtonTheme, context);
            AddDeferred(resources, "MaterialFlatToggleButton", &ToggleButtonsClosure.BuildFlatToggleButtonTheme, context);
            AddDeferred(resources, "ModernSimpleScrollArrowButton", &ScrollBarPartBuilders.BuildArrowButtonTheme, context);
            AddDeferred(resources, "ModernSimpleScrollLineButton", &ScrollBarPartBuilders.BuildLineButtonTheme, context);
            AddDeferred(resources, "ModernSimpleScrollThumb", &ScrollBarPartBuilders.BuildThumbTheme, context);
            // A plain value is stored at once rather than deferred: 24 device-independent units.
            resources.Add("ScrollBarThumbMinimumLength", 24d);
            // Two separate builders serve here. The named MaterialScrollBar theme is opt-in, while
            // the ScrollBar type key makes its theme the default for every ScrollBar.
            AddDeferred(resources, "MaterialScrollBar", &ScrollBarTemplateFactory.BuildScrollBarTheme2, context);
            AddDeferred(resources, typeof(ScrollBar), &ScrollBarTemplateFactory.BuildScrollBarTheme, context);
            // BuildProgressBarTheme is registered under two keys. The ProgressBar default and the
            // V2 slider's track bar therefore come from the same builder, while the mirror bar has
            // its own.
            AddDeferred(resources, typeof(ProgressBar), &ProgressBarThemeFactory.BuildProgressBarTheme, context);
            AddDeferred(resources, "MaterialSliderTrackBarV2", &ProgressBarThemeFactory.BuildProgressBarTheme, context);
            AddDeferred(resources, "MaterialSliderTrackBarV2Mirror", &ProgressBarThemeFactory.BuildBasedOnTrackTheme, context);
            // The circular ring is opt-in by key; the type default stays the linear bar above.
            AddDeferred(resources, "MaterialCircularProgressBar", &ProgressBarThemeFactory.BuildCircularProgressBarTheme, context);
            AddDeferred(resources, "MaterialSliderV1", &SliderThemeBuilders.BuildSliderV1Theme, context);
            AddDeferred(resources, "MaterialDiscreteSliderV2", &SliderThemeBuilders.BuildDiscreteSliderV2Theme, context);
            // As with the scroll bar, one ComboBox theme is named and opt-in, and the other
            // becomes the type default.
            AddDeferred(resources, "MaterialComboBox", &ComboBoxThemeBuilder.BuildMaterialComboBox, context);
            AddDeferred(resources, typeof(ComboBox), &ComboBoxThemeBuilder.BuildComboBoxTheme, context);
            // This adds plain values at once, ahead of the TabItem theme entry that is registered
            // next to them.
            TabItemThemeBuilder.AddTabbedPageResources(resources);
            AddDeferred(resources, typeof(TabItem), &TabItemThemeBuilder.BuildTabItemTheme, context);
            AddDeferred(resources, "ScrollableTabControl", &TabControlThemeBuilders.BuildScrollableTabControl, context);
            AddDeferred(resources, "MiddleSeparator", &SeparatorThemeBuilders.BuildMiddleSeparator, context);
            AddDeferred(resources, "VerticalSeparator", &SeparatorThemeBuilders.BuildVerticalSeparator, context);
            AddDeferred(resources, typeof(CommandBarToggleButton), &CommandBarToggleButtonThemeBuilder.BuildToggleButtonTheme, context);
            // The page sizes and icons are added at once, next to the page themes that look them
            // up.
            PageThemeBuilders.AddPageResources(resources);
            AddDeferred(resources, typeof(DrawerPage), &PageThemeBuilders.BuildDrawerPageTheme, context);
            AddDeferred(resources, typeof(NavigationPage), &PageThemeBuilders.BuildNavigationPageTheme, context);
            // This is the default theme for drawn window decorations. Its caption buttons use the
            // MaterialDrawnCaptionButton key registered next.
            AddDeferred(resources, typeof(WindowDrawnDecorations), &PageThemeBuilders.BuildDrawnDecorationsTheme, context);
            AddDeferred(resources, "MaterialDrawnCaptionButton", &PageThemeBuilders.BuildDrawnCaptionButton, context);
            AddDeferred(resources, "MaterialHorizontalMenuFlyoutPresenter", &HorizontalMenuBuilders.BuildPresenterTheme, context);
            AddDeferred(resources, "MaterialHorizontalMenuItem", &HorizontalMenuBuilders.BuildItemTheme, context);
            // Populated before the others: it registers its menus' names in the name scope that
            // each of them completes.
            var textBoxResources = new ResourceDictionary();
            PopulateTextBoxResources(context, textBoxResources);
            // The merged dictionaries are built now, not on lookup, while resources is still the
            // context's parent. Keys held in resources itself are found before any of the merged
            // dictionaries.
            resources.MergedDictionaries.Add(BuildInvariantResources(context));
            resources.MergedDictionaries.Add(textBoxResources);
            resources.MergedDictionaries.Add(BuildBadge(context));
            resources.MergedDictionaries.Add(BuildBadged(context));
            resources.MergedDictionaries.Add(BuildCard(context));
            resources.MergedDictionaries.Add(BuildCircleClockPicker(context));
            resources.MergedDictionaries.Add(BuildCircleClockPickerCell(context));
            resources.MergedDictionaries.Add(BuildClock(context));
            resources.MergedDictionaries.Add(BuildColorZone(context));
            resources.MergedDictionaries.Add(BuildContentExpandControl(context));
            resources.MergedDictionaries.Add(BuildFloatingButton(context));
            resources.MergedDictionaries.Add(BuildMaterialInternalIcon(context));
            resources.MergedDictionaries.Add(BuildMaterialUnderline(context));
            resources.MergedDictionaries.Add(BuildNavigationDrawer(context));
            resources.MergedDictionaries.Add(BuildScroller(context));
            resources.MergedDictionaries.Add(CreateToggleButtons(context));
            resources.MergedDictionaries.Add(CreateRadioButtons(context));
            resources.MergedDictionaries.Add(CreateBrushesNames(context));
            // Popping resources here leaves styles as the only parent while the class style sets
            // below are built.
            context.PopParent();
            // Assigning the dictionary makes its keys reachable through styles before any class
            // style set is added.
            styles.Resources = resources;

            // These sets are built eagerly, one after another. Their order sets which setter
            // applies when two sets match the same control and property.
            styles.Add(CreateStyles(context));
            styles.Add(CreateButtonClasses(context));
            styles.Add(CreateTextBoxClasses(context));
            styles.Add(CreateScrollViewerClasses(context));
            styles.Add(CreateProgressBarClasses(context));
            styles.Add(CreateSliderClasses(context));
            styles.Add(CreateTabControlClasses(context));
            styles.Add(CreateSeparatorClasses(context));
            // The presenter is read straight from textBoxResources, with no theme variant, rather
            // than through styles. The object found, if any, is handed to the menu icon style.
            textBoxResources.TryGetResource("MaterialTextBoxFlyoutPresenter", null, out var menuPresenter);
            styles.Add(TextBoxResourceBuilders.BuildMenuIconSlotStyle(menuPresenter));

            // This pop matches the push of styles made at the start, so the parent stack ends as
            // it began.
            context.PopParent();
            // This must come last: it follows every builder that registers names, including the
            // text box menus populated earlier.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>Registers a type's default theme, built on its first lookup.</summary>
        private static unsafe void AddDeferred(ResourceDictionary dictionary, Type key, delegate*<IServiceProvider, object> builder, IServiceProvider context) =>
            dictionary.AddDeferred(key, XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)builder, context));

        /// <summary>
        /// Unlike the MaterialToolKit constructor, this passes serviceProvider on as given, without
        /// CreateRootServiceProviderV3, and fills a plain new Styles.
        /// </summary>
        public static Styles CreateMaterialToolKit(IServiceProvider? serviceProvider)
        {
            var styles = new Styles();
            PopulateMaterialToolKit(serviceProvider, styles);
            return styles;
        }
    }
}
