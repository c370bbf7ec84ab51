/*
 * Builds the Material theme's solid-color brushes by looking up a named color resource and
 * wrapping it in a new SolidColorBrush. Each public builder passes its own fixed resource key to
 * one private helper. The helper resolves the color through a static-resource lookup against the
 * caller's service provider and sets it on the brush. The service provider is the only input and
 * no state is kept between calls, so each call returns a separate brush whose color is fixed when
 * the lookup runs.
 */
using System;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private partial class ThemeBrushFactory
        {
            /// <summary>
            /// Every builder below calls this helper. colorKey selects the resource, and
            /// serviceProvider supplies the context the static-resource lookup searches, so the
            /// resulting color depends on which resources that provider can reach.
            /// </summary>
            private static SolidColorBrush CreateColorBrush(IServiceProvider serviceProvider, string colorKey)
            {
                // A new brush is made on every call, so two brushes returned for the same key are
                // distinct objects and changing one does not affect the other.
                var brush = new SolidColorBrush();
                // The lookup runs once, here. Because it is a static rather than a dynamic
                // resource reference, a later change to the color resource is not reflected in a
                // brush that has already been built.
                var color = new StaticResourceExtension(colorKey).ProvideValue(serviceProvider);
                // The looked-up value goes through the property system as an object rather than
                // being assigned to the Color property directly, so no cast to Color is made in
                // this method.
                brush.SetValue(SolidColorBrush.ColorProperty, color);
                return brush;
            }

            /// <summary>
            /// Each builder's return type is object, though the value is always a SolidColorBrush.
            /// For example, this builder resolves "MaterialCaptionButtonBackgroundColor" and
            /// returns a fresh brush of that color.
            /// </summary>
            public static object BuildCaptionButtonBackgroundBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialCaptionButtonBackgroundColor");

            /// <summary>
            /// This key ends in BorderBrushColor, unlike the other border keys, which end in
            /// BorderColor. The string must match the resource name exactly, since the lookup is by
            /// key alone.
            /// </summary>
            public static object BuildCaptionButtonBorderBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialCaptionButtonBorderBrushColor");

            public static object BuildValidationErrorBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialValidationErrorColor");

            public static object BuildBackgroundBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialBackgroundColor");

            public static object BuildPaperBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialPaperColor");

            public static object BuildCardBackgroundBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialCardBackgroundColor");

            public static object BuildToolBarBackgroundBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialToolBarBackgroundColor");

            public static object BuildBodyBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialBodyColor");

            public static object BuildBodyLightBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialBodyLightColor");

            public static object BuildColumnHeaderBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialColumnHeaderColor");

            public static object BuildCheckBoxOffBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialCheckBoxOffColor");

            public static object BuildCheckBoxDisabledBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialCheckBoxDisabledColor");

            /// <summary>
            /// The border builders for text boxes, group boxes and text areas use separate keys, so
            /// each control's border color can be themed without affecting the others.
            /// </summary>
            public static object BuildTextBoxBorderBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialTextBoxBorderColor");

            public static object BuildGroupBoxBorderBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialGroupBoxBorderColor");

            public static object BuildDividerBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialDividerColor");

            public static object BuildSelectionBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialSelectionColor");

            public static object BuildToolForegroundBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialToolForegroundColor");

            public static object BuildToolBackgroundBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialToolBackgroundColor");

            public static object BuildFlatButtonClickBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialFlatButtonClickColor");

            public static object BuildFlatButtonRippleBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialFlatButtonRippleColor");

            public static object BuildToolTipBackgroundBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialToolTipBackgroundColor");

            public static object BuildChipBackgroundBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialChipBackgroundColor");

            public static object BuildSnackbarBackgroundBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialSnackbarBackgroundColor");

            public static object BuildSnackbarMouseOverBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialSnackbarMouseOverColor");

            public static object BuildSnackbarRippleBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialSnackbarRippleColor");

            /// <summary>
            /// The normal, hover and disabled text-field box builders differ only in their keys.
            /// Each state gets its own brush instance, so no two states share a brush.
            /// </summary>
            public static object BuildTextFieldBoxBackgroundBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialTextFieldBoxBackgroundColor");

            public static object BuildTextFieldBoxHoverBackgroundBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialTextFieldBoxHoverBackgroundColor");

            public static object BuildTextFieldBoxDisabledBackgroundBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialTextFieldBoxDisabledBackgroundColor");

            public static object BuildTextAreaBorderBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialTextAreaBorderColor");

            public static object BuildTextAreaInactiveBorderBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialTextAreaInactiveBorderColor");

            public static object BuildDataGridRowHoverBackgroundBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialDataGridRowHoverBackgroundColor");

            /// <summary>
            /// Like every builder here, this one does nothing beyond choosing its key. Any
            /// difference between these brushes comes only from the color resources the keys name.
            /// </summary>
            public static object BuildHyperlinkBrush(IServiceProvider serviceProvider) =>
                CreateColorBrush(serviceProvider, "MaterialHyperlinkColor");
        }
    }
}
