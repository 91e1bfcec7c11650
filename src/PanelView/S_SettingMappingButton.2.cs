/*
 * A flat button whose image follows the pointer: entering shows a focus image and leaving shows a
 * plain one for the key in s_key.Type. The image comes from a mode-specific table when the
 * connected SN30Plus or USB Ultimate is in Switch or XInput/Windows mode. Otherwise a generic
 * Tools image is used, and for a PS4 gamepad on the Ultimate an ABXY image replaces it. Setting
 * is_defineKey skips both special tables, leaving only the generic image. The class assigns no
 * image before the first hover, and s_key must be set by then because both handlers read it.
 */
using Advance.AdvancesUI;
using Advance.Data;
using Advance.Hid;
using Advance.Tools;

using System.Drawing;
using System.Windows.Forms;

namespace Advance.PanelView
{
    public class S_SettingMappingButton : Button
    {
        public bool isShowButton; // 是否显示按钮

        /// <summary>
        /// The key whose images are shown; only its Type is read, and it is dereferenced on every
        /// hover.
        /// </summary>
        public S_KeyMapping s_key;

        /// <summary>
        /// When true, the mode and PS4 tables are ignored and only Tools.imageWithSettingMapping
        /// supplies the image.
        /// </summary>
        public bool is_defineKey;

        /// <summary>
        /// Border and text get the same color constant that S_KeyMappingPanel uses as its
        /// BackColor. The hover background comes from MouseOverBackColor, separate from the image
        /// swap.
        /// </summary>
        public S_SettingMappingButton()
        {
            this.FlatAppearance.BorderColor = S_Const.b_ControllerButtonCustomizeDetailesBackground;
            this.ForeColor = S_Const.b_ControllerButtonCustomizeDetailesBackground;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xE1, 0xE2, 0xE2, 0xE2);

            this.MouseEnter += S_SettingMappingButton_MouseEnter;
            this.MouseLeave += S_SettingMappingButton_MouseLeave;
        }

        /// <summary>
        /// A mode-specific plain image is used only when one is found and is_defineKey is false.
        /// Otherwise the generic plain image is used, possibly replaced by a PS4 ABXY image.
        /// Example: Ultimate in Windows mode with a PS4 gamepad and Type A: the XInput table has no
        /// A, so the generic image loads and is then swapped for Resources.A.
        /// </summary>
        private void S_SettingMappingButton_MouseLeave(object sender, System.EventArgs e)
        {
            var _msg = keyMappingImageMode(s_key.Type);

            if (_msg != null && !is_defineKey)
            {
                this.Image = _msg;
            }
            else
            {
                // false selects the plain form of the generic image.
                this.Image = Tools.Tools.imageWithSettingMapping(s_key.Type,false);

                if (!is_defineKey)
                {
                    var _msg2 = keyMappingImagePS4_Normal(s_key.Type);

                    // Keeps the generic image when the PS4 table has no match.
                    this.Image = _msg2 != null ? _msg2 : this.Image ;
                }
            }
        }

        /// <summary>
        /// Mirror of MouseLeave with focus images; the true flag asks the generic lookup for the
        /// focus form.
        /// </summary>
        private void S_SettingMappingButton_MouseEnter(object sender, System.EventArgs e)
        {
            var _msg = keyMappingImageMode_highlight(s_key.Type);

            if (_msg != null && !is_defineKey)
            {
                this.Image = _msg;
            }
            else
            {
                this.Image = Tools.Tools.imageWithSettingMapping(s_key.Type, true);

                if (!is_defineKey)
                {
                    var _msg2 = keyMappingImagePS4_highlight(s_key.Type);

                    this.Image = _msg2 != null ? _msg2 : this.Image;
                }
            }
        }


