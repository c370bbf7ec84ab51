/*
 * Gives each older brush name the brush that a Material key holds. Every Build method passes its
 * service provider and one fixed Material key to Alias, which looks that key up as a static
 * resource and returns the brush itself, not a binding. The result is whatever the Material key
 * holds when the method runs. The Material key is the old name with its prefix changed: Hue is
 * dropped, Design is dropped, Material is put in front, and Brush is added where it is missing.
 */
using System;
using Avalonia.Markup.Xaml.MarkupExtensions;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        /// <summary>
        /// The older brush names, in the order PopulateBrushesNames registers them: each gives
        /// the Material brush of the same meaning.
        /// </summary>
        private static class BrushesNamesClosure
        {
            /// <summary>
            /// Builds a new StaticResourceExtension for materialKey on each call and resolves it at
            /// once against the resources that serviceProvider can reach. Because the lookup is
            /// static, a brush returned here does not follow a later change to the Material key;
            /// only a new call sees the new value.
            /// </summary>
            private static object Alias(IServiceProvider serviceProvider, string materialKey) =>
                new StaticResourceExtension(materialKey).ProvideValue(serviceProvider)!;

            /// <summary>
            /// For the PrimaryHue names, Hue is dropped and Material is put in front, so
            /// PrimaryHueLightBrush becomes MaterialPrimaryLightBrush and
            /// PrimaryHueLightForegroundBrush becomes MaterialPrimaryLightForegroundBrush.
            /// </summary>
            public static object BuildPrimaryHueLightBrush(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialPrimaryLightBrush");
            public static object BuildPrimaryHueLightForegroundBrush(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialPrimaryLightForegroundBrush");
            public static object BuildPrimaryHueMidBrush(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialPrimaryMidBrush");
            public static object BuildPrimaryHueMidForegroundBrush(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialPrimaryMidForegroundBrush");
            public static object BuildPrimaryHueDarkBrush(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialPrimaryDarkBrush");
            public static object BuildPrimaryHueDarkForegroundBrush(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialPrimaryDarkForegroundBrush");
            /// <summary>
            /// The SecondaryHue names follow the same rule as the primary ones:
            /// SecondaryHueMidBrush becomes MaterialSecondaryMidBrush.
            /// </summary>
            public static object BuildSecondaryHueLightBrush(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSecondaryLightBrush");
            public static object BuildSecondaryHueLightForegroundBrush(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSecondaryLightForegroundBrush");
            public static object BuildSecondaryHueMidBrush(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSecondaryMidBrush");
            public static object BuildSecondaryHueDarkBrush(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSecondaryDarkBrush");
            public static object BuildSecondaryHueDarkForegroundBrush(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSecondaryDarkForegroundBrush");
            /// <summary>
            /// ValidationErrorBrush already ends in Brush, so it only gains the Material prefix.
            /// </summary>
            public static object BuildValidationErrorBrush(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialValidationErrorBrush");
            /// <summary>
            /// From here on, the old names start with MaterialDesign and have no Brush suffix. The
            /// Material key drops Design and appends Brush, so MaterialDesignBackground becomes
            /// MaterialBackgroundBrush and MaterialDesignPaper becomes MaterialPaperBrush.
            /// </summary>
            public static object BuildMaterialDesignBackground(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialBackgroundBrush");
            public static object BuildMaterialDesignPaper(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialPaperBrush");
            public static object BuildMaterialDesignCardBackground(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialCardBackgroundBrush");
            public static object BuildMaterialDesignToolBarBackground(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialToolBarBackgroundBrush");
            public static object BuildMaterialDesignBody(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialBodyBrush");
            public static object BuildMaterialDesignBodyLight(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialBodyLightBrush");
            public static object BuildMaterialDesignColumnHeader(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialColumnHeaderBrush");
            /// <summary>
            /// The radio button theme in Buttons.cs reads MaterialCheckBoxOffBrush for its
            /// unchecked ring. So this old name and that ring resolve to the same brush.
            /// </summary>
            public static object BuildMaterialDesignCheckBoxOff(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialCheckBoxOffBrush");
            public static object BuildMaterialDesignCheckBoxDisabled(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialCheckBoxDisabledBrush");
            public static object BuildMaterialDesignTextBoxBorder(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialTextBoxBorderBrush");
            /// <summary>
            /// The separator themes read MaterialDividerBrush as their background, so this alias
            /// gives the same colour as a separator line.
            /// </summary>
            public static object BuildMaterialDesignDivider(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialDividerBrush");
            public static object BuildMaterialDesignSelection(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSelectionBrush");
            public static object BuildMaterialDesignToolForeground(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialToolForegroundBrush");
            public static object BuildMaterialDesignToolBackground(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialToolBackgroundBrush");
            /// <summary>
            /// Compound names keep every word after MaterialDesign: MaterialDesignFlatButtonClick
            /// becomes MaterialFlatButtonClickBrush.
            /// </summary>
            public static object BuildMaterialDesignFlatButtonClick(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialFlatButtonClickBrush");
            public static object BuildMaterialDesignFlatButtonRipple(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialFlatButtonRippleBrush");
            public static object BuildMaterialDesignToolTipBackground(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialToolTipBackgroundBrush");
            public static object BuildMaterialDesignChipBackground(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialChipBackgroundBrush");
            public static object BuildMaterialDesignSnackbarBackground(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSnackbarBackgroundBrush");
            public static object BuildMaterialDesignSnackbarMouseOver(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSnackbarMouseOverBrush");
            public static object BuildMaterialDesignSnackbarRipple(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSnackbarRippleBrush");
            public static object BuildMaterialDesignTextFieldBoxBackground(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialTextFieldBoxBackgroundBrush");
            public static object BuildMaterialDesignTextFieldBoxHoverBackground(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialTextFieldBoxHoverBackgroundBrush");
            public static object BuildMaterialDesignTextFieldBoxDisabledBackground(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialTextFieldBoxDisabledBackgroundBrush");
            public static object BuildMaterialDesignTextAreaBorder(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialTextAreaBorderBrush");
            public static object BuildMaterialDesignTextAreaInactiveBorder(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialTextAreaInactiveBorderBrush");
            /// <summary>
            /// Nothing is cached between calls. Calling any of these methods twice performs two
            /// lookups and may return different brushes if the key changed in between.
            /// </summary>
            public static object BuildMaterialDesignDataGridRowHoverBackground(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialDataGridRowHoverBackgroundBrush");
        }
    }
}
