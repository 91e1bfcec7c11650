/*
 * A WinForms user control that lists one row per button-to-command mapping for the connected
 * controller and pops up a panel for picking a new command for the clicked row. On Load it builds
 * the header images and the mapping area, adds a row for each mapping the current device keeps,
 * and registers RefreshMappingUI with the shared S_KeyMappings singleton. Clicking a row places
 * and toggles settingMappingPanel. Picking a command there writes into the shared list and calls
 * RefreshUI. Clicks on the background, headers and rows, and visibility changes, close the popup
 * through hide. The two mode buttons save the current mode's list before loading the other one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Advance.AdapterSources;
using Advance.Data;
using Advance.Hid;
using Advance.PanelView;
using Advance.Tools;

namespace Advance.View
{
    public class ControllerButtonCustomizeDetailsView : UserControl
    {
        /// <summary>
        /// Horizontal inset in pixels for the mode buttons and header images; margin is the gap
        /// used both between controls and between vertical sections.
        /// </summary>
        private int leftMagrin = 60;
        private int margin = 27;
        private S_FramePictureBox switchModeButton;
        private S_FramePictureBox xinputModeButton;

        private S_SettingMappingPanel settingMappingPanel;

        /// <summary>
        /// Row height and gap for the mapping rows, giving a 30 px step per row.
        /// S_KeyMappingPanel_Click repeats the same arithmetic to place the popup, so both must
        /// change together.
        /// </summary>
        private int KeyMappings_Height = 20;
        private int KeyMappings_Margin = 10;
        private int SettingMappingPanelLeftMargin = 40;

        /// <summary>
        /// RefreshKeyMappingsView casts every child of this panel to S_KeyMappingPanel, so it must
        /// hold only mapping rows.
        /// </summary>
        private Panel mappingsView = new Panel();

        public List<S_ButtonLine> s_BuutonLines = new List<S_ButtonLine>();

        /// <summary>
        /// The mode whose list this view last loaded, starting at Switch. The mode button handlers
        /// use it to ignore clicks on the mode that is already active.
        /// </summary>
        private S_Const.E_ControllerMode currentControllerMode = S_Const.E_ControllerMode.Switch;

        private System.ComponentModel.IContainer components;

        public ControllerButtonCustomizeDetailsView()
        {
            InitializeComponent();

            this.Click += new System.EventHandler(this.ControllerButtonCustomizeDetailsView_Click);
            // Any show or hide of the control also closes the popup and deactivates the selected
            // row.
            this.VisibleChanged += new System.EventHandler(this.ControllerButtonCustomizeDetailsView_VisibleChanged);
        }


        private void ControllerButtonCustomizeDetailsView_VisibleChanged(object sender, EventArgs e)
        {
            this.hide();
        }

        private void ControllerButtonCustomizeDetailsView_Click(object sender, EventArgs e)
        {
            this.hide();
        }


        /// <summary>
        /// Builds the layout from the control's Width and Height at call time, so it reflects the
        /// size at Load. The mode buttons and dotted line are created hidden, and changeOldUI
        /// reveals them. It must run before InitKeyMappingsView and before any hide call, since
        /// both rely on the controls created here.
        /// </summary>
        public void initModeButton()
        {

            int y = this.margin;

            switchModeButton = new S_FramePictureBox();
            switchModeButton.Image = S_Image.getImageWithName("switch_mode_focus", Tools.Tools.IsChineseSimple());
            switchModeButton.Size = switchModeButton.Image.Size;
            switchModeButton.Location = new Point(leftMagrin, y);
            switchModeButton.Cursor = Cursors.Hand;
            switchModeButton.Click += new System.EventHandler(this.SwitchModeButton_Click);
            switchModeButton.Visible = false;
            xinputModeButton = new S_FramePictureBox();
            xinputModeButton.Image = S_Image.getImageWithName("x_input_mode", Tools.Tools.IsChineseSimple());
            xinputModeButton.Size = xinputModeButton.Image.Size;
            // Placed to the right of the Switch button, with one margin between them.
            xinputModeButton.Location = new Point(leftMagrin + switchModeButton.Width + margin, y);
            xinputModeButton.Cursor = Cursors.Hand;
            xinputModeButton.Click += new System.EventHandler(this.XinputModeButton_Click);
            xinputModeButton.Visible = false;

            y = switchModeButton.Location.Y + margin;
            dotted_line = new PictureBox();
            dotted_line.Image = S_Image.getImageWithName("dotted_line");
            dotted_line.Size = dotted_line.Image.Size;
            dotted_line.Click += new System.EventHandler(this.Dotted_line_Click);
            // With margin 27, y is 54 here, so a 40 px tall Switch button puts the dotted line at
            // y 94.
            dotted_line.Location = new Point(leftMagrin, switchModeButton.Height + y);
            dotted_line.Visible = false;


            // Reset so the headers sit at the top while the mode buttons are hidden; changeOldUI
            // moves them down when it shows the buttons.
            y = this.margin;


            ButtonLabel = new PictureBox();
            ButtonLabel.Image = S_Image.getImageWithName("buttonLabel", Tools.Tools.IsChineseSimple());
            ButtonLabel.Size = ButtonLabel.Image.Size;
            ButtonLabel.Location = new Point(leftMagrin, y);
            ButtonLabel.Click += new System.EventHandler(this.ButtonLabel_Click);

            CommandLabel = new PictureBox();
            CommandLabel.Image = S_Image.getImageWithName("commandLabel", Tools.Tools.IsChineseSimple());
            CommandLabel.Size = CommandLabel.Image.Size;
            // Right-aligned, mirroring ButtonLabel's left inset.
            CommandLabel.Location = new Point(this.Width - CommandLabel.Width - leftMagrin, y);
            CommandLabel.Click += new System.EventHandler(this.CommandLabel_Click);

            // Fills the height below the headers. With Height 600 and a 20 px tall header at y 27,
            // the height is 600-27-20-27 = 526 and the top is at 27+20+27 = 74.
            mappingsView.Size = new Size(this.Width, this.Height - CommandLabel.Location.Y - CommandLabel.Size.Height - this.margin);
            mappingsView.Location = new Point(0, ButtonLabel.Location.Y + ButtonLabel.Height + this.margin);
            mappingsView.Click += new System.EventHandler(this.MappingsView_Click);

            settingMappingPanel = new S_SettingMappingPanel();
            // A placeholder position; every row click recomputes it.
            settingMappingPanel.Location = new Point(SettingMappingPanelLeftMargin, 100);
            settingMappingPanel.Width = this.Width - SettingMappingPanelLeftMargin * 2;
            settingMappingPanel.m_frameLeft = 1;
            settingMappingPanel.m_frameBottom = 1;
            settingMappingPanel.m_frameRight = 1;
            settingMappingPanel.m_frameTop = 1;
            settingMappingPanel.Enabled = false;
            settingMappingPanel.Visible = false;
            // Called back when the user picks a command in the popup.
            settingMappingPanel.S_SettingMappingPanelDelegae = new S_SettingMappingPanel.S_SettingMappingPanelClickDelegae(S_SettingMappingPanelClickDelegae);




            this.Controls.Add(switchModeButton);
            this.Controls.Add(xinputModeButton);
            this.Controls.Add(dotted_line);
            this.Controls.Add(ButtonLabel);
            this.Controls.Add(CommandLabel);
            this.Controls.Add(mappingsView);
            this.Controls.Add(settingMappingPanel);
            // Keeps the popup drawn above the rows in mappingsView, which overlaps it.
            settingMappingPanel.BringToFront();


            // Only an SN30Plus on the older HID gets the Switch/Xinput mode row.
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus && HIDManage.isSN30PlusOldHid())
            {
                this.changeOldUI();

            }

        }


        /// <summary>
        /// Shows the mode row and pushes the headers and mappingsView below the dotted line.
        /// mappingsView's size is not changed, so its bottom moves down by the same amount.
        /// </summary>
        public void changeOldUI()
        {
            var y = this.margin;

            this.switchModeButton.Visible = true;
            this.xinputModeButton.Visible = true;
            this.dotted_line.Visible = true;

            y = dotted_line.Location.Y + margin;

            ButtonLabel.Location = new Point(leftMagrin, y);

            CommandLabel.Location = new Point(this.Width - CommandLabel.Width - leftMagrin, y);
            mappingsView.Location = new Point(0, ButtonLabel.Location.Y + ButtonLabel.Height + this.margin);

        }


        /// <summary>
        /// Rows are stacked by add, which counts only the rows actually created, so skipped
        /// mappings leave no gap. Tag keeps i, the index into the full Keymappings list. An empty
        /// list creates nothing and skips the refresh.
        /// </summary>
        public void InitKeyMappingsView()
        {
            int count = S_KeyMappings.Instance.Keymappings.Count;
            if (count == 0)
            {
                return;
            }
            int y = 0;
            int panelHeight = KeyMappings_Height;
            int margin = KeyMappings_Margin;
            var add = 0;
            for (int i = 0; i < count; i++)
            {
                S_KeyMappingPanel s_KeyMappingPanel = new S_KeyMappingPanel();
                S_KeyMapping mapping = S_KeyMappings.Instance.Keymappings[i];
                // On the Ultimate with an Xbox Wireless Controller, the Share row is not shown.
                if (AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER) && (mapping.Type == S_Const.S_ButtonKeyType.Share))
                {
                    continue;
                }
                // On Xcloud, or on an SN30Plus in J_M mode, every Home variant is omitted.
                if ((VIDPID.PID_Current == VIDPID.PID_Xcloud || (VIDPID.PID_Current == VIDPID.PID_SN30Plus && AdvancesUI.SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.GAMEPAD_J_M)) && (mapping.Type == S_Const.S_ButtonKeyType.Home || mapping.Type == S_Const.S_ButtonKeyType.switchHome || mapping.Type == S_Const.S_ButtonKeyType.XinputHome))
                {
                    continue;
                }
                if ((VIDPID.PID_Current == VIDPID.PID_Xcloud) && mapping.Type == S_Const.S_ButtonKeyType.Share)
                {
                    continue;
                }
                // The arcade stick keeps only the Share row.
                if ((VIDPID.PID_Current == VIDPID.PID_ArcadeStick) && mapping.Type != S_Const.S_ButtonKeyType.Share)
                {
                    continue;
                }
                // y stays 0, so the third visible row (add 2) sits at 2*30 = 60 within
                // mappingsView.
                s_KeyMappingPanel.Location = new Point(0, y + (panelHeight + margin) * add);
                s_KeyMappingPanel.Size = new Size(this.Width, panelHeight);

                s_KeyMappingPanel.m_S_KeyMappingPanelDelegates = S_KeyMappingPanel_Click;
                s_KeyMappingPanel.Tag = i;
                s_KeyMappingPanel.Click += new System.EventHandler(this.Panel_Click);
                s_KeyMappingPanel.m_KeyMapping = mapping;
                add++;
                mappingsView.Controls.Add(s_KeyMappingPanel);
            }

            this.RefreshKeyMappingsView();

        }


        /// <summary>
        /// Closes the popup. Before any row has been clicked, it has no selected row to deactivate.
        /// </summary>
        void hide()
        {
            settingMappingPanel.Visible = false;
            settingMappingPanel.Enabled = false;

            if (selectS_KeyMappingPanel != null)
            {
                selectS_KeyMappingPanel.cancelActivation();
            }
        }

        /// <summary>
        /// Rebinds each row to the matching mapping object in the shared list by Type, so rows pick
        /// up replaced lists such as after a mode switch. Row i can only correspond to a list index
        /// of i or more, because filtering only removes entries, so the search starts at j = i. If
        /// no type matches, the row keeps its old mapping and Tag.
        /// </summary>
        public void RefreshKeyMappingsView()
        {
            var count = S_KeyMappings.Instance.Keymappings.Count;
            var mappingsViewC = mappingsView.Controls.Count;
            for (int i = 0; i < mappingsViewC; i++)
            {
                S_KeyMappingPanel s_KeyMappingPanel = (S_KeyMappingPanel)mappingsView.Controls[i];
                for (int j = i; j < count; j++)
                {
                    var mapping = S_KeyMappings.Instance.Keymappings[j];
                    if (s_KeyMappingPanel.m_KeyMapping.Type == mapping.Type)
                    {
                        s_KeyMappingPanel.m_KeyMapping = mapping;
                        s_KeyMappingPanel.Tag = j;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Registered on Load in the singleton's ListsDelegate. It rebinds the rows, then updates
        /// the mask overlay.
        /// </summary>
        void RefreshMappingUI()
        {
            this.RefreshKeyMappingsView();

            autoShowMask();
        }

        void MappingsView_Click(object sender, EventArgs e)
        {
            this.hide();
        }

        void CommandLabel_Click(object sender, EventArgs e)
        {
            this.hide();
        }

        void ButtonLabel_Click(object sender, EventArgs e)
        {
            this.hide();
        }

        void Dotted_line_Click(object sender, EventArgs e)
        {
            this.hide();
        }

        void Panel_Click(object sender, EventArgs e)
        {
            this.hide();
        }

        /// <summary>
        /// Swaps the focus images, stores the Xinput mappings and loads the Switch ones. It does
        /// nothing if Switch is already active.
        /// </summary>
        void SwitchModeButton_Click(object sender, EventArgs e)
        {
            if (currentControllerMode == S_Const.E_ControllerMode.Switch)
            {
                return;
            }
            switchModeButton.Image = S_Image.getImageWithName("switch_mode_focus", Tools.Tools.IsChineseSimple());
            xinputModeButton.Image = S_Image.getImageWithName("x_input_mode", Tools.Tools.IsChineseSimple());
            loadSwitchMappingsData();
            this.hide();
        }

        void XinputModeButton_Click(object sender, EventArgs e)
        {
            if (currentControllerMode == S_Const.E_ControllerMode.Xinput)
            {
                return;
            }
            switchModeButton.Image = S_Image.getImageWithName("switch_mode", Tools.Tools.IsChineseSimple());
            xinputModeButton.Image = S_Image.getImageWithName("x_input_mode_focus", Tools.Tools.IsChineseSimple());

            loadXinputMappingsData();
            this.hide();
        }

        private S_KeyMappingPanel selectS_KeyMappingPanel;

        /// <summary>
        /// Builds the allow bitmask of E_LayoutHide flags that tells settingMappingPanel.update
        /// which choices to hide or extend, then places the popup under the clicked row and toggles
        /// it. tag is treated as an index into the full list, and the blocks below subtract rows
        /// that InitKeyMappingsView skipped. A null mapping does nothing.
        /// </summary>
        void S_KeyMappingPanel_Click(int tag, S_KeyMapping KeyMapping, S_KeyMappingPanel panel)
        {
            if (KeyMapping == null)
            {
                return;
            }
            var y = 0;
            int allow = 0;
            if (KeyMapping.Type != S_Const.S_ButtonKeyType.Share)
            {
                // Non-Share rows hide the screenshot and turbo choices. In Xinput mode, L2 also
                // hides R2 and R2 also hides L2.
                allow = (int)(S_Const.E_LayoutHide.HideScreenshot | S_Const.E_LayoutHide.HideTurbo);
                if (S_KeyMappings.Instance.ControllerMode == S_Const.E_ControllerMode.Xinput)
                {
                    if (KeyMapping.Type == S_Const.S_ButtonKeyType.L2)
                    {
                        allow |= (int)S_Const.E_LayoutHide.HideR2;
                    }
                    if (KeyMapping.Type == S_Const.S_ButtonKeyType.R2)
                    {
                        allow |= (int)S_Const.E_LayoutHide.HideL2;
                    }
                }
                if ((AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER)))
                {
                    if (KeyMapping.Type == S_Const.S_ButtonKeyType.Home)
                    {
                        // The Home row on an Ultimate with an Xbox Wireless Controller discards
                        // the earlier flags and keeps only Extend_Right.
                        allow = 0;
                        allow |= (int)S_Const.E_LayoutHide.Extend_Right;
                    }
                }
                if ((VIDPID.PID_Current == VIDPID.PID_USB_Ultimate) && AdvancesUI.UltmateAdvanceUI.Instance.isUSBPlatform(AdvancesUI.UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS))
                {

                }

            }
            else
            {

                // For the Share row, allow starts at 0 unless Xinput is active, and each device
                // condition below adds Extend_Right.
                if (S_KeyMappings.Instance.ControllerMode == S_Const.E_ControllerMode.Xinput)
                {
                    allow = (int)S_Const.E_LayoutHide.HideScreenshot;
                }

                if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
                {
                    allow |= (int)S_Const.E_LayoutHide.Extend_Right;
                }

                if (!HIDManage.isSN30PlusOldHid() && AdvancesUI.SN30PlusAdvanceUI.Instance.platform != Advances.GAMEPAD_MODE.GAMEPAD_MODE_STANDARD)
                {
                    allow |= (int)S_Const.E_LayoutHide.Extend_Right;
                }
                if ((VIDPID.PID_Current == VIDPID.PID_USB_Ultimate) && AdvancesUI.UltmateAdvanceUI.Instance.isUSBPlatform(AdvancesUI.UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS))
                {
                    allow |= (int)S_Const.E_LayoutHide.Extend_Right;
                }


            }

            settingMappingPanel.KeyMapping = KeyMapping;
            settingMappingPanel.update(allow);

            // The row's top within the control plus one row height, so the popup opens just below
            // the row. With tag 3 and mappingsView at y 74, y = 90+74+20 = 184.
            y = (KeyMappings_Height + KeyMappings_Margin) * tag + mappingsView.Location.Y + KeyMappings_Height;

            if (AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
            {
                var newTag = tag;
                // The tag-- and tag++ pair leaves tag unchanged; only newTag drops by one for rows
                // after the hidden Share row. With tag 9 and mappingsView at 74, y = 30*8+74+20 =
                // 334.
                if (tag >= 7)
                {
                    tag--;
                    newTag = tag;
                    tag++;
                }
                y = (KeyMappings_Height + KeyMappings_Margin) * newTag + mappingsView.Location.Y + KeyMappings_Height;
            }
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud || (VIDPID.PID_Current == VIDPID.PID_SN30Plus && AdvancesUI.SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.GAMEPAD_J_M))
            {
                var newTag = tag;
                // Rows from index 14 on move up one to account for the omitted Home entries.
                if (tag >= 14)
                {
                    tag--;
                    newTag = tag;
                    tag++;
                }
                y = (KeyMappings_Height + KeyMappings_Margin) * newTag + mappingsView.Location.Y + KeyMappings_Height;
            }
            // For Xcloud this block moves the row of the block above (Home skipped) up by one more
            // row for the skipped Share.
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
            {
                var newTag = tag;
                if (tag >= 7)
                {
                    tag--;
                    newTag = tag;
                    tag++;
                }
                // newTag - tag is -1 when tag is 7 or more, so y drops by 30. Xcloud tag 15 gives
                // 514 from the block above and 484 here.
                y += (KeyMappings_Height + KeyMappings_Margin) * (newTag - tag);
            }
            // The arcade stick shows only its Share row, so the popup always goes under the first
            // row.
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {
                var newTag = 0;

                y = (KeyMappings_Height + KeyMappings_Margin) * newTag + mappingsView.Location.Y + KeyMappings_Height;
            }

            // If the popup plus a 20 px gap would pass the bottom, it is moved so its bottom meets
            // the row's top. With Height 600, a 200 px panel and y 400: 620 > 600, so y =
            // 400-20-200 = 180.
            if (y + settingMappingPanel.Height + 20 > this.Height)
            {
                y = y - KeyMappings_Height - settingMappingPanel.Height;
            }

            settingMappingPanel.Location = new Point(SettingMappingPanelLeftMargin, y);
            // S_SettingMappingPanelClickDelegae gets this index back and uses it to choose which
            // list entry to change.
            settingMappingPanel.clickTag = tag;
            // Visibility is toggled regardless of which row was clicked, so a row click while the
            // popup is open closes it. The clicked row still becomes the selected one.
            settingMappingPanel.Visible = !settingMappingPanel.Visible;
            settingMappingPanel.Enabled = !settingMappingPanel.Enabled;


            if (!settingMappingPanel.Visible)
            {
                hide();
                panel.cancelActivation();
            }
            selectS_KeyMappingPanel = panel;
        }

        /// <summary>
        /// clickTag comes from clickTag set in S_KeyMappingPanel_Click and indexes the full list.
        /// The chosen mapping's Type becomes that entry's Mapping, and RefreshUI propagates the
        /// change.
        /// </summary>
        void S_SettingMappingPanelClickDelegae(S_KeyMapping clickKeyMapping, int clickTag)
        {
            this.hide();
            S_KeyMappings.Instance.Keymappings[clickTag].Mapping = clickKeyMapping.Type;
            S_KeyMappings.Instance.RefreshUI();
        }


        /// <summary>
        /// The Xinput list is saved before the shared list is replaced; reversing these would store
        /// Switch data as Xinput. The local and shared modes are both updated before RefreshUI.
        /// </summary>
        void loadSwitchMappingsData()
        {
            S_KeyMappingsTools.saveXinputModeKeyMappings(S_KeyMappings.Instance);
            S_KeyMappings.Instance.Keymappings = S_KeyMappingsTools.getSwitchModeS_KeyMappings();
            this.currentControllerMode = S_Const.E_ControllerMode.Switch;
            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.Switch;
            S_KeyMappings.Instance.RefreshUI();
        }

        void loadXinputMappingsData()
        {
            S_KeyMappingsTools.saveSwitchModeKeyMappings(S_KeyMappings.Instance);
            S_KeyMappings.Instance.Keymappings = S_KeyMappingsTools.getXinputModeS_KeyMappings();
            this.currentControllerMode = S_Const.E_ControllerMode.Xinput;
            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.Xinput;
            S_KeyMappings.Instance.RefreshUI();
        }

        /// <summary>
        /// Builds the controls, then the rows inside mappingsView, and only then subscribes to
        /// refreshes, which touch those rows.
        /// </summary>
        private void ControllerButtonCustomizeDetailsView_Load(object sender, EventArgs e)
        {
            this.initModeButton();
            this.InitKeyMappingsView();
            S_KeyMappings.Instance.ListsDelegate.Add(this.RefreshMappingUI);
        }

        private PictureBox dotted_line;
        private PictureBox ButtonLabel;
        private PictureBox CommandLabel;
        private OpaqueCommand cmd;

        /// <summary>
        /// The mask exists only on the USB Ultimate and is created at most once; elsewhere cmd
        /// stays null and showMask and hideMask do nothing.
        /// </summary>
        void initMaskPanel()
        {
            if (VIDPID.PID_Current != VIDPID.PID_USB_Ultimate)
            {
                return;
            }
            if (cmd != null)
            {
                return;
            }
            cmd = new OpaqueCommand();
        }

        /// <summary>
        /// Dims the control with an opaque layer while cur_record_index is 0, and removes the layer
        /// for any other index.
        /// </summary>
        void autoShowMask()
        {
            if (cmd == null)
            {
                initMaskPanel();
            }
            if (Advances.UltmateAdvance.Instance.read_info_record_t.cur_record_index == 0)
            {
                showMask();
                return;
            }
            hideMask();
        }

        void showMask()
        {
            if (cmd == null)
            {
                return;
            }
            cmd.ShowOpaqueLayer(this, 125, true);
        }

        void hideMask()
        {
            if (cmd == null)
            {
                return;
            }
            cmd.HideOpaqueLayer();
        }

        /// <summary>
        /// Disposes the designer components container when the control is disposed explicitly, then
        /// defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ControllerButtonCustomizeDetailsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ControllerButtonCustomizeDetailsView";
            this.Load += new System.EventHandler(this.ControllerButtonCustomizeDetailsView_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
