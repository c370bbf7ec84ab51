/*
 * Adds one style per text class name to the given Styles, each giving any control with that class
 * the theme stored under a paired resource key. A context rooted at the Styles serves the resource
 * lookups. Each style and setter is pushed onto the context's parent stack before its value is
 * looked up and popped afterwards, so every lookup runs with the setter, its style and the Styles
 * as ancestors.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        public static void AddTextBlockClassStyles(IServiceProvider serviceProvider, Styles styles)
        {
            (string ClassName, string ThemeKey)[] textBlockClasses =
            {
                ("Caption", "CaptionTextBlock"),
                ("Body1", "Body1TextBlock"),
                ("Body2", "Body2TextBlock"),
                ("Overline", "OverlineTextBlock"),
                ("Subtitle1", "Subtitle1TextBlock"),
                ("Subtitle2", "Subtitle2TextBlock"),
                ("Headline6", "Headline6TextBlock"),
                ("Headline5", "Headline5TextBlock"),
                ("Headline4", "Headline4TextBlock"),
                ("Headline3", "Headline3TextBlock"),
                ("Headline2", "Headline2TextBlock"),
                ("Headline1", "Headline1TextBlock"),
                ("Link", "LinkTextBlock"),
                ("caption", "CaptionTextBlock"),
                ("body1", "Body1TextBlock"),
                ("body2", "Body2TextBlock"),
                ("overline", "OverlineTextBlock"),
                ("subtitle1", "Subtitle1TextBlock"),
                ("subtitle2", "Subtitle2TextBlock"),
                ("headline6", "Headline6TextBlock"),
                ("headline5", "Headline5TextBlock"),
                ("headline4", "Headline4TextBlock"),
                ("headline3", "Headline3TextBlock"),
                ("headline2", "Headline2TextBlock"),
                ("headline1", "Headline1TextBlock"),
                ("link", "LinkTextBlock"),
            };

            // The context passes the service provider and a resource URI to each lookup.
            var context = new XamlIlContext.Context<Styles>(
                serviceProvider,
                new object[] { NamespaceInfoProvider.Singleton },
                "avares://Material.Styles/Resources/Compatibility/TextBlockClasses.axaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            // The Styles stays the outermost parent for the whole loop.
            context.PushParent(styles);

            foreach (var (className, themeKey) in textBlockClasses)
            {
                var style = new Style();
                context.PushParent(style);
                // Matches Control or any derived type carrying the class, for example a TextBlock
                // with class "headline6".
                style.Selector = Selectors.Class(Selectors.Is(null, typeof(Control)), className);

                var setter = new Setter();
                context.PushParent(setter);
                setter.Property = StyledElement.ThemeProperty;
                // The theme is looked up once here, when the style is built.
                setter.Value = new StaticResourceExtension(themeKey).ProvideValue(context);
                context.PopParent();

                style.Add(setter);
                context.PopParent();
                styles.Add(style);
            }

            // Pops the Styles pushed before the loop, leaving the parent stack empty.
            context.PopParent();
        }
    }
}
