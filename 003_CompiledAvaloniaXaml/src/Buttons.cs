using System;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private partial class ButtonThemeBuilders
        {
            public static object BuildIconButtonTheme(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private partial class FloatingButtonThemeBuilder
        {
            public static object Build_2(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_3(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_4(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private class ToggleButtonsClosure
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_2(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_3(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private class RadioButtonsClosure
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }
    }
}
