namespace Advance.Properties {
    internal partial class Resources {
        internal static global::System.Drawing.Bitmap MacrosCourse_3_cn_Pro2 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_cn_Pro2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosCourse_3_cn_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_cn_Pro2Wired", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosCourse_3_cn_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_cn_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosCourse_3_Pro2 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_Pro2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosCourse_3_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_Pro2Wired", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosCourse_3_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosCourse_4_cn_Pro2 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_cn_Pro2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosCourse_4_cn_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_cn_Pro2Wired", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosCourse_4_cn_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_cn_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosCourse_4_cn_XBOXSERIES {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_cn_XBOXSERIES", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosCourse_4_Pro2 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_Pro2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosCourse_4_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_Pro2Wired", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosCourse_4_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosCourse_4_XBOXSERIES {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_XBOXSERIES", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosCourse_help {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_help", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosCourse_help_focus {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_help_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_10_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_10_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_11_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_11_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_12_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_12_ArcadeStick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_12_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_12_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_12_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_12_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_12_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_12_Ultimate_PC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_12_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_12_Xinput_ArcadeStick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_13_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_13_ArcadeStick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_13_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_13_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_13_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_13_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_13_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_13_Ultimate_PC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_13_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_13_Xinput_ArcadeStick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_14_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_14_ArcadeStick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_14_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_14_Ultimate_PC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_14_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_14_Xinput_ArcadeStick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_15_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_15_ArcadeStick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_15_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_15_Ultimate_PC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_15_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_15_Xinput_ArcadeStick", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_18 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_18", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_19 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_19", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_20 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_20", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_21 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_21", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_22 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_23 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_23", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_24 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_25 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_25", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_26 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_26", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_27 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_27", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_28 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_28", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_29 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_29", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_3 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_30 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_30", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_31 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_31", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_32 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_33 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_33", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_4 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_5 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_6 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_7 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_8 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_8_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_8_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_8_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_8_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_9 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_9_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_9_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_9_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_9_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_A_macro {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_A_macro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_A_macro_cn {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_A_macro_cn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_A_macro_cn_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_A_macro_cn_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_A_macro_cn_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_A_macro_cn_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_A_macro_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_A_macro_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_A_macro_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_A_macro_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_Add {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_Add", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_B_macro {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_B_macro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_B_macro_cn {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_B_macro_cn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_B_macro_cn_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_B_macro_cn_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_B_macro_cn_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_B_macro_cn_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_B_macro_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_B_macro_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_B_macro_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_B_macro_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_Delete {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_Delete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_Delete_focus {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_Delete_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_Edit {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_Edit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_Edit_focus {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_Edit_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_Home_macro {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_Home_macro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_Home_macro_cn {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_Home_macro_cn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_Home_macro_cn_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_Home_macro_cn_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_Home_macro_cn_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_Home_macro_cn_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_Home_macro_cn_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_Home_macro_cn_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_Home_macro_cn_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_Home_macro_cn_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_Home_macro_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_Home_macro_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_Home_macro_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_Home_macro_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap MacrosDetails_Home_macro_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_Home_macro_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
