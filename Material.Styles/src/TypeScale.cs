/*
 * Builds the TextBlock themes of a type scale. Twelve of them differ only in font size and weight
 * and share one helper. The link theme instead adds a resource-bound colour, an underline and a
 * hand cursor. Each builder takes a service provider, but only BuildLink uses it, to make the
 * context through which its foreground resource is resolved.
 */
using System;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        /// <summary>
        /// The TextBlock themes of the Material type scale, which the TextBlock class styles set.
        /// </summary>
        private static class TypeScaleBuilders
        {
            /// <summary>
            /// Every call returns a new theme with two fixed setters and no BasedOn. Scale entries
            /// therefore share nothing and can be changed one at a time.
            /// </summary>
            private static ControlTheme BuildTextTheme(double fontSize, FontWeight fontWeight)
            {
                var theme = new ControlTheme { TargetType = typeof(TextBlock) };
                theme.Add(new Setter { Property = TextBlock.FontSizeProperty, Value = fontSize });
                theme.Add(new Setter { Property = TextBlock.FontWeightProperty, Value = fontWeight });
                return theme;
            }

            /// <summary>
            /// For example, Headline1 gives FontSize 96 at Light weight. Subtitle1 and Body1 both
            /// give 16 at Normal, so they build equal but separate theme objects.
            /// </summary>
            public static object BuildHeadline1(IServiceProvider serviceProvider) => BuildTextTheme(96, FontWeight.Light);
            public static object BuildHeadline2(IServiceProvider serviceProvider) => BuildTextTheme(60, FontWeight.Light);
            public static object BuildHeadline3(IServiceProvider serviceProvider) => BuildTextTheme(48, FontWeight.Normal);
            public static object BuildHeadline4(IServiceProvider serviceProvider) => BuildTextTheme(34, FontWeight.Normal);
            public static object BuildHeadline5(IServiceProvider serviceProvider) => BuildTextTheme(24, FontWeight.Normal);
            public static object BuildHeadline6(IServiceProvider serviceProvider) => BuildTextTheme(20, FontWeight.Medium);
            public static object BuildSubtitle1(IServiceProvider serviceProvider) => BuildTextTheme(16, FontWeight.Normal);
            public static object BuildSubtitle2(IServiceProvider serviceProvider) => BuildTextTheme(14, FontWeight.Medium);
            public static object BuildBody1(IServiceProvider serviceProvider) => BuildTextTheme(16, FontWeight.Normal);
            public static object BuildBody2(IServiceProvider serviceProvider) => BuildTextTheme(14, FontWeight.Normal);
            public static object BuildCaption(IServiceProvider serviceProvider) => BuildTextTheme(12, FontWeight.Normal);
            public static object BuildOverline(IServiceProvider serviceProvider) => BuildTextTheme(10, FontWeight.Normal);

            /// <summary>Hyperlink-coloured, underlined text under a hand cursor.</summary>
            public static object BuildLink(IServiceProvider serviceProvider)
            {
                var theme = new ControlTheme { TargetType = typeof(TextBlock) };
                // A new context is made per call. The foreground follows MaterialHyperlinkBrush as
                // a dynamic resource, unlike the fixed values that BuildTextTheme sets.
                theme.Add(ResourceSetter(CreateContext(serviceProvider), TextBlock.ForegroundProperty, "MaterialHyperlinkBrush"));
                theme.Add(new Setter { Property = TextBlock.TextDecorationsProperty, Value = TextDecorations.Underline });
                // A new Cursor is made each time this builder runs, so each link theme holds its
                // own cursor object.
                theme.Add(new Setter { Property = InputElement.CursorProperty, Value = new Cursor(StandardCursorType.Hand) });
                return theme;
            }
        }
    }
}
