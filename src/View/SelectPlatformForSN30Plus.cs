using System;
using System.Drawing;
using System.Windows.Forms;
using Advance.Advances;
using Advance.AdvancesUI;
using Advance.Data;
using Advance.PanelView;
using Advance.Properties;
using Advance.Strings;
using Advance.Tools;

namespace Advance.View
{
    /// <summary>
    /// The SN30 Pro+ (new firmware) platform picker: Switch, X-input, DInput or macOS. A choice
    /// loads that platform's settings from the record read at connection
    /// (SN30PlusAdvanceUI.changePlatform), makes it the record's mode, which a sync writes and
    /// the read after it takes the platform from, and opens the settings screen in place of the
    /// picker.
    /// HomeController adds it to itself, which is how it is found.
    /// </summary>
    public class SelectPlatformForSN30Plus : UserControl
    {
        private int color = 10;
        private int colorA = S_Const.marginLinecolorA;

        public SelectPlatformForSN30Plus()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = S_Const.b_MainBackground;
            this.Paint += SelectPlatform_Paint;

            Label label = new Label();
            label.Text = S_Strings.getSelectSystem();
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Location = new Point(0, 130);
            label.Size = new Size(1253, 40);
            label.Font = Tools.Tools.getEnglishFont(15f);
            label.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            Controls.Add(label);

            // Four 250x320 tiles, 30 px apart, centred: x = 81, 361, 641 and 921.
            addPlatform("Switch", Resources.SelectPlatform_Switch, Resources.SelectPlatform_Switch_focus, GAMEPAD_MODE.SWITCH_PRO_M, 81);
            addPlatform("X-input", Resources.SelectPlatform_Windows, Resources.SelectPlatform_Windows_focus, GAMEPAD_MODE.XINPUT_M, 361);
            addPlatform("DInput", Resources.SelectPlatform_Android, Resources.SelectPlatform_Android_focus, GAMEPAD_MODE.GAMEPAD_J_M, 641);
            addPlatform("macOS", Resources.SelectPlatformDots, Resources.SelectPlatformDots, GAMEPAD_MODE.MAC_M, 921);
        }

        private void addPlatform(string title, Bitmap normal, Bitmap highlight, GAMEPAD_MODE platform, int x)
        {
            SHButton button = new SHButton(1, 1, 1, 1);
            button.Name = "platform" + title;
            button.Location = new Point(x, 209);
            button.Size = new Size(250, 320);
            button.imageView.Image = normal;
            button.imageNormal = normal;
            button.imageHighlight = highlight;
            button.imageView.Cursor = Cursors.Hand;
            button.setTitleFont(Tools.Tools.getEnglishFont(15f));
            button.title.Text = title;
            button.Cursor = Cursors.Hand;
            button.Tag = platform;
            button.imageView.Tag = platform;
            button.title.Tag = platform;
            button.Click += Platform_Click;
            button.imageView.Click += Platform_Click;
            button.title.Click += Platform_Click;
            button.autoLayout2();
            Controls.Add(button);
        }

        private void Platform_Click(object sender, EventArgs e)
        {
            GAMEPAD_MODE platform = (GAMEPAD_MODE)((Control)sender).Tag;
            SN30PlusAdvanceUI.Instance.changePlatform(platform);
            // The record carries the mode too: a read after a sync takes the platform from it.
            SN30PlusAdvance.Instance.read_info_record_t.gamepad_mode = (uint)platform;
            HomeController home = (HomeController)FindForm();
            home.initMainView();
            home.settMainViewVisible(true);
            home.setselectPlatformSN30PlusVisible(false);
            // The new settings screen reads the data on its first refresh.
            S_STICKS.isRefreshUI = true;
            S_TRIGGER.isRefreshUI = true;
            AdvanceConfigureUI.AdvanceConfigureUIRefresh();
            S_STICKS.isRefreshUI = false;
            S_TRIGGER.isRefreshUI = false;
        }

        private void SelectPlatform_Paint(object sender, PaintEventArgs e)
        {
            // Only the top edge gets a 1 px line.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            ControlPaint.DrawBorder(e.Graphics, rect, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 1, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid);
        }
    }
}
