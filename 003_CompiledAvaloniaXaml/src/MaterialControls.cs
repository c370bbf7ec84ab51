using System;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private class XamlClosure_1
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_3(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private class XamlClosure_2
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_3(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private class XamlClosure_3
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_3(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private class XamlClosure_4
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private class XamlClosure_5
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_3(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private class XamlClosure_6
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_2(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_4(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private class XamlClosure_7
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_3(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private class XamlClosure_8
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_3(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private class XamlClosure_11
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_3(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_4(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private class XamlClosure_12
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_2(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_3(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_4(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_5(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_7(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }
    }
}
