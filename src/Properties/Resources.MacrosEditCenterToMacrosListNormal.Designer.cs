namespace Advance.Properties {
    internal partial class Resources {
        
        internal static System.Drawing.Bitmap MacrosEditCenter_16_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_16_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosEditCenter_17_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_17_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_0 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_1 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_10 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_11 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_12 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_13 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_14 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_15 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_16 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_17 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_2 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_3 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_6 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_7 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_8 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_9 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_Add {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_Add_cn {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_Add_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_Add_cn_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_Add_cn_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_Add_cn_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_Add_cn_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_Add_cn_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_Add_cn_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_Add_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_Add_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_Add_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_Add_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Focus_Add_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Focus_Add_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Highlight_12_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_12_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Highlight_13_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_13_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Highlight_14_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_14_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Highlight_15_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_15_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Highlight_16_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_16_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Highlight_17_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_17_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Highlight_Add_cn_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_Add_cn_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Highlight_Add_cn_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_Add_cn_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Highlight_Add_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_Add_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Highlight_Add_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_Add_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_13 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_13_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_13_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_13_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_13_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_14 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_14_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_14_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_14_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_14_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_15 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_15_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_15_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_15_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_15_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_16 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_16_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_16_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_17 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_17_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_17_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_2 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_3 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_6 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_7 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_8 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_8_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_8_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_9 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_9_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_9_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_0 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_1 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_10 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_10_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_10_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_11 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_11_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_11_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_12 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_12_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_12_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_12_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_12_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_12_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_12_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_13 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_13_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_13_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_13_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_13_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_13_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_13_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_14 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Normal_14_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_14_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
