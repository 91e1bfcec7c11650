namespace Advance.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_13_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_13_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_13_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_13_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_13_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_13_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_13_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_13_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_13_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_13_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_14_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_14_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_14_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_14_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_14_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_14_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_15_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_15_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_15_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_15_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_15_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_15_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_8_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_8_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_9_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_9_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_null {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_null", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_10_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_10_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_11_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_11_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_12_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_12_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_12_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_12_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_12_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_12_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_12_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_12_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_12_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_12_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_13_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_13_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_13_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_13_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_13_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_13_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_13_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_13_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_13_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_13_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_14_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_14_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_14_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_14_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_14_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_14_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_14_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_14_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_14_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_14_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_15 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_15_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_15_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_15_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_15_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_15_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_15_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_15_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_15_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_15_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_15_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_16 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_16_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_16_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_17 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_17_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_17_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_2 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_3 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_6 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_7 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_8 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_8_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_8_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_8_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_8_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_9 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_9_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_9_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_9_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_9_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_Add {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_Add_cn {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_Add_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_Border {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_Border", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_Delete {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_DPad {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_DPad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_DPad_Button {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_DPad_Button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_Enter {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_Enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_LS {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_LS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_LS_Button {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_LS_Button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_null {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_null", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Normal_RS_Button {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Normal_RS_Button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_0 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_1 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_10 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_10_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_10_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_10_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_10_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_11 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_11_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_11_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_11_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_11_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_12 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_12_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_12_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_12_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_12_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_12_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_12_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_12_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_12_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_12_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_12_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_12_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_12_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_12_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_12_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_13 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_13_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_13_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_13_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_13_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_13_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_13_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_13_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_13_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_13_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_13_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_13_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_13_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_13_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_13_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Selection_14 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
	}
}
