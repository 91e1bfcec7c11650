namespace Advance.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {

        internal static global::System.Drawing.Bitmap settingMapping_L3_Swtich {
            get {
                object obj = ResourceManager.GetObject("settingMapping_L3_Swtich", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_L3_Swtich_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_L3_Swtich_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_L3_Xinput {
            get {
                object obj = ResourceManager.GetObject("settingMapping_L3_Xinput", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_L3_Xinput_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_L3_Xinput_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_NULL {
            get {
                object obj = ResourceManager.GetObject("settingMapping_NULL", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_NULL_cn {
            get {
                object obj = ResourceManager.GetObject("settingMapping_NULL_cn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_NULL_cn_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_NULL_cn_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_NULL_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_NULL_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_R1_Swtich {
            get {
                object obj = ResourceManager.GetObject("settingMapping_R1_Swtich", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_R1_Swtich_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_R1_Swtich_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_R1_Xinput {
            get {
                object obj = ResourceManager.GetObject("settingMapping_R1_Xinput", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_R1_Xinput_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_R1_Xinput_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_R2_Swtich {
            get {
                object obj = ResourceManager.GetObject("settingMapping_R2_Swtich", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_R2_Swtich_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_R2_Swtich_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_R2_Xinput {
            get {
                object obj = ResourceManager.GetObject("settingMapping_R2_Xinput", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_R2_Xinput_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_R2_Xinput_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_R3_Swtich {
            get {
                object obj = ResourceManager.GetObject("settingMapping_R3_Swtich", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_R3_Swtich_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_R3_Swtich_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_R3_Xinput {
            get {
                object obj = ResourceManager.GetObject("settingMapping_R3_Xinput", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_R3_Xinput_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_R3_Xinput_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Select_Dinput {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Select_Dinput", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Select_Dinput_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Select_Dinput_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Select_Swtich {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Select_Swtich", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Select_Swtich_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Select_Swtich_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Select_Xinput {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Select_Xinput", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Select_Xinput_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Select_Xinput_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Start_Dinput {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Start_Dinput", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Start_Dinput_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Start_Dinput_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Start_Swtich {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Start_Swtich", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Start_Swtich_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Start_Swtich_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Start_Xinput {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Start_Xinput", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Start_Xinput_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Start_Xinput_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Swap {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Swap", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Swap_cn {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Swap_cn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Swap_cn_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Swap_cn_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Swap_cn_focus1 {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Swap_cn_focus1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Swap_cn1 {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Swap_cn1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Swap_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Swap_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Swap_focus1 {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Swap_focus1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_Swap1 {
            get {
                object obj = ResourceManager.GetObject("settingMapping_Swap1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_turbo {
            get {
                object obj = ResourceManager.GetObject("settingMapping_turbo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_turbo_cn {
            get {
                object obj = ResourceManager.GetObject("settingMapping_turbo_cn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_turbo_cn_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_turbo_cn_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMapping_turbo_focus {
            get {
                object obj = ResourceManager.GetObject("settingMapping_turbo_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMappingTips {
            get {
                object obj = ResourceManager.GetObject("settingMappingTips", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settingMappingTips_focus {
            get {
                object obj = ResourceManager.GetObject("settingMappingTips_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SHARE {
            get {
                object obj = ResourceManager.GetObject("SHARE", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SHARE_focus {
            get {
                object obj = ResourceManager.GetObject("SHARE_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SHARE_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("SHARE_focus_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SHARE_focus_PS5 {
            get {
                object obj = ResourceManager.GetObject("SHARE_focus_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SHARE_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("SHARE_focus_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SHARE_focus_XBOXSERIES {
            get {
                object obj = ResourceManager.GetObject("SHARE_focus_XBOXSERIES", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SHARE_PS4 {
            get {
                object obj = ResourceManager.GetObject("SHARE_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SHARE_PS5 {
            get {
                object obj = ResourceManager.GetObject("SHARE_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SHARE_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("SHARE_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SHARE_XBOXSERIES {
            get {
                object obj = ResourceManager.GetObject("SHARE_XBOXSERIES", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap square {
            get {
                object obj = ResourceManager.GetObject("square", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap square_focus {
            get {
                object obj = ResourceManager.GetObject("square_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Start {
            get {
                object obj = ResourceManager.GetObject("Start", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Start_Dinput {
            get {
                object obj = ResourceManager.GetObject("Start_Dinput", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Start_focus {
            get {
                object obj = ResourceManager.GetObject("Start_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Start_focus_Dinput {
            get {
                object obj = ResourceManager.GetObject("Start_focus_Dinput", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Start_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("Start_focus_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Start_focus_PS5 {
            get {
                object obj = ResourceManager.GetObject("Start_focus_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Start_focus_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("Start_focus_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Start_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("Start_focus_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Start_focus_Xinput {
            get {
                object obj = ResourceManager.GetObject("Start_focus_Xinput", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Start_PS4 {
            get {
                object obj = ResourceManager.GetObject("Start_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Start_PS5 {
            get {
                object obj = ResourceManager.GetObject("Start_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Start_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("Start_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Start_XBOX {
            get {
                object obj = ResourceManager.GetObject("Start_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Start_Xinput {
            get {
                object obj = ResourceManager.GetObject("Start_Xinput", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_BG {
            get {
                object obj = ResourceManager.GetObject("Sticks_BG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_BG_Pro2 {
            get {
                object obj = ResourceManager.GetObject("Sticks_BG_Pro2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_BG_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("Sticks_BG_Pro2Wired", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_BG_PS4 {
            get {
                object obj = ResourceManager.GetObject("Sticks_BG_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_BG_PS5 {
            get {
                object obj = ResourceManager.GetObject("Sticks_BG_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_BG_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("Sticks_BG_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_BG_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Sticks_BG_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_BG_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("Sticks_BG_Ultimate_PC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_BG_Ultimate2_4 {
            get {
                object obj = ResourceManager.GetObject("Sticks_BG_Ultimate2_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_BG_Ultimate2_41 {
            get {
                object obj = ResourceManager.GetObject("Sticks_BG_Ultimate2_41", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_BG_UltimateBT {
            get {
                object obj = ResourceManager.GetObject("Sticks_BG_UltimateBT", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_BG_XBOX {
            get {
                object obj = ResourceManager.GetObject("Sticks_BG_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_BG_XBOXSERIES {
            get {
                object obj = ResourceManager.GetObject("Sticks_BG_XBOXSERIES", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_cursor {
            get {
                object obj = ResourceManager.GetObject("Sticks_cursor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_unCursor {
            get {
                object obj = ResourceManager.GetObject("Sticks_unCursor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_ZL_Highlight {
            get {
                object obj = ResourceManager.GetObject("Sticks_ZL_Highlight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_ZL_Normal {
            get {
                object obj = ResourceManager.GetObject("Sticks_ZL_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_ZR_Highlight {
            get {
                object obj = ResourceManager.GetObject("Sticks_ZR_Highlight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Sticks_ZR_Normal {
            get {
                object obj = ResourceManager.GetObject("Sticks_ZR_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Swap {
            get {
                object obj = ResourceManager.GetObject("Swap", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Swap_focus {
            get {
                object obj = ResourceManager.GetObject("Swap_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap switch_home {
            get {
                object obj = ResourceManager.GetObject("switch_home", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap switch_home_focus {
            get {
                object obj = ResourceManager.GetObject("switch_home_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap switch_mode {
            get {
                object obj = ResourceManager.GetObject("switch_mode", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap switch_mode_cn {
            get {
                object obj = ResourceManager.GetObject("switch_mode_cn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap switch_mode_focus {
            get {
                object obj = ResourceManager.GetObject("switch_mode_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap switch_mode_focus_cn {
            get {
                object obj = ResourceManager.GetObject("switch_mode_focus_cn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Switch_off {
            get {
                object obj = ResourceManager.GetObject("Switch_off", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Switch_on {
            get {
                object obj = ResourceManager.GetObject("Switch_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Switch_on_LoseSelection {
            get {
                object obj = ResourceManager.GetObject("Switch_on_LoseSelection", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap switch_screenshot {
            get {
                object obj = ResourceManager.GetObject("switch_screenshot", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap switch_screenshot_focus {
            get {
                object obj = ResourceManager.GetObject("switch_screenshot_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Switch_Switch_off {
            get {
                object obj = ResourceManager.GetObject("Switch_Switch_off", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Switch_Switch_off_focus {
            get {
                object obj = ResourceManager.GetObject("Switch_Switch_off_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap tab {
            get {
                object obj = ResourceManager.GetObject("tab", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Timer_Down_Highlight {
            get {
                object obj = ResourceManager.GetObject("Timer_Down_Highlight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Timer_Down_Normal {
            get {
                object obj = ResourceManager.GetObject("Timer_Down_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Timer_Up_Highlight {
            get {
                object obj = ResourceManager.GetObject("Timer_Up_Highlight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Timer_Up_Normal {
            get {
                object obj = ResourceManager.GetObject("Timer_Up_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Tips_Rect_Highligh {
            get {
                object obj = ResourceManager.GetObject("Tips_Rect_Highligh", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Tips_Rect_Normal {
            get {
                object obj = ResourceManager.GetObject("Tips_Rect_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Tips_Rect_yellow {
            get {
                object obj = ResourceManager.GetObject("Tips_Rect_yellow", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Triggers_BG {
            get {
                object obj = ResourceManager.GetObject("Triggers_BG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Triggers_BG_Pro2 {
            get {
                object obj = ResourceManager.GetObject("Triggers_BG_Pro2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Triggers_BG_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("Triggers_BG_Pro2Wired", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Triggers_BG_PS4 {
            get {
                object obj = ResourceManager.GetObject("Triggers_BG_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Triggers_BG_PS5 {
            get {
                object obj = ResourceManager.GetObject("Triggers_BG_PS5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Triggers_BG_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("Triggers_BG_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Triggers_BG_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Triggers_BG_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Triggers_BG_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("Triggers_BG_Ultimate_PC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Triggers_BG_Ultimate_PC1 {
            get {
                object obj = ResourceManager.GetObject("Triggers_BG_Ultimate_PC1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Triggers_BG_Ultimate2_4 {
            get {
                object obj = ResourceManager.GetObject("Triggers_BG_Ultimate2_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Triggers_BG_UltimateBT {
            get {
                object obj = ResourceManager.GetObject("Triggers_BG_UltimateBT", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Triggers_BG_XBOX {
            get {
                object obj = ResourceManager.GetObject("Triggers_BG_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap triggers_Disable {
            get {
                object obj = ResourceManager.GetObject("triggers_Disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap turbo {
            get {
                object obj = ResourceManager.GetObject("turbo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap turbo_focus {
            get {
                object obj = ResourceManager.GetObject("turbo_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Ultimate2_4_Android_Tisp {
            get {
                object obj = ResourceManager.GetObject("Ultimate2_4_Android_Tisp", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Ultimate2_4_Android_Tisp_cn {
            get {
                object obj = ResourceManager.GetObject("Ultimate2_4_Android_Tisp_cn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Ultimate2_4_Windows_Tisp {
            get {
                object obj = ResourceManager.GetObject("Ultimate2_4_Windows_Tisp", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
