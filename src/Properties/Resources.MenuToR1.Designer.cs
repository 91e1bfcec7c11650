namespace Advance.Properties {
    
    
    internal partial class Resources {
        
        internal static global::System.Drawing.Bitmap Menu_close_profile_PS4 {
            get {
                object obj = ResourceManager.GetObject("Menu_close_profile_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Menu_close_profile_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("Menu_close_profile_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Menu_close_profile_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Menu_close_profile_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Menu_close_profile_XBOX {
            get {
                object obj = ResourceManager.GetObject("Menu_close_profile_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Menu_macros {
            get {
                object obj = ResourceManager.GetObject("Menu_macros", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Menu_mapping {
            get {
                object obj = ResourceManager.GetObject("Menu_mapping", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Menu_open_profile_PS4 {
            get {
                object obj = ResourceManager.GetObject("Menu_open_profile_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Menu_open_profile_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("Menu_open_profile_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Menu_open_profile_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Menu_open_profile_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Menu_open_profile_XBOX {
            get {
                object obj = ResourceManager.GetObject("Menu_open_profile_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Menu_reset_Highlight_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("Menu_reset_Highlight_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Menu_sticks {
            get {
                object obj = ResourceManager.GetObject("Menu_sticks", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Menu_triggers {
            get {
                object obj = ResourceManager.GetObject("Menu_triggers", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Menu_vibration {
            get {
                object obj = ResourceManager.GetObject("Menu_vibration", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap min {
            get {
                object obj = ResourceManager.GetObject("min", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap min_focus {
            get {
                object obj = ResourceManager.GetObject("min_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap NULL_focus_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("NULL_focus_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap NULL_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("NULL_focus_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap NULL_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("NULL_focus_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap NULL_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("NULL_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_DOWN {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_DOWN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_DOWN_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_DOWN_focus_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_DOWN_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_DOWN_focus_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_DOWN_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_DOWN_focus_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_LEFT {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_LEFT", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_LEFT_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_LEFT_focus_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_LEFT_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_LEFT_focus_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_LEFT_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_LEFT_focus_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_RIGHT {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_RIGHT", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_RIGHT_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_RIGHT_focus_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_RIGHT_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_RIGHT_focus_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_RIGHT_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_RIGHT_focus_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_UP {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_UP", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_UP_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_UP_focus_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_UP_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_UP_focus_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Adapter_UP_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("Profile_Adapter_UP_focus_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Create {
            get {
                object obj = ResourceManager.GetObject("Profile_Create", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Create_focus {
            get {
                object obj = ResourceManager.GetObject("Profile_Create_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Create_focus_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("Profile_Create_focus_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Delete {
            get {
                object obj = ResourceManager.GetObject("Profile_Delete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Delete_focus {
            get {
                object obj = ResourceManager.GetObject("Profile_Delete_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Delete_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("Profile_Delete_focus_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Delete_focus_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("Profile_Delete_focus_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Delete_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Profile_Delete_focus_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Delete_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("Profile_Delete_focus_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Profile_four {
            get {
                object obj = ResourceManager.GetObject("Profile_four", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_four_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("Profile_four_focus_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_four_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Profile_four_focus_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_four_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("Profile_four_focus_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Loading {
            get {
                object obj = ResourceManager.GetObject("Profile_Loading", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Loading_focus {
            get {
                object obj = ResourceManager.GetObject("Profile_Loading_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Loading_focus_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("Profile_Loading_focus_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Loading_focus_USB_PS4 {
            get {
                object obj = ResourceManager.GetObject("Profile_Loading_focus_USB_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Loading_focus_USB_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Profile_Loading_focus_USB_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Loading_focus_USB_XBOX {
            get {
                object obj = ResourceManager.GetObject("Profile_Loading_focus_USB_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Loading_USB {
            get {
                object obj = ResourceManager.GetObject("Profile_Loading_USB", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Name_four {
            get {
                object obj = ResourceManager.GetObject("Profile_Name_four", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Name_one {
            get {
                object obj = ResourceManager.GetObject("Profile_Name_one", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Name_three {
            get {
                object obj = ResourceManager.GetObject("Profile_Name_three", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Name_two {
            get {
                object obj = ResourceManager.GetObject("Profile_Name_two", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Profile_one {
            get {
                object obj = ResourceManager.GetObject("Profile_one", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_one_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("Profile_one_focus_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_one_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Profile_one_focus_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_one_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("Profile_one_focus_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_OpenFile {
            get {
                object obj = ResourceManager.GetObject("Profile_OpenFile", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_OpenFile_focus {
            get {
                object obj = ResourceManager.GetObject("Profile_OpenFile_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Rename {
            get {
                object obj = ResourceManager.GetObject("Profile_Rename", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Rename_focus {
            get {
                object obj = ResourceManager.GetObject("Profile_Rename_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Rename_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("Profile_Rename_focus_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Rename_focus_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("Profile_Rename_focus_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Rename_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Profile_Rename_focus_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Rename_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("Profile_Rename_focus_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Share {
            get {
                object obj = ResourceManager.GetObject("Profile_Share", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Share_focus {
            get {
                object obj = ResourceManager.GetObject("Profile_Share_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Share_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("Profile_Share_focus_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Share_focus_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("Profile_Share_focus_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_Share_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Profile_Share_focus_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Profile_Share_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("Profile_Share_focus_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_three {
            get {
                object obj = ResourceManager.GetObject("Profile_three", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_three_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("Profile_three_focus_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_three_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Profile_three_focus_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_three_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("Profile_three_focus_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_two {
            get {
                object obj = ResourceManager.GetObject("Profile_two", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_two_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("Profile_two_focus_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_two_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Profile_two_focus_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Profile_two_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("Profile_two_focus_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PromptOpenProfile {
            get {
                object obj = ResourceManager.GetObject("PromptOpenProfile", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PromptOpenProfile_cn {
            get {
                object obj = ResourceManager.GetObject("PromptOpenProfile_cn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1 {
            get {
                object obj = ResourceManager.GetObject("R1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_focus {
            get {
                object obj = ResourceManager.GetObject("R1_focus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("R1_focus_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_focus_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("R1_focus_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_focus_Switch {
            get {
                object obj = ResourceManager.GetObject("R1_focus_Switch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_focus_Switch_PS4 {
            get {
                object obj = ResourceManager.GetObject("R1_focus_Switch_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_focus_Switch_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("R1_focus_Switch_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_focus_Switch_XBOX {
            get {
                object obj = ResourceManager.GetObject("R1_focus_Switch_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("R1_focus_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("R1_focus_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_focus_Xinput {
            get {
                object obj = ResourceManager.GetObject("R1_focus_Xinput", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_focus_Xinput_PS4 {
            get {
                object obj = ResourceManager.GetObject("R1_focus_Xinput_PS4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap R1_focus_Xinput_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("R1_focus_Xinput_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_focus_Xinput_XBOX {
            get {
                object obj = ResourceManager.GetObject("R1_focus_Xinput_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("R1_SN30Pro_xCloud", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_Switch {
            get {
                object obj = ResourceManager.GetObject("R1_Switch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("R1_SwitchPro", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R1_XBOX {
            get {
                object obj = ResourceManager.GetObject("R1_XBOX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap R1_Xinput {
            get {
                object obj = ResourceManager.GetObject("R1_Xinput", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
