/*
 * A drop-down list of controller profiles, rebuilt through S_File each time it becomes visible.
 * RefreshUI stacks fixed 50 px action rows (new, load, default) above one row per saved profile
 * name, or four fixed record rows when the current device is the USB Ultimate. autoHeight then
 * sizes the control and sets up wheel scrolling and a thumb panel. A global mouse hook closes the
 * list on a left click outside it, and most actions hide it through hide or VisibleFalse, which
 * also notify the parent MainFunctionView's menu bar. Profile clicks load an ini file or switch
 * records, then refresh the parent's detail views through RefreshAllUI.
 */
using Advance.Advances;
using Advance.AdvancesUI;
using Advance.Data;
using Advance.Hid;
using Advance.PanelView;
using Advance.Strings;
using Advance.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Advance.View
{
    /// <summary>
    /// Parent must be a MainFunctionView: hide, createProfile, RefreshAllUI and the click handlers
    /// cast Parent to it and use its menu bar and detail views.
    /// </summary>
    public class ProFileView : UserControl
    {
        /// <summary>
        /// Thumb panel drawn over the rows when more than six profile names were loaded;
        /// initScrollbar creates it and the wheel handler moves it.
        /// </summary>
        Panel scrollbar;
        /// <summary>
        /// Names reloaded on each show; a name's index here is the Tag of its row, which
        /// ProfileName_Click uses to look the name up.
        /// </summary>
        List<string> profileNames;

        MouseHook mh;

        /// <summary>
        /// Current wheel position in pixels, moved in steps of 50 (one row) and kept between
        /// VerticalScroll.Minimum and Maximum.
        /// </summary>
        int scrollOffset = 0;
        /// <summary>
        /// Height of every row; all stacking and sizing in this control is in multiples of it.
        /// </summary>
        int m_Height = 50;

        public ProFileView()
        {
            // No scaling, so the fixed pixel sizes used below stay aligned with the row height.
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = S_Const.b_ControllerButtonCustomizeBackground;
            this.VisibleChanged += ProFileView_VisibleChanged;

            this.MouseWheel += ProFileView_MouseWheel;
            // autoHeight overwrites Maximum every time the rows are rebuilt.
            this.VerticalScroll.Maximum = 400;
            this.VerticalScroll.Minimum = 0;
            this.VerticalScroll.Enabled = true;

            // The hook is installed once, at construction, and stays active; its click handler
            // ignores clicks while the list is hidden.
            initMH();
        }

        private void initMH()
        {
            mh = new MouseHook();
            mh.SetHook();

            mh.MouseClickEvent += Mh_MouseClickEvent;
        }

        private void Mh_MouseClickEvent(object sender,MouseEventArgs e)
        {
            if (!Visible)
            {
                return;
            }

            // Only left clicks can close the list; e.X and e.Y are compared with screen
            // coordinates in isHide.
            if (e.Button == MouseButtons.Left)
            {
                isHide(e.X, e.Y);
            }
        }

        private void isHide(int x, int y)
        {
            // Screen position of the control's top-left corner, in the same space as the hooked
            // click coordinates.
            Point position = this.PointToScreen(new Point(0, 0));

            // A click closes the list unless it falls strictly inside the control extended 88 px
            // upward; a point exactly on an edge also closes it. Example: at screen (100, 200)
            // with size 300×450, x must be 101–399 and y 113–649 to keep it open.
            if(x <= position.X || x >= (position.X + this.Width) || y <= (position.Y - 88) || y >= (position.Y +Size.Height))
            {
                hide();
            }

        }

        private void hide()
        {
            // Setting Visible false raises VisibleChanged, which resets the scroll position; the
            // parent's menu bar is then told the list closed.
            this.Visible = false;
            ((MainFunctionView)this.Parent).m_MenuBar.setcloseProfile();
        }

        private void ProFileView_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Re-reading on every show keeps the rows and their Tag indexes in step with the
                // files present at that moment.
                profileNames = S_File.S_File_LoadFile(S_File.getGamePadTypePath());
                // RefreshUI must build the rows first, because setSelectProfile searches the rows
                // it creates.
                RefreshUI();
                setSelectProfile();
            }
            else 
            {
                // Back to the top, so the next show starts at the first row.
                this.AutoScrollPosition = new Point(0, 0);
            }
            
        }

        private void ProFileView_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!Visible)
            {
                return;
            }

            // Only the sign of Delta matters: any upward wheel movement scrolls one 50 px row up,
            // and any other movement scrolls one row down.
            if (e.Delta > 0)
            {
                scrollOffset -= 50;
            }
            else
            {
                scrollOffset += 50;
            }

            // Clamping must happen before Value is assigned, since a ScrollBar value outside
            // Minimum..Maximum throws. Outside USB Ultimate mode, six or fewer profiles give a
            // Maximum of 0, so the offset stays 0.
            if (scrollOffset < VerticalScroll.Minimum)
            {
                scrollOffset = VerticalScroll.Minimum;
            }
            if (scrollOffset > VerticalScroll.Maximum)
            {
                scrollOffset = VerticalScroll.Maximum;
            }

            VerticalScroll.Value = scrollOffset;

            AutoScrollPosition = new Point(0, scrollOffset);

            if (scrollbar != null)
            {
                // When the scrollbar is shown the panel is 450 px tall (9 rows × 50), so Maximum +
                // 450 is the full content height. Example: 10 profiles give 650 px of content and
                // Maximum 200. At scrollOffset 200 the thumb top is 200/650×450 = 138, and its 311 px
                // height ends it at the panel bottom.
                int offset_max = VerticalScroll.Maximum + 450;

                int top = (int)(scrollOffset * 1.0f / offset_max * 450);

                scrollbar.Location = new Point(scrollbar.Location.X, top);
            }
        }

        private void initcreateProFile()
        {
            // The first row sits at y 0 and is created with type 0; the later builders position
            // themselves below it. Click is wired on both the row and its label, because clicking
            // the label does not raise the row's Click.
            ProFileDetailsView proFileDetailsView = new ProFileDetailsView(0, this.Width, m_Height);
            proFileDetailsView.Size = new Size(Width, m_Height);
            proFileDetailsView.Location = new Point(0, 0);
            proFileDetailsView.Click += CreateProFile_Click;
            proFileDetailsView.profileName.Click += CreateProFile_Click;
            Controls.Add(proFileDetailsView);
        }

        private void initOpenFile()
        {
            // Places the row one row below the last control. Controls must already hold a row, or
            // indexing Controls[Count - 1] throws.
            int top = Controls[Controls.Count - 1].Location.Y + m_Height;
            ProFileDetailsView proFileDetailsView = new ProFileDetailsView(2, this.Width, m_Height);
            proFileDetailsView.Size = new Size(Width, m_Height);
            proFileDetailsView.Location = new Point(0, top);
            proFileDetailsView.profileName.Text = "Open Profile Folder";
            proFileDetailsView.Click += OpenFile_Click;
            proFileDetailsView.profileName.Click += OpenFile_Click;
            Controls.Add(proFileDetailsView);
        }

        private void loadProfile()
        {
            // Same stacking rule as initOpenFile: at least one row must already be present.
            int top = Controls[Controls.Count - 1].Location.Y + m_Height;
            ProFileDetailsView proFileDetailsView = new ProFileDetailsView(3, this.Width, m_Height);
            proFileDetailsView.Size = new Size(Width, m_Height);
            proFileDetailsView.Location = new Point(0, top);
            proFileDetailsView.profileName.Text = S_Strings.getLoadProfile();
            proFileDetailsView.Click += loadProfile_Click;
            proFileDetailsView.profileName.Click += loadProfile_Click;
            Controls.Add(proFileDetailsView);
        }

        private void RefreshUI()
        {
            // Every row, and any thumb panel, is removed before rebuilding.
            Controls.Clear();
            
            int outOfIndex = 0;
            // Non-Ultimate devices get three fixed rows at y 0, 50 and 100, then one row per name
            // from y 150; outOfIndex tells autoHeight how many fixed rows to add to the height.
            if (VIDPID.PID_Current != VIDPID.PID_USB_Ultimate)
            {
                initcreateProFile();
                loadProfile();
                loadDefaultProfile();
                outOfIndex = 3;
                initProFileNameView();
                autoHeight(outOfIndex, false);
            }
            else 
            {
                // USB Ultimate shows four fixed record rows at y 0 to 150 and no name rows, and
                // autoHeight sizes for those four only.
                initUSBUltimateProFileNameView();

                outOfIndex = 4;
                autoHeight(outOfIndex,true);
            }
            
        }

        private void loadDefaultProfile()
        {
            // Placed below the load row; its delete, rename and share icons are disabled and
            // hidden.
            int top = Controls[Controls.Count - 1].Location.Y + m_Height;
            ProFileDetailsView proFileDetailsView = new ProFileDetailsView(1, this.Width, m_Height);
            proFileDetailsView.Size = new Size(Width, m_Height);
            proFileDetailsView.Location = new Point(0, top);
            proFileDetailsView.profileName.Text = S_AdvanceName.S_AdvanceDefaultNameNOINI;
            proFileDetailsView.deleteProFilePictureBox.Enabled = false;
            proFileDetailsView.deleteProFilePictureBox.Visible = false;
            proFileDetailsView.renameProFilePictureBox.Enabled = false;
            proFileDetailsView.renameProFilePictureBox.Visible = false;
            proFileDetailsView.shareProFilePictureBox.Enabled = false;
            proFileDetailsView.shareProFilePictureBox.Visible = false;
            // Wired to the loadDefaultProfile overload with the event-handler signature, not to
            // this builder.
            proFileDetailsView.Click += loadDefaultProfile;
            proFileDetailsView.profileName.Click += loadDefaultProfile;
            Controls.Add(proFileDetailsView);
        }

        private void initProFileNameView()
        {
            // Example: names ["A", "B"] after the three fixed rows give rows at y 150 and 200 with
            // Tags 0 and 1.
            for (int i = 0; i < profileNames.Count; i++)
            {
                int top = 0;
                if (Controls.Count != 0)
                {
                    top = Controls[Controls.Count - 1].Location.Y + m_Height;
                }

                ProFileDetailsView proFileDetailsView = new ProFileDetailsView(1, this.Width, m_Height);
                proFileDetailsView.Size = new Size(Width, m_Height);
                proFileDetailsView.Location = new Point(0, top);
                proFileDetailsView.profileName.Text = profileNames[i];
                // A saved profile carrying the default name gets its icons hidden, the same as the
                // fixed default row.
                if (proFileDetailsView.profileName.Text.Equals(S_AdvanceName.S_AdvanceDefaultNameNOINI))
                {
                    proFileDetailsView.deleteProFilePictureBox.Enabled = false;
                    proFileDetailsView.deleteProFilePictureBox.Visible = false;
                    proFileDetailsView.renameProFilePictureBox.Enabled = false;
                    proFileDetailsView.renameProFilePictureBox.Visible = false;
                    proFileDetailsView.shareProFilePictureBox.Enabled = false;
                    proFileDetailsView.shareProFilePictureBox.Visible = false;
                }
                proFileDetailsView.Click += ProfileName_Click;
                proFileDetailsView.profileName.Click += ProfileName_Click;
                // Tag is set on both the row and its label, since either one can be the sender of
                // ProfileName_Click.
                proFileDetailsView.Tag = i;
                proFileDetailsView.profileName.Tag = i;
                Controls.Add(proFileDetailsView);
            }
        }

        private void initUSBUltimateProFileNameView()
        {
            // Four record rows, created with types 4 to 7 and Tags 0 to 3.
            for (int i = 0; i < 4; i++)
            {
                int top = 0;
                if (Controls.Count != 0)
                {
                    top = Controls[Controls.Count - 1].Location.Y + m_Height;
                }

                ProFileDetailsView proFileDetailsView = new ProFileDetailsView(4 + i, this.Width, m_Height);
                proFileDetailsView.Tag = i;
                proFileDetailsView.Size = new Size(Width, m_Height);
                proFileDetailsView.Location = new Point(0, top);

                // Row 0 gets no click handler, so only records 1 to 3 can be picked from this
                // list.
                if (i != 0)
                {
                    proFileDetailsView.Click += USBUltimate_Click;
                    proFileDetailsView.profileName.Click += USBUltimate_Click;
                }
                proFileDetailsView.Tag = i;
                proFileDetailsView.profileName.Tag = i;
                Controls.Add(proFileDetailsView);
            }
        }

        private void autoHeight(int outofIndex,bool isUSBUltimate) 
        {
            // The visible rows are the fixed rows plus at most six name rows; USB Ultimate shows
            // only its fixed rows.
            int len = profileNames.Count;
            bool isUseScollbar = false;
            if (profileNames.Count > 6)
            {
                len = 6;
                isUseScollbar = true;
            }

            if (isUSBUltimate) 
            {
                len = 0;
            }

            this.Size = new Size(Width, (len + outofIndex) * m_Height);

            // Content height counts every name, and Maximum is the hidden part. Example: 10 names
            // and 3 fixed rows give size 450, content 650 and Maximum 200; with 4 names both
            // heights are 350 and Maximum is 0.
            int temp_height = (profileNames.Count + outofIndex) * m_Height;

            this.VerticalScroll.Maximum = temp_height - Size.Height;

            if (isUseScollbar)
            {
                // Thumb height is the visible share of the content scaled to the panel:
                // 450/650×450 = 311 px for ten names.
                int rect_height = (int)(Size.Height * 1.0f / temp_height * Size.Height);
                initScrollbar(rect_height);
            }
        }

        private void VisibleFalse()
        {
            this.Visible = false;
            ((MainFunctionView)this.Parent).m_MenuBar.setcloseProfile();
        }

        private void initScrollbar(int height)
        {
            // 3 px wide, 1 px in from the right edge, starting at the top; BringToFront draws it
            // over the rows.
            int scrollbarWidth = 3;
            scrollbar = new Panel();
            scrollbar.BackColor = Color.FromArgb(255, 153, 153, 153);
            scrollbar.Location = new Point(this.Width - scrollbarWidth - 1, 0);
            scrollbar.Size = new Size(scrollbarWidth, height);
            Controls.Add(scrollbar);
            scrollbar.BringToFront();
        }

        private void OpenFile_Click(object sender, EventArgs e)
        {
            System.Console.WriteLine("OpenFile_Click");
            // Opens Explorer on the Config folder beside the executable; the list stays open.
            string configFolder = System.Windows.Forms.Application.StartupPath + "\\Config";
            System.Diagnostics.Process.Start("explorer.exe", configFolder);
        }

        private void CreateProFile_Click(object sender, EventArgs e)
        {
            Console.WriteLine("CreateProFile_Click");
            // The click path passes false, so no sync follows a successful create.
            createProfile(false);
        }

        public void createProfile(bool isSysn) 
        {
            S_ProFileFileDialogbox sP = new S_ProFileFileDialogbox();
            sP.StartPosition = FormStartPosition.Manual;
            MainFunctionView mainFunctionView = (MainFunctionView)Parent;
            // The dialog's name box starts with the profile name shown in the parent's menu bar.
            sP.profileNmae.Text = mainFunctionView.m_MenuBar.profileNameLabel.Text;
            // The list is hidden before the modal dialog opens.
            hide();

            // The dialog is placed at a fixed offset of (158, 295) from the top-left of the
            // foreground window's rectangle.
            System.IntPtr hwnd = Tools.Tools.GetForegroundWindow();
            Tools.Tools.RECT rect=new Tools.Tools.RECT();
            Tools.Tools.GetWindowRect(hwnd, ref rect);
            int screenX = rect.Left;
            int screenY = rect.Top;
            sP.Location = new Point(screenX+158, screenY + 174 + 88 + 33);
            sP.Text = S_Strings.getAppName();
            sP.ShowDialog();

            // On OK the list is closed again through VisibleFalse, and when isSysn is set the
            // parent's settings bar is asked to sync; any other result ends the method here.
            if (sP.DialogResult == DialogResult.OK)
            {
                VisibleFalse();
                if (isSysn) 
                {
                    mainFunctionView.s_SettingBarView1.syncIng();
                }
            }
        }

        /// <summary>
        /// Resets to the default mapping. Only SN30Plus, Xcloud and the arcade stick have their
        /// config cleared; every device gets its define view reset and the panel closed.
        /// </summary>
        private void loadDefaultProfile(object sender, EventArgs e)
        {
            // An SN30Plus that is not an old HID device has its per-platform config cleared and
            // re-read before the refresh. Old HID devices only get an empty configure and no
            // refresh here.
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                if (!HIDManage.isSN30PlusOldHid())
                {
                    SN30PlusAdvanceUI.Instance.clearConfigWithPlatform(SN30PlusAdvanceUI.Instance.platform);
                    SN30PlusAdvanceUI.Instance.readInfo_recordData();
                    RefreshAllUI();
                }
                else 
                {
                    AdvanceConfigure.setEmptyConfigure();
                }
            }

            if (VIDPID.PID_Current ==VIDPID.PID_Xcloud) 
            {
                XcloudAdvanceUI.Instance.clearConfig();
                XcloudAdvanceUI.Instance.PrepareRefreshUI();
                RefreshAllUI();
            }
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {
                ArcadeStickAdvanceUI.Instance.clearAllConfig();
                ArcadeStickAdvanceUI.Instance.PrepareRefreshUI();
                RefreshAllUI();
            }

            MainFunctionView mainFunctionView = (MainFunctionView)Parent;
            if (mainFunctionView.defineDetailsView!= null)
            {
                mainFunctionView.defineDetailsView.ResetUI();
            }

            VisibleFalse();
        }

        private void ProfileName_Click(object sender, EventArgs e)
        {
            // Tag is the profileNames index set in initProFileNameView; both the list and the rows
            // are rebuilt together on each show, so the index matches.
            int index = (int)((System.Windows.Forms.Control)sender).Tag;
            string name = profileNames[index];
            // Example: the name "Race" gives <gamepad folder>/Race.ini.
            string path = S_File.getGamePadTypePath() + "/" + name + ".ini";

            MainFunctionView mainFunctionView = (MainFunctionView)Parent;
            bool isShowSticks = false;
            bool isShowTrigger = false;
            // The sticks and trigger detail views are hidden while the config is read and
            // refreshed. Only those that were visible are shown again afterwards, the same way
            // RefreshAllUI does.
            if (mainFunctionView.sticksDetailsView != null && mainFunctionView.sticksDetailsView.Visible)
            {
                mainFunctionView.sticksDetailsView.Visible = false;
                isShowSticks = true;
            }
            if (mainFunctionView.triggerDetailsView != null && mainFunctionView.triggerDetailsView.Visible)
            {
                mainFunctionView.triggerDetailsView.Visible = false;
                isShowTrigger = true;
            }

            S_INI.readConfigANDRefreshUI(path);
            AdvanceConfigureUI.AdvanceConfigureUIRefresh();

            if (isShowSticks)
            {
                mainFunctionView.sticksDetailsView.Visible = true;
            }
            if (isShowTrigger)
            {
                mainFunctionView.triggerDetailsView.Visible = true;
            }

            if (mainFunctionView.defineDetailsView != null)
            {
                mainFunctionView.defineDetailsView.ResetUI();
            }

            VisibleFalse();
        }

        private void loadProfile_Click(object sender, EventArgs e)
        {
            // The list closes before the file dialog opens.
            hide();
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Title = S_Strings.getPleaseselectaProfile();
            openFileDialog.Filter = S_Strings.getConfigurationFile() + "(*.ini)|*.ini";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Multiselect is allowed, but only FileName, the first selected file, is imported.
                string path = openFileDialog.FileName;
                string fileName = Path.GetFileNameWithoutExtension(path);
                // The file is copied into the gamepad folder under its own base name. If a file
                // already exists there, the import stops with an error and nothing is copied.
                string tempPath = S_File.getGamePadTypePath() + "/" + fileName + ".ini";
                if (S_File.S_File_FileNameExists(tempPath))
                {
                    Errors.Error(tempPath + S_Strings.getExists());
                    return;
                }

                string pid_str = "";
                // The file's PID must parse and equal the connected device's PID; a value that is
                // not a number throws into the catch below, which reports its message.
                if (S_INI.readConfigPID(ref pid_str, path))
                {
                    try
                    {
                        int pid = int.Parse(pid_str);
                        if (pid == VIDPID.PID_Current)
                        {
                            // SN30Plus files must also carry a platform equal to the device's
                            // current platform; only then are they copied and loaded.
                            if (pid == VIDPID.PID_SN30Plus)
                            {
                                string platform_str = "";
                                if (S_INI.readConfigPlatform(ref platform_str, path))
                                {
                                    if (int.Parse(platform_str) == (int)SN30PlusAdvanceUI.Instance.platform)
                                    {
                                        File.Copy(path, tempPath);
                                        S_INI.readConfigANDRefreshUI(tempPath);
                                    }
                                    else
                                    {
                                        Errors.Error(S_Strings.getLoadedfiledoesnotmatchusage());
                                    }
                                }
                                else
                                {
                                    Errors.Error(S_Strings.getLoadedfiledoesnotmatchusage());
                                }
                            }

                            // Xcloud and the arcade stick only read the file here; the UI
                            // refresh comes from AdvanceConfigureUIRefresh below.
                            if (pid == VIDPID.PID_Xcloud || pid == VIDPID.PID_ArcadeStick)
                            {
                                File.Copy(path, tempPath);
                                S_INI.readConfig(tempPath);
                            }
                            // Runs for any matching PID, including devices that copy nothing
                            // above.
                            RefreshAllUI();
                        }
                        else
                        {
                            Errors.Error(S_Strings.getLoadedfiledoesnotmatchusage());
                        }
                    }
                    catch (Exception err)
                    {
                        // Parse failures and File.Copy errors end here as an error message.
                        Errors.Error(err.Message);
                    }
                }
                else
                {
                    Errors.Error(S_Strings.getLoadedfiledoesnotmatchusage());
                }
            }
        }

        private String AutoCreateProfileName(string name)
        {
            // Returns name if <name>.ini is free, or else the first name+n, counting n up from 1,
            // whose file is free. Example: if Game.ini and Game1.ini exist but Game2.ini does not,
            // it returns "Game2".
            string tempName = name;
            string returnName = name;
            string tempPath = S_File.getGamePadTypePath() + "/" + tempName + ".ini";
            int nameIndex = 1;
            while (true)
            {
                if (!S_File.S_File_FileNameExists(tempPath))
                {
                    break;
                }

                tempName = name + nameIndex + ".ini";
                tempPath = S_File.getGamePadTypePath() + "/" + tempName;
                returnName = name + nameIndex;
                nameIndex++;
            }

            return returnName;
        }

        /// <summary>
        /// Order matters: the current slot's config is saved before the adapter switches. The new
        /// slot's record is then read and its index stored before PrepareRefreshUI runs with
        /// isChangeProfileing raised.
        /// </summary>
        private void USBUltimate_Click(object sender, EventArgs e)
        {
            // Tag is 1 to 3 here, since row 0 has no handler.
            int index = (int)((System.Windows.Forms.Control)sender).Tag;
            UltmateAdvanceUI.Instance.saveCurrentPlatformConfig();
            UltmateAdvanceUI.Instance.isChangeProfileing = true;
            UltmateAdvanceUI.Instance.changeUSBUltimateindex((byte)index);
            UltmateAdvance.Instance.readAdvance(null);
            UltmateAdvance.Instance.read_info_record_t.cur_record_index = (byte)index;
            UltmateAdvanceUI.Instance.PrepareRefreshUI();
            UltmateAdvanceUI.Instance.isChangeProfileing = false;
            VisibleFalse();

            // After the device state is switched and the list closed, the shared views and the
            // palette are refreshed to the new record.
            RefreshAllUI();

            S_Palette.Instance.RefresRGBUI();
            S_Palette.Instance.RefreshReadUI();
        }

        public void RefreshAllUI()
        {
            // Called by this list's load paths after the device state changes.
            MainFunctionView mainFunctionView = (MainFunctionView)Parent;
            bool isShowSticks = false;
            bool isShowTrigger = false;
            if (mainFunctionView.sticksDetailsView != null && mainFunctionView.sticksDetailsView.Visible)
            {
                mainFunctionView.sticksDetailsView.Visible = false;
                isShowSticks = true;
            }
            if (mainFunctionView.triggerDetailsView != null && mainFunctionView.triggerDetailsView.Visible)
            {
                mainFunctionView.triggerDetailsView.Visible = false;
                isShowTrigger = true;
            }

            // Detail views hidden during the refresh are restored only if they were visible before
            // it.
            AdvanceConfigureUI.AdvanceConfigureUIRefresh();

            if (isShowSticks)
            {
                mainFunctionView.sticksDetailsView.Visible = true;
            }
            if (isShowTrigger)
            {
                mainFunctionView.triggerDetailsView.Visible = true;
            }

            if (mainFunctionView.defineDetailsView != null)
            {
                // The define view is reset last, after the refresh.
                mainFunctionView.defineDetailsView.ResetUI();
            }
        }

        private void setSelectProfile()
        {
            // In USB Ultimate mode, the row whose Tag equals the device's current record index is
            // marked; record 2 marks the third row.
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                for (int i = 0; i < Controls.Count; i++)
                {
                    Control control = Controls[i];
                    // The exact type check skips the thumb panel, which is a plain Panel.
                    if (control.GetType() == typeof(ProFileDetailsView))
                    {
                        ProFileDetailsView proFileDetailsView = (ProFileDetailsView)control;
                        byte currentRecordIndex = UltmateAdvance.Instance.read_info_record_t.cur_record_index;
                        if ((int)proFileDetailsView.Tag == (int)currentRecordIndex)
                        {
                            proFileDetailsView.setProFileSelectState(true);
                        }
                    }
                }
            }
            else
            {
                // Otherwise every row whose text equals the current file name is marked, so the
                // fixed default row and a saved profile with the default name can both be marked.
                string s = S_AdvanceName.getFile_name_String();
                for (int i = 0; i < Controls.Count; i++)
                {
                    Control control = Controls[i];
                    if (control.GetType() == typeof(ProFileDetailsView))
                    {
                        ProFileDetailsView proFileDetailsView = (ProFileDetailsView)control;
                        if (proFileDetailsView.profileName.Text.Equals(s))
                        {
                            proFileDetailsView.setProFileSelectState(true);
                        }
                    }
                }
            }
        }
    }
}
