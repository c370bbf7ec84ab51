using System;

namespace CompiledAvaloniaXaml
{
    public partial class ComboBoxThemes
    {
        private class BrushesNamesClosure
        {
            public static object Build_1(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_2(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_3(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_4(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_5(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_6(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_7(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_8(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_9(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_10(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_11(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_12(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_13(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_14(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_15(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_16(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_17(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_18(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_19(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_20(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_21(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_22(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_23(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_24(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_25(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_26(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_27(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_28(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_29(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_30(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_31(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_32(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_33(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_34(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_35(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_36(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_37(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_38(IServiceProvider serviceProvider) => throw new NotImplementedException();
            public static object Build_39(IServiceProvider serviceProvider) => throw new NotImplementedException();
        }
    }
}
