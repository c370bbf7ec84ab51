using System;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private class TextBoxResourceBuilders
        {
            public static object BuildPlatformHotkeyConfig(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object BuildClearButtonData(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object BuildRevealButtonData(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object BuildHideButtonData(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object BuildFlyoutPresenter(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object BuildRectangleHollowGeometry(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object BuildClippingParameter(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object BuildClearButton(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object BuildRevealToggleTheme(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object BuildClearButtonTemplate(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object BuildRevealToggleTemplate(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object BuildMaterialTextBox(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object BuildDefaultTextBoxTheme(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object BuildFilledTextBox(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object BuildOutlineTextBox(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object BuildSoloTextBox(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private class XamlClosure_10
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }
    }
}