        /// <summary>
        /// 判断当前按键映射的图片 
        /// </summary>
        private Image keyMappingImageMode(S_Const.S_ButtonKeyType value)
        {
            // Picks the Switch or XInput plain table by device and mode, or returns null. Unlike
            // the key mapping panel there is no PS4/Xbox lookup chained here; the hover handlers
            // call the separate PS4 methods instead. If both mode checks were true, the
            // XInput/Windows result would overwrite the Switch one.
            Image _image = null;
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                //--Switch模式
                if (SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.SWITCH_M)
                {
                    _image = keyMappingImageSwitch(value);
                }

                if (SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.XINPUT_M)
                {
                    _image = keyMappingImageXinput(value);
                }
            }

            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                //--Switch模式
                if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_SWITCH))
                {
                    _image = keyMappingImageSwitch(value);
                }

                if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS))
                {
                    _image = keyMappingImageXinput(value);
                }
            }
            return _image; 
        }

        /// <summary>
        /// 判断当前按键映射的图片   
        /// </summary>
        private Image keyMappingImageSwitch(S_Const.S_ButtonKeyType value)
        {
            // Covers L, L2, R, R2, L3 and R3; any other key returns null.
            Image _image = null;
            //--Switch 映射
            if (value == S_Const.S_ButtonKeyType.L)
            {
                _image = Properties.Resources.settingMapping_L1_Swtich;
            }
            if (value == S_Const.S_ButtonKeyType.L2)
            {
                _image = Properties.Resources.settingMapping_L2_Swtich;
            }
            if (value == S_Const.S_ButtonKeyType.R)
            {
                _image = Properties.Resources.settingMapping_R1_Swtich;
            }
            if (value == S_Const.S_ButtonKeyType.R2)
            {
                _image = Properties.Resources.settingMapping_R2_Swtich;
            }

            if (value == S_Const.S_ButtonKeyType.L3)
            {
                _image = Properties.Resources.settingMapping_L3_Swtich;
            }
            if (value == S_Const.S_ButtonKeyType.R3)
            {
                _image = Properties.Resources.settingMapping_R3_Swtich;
            }
            return _image;
        }

        /// <summary>
        /// 判断当前按键映射的图片   
        /// </summary>
        private Image keyMappingImageXinput(S_Const.S_ButtonKeyType value)
        {
            // Same six keys with XInput images; any other key returns null.
            Image _image = null;
            //--xinput 映射
            if (value == S_Const.S_ButtonKeyType.L)
            {
                _image = Properties.Resources.settingMapping_L1_Xinput;
            }
            if (value == S_Const.S_ButtonKeyType.L2)
            {
                _image = Properties.Resources.settingMapping_L2_Xinput;
            }
            if (value == S_Const.S_ButtonKeyType.L3)
            {
                _image = Properties.Resources.settingMapping_L3_Xinput;
            }
            if (value == S_Const.S_ButtonKeyType.R)
            {
                _image = Properties.Resources.settingMapping_R1_Xinput;
            }
            if (value == S_Const.S_ButtonKeyType.R2)
            {
                _image = Properties.Resources.settingMapping_R2_Xinput;
            }
            if (value == S_Const.S_ButtonKeyType.R3)
            {
                _image = Properties.Resources.settingMapping_R3_Xinput;
            }
            return _image; 
        } 
        /// <summary>
        /// Same dispatch as keyMappingImageMode, but it selects the focus tables.
        /// </summary>
        private Image keyMappingImageMode_highlight(S_Const.S_ButtonKeyType value)
        {
            Image _image = null;
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                //--Switch模式
                if (SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.SWITCH_M)
                {
                    _image = keyMappingImageSwitch_highlight(value);
                }

                if (SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.XINPUT_M)
                {
                    _image = keyMappingImageXinput_highlight(value);
                }
            }

            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                //--Switch模式
                if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_SWITCH))
                {
                    _image = keyMappingImageSwitch_highlight(value);
                }

                if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS))
                {
                    _image = keyMappingImageXinput_highlight(value);
                }
            }
            return _image;
        }

        /// <summary>
        /// 判断当前按键映射的图片   
        /// </summary>
        private Image keyMappingImageSwitch_highlight(S_Const.S_ButtonKeyType value)
        {
            // Focus images load by name through S_Image rather than from embedded resources.
            Image _image = null;
            //--Switch 映射
            if (value == S_Const.S_ButtonKeyType.L)
            {
                _image = S_Image.getImageWithName("settingMapping_L1_Swtich_focus");
            }
            if (value == S_Const.S_ButtonKeyType.L2)
            {
                _image = S_Image.getImageWithName("settingMapping_L2_Swtich_focus");
            }
            if (value == S_Const.S_ButtonKeyType.L3)
            {
                _image = S_Image.getImageWithName("settingMapping_L3_Swtich_focus");
            }
            if (value == S_Const.S_ButtonKeyType.R)
            {
                _image = S_Image.getImageWithName("settingMapping_R1_Swtich_focus");
            }
            if (value == S_Const.S_ButtonKeyType.R2)
            {
                _image = S_Image.getImageWithName("settingMapping_R2_Swtich_focus");
            }
            if (value == S_Const.S_ButtonKeyType.R3)
            {
                _image = S_Image.getImageWithName("settingMapping_R3_Swtich_focus");
            }
            return _image; 
        }

        /// <summary>
        /// 判断当前按键映射的图片    
        /// </summary>
        private Image keyMappingImageXinput_highlight(S_Const.S_ButtonKeyType value)
        {
            // Six keys with XInput focus images loaded by name; null for any other key.
            Image _image = null;
            //--xinput 映射
            if (value == S_Const.S_ButtonKeyType.L)
            {
                _image = S_Image.getImageWithName("settingMapping_L1_Xinput_focus");
            }
            if (value == S_Const.S_ButtonKeyType.L2)
            {
                _image = S_Image.getImageWithName("settingMapping_L2_Xinput_focus");
            }
            if (value == S_Const.S_ButtonKeyType.L3)
            {
                _image = S_Image.getImageWithName("settingMapping_L3_Xinput_focus");
            }
            if (value == S_Const.S_ButtonKeyType.R)
            {
                _image = S_Image.getImageWithName("settingMapping_R1_Xinput_focus");
            }
            if (value == S_Const.S_ButtonKeyType.R2)
            {
                _image = S_Image.getImageWithName("settingMapping_R2_Xinput_focus");
            }
            if (value == S_Const.S_ButtonKeyType.R3)
            {
                _image = S_Image.getImageWithName("settingMapping_R3_Xinput_focus");
            }
            return _image; 
        }


        /// <summary>
        /// 判断当前按键映射的图片 非特殊按键,PS4以ABXY布局显示的图片
        /// </summary>
        private Image keyMappingImagePS4_Normal(S_Const.S_ButtonKeyType value)
        {
            // Requires both the Ultimate product ID and a PS4 gamepad. Only A, B, X and Y match,
            // so any other key on a PS4 keeps the generic image.
            Image _image = null;
            //--PS4
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate && UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4))
            {
                if (value == S_Const.S_ButtonKeyType.A)
                {
                    _image = Properties.Resources.A;
                }
                if (value == S_Const.S_ButtonKeyType.B)
                {
                    _image = Properties.Resources.B;
                }
                if (value == S_Const.S_ButtonKeyType.X)
                {
                    _image = Properties.Resources.X;
                }
                if (value == S_Const.S_ButtonKeyType.Y)
                {
                    _image = Properties.Resources.Y;
                }
            }
            return _image;
        }

        /// <summary>
        /// 判断当前按键映射的图片 非特殊按键,PS4以ABXY布局显示的图片
        /// </summary>
        private Image keyMappingImagePS4_highlight(S_Const.S_ButtonKeyType value)
        {
            // Focus counterpart of keyMappingImagePS4_Normal, using the embedded settingMapping
            // focus resources.
            Image _image = null;
            //--PS4
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate && UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4))
            {
                if (value == S_Const.S_ButtonKeyType.A)
                {
                    _image = Properties.Resources.settingMapping_A_focus_PS4;
                }
                if (value == S_Const.S_ButtonKeyType.B)
                {
                    _image = Properties.Resources.settingMapping_B_focus_PS4;
                }
                if (value == S_Const.S_ButtonKeyType.X)
                {
                    _image = Properties.Resources.settingMapping_X_focus_PS4;
                }
                if (value == S_Const.S_ButtonKeyType.Y)
                {
                    _image = Properties.Resources.settingMapping_Y_focus_PS4;
                }
            }
            return _image;
        }
    }
}
