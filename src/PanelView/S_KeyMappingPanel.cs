/*
 * Builds one row of a button-mapping editor: the button's own image on the left, two connector
 * lines with d between them in the middle, and the mapped target image plus a clickable tips icon
 * on the right. Setting m_KeyMapping fills both images. Each first gets a generic image from
 * Tools, then a device-specific override chosen from VIDPID.PID_Current and that device's gamepad
 * mode or platform. Hovering swaps in highlighted artwork, and a click passes the Tag, the mapping
 * and the panel to m_S_KeyMappingPanelDelegates. The constructors fix every position once, and the
 * Paint handler draws the lines from the stored coordinates.
 */
using Advance.Data;
using Advance.Hid;
using Advance.Properties;
using Advance.Tools;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Advance.PanelView
{
    //按鍵對應Panel
    public class S_KeyMappingPanel : Control
    {
        /// <summary>
        /// Left picture box, showing the physical button (value.Type); its size comes from S_Const
        /// and it sits at (leftMargin, topMargin).
        /// </summary>
        private PictureBox typeImageView;
        /// <summary>
        /// Right picture box, showing the target button (value.Mapping); it is clickable and
        /// switches between normal and highlighted art on hover.
        /// </summary>
        private PictureBox mappingImageView;

        /// <summary>
        /// Icon placed just right of mappingImageView; it shares that control's click and hover
        /// handlers, so either control triggers the same behaviour.
        /// </summary>
        private PictureBox TipsImageView;

        /// <summary>
        /// Invoked from MappingImageView_Click; while it is null a click only changes the tips
        /// icon.
        /// </summary>
        public S_KeyMappingPanelClickDelegate m_S_KeyMappingPanelDelegates;
        //Line margin
        private int leftMargin = 60;
        private int rightMargin = 60;
        /// <summary>
        /// Top offset shared by every child control and added to both line y values; at 0, all
        /// children start at the panel's top edge.
        /// </summary>
        private int topMargin = 0;
        private int bottomMargin = 1;
        /// <summary>
        /// Gap in pixels between each control and the connector line next to it; together with
        /// leftMargin (60) and lineSize (100) it fixes every x position computed in the
        /// constructors, which read these values only once.
        /// </summary>
        private int margin = 10;
        //Line size height
        private int lineSize = 100;
        /// <summary>
        /// Pen width for both connector lines; lineSize above is the length of each line, 100
        /// pixels.
        /// </summary>
        private int lineWidth = 1;
        /// <summary>
        /// Both connector lines are drawn in this one color whatever the highlight state;
        /// highlighting changes the color constant assigned to d instead.
        /// </summary>
        private Color lineColor = S_Const.C_Menu_UnEnable_Title_Color;
        /// <summary>
        /// Start points of the two connector lines, filled in by the constructor and read by
        /// S_KeyMappingPanel_Paint; each line runs lineSize pixels to the right of its start.
        /// </summary>
        private int line1X = 0;
        private int line1Y = 0;
        private int line2X = 0;
        private int line2Y = 0;

        private DirectionView d;

        /// <summary>
        /// Backing field of m_KeyMapping; it stays null until the property is first assigned.
        /// </summary>
        private S_KeyMapping keyMapping;

        /// <summary>
        /// The setter does the display work: it picks highlighted or normal artwork from
        /// value.IsHighlight before storing value, and a null value throws on that read. The getter
        /// has no side effects, and the hover and click handlers rely on it having been set.
        /// </summary>
        public S_KeyMapping m_KeyMapping { get => keyMapping; set
            {
                if (value.IsHighlight)
                {
                    Imagefocus(value);

                }
                else
                {
                    imageNomarl(value);
                }
                // Stored only after the images are updated; the image helpers take value directly,
                // so they never read the old mapping.
                keyMapping = value;
            }
        }

        /// <summary>
        /// Builds the highlighted look in two passes per slot: a generic image from
        /// Tools.imageWithMapping, then a device-specific image that replaces it only when the
        /// helper returns non-null. The type slot's override comes from arcadeStickP1AndP2, the
        /// mapping slot's from keyMappingImageHighlightMode.
        /// </summary>
        private void Imagefocus(S_KeyMapping value)
        {
            typeImageView.Image = Tools.Tools.imageWithMapping(value.Type);

            // On the arcade stick this yields P1/P2 art for L3/R3 or mode-specific art; on other
            // devices it returns null and the Tools image stays.
            Image pMapping = arcadeStickP1AndP2(value, true);
            typeImageView.Image = pMapping != null ? pMapping : typeImageView.Image;

            mappingImageView.Image = Tools.Tools.imageWithMapping(value.Mapping);


            Image imageWithName = keyMappingImageHighlightMode(value);
            mappingImageView.Image = imageWithName != null ? imageWithName : mappingImageView.Image;

            // Assigns the highlight color constant to d.m_color and invalidates d, so its next
            // paint uses the new value.
            d.m_color = S_Const.b_LineHighlight_Color;
            d.Invalidate();
        }

        /// <summary>
        /// Normal counterpart of Imagefocus, with the same two-pass order. Here the generic images
        /// come from Tools.imageWithType, the overrides from the non-highlight helpers, and d gets
        /// the normal color constant.
        /// </summary>
        private void imageNomarl(S_KeyMapping value)
        {
            typeImageView.Image = Tools.Tools.imageWithType(value.Type);

            Image pMapping = arcadeStickP1AndP2(value, false);
            typeImageView.Image = pMapping != null ? pMapping : typeImageView.Image;

            mappingImageView.Image = Tools.Tools.imageWithType(value.Mapping);


            Image imageWithName = keyMappingImageNomarlMode(value);
            mappingImageView.Image = imageWithName != null ? imageWithName : mappingImageView.Image;

            d.m_color = S_Const.b_LineNomral_Color;
            d.Invalidate();
        }

        /// <summary>
        /// Chooses the device-specific normal image for value.Mapping by testing VIDPID.PID_Current
        /// against each device in turn. The blocks are separate ifs, not an else chain, so when
        /// several match the last assignment wins. A helper with no image for the button writes
        /// null over an earlier result. Null on return tells callers to keep the generic Tools
        /// image.
        /// </summary>
        private Image keyMappingImageNomarlMode(S_KeyMapping value)
        {
            Image imageWithName = null;

            // For SN30Plus the UI singleton's platform selects the Switch or Xinput helper; other
            // platform values are left to the last block.
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                if (AdvancesUI.SN30PlusAdvanceUI.Instance.platform == Advance.Advances.GAMEPAD_MODE.SWITCH_PRO_M)
                {
                    imageWithName = keyMappingImageNomarlWithSwitchMode(value.Mapping);
                }
                if (AdvancesUI.SN30PlusAdvanceUI.Instance.platform == Advance.Advances.GAMEPAD_MODE.XINPUT_M)
                {
                    imageWithName = keyMappingImageNomarlWithXinputMode(value.Mapping);
                }
            }
            // Example: on USB Ultimate in the Switch platform with Mapping A, the Switch helper
            // returns null. The null check below then falls back to keyMappingImageNomarlOutside,
            // which returns Resources.A when the current gamepad is PS4 or PS5.
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                if (AdvancesUI.UltmateAdvanceUI.Instance.isUSBPlatform(Advance.AdvancesUI.UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_SWITCH))
                {
                    imageWithName = keyMappingImageNomarlWithSwitchMode(value.Mapping);
                }
                if (AdvancesUI.UltmateAdvanceUI.Instance.isUSBPlatform(Advance.AdvancesUI.UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS))
                {
                    imageWithName = keyMappingImageNomarlWithXinputMode(value.Mapping);
                }
                if (imageWithName == null)
                {
                    imageWithName = keyMappingImageNomarlOutside(value);
                }
            }
            // The arcade stick chooses only by ArcadeStickAdvanceUI.isWindows(): Xinput art when
            // true, Switch art otherwise, so this block always assigns, possibly null.
            if (VIDPID.PID_ArcadeStick == VIDPID.PID_Current)
            {
                if (Advance.AdvancesUI.ArcadeStickAdvanceUI.isWindows())
                {
                    imageWithName = keyMappingImageNomarlWithXinputMode(value.Mapping);
                }
                else
                {
                    imageWithName = keyMappingImageNomarlWithSwitchMode(value.Mapping);
                }
            }
            // Xcloud is consulted only when S_TRIGGER.isAndroid_File is set, and only a non-null
            // image replaces the current result.
            if (VIDPID.PID_Xcloud == VIDPID.PID_Current)
            {
                if (S_TRIGGER.isAndroid_File)
                {
                    var image = xcloudNormal(value);
                    if (image != null)
                    {
                        imageWithName = image;
                    }
                }
            }


            // The blocks from here read gamepad_mode from each device singleton's
            // read_info_record_t. Mode byte 3 selects the Xinput helper, 1 the Dinput helper and 0
            // the Switch helper, and a byte a block does not test leaves the result untouched.
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4)
            {
                if (Advance.Advances.Ultimate2_4Advance.Instance.read_info_record_t.gamepad_mode == (byte)3)
                {
                    imageWithName = keyMappingImageNomarlWithXinputMode(value.Mapping);
                }
                if (Advance.Advances.Ultimate2_4Advance.Instance.read_info_record_t.gamepad_mode == (byte)1)
                {
                    imageWithName = keyMappingImageNomarlWithDinputMode(value.Mapping);
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_UltimateBT)
            {
                if (Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.gamepad_mode == (byte)3)
                {
                    imageWithName = keyMappingImageNomarlWithXinputMode(value.Mapping);
                }
                if (Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.gamepad_mode == (byte)0)
                {
                    imageWithName = keyMappingImageNomarlWithSwitchMode(value.Mapping);
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
            {
                if (Advance.Advances.Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == (byte)1)
                {
                    imageWithName = keyMappingImageNomarlWithDinputMode(value.Mapping);
                }
                if (Advance.Advances.Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == (byte)3)
                {
                    imageWithName = keyMappingImageNomarlWithXinputMode(value.Mapping);
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_Pro2)
            {
                if (Advance.Advances.Pro2Advance.Instance.read_info_record_t.gamepad_mode == (byte)0)
                {
                    imageWithName = keyMappingImageNomarlWithSwitchMode(value.Mapping);
                }
                if (Advance.Advances.Pro2Advance.Instance.read_info_record_t.gamepad_mode == (byte)3)
                {
                    imageWithName = keyMappingImageNomarlWithXinputMode(value.Mapping);
                }
            }
            if (VIDPID.isProWired())
            {
                if (Advance.Advances.Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == (byte)0)
                {
                    imageWithName = keyMappingImageNomarlWithSwitchMode(value.Mapping);
                }
                if (Advance.Advances.Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == (byte)3)
                {
                    imageWithName = keyMappingImageNomarlWithXinputMode(value.Mapping);
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
            {
                if (Advance.Advances.Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == (byte)1)
                {
                    imageWithName = keyMappingImageNomarlWithDinputMode(value.Mapping);
                }
                else if (Advance.Advances.Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == (byte)3)
                {
                    imageWithName = keyMappingImageNomarlWithXinputMode(value.Mapping);
                }
            }
            // Runs after all device blocks, so for these three devices a Dinput-style mode or the
            // GAMEPAD_J_M platform overrides any earlier choice. The Dinput helper has only SELECT
            // and START images, so other buttons get null here.
            if (VIDPID.isProWired() || VIDPID.PID_Current == VIDPID.PID_Pro2 || VIDPID.PID_SN30Plus == VIDPID.PID_Current)
            {
                if (Advance.Advances.Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == (byte)1)
                    imageWithName = keyMappingImageNomarlWithDinputMode(value.Mapping);
                if (Advance.Advances.Pro2Advance.Instance.read_info_record_t.gamepad_mode == (byte)1)
                    imageWithName = keyMappingImageNomarlWithDinputMode(value.Mapping);
                if (Advance.AdvancesUI.SN30PlusAdvanceUI.Instance.platform== Advance.Advances.GAMEPAD_MODE.GAMEPAD_J_M)
                    imageWithName = keyMappingImageNomarlWithDinputMode(value.Mapping);
            }

            // Null means no override; Imagefocus, imageNomarl and the MouseLeave handler then keep
            // the image from Tools.
            return imageWithName;
        }

        private Image xcloudNormal(S_KeyMapping value)
        {
            return null;
        }



        /// <summary>
        /// Switch-mode normal lookup from Resources covering L, R, L2, R2, SELECT and START; any
        /// other button yields null. Each value matches at most one test, so the if sequence acts
        /// as a lookup.
        /// </summary>
        private Image keyMappingImageNomarlWithSwitchMode(S_Const.S_ButtonKeyType value)
        {

            Image keyMappingImage = null;

            if (value == S_Const.S_ButtonKeyType.L)
            {
                keyMappingImage = Resources.L1_Switch;
            }
            if (value == S_Const.S_ButtonKeyType.R)
            {
                keyMappingImage = Resources.R1_Switch;
            }
            if (value == S_Const.S_ButtonKeyType.L2)
            {
                keyMappingImage = Resources.L2_Switch;
            }
            if (value == S_Const.S_ButtonKeyType.R2)
                keyMappingImage = Resources.R2_Switch;

            if (value == S_Const.S_ButtonKeyType.SELECT)
                keyMappingImage = Resources.Select;
            if (value == S_Const.S_ButtonKeyType.START)
                keyMappingImage = Resources.Start;
            return keyMappingImage;
        }
        /// <summary>
        /// Xinput-mode normal lookup covering L, L2, L3, R, R2, R3, SELECT and START; face buttons
        /// and anything else return null, so the generic image stays.
        /// </summary>
        private Image keyMappingImageNomarlWithXinputMode(S_Const.S_ButtonKeyType value)
        {

            Image keyMappingImage = null;

            if (value == S_Const.S_ButtonKeyType.L)
            {
                keyMappingImage = Resources.L1_Xinput;
            }
            if (value == S_Const.S_ButtonKeyType.L2)
            {
                keyMappingImage = Resources.L2_Xinput;
            }
            if (value == S_Const.S_ButtonKeyType.L3)
            {
                keyMappingImage = Resources.L3_Xinput;
            }
            if (value == S_Const.S_ButtonKeyType.R)
            {
                keyMappingImage = Resources.R1_Xinput;
            }
            if (value == S_Const.S_ButtonKeyType.R2)
            {
                keyMappingImage = Resources.R2_Xinput;
            }
            if (value == S_Const.S_ButtonKeyType.R3)
            {
                keyMappingImage = Resources.R3_Xinput;
            }
            if (value == S_Const.S_ButtonKeyType.SELECT)
                keyMappingImage = Resources.Select_Xinput;
            if (value == S_Const.S_ButtonKeyType.START)
                keyMappingImage = Resources.Start_Xinput;
            return keyMappingImage;
        }

        /// <summary>
        /// Fallback for USB Ultimate when neither USB platform test produced an image, keyed on the
        /// gamepad reported by UltmateAdvanceUI. PS4 or PS5 give face-button images for A, B, X and
        /// Y, and the two XBOX gamepad constants give L3 and R3 images. Any other combination
        /// returns null.
        /// </summary>
        private Image keyMappingImageNomarlOutside(S_KeyMapping value)
        {
            Image imageWithName = null;

            if (AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(Advance.AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_PS4) || AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(Advance.AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_PS5))
            {
                if (value.Mapping == S_Const.S_ButtonKeyType.A)
                {
                    imageWithName = Resources.A;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.B)
                {
                    imageWithName = Resources.B;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.X)
                {
                    imageWithName = Resources.X;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.Y)
                {
                    imageWithName = Resources.Y;
                }
            }
            if (AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(Advance.AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER) || AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(Advance.AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_XBOX_series_CONTROLLER))
            {
                if (value.Mapping == S_Const.S_ButtonKeyType.L3)
                {
                    imageWithName = Resources.L3;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.R3)
                {
                    imageWithName = Resources.R3;
                }
            }


            return imageWithName;
        }

        /// <summary>
        /// Highlight counterpart of keyMappingImageNomarlMode, with the same last-assignment-wins
        /// rule, calling the highlight helpers. The Xcloud block here runs without the
        /// isAndroid_File check. UltimateBT is tested before Ultimate2_4, which does not change the
        /// result since the two blocks test different PIDs.
        /// </summary>
        private Image keyMappingImageHighlightMode(S_KeyMapping value)
        {
            Image imageWithName = null;

            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                if (AdvancesUI.SN30PlusAdvanceUI.Instance.platform == Advance.Advances.GAMEPAD_MODE.SWITCH_PRO_M)
                {
                    imageWithName = keyMappingImageHighlightWithSwitchMode(value.Mapping);
                }
                if (AdvancesUI.SN30PlusAdvanceUI.Instance.platform == Advance.Advances.GAMEPAD_MODE.XINPUT_M)
                {
                    imageWithName = keyMappingImageHighlightWithXinputMode(value.Mapping);
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                if (AdvancesUI.UltmateAdvanceUI.Instance.isUSBPlatform(Advance.AdvancesUI.UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_SWITCH))
                {
                    imageWithName = keyMappingImageHighlightWithSwitchMode(value.Mapping);
                }
                if (AdvancesUI.UltmateAdvanceUI.Instance.isUSBPlatform(Advance.AdvancesUI.UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS))
                {
                    imageWithName = keyMappingImageHighlightWithXinputMode(value.Mapping);
                }
                // As in the normal path, the gamepad-based fallback runs only when both USB
                // platform tests left the result null.
                if (imageWithName == null)
                {
                    imageWithName = keyMappingImageHighlightOutside(value);
                }
            }
            if (VIDPID.PID_ArcadeStick == VIDPID.PID_Current)
            {
                if (Advance.AdvancesUI.ArcadeStickAdvanceUI.isWindows())
                {
                    imageWithName = keyMappingImageHighlightWithXinputMode(value.Mapping);
                }
                else
                {
                    imageWithName = keyMappingImageHighlightWithSwitchMode(value.Mapping);
                }
            }
            if (VIDPID.PID_Xcloud == VIDPID.PID_Current)
            {
                var image = xcloudHighlight(value);
                if (image != null)
                {
                    imageWithName = image;
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_UltimateBT)
            {
                if (Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.gamepad_mode == (byte)3)
                {
                    imageWithName = keyMappingImageHighlightWithXinputMode(value.Mapping);
                }
                if (Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.gamepad_mode == (byte)0)
                {
                    imageWithName = keyMappingImageHighlightWithSwitchMode(value.Mapping);
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4)
            {
                if (Advance.Advances.Ultimate2_4Advance.Instance.read_info_record_t.gamepad_mode == (byte)3)
                {
                    imageWithName = keyMappingImageHighlightWithXinputMode(value.Mapping);
                }
                if (Advance.Advances.Ultimate2_4Advance.Instance.read_info_record_t.gamepad_mode == (byte)1)
                {
                    imageWithName = keyMappingImageHighlightWithDinputMode(value.Mapping);
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
            {
                if (Advance.Advances.Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == (byte)1)
                {
                    imageWithName = keyMappingImageHighlightWithDinputMode(value.Mapping);
                }
                if (Advance.Advances.Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == (byte)3)
                {
                    imageWithName = keyMappingImageHighlightWithXinputMode(value.Mapping);
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_Pro2)
            {
                if (Advance.Advances.Pro2Advance.Instance.read_info_record_t.gamepad_mode == (byte)0)
                {
                    imageWithName = keyMappingImageHighlightWithSwitchMode(value.Mapping);
                }
                if (Advance.Advances.Pro2Advance.Instance.read_info_record_t.gamepad_mode == (byte)3)
                {
                    imageWithName = keyMappingImageHighlightWithXinputMode(value.Mapping);
                }
            }
            if (VIDPID.isProWired())
            {
                if (Advance.Advances.Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == (byte)0)
                {
                    imageWithName = keyMappingImageHighlightWithSwitchMode(value.Mapping);
                }
                if (Advance.Advances.Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == (byte)3)
                {
                    imageWithName = keyMappingImageHighlightWithXinputMode(value.Mapping);
                }
            }


            if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
            {
                if (Advance.Advances.Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == (byte)1)
                {
                    imageWithName = keyMappingImageHighlightWithDinputMode(value.Mapping);
                }
                else if (Advance.Advances.Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == (byte)3)
                {
                    imageWithName = keyMappingImageHighlightWithXinputMode(value.Mapping);
                }
            }
            // Runs last, as in the normal path, so a Dinput-style mode or the GAMEPAD_J_M platform
            // on these devices replaces earlier picks with the Dinput highlight image, which is
            // null except for SELECT and START.
            if (VIDPID.isProWired() || VIDPID.PID_Current == VIDPID.PID_Pro2 || VIDPID.PID_SN30Plus == VIDPID.PID_Current)
            {
                if (Advance.Advances.Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == (byte)1)
                    imageWithName = keyMappingImageHighlightWithDinputMode(value.Mapping);
                if (Advance.Advances.Pro2Advance.Instance.read_info_record_t.gamepad_mode == (byte)1)
                    imageWithName = keyMappingImageHighlightWithDinputMode(value.Mapping);
                if (Advance.AdvancesUI.SN30PlusAdvanceUI.Instance.platform== Advance.Advances.GAMEPAD_MODE.GAMEPAD_J_M)
                    imageWithName = keyMappingImageHighlightWithDinputMode(value.Mapping);
            }

            return imageWithName;
        }

        /// <summary>
        /// Dinput-mode normal lookup: only SELECT and START have dedicated images, and every other
        /// button returns null.
        /// </summary>
        private Image keyMappingImageNomarlWithDinputMode(S_Const.S_ButtonKeyType value)
        {
            Image keyMappingImage = null;

            if (value == S_Const.S_ButtonKeyType.SELECT)
                keyMappingImage = Resources.Select_Dinput;
            if (value == S_Const.S_ButtonKeyType.START)
                keyMappingImage = Resources.Start_Dinput;

            return keyMappingImage;
        }


        /// <summary>
        /// Switch-mode highlight lookup; unlike the normal variant it also covers L3 and R3. Stick
        /// and shoulder images are loaded by name through S_Image.getImageWithName, while SELECT
        /// and START come straight from Resources.
        /// </summary>
        private Image keyMappingImageHighlightWithSwitchMode(S_Const.S_ButtonKeyType value)
        {

            Image keyMappingImage = null;

            if (value == S_Const.S_ButtonKeyType.L)
            {
                keyMappingImage = S_Image.getImageWithName("L1_focus_Switch");
            }
            if (value == S_Const.S_ButtonKeyType.R)
            {
                keyMappingImage = S_Image.getImageWithName("R1_focus_Switch");
            }
            if (value == S_Const.S_ButtonKeyType.L2)
            {
                keyMappingImage = S_Image.getImageWithName("L2_focus_Switch");
            }
            if (value == S_Const.S_ButtonKeyType.R2)
            {
                keyMappingImage = S_Image.getImageWithName("R2_focus_Switch");
            }
            if (value == S_Const.S_ButtonKeyType.L3)
            {
                keyMappingImage = S_Image.getImageWithName("L3_focus_Switch");
            }
            if (value == S_Const.S_ButtonKeyType.R3)
            {
                keyMappingImage = S_Image.getImageWithName("R3_focus_Switch");
            }
            if (value == S_Const.S_ButtonKeyType.SELECT)
                keyMappingImage = Resources.Select_focus;
            if (value == S_Const.S_ButtonKeyType.START)
                keyMappingImage = Resources.Start_focus;
            return keyMappingImage;
        }
        /// <summary>
        /// Xinput-mode highlight lookup for the same eight buttons as the normal Xinput lookup, all
        /// loaded by name through S_Image.getImageWithName; other buttons return null.
        /// </summary>
        private Image keyMappingImageHighlightWithXinputMode(S_Const.S_ButtonKeyType value)
        {


            Image keyMappingImage = null;

            if (value == S_Const.S_ButtonKeyType.L)
            {
                keyMappingImage = S_Image.getImageWithName("L1_focus_Xinput");
            }
            if (value == S_Const.S_ButtonKeyType.L2)
            {
                keyMappingImage = S_Image.getImageWithName("L2_focus_Xinput");
            }
            if (value == S_Const.S_ButtonKeyType.L3)
            {
                keyMappingImage = S_Image.getImageWithName("L3_focus_Xinput");
            }
            if (value == S_Const.S_ButtonKeyType.R)
            {
                keyMappingImage = S_Image.getImageWithName("R1_focus_Xinput");
            }
            if (value == S_Const.S_ButtonKeyType.R2)
            {
                keyMappingImage = S_Image.getImageWithName("R2_focus_Xinput");
            }
            if (value == S_Const.S_ButtonKeyType.R3)
            {
                keyMappingImage = S_Image.getImageWithName("R3_focus_Xinput");
            }
            if (value == S_Const.S_ButtonKeyType.SELECT)
                keyMappingImage = S_Image.getImageWithName("Select_focus_Xinput");
            if (value == S_Const.S_ButtonKeyType.START)
                keyMappingImage = S_Image.getImageWithName("Start_focus_Xinput");
            return keyMappingImage;
        }

        /// <summary>
        /// Highlight fallback for USB Ultimate. The PS4/PS5 branch matches the normal fallback, but
        /// the XBOX L3/R3 branch also requires UltmateAdvanceUI.platform to be SWITCH_PRO_M, so
        /// under other platforms those buttons get no override here.
        /// </summary>
        private Image keyMappingImageHighlightOutside(S_KeyMapping value)
        {
            Image imageWithName = null;

            if (AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(Advance.AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_PS4) || AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(Advance.AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_PS5))
            {
                if (value.Mapping == S_Const.S_ButtonKeyType.A)
                {
                    imageWithName = Resources.A_focus_PS4_A;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.B)
                {
                    imageWithName = Resources.B_focus_PS4_B;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.X)
                {
                    imageWithName = Resources.X_focus_PS4_X;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.Y)
                {
                    imageWithName = Resources.Y_focus_PS4_Y;
                }
            }
            if ((AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(Advance.AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER) || AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(Advance.AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_XBOX_series_CONTROLLER)) && Advance.AdvancesUI.UltmateAdvanceUI.Instance.platform== Advance.Advances.GAMEPAD_MODE.SWITCH_PRO_M)
            {
                if (value.Mapping == S_Const.S_ButtonKeyType.L3)
                {
                    imageWithName = Resources.L3_focus;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.R3)
                {
                    imageWithName = Resources.R3_focus;
                }
            }


            return imageWithName;
        }


        private Image xcloudHighlight(S_KeyMapping value)
        {

            return null;
        }

        /// <summary>
        /// Dinput-mode highlight lookup; as in the normal variant, only SELECT and START have
        /// images.
        /// </summary>
        private Image keyMappingImageHighlightWithDinputMode(S_Const.S_ButtonKeyType value)
        {
            Image keyMappingImage = null;

            if (value == S_Const.S_ButtonKeyType.SELECT)
                keyMappingImage = S_Image.getImageWithName("Select_focus_Dinput");
            if (value == S_Const.S_ButtonKeyType.START)
                keyMappingImage = S_Image.getImageWithName("Start_focus_Dinput");

            return keyMappingImage;

        }



        /// <summary>
        /// 取消焦点
        /// </summary>
        public void cancelActivation()
        {
            // Returns the tips icon to its unfocused image, undoing the focused image set by hover
            // or click; the two button images are left as they are.
            TipsImageView.Image = S_Image.getImageWithName("settingMappingTips");
        }

        /// <summary>
        /// Lays controls out left to right: typeImageView, first line, d, second line,
        /// mappingImageView, tips icon. typeImageView sits at x 60 and line1X = 60 + its width +
        /// 10. d sits at line1X + 100 + 10, line2X = d's right edge + 10, and mappingImageView sits
        /// at line2X + 110. No button images are set until m_KeyMapping is assigned.
        /// </summary>
        public S_KeyMappingPanel()
        {
            // This constructor uses a different background constant from the one that takes a
            // mapping.
            this.BackColor = S_Const.b_ControllerButtonCustomizeDetailesBackground;

            typeImageView = new PictureBox();
            typeImageView.Size = new Size(S_Const.b_ButtonCustomizeButtonWidth, S_Const.b_ButtonCustomizeButtonHeight);
            typeImageView.Location = new Point(leftMargin, topMargin);

            mappingImageView = new PictureBox();
            mappingImageView.Size = new Size(S_Const.b_ButtonCustomizeButtonWidth, S_Const.b_ButtonCustomizeButtonHeight);
            mappingImageView.Click += MappingImageView_Click;
            mappingImageView.Cursor = Cursors.Hand;

            this.Controls.Add(typeImageView);
            this.Controls.Add(mappingImageView);

            line1X = typeImageView.Location.X + typeImageView.Width + margin;
            // Both lines sit at the vertical middle of typeImageView; with topMargin 0 that is
            // half its height.
            line1Y = (int)((float)typeImageView.Height * 0.5f) + topMargin;

            d = new DirectionView(new Size(S_Const.b_DirectionViewWidth, S_Const.b_DirectionViewHeight), DirectionView.S_ButtonLineButtonDirection.right);
            d.Location = new Point(line1X + lineSize + margin, topMargin);
            this.Controls.Add(d);

            line2X = d.Location.X + d.Size.Width + margin;
            line2Y = (int)((float)typeImageView.Height * 0.5f) + topMargin;

            // Positioned only after d is placed, because its x derives from line2X.
            mappingImageView.Location = new Point(line2X + lineSize + margin, topMargin);
            mappingImageView.MouseLeave += TipsImageView_MouseLeave;
            mappingImageView.MouseEnter += TipsImageView_MouseEnter;

            // The tips icon gets the same size as mappingImageView and sits 1 pixel to its right.
            TipsImageView = new PictureBox();
            TipsImageView.Image = S_Image.getImageWithName("settingMappingTips");
            TipsImageView.Size = mappingImageView.Size;

            // Centers the tips icon vertically on mappingImageView; because both heights are equal
            // the offset is zero. With topMargin 0 the y is 0, and the location below lifts it to
            // -2.
            var TopMargin = mappingImageView.Location.Y + (int)(mappingImageView.Height * 0.5f - TipsImageView.Size.Height * 0.5f);

            TipsImageView.Location = new Point(mappingImageView.Location.X + mappingImageView.Width + 1, TopMargin - 2);
            TipsImageView.Click += MappingImageView_Click;
            TipsImageView.Cursor = Cursors.Hand;

            TipsImageView.MouseEnter += TipsImageView_MouseEnter;
            TipsImageView.MouseLeave += TipsImageView_MouseLeave;
            // Top padding of half the icon height pushes the drawn image down inside its box.
            TipsImageView.Padding = new Padding(5, (int)(TipsImageView.Size.Height * 0.5f), 0, 0);

            this.Controls.Add(TipsImageView);

            // This handler draws the lines on every paint from the coordinates computed above.
            this.Paint += S_KeyMappingPanel_Paint;
        }

        /// <summary>
        /// Same layout as the parameterless constructor. The mapping passed in only decides extra
        /// width and is not stored, so m_KeyMapping must still be assigned to show images.
        /// </summary>
        public S_KeyMappingPanel(S_KeyMapping m_mKeyMapping)
        {

            

            this.BackColor = S_Const.C_BG_CustomizeBackground;

            //typeImageView
            int addWidth = 0;
            // The base button width, kept apart from addWidth so the lines and everything to their
            // right keep their positions when typeImageView is widened.
            int WidthMargin = S_Const.b_ButtonCustomizeButtonWidth;
            // The type box is widened by 50 pixels only when the Ultimate's current gamepad is PS4
            // and the button type is SELECT or START; every other case keeps addWidth at 0.
            if (AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(Advance.AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_PS4))
            {
                if (m_mKeyMapping.Type == S_Const.S_ButtonKeyType.SELECT ||
                        m_mKeyMapping.Type == S_Const.S_ButtonKeyType.START)
                {
                    addWidth = 50;
                
                }

            }

            typeImageView = new PictureBox();
            typeImageView.Size = new Size(S_Const.b_ButtonCustomizeButtonWidth + addWidth, S_Const.b_ButtonCustomizeButtonHeight);
            typeImageView.Location = new Point(leftMargin, topMargin);


            //mappingImageView
            mappingImageView = new PictureBox();
            mappingImageView.Size = new Size(S_Const.b_ButtonCustomizeButtonWidth, S_Const.b_ButtonCustomizeButtonHeight);
            mappingImageView.Click += MappingImageView_Click; ;
            mappingImageView.Cursor = Cursors.Hand;

            this.Controls.Add(typeImageView);
            this.Controls.Add(mappingImageView);

            // line1X uses WidthMargin rather than typeImageView.Width, so widening does not shift
            // the line. With base width W the box ends at 60 + W + 50, while the line starts at 60
            // + W + 10.
            line1X = typeImageView.Location.X + WidthMargin + margin;
            line1Y = (int)(typeImageView.Height * 0.5f) + topMargin;

            d = new DirectionView(new Size(S_Const.b_DirectionViewWidth, S_Const.b_DirectionViewHeight), DirectionView.S_ButtonLineButtonDirection.right);
            d.Location = new Point(line1X + lineSize + margin, topMargin);
            Controls.Add(d);

            line2X = d.Location.X + d.Size.Width + margin;
            line2Y = (int)(typeImageView.Height * 0.5f) + topMargin;

            mappingImageView.Location = new Point(line2X + lineSize + margin, topMargin);
            mappingImageView.MouseLeave += TipsImageView_MouseLeave;
            mappingImageView.MouseEnter += TipsImageView_MouseEnter;


            TipsImageView = new PictureBox();
            TipsImageView.Image = S_Image.getImageWithName("settingMappingTips");
            TipsImageView.Size = mappingImageView.Size;
            // Same centering as the other constructor: the two halves cancel, giving
            // mappingImageView's y, so the icon ends up 2 pixels above it.
            int y = mappingImageView.Location.Y + (int)(mappingImageView.Height * 0.5f) - (int)(TipsImageView.Size.Height * 0.5f);
            TipsImageView.Location = new Point(mappingImageView.Location.X + mappingImageView.Width + 1, y - 2);
            TipsImageView.Click += MappingImageView_Click; ;
            TipsImageView.Cursor = Cursors.Hand;
            TipsImageView.MouseEnter += TipsImageView_MouseEnter;
            TipsImageView.MouseLeave += TipsImageView_MouseLeave;
            TipsImageView.Padding = new Padding(5, (int)(TipsImageView.Size.Height * 0.5f), 0, 0);
            this.Controls.Add(TipsImageView);
            Paint += S_KeyMappingPanel_Paint;
           
        }

       

     

        /// <summary>
        /// Restores the tips icon, but restores the mapping image only when the mapping is not
        /// highlighted, rebuilding it in the same two passes as imageNomarl. A highlighted mapping
        /// keeps the highlighted image that MouseEnter also showed.
        /// </summary>
        private void TipsImageView_MouseLeave(object sender, System.EventArgs e)
        {
            TipsImageView.Image = S_Image.getImageWithName("settingMappingTips");

            if (m_KeyMapping.IsHighlight)
            {

            }
            else
            {
                mappingImageView.Image = Advance.Tools.Tools.imageWithType(m_KeyMapping.Mapping);
                Image imageWithName = keyMappingImageNomarlMode(m_KeyMapping);
                mappingImageView.Image = imageWithName != null ? imageWithName : mappingImageView.Image;

            }
        }

        /// <summary>
        /// Shows the focused tips icon and the highlighted mapping image whatever IsHighlight is;
        /// m_KeyMapping is read without a null check, so it must be set. The type image and d are
        /// left unchanged.
        /// </summary>
        private void TipsImageView_MouseEnter(object sender, System.EventArgs e)
        {
            TipsImageView.Image = S_Image.getImageWithName("settingMappingTips_focus");
            mappingImageView.Image = Advance.Tools.Tools.imageWithMapping(m_KeyMapping.Mapping);
            Image imageWithName = keyMappingImageHighlightMode(m_KeyMapping);
            mappingImageView.Image = imageWithName != null ? imageWithName : mappingImageView.Image;

        }

        /// <summary>
        /// Shared by mappingImageView and the tips icon: focuses the tips icon, then reports the
        /// panel to its owner.
        /// </summary>
        private void MappingImageView_Click(object sender, System.EventArgs e)
        {
            TipsImageView.Image = S_Image.getImageWithName("settingMappingTips_focus");

            if (m_S_KeyMappingPanelDelegates != null)
            {
                // (int)Tag unboxes, so Tag must hold an int; a null Tag or another type throws
                // before the delegate runs.
                m_S_KeyMappingPanelDelegates((int)Tag, m_KeyMapping, this);
            }
        }

        //Select P1 P2
        private Image arcadeStickP1AndP2(S_KeyMapping value, bool isHighlight)
        {
            // Gives the type slot's override, used only on the arcade stick, where L3 and R3 show
            // P1 and P2 artwork in normal or focused form chosen by isHighlight.
            Image image = null;
            if (VIDPID.PID_ArcadeStick == VIDPID.PID_Current)
            {
                if (value.Type == S_Const.S_ButtonKeyType.L3)
                {
                    if (!isHighlight)
                    {
                        image = Resources.P1_ArcadeStick;
                    }
                    else
                    {
                        image = Resources.P1_focus_ArcadeStick;
                    }
                }
                if (value.Type == S_Const.S_ButtonKeyType.R3)
                {
                    if (!isHighlight)
                    {
                        image = Resources.P2_ArcadeStick;
                    }
                    else
                    {
                        image = Resources.P2_focus_ArcadeStick;
                    }
                }
            }
            // Other arcade stick buttons fall back to the mode lookups applied to value.Type
            // rather than value.Mapping, choosing Xinput or Switch art by isWindows(). On other
            // devices image stays null and the caller keeps the Tools image.
            if (image == null)
            {
                if (VIDPID.PID_ArcadeStick == VIDPID.PID_Current)
                {
                    if (Advance.AdvancesUI.ArcadeStickAdvanceUI.isWindows())
                    {
                        if (!isHighlight)
                        {
                            image = keyMappingImageNomarlWithXinputMode(value.Type);
                        }
                        else
                        {
                            image = keyMappingImageHighlightWithXinputMode(value.Type);
                        }
                    }
                    else
                    {
                        if (!isHighlight)
                        {
                            image = keyMappingImageNomarlWithSwitchMode(value.Type);
                        }
                        else
                        {
                            image = keyMappingImageHighlightWithSwitchMode(value.Type);
                        }
                    }
                }
            }
            return image;
        }

        /// <summary>
        /// Draws the two connectors, each running lineSize (100) pixels right from its start point,
        /// for example from (line1X, line1Y) to (line1X + 100, line1Y).
        /// </summary>
        private void S_KeyMappingPanel_Paint(object sender, PaintEventArgs e)
        {
            this.drawLine(e, new Point(line1X, line1Y), new Point(line1X + lineSize, line1Y));
            this.drawLine(e, new Point(line2X, line2Y), new Point(line2X + lineSize, line2Y));
        }
        private void drawLine(PaintEventArgs e, Point p, Point p2)
        {
          

            // A new brush and pen are built from lineColor and lineWidth on each call, so changes
            // to those fields show at the next paint.
            SolidBrush mSolidBrush1 = new SolidBrush(lineColor);

            Pen mPen1 = new Pen(mSolidBrush1, lineWidth);

            mPen1.Width = lineWidth;

            // These quality settings are set on the Graphics shared by this paint event, so they
            // also apply to anything drawn after this call in the same event.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode =
        System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality =
                System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            e.Graphics.DrawLine(mPen1, p, p2);


        }

        /// <summary>
        /// Click callback signature: the panel's Tag as an int, the current mapping, and the panel
        /// itself so the receiver can act on it.
        /// </summary>
        public delegate void S_KeyMappingPanelClickDelegate(int tag, S_KeyMapping KeyMapping, S_KeyMappingPanel self);

    }

}
