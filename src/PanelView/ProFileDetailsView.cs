/*
 * Builds one row of a profile list panel as a WinForms control whose child icons, label and click
 * actions depend on an integer kind passed to the constructor. The constructor sizes the row first
 * and then creates child controls in a fixed order, because later children are positioned from
 * earlier ones. Hover handlers swap icons and label color unless the row is selected. Clicking the
 * rename, delete or share icons hides the parent list and then opens a rename dialog, a delete
 * confirmation, or an Explorer window. A confirmed delete removes the profile's .ini file and
 * clears the matching slot in the connected device's configuration singleton, picked by the
 * current product id.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Advance.Tools;
using Advance.Data;
using Advance.Strings;
using Advance.Hid;
using Advance.Advances;
using Advance.GamePad;

namespace Advance.PanelView
{
    /// <summary>
    /// Row control for the profile list. Its parent must be a View.ProFileView inside a
    /// View.MainFunctionView, because the click handlers cast Parent and Parent.Parent to those
    /// types. For the delete path, Tag must hold a boxed int slot index.
    /// </summary>
    public class ProFileDetailsView: Control
    {
        /// <summary>
        /// Icon on the left of the row; its image depends on the kind, and it stays 0x0 with no
        /// image for kind 1 and any kind not listed in initLeftPictureBox.
        /// </summary>
        public PictureBox leftPictureBox;
        /// <summary>
        /// Text label placed right of the left icon; hover and selection change only its ForeColor.
        /// </summary>
        public Label profileName;
        /// <summary>
        /// Created only for kinds 4 to 7 and hidden there, so code touching it checks it for null.
        /// </summary>
        public PictureBox profilePictureBox;
        /// <summary>
        /// Created for kinds 1 and 4 to 10; it must exist before the share icon is built, because
        /// the share icon takes its size and position from it.
        /// </summary>
        public PictureBox deleteProFilePictureBox;
        /// <summary>
        /// Created only for kind 1; stays null for every other kind.
        /// </summary>
        public PictureBox renameProFilePictureBox;
        /// <summary>
        /// Created for kinds 1 and 4 to 7; hidden for kinds 4 to 7.
        /// </summary>
        public PictureBox shareProFilePictureBox;
        /// <summary>
        /// Declared but never assigned here, so it remains null.
        /// </summary>
        public PictureBox loadProFilePictureBox;

        /// <summary>
        /// Horizontal offset in pixels of the left icon, and through it the starting x of the
        /// label.
        /// </summary>
        private int LeftMargin = 18;

        /// <summary>
        /// When true, the hover handlers return at once, so a selected row keeps its focus look.
        /// </summary>
        private bool isSelect;
        /// <summary>
        /// Row kind chosen by the caller; values 0 to 10 are handled in this class, and other
        /// values get only the bare row with label.
        /// </summary>
        private int m_Type;
        /// <summary>
        /// Width stored from the constructor; used for the border rectangle and to right-align the
        /// delete icon.
        /// </summary>
        private int m_width;
        /// <summary>
        /// Height stored from the constructor; used only for the border rectangle.
        /// </summary>
        private int m_heigh;

        /// <summary>
        /// Gray level used for the red, green and blue parts of the border color.
        /// </summary>
        private int color = S_Const.marginLinecolor;
        /// <summary>
        /// Alpha used with color for the border.
        /// </summary>
        private int colorA = S_Const.marginLinecolorA;

        /// <summary>
        /// Type selects the row kind; width and height set the row size, and the child layout is
        /// computed from them.
        /// </summary>
        public ProFileDetailsView(int Type, int width, int height)
        {
            this.BackColor = S_Const.C_BG_CustomizeBackground;

            m_Type = Type;
            // Size must be set before the init methods run, because they center children
            // vertically from Height.
            this.Size = new Size(width, height);
            m_width = width;
            m_heigh = height;
            // Paint is hooked so the row draws its own border; see ProFileDetailsView_Paint.
            this.Paint += ProFileDetailsView_Paint;

            initLeftPictureBox();
            // initProfileName must follow initLeftPictureBox, because the label's x comes from the
            // left icon's position and width.
            initProfileName();

            this.MouseEnter += ProFileDetailsView_MouseEnter;
            this.MouseLeave += ProFileDetailsView_MouseLeave;
            // The label gets the same enter and leave handlers, so moving the mouse onto the label
            // also applies the hover look.
            this.profileName.MouseEnter += ProFileDetailsView_MouseEnter;
            this.profileName.MouseLeave += ProFileDetailsView_MouseLeave;

            this.Cursor = Cursors.Hand;

            // Kind 1 has delete, share and rename icons; delete is built first and rename last,
            // because share is placed from delete and rename from share.
            if (m_Type == 1)
            {
                initDeleteProFilePictureBox();
                initShareProFilePictureBox();
                initRenameProFilePictureBox();
            }
            // Kinds 4 to 7 build delete and share icons plus a hidden profile picture box, and
            // hide the share icon.
            if (m_Type == 4 || m_Type == 5 || m_Type == 6 || m_Type == 7)
            {
                initDeleteProFilePictureBox();
                initShareProFilePictureBox();
                initProfilePictureBox();
                profilePictureBox.Visible = false;
                shareProFilePictureBox.Visible = false;
                // Kind 4 is a fixed, non-editable entry: the label shows a fixed string, there is
                // no delete icon, and the row starts selected so hover changes nothing.
                if(m_Type == 4)
                {
                    profileName.Text = S_Strings.getDefaultNotEditable();
                    if(!Tools.Tools.IsChineseSimple())
                    {
                        profileName.Font = Tools.Tools.getEnglishFont(11);
                    }
                    // Widens the label by 75 pixels; for kinds 4 to 7 the label starts at 100
                    // wide, so it becomes 175.
                    profileName.Size = new Size(profileName.Width + 75, profileName.Height);
                    deleteProFilePictureBox.Visible = false;
                    isSelect = true;
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // Kinds 5 to 7 show no text at all; only their icons remain.
                    profileName.Visible = false;
                }
            }

            // Kinds 8, 9 and 10 show device slots 0, 1 and 2 with a delete icon and a 115 pixel
            // label, which replaces the 155 set in initProfileName.
            if(m_Type == 8 || m_Type == 9 || m_Type == 10)
            {
                initDeleteProFilePictureBox();
                profileName.Size = new Size(115, profileName.Size.Height);
                if(m_Type == 8)
                {
                    setPro2ProfileName(0);
                }
                if (m_Type == 9)
                {
                    setPro2ProfileName(1);
                }
                if (m_Type == 10)
                {
                    setPro2ProfileName(2);
                }
            }


        }


        /// <summary>
        /// Fills the label for device slot index (0 to 2 from kinds 8 to 10). It picks the record
        /// for the connected device, compares that slot's flag with the matching UI singleton's
        /// enableFlag, and shows either the "not used" string or the slot's stored file name.
        /// </summary>
        private void setPro2ProfileName(byte index)
        {
            UInt32 result;

            // isProWired is tested before the product id checks, so a wired device takes this
            // branch even if a later check would also match.
            if(VIDPID.isProWired())
            {
                result = Pro2WiredAdvance.Instance.read_info_record_t.flag[index];
                // Any flag value other than enableFlag counts as unused, not only zero.
                if(result != AdvancesUI.Pro2WiredAdvanceUI.Instance.enableFlag)
                {
                    this.profileName.Text = S_Strings.getNotUseProfile();
                }
                else
                {
                    // The slot index is passed along with the raw stored name to build the display
                    // text.
                    this.profileName.Text = S_AdvanceName.getFile_name_StringWithFileName(Advances.Pro2WiredAdvance.Instance.read_info_record_t.file_name[index].name, index);
                }
            }
            else if(VIDPID.PID_Current == VIDPID.PID_Ultimate2_4)
            {
                result = Advances.Ultimate2_4Advance.Instance.read_info_record_t.flag[index];
                if (result != AdvancesUI.Ultimate2_4AdvanceUI.Instance.enableFlag)
                {
                    this.profileName.Text = S_Strings.getNotUseProfile();
                }
                else
                {
                    this.profileName.Text = S_AdvanceName.getFile_name_StringWithFileName(Advances.Ultimate2_4Advance.Instance.read_info_record_t.file_name[index].name, index);
                }
            }
            else if (VIDPID.PID_Current == VIDPID.PID_UltimateBT)
            {
                result = Advances.UltimateBTAdvance.Instance.read_info_record_t.flag[index];
                if (result != AdvancesUI.UltimateBT_AdvanceUI.Instance.enableFlag)
                {
                    this.profileName.Text = S_Strings.getNotUseProfile();
                }
                else
                {
                    this.profileName.Text = S_AdvanceName.getFile_name_StringWithFileName(Advances.UltimateBTAdvance.Instance.read_info_record_t.file_name[index].name, index);
                }
            }
            else if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
            {
                result = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.flag[index];
                if (result != AdvancesUI.Ultimate_PC_AdvanceUI.Instance.enableFlag)
                {
                    this.profileName.Text = S_Strings.getNotUseProfile();
                }
                else
                {
                    this.profileName.Text = S_AdvanceName.getFile_name_StringWithFileName(Advances.Ultimate_PC_Advance.Instance.read_info_record_t.file_name[index].name, index);
                }
            }
            else
            {
                // Any device not matched above reads from Pro2Advance.
                result = Pro2Advance.Instance.read_info_record_t.flag[index];
                if (result != AdvancesUI.Pro2AdvanceUI.Instance.enableFlag)
                {
                    this.profileName.Text = S_Strings.getNotUseProfile();
                }
                else
                {
                    this.profileName.Text = S_AdvanceName.getFile_name_StringWithFileName(Advances.Pro2Advance.Instance.read_info_record_t.file_name[index].name, index);
                }
            }
        }

        /// <summary>
        /// Sets the selection flag. On true, the label turns to the focus color and, for kinds 4 to
        /// 7, the left icon and the profile picture box switch to their focus images. On false,
        /// only the flag changes; images and color stay as they are until the next hover event.
        /// </summary>
        public void setProFileSelectState(bool b)
        {
            isSelect = b;
            if (isSelect)
            {
                profileName.ForeColor = S_Const.C_Menu_Title_Focus_Color;
                if(m_Type == 4)
                {
                    leftPictureBox.Image = S_Image.getImageWithName("Profile_Adapter_UP_focus");
                    // profilePictureBox exists only for kinds 4 to 7, hence the null check.
                    if(profilePictureBox != null)
                        profilePictureBox.Image = S_Image.getImageWithName("Profile_one_focus");
                }
                if (m_Type == 5)
                {
                    leftPictureBox.Image = S_Image.getImageWithName("Profile_Adapter_RIGHT_focus");
                    if (profilePictureBox != null)
                        profilePictureBox.Image = S_Image.getImageWithName("Profile_two_focus");
                }
                if (m_Type == 6)
                {
                    leftPictureBox.Image = S_Image.getImageWithName("Profile_Adapter_DOWN_focus");
                    if (profilePictureBox != null)
                        profilePictureBox.Image = S_Image.getImageWithName("Profile_three_focus");
                }
                if (m_Type == 7)
                {
                    leftPictureBox.Image = S_Image.getImageWithName("Profile_Adapter_LEFT_focus");
                    if (profilePictureBox != null)
                        profilePictureBox.Image = S_Image.getImageWithName("Profile_four_focus");
                }
            }
        }

        /// <summary>
        /// Creates the left icon at size 0x0. For kinds 0 and 2 to 10 it loads an image, sizes the
        /// box to the image and centers it vertically. Kind 1 and unknown kinds keep the empty 0x0
        /// box, so the label starts just after LeftMargin.
        /// </summary>
        private void initLeftPictureBox()
        {
            leftPictureBox = new PictureBox();
            leftPictureBox.Location = new Point(LeftMargin, 0);
            leftPictureBox.Size = new Size(0, 0);
            // Disabled, so the icon takes no clicks of its own.
            leftPictureBox.Enabled = false;

            if (m_Type == 0)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_Create");
                leftPictureBox.Size = leftPictureBox.Image.Size;
                // Vertical centering truncates to int; for example, Height 60 and an image 25 high
                // give (60 - 25) * 0.5 = 17.5, so y = 17.
                leftPictureBox.Location = new Point(LeftMargin, (int)((Height - leftPictureBox.Size.Height) * 0.5f));
            }

            if (m_Type == 2)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_OpenFile");
                leftPictureBox.Size = leftPictureBox.Image.Size;
                leftPictureBox.Location = new Point(LeftMargin, (int)((Height - leftPictureBox.Size.Height) * 0.5f));
            }

            if (m_Type == 3)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_Loading");
                leftPictureBox.Size = leftPictureBox.Image.Size;
                leftPictureBox.Location = new Point(LeftMargin, (int)((Height - leftPictureBox.Size.Height) * 0.5f));
            }

            if (m_Type == 4)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_Adapter_UP");
                leftPictureBox.Size = leftPictureBox.Image.Size;
                leftPictureBox.Location = new Point(LeftMargin, (int)((Height - leftPictureBox.Size.Height) * 0.5f));
            }
            if (m_Type == 5)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_Adapter_RIGHT");
                leftPictureBox.Size = leftPictureBox.Image.Size;
                leftPictureBox.Location = new Point(LeftMargin, (int)((Height - leftPictureBox.Size.Height) * 0.5f));
            }

            if (m_Type == 6)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_Adapter_DOWN");
                leftPictureBox.Size = leftPictureBox.Image.Size;
                leftPictureBox.Location = new Point(LeftMargin, (int)((Height - leftPictureBox.Size.Height) * 0.5f));
            }

            if (m_Type == 7)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_Adapter_LEFT");
                leftPictureBox.Size = leftPictureBox.Image.Size;
                leftPictureBox.Location = new Point(LeftMargin, (int)((Height - leftPictureBox.Size.Height) * 0.5f));
            }

            if (m_Type == 8)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_Config1");
                leftPictureBox.Size = leftPictureBox.Image.Size;
                leftPictureBox.Location = new Point(LeftMargin, (int)((Height - leftPictureBox.Size.Height) * 0.5f));
            }

            if (m_Type == 9)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_Config2");
                leftPictureBox.Size = leftPictureBox.Image.Size;
                leftPictureBox.Location = new Point(LeftMargin, (int)((Height - leftPictureBox.Size.Height) * 0.5f));
            }

            if (m_Type == 10)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_Config3");
                leftPictureBox.Size = leftPictureBox.Image.Size;
                leftPictureBox.Location = new Point(LeftMargin, (int)((Height - leftPictureBox.Size.Height) * 0.5f));
            }

            this.Controls.Add(leftPictureBox);
        }

        /// <summary>
        /// Creates the label with a width that depends on the kind and a default "create profile"
        /// text. The constructor may later change text, width or visibility for some kinds.
        /// </summary>
        private void initProfileName()
        {
            profileName = new Label();
            // The label starts 5 pixels after the left icon; with the empty 0x0 icon of kind 1
            // that is 18 + 0 + 5 = 23.
            int x = leftPictureBox.Location.X + leftPictureBox.Size.Width + 5;

            // Long names are cut with an ellipsis to fit the fixed width.
            profileName.AutoEllipsis = true;

            if (m_Type == 1)
            {
                // Kind 1 moves 10 pixels further left, so its label starts at 13, and it is 130
                // wide.
                x = x - 10;
                profileName.Size = new Size(130, 22);
            }
            else if (m_Type == 4 || m_Type == 5 || m_Type == 6 || m_Type == 7)
            {
                profileName.Size = new Size(100, 22);
            }
            else
            {
                profileName.Size = new Size(155, 22);
            }

            int y1 = 0;
            // Chinese text is lifted 2 pixels; with Height 60 the label y is (60 - 22) * 0.5 = 19,
            // or 17 for Chinese.
            if (S_Strings.isChinese)
            {
                y1 = 2;
            }

            profileName.Location = new Point(x, (int)((Height - 22) * 0.5f) - y1);
            profileName.Font = Tools.Tools.getEnglishFont(12.5f);
            // Compatible (GDI+) text rendering is used for every language except Simplified
            // Chinese.
            profileName.UseCompatibleTextRendering = Tools.Tools.IsChineseSimple() ? false : true;
            profileName.Text = S_Strings.getCreateProfile();
            profileName.ForeColor = S_Const.C_Menu_UnEnable_Title_Color;
            profileName.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(profileName);
        }

        /// <summary>
        /// Builds the hidden, disabled picture box used by kinds 4 to 7. It is 10 pixels further
        /// right than the label and gets its focus image from setProFileSelectState.
        /// </summary>
        private void initProfilePictureBox()
        {
            profilePictureBox = new PictureBox();

            int x = leftPictureBox.Location.X + leftPictureBox.Size.Width + 15;
            if(m_Type == 1)
            {
                x = x - 10;
                profilePictureBox.Size = new Size(130, 22);
            }
            else if (m_Type == 4 || m_Type == 5 || m_Type == 6 || m_Type == 7)
            {
                profilePictureBox.Size = new Size(100, 22);
            }
            else
            {
                profilePictureBox.Size = new Size(155, 22);
            }

            // Since y1 is subtracted, a value of -2 moves the box 2 pixels down; with Height 60, y
            // = 19 + 2 = 21.
            int y1 = -2;

            profilePictureBox.Location = new Point(x, (int)((Height - 22) * 0.5f) - y1);
            profilePictureBox.Font = Tools.Tools.getEnglishFont(12.5f);
            profilePictureBox.Text = S_Strings.getCreateProfile();
            profilePictureBox.Click += ProfilePictureBox_Click;
            profilePictureBox.Enabled = false;
            this.Controls.Add(profilePictureBox);
        }

        private void ProfilePictureBox_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Right-aligns the delete icon 15 pixels from the row edge at y 16; for example, a 300
        /// wide row with a 20 wide image puts it at x = 265.
        /// </summary>
        private void initDeleteProFilePictureBox()
        {
            deleteProFilePictureBox = new PictureBox();
            deleteProFilePictureBox.Image = S_Image.getImageWithName("Profile_Delete");
            deleteProFilePictureBox.Size = deleteProFilePictureBox.Image.Size;
            deleteProFilePictureBox.Location = new Point(m_width - 15 - deleteProFilePictureBox.Size.Width, 16);
            deleteProFilePictureBox.Click += DeleteProFilePictureBox_Click;
            deleteProFilePictureBox.MouseEnter += DeleteProFilePictureBox_MouseEnter;
            deleteProFilePictureBox.MouseLeave += DeleteProFilePictureBox_MouseLeave;
            deleteProFilePictureBox.Cursor = Cursors.Hand;
            this.Controls.Add(deleteProFilePictureBox);
        }

        /// <summary>
        /// Needs both deleteProFilePictureBox and shareProFilePictureBox already created, since it
        /// reads the size of one and the position of the other.
        /// </summary>
        private void initRenameProFilePictureBox()
        {
            renameProFilePictureBox = new PictureBox();
            renameProFilePictureBox.Image = S_Image.getImageWithName("Profile_Rename");
            renameProFilePictureBox.Size = deleteProFilePictureBox.Image.Size;
            // Placed 2 pixels left of the share icon and one pixel higher; continuing the example,
            // share at 243 puts rename at 243 - 2 - 20 = 221.
            renameProFilePictureBox.Location = new Point(shareProFilePictureBox.Location.X - 2 - renameProFilePictureBox.Size.Width, 15);
            renameProFilePictureBox.MouseLeave += RenameProFilePictureBox_MouseLeave;
            renameProFilePictureBox.MouseEnter += RenameProFilePictureBox_MouseEnter;
            renameProFilePictureBox.Click += RenameProFilePictureBox_Click;
            renameProFilePictureBox.Cursor = Cursors.Hand;
            this.Controls.Add(renameProFilePictureBox);
        }

        /// <summary>
        /// Sized from the delete image and placed 2 pixels left of the delete icon, so delete must
        /// be built first.
        /// </summary>
        private void initShareProFilePictureBox()
        {
            shareProFilePictureBox = new PictureBox();
            shareProFilePictureBox.Image = S_Image.getImageWithName("Profile_Share");
            shareProFilePictureBox.Size = deleteProFilePictureBox.Image.Size;
            shareProFilePictureBox.MouseLeave += ShareProFilePictureBox_MouseLeave;
            shareProFilePictureBox.MouseEnter += ShareProFilePictureBox_MouseEnter;
            shareProFilePictureBox.Click += ShareProFilePictureBox_Click;
            shareProFilePictureBox.Location = new Point(deleteProFilePictureBox.Location.X - 2 - shareProFilePictureBox.Size.Width, 16);
            shareProFilePictureBox.Cursor = Cursors.Hand;
            this.Controls.Add(shareProFilePictureBox);
        }

        /// <summary>
        /// Hover-in look for a row that is not selected: kinds 0, 2 and 3 swap to their focus icon,
        /// and every kind turns the label to the focus color.
        /// </summary>
        private void ProFileDetailsView_MouseEnter(object sender, EventArgs e)
        {
            if (isSelect)
            {
                return;
            }

            if (m_Type == 0)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_Create_focus");
            }
            if (m_Type == 2)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_OpenFile_focus");
            }

            if (m_Type == 3)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_Loading_focus");
            }

            profileName.ForeColor = S_Const.C_Menu_Title_Focus_Color;
        }

        /// <summary>
        /// Reverses ProFileDetailsView_MouseEnter, again skipped while the row is selected.
        /// </summary>
        private void ProFileDetailsView_MouseLeave(object sender, EventArgs e)
        {
            if (isSelect)
            {
                return;
            }
            if (m_Type == 0)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_Create");
            }
            if (m_Type == 2)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_OpenFile");
            }

            if (m_Type == 3)
            {
                leftPictureBox.Image = S_Image.getImageWithName("Profile_Loading");
            }

            profileName.ForeColor = S_Const.C_Menu_UnEnable_Title_Color;
        }

        private void RenameProFilePictureBox_MouseEnter(object sender, EventArgs e)
        {
            renameProFilePictureBox.Image = S_Image.getImageWithName("Profile_Rename_focus");
        }

        private void RenameProFilePictureBox_MouseLeave(object sender, EventArgs e)
        {
            renameProFilePictureBox.Image = S_Image.getImageWithName("Profile_Rename");
        }

        /// <summary>
        /// Hides the profile list and closes the menu's profile state, then shows a modal rename
        /// dialog prefilled with the label text. OriginalName and currentProfileName both get the
        /// current name.
        /// </summary>
        private void RenameProFilePictureBox_Click(object sender, EventArgs e)
        {
            Console.WriteLine("RenameProFilePictureBox_Click");
            View.ProFileView profileView = (View.ProFileView)this.Parent;
            profileView.Visible = false;

            View.MainFunctionView mainFunctionView = (View.MainFunctionView)this.Parent.Parent;
            mainFunctionView.m_MenuBar.setcloseProfile();

            S_ProFileRenameDialogbox s_Dialogbox = new S_ProFileRenameDialogbox();
            s_Dialogbox.StartPosition = FormStartPosition.Manual;
            s_Dialogbox.profileNmae.Text = profileName.Text;
            s_Dialogbox.OriginalName = s_Dialogbox.profileNmae.Text;
            s_Dialogbox.Text = S_Strings.getAppName();
            // The dialog is placed relative to the foreground window's rectangle, read through
            // Tools.Tools.GetWindowRect.
            IntPtr hWnd = Tools.Tools.GetForegroundWindow();
            Tools.Tools.RECT rect = new Tools.Tools.RECT();
            Tools.Tools.GetWindowRect(hWnd, ref rect);
            int width = rect.Right - rect.Left;//窗体的宽度
            int height = rect.Bottom - rect.Top;//窗体的高度 
            int _x = rect.Left;//获取窗体的x
            int _y = rect.Top;//获取窗体的y

            s_Dialogbox.currentProfileName = profileName.Text;
            // Offsets are 158 and 154 + 88 + 33 = 275; a window at (100, 50) puts the dialog at
            // (258, 325).
            s_Dialogbox.Location = new Point(_x + 158, _y + 154 + 88 + 33);
            s_Dialogbox.ShowDialog();
        }

        private void DeleteProFilePictureBox_MouseLeave(object sender, EventArgs e)
        {
            deleteProFilePictureBox.Image = S_Image.getImageWithName("Profile_Delete");
        }

        private void DeleteProFilePictureBox_MouseEnter(object sender, EventArgs e)
        {
            deleteProFilePictureBox.Image = S_Image.getImageWithName("Profile_Delete_focus");
        }

        /// <summary>
        /// Hides the list, asks for confirmation, and on OK deletes the profile's .ini file. It
        /// then clears the slot given by Tag in the configuration of the connected device.
        /// </summary>
        private void DeleteProFilePictureBox_Click(object sender, EventArgs e)
        {
            View.ProFileView views = (View.ProFileView)this.Parent;

            views.Visible = false;

            View.MainFunctionView mainFunctionView = (View.MainFunctionView)this.Parent.Parent;
            mainFunctionView.m_MenuBar.setcloseProfile();

            S_Dialogbox s_Dialogbox = new S_Dialogbox();
            s_Dialogbox.StartPosition = FormStartPosition.Manual;
            string deleteStr = S_Strings.getDeleteDefine();
            // Both USB Ultimate product ids get their own confirmation text.
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                deleteStr = S_Strings.getUSBUltmate_deleteProfile();
            }
            s_Dialogbox.setMessage(deleteStr);
            IntPtr hWnd = Tools.Tools.GetForegroundWindow();
            Tools.Tools.RECT rect = new Tools.Tools.RECT();
            Tools.Tools.GetWindowRect(hWnd, ref rect);
            int width = rect.Right - rect.Left;//窗体的宽度
            int height = rect.Bottom - rect.Top;//窗体的高度 
            int _x = rect.Left;//获取窗体的x
            int _y = rect.Top;//获取窗体的y

            // Offsets are 200 and 210 + 88 + 33 = 331; a window at (100, 50) puts the dialog at
            // (300, 381).
            s_Dialogbox.Location = new Point(_x + 200, _y + 210 + 88 + 33);
            s_Dialogbox.ShowDialog();
            // The dialog is modal, so DialogResult is read only after it closes; any result other
            // than OK leaves everything unchanged.
            if (s_Dialogbox.DialogResult == DialogResult.OK)
            {
                //删除文件
                string filename = S_File.getGamePadTypePath() + "/" + profileName.Text + ".ini";
                S_File.S_FileDeleteFileName(filename);

                // Unboxing throws if Tag is null or not an int.
                int index = (int)Tag;

                // The Pro2 product id is tested before isProWired, so a device matching both is
                // handled as Pro2.
                if (VIDPID.PID_Current == VIDPID.PID_Pro2)
                {
                    AdvancesUI.Pro2AdvanceUI.Instance.clearConfigWith(index);
                    // Marks the configuration as cleared after the slot has been reset.
                    AdvancesUI.Pro2AdvanceUI.Instance.isClearConfig = true;
                    // The visible detail panels are refreshed only when the deleted slot is the
                    // one currently in use.
                    if (index == AdvancesUI.Pro2AdvanceUI.Instance.getPro2Index())
                    {
                        // The trigger check is reached only when sticksDetailsView is null; if the
                        // sticks view exists but is hidden, nothing is refreshed here.
                        if(mainFunctionView.sticksDetailsView != null)
                        {
                            if(mainFunctionView.sticksDetailsView.Visible == true)
                            {
                                // Prepare runs before the refresh, and the panel is hidden during
                                // AdvanceConfigureUIRefresh and then shown again.
                                AdvancesUI.Pro2AdvanceUI.Instance.PrepareRefreshUI();

                                mainFunctionView.sticksDetailsView.Visible = false;
                                Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                                mainFunctionView.sticksDetailsView.Visible = true;
                            }
                        }
                        else if (mainFunctionView.triggerDetailsView != null)
                        {
                            if (mainFunctionView.triggerDetailsView.Visible == true)
                            {
                                AdvancesUI.Pro2AdvanceUI.Instance.PrepareRefreshUI();

                                mainFunctionView.triggerDetailsView.Visible = false;
                                Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                                mainFunctionView.triggerDetailsView.Visible = true;
                            }
                        }
                        else 
                        {
                           
                            Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                           
                        }
                    }
                    // Sync runs after every confirmed delete on this device, whether or not the
                    // slot was the active one.
                    mainFunctionView.s_SettingBarView1.syncIng();
                }
                else if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4)
                {
                    AdvancesUI.Ultimate2_4AdvanceUI.Instance.clearConfigWith(index);
                    AdvancesUI.Ultimate2_4AdvanceUI.Instance.isClearConfig = true;
                    if (index == AdvancesUI.Ultimate2_4AdvanceUI.Instance.getUltimate2_4Index())
                    {
                        if(mainFunctionView.sticksDetailsView != null)
                        {
                            if (mainFunctionView.sticksDetailsView.Visible == true)
                            {
                                AdvancesUI.Ultimate2_4AdvanceUI.Instance.PrepareRefreshUI();

                                mainFunctionView.sticksDetailsView.Visible = false;
                                Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                                mainFunctionView.sticksDetailsView.Visible = true;
                            }
                        }
                        else if (mainFunctionView.triggerDetailsView != null)
                        {
                            if(mainFunctionView.triggerDetailsView.Visible == true)
                            {
                                AdvancesUI.Ultimate2_4AdvanceUI.Instance.PrepareRefreshUI();

                                mainFunctionView.triggerDetailsView.Visible = false;
                                Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                                mainFunctionView.triggerDetailsView.Visible = true;
                            }
                        }
                        else
                        {
                            Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                        }
                    }
                    mainFunctionView.s_SettingBarView1.syncIng();
                }
                else if (VIDPID.PID_Current == VIDPID.PID_UltimateBT)
                {
                    AdvancesUI.UltimateBT_AdvanceUI.Instance.clearConfigWith(index);
                    AdvancesUI.UltimateBT_AdvanceUI.Instance.isClearConfig = true;
                    if (index == AdvancesUI.UltimateBT_AdvanceUI.Instance.getUltimateBTIndex())
                    {
                        if (mainFunctionView.sticksDetailsView != null)
                        {
                            if(mainFunctionView.sticksDetailsView.Visible == true)
                            {
                                AdvancesUI.UltimateBT_AdvanceUI.Instance.PrepareRefreshUI();

                                mainFunctionView.sticksDetailsView.Visible = false;
                                Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                                mainFunctionView.sticksDetailsView.Visible = true;
                            }
                        }
                        else if (mainFunctionView.triggerDetailsView != null)
                        {
                            if(mainFunctionView.triggerDetailsView.Visible == true)
                            {
                                AdvancesUI.UltimateBT_AdvanceUI.Instance.PrepareRefreshUI();

                                mainFunctionView.triggerDetailsView.Visible = false;
                                Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                                mainFunctionView.triggerDetailsView.Visible = true;
                            }
                        }
                        else
                        {
                            Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                        }
                    }
                    mainFunctionView.s_SettingBarView1.syncIng();
                }
                else if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
                {
                    AdvancesUI.Ultimate_PC_AdvanceUI.Instance.clearConfigWith(index);
                    AdvancesUI.Ultimate_PC_AdvanceUI.Instance.isClearConfig = true;
                    if (index == AdvancesUI.Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index())
                    {
                        if (mainFunctionView.sticksDetailsView != null)
                        {
                            if (mainFunctionView.sticksDetailsView.Visible == true)
                            {
                                AdvancesUI.Ultimate_PC_AdvanceUI.Instance.PrepareRefreshUI();

                                mainFunctionView.sticksDetailsView.Visible = false;
                                Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                                mainFunctionView.sticksDetailsView.Visible = true;
                            }
                        }
                        else if (mainFunctionView.triggerDetailsView != null)
                        {
                            if (mainFunctionView.triggerDetailsView.Visible == true)
                            {
                                AdvancesUI.Ultimate_PC_AdvanceUI.Instance.PrepareRefreshUI();

                                mainFunctionView.triggerDetailsView.Visible = false;
                                Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                                mainFunctionView.triggerDetailsView.Visible = true;
                            }
                        }
                        else
                        {
                            Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                        }
                    }
                    mainFunctionView.s_SettingBarView1.syncIng();
                }
                else if(VIDPID.isProWired())
                {
                    AdvancesUI.Pro2WiredAdvanceUI.Instance.clearConfigWith(index);
                    AdvancesUI.Pro2WiredAdvanceUI.Instance.isClearConfig = true;
                    if (index == AdvancesUI.Pro2WiredAdvanceUI.Instance.getPro2Index())
                    {
                        if (mainFunctionView.sticksDetailsView != null)
                        {
                            if(mainFunctionView.sticksDetailsView.Visible == true)
                            {
                                AdvancesUI.Pro2WiredAdvanceUI.Instance.PrepareRefreshUI();

                                mainFunctionView.sticksDetailsView.Visible = false;
                                Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                                mainFunctionView.sticksDetailsView.Visible = true;
                            }
                        }
                        else if (mainFunctionView.triggerDetailsView != null)
                        {
                            if (mainFunctionView.triggerDetailsView.Visible == true)
                            {
                                AdvancesUI.Pro2WiredAdvanceUI.Instance.PrepareRefreshUI();

                                mainFunctionView.triggerDetailsView.Visible = false;
                                Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                                mainFunctionView.triggerDetailsView.Visible = true;
                            }
                        }
                        else
                        {
                            Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                        }
                    }
                    mainFunctionView.s_SettingBarView1.syncIng();
                }
                else
                {
                    // Devices without slot records: the further steps run only when this row is
                    // the selected one.
                    if (index != 0)
                    {
                        index--;
                    }
                    if (isSelect)
                    {
                        // Resets to an empty configuration; for the USB Ultimate ids the
                        // right-hand panel and palette views are also redrawn.
                        AdvanceConfigure.setEmptyConfigure();
                        if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
                        {
                            //将右边的面板删掉
                            AdvancesUI.UltmateAdvanceUI.Instance.ClearUIConfiguration();
                            AdvancesUI.UltmateAdvanceUI.Instance.PrepareRefreshUI();

                            View.ProFileView profileView = (View.ProFileView)this.Parent;
                            profileView.RefreshAllUI();
                            Data.S_Palette.Instance.RefresRGBUI();
                            Data.S_Palette.Instance.RefreshReadUI();
                        }
                        mainFunctionView.s_SettingBarView1.syncIng();
                    }
                }
            }
        }

        /// <summary>
        /// Hides the list, builds the Windows path of this profile's .ini file, and opens Explorer
        /// with that file highlighted.
        /// </summary>
        private void ShareProFilePictureBox_Click(object sender, EventArgs e)
        {
            View.ProFileView profileView = (View.ProFileView)this.Parent;
            profileView.Visible = false;

            View.MainFunctionView mainFunctionView = (View.MainFunctionView)this.Parent.Parent;
            mainFunctionView.m_MenuBar.setcloseProfile();

            string filename = Application.StartupPath + "\\Config\\";
            filename = S_File.getGamePadTypePath();
            // Every "." in the folder path becomes the startup path; for example, a folder path
            // "./Config/Pro2" with startup path "C:\App" becomes "C:\App/Config/Pro2", then
            // "C:\App\Config\Pro2" after the slash swap.
            filename = filename.Replace(".", Application.StartupPath);
            string slash = @"\";
            filename = filename.Replace("/", slash);
            filename = filename + "\\" + profileName.Text + ".ini";

            // The /select switch makes Explorer open the folder with the file highlighted; the
            // path is quoted so spaces in names survive.
            System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + filename + "\"");
        }

        private void ShareProFilePictureBox_MouseEnter(object sender, EventArgs e)
        {
            shareProFilePictureBox.Image = S_Image.getImageWithName("Profile_Share_focus");
        }

        private void ShareProFilePictureBox_MouseLeave(object sender, EventArgs e)
        {
            shareProFilePictureBox.Image = S_Image.getImageWithName("Profile_Share");
        }

        /// <summary>
        /// Hides the list and lets the user pick .ini files. Only the first selected file
        /// (FileName) is checked: if reading its gamepad type fails or gives "0", an error naming
        /// the file is shown.
        /// </summary>
        private void LoadProFilePictureBox_Click(object sender, EventArgs e)
        {
            View.ProFileView profileView = (View.ProFileView)this.Parent;
            profileView.Visible = false;

            OpenFileDialog openFile = new OpenFileDialog();
            // 允许多选
            openFile.Multiselect = true;
            openFile.Title = S_Strings.getPleaseselectaProfile();
            openFile.Filter = S_Strings.getConfigurationFile() + "(*.ini)|*.ini";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                //得到读取的文件的路径，连同文件名
                string filePath = openFile.FileName;
                //得到其文件名
                string filenameNoPath = System.IO.Path.GetFileNameWithoutExtension(filePath);
                string filename = S_File.getGamePadTypePath() + "/" + filenameNoPath + ".ini";

                //判断是否能够使用
                string result = "0";
                bool success = S_INI.readUSBUltimateGamePadTyep(ref result, filePath);
                string information = filenameNoPath +".ini" + "    " +  S_Strings.getINIunavailable();
                if (!success)
                {
                    Errors.Error(information);                   
                    return;
                }

                if (result.Equals("0"))
                {
                    Errors.Error(information);                   
                    return;
                }
            }
        }

        /// <summary>
        /// Both load hover handlers change the share icon's image.
        /// </summary>
        private void LoadProFilePictureBox_MouseEnter(object sender, EventArgs e)
        {
            shareProFilePictureBox.Image = S_Image.getImageWithName("Profile_Loading_focus_USB");
        }

        private void LoadProFilePictureBox_MouseLeave(object sender, EventArgs e)
        {
            shareProFilePictureBox.Image = S_Image.getImageWithName("Profile_Loading_USB");
        }

        /// <summary>
        /// Draws a 1 pixel border on the left, right and bottom edges; the top width is 0, so no
        /// top line is drawn. The rectangle uses the size given to the constructor, not the current
        /// Size.
        /// </summary>
        private void ProFileDetailsView_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            Rectangle rect = new Rectangle(0, 0, m_width, m_heigh);
            // Color.FromArgb takes alpha first, so the border is a gray of level color with
            // opacity colorA.
            ControlPaint.DrawBorder(e.Graphics, rect, Color.FromArgb(colorA, color, color, color), 1, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 1, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 1, ButtonBorderStyle.Solid);

        }

        /// <summary>
        /// When the DS4 gamepad is active, reads the "PS4Color" entry from configPath and stores it
        /// as the light bar color at the slot given by Tag.
        /// </summary>
        private void HandlePS4Color(string configPath)
        {
            if (USBUltmate.current_useGamePad == USBUltmate.USBUltmateUSEGamePad.USBUltmateUSEGamePad_DS4 )
            {
                // Starts at "0", so if the read leaves it unchanged the stored color is 0.
                string ps4Color = "0";
                S_INI.readPS4Color(ref ps4Color, configPath,"PS4Color");
                try
                {
                    // A negative number wraps when cast to UInt32 below, since the default context
                    // is unchecked; for example, "-1" becomes 4294967295.
                    int colorData = Int32.Parse(ps4Color);
                    int index = (int)this.Tag;
                    // A parse failure, a bad Tag or an index outside the array lands in the empty
                    // catch, and the stored color is left unchanged.
                    USBUltmate.ultimate_adator_info.ps4bar_color[index] = (UInt32)colorData;
                }
                catch
                {
                    
                }
            }
        }
    }
}
