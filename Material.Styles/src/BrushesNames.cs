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
            private static object Alias(IServiceProvider serviceProvider, string materialKey) =>
                new StaticResourceExtension(materialKey).ProvideValue(serviceProvider)!;

            public static object Build_1(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialPrimaryLightBrush");
            public static object Build_2(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialPrimaryLightForegroundBrush");
            public static object Build_3(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialPrimaryMidBrush");
            public static object Build_4(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialPrimaryMidForegroundBrush");
            public static object Build_5(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialPrimaryDarkBrush");
            public static object Build_6(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialPrimaryDarkForegroundBrush");
            public static object Build_7(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSecondaryLightBrush");
            public static object Build_8(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSecondaryLightForegroundBrush");
            public static object Build_9(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSecondaryMidBrush");
            public static object Build_10(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSecondaryDarkBrush");
            public static object Build_11(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSecondaryDarkForegroundBrush");
            public static object Build_12(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialValidationErrorBrush");
            public static object Build_13(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialBackgroundBrush");
            public static object Build_14(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialPaperBrush");
            public static object Build_15(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialCardBackgroundBrush");
            public static object Build_16(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialToolBarBackgroundBrush");
            public static object Build_17(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialBodyBrush");
            public static object Build_18(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialBodyLightBrush");
            public static object Build_19(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialColumnHeaderBrush");
            public static object Build_20(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialCheckBoxOffBrush");
            public static object Build_21(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialCheckBoxDisabledBrush");
            public static object Build_22(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialTextBoxBorderBrush");
            public static object Build_23(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialDividerBrush");
            public static object Build_24(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSelectionBrush");
            public static object Build_25(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialToolForegroundBrush");
            public static object Build_26(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialToolBackgroundBrush");
            public static object Build_27(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialFlatButtonClickBrush");
            public static object Build_28(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialFlatButtonRippleBrush");
            public static object Build_29(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialToolTipBackgroundBrush");
            public static object Build_30(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialChipBackgroundBrush");
            public static object Build_31(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSnackbarBackgroundBrush");
            public static object Build_32(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSnackbarMouseOverBrush");
            public static object Build_33(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialSnackbarRippleBrush");
            public static object Build_34(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialTextFieldBoxBackgroundBrush");
            public static object Build_35(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialTextFieldBoxHoverBackgroundBrush");
            public static object Build_36(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialTextFieldBoxDisabledBackgroundBrush");
            public static object Build_37(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialTextAreaBorderBrush");
            public static object Build_38(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialTextAreaInactiveBorderBrush");
            public static object Build_39(IServiceProvider serviceProvider) => Alias(serviceProvider, "MaterialDataGridRowHoverBackgroundBrush");
        }
    }
}
