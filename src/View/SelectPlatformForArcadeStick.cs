/*
 * Draws a centred prompt and two large platform buttons. Each button, its image and its title
 * carry the platform in Tag, so one handler serves all three. The handler saves the UI into the
 * arcade stick record, writes the chosen platform and prepares the refresh. It then has the
 * HomeController form build and show the main view and hide this picker, and refreshes the
 * settings with the stick and trigger flags raised.
 */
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
    /// The arcade stick's platform picker, PC or PS4: a choice keeps the current platform's
    /// settings in the record, switches the record's platform, loads its settings and opens the
    /// settings screen. HomeController holds it, but nothing in the program shows it.
    /// </summary>
    public class SelectPlatformForArcadeStick : UserControl
    {
        private int color = 10;
        private int colorA = S_Const.marginLinecolorA;

        public SelectPlatformForArcadeStick()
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

            // The x values centre both 250-wide buttons 60 apart in the 1253 width: 346 + 250 + 60
            // + 250 = 906, leaving 347 on the right.
            addPlatform("PC", Resources.SelectPlatform_Windows, Resources.SelectPlatform_Windows_focus, ArcadeStickAdvance.ArcadeStick_PLATFORM.PC, 346);
            addPlatform("PS4", Resources.SelectPlatformDots, Resources.SelectPlatformDots, ArcadeStickAdvance.ArcadeStick_PLATFORM.PS4, 656);
        }

        private void addPlatform(string title, Bitmap normal, Bitmap highlight, ArcadeStickAdvance.ArcadeStick_PLATFORM platform, int x)
        {
            SHButton button = new SHButton(1, 1, 1, 1);
            button.Location = new Point(x, 209);
            button.Size = new Size(250, 320);
            button.imageView.Image = normal;
            button.imageNormal = normal;
            button.imageHighlight = highlight;
            button.setTitleFont(Tools.Tools.getEnglishFont(15f));
            button.title.Text = title;
            button.Cursor = Cursors.Hand;
            // A click on the image or the title reaches Platform_Click with that control as
            // sender, so each needs the Tag.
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
            // The UI is saved while the record still names the old platform; only then is the byte
            // changed and the refresh prepared.
            ArcadeStickAdvanceUI.Instance.saveConfig();
            ArcadeStickAdvance.Instance.read_info_record_t.platform = (byte)(ArcadeStickAdvance.ArcadeStick_PLATFORM)((Control)sender).Tag;
            ArcadeStickAdvanceUI.Instance.PrepareRefreshUI();
            // FindForm must return a HomeController here, or the cast fails.
            HomeController home = (HomeController)FindForm();
            home.initMainView();
            home.settMainViewVisible(true);
            home.setselectPlatformArcadeStickVisible(false);
            // The flags are up only for this refresh and are lowered straight after it.
            S_STICKS.isRefreshUI = true;
            S_TRIGGER.isRefreshUI = true;
            AdvanceConfigureUI.AdvanceConfigureUIRefresh();
            S_STICKS.isRefreshUI = false;
            S_TRIGGER.isRefreshUI = false;
        }

        private void SelectPlatform_Paint(object sender, PaintEventArgs e)
        {
            // Only the top edge is drawn, 1 pixel wide; the left, right and bottom widths are 0.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            ControlPaint.DrawBorder(e.Graphics, rect, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 1, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid);
        }
    }
}
