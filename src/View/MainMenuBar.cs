/*
 * Builds the top bar of the settings screen: a profile icon and name that open and close the
 * profile list, then a row of 80x88 picture tabs from x 330. A click on a tab goes to the parent
 * MainFunctionView, which shows that section and calls selectTab back to swap the tab pictures.
 * The profile name follows S_AdvanceName through a registered callback. isOpenProfile keeps the
 * icon and the list in step; setcloseProfile resets it when the list closes without a click here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Advance.AdvancesUI;
using Advance.Data;
using Advance.Tools;

namespace Advance.View
{
    /// <summary>
    /// The bar across the top of the MainFunctionView: the current profile's name, which opens
    /// and closes the profile list, and one tab per function view. A tab's Tag is the
    /// BasicAdvanceUIData.UNDOType of its section. Parent must be the MainFunctionView.
    /// </summary>
    public class MainMenuBar : UserControl
    {
        public Label profileNameLabel;
        private PictureBox profilePicture;
        /// <summary>
        /// tabs and tabImages are parallel: index i in both belongs to the same tab, and selectTab
        /// depends on that pairing.
        /// </summary>
        private List<PictureBox> tabs = new List<PictureBox>();
        private List<string> tabImages = new List<string>();
        /// <summary>
        /// Flipped by Profile_Click and cleared by setcloseProfile, so it matches whether the
        /// profile list is shown.
        /// </summary>
        private bool isOpenProfile = false;
        /// <summary>
        /// The grey level and alpha of the 1 px line drawn by MainMenuBar_Paint.
        /// </summary>
        private int color = 10;
        private int colorA = S_Const.marginLinecolorA;

        public MainMenuBar()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = S_Const.b_BarBGColor;
            this.Paint += MainMenuBar_Paint;

            profilePicture = new PictureBox();
            profilePicture.Image = S_Image.getImageWithName("Menu_close_profile");
            profilePicture.SizeMode = PictureBoxSizeMode.CenterImage;
            profilePicture.Location = new Point(20, 24);
            profilePicture.Size = new Size(40, 40);
            profilePicture.Cursor = Cursors.Hand;
            profilePicture.Click += Profile_Click;
            Controls.Add(profilePicture);

            profileNameLabel = new Label();
            profileNameLabel.Name = "profileNameLabel";
            profileNameLabel.Font = Tools.Tools.getEnglishFont(14f);
            // Compatible (GDI+) text rendering is used for every language except Simplified
            // Chinese.
            profileNameLabel.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            profileNameLabel.ForeColor = S_Const.b_ProfileTitleColor;
            profileNameLabel.TextAlign = ContentAlignment.MiddleLeft;
            profileNameLabel.Location = new Point(62, 24);
            profileNameLabel.Size = new Size(240, 40);
            profileNameLabel.Cursor = Cursors.Hand;
            profileNameLabel.Text = S_AdvanceName.getFile_name_String();
            profileNameLabel.Click += Profile_Click;
            Controls.Add(profileNameLabel);

            // From here on, each profile name change rewrites profileNameLabel, possibly from
            // another thread.
            S_AdvanceName.ListsDelegate.Add(S_AdvanceNameDelegate);
        }

        /// <summary>
        /// Adds a tab after the last one. image is the name of its picture, shown with the suffix
        /// "_Normal" while the tab is not selected.
        /// </summary>
        public void addTab(string image, BasicAdvanceUIData.UNDOType type)
        {
            PictureBox tab = new PictureBox();
            tab.Name = "tab" + type.ToString();
            tab.Tag = type;
            tab.SizeMode = PictureBoxSizeMode.CenterImage;
            tab.Size = new Size(80, 88);
            // Each tab sits 80 px right of the one before: the third tab added (Count 2) lands at
            // 330 + 2 * 80 = 490.
            tab.Location = new Point(330 + tabs.Count * 80, 0);
            tab.Cursor = Cursors.Hand;
            // A new tab starts unselected; the selected look comes only from selectTab.
            tab.Image = S_Image.getImageWithName(image + "_Normal");
            tab.Click += Tab_Click;
            tabs.Add(tab);
            tabImages.Add(image);
            Controls.Add(tab);
        }

        /// <summary>
        /// Marks the tab of type as the selected one.
        /// </summary>
        public void selectTab(BasicAdvanceUIData.UNDOType type)
        {
            for (int i = 0; i < tabs.Count; i++)
            {
                // Tag holds the boxed UNDOType set in addTab, unboxed here for comparison.
                bool selected = (BasicAdvanceUIData.UNDOType)tabs[i].Tag == type;
                // With image "Menu_sticks_new", the selected tab shows "Menu_sticks_new" and every
                // other tab shows its own name plus "_Normal".
                tabs[i].Image = S_Image.getImageWithName(tabImages[i] + (selected ? "" : "_Normal"));
                tabs[i].BackColor = selected ? S_Const.b_ControllerButtonCustomizeBackground : Color.Transparent;
            }
        }

        /// <summary>
        /// The Tag set in addTab names the section; the parent builds that section's views if
        /// needed and reselects the tab through selectTab.
        /// </summary>
        private void Tab_Click(object sender, EventArgs e)
        {
            ((MainFunctionView)Parent).changeFunctionView((BasicAdvanceUIData.UNDOType)((Control)sender).Tag);
        }

        private void Profile_Click(object sender, EventArgs e)
        {
            // The state flips first so the icon and the list's visibility below both follow the
            // same new value.
            isOpenProfile = !isOpenProfile;
            profilePicture.Image = S_Image.getImageWithName(isOpenProfile ? "Menu_open_profile" : "Menu_close_profile");
            ((MainFunctionView)Parent).setProFileViewVisible(isOpenProfile);
        }

        /// <summary>
        /// Called when the profile list has closed itself.
        /// </summary>
        public void setcloseProfile()
        {
            // Leaves the list's visibility alone and only resets the state and icon, so the next
            // click opens the list instead of hiding an already hidden one.
            isOpenProfile = false;
            profilePicture.Image = S_Image.getImageWithName("Menu_close_profile");
        }

        private void S_AdvanceNameDelegate()
        {
            // On a non-UI thread after the handle exists, the method re-runs itself on the UI
            // thread and waits; before the handle exists the label is set directly.
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new MethodInvoker(S_AdvanceNameDelegate));
                return;
            }
            profileNameLabel.Text = S_AdvanceName.getFile_name_String();
        }

        private void MainMenuBar_Paint(object sender, PaintEventArgs e)
        {
            // Only the bottom edge gets a 1 px line.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // DrawBorder takes left, top, right and bottom in that order; widths 0, 0, 0 and 1
            // leave only the bottom line.
            ControlPaint.DrawBorder(e.Graphics, rect, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 1, ButtonBorderStyle.Solid);
        }
    }
}
