/*
 * Holds application-wide constants and mutable statics: the UI palette, control sizes, layout bit
 * flags, the app version, menu and key-type enums, and firmware download settings. Most colors are
 * fixed at startup. ChangeStyleColor overwrites the line highlight, setting-title highlight and
 * stick-dot colors according to the connected device, so any code reading those fields afterwards
 * gets the new theme.
 */
using System.Drawing;
using Advance.AdvancesUI;
using Advance.Hid;

namespace Advance.Data
{
    public class S_Const
    {
        public enum E_MenuBarType {
            E_MenuBarType_Back,
            E_MenuBarType_Mapping,
            E_MenuBarType_Sticks,
            E_MenuBarType_Shake,
        }

        /// <summary>
        /// OnlyOneMode sits beside Switch and Xinput; S_KeyMappings stores one of these values as
        /// its ControllerMode.
        /// </summary>
        public enum E_ControllerMode {
            Switch,
            Xinput,
            OnlyOneMode,
        }
        // Software UI
        public static Color b_MainBackground = Color.White;   
        /// <summary>
        /// Every color in this class is fully opaque: each FromArgb call passes 255 as alpha, and
        /// Color.White is opaque too.
        /// </summary>
        public static Color b_BarBGColor = Color.FromArgb(255, 0xEC, 0xEC, 0xEC);
        public static Color b_ControllerButtonCustomizeBackground = Color.FromArgb(255, 0xF6, 0xF6, 0xF6);
        public static Color b_ControllerButtonCustomizeDetailesBackground = Color.FromArgb(255, 0xFE, 0xFE, 0xFE);
        public static Color b_LineNomral_Color = Color.FromArgb(255, 0x88, 0x88, 0x88);  // linenomral color
        public static Color b_LineHighlight_Color = Color.FromArgb(255, 0x6e, 0x6e, 0xb2);
        public static float b_LineWidth = 2;
        
        public static Color b_TitleColor = Color.FromArgb(255, 0x11, 0x11, 0x11);
        public static Color b_Sticks_Dot = Color.FromArgb(255, 0x91, 0x91, 0xff);

        public static Color b_NoClickColor = Color.FromArgb(255, 0xbb, 0xbb, 0xbb);
        public static Color b_SettingTitleColor = Color.FromArgb(255, 0x70, 0x70, 0x70);
        public static Color b_SettingTitleColor_Highlight = Color.FromArgb(255, 0x6e, 0x6e, 0xbe);
        public static Color b_ProfileTitleColor = Color.FromArgb(255, 0x11, 0x11, 0x11);
        /// <summary>
        /// Takes the value of b_SettingTitleColor at static initialization. Color is a struct, so
        /// later changes to either field do not reach the other.
        /// </summary>
        public static Color b_ProfileTitleColor_No = b_SettingTitleColor;

        public static Color b_SettingBGColor = Color.FromArgb(255, 0xEC, 0xEC, 0xEC);

        // Controller Button CoCorberred by ShowController Width  Height
        public static int b_ButtonCustomizeButtonWidth = 20;
        public static int b_ButtonCustomizeButtonHeight = 20;

        public static int b_DirectionViewWidth = 20;
        public static int b_DirectionViewHeight = 20;

        public static int marginLinecolorA = 40;
        /// <summary>
        /// Grey level of the frame lines; marginLinecolorA is their alpha.
        /// </summary>
        public static int marginLinecolor = 0;

        public static Color C_BG_CustomizeBackground = Color.FromArgb(255, 0xFE, 0xFE, 0xFE);
        public static Color C_Menu_Title_Focus_Color = Color.FromArgb(255, 0x6e, 0x6e, 0xbe);
        public static Color C_Menu_Title_Normal_Color = Color.FromArgb(255, 0x70, 0x70, 0x70);
        public static Color C_Menu_UnEnable_Title_Color = Color.FromArgb(255, 230, 230, 230);
        public static Color C_SettingMapping_BG_Color = Color.FromArgb(255, 0xFE, 0xFE, 0xFE);
        public static Color C_SettingMapping_imageView_BG_Color = Color.FromArgb(255, 0xFE, 0xFE, 0xFE);

        /// <summary>
        /// Non-zero while a calibration runs; the live stick preview pauses meanwhile.
        /// </summary>
        public static int Calibration = 0;
        /// <summary>
        /// m_isIDLE is the IDLE bit of the last version reply. While m_IDLE is non-zero,
        /// HIDManage.fineDevice reports a missing device on every call.
        /// </summary>
        public static int m_IDLE = 0;
        public static int m_isIDLE = 0;

