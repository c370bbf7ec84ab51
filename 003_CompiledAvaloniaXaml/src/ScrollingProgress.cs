using System;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private class ScrollViewerClassesClosure
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }

        private partial class ProgressBarThemeFactory
        {
            public static object BuildCircularProgressBarTheme(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }
    }
}
