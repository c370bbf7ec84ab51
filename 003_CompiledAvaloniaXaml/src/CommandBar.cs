using System;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private partial class CommandBarToggleButtonThemeBuilder
        {
            public static object BuildTemplateContent(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }
    }
}