        /// <summary>
        /// Bits of the layout value S_SettingMappingPanel.update takes: which tiles of the mapping
        /// popup are hidden. Extend_Left and Extend_Right show only the turbo group.
        /// </summary>
        public enum E_LayoutHide
        {
            HideScreenshot = 0x01,
            HideTurbo = 0x02,
            HideR2 = 0x04,
            HideL2 = 0x08,
            HideAutoTurbo = 0x10,
            Extend_Left = 0x20,
            Extend_Right = 0x40,
        }

        /// <summary>
        /// Bits of the same layout value that swap the A/B and X/Y icons of the popup.
        /// </summary>
        public enum E_layoutStyle
        {
            RedToBlue = 0x80,
            XtoY = 0x100,
        }

        /// <summary>
        /// The version strings hold the number times 100: getAppVersion turns "130" into 1.30.
        /// </summary>
        public const string appVersion = "130";
        public const string appbetaVersion = "0";

        /// <summary>
        /// int.Parse throws on a non-numeric appVersion. The "#0.00" format always keeps two
        /// decimals, so 130 gives 1.30 and 5 gives 0.05, and the decimal separator comes from the
        /// current culture.
        /// </summary>
        public static string getAppVersion() {
            float version = (int.Parse(appVersion)) / 100.0f;
            return version.ToString("#0.00");
        }

        /// <summary>
        /// For PID_USB_Ultimate it tests the PS4, Xbox Wireless and Switch Pro pads in turn, and
        /// leaves the colors untouched if none matches. For PID_Xcloud all three colors are set to
        /// black. Any other device gets the startup values back.
        /// </summary>
        public static void ChangeStyleColor() {
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                // There is no return after the PS4 or Xbox branch, so the later checks still run;
                // only the Switch Pro branch returns early.
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4))
                {
                    b_LineHighlight_Color = Color.FromArgb(255, 36, 105, 194);
                    b_SettingTitleColor_Highlight = Color.FromArgb(255, 36, 105, 194);
                    b_Sticks_Dot = Color.FromArgb(255, 97, 157, 235);
                }
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
                {
                    b_LineHighlight_Color = Color.FromArgb(255, 40, 124, 0);
                    b_SettingTitleColor_Highlight = Color.FromArgb(255, 40, 124, 0);
                    b_Sticks_Dot = Color.FromArgb(255, 133, 190, 107);
                }
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_SWITCH_PRO))
                {
                    b_LineHighlight_Color = Color.FromArgb(255, 63, 187, 228);
                    b_SettingTitleColor_Highlight = Color.FromArgb(255, 63, 187, 228);
                    b_Sticks_Dot = Color.FromArgb(255, 105, 210, 243);
                    return;
                }
            }
            else
            {
                if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
                {
                    b_LineHighlight_Color = Color.FromArgb(255, 0, 0, 0);
                    b_SettingTitleColor_Highlight = Color.FromArgb(255, 0, 0, 0);
                    b_Sticks_Dot = Color.FromArgb(255, 0, 0, 0);
                    return;
                }
                // These three values repeat the field initializers, which restores the default
                // theme after a device that had its own colors.
                b_LineHighlight_Color = Color.FromArgb(255, 0x6e, 0x6e, 0xb2);
                b_Sticks_Dot = Color.FromArgb(255, 0x91, 0x91, 0xff);
                b_SettingTitleColor_Highlight = Color.FromArgb(255, 0x6e, 0x6e, 0xbe);
            }
        }

        /// <summary>
        /// Members take implicit values from 0 in declaration order, so inserting one renumbers
        /// every member after it. N and NULL are separate members with different values.
        /// </summary>
        public enum S_ButtonKeyType
        {
            N,
            L,
            R,
            L2,
            R2,
            L3,
            R3,
            Up,
            Down,
            Left,
            Right,
            A,
            B,
            X,
            Y,
            SELECT,
            START,
            Share,
            Home,
            turbo,
            turbo3,
            screenshot,
            switchHome,
            XinputHome,
            NULL,
            AutoTurbo,
            loadIniError,
            P1,
            P2,
            AS_P1,
            AS_P2,
            Swap
        }
        public static string loadVersionAddress = "http://dl.vendor-downloads.example:8080";
        public static bool isLoadBetaFirmware = true;

        public static Color b_Sync_Highlight = Color.FromArgb(255, 0x70, 0x70, 0x70);
        public static Color b_reset_Highlight = Color.FromArgb(255, 0x70, 0x70, 0x70);
        public static Color b_reset_Fouce = Color.FromArgb(255, 0x00, 0x00, 0x00);

        public static Color b_Normal_NotClick = Color.FromArgb(255, 0xbb, 0xbb, 0xbb);
        public static Color b_Highlight_Click = Color.FromArgb(255, 0x70, 0x70, 0x70);
        public static Color b_Focus_Click = Color.FromArgb(255, 0x00, 0x00, 0x00);
    }
}
