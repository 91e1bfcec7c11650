namespace Advance.Properties {
    internal partial class Resources {

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_13_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_13_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_14 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_14_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_14_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_14_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_14_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_14_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_14_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_14_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_14_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_14_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_14_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_15 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_15_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_15_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_15_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_15_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_15_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_15_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_15_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_15_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_15_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_15_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_16 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_16_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_16_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_17 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_17_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_17_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_18 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_19 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_2 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_20 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_21 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_22 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_23 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_24 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_25 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_25", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_26 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_26", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_27 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_27", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_28 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_28", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_29 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_29", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_3 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_30 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_31 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_32 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_33 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_4 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_5 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_6 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_7 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_8 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_8_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_8_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_8_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_8_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_9 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_9_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_9_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_9_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_9_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_Add {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_Cursor {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_Cursor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosEditCenter_N {
            get {
                object obj = ResourceManager.GetObject("MacrosEditCenter_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_0 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_1 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_10 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_10_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_10_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_10_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_10_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_11 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_11_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_11_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_11_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_11_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_12 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_12_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_12_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_12_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_12_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_12_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_12_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_12_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_12_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_12_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_12_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_12_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_12_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_12_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_12_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_13 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_13_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_13_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_13_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_13_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_13_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_13_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_13_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_13_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_13_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_13_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_13_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_13_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_13_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_13_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_14 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_14_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_14_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_14_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_14_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_14_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_14_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_14_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_14_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_14_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_14_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_15 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_15_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_15_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_15_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_15_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_15_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_15_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_15_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_15_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_15_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_15_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_16 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_16_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_16_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_17 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_17_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_17_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_2 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_3 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_6 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_7 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_8 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_8_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_8_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_8_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_8_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_9 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_9_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_9_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_9_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_9_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_Add {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_Add_cn {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_Add_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_Border {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_Border", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_Delete {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_DPad {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_DPad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_DPad_Button {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_DPad_Button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_Enter {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_Enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_LS {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_LS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_LS_Button {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_LS_Button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_null {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_null", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_Highlight_RS_Button {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Highlight_RS_Button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_0 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_1 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_10 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_10_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_10_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_10_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_10_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_11 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_11_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_11_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_11_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_11_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_12 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_12_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_12_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_12_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_12_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_12_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_12_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_12_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_12_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_12_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_12_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_12_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_12_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosList_LoseSelection_12_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_LoseSelection_12_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
