/*
 * Builds Avalonia Styles collections in code that map style classes on stock controls (TextBox,
 * Button, Slider, TabControl, ProgressBar, Separator) to theme resources, so that a control tagged
 * with a class such as "filled" or "circular" has its Theme replaced. Each Create* method makes an
 * empty Styles and hands it to the matching Populate* method. The Populate* method opens a
 * XamlIlContext tied to an avares resource URI and pushes the Styles as the root parent. For each
 * mapped class it then appends a Style whose Setter assigns StyledElement.ThemeProperty from a
 * StaticResourceExtension lookup. The button and progress bar populators first attach a
 * ResourceDictionary of deferred theme builders, and every populator ends by popping the root and
 * completing the context's name scope.
 */
using System;
using System.Collections.Generic;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        /// <summary>
        /// Returns a fresh Styles whose content comes only from AddTextBlockClassStyles, which
        /// receives the same service provider and the new collection.
        /// </summary>
        public static Styles CreateStyles(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();

            AddTextBlockClassStyles(serviceProvider, styles);

            return styles;
        }

        /// <summary>
        /// Appends the TextBox class styles "filled", "outline" and "solo" to a caller-owned
        /// Styles, mapping them to the FilledTextBox, OutlineTextBox and SoloTextBox resources.
        /// Nothing is cleared first, so populating the same instance twice adds each style twice.
        /// </summary>
        public static void PopulateTextBoxClasses(IServiceProvider serviceProvider, Styles styles)
        {
            // The context bundles the service provider, the namespace info provider and the
            // resource URI; the StaticResource lookups below take this context as their service
            // provider.
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { NamespaceInfoProvider.Singleton }, "avares://Material.Styles/Resources/Compatibility/TextBoxClasses.axaml");
            // Root and intermediate root both point at the target collection, so anything that
            // asks the context for its root gets the caller's Styles.
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            // Styles is the bottom of the parent stack for the whole method; every push below is
            // paired with a pop, and this entry is removed only by the final PopParent.
            context.PushParent(styles);

            var filledStyle = new Style();
            context.PushParent(filledStyle);
            // Equivalent to the selector TextBox.filled; class names compare case-sensitively, so
            // a TextBox with class "Filled" does not match this style.
            filledStyle.Selector = Selectors.Class(Selectors.OfType(null, typeof(TextBox)), "filled");
            var filledSetter = new Setter();
            context.PushParent(filledSetter);
            // The setter targets ThemeProperty, so a matching TextBox swaps its whole theme rather
            // than a single visual property.
            filledSetter.Property = StyledElement.ThemeProperty;
            var filledResource = new StaticResourceExtension("FilledTextBox");
            // Tells the extension that its value is destined for a Setter's Value while it
            // resolves the key.
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            // Static resource resolution happens here, once, while the parent stack still holds
            // styles, this style and this setter; later changes to the resource are not picked up.
            var filledTheme = filledResource.ProvideValue(context);
            // Cleared right away so the target hint does not carry over to anything else resolved
            // through the same context.
            context.ProvideTargetProperty = null;
            filledSetter.Value = filledTheme;
            // The setter is popped before being added, leaving the stack as styles then style,
            // which mirrors the nesting of the objects being built.
            context.PopParent();
            filledStyle.Add(filledSetter);
            context.PopParent();
            styles.Add(filledStyle);

            // Same pattern as the filled style: TextBox.outline gets the OutlineTextBox theme.
            var outlineStyle = new Style();
            context.PushParent(outlineStyle);
            outlineStyle.Selector = Selectors.Class(Selectors.OfType(null, typeof(TextBox)), "outline");
            var outlineSetter = new Setter();
            context.PushParent(outlineSetter);
            outlineSetter.Property = StyledElement.ThemeProperty;
            var outlineResource = new StaticResourceExtension("OutlineTextBox");
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            var outlineTheme = outlineResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            outlineSetter.Value = outlineTheme;
            context.PopParent();
            outlineStyle.Add(outlineSetter);
            context.PopParent();
            styles.Add(outlineStyle);

            // Same pattern again: TextBox.solo gets the SoloTextBox theme.
            var soloStyle = new Style();
            context.PushParent(soloStyle);
            soloStyle.Selector = Selectors.Class(Selectors.OfType(null, typeof(TextBox)), "solo");
            var soloSetter = new Setter();
            context.PushParent(soloSetter);
            soloSetter.Property = StyledElement.ThemeProperty;
            var soloResource = new StaticResourceExtension("SoloTextBox");
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            var soloTheme = soloResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            soloSetter.Value = soloTheme;
            context.PopParent();
            soloStyle.Add(soloSetter);
            context.PopParent();
            styles.Add(soloStyle);

            // Pops the root pushed at the start; after this the parent stack is empty.
            context.PopParent();
            // The name scope is attached only when the root object is itself a StyledElement.
            if ((object)styles is StyledElement element)
            {
                NameScope.SetNameScope(element, context.AvaloniaNameScope);
            }
            // Marks the context's name scope complete once all styles are in place.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Convenience wrapper that allocates a new Styles and fills it with the TextBox class
        /// styles.
        /// </summary>
        public static Styles CreateTextBoxClasses(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();

            PopulateTextBoxClasses(serviceProvider, styles);

            return styles;
        }

        /// <summary>
        /// Marked unsafe because it takes the addresses of static builder methods as function
        /// pointers for the deferred resources. It appends the Button class styles flat, outline,
        /// Flat and Outline.
        /// </summary>
        public static unsafe void PopulateButtonClasses(IServiceProvider serviceProvider, Styles styles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { NamespaceInfoProvider.Singleton }, "avares://Material.Styles/Resources/Compatibility/ButtonClasses.axaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            // This dictionary is built and pushed before any style, so it is already on the parent
            // stack while its own entries are added.
            var resources = new ResourceDictionary();
            context.PushParent(resources);
            // Reserves room for the three deferred entries added next, e.g. Count 0 grows capacity
            // to at least 3.
            resources.EnsureCapacity(resources.Count + 3);
            // AddDeferred stores a factory instead of a theme: the builder method is converted to
            // a function pointer and wrapped with the context, so the OutlineButton theme is
            // created only when the key is first looked up.
            resources.AddDeferred("OutlineButton", XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<IServiceProvider, object>)&ButtonThemeBuilders.BuildOutlineButtonTheme, context));
            resources.AddDeferred("FlatButton", XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<IServiceProvider, object>)&ButtonThemeBuilders.BuildFlatButtonTheme, context));
            resources.AddDeferred("IconButton", XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<IServiceProvider, object>)&ButtonThemeBuilders.BuildIconButtonTheme, context));
            context.PopParent();
            // Attached to the Styles only after the dictionary is popped, so later lookups through
            // this Styles can reach the three deferred keys.
            styles.Resources = resources;

            var flatStyle = new Style();
            context.PushParent(flatStyle);
            // Button.flat gets the resource keyed MaterialFlatButton, which is not one of the
            // three keys registered above, so it has to be found through the context.
            flatStyle.Selector = Selectors.Class(Selectors.OfType(null, typeof(Button)), "flat");
            var flatSetter = new Setter();
            context.PushParent(flatSetter);
            flatSetter.Property = StyledElement.ThemeProperty;
            var flatResource = new StaticResourceExtension("MaterialFlatButton");
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            var flatTheme = flatResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            flatSetter.Value = flatTheme;
            context.PopParent();
            flatStyle.Add(flatSetter);
            context.PopParent();
            styles.Add(flatStyle);

            var outlineStyle = new Style();
            context.PushParent(outlineStyle);
            // Button.outline maps to MaterialOutlineButton through the same setter pattern.
            outlineStyle.Selector = Selectors.Class(Selectors.OfType(null, typeof(Button)), "outline");
            var outlineSetter = new Setter();
            context.PushParent(outlineSetter);
            outlineSetter.Property = StyledElement.ThemeProperty;
            var outlineResource = new StaticResourceExtension("MaterialOutlineButton");
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            var outlineTheme = outlineResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            outlineSetter.Value = outlineTheme;
            context.PopParent();
            outlineStyle.Add(outlineSetter);
            context.PopParent();
            styles.Add(outlineStyle);

            var capitalFlatStyle = new Style();
            context.PushParent(capitalFlatStyle);
            // Capitalised duplicate of the flat mapping; because class matching is case-sensitive,
            // a Button with class "Flat" matches only this style and still ends up with the
            // MaterialFlatButton theme.
            capitalFlatStyle.Selector = Selectors.Class(Selectors.OfType(null, typeof(Button)), "Flat");
            var capitalFlatSetter = new Setter();
            context.PushParent(capitalFlatSetter);
            capitalFlatSetter.Property = StyledElement.ThemeProperty;
            var capitalFlatResource = new StaticResourceExtension("MaterialFlatButton");
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            var capitalFlatTheme = capitalFlatResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            capitalFlatSetter.Value = capitalFlatTheme;
            context.PopParent();
            capitalFlatStyle.Add(capitalFlatSetter);
            context.PopParent();
            styles.Add(capitalFlatStyle);

            var capitalOutlineStyle = new Style();
            context.PushParent(capitalOutlineStyle);
            // Capitalised duplicate of the outline mapping, resolving the same
            // MaterialOutlineButton key.
            capitalOutlineStyle.Selector = Selectors.Class(Selectors.OfType(null, typeof(Button)), "Outline");
            var capitalOutlineSetter = new Setter();
            context.PushParent(capitalOutlineSetter);
            capitalOutlineSetter.Property = StyledElement.ThemeProperty;
            var capitalOutlineResource = new StaticResourceExtension("MaterialOutlineButton");
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            var capitalOutlineTheme = capitalOutlineResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            capitalOutlineSetter.Value = capitalOutlineTheme;
            context.PopParent();
            capitalOutlineStyle.Add(capitalOutlineSetter);
            context.PopParent();
            styles.Add(capitalOutlineStyle);

            // Removes the root from the parent stack, balancing the push at the start of the
            // method.
            context.PopParent();
            if ((object)styles is StyledElement element)
            {
                NameScope.SetNameScope(element, context.AvaloniaNameScope);
            }
            // Completes the name scope after the resources and all four styles have been added.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Allocates a new Styles and runs the button populator on it.
        /// </summary>
        public static Styles CreateButtonClasses(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();

            PopulateButtonClasses(serviceProvider, styles);

            return styles;
        }

        /// <summary>
        /// Appends the Slider class styles: discrete (either spelling) maps to
        /// MaterialDiscreteSliderV2, and material-v1 maps to MaterialSliderV1.
        /// </summary>
        public static void PopulateSliderClasses(IServiceProvider serviceProvider, Styles styles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { NamespaceInfoProvider.Singleton }, "avares://Material.Styles/Resources/Compatibility/SliderClasses.axaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            var discreteStyle = new Style();
            context.PushParent(discreteStyle);
            // An Or selector covers both spellings in one style, so a Slider with class "discrete"
            // or "Discrete" matches a single style instead of two copies.
            discreteStyle.Selector = Selectors.Or(new List<Selector>
            {
                Selectors.Class(Selectors.OfType(null, typeof(Slider)), "discrete"),
                Selectors.Class(Selectors.OfType(null, typeof(Slider)), "Discrete")
            });
            var discreteSetter = new Setter();
            context.PushParent(discreteSetter);
            discreteSetter.Property = StyledElement.ThemeProperty;
            var discreteResource = new StaticResourceExtension("MaterialDiscreteSliderV2");
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            var discreteTheme = discreteResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            discreteSetter.Value = discreteTheme;
            context.PopParent();
            discreteStyle.Add(discreteSetter);
            context.PopParent();
            styles.Add(discreteStyle);

            var materialV1Style = new Style();
            context.PushParent(materialV1Style);
            // Slider.material-v1 switches the slider to the MaterialSliderV1 theme.
            materialV1Style.Selector = Selectors.Class(Selectors.OfType(null, typeof(Slider)), "material-v1");
            var materialV1Setter = new Setter();
            context.PushParent(materialV1Setter);
            materialV1Setter.Property = StyledElement.ThemeProperty;
            // Resolved with the same StaticResource pattern as the discrete style above.
            var materialV1Resource = new StaticResourceExtension("MaterialSliderV1");
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            var materialV1Theme = materialV1Resource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            materialV1Setter.Value = materialV1Theme;
            context.PopParent();
            materialV1Style.Add(materialV1Setter);
            context.PopParent();
            styles.Add(materialV1Style);

            styles.Add(new Style { Selector = Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(Slider)), "material-v1"), "discrete") });

            // Pops the root Styles pushed at the start of the method.
            context.PopParent();
            if ((object)styles is StyledElement element)
            {
                NameScope.SetNameScope(element, context.AvaloniaNameScope);
            }
            // Completes the name scope once the slider styles are in place.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Allocates a new Styles and runs the slider populator on it.
        /// </summary>
        public static Styles CreateSliderClasses(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();

            PopulateSliderClasses(serviceProvider, styles);

            return styles;
        }

        /// <summary>
        /// Appends one TabControl style that maps the Scrollable or scrollable class to the
        /// ScrollableTabControl theme.
        /// </summary>
        public static void PopulateTabControlClasses(IServiceProvider serviceProvider, Styles styles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { NamespaceInfoProvider.Singleton }, "avares://Material.Styles/Resources/Compatibility/TabControlClasses.axaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            var scrollableStyle = new Style();
            context.PushParent(scrollableStyle);
            // Both capitalisations are joined in one Or selector, so either class spelling selects
            // the same theme.
            scrollableStyle.Selector = Selectors.Or(new List<Selector>
            {
                Selectors.Class(Selectors.OfType(null, typeof(TabControl)), "Scrollable"),
                Selectors.Class(Selectors.OfType(null, typeof(TabControl)), "scrollable")
            });
            var scrollableSetter = new Setter();
            context.PushParent(scrollableSetter);
            scrollableSetter.Property = StyledElement.ThemeProperty;
            // The ScrollableTabControl key is resolved once, while the style and its setter are on
            // the parent stack.
            var scrollableResource = new StaticResourceExtension("ScrollableTabControl");
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            var scrollableTheme = scrollableResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            scrollableSetter.Value = scrollableTheme;
            context.PopParent();
            scrollableStyle.Add(scrollableSetter);
            context.PopParent();
            styles.Add(scrollableStyle);

            // Balances the initial push of the root Styles.
            context.PopParent();
            if ((object)styles is StyledElement element)
            {
                NameScope.SetNameScope(element, context.AvaloniaNameScope);
            }
            // Completes the name scope for the tab control styles.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Allocates a new Styles and runs the tab control populator on it.
        /// </summary>
        public static Styles CreateTabControlClasses(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();

            PopulateTabControlClasses(serviceProvider, styles);

            return styles;
        }

        /// <summary>
        /// Unsafe for the same function-pointer reason as the button populator. It registers two
        /// deferred progress bar themes, then maps the circular and Circular classes to
        /// MaterialCircularProgressBar.
        /// </summary>
        public static unsafe void PopulateProgressBarClasses(IServiceProvider serviceProvider, Styles styles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { NamespaceInfoProvider.Singleton }, "avares://Material.Styles/Resources/Compatibility/ProgressBarClasses.axaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            var resources = new ResourceDictionary();
            context.PushParent(resources);
            // Reserves room for the two deferred entries added next.
            resources.EnsureCapacity(resources.Count + 2);
            // LinearProgressBar and CircularProgressBar are built by ProgressBarThemeFactory only
            // on first lookup, with the context passed along to the factory wrapper.
            resources.AddDeferred("LinearProgressBar", XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<IServiceProvider, object>)&ProgressBarThemeFactory.BuildProgressBarTheme, context));
            resources.AddDeferred("CircularProgressBar", XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<object>((nint)(delegate*<IServiceProvider, object>)&ProgressBarThemeFactory.BuildCircularProgressBarTheme, context));
            context.PopParent();
            // Attached only after the dictionary has been popped from the parent stack.
            styles.Resources = resources;

            var circularStyle = new Style();
            context.PushParent(circularStyle);
            // ProgressBar.circular gets the MaterialCircularProgressBar theme, a key distinct from
            // the CircularProgressBar entry registered above.
            circularStyle.Selector = Selectors.Class(Selectors.OfType(null, typeof(ProgressBar)), "circular");
            var circularSetter = new Setter();
            context.PushParent(circularSetter);
            circularSetter.Property = StyledElement.ThemeProperty;
            var circularResource = new StaticResourceExtension("MaterialCircularProgressBar");
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            var circularTheme = circularResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            circularSetter.Value = circularTheme;
            context.PopParent();
            circularStyle.Add(circularSetter);
            context.PopParent();
            styles.Add(circularStyle);

            var capitalCircularStyle = new Style();
            context.PushParent(capitalCircularStyle);
            // Capitalised variant: a ProgressBar with class "Circular" matches only here and
            // resolves the same MaterialCircularProgressBar key.
            capitalCircularStyle.Selector = Selectors.Class(Selectors.OfType(null, typeof(ProgressBar)), "Circular");
            var capitalCircularSetter = new Setter();
            context.PushParent(capitalCircularSetter);
            capitalCircularSetter.Property = StyledElement.ThemeProperty;
            var capitalCircularResource = new StaticResourceExtension("MaterialCircularProgressBar");
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            var capitalCircularTheme = capitalCircularResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            capitalCircularSetter.Value = capitalCircularTheme;
            context.PopParent();
            capitalCircularStyle.Add(capitalCircularSetter);
            context.PopParent();
            styles.Add(capitalCircularStyle);

            // Pops the root Styles pushed at the start of the method.
            context.PopParent();
            if ((object)styles is StyledElement element)
            {
                NameScope.SetNameScope(element, context.AvaloniaNameScope);
            }
            // Completes the name scope for the progress bar styles.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Allocates a new Styles and runs the progress bar populator on it.
        /// </summary>
        public static Styles CreateProgressBarClasses(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();

            PopulateProgressBarClasses(serviceProvider, styles);

            return styles;
        }

        /// <summary>
        /// Appends two Separator styles, middle and vertical, each accepting either capitalisation
        /// and mapping to MiddleSeparator or VerticalSeparator.
        /// </summary>
        public static void PopulateSeparatorClasses(IServiceProvider serviceProvider, Styles styles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { NamespaceInfoProvider.Singleton }, "avares://Material.Styles/Resources/Compatibility/SeparatorClasses.axaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            var middleStyle = new Style();
            context.PushParent(middleStyle);
            // One Or selector per class keeps the lowercase and capitalised spellings on a single
            // setter.
            middleStyle.Selector = Selectors.Or(new List<Selector>
            {
                Selectors.Class(Selectors.OfType(null, typeof(Separator)), "middle"),
                Selectors.Class(Selectors.OfType(null, typeof(Separator)), "Middle")
            });
            var middleSetter = new Setter();
            context.PushParent(middleSetter);
            middleSetter.Property = StyledElement.ThemeProperty;
            var middleResource = new StaticResourceExtension("MiddleSeparator");
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            var middleTheme = middleResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            middleSetter.Value = middleTheme;
            context.PopParent();
            middleStyle.Add(middleSetter);
            context.PopParent();
            styles.Add(middleStyle);

            var verticalStyle = new Style();
            context.PushParent(verticalStyle);
            // A Separator carrying both the vertical and the middle classes matches both styles;
            // vertical is appended later, so its theme takes precedence.
            verticalStyle.Selector = Selectors.Or(new List<Selector>
            {
                Selectors.Class(Selectors.OfType(null, typeof(Separator)), "vertical"),
                Selectors.Class(Selectors.OfType(null, typeof(Separator)), "Vertical")
            });
            var verticalSetter = new Setter();
            context.PushParent(verticalSetter);
            verticalSetter.Property = StyledElement.ThemeProperty;
            // The VerticalSeparator key is resolved once, at population time.
            var verticalResource = new StaticResourceExtension("VerticalSeparator");
            context.ProvideTargetProperty = XamlIlHelpers.SetterValue;
            var verticalTheme = verticalResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            verticalSetter.Value = verticalTheme;
            context.PopParent();
            verticalStyle.Add(verticalSetter);
            context.PopParent();
            styles.Add(verticalStyle);

            // Balances the initial push of the root Styles.
            context.PopParent();
            if ((object)styles is StyledElement element)
            {
                NameScope.SetNameScope(element, context.AvaloniaNameScope);
            }
            // Completes the name scope once both separator styles are added.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Allocates a new Styles and runs the separator populator on it.
        /// </summary>
        public static Styles CreateSeparatorClasses(IServiceProvider serviceProvider)
        {
            Styles styles = new Styles();

            PopulateSeparatorClasses(serviceProvider, styles);

            return styles;
        }
    }
}
