/*
 * Builds a WinForms panel of clickable tiles, one per gamepad button or function that can be
 * picked as a mapping target, and reports which entry the user clicked. The constructor builds the
 * ordered list of entries once, choosing which entries to include from the connected device id and
 * its current mode. Calling update or updateType lays the tiles out from that list, using flag
 * bits to hide entries, keep only the extend groups, or swap the A/B and X/Y artwork. Each tile's
 * image is chosen per device and mode, and a click is passed to the S_SettingMappingPanelDelegae
 * callback together with clickTag.
 */
using Advance.AdvancesUI;
using Advance.Data;
using Advance.Tools;
using Advance.Hid;
using Advance.Advances;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Advance.PanelView
{
    /// <summary>
    /// Holds one fixed list of mapping entries, built in the constructor, and rebuilds its child
    /// tiles from that list whenever update or updateType is called with a new set of layout flags.
    /// </summary>
    public class S_SettingMappingPanel : S_FramePanel
    {
        /// <summary>
        /// Callback signature for a tile click: it receives the list entry behind the clicked tile
        /// and the panel's clickTag value, unchanged.
        /// </summary>
        public delegate void S_SettingMappingPanelClickDelegae(S_KeyMapping keymapping, int ClickTag);
        /// <summary>
        /// Invoked from Button_Click only when it is non-null, so a panel with no subscriber
        /// ignores clicks.
        /// </summary>
        public S_SettingMappingPanelClickDelegae S_SettingMappingPanelDelegae;
        /// <summary>
        /// Opaque value passed back with every click, so one handler can tell apart several panels
        /// of this type.
        /// </summary>
        public int clickTag = 0x00;

        /// <summary>
        /// Assigned to every tile as it is created, so it must be set before update is called for
        /// the tiles to see it.
        /// </summary>
        public S_KeyMapping KeyMapping;
        /// <summary>
        /// Its order is the order in which tiles are laid out, and each tile's index in it becomes
        /// that tile's Tag, so entries must not be reordered or removed after tiles exist.
        /// </summary>
        public List<S_KeyMapping> keymappings = new List<S_KeyMapping>();
        public List<S_SettingMappingButton> buttons = new List<S_SettingMappingButton>();
        public Boolean isShowTurbo = false;
        /// <summary>
        /// Only the entry list is built here. No tiles exist until update or updateType runs, and
        /// the layout reads this.Width, so the width should be set first.
        /// </summary>
        public S_SettingMappingPanel()
        {
            this.BackColor = S_Const.C_SettingMapping_BG_Color;
            initkeymappingsData();
        }

        /// <summary>
        /// Appends the entries in their display order, then removes or adds entries according to
        /// the current device id and the mode records read from the device singletons.
        /// </summary>
        private void initkeymappingsData()
        {
            // The home entry is left out for the Xcloud device and for the SN30Plus while its
            // platform is GAMEPAD_J_M.
            Boolean isSN30Plus_J_M = VIDPID.PID_Current == VIDPID.PID_SN30Plus && SN30PlusAdvanceUI.Instance.platform == GAMEPAD_MODE.GAMEPAD_J_M;
            // The entry is added as switchHome here, and initButton later switches its Type
            // between switchHome and XinputHome to match the controller mode.
            if (VIDPID.PID_Xcloud != VIDPID.PID_Current && !isSN30Plus_J_M)
            {
                S_KeyMapping svkey = new S_KeyMapping();
                svkey.Type = S_Const.S_ButtonKeyType.switchHome;
                svkey.IsShowMapping = true;
                svkey.IsSettingMappingTips = true;
                keymappings.Add(svkey);
            }

            // The face, shoulder, screenshot, d-pad and system entries that follow are added to
            // every device's list in this fixed sequence.
            S_KeyMapping key1 = new S_KeyMapping();
            key1.Type = S_Const.S_ButtonKeyType.A;
            key1.IsShowMapping = true;
            keymappings.Add(key1);

            S_KeyMapping key2 = new S_KeyMapping();
            key2.Type = S_Const.S_ButtonKeyType.B;
            key2.IsShowMapping = true;
            keymappings.Add(key2);
            S_KeyMapping key3 = new S_KeyMapping();
            key3.Type = S_Const.S_ButtonKeyType.X;
            key3.IsShowMapping = true;
            keymappings.Add(key3);

            S_KeyMapping key4 = new S_KeyMapping();
            key4.Type = S_Const.S_ButtonKeyType.Y;
            key4.IsShowMapping = true;
            keymappings.Add(key4);
            S_KeyMapping key7 = new S_KeyMapping();
            key7.Type = S_Const.S_ButtonKeyType.R;
            key7.IsShowMapping = true;
            keymappings.Add(key7);

            S_KeyMapping key8 = new S_KeyMapping();
            key8.Type = S_Const.S_ButtonKeyType.R2;
            key8.IsShowMapping = true;
            keymappings.Add(key8);

            S_KeyMapping key9 = new S_KeyMapping();
            key9.Type = S_Const.S_ButtonKeyType.R3;
            key9.IsShowMapping = true;
            keymappings.Add(key9);

            // Like the home entry, this entry carries a tip flag, and it is the only one that also
            // gets a tip text.
            S_KeyMapping screenshot = new S_KeyMapping();
            screenshot.Type = S_Const.S_ButtonKeyType.screenshot;
            screenshot.IsShowMapping = true;
            screenshot.IsSettingMappingTips = true;
            screenshot.SettingMappingTipsString = "Switch Screenshot";
            keymappings.Add(screenshot);

            S_KeyMapping key10 = new S_KeyMapping();
            key10.Type = S_Const.S_ButtonKeyType.Up;
            key10.IsShowMapping = true;
            keymappings.Add(key10);
            S_KeyMapping key11 = new S_KeyMapping();
            key11.Type = S_Const.S_ButtonKeyType.Right;
            key11.IsShowMapping = true;
            keymappings.Add(key11);

            S_KeyMapping key12 = new S_KeyMapping();
            key12.Type = S_Const.S_ButtonKeyType.Down;
            key12.IsShowMapping = true;
            keymappings.Add(key12);

            S_KeyMapping key13 = new S_KeyMapping();
            key13.Type = S_Const.S_ButtonKeyType.Left;
            key13.IsShowMapping = true;
            keymappings.Add(key13);

            S_KeyMapping key16 = new S_KeyMapping();
            key16.Type = S_Const.S_ButtonKeyType.L;
            key16.IsShowMapping = true;
            keymappings.Add(key16);

            S_KeyMapping key17 = new S_KeyMapping();
            key17.Type = S_Const.S_ButtonKeyType.L2;
            key17.IsShowMapping = true;
            keymappings.Add(key17);

            S_KeyMapping key18 = new S_KeyMapping();
            key18.Type = S_Const.S_ButtonKeyType.L3;
            key18.IsShowMapping = true;
            keymappings.Add(key18);

            S_KeyMapping key19 = new S_KeyMapping();
            key19.Type = S_Const.S_ButtonKeyType.SELECT;
            key19.IsShowMapping = true;
            keymappings.Add(key19);

            S_KeyMapping key20 = new S_KeyMapping();
            key20.Type = S_Const.S_ButtonKeyType.START;
            key20.IsShowMapping = true;
            keymappings.Add(key20);

            // Entry of type NULL, placed directly before the turbo group. It is one of the entries
            // kept in the Extend_Left layout.
            S_KeyMapping key26 = new S_KeyMapping();
            key26.Type = S_Const.S_ButtonKeyType.NULL;
            key26.IsShowMapping = true;
            keymappings.Add(key26);

            // The turbo, AutoTurbo and turbo3 entries (and Swap when it is added) get double-width
            // tiles in initButton.
            S_KeyMapping key21 = new S_KeyMapping();
            key21.Type = S_Const.S_ButtonKeyType.turbo;
            key21.IsShowMapping = true;
            keymappings.Add(key21);

            S_KeyMapping key22 = new S_KeyMapping();
            key22.Type = S_Const.S_ButtonKeyType.AutoTurbo;
            key22.IsShowMapping = true;
            keymappings.Add(key22);

            S_KeyMapping key23 = new S_KeyMapping();
            key23.Type = S_Const.S_ButtonKeyType.turbo3;
            key23.IsShowMapping = true;
            keymappings.Add(key23);

            // The screenshot entry is dropped for Ultimate_PC. The local reference is still valid,
            // so Remove finds it by reference.
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
            {
                keymappings.Remove(screenshot);
            }
            // By De Morgan this is true for ArcadeStick, Pro2, any pro wired device, Ultimate2_4,
            // Ultimate_PC or UltimateBT. For those, turbo3 is replaced by a Swap entry that is
            // appended at the end of the list, not in turbo3's former slot.
            if (!(VIDPID.PID_Current != VIDPID.PID_ArcadeStick &&
                VIDPID.PID_Current != VIDPID.PID_Pro2 &&
                VIDPID.isProWired() == false &&
                VIDPID.PID_Current != VIDPID.PID_Ultimate2_4 &&
                VIDPID.PID_Current != VIDPID.PID_Ultimate_PC) ||
                VIDPID.PID_Current == VIDPID.PID_UltimateBT)
            {
                keymappings.Remove(key23);
                S_KeyMapping key24 = new S_KeyMapping();
                key24.Type = S_Const.S_ButtonKeyType.Swap;
                key24.IsShowMapping = true;
                keymappings.Add(key24);
            }

            // USB_Ultimate2 loses turbo3 but gets no Swap entry. List.Remove returns false without
            // error if the entry is already gone.
            if(VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                keymappings.Remove(key23);
            }

            // The left-hand check reads the Ultimate_PC record before testing the device id, so
            // that singleton's record is read on every construction. The two AS_P entries are
            // appended last when either side matches.
            if ((Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == 1 && VIDPID.PID_Current == VIDPID.PID_Ultimate_PC) ||
                (Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == 1 && VIDPID.isProWired()))
            {
                S_KeyMapping key31 = new S_KeyMapping();
                key31.Type = S_Const.S_ButtonKeyType.AS_P1;
                key31.IsShowMapping = true;
                keymappings.Add(key31);

                S_KeyMapping key32 = new S_KeyMapping();
                key32.Type = S_Const.S_ButtonKeyType.AS_P2;
                key32.IsShowMapping = true;
                keymappings.Add(key32);
            }
        }

        /// <summary>
        /// Builds one tile per list entry that the typelayou flags do not exclude and places the
        /// tiles left to right, wrapping to a new row before the panel edge. It then sets the panel
        /// height to fit the last tile.
        /// </summary>
        private void initButton(int typelayou)
        {

            // Loops over the full list so the loop index stays equal to the entry's list index,
            // which Button_Click relies on.
            int keyCount = keymappings.Count;
            int buttonWidth = 35;
            int buttonhHeight = 35;
            // The outer margins of 9 apply to the first tile and to the start of wrapped rows.
            // Tiles next to each other and stacked rows are spaced by 7.
            int vSpace = 9;
            int hSpace = 9;
            int sVSpace = 7;
            int sHSpace = 7;
            int bottom = 0;

            int x = hSpace;
            int y = vSpace;
            int oldy = 0;
            int oldx = 0;
            int oldW = 0;
            for (int i = 0; i < keyCount; i++)
            {
                S_KeyMapping key = keymappings[i];
                // These two checks change the stored entry itself, not a copy, so the home entry
                // keeps the converted Type after this layout pass.
                if(key.Type == S_Const.S_ButtonKeyType.switchHome && S_KeyMappings.Instance.ControllerMode == S_Const.E_ControllerMode.Xinput)
                {
                    key.Type = S_Const.S_ButtonKeyType.XinputHome;
                }
                if (key.Type == S_Const.S_ButtonKeyType.XinputHome && S_KeyMappings.Instance.ControllerMode == S_Const.E_ControllerMode.Switch)
                {
                    key.Type = S_Const.S_ButtonKeyType.switchHome;
                }

                // skey only picks the artwork. The tile still carries the unswapped entry, so a
                // swapped layout shows the B art on the A entry and still reports A.
                S_Const.S_ButtonKeyType skey = key.Type;
                // A flag is tested by masking typelayou with its bit and checking for a nonzero
                // result, so several flags can be combined in one value.
                if ((typelayou & (int)S_Const.E_layoutStyle.RedToBlue) > 0)
                {
                    if (skey == S_Const.S_ButtonKeyType.A)
                    {
                        skey = S_Const.S_ButtonKeyType.B;
                    }
                    else if (skey == S_Const.S_ButtonKeyType.B)
                    {
                        skey = S_Const.S_ButtonKeyType.A;
                    }
                }
                if ((typelayou & (int)S_Const.E_layoutStyle.XtoY) > 0)
                {
                    if (skey == S_Const.S_ButtonKeyType.X)
                    {
                        skey = S_Const.S_ButtonKeyType.Y;
                    }
                    else if (skey == S_Const.S_ButtonKeyType.Y)
                    {
                        skey = S_Const.S_ButtonKeyType.X;
                    }
                }
                // The hide checks compare key.Type, not skey, so swapping never changes which
                // entries are hidden.
                if ((typelayou & (int)S_Const.E_LayoutHide.HideScreenshot) > 0 && key.Type == S_Const.S_ButtonKeyType.screenshot)
                {
                    continue;
                }
                // HideTurbo removes the whole turbo group, including Swap. HideAutoTurbo below
                // removes only AutoTurbo.
                if ((typelayou & (int)S_Const.E_LayoutHide.HideTurbo) > 0 && (key.Type == S_Const.S_ButtonKeyType.turbo || key.Type == S_Const.S_ButtonKeyType.turbo3 || key.Type == S_Const.S_ButtonKeyType.AutoTurbo || key.Type == S_Const.S_ButtonKeyType.Swap))
                {
                    continue;
                }
                if (((typelayou & (int)S_Const.E_LayoutHide.HideAutoTurbo) > 0 && key.Type == S_Const.S_ButtonKeyType.AutoTurbo))
                {
                    continue;
                }
                if (((typelayou & (int)S_Const.E_LayoutHide.HideR2) > 0 && key.Type == S_Const.S_ButtonKeyType.R2))
                {
                    continue;
                }
                if (((typelayou & (int)S_Const.E_LayoutHide.HideL2) > 0 && key.Type == S_Const.S_ButtonKeyType.L2))
                {
                    continue;
                }
                // Extend_Left keeps only the turbo group and the NULL entry. oldy is reset to
                // vSpace on every pass, so each tile's row is worked out from the top row.
                if ((typelayou & (int)S_Const.E_LayoutHide.Extend_Left) > 0)
                {
                    oldy = vSpace;
                    if (key.Type != S_Const.S_ButtonKeyType.turbo &&
                        key.Type != S_Const.S_ButtonKeyType.turbo3 &&
                        key.Type != S_Const.S_ButtonKeyType.AutoTurbo &&
                        key.Type != S_Const.S_ButtonKeyType.Swap &&
                        key.Type != S_Const.S_ButtonKeyType.NULL)
                    {
                        continue;
                    }
                }
                // Extend_Right keeps the turbo group and the screenshot entry instead of NULL, and
                // it also pins oldy to the top row.
                if ((typelayou & (int)S_Const.E_LayoutHide.Extend_Right) > 0)
                {
                    oldy = vSpace;
                    if (key.Type != S_Const.S_ButtonKeyType.turbo &&
                        key.Type != S_Const.S_ButtonKeyType.turbo3 &&
                        key.Type != S_Const.S_ButtonKeyType.AutoTurbo &&
                        key.Type != S_Const.S_ButtonKeyType.screenshot &&
                        key.Type != S_Const.S_ButtonKeyType.Swap)
                    {
                        continue;
                    }
                    if (key.Type == S_Const.S_ButtonKeyType.switchHome)
                    {
                        continue;
                    }
                }

                S_SettingMappingButton btn = new S_SettingMappingButton();
                btn.KeyMapping = KeyMapping;
                // The generic artwork comes first. The device-specific lookup below replaces it
                // only when it returns an image.
                btn.Image = Advance.Tools.Tools.imageWithSettingMapping(skey, false);
                System.Drawing.Image value = keyMappingImageMode(skey);

                btn.Image = (value == null) ? btn.Image : value;
                btn.s_key = key;
                // The list index, not a count of placed tiles, so the indices of skipped entries
                // simply have no tile.
                btn.Tag = i;
                btn.Click += Button_Click;

                btn.isShowButton = true;
                btn.BackColor = Advance.Data.S_Const.C_SettingMapping_imageView_BG_Color;

                // Turbo-group tiles span two normal tiles plus the gap between them: 35*2+7 = 77
                // pixels wide.
                if (key.Type == S_Const.S_ButtonKeyType.turbo ||
                key.Type == S_Const.S_ButtonKeyType.turbo3 ||
                key.Type == S_Const.S_ButtonKeyType.AutoTurbo ||
                key.Type == S_Const.S_ButtonKeyType.Swap)
                {
                    buttonWidth = 35 * 2 + sHSpace;
                }
                else
                {
                    buttonWidth = 35;
                }
                int totalTempWidth = 0;
                // The first entry keeps x = 9, y = 9 and totalTempWidth 0, so it never wraps.
                // Later tiles start 7 pixels after the previous tile's right edge on the same row,
                // for example 9+35+7 = 51.
                if (i != 0x00)
                {
                    // This test uses the list index, so when the first entries are hidden the
                    // first placed tile is positioned from the zero start values: 0+7+0 = 7.
                    x = oldx + sHSpace + oldW;
                    y = oldy;
                    totalTempWidth = x + buttonWidth;
                }

                // Wraps when the tile's right edge would pass Width-5. On a 200-pixel panel the
                // fifth normal tile would end at 177+35 = 212 > 195, so it moves to x = 9 and y =
                // 9+7+35 = 51.
                if (totalTempWidth > this.Width - 5)
                {
                    x = hSpace;
                    y = oldy + sVSpace + buttonhHeight;
                }

                btn.Size = new System.Drawing.Size(buttonWidth, buttonhHeight);
                btn.Location = new System.Drawing.Point(x, y);
                this.Controls.Add(btn);

                oldx = x;
                oldy = y;
                oldW = buttonWidth;
                // Taken from the last tile placed. If every entry is skipped it stays 0 and the
                // panel ends up vSpace tall.
                bottom = btn.Location.Y + btn.Size.Height;
            }
            this.Height = bottom + vSpace;
        }

        /// <summary>
        /// Removes every child control except those whose exact type is Label, then rebuilds the
        /// tiles for the new flags. It walks backwards so that removing a control does not shift
        /// the indices still to be visited.
        /// </summary>
        public void updateType(int typelayou)
        {
            for (int i = this.Controls.Count - 1; i >= 0x00; i--)
            {
                System.Windows.Forms.Control control = this.Controls[i];
                // An exact type match, so a subclass of Label is removed like any other control.
                if (control.GetType() == typeof(System.Windows.Forms.Label))
                {
                    continue;
                }
                this.Controls.Remove(control);
            }

            initButton(typelayou);
        }

        /// <summary>
        /// Same as updateType. It runs a full teardown and rebuild each time it is called.
        /// </summary>
        public void update(int typelayou)
        {
            updateType(typelayou);
        }

        /// <summary>
        /// Maps the clicked tile back to its entry by the index stored in Tag and forwards that
        /// entry with clickTag to the subscriber.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            S_SettingMappingButton btn = (S_SettingMappingButton)sender;
            // Tag was boxed as an int in initButton, so the unboxing cast matches. The entry is
            // read from keymappings, not from btn.s_key.
            int tag = (int)btn.Tag;
            S_KeyMapping svkey = keymappings[tag];
            Console.WriteLine("Tag:" + tag.ToString() + " b.s_key " + btn.s_key.Type.ToString());
            // Nothing is raised when no subscriber is attached.
            if (S_SettingMappingPanelDelegae != null && svkey != null)
            {

                S_SettingMappingPanelDelegae(svkey, clickTag);
            }
        }

        /// <summary>
        /// Returns device- and mode-specific artwork for a button, or null so the caller keeps the
        /// generic image. The device blocks run in sequence and a later match overwrites an earlier
        /// one, so their order decides the result.
        /// </summary>
        private System.Drawing.Image keyMappingImageMode(S_Const.S_ButtonKeyType value)
        {
            System.Drawing.Image img = null;
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                if (SN30PlusAdvanceUI.Instance.platform == GAMEPAD_MODE.SWITCH_PRO_M)
                {
                    img = keyMappingImageSwitch(value);
                }
                if (SN30PlusAdvanceUI.Instance.platform == GAMEPAD_MODE.XINPUT_M )
                {
                    img = keyMappingImageXinput(value);
                }
            }
            // For both USB Ultimate ids the mode picks Switch or Xinput artwork first, then a
            // non-null PS4/PS5 face image from keyMappingImagePS4_Normal takes priority.
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_SWITCH))
                {
                    img = keyMappingImageSwitch(value);
                }
                if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS))
                {
                    img = keyMappingImageXinput(value);
                }
                System.Drawing.Image pp4 = keyMappingImagePS4_Normal(value);
                img = (pp4 == null) ? img : pp4;
            }
            // The arcade stick always gets one of the two sets: Xinput when isWindows is true,
            // Switch otherwise.
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {
                if (ArcadeStickAdvanceUI.isWindows())
                {
                    img = keyMappingImageXinput(value);
                }
                else
                {
                    img = keyMappingImageSwitch(value);
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud && S_TRIGGER.isAndroid_File)
            {
                System.Drawing.Image xcloudImage = keyMappingImagexCloud_Normal(value);
                img = (xcloudImage == null) ? img : xcloudImage;
            }
            // In these blocks mode 3 selects the Xinput set, mode 1 the Dinput set and mode 0 the
            // Switch set. Any other mode leaves img as it was.
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4)
            {
                if (Ultimate2_4Advance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    img = keyMappingImageXinput(value);
                }
                if (Ultimate2_4Advance.Instance.read_info_record_t.gamepad_mode == 1)
                {
                    img = keyMappingImageDinput(value);
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_UltimateBT)
            {
                if (UltimateBTAdvance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    img = keyMappingImageXinput(value);
                }
                if (UltimateBTAdvance.Instance.read_info_record_t.gamepad_mode == 0)
                {
                    img = keyMappingImageSwitch(value);
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
            {
                if (Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    img = keyMappingImageXinput(value);
                }
                if (Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == 1)
                {
                    img = keyMappingImageDinput(value);
                }
            }
            if ( VIDPID.PID_Current == VIDPID.PID_Pro2)
            {
                if (Pro2Advance.Instance.read_info_record_t.gamepad_mode == 0)
                {
                    img = keyMappingImageSwitch(value);
                }
                if (Pro2Advance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    img = keyMappingImageXinput(value);
                }
            }
            if (VIDPID.isProWired())
            {
                if (Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == 0)
                {
                    img = keyMappingImageSwitch(value);
                }
                if (Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    img = keyMappingImageXinput(value);
                }
            }

            if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
            {
                if (Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == 1)
                {
                    img = keyMappingImageDinput(value);
                }
                if (Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == 3)
                {
                    img = keyMappingImageXinput(value);
                }
            }
            // Each of the three conditions inside is tested whichever of these three devices is
            // current, and a match replaces any image chosen above with the Dinput set.
            if (VIDPID.isProWired() || VIDPID.PID_Current == VIDPID.PID_Pro2 || VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                if (Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == 1)
                    img = keyMappingImageDinput(value);
                if (Pro2Advance.Instance.read_info_record_t.gamepad_mode == 1)
                    img = keyMappingImageDinput(value);
                if(SN30PlusAdvanceUI.Instance.platform == GAMEPAD_MODE.GAMEPAD_J_M)
                    img = keyMappingImageDinput(value);
            }

            return img;
        }

        /// <summary>
        /// Covers only the shoulder, stick-click, SELECT and START buttons. Any other value returns
        /// null, so face buttons and d-pad keep their generic art.
        /// </summary>
        private System.Drawing.Image keyMappingImageSwitch(S_Const.S_ButtonKeyType value)
        {
            System.Drawing.Image img = null;
            if (value == S_Const.S_ButtonKeyType.L)
            {
                img = S_Image.getImageWithName("settingMapping_L1_Swtich");
            }
            if (value == S_Const.S_ButtonKeyType.L2)
            {
                img = S_Image.getImageWithName("settingMapping_L2_Swtich");
            }
            if (value == S_Const.S_ButtonKeyType.L3)
            {
                img = S_Image.getImageWithName("settingMapping_L3_Swtich");
            }
            if (value == S_Const.S_ButtonKeyType.R)
            {
                img = S_Image.getImageWithName("settingMapping_R1_Swtich");
            }
            if (value == S_Const.S_ButtonKeyType.R2)
            {
                img = S_Image.getImageWithName("settingMapping_R2_Swtich");
            }
            if (value == S_Const.S_ButtonKeyType.R3)
            {
                img = S_Image.getImageWithName("settingMapping_R3_Swtich");
            }
            if (value == S_Const.S_ButtonKeyType.SELECT)
            {
                img = S_Image.getImageWithName("settingMapping_Select_Swtich");
            }
            if (value == S_Const.S_ButtonKeyType.START)
            {
                img = S_Image.getImageWithName("settingMapping_Start_Swtich");
            }
            return img;
        }
        /// <summary>
        /// Same set of buttons as the Switch lookup, with Xinput artwork, and null for everything
        /// else.
        /// </summary>
        private System.Drawing.Image keyMappingImageXinput(S_Const.S_ButtonKeyType value)
        {
            System.Drawing.Image img = null;
            if (value == S_Const.S_ButtonKeyType.L)
                img = S_Image.getImageWithName("settingMapping_L1_Xinput");
            if (value == S_Const.S_ButtonKeyType.L2)
                img = S_Image.getImageWithName("settingMapping_L2_Xinput");
            if (value == S_Const.S_ButtonKeyType.L3)
                img = S_Image.getImageWithName("settingMapping_L3_Xinput");
            if (value == S_Const.S_ButtonKeyType.R)
                img = S_Image.getImageWithName("settingMapping_R1_Xinput");
            if (value == S_Const.S_ButtonKeyType.R2)
                img = S_Image.getImageWithName("settingMapping_R2_Xinput");
            if (value == S_Const.S_ButtonKeyType.R3)
                img = S_Image.getImageWithName("settingMapping_R3_Xinput");
            if (value == S_Const.S_ButtonKeyType.SELECT)
                img = S_Image.getImageWithName("settingMapping_Select_Xinput");
            if (value == S_Const.S_ButtonKeyType.START)
                img = S_Image.getImageWithName("settingMapping_Start_Xinput");
            return img;
        }

        /// <summary>
        /// Only SELECT and START have Dinput art. Because the mode lookup assigns its result
        /// directly, a Dinput match leaves other buttons with null and they fall back to the
        /// generic image.
        /// </summary>
        private System.Drawing.Image keyMappingImageDinput(S_Const.S_ButtonKeyType value)
        {
            System.Drawing.Image img = null;
            if (value == S_Const.S_ButtonKeyType.SELECT)
                img = S_Image.getImageWithName("settingMapping_Select_Dinput");
            if (value == S_Const.S_ButtonKeyType.START)
                img = S_Image.getImageWithName("settingMapping_Start_Dinput");

            return img;
        }

        /// <summary>
        /// Returns face-button art for A, B, X and Y only when a USB Ultimate id is current and its
        /// active gamepad is PS4 or PS5. In every other case it returns null.
        /// </summary>
        private System.Drawing.Image keyMappingImagePS4_Normal(S_Const.S_ButtonKeyType value)
        {
            System.Drawing.Image image = null;
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4) ||
                    UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS5))
                {
                    if (value == S_Const.S_ButtonKeyType.A)
                    {
                        image = Advance.Properties.Resources.A;
                    }
                    if (value == S_Const.S_ButtonKeyType.B)
                    {
                        image = Advance.Properties.Resources.B;
                    }
                    if (value == S_Const.S_ButtonKeyType.X)
                    {
                        image = Advance.Properties.Resources.X;
                    }
                    if (value == S_Const.S_ButtonKeyType.Y)
                    {
                        image = Advance.Properties.Resources.Y;
                    }
                }
            }
            return image;
        }

        private System.Drawing.Image keyMappingImagexCloud_Normal(S_Const.S_ButtonKeyType value)
        {
            return null;
        }
    }
}
