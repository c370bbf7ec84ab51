using System;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private partial class ComboBoxThemeBuilder
        {
            public static object Build_7(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private class XamlClosure_13
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private partial class XamlClosure_80
        {
            public static object Build_10(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_12(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_13(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }
    }
}
