/*
 * Gives a WinForms button that shows the artwork for one controller key on a key-mapping settings
 * panel. The artwork switches between a normal and a highlighted version as the mouse leaves and
 * enters the button. Which artwork family is used (Switch, XInput, DInput, PS4/PS5 face buttons,
 * or a generic image from Tools) depends on the connected device in VIDPID.PID_Current and on the
 * gamepad mode that device's singleton reports. The Paint handler adds a small white dot when
 * isAddOriginalHint decides that s_key relates to KeyMapping in a device-specific way. s_key has
 * to be assigned before the mouse events fire, and KeyMapping too before a non-define paint,
 * because the handlers read their Type directly.
 */
using Advance.Advances;
using Advance.AdvancesUI;
using Advance.Data;
using Advance.Hid;
using Advance.Properties;
using Advance.Tools;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Advance.PanelView
{
    /// <summary>
    /// Flat button whose Image property is rewritten by the hover handlers. Any Image set from
    /// outside is replaced the first time the mouse leaves or enters the button.
    /// </summary>
    public class S_SettingMappingButton : Button
    {

        public bool isShowButton = false;
        /// <summary>
        /// Key this button displays; its Type selects every image and is compared with
        /// KeyMapping.Type in isAddOriginalHint.
        /// </summary>
        public S_KeyMapping s_key = null;
        /// <summary>
        /// Key that s_key is compared against when deciding whether to paint the hint dot; only
        /// read in isAddOriginalHint.
        /// </summary>
        public S_KeyMapping KeyMapping = null;
        /// <summary>
        /// When true, the hover handlers use only the generic Tools image (no mode, PS4 or xCloud
        /// art) and Paint draws no dot.
        /// </summary>
        public bool is_defineKey = false;

        /// <summary>
        /// Border, text and hover background all take one constant colour, so in Flat style
        /// hovering repaints with that colour instead of the default hover shade. The image swap in
        /// the mouse handlers is then the only hover feedback.
        /// </summary>
        public S_SettingMappingButton()
        {
            this.FlatAppearance.BorderColor = S_Const.C_SettingMapping_imageView_BG_Color;
            this.ForeColor = S_Const.C_SettingMapping_imageView_BG_Color;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.MouseOverBackColor = S_Const.C_SettingMapping_imageView_BG_Color;

            // The handlers dereference s_key, so a button shown before s_key is set fails on its
            // first mouse event.
            this.MouseEnter += S_SettingMappingButton_MouseEnter;
            this.MouseLeave += S_SettingMappingButton_MouseLeave;
            this.Paint += S_SettingMappingButton_Paint;
        }

        /// <summary>
        /// Restores the normal (non-highlighted) image. Mode-specific art wins when it exists and
        /// the button is not in define mode; otherwise the generic image is used and may then be
        /// overridden. Example: USB Ultimate with a PS4 pad and key A. The mode lookup returns null
        /// because the Switch/XInput tables cover no face buttons. So the generic image is set and
        /// then replaced by Resources.A.
        /// </summary>
        void S_SettingMappingButton_MouseLeave(object sender, EventArgs e)
        {
            // Returns null for keys outside the per-mode tables or for device/mode combinations no
            // branch matches, which sends control to the fallback path.
            Image m_mode = keyMappingImageMode(s_key.Type);
            if (m_mode != null && !is_defineKey)
            {
                this.Image = m_mode;
            }
            else
            {
                // The second argument false asks Tools for the non-highlighted variant; MouseEnter
                // passes true.
                this.Image = Tools.Tools.imageWithSettingMapping(s_key.Type, false);

                // Each later lookup replaces the current image only when it returns non-null, so
                // the order PS4 then xCloud decides which one wins if both match.
                if (!this.is_defineKey)
                {
                    Image psImg = keyMappingImagePS4_Normal(s_key.Type);
                    this.Image = (psImg != null ? psImg : this.Image);

                    Image xcImg = keyMappingImagexCloud_Normal(s_key.Type);
                    this.Image = (xcImg != null ? xcImg : this.Image);
                }
            }
        }


        /// <summary>
        /// Highlighted counterpart of the MouseLeave handler with the same decision order. It calls
        /// the _highlight lookups and passes true to Tools. Keep the two handlers in step, or hover
        /// and leave would show different art families.
        /// </summary>
        void S_SettingMappingButton_MouseEnter(object sender, EventArgs e)
        {


            Image m_mode = keyMappingImageMode_highlight(s_key.Type);
            if (m_mode != null && !is_defineKey)
            {
                this.Image = m_mode;
            }
            else
            {
                this.Image = Tools.Tools.imageWithSettingMapping(s_key.Type, true);

                if (!this.is_defineKey)
                {
                    Image psImg = keyMappingImagePS4_highlight(s_key.Type);
                    this.Image = (psImg != null ? psImg : this.Image);

                    Image xcImg = keyMappingImagexCloud_highlight(s_key.Type);
                    this.Image = (xcImg != null ? xcImg : this.Image);
                }
            }
        }

        /// <summary>
        /// Picks normal art by device and mode. Each device block is an independent if, so a later
        /// matching assignment overwrites an earlier one and the last match wins. Gamepad mode 3
        /// leads to XInput art, 0 to Switch art and 1 to DInput art in the record-based blocks. Any
        /// other mode leaves the result null.
        /// </summary>
        Image keyMappingImageMode(S_Const.S_ButtonKeyType value)
        {
            Image returnImage = null;

            // SN30Plus is decided by the UI singleton's platform enum, not by a record field.
            // Platforms other than these two stay null here unless the DInput block below matches.
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                if (SN30PlusAdvanceUI.Instance.platform == GAMEPAD_MODE.SWITCH_PRO_M)
                {
                    returnImage = keyMappingImageSwitch(value);
                }
                if (SN30PlusAdvanceUI.Instance.platform == GAMEPAD_MODE.XINPUT_M)
                {
                    returnImage = keyMappingImageXinput(value);
                }
            }

            // Both USB Ultimate ids share one rule set, which queries the UI singleton for its
            // current USB platform.
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_SWITCH))
                {
                    returnImage = keyMappingImageSwitch(value);
                }
                if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS))
                {
                    returnImage = keyMappingImageXinput(value);
                }
            }


            // Arcade stick always gets one of the two families, because isWindows() is a plain
            // either/or.
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {
                if (ArcadeStickAdvanceUI.isWindows())
                {
                    returnImage = keyMappingImageXinput(value);
                }
                else
                {
                    returnImage = keyMappingImageSwitch(value);
                }
            }

            if (VIDPID.PID_Current == VIDPID.PID_Pro2)
            {
                if (Pro2Advance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    returnImage = keyMappingImageXinput(value);
                }
                if (Pro2Advance.Instance.read_info_record_t.gamepad_mode == 0)
                {
                    returnImage = keyMappingImageSwitch(value);
                }
            }

            // Runs even after the Pro2 block; a wired-Pro match overwrites whatever the Pro2 block
            // chose.
            if (VIDPID.isProWired())
            {
                if (Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    returnImage = keyMappingImageXinput(value);
                }
                if (Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == 0)
                {
                    returnImage = keyMappingImageSwitch(value);
                }
            }


            // By De Morgan the test is true for a wired Pro, a Pro2 or an SN30Plus. Inside it, all
            // three mode checks read their own singletons whichever of those devices matched, and
            // any match replaces the Switch/XInput image chosen above. DInput art covers only
            // SELECT and START, so other keys become null here and fall back to the generic image.
            if (!(VIDPID.isProWired() == false && VIDPID.PID_Current != VIDPID.PID_Pro2) || VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                if (Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == 1)
                    returnImage = keyMappingImageDinput(value);
                if (Pro2Advance.Instance.read_info_record_t.gamepad_mode == 1)
                    returnImage = keyMappingImageDinput(value);

                if (SN30PlusAdvanceUI.Instance.platform == GAMEPAD_MODE.GAMEPAD_J_M)
                    returnImage = keyMappingImageDinput(value);
            }


            // Ultimate_PC has no Switch branch; mode 0 leaves the result null.
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
            {
                if (Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    returnImage = keyMappingImageXinput(value);
                }
                if (Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == 1)
                    returnImage = keyMappingImageDinput(value);
            }

            if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4)
            {
                if (Ultimate2_4Advance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    returnImage = keyMappingImageXinput(value);
                }
                if (Ultimate2_4Advance.Instance.read_info_record_t.gamepad_mode == 1)
                    returnImage = keyMappingImageDinput(value);
            }

            // UltimateBT has no DInput branch; mode 1 leaves the result null.
            if (VIDPID.PID_Current == VIDPID.PID_UltimateBT)
            {
                if (UltimateBTAdvance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    returnImage = keyMappingImageXinput(value);
                }
                if (UltimateBTAdvance.Instance.read_info_record_t.gamepad_mode == 0)
                    returnImage = keyMappingImageSwitch(value);
            }


            return returnImage;
        }

        /// <summary>
        /// Normal Switch art from compiled resources; L and R map to the L1/R1 images. Keys not
        /// listed, such as face buttons, return null.
        /// </summary>
        Image keyMappingImageSwitch(S_Const.S_ButtonKeyType value)
        {
            Image returnImage = null;

            if (value == S_Const.S_ButtonKeyType.L)
            {
                returnImage = Resources.settingMapping_L1_Swtich;
            }
            if (value == S_Const.S_ButtonKeyType.L2)
            {
                returnImage = Resources.settingMapping_L2_Swtich;
            }
            if (value == S_Const.S_ButtonKeyType.L3)
            {
                returnImage = Resources.settingMapping_L3_Swtich;
            }
            if (value == S_Const.S_ButtonKeyType.R)
            {
                returnImage = Resources.settingMapping_R1_Swtich;
            }
            if (value == S_Const.S_ButtonKeyType.R2)
            {
                returnImage = Resources.settingMapping_R2_Swtich;
            }
            if (value == S_Const.S_ButtonKeyType.R3)
            {
                returnImage = Resources.settingMapping_R3_Swtich;
            }
            if (value == S_Const.S_ButtonKeyType.SELECT)
                returnImage = Resources.settingMapping_Select_Swtich;
            if (value == S_Const.S_ButtonKeyType.START)
                returnImage = Resources.settingMapping_Start_Swtich;

            return returnImage;
        }

        /// <summary>
        /// Normal XInput art loaded by resource name through S_Image; it covers the same eight keys
        /// as the Switch table.
        /// </summary>
        Image keyMappingImageXinput(S_Const.S_ButtonKeyType value)
        {
            Image returnImage = null;
            if (value == S_Const.S_ButtonKeyType.L)
            {
                returnImage = S_Image.getImageWithName("settingMapping_L1_Xinput");
            }
            if (value == S_Const.S_ButtonKeyType.L2)
            {
                returnImage = S_Image.getImageWithName("settingMapping_L2_Xinput");
            }
            if (value == S_Const.S_ButtonKeyType.L3)
            {
                returnImage = S_Image.getImageWithName("settingMapping_L3_Xinput");
            }
            if (value == S_Const.S_ButtonKeyType.R)
            {
                returnImage = S_Image.getImageWithName("settingMapping_R1_Xinput");
            }
            if (value == S_Const.S_ButtonKeyType.R2)
            {
                returnImage = S_Image.getImageWithName("settingMapping_R2_Xinput");
            }
            if (value == S_Const.S_ButtonKeyType.R3)
            {
                returnImage = S_Image.getImageWithName("settingMapping_R3_Xinput");
            }
            if (value == S_Const.S_ButtonKeyType.SELECT)
                returnImage = S_Image.getImageWithName("settingMapping_Select_Xinput");
            if (value == S_Const.S_ButtonKeyType.START)
                returnImage = S_Image.getImageWithName("settingMapping_Start_Xinput");
            return returnImage;
        }

        /// <summary>
        /// Highlighted version of keyMappingImageMode with the same branch order and overwrite
        /// rules. A new device added there needs the matching block here.
        /// </summary>
        Image keyMappingImageMode_highlight(S_Const.S_ButtonKeyType value)
        {
            Image returnImage = null;

            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                if (SN30PlusAdvanceUI.Instance.platform == GAMEPAD_MODE.SWITCH_PRO_M)
                {
                    returnImage = keyMappingImageSwitch_highlight(value);
                }
                if (SN30PlusAdvanceUI.Instance.platform == GAMEPAD_MODE.XINPUT_M)
                {
                    returnImage = keyMappingImageXinput_highlight(value);
                }
            }

            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_SWITCH))
                {
                    returnImage = keyMappingImageSwitch_highlight(value);
                }
                if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS))
                {
                    returnImage = keyMappingImageXinput_highlight(value);
                }
            }

            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {
                if (ArcadeStickAdvanceUI.isWindows())
                {
                    returnImage = keyMappingImageXinput_highlight(value);
                }
                else
                {
                    returnImage = keyMappingImageSwitch_highlight(value);
                }
            }

            if (VIDPID.PID_Current == VIDPID.PID_Pro2)
            {
                if (Pro2Advance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    returnImage = keyMappingImageXinput_highlight(value);
                }
                if (Pro2Advance.Instance.read_info_record_t.gamepad_mode == 0)
                {
                    returnImage = keyMappingImageSwitch_highlight(value);
                }
            }
            if (VIDPID.isProWired())
            {
                if (Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    returnImage = keyMappingImageXinput_highlight(value);
                }
                if (Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == 0)
                {
                    returnImage = keyMappingImageSwitch_highlight(value);
                }
            }

            // Same combined condition as in the normal lookup: true for a wired Pro, a Pro2 or an
            // SN30Plus.
            if (!(VIDPID.isProWired() == false && VIDPID.PID_Current != VIDPID.PID_Pro2) || VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                if (Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == 1)
                    returnImage = keyMappingImageDinput_highlight(value);
                if (Pro2Advance.Instance.read_info_record_t.gamepad_mode == 1)
                    returnImage = keyMappingImageDinput_highlight(value);
                if (SN30PlusAdvanceUI.Instance.platform == GAMEPAD_MODE.GAMEPAD_J_M)
                    returnImage = keyMappingImageDinput_highlight(value);
            }


            if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
            {
                if (Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    returnImage = keyMappingImageXinput_highlight(value);
                }
                if (Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == 1)
                    returnImage = keyMappingImageDinput_highlight(value);
            }

            if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4)
            {
                if (Ultimate2_4Advance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    returnImage = keyMappingImageXinput_highlight(value);
                }
                if (Ultimate2_4Advance.Instance.read_info_record_t.gamepad_mode == 1)
                    returnImage = keyMappingImageDinput_highlight(value);
            }

            if (VIDPID.PID_Current == VIDPID.PID_UltimateBT)
            {
                if (UltimateBTAdvance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    returnImage = keyMappingImageXinput_highlight(value);
                }
                if (UltimateBTAdvance.Instance.read_info_record_t.gamepad_mode == 0)
                    returnImage = keyMappingImageSwitch_highlight(value);
            }

            return returnImage;
        }

        /// <summary>
        /// DInput art exists only for SELECT and START; every other key yields null.
        /// </summary>
        Image keyMappingImageDinput(S_Const.S_ButtonKeyType value)
        {
            Image returnImage = null;
            if (value == S_Const.S_ButtonKeyType.SELECT)
                returnImage = S_Image.getImageWithName("settingMapping_Select_Dinput");
            if (value == S_Const.S_ButtonKeyType.START)
                returnImage = S_Image.getImageWithName("settingMapping_Start_Dinput");
            return returnImage;
        }

        /// <summary>
        /// Highlighted Switch art uses the _focus image names through S_Image, unlike the normal
        /// Switch table, which reads Resources directly.
        /// </summary>
        Image keyMappingImageSwitch_highlight(S_Const.S_ButtonKeyType value)
        {
            Image returnImage = null;

            if (value == S_Const.S_ButtonKeyType.L)
            {
                returnImage = S_Image.getImageWithName("settingMapping_L1_Swtich_focus");
            }
            if (value == S_Const.S_ButtonKeyType.L2)
            {
                returnImage = S_Image.getImageWithName("settingMapping_L2_Swtich_focus");
            }
            if (value == S_Const.S_ButtonKeyType.L3)
            {
                returnImage = S_Image.getImageWithName("settingMapping_L3_Swtich_focus");
            }
            if (value == S_Const.S_ButtonKeyType.R)
            {
                returnImage = S_Image.getImageWithName("settingMapping_R1_Swtich_focus");
            }
            if (value == S_Const.S_ButtonKeyType.R2)
            {
                returnImage = S_Image.getImageWithName("settingMapping_R2_Swtich_focus");
            }
            if (value == S_Const.S_ButtonKeyType.R3)
            {
                returnImage = S_Image.getImageWithName("settingMapping_R3_Swtich_focus");
            }
            if (value == S_Const.S_ButtonKeyType.SELECT)
                returnImage = S_Image.getImageWithName("settingMapping_Select_Swtich_focus");
            if (value == S_Const.S_ButtonKeyType.START)
                returnImage = S_Image.getImageWithName("settingMapping_Start_Swtich_focus");

            return returnImage;
        }

        /// <summary>
        /// Highlighted XInput art; same eight keys as the normal XInput table.
        /// </summary>
        Image keyMappingImageXinput_highlight(S_Const.S_ButtonKeyType value)
        {
            Image returnImage = null;
            if (value == S_Const.S_ButtonKeyType.L)
            {
                returnImage = S_Image.getImageWithName("settingMapping_L1_Xinput_focus");
            }
            if (value == S_Const.S_ButtonKeyType.L2)
            {
                returnImage = S_Image.getImageWithName("settingMapping_L2_Xinput_focus");
            }
            if (value == S_Const.S_ButtonKeyType.L3)
            {
                returnImage = S_Image.getImageWithName("settingMapping_L3_Xinput_focus");
            }
            if (value == S_Const.S_ButtonKeyType.R)
            {
                returnImage = S_Image.getImageWithName("settingMapping_R1_Xinput_focus");
            }
            if (value == S_Const.S_ButtonKeyType.R2)
            {
                returnImage = S_Image.getImageWithName("settingMapping_R2_Xinput_focus");
            }
            if (value == S_Const.S_ButtonKeyType.R3)
            {
                returnImage = S_Image.getImageWithName("settingMapping_R3_Xinput_focus");
            }
            if (value == S_Const.S_ButtonKeyType.SELECT)
                returnImage = S_Image.getImageWithName("settingMapping_Select_Xinput_focus");
            if (value == S_Const.S_ButtonKeyType.START)
                returnImage = S_Image.getImageWithName("settingMapping_Start_Xinput_focus");
            return returnImage;
        }

        /// <summary>
        /// Highlighted DInput art, again limited to SELECT and START.
        /// </summary>
        Image keyMappingImageDinput_highlight(S_Const.S_ButtonKeyType value)
        {
            Image returnImage = null;
            if (value == S_Const.S_ButtonKeyType.SELECT)
                returnImage = S_Image.getImageWithName("settingMapping_Select_Dinput_focus");
            if (value == S_Const.S_ButtonKeyType.START)
                returnImage = S_Image.getImageWithName("settingMapping_Start_Dinput_focus");
            return returnImage;
        }


        /// <summary>
        /// Face-button art for the USB Ultimate ids when the current gamepad is the PS4 or PS5
        /// type. Only A, B, X and Y match; everything else returns null so the caller keeps its
        /// image.
        /// </summary>
        Image keyMappingImagePS4_Normal(S_Const.S_ButtonKeyType value)
        {

            Image returnImage = null;

            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4)
                    || UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS5))
                {
                    if (value == S_Const.S_ButtonKeyType.A)
                    {
                        returnImage = Resources.A;
                    }
                    if (value == S_Const.S_ButtonKeyType.B)
                    {
                        returnImage = Resources.B;
                    }
                    if (value == S_Const.S_ButtonKeyType.X)
                    {
                        returnImage = Resources.X;
                    }
                    if (value == S_Const.S_ButtonKeyType.Y)
                    {
                        returnImage = Resources.Y;
                    }
                }

            }

            return returnImage;
        }

        /// <summary>
        /// Highlighted twin of keyMappingImagePS4_Normal with the same device and key conditions.
        /// </summary>
        Image keyMappingImagePS4_highlight(S_Const.S_ButtonKeyType value)
        {

            Image returnImage = null;

            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4)
                    || UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS5))
                {
                    if (value == S_Const.S_ButtonKeyType.A)
                    {
                        returnImage = Resources.A_focus;
                    }
                    if (value == S_Const.S_ButtonKeyType.B)
                    {
                        returnImage = Resources.B_focus;
                    }
                    if (value == S_Const.S_ButtonKeyType.X)
                    {
                        returnImage = Resources.X_focus;
                    }
                    if (value == S_Const.S_ButtonKeyType.Y)
                    {
                        returnImage = Resources.Y_focus;
                    }
                }
            }

            return returnImage;
        }

        /// <summary>
        /// Returns null, so the caller's null check leaves the current image unchanged.
        /// </summary>
        Image keyMappingImagexCloud_Normal(S_Const.S_ButtonKeyType value)
        {
            Image returnImage = null;
            return returnImage;
        }

        /// <summary>
        /// Returns null for every key, so the hover handler keeps the image it already chose.
        /// </summary>
        Image keyMappingImagexCloud_highlight(S_Const.S_ButtonKeyType value)
        {
            Image returnImage = null;
            return returnImage;
        }


        /// <summary>
        /// Draws the hint dot over the button's normal rendering. Define mode draws nothing extra.
        /// </summary>
        void S_SettingMappingButton_Paint(object sender, PaintEventArgs e)
        {
            if (this.is_defineKey)
            {


            }
            else
            {

                // Skips the dot entirely when isAddOriginalHint is false.
                if (isAddOriginalHint() == false)
                    return;

                SolidBrush brush = new SolidBrush(System.Drawing.Color.White);

                // Dot diameter in pixels, also used to centre the dot and lift it off the bottom
                // edge.
                int old_W = 4;

                Pen p = new Pen(brush, old_W);
                // Centred horizontally, with its bottom edge 4 pixels above the button bottom.
                // Example: a 60×40 button gives x = (60 − 4) × 0.5 = 28, y = 40 − 4 − 4 = 32, size
                // 4×4.
                RectangleF rect = new RectangleF((this.Size.Width - old_W) * 0.5f, this.Size.Height - old_W - 4, old_W, old_W);
                // Anti-aliasing makes the small ellipse render as a round dot rather than a jagged
                // square.
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                e.Graphics.FillEllipse(brush, rect);

            }
        }

        /// <summary>
        /// Decides whether the pair (KeyMapping.Type, s_key.Type) earns the hint dot. First a
        /// platform number is derived from the device, left at 0 when no device block matches. Then
        /// the rules run in a fixed order and the first return wins; the last rule is plain type
        /// equality. Reordering the checks changes results, because several pairs get opposite
        /// answers in different blocks.
        /// </summary>
        bool isAddOriginalHint()
        {
            uint platform = 0;
            if (VIDPID.PID_Current == VIDPID.PID_Pro2)
            {

                platform = Pro2Advance.Instance.read_info_record_t.gamepad_mode;
            }
            // Wired Pro in mode 0 settles Share→turbo (dot) and Share→screenshot (no dot) early.
            // This overrides the later platform-0 rule that would put a dot on Share→screenshot.
            if (VIDPID.isProWired())
            {
                platform = Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode;


                if (platform == 0)
                {
                    if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.Share && s_key.Type == S_Const.S_ButtonKeyType.turbo)
                        return true;

                    if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.Share && s_key.Type == S_Const.S_ButtonKeyType.screenshot)
                        return false;
                }


            }
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                platform = SN30PlusAdvance.Instance.read_info_record_t.gamepad_mode;
            }

            // Xcloud is fixed to 1, which matches neither the 3 nor the 0 branch below. Its
            // Share→turbo pair takes the final else-if.
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
            {
                platform = 1;
            }
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {
                // Arcade stick uses the same numbering as the record-based devices: 3 for Windows,
                // otherwise 0.
                platform = (uint)(ArcadeStickAdvanceUI.isWindows() ? 3 : 0);
            }
            if (VIDPID.PID_Current == VIDPID.PID_UltimateBT)
            {
                platform = UltimateBTAdvance.Instance.read_info_record_t.gamepad_mode;
            }

            if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4)
            {
                platform = Ultimate2_4Advance.Instance.read_info_record_t.gamepad_mode;
            }


            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {

                // Converts the record's platform field into the shared numbering: 1 becomes 3 and
                // any other value becomes 0.
                platform = (uint)(UltmateAdvance.Instance.read_info_record_t.platform == 1 ? 3 : 0);


                // For the two Xbox gamepad types the converted value is inverted. Example:
                // platform field 1 gives 3, which the swap turns into 0, so the Switch-style rules
                // apply.
                if (UltmateAdvance.Instance.read_info_record_t.gamepad_type == UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER ||
                    UltmateAdvance.Instance.read_info_record_t.gamepad_type == UltmateAdvanceUI.Instance.GAMEPAD_XBOX_series_CONTROLLER)
                {
                    if (platform == 3)
                    {
                        platform = 0;
                    }
                    else if (platform == 0)
                    {
                        platform = 3;
                    }
                }
            }

            // 2.4 devices return before the platform-3 block, which gives the opposite answers.
            // Example: KeyMapping A with s_key B returns false here, but true at the platform-3
            // check on a Pro2 in mode 3.
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4)
            {
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.A && s_key.Type == S_Const.S_ButtonKeyType.B)
                    return false;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.B && s_key.Type == S_Const.S_ButtonKeyType.A)
                    return false;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.X && s_key.Type == S_Const.S_ButtonKeyType.Y)
                    return false;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.Y && s_key.Type == S_Const.S_ButtonKeyType.X)
                    return false;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.A && s_key.Type == S_Const.S_ButtonKeyType.A)
                    return true;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.B && s_key.Type == S_Const.S_ButtonKeyType.B)
                    return true;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.X && s_key.Type == S_Const.S_ButtonKeyType.X)
                    return true;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.Y && s_key.Type == S_Const.S_ButtonKeyType.Y)
                    return true;

                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.Share && s_key.Type == S_Const.S_ButtonKeyType.turbo)
                    return true;
            }

            // In platform 3 the crossed A/B and X/Y pairs get a dot and identical pairs get none.
            // This overrides the equality fallback at the end for those four keys.
            if (platform == 3)
            {

                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.A && s_key.Type == S_Const.S_ButtonKeyType.B)
                    return true;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.B && s_key.Type == S_Const.S_ButtonKeyType.A)
                    return true;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.X && s_key.Type == S_Const.S_ButtonKeyType.Y)
                    return true;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.Y && s_key.Type == S_Const.S_ButtonKeyType.X)
                    return true;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.A && s_key.Type == S_Const.S_ButtonKeyType.A)
                    return false;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.B && s_key.Type == S_Const.S_ButtonKeyType.B)
                    return false;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.X && s_key.Type == S_Const.S_ButtonKeyType.X)
                    return false;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.Y && s_key.Type == S_Const.S_ButtonKeyType.Y)
                    return false;

                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.Share && s_key.Type == S_Const.S_ButtonKeyType.turbo)
                    return true;

            }
            else if (platform == 0 && VIDPID.PID_Current != VIDPID.PID_Ultimate_PC)
            {
                // Only reached for platform 0 on devices other than Ultimate_PC. Ultimate_PC,
                // whose platform stays 0 because no block sets it, takes the Share→turbo else-if
                // instead.
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.Share && s_key.Type == S_Const.S_ButtonKeyType.screenshot)
                    return true;

            }
            else if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.Share && s_key.Type == S_Const.S_ButtonKeyType.turbo)
                return true;

            // Home paired with switchHome gets a dot on every device, unless an earlier return
            // already decided it.
            if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.Home && s_key.Type == S_Const.S_ButtonKeyType.switchHome)
                return true;



            // && binds tighter than ||, so this is Ultimate_PC in mode 1 or a wired Pro in mode 1.
            // Each side checks that its own device is connected.
            if (Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == 1 && VIDPID.PID_Current == VIDPID.PID_Ultimate_PC ||
                Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == 1 && VIDPID.isProWired()
                )
            {
                // In those modes AS_P1/AS_P2 get a dot only when mapped to themselves; elsewhere
                // they get one when s_key is NULL.
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.AS_P1 && s_key.Type == S_Const.S_ButtonKeyType.AS_P1)
                    return true;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.AS_P2 && s_key.Type == S_Const.S_ButtonKeyType.AS_P2)
                    return true;
            }
            else
            {
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.AS_P1 && s_key.Type == S_Const.S_ButtonKeyType.NULL)
                    return true;
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.AS_P2 && s_key.Type == S_Const.S_ButtonKeyType.NULL)
                    return true;
            }


            if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
                if (this.KeyMapping.Type == S_Const.S_ButtonKeyType.Share && s_key.Type == S_Const.S_ButtonKeyType.turbo)
                    return true;



            // Fallback: any pair not decided above gets a dot exactly when both keys have the same
            // type.
            if (KeyMapping.Type == s_key.Type)
            {
                return true;
            }
            return false;
        }
    }
}
