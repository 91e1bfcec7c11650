namespace Advance.Properties {
    internal partial class Resources {
        
        internal static System.Drawing.Bitmap MacrosList_Selection_14_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_14_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_14_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_14_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_14_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_14_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_14_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_14_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_14_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_14_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_15 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_15_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_15_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_15_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_15_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_15_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_15_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_15_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_15_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_15_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_15_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_16 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_16_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_16_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_17 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_17_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_17_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_2 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_3 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_6 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_7 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_8 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_8_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_8_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_8_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_8_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_9 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_9_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_9_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_9_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_9_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_Add {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_Add_cn {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_Add_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_Delete {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_DPad_Button {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_DPad_Button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_Enter {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_Enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_LS_Button {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_LS_Button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_null {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_null", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MacrosList_Selection_RS_Button {
            get {
                object obj = ResourceManager.GetObject("MacrosList_Selection_RS_Button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Mappings_BG {
            get {
                object obj = ResourceManager.GetObject("Mappings_BG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Mappings_BG_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("Mappings_BG_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Mappings_BG_Pro2 {
            get {
                object obj = ResourceManager.GetObject("Mappings_BG_Pro2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Mappings_BG_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("Mappings_BG_Pro2Wired", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Mappings_BG_PS4 {
            get {
                object obj = ResourceManager.GetObject("Mappings_BG_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Mappings_BG_PS5 {
            get {
                object obj = ResourceManager.GetObject("Mappings_BG_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Mappings_BG_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("Mappings_BG_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Mappings_BG_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Mappings_BG_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Mappings_BG_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("Mappings_BG_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Mappings_BG_Ultimate_PC1 {
            get {
                object obj = ResourceManager.GetObject("Mappings_BG_Ultimate_PC1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Mappings_BG_Ultimate2_4 {
            get {
                object obj = ResourceManager.GetObject("Mappings_BG_Ultimate2_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Mappings_BG_UltimateBT {
            get {
                object obj = ResourceManager.GetObject("Mappings_BG_UltimateBT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Mappings_BG_XBOX {
            get {
                object obj = ResourceManager.GetObject("Mappings_BG_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Mappings_BG_XBOXSERIES {
            get {
                object obj = ResourceManager.GetObject("Mappings_BG_XBOXSERIES", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Mappings_BG_Xinput_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("Mappings_BG_Xinput_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_Back_new {
            get {
                object obj = ResourceManager.GetObject("Menu_Back_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_Back_new_Normal {
            get {
                object obj = ResourceManager.GetObject("Menu_Back_new_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_close_profile {
            get {
                object obj = ResourceManager.GetObject("Menu_close_profile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_close_profile_Highlight {
            get {
                object obj = ResourceManager.GetObject("Menu_close_profile_Highlight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_Color_new {
            get {
                object obj = ResourceManager.GetObject("Menu_Color_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_Color_new_Normal {
            get {
                object obj = ResourceManager.GetObject("Menu_Color_new_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_macros_new {
            get {
                object obj = ResourceManager.GetObject("Menu_macros_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_macros_new_Normal {
            get {
                object obj = ResourceManager.GetObject("Menu_macros_new_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_mapping_new {
            get {
                object obj = ResourceManager.GetObject("Menu_mapping_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_mapping_new_Normal {
            get {
                object obj = ResourceManager.GetObject("Menu_mapping_new_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_open_profile {
            get {
                object obj = ResourceManager.GetObject("Menu_open_profile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_open_profile_Highlight {
            get {
                object obj = ResourceManager.GetObject("Menu_open_profile_Highlight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_reset {
            get {
                object obj = ResourceManager.GetObject("Menu_reset", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_reset_focus {
            get {
                object obj = ResourceManager.GetObject("Menu_reset_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_set {
            get {
                object obj = ResourceManager.GetObject("Menu_set", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_set_Normal {
            get {
                object obj = ResourceManager.GetObject("Menu_set_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_sticks_new {
            get {
                object obj = ResourceManager.GetObject("Menu_sticks_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_sticks_new_Normal {
            get {
                object obj = ResourceManager.GetObject("Menu_sticks_new_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_sync_to_controller {
            get {
                object obj = ResourceManager.GetObject("Menu_sync_to_controller", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_sync_to_controller_focus {
            get {
                object obj = ResourceManager.GetObject("Menu_sync_to_controller_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_triggers_new {
            get {
                object obj = ResourceManager.GetObject("Menu_triggers_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_triggers_new_Normal {
            get {
                object obj = ResourceManager.GetObject("Menu_triggers_new_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_vibration_new {
            get {
                object obj = ResourceManager.GetObject("Menu_vibration_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Menu_vibration_new_Normal {
            get {
                object obj = ResourceManager.GetObject("Menu_vibration_new_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap moreSetting {
            get {
                object obj = ResourceManager.GetObject("moreSetting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap moreSetting_highlight {
            get {
                object obj = ResourceManager.GetObject("moreSetting_highlight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NULL {
            get {
                object obj = ResourceManager.GetObject("NULL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NULL_focus {
            get {
                object obj = ResourceManager.GetObject("NULL_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P1_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("P1_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P1_focus_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("P1_focus_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P1_focus_Pro2 {
            get {
                object obj = ResourceManager.GetObject("P1_focus_Pro2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P1_focus_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("P1_focus_Pro2Wired", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P1_focus_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("P1_focus_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P1_focus_Ultimate2_4 {
            get {
                object obj = ResourceManager.GetObject("P1_focus_Ultimate2_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P1_focus_UltimateBT {
            get {
                object obj = ResourceManager.GetObject("P1_focus_UltimateBT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P1_Pro2 {
            get {
                object obj = ResourceManager.GetObject("P1_Pro2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P1_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("P1_Pro2Wired", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P1_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("P1_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P1_Ultimate2_4 {
            get {
                object obj = ResourceManager.GetObject("P1_Ultimate2_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P1_UltimateBT {
            get {
                object obj = ResourceManager.GetObject("P1_UltimateBT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P2_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("P2_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P2_focus_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("P2_focus_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P2_focus_Pro2 {
            get {
                object obj = ResourceManager.GetObject("P2_focus_Pro2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P2_focus_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("P2_focus_Pro2Wired", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P2_focus_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("P2_focus_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P2_focus_Ultimate2_4 {
            get {
                object obj = ResourceManager.GetObject("P2_focus_Ultimate2_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P2_focus_UltimateBT {
            get {
                object obj = ResourceManager.GetObject("P2_focus_UltimateBT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P2_Pro2 {
            get {
                object obj = ResourceManager.GetObject("P2_Pro2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P2_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("P2_Pro2Wired", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P2_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("P2_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P2_Ultimate2_4 {
            get {
                object obj = ResourceManager.GetObject("P2_Ultimate2_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap P2_UltimateBT {
            get {
                object obj = ResourceManager.GetObject("P2_UltimateBT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCoursePS4 {
            get {
                object obj = ResourceManager.GetObject("PairCoursePS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCoursePS4_cn {
            get {
                object obj = ResourceManager.GetObject("PairCoursePS4_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCoursePS4_USB2 {
            get {
                object obj = ResourceManager.GetObject("PairCoursePS4_USB2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCoursePS4_USB2_cn {
            get {
                object obj = ResourceManager.GetObject("PairCoursePS4_USB2_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCoursePS5 {
            get {
                object obj = ResourceManager.GetObject("PairCoursePS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCoursePS5_cn {
            get {
                object obj = ResourceManager.GetObject("PairCoursePS5_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCoursePS5_USB2 {
            get {
                object obj = ResourceManager.GetObject("PairCoursePS5_USB2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCoursePS5_USB2_cn {
            get {
                object obj = ResourceManager.GetObject("PairCoursePS5_USB2_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCourseSwitchPro {
            get {
                object obj = ResourceManager.GetObject("PairCourseSwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCourseSwitchPro_cn {
            get {
                object obj = ResourceManager.GetObject("PairCourseSwitchPro_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCourseSwitchPro_USB2 {
            get {
                object obj = ResourceManager.GetObject("PairCourseSwitchPro_USB2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCourseSwitchPro_USB2_cn {
            get {
                object obj = ResourceManager.GetObject("PairCourseSwitchPro_USB2_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCourseXBOX {
            get {
                object obj = ResourceManager.GetObject("PairCourseXBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCourseXBOX_cn {
            get {
                object obj = ResourceManager.GetObject("PairCourseXBOX_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCourseXBOX_USB2 {
            get {
                object obj = ResourceManager.GetObject("PairCourseXBOX_USB2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCourseXBOX_USB2_cn {
            get {
                object obj = ResourceManager.GetObject("PairCourseXBOX_USB2_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCourseXBOXSERIES {
            get {
                object obj = ResourceManager.GetObject("PairCourseXBOXSERIES", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PairCourseXBOXSERIES_cn {
            get {
                object obj = ResourceManager.GetObject("PairCourseXBOXSERIES_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_BG {
            get {
                object obj = ResourceManager.GetObject("Palette_BG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_LED {
            get {
                object obj = ResourceManager.GetObject("Palette_LED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_LED_Top {
            get {
                object obj = ResourceManager.GetObject("Palette_LED_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Palette_Tips {
            get {
                object obj = ResourceManager.GetObject("Palette_Tips", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pro2_Android_Tisp {
            get {
                object obj = ResourceManager.GetObject("Pro2_Android_Tisp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pro2_Android_Tisp_cn {
            get {
                object obj = ResourceManager.GetObject("Pro2_Android_Tisp_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pro2_Switch_Tisp {
            get {
                object obj = ResourceManager.GetObject("Pro2_Switch_Tisp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pro2_Switch_Tisp_cn {
            get {
                object obj = ResourceManager.GetObject("Pro2_Switch_Tisp_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pro2_Windows_Tisp {
            get {
                object obj = ResourceManager.GetObject("Pro2_Windows_Tisp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Pro2_Windows_Tisp_cn {
            get {
                object obj = ResourceManager.GetObject("Pro2_Windows_Tisp_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Profile_Config1 {
            get {
                object obj = ResourceManager.GetObject("Profile_Config1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Profile_Config1_Ultimate_2_4 {
            get {
                object obj = ResourceManager.GetObject("Profile_Config1_Ultimate_2_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Profile_Config1_Ultimate_BT {
            get {
                object obj = ResourceManager.GetObject("Profile_Config1_Ultimate_BT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Profile_Config1_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("Profile_Config1_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Profile_Config2 {
            get {
                object obj = ResourceManager.GetObject("Profile_Config2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
