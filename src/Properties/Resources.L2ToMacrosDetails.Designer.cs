namespace Advance.Properties {
    
    
    /// <summary>
    ///   一個衍生出類型的強類型資源類別，用於查詢當地語系化字串等等。
    /// </summary>
    // 這個類別是自動產生的，是利用 StronglyTypedResourceBuilder
    // 類別透過像是 ResGen 或 Visual Studio 的工具來產生。
    // 若要新增或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (利用 /str 選項)，或重建您的 VS 專案。
    internal partial class Resources {
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap L2_focus_Xinput_PS4 {
            get {
                object obj = ResourceManager.GetObject("L2_focus_Xinput_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似  (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap L2_focus_Xinput_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("L2_focus_Xinput_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似  (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap L2_focus_Xinput_XBOX {
            get {
                object obj = ResourceManager.GetObject("L2_focus_Xinput_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似  (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap L3_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("L3_focus_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似  (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap L3_focus_Switch_PS4 {
            get {
                object obj = ResourceManager.GetObject("L3_focus_Switch_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap L3_focus_Switch_XBOX {
            get {
                object obj = ResourceManager.GetObject("L3_focus_Switch_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap L3_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("L3_focus_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap L3_focus_Xinput_PS4 {
            get {
                object obj = ResourceManager.GetObject("L3_focus_Xinput_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap L3_focus_Xinput_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("L3_focus_Xinput_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap L3_focus_Xinput_XBOX {
            get {
                object obj = ResourceManager.GetObject("L3_focus_Xinput_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Language_Down_Highlight_PS4 {
            get {
                object obj = ResourceManager.GetObject("Language_Down_Highlight_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Language_Down_Highlight_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Language_Down_Highlight_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Language_Down_Highlight_XBOX {
            get {
                object obj = ResourceManager.GetObject("Language_Down_Highlight_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Language_Highlight {
            get {
                object obj = ResourceManager.GetObject("Language_Highlight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap left_fifth {
            get {
                object obj = ResourceManager.GetObject("left_fifth", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap left_first {
            get {
                object obj = ResourceManager.GetObject("left_first", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似  (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap LEFT_focus_PS4 {
            get {
                object obj = ResourceManager.GetObject("LEFT_focus_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似  (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap LEFT_focus_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("LEFT_focus_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap LEFT_focus_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("LEFT_focus_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap LEFT_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("LEFT_focus_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap left_fourth {
            get {
                object obj = ResourceManager.GetObject("left_fourth", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap left_second {
            get {
                object obj = ResourceManager.GetObject("left_second", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap LEFT_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("LEFT_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap left_third {
            get {
                object obj = ResourceManager.GetObject("left_third", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap left_Tips_PS4 {
            get {
                object obj = ResourceManager.GetObject("left_Tips_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似  (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Macros_Timer_Selection_PS4 {
            get {
                object obj = ResourceManager.GetObject("Macros_Timer_Selection_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似  (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Macros_Timer_Selection_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("Macros_Timer_Selection_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似  (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Macros_Timer_Selection_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("Macros_Timer_Selection_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似  (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Macros_Timer_Selection_XBOX {
            get {
                object obj = ResourceManager.GetObject("Macros_Timer_Selection_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_cn_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_1_cn_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_1_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_cn_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_cn_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_3_cn_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_cn_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_3_cn_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_cn_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_3_cn_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_cn_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_3_cn_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_cn_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_3_cn_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_cn_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_3_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_3_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_3_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_3_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_4 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_4_cn {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_4_cn_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_cn_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_4_cn_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_cn_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_4_cn_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_cn_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_4_cn_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_cn_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_4_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_4_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_4_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_4_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_4_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_Exit {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_Exit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_Exit_focus {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_Exit_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_0 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_1 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_10 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_10_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_10_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_11 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_11_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_11_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_12 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_12_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_12_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_12_SN30Pro_xCloud1 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_12_SN30Pro_xCloud1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_12_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_12_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_12_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_12_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_12_XBOX1 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_12_XBOX1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_13 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_13_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_13_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_13_SN30Pro_xCloud1 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_13_SN30Pro_xCloud1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_13_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_13_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_13_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_13_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_13_XBOX1 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_13_XBOX1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_14 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_14_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_14_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_14_SN30Pro_xCloud1 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_14_SN30Pro_xCloud1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_14_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_14_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_14_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_14_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_14_XBOX1 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_14_XBOX1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_15 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_15_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_15_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_15_SN30Pro_xCloud1 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_15_SN30Pro_xCloud1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_15_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_15_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_15_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_15_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_15_XBOX1 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_15_XBOX1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_16 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_16_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_16_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_16_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_16_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_17 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_17_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_17_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_17_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_17_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (位元組) 的 System.Drawing.Bitmap 型別的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MacrosDetails_2 {
            get {
                object obj = ResourceManager.GetObject("MacrosDetails_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
