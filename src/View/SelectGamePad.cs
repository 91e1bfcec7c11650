/*
 * Shows a gamepad choice screen: a prompt label above three image buttons for DualShock 4, Switch
 * Pro and Xbox One S. Each click stores the choice in USBUltmate's static fields, reads the
 * adapter's current profile, has home build and show the main view, runs a UI refresh with the
 * trigger and sticks refresh flags raised, and saves the configure.
 */
using Advance.GamePad;
using Advance.PanelView;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advance.View
{
    public class SelectGamePad : UserControl
    {
        /// <summary>
        /// Assigned from outside. Every click handler calls it, so it must be set before any click.
        /// </summary>
        public HomeController home;

        private IContainer components = null;

        /// <summary>
        /// Grey level of the border colour; colorA supplies its alpha.
        /// </summary>
        int color = 10;
        int colorA = Data.S_Const.marginLinecolorA;

        public SelectGamePad()
        {
          // Runs first, so components exists and scaling is off before any controls are added.
          InitializeComponent();
          Paint += SelectGamePad_Paint;
          initLabel();
          initUI();
        }

        private void initLabel() 
        {
            Label label = new Label();
            label.Text = Strings.S_Strings.getUSBUltmate_selectGamepad();
            label.TextAlign = ContentAlignment.MiddleCenter;
            // Spans x 2 to 1257 at y 130, above the buttons, which start at y 209.
            label.Location = new Point(2, 130);
            label.Size = new Size(1255, 40);
            label.Font = Tools.Tools.getEnglishFont(15f);
            // GDI+ compatible text rendering is used except under Simplified Chinese.
            label.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            Controls.Add(label);
        }

        //初始化ui
        private void initUI() 
        {

            // Three 280×320 buttons placed 50 px apart at x 165, 495 and 825, all at y 209. Both
            // the image and the title get the click handler, because neither click reaches the
            // button itself.
            SHButton ps4Button = new SHButton(0, 0, 0, 0);
            ps4Button.Location = new Point(165,209);
            ps4Button.Size = new Size(280,320);
            ps4Button.imageView.Image = Properties.Resources.SelectGamepad_PS4_normal;
            ps4Button.imageNormal = Properties.Resources.SelectGamepad_PS4_normal;
            ps4Button.imageHighlight = Properties.Resources.SelectGamepad_PS4_focus1;
            ps4Button.imageView.Cursor = Cursors.Hand;
            ps4Button.setTitleFont(Tools.Tools.getEnglishFont(15f));
            ps4Button.title.Text = "DualShock 4";
            ps4Button.Cursor = Cursors.Hand;
            ps4Button.imageView.Click += PS4Button_Click;
            ps4Button.title.Click += PS4Button_Click;
            ps4Button.autoLayout2();
            Controls.Add(ps4Button);

            SHButton switchButton = new SHButton(0, 0, 0, 0);
            // Positioned from the previous button: 165 + 280 + 50 = 495.
            switchButton.Location = new Point(ps4Button.Location.X + 280 + 50, 209);
            switchButton.Size = new Size(280, 320);
            switchButton.imageView.Image = Properties.Resources.SelectGamepad_SwitchPro_normal;
            switchButton.imageNormal = Properties.Resources.SelectGamepad_SwitchPro_normal;
            switchButton.imageHighlight = Properties.Resources.SelectGamepad_SwitchPro_focus1;
            switchButton.imageView.Cursor = Cursors.Hand;
            switchButton.setTitleFont(Tools.Tools.getEnglishFont(15f));
            switchButton.title.Text = "Switch Pro";
            switchButton.Cursor = Cursors.Hand;
            switchButton.imageView.Click += SwitchPro_Click;
            switchButton.title.Click += SwitchPro_Click;
            switchButton.autoLayout2();
            Controls.Add(switchButton);

            SHButton xboxButton = new SHButton(0, 0, 0, 0);
            xboxButton.Location = new Point(switchButton.Location.X + 280 + 50, 209);
            xboxButton.Size = new Size(280, 320);
            xboxButton.imageView.Image = Properties.Resources.SelectGamepad_XBOX_normal;
            xboxButton.imageNormal = Properties.Resources.SelectGamepad_XBOX_normal;
            xboxButton.imageHighlight = Properties.Resources.SelectGamepad_XBOX_focus1;
            xboxButton.imageView.Cursor = Cursors.Hand;
            xboxButton.setTitleFont(Tools.Tools.getEnglishFont(15f));
            xboxButton.title.Text = "Xbox One S";
            xboxButton.Cursor = Cursors.Hand;
            xboxButton.imageView.Click += XBOX_Click;
            xboxButton.title.Click += XBOX_Click;
            xboxButton.autoLayout2();
            Controls.Add(xboxButton);
        }

        private void PS4Button_Click(object sender, System.EventArgs e)
        {
            // useGamePad takes the new choice before current_useGamePadIsequaluseGamePad runs,
            // while current_useGamePad still holds the previous one; only afterwards is
            // current_useGamePad updated.
            USBUltmate.useGamePad = USBUltmate.USBUltmateUSEGamePad.USBUltmateUSEGamePad_DS4;
            USBUltmate.current_useGamePadIsequaluseGamePad();
            USBUltmate.current_useGamePad = USBUltmate.USBUltmateUSEGamePad.USBUltmateUSEGamePad_DS4;
            // The adapter's current profile is read before the main view is built and shown.
            USBUltmate.readUltimate_adatorCurrentProfile();
            home.initMainView();
            home.settMainViewVisible(true);
            // The refresh flags are raised only around AdvanceConfigureUIRefresh and lowered
            // before the configure is saved.
            Data.S_TRIGGER.isRefreshUI = true;
            Data.S_STICKS.isRefreshUI = true;
            Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
            Data.S_TRIGGER.isRefreshUI = false;
            Data.S_STICKS.isRefreshUI = false;
            Tools.AdvanceConfigure.saveAdvanceConfigure();
        }

        private void SwitchPro_Click(object sender, System.EventArgs e)
        {
            // Same sequence as the DualShock 4 handler, with the Switch choice.
            USBUltmate.useGamePad = USBUltmate.USBUltmateUSEGamePad.USBUltmateUSEGamePad_Switch;
            USBUltmate.current_useGamePadIsequaluseGamePad();
            USBUltmate.current_useGamePad = USBUltmate.USBUltmateUSEGamePad.USBUltmateUSEGamePad_Switch;
            USBUltmate.readUltimate_adatorCurrentProfile();
            home.initMainView();
            home.settMainViewVisible(true);
            Data.S_TRIGGER.isRefreshUI = true;
            Data.S_STICKS.isRefreshUI = true;
            Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
            Data.S_TRIGGER.isRefreshUI = false;
            Data.S_STICKS.isRefreshUI = false;
            Tools.AdvanceConfigure.saveAdvanceConfigure();
        }

        private void XBOX_Click(object sender, System.EventArgs e)
        {
            // Unlike the other two handlers, this one keeps isConfigure false for the whole
            // sequence and sets it true at the end; if any step throws, it stays false.
            USBUltmate.isConfigure = false;
            USBUltmate.useGamePad = USBUltmate.USBUltmateUSEGamePad.USBUltmateUSEGamePad_Xbox;
            USBUltmate.current_useGamePadIsequaluseGamePad();
            USBUltmate.current_useGamePad = USBUltmate.USBUltmateUSEGamePad.USBUltmateUSEGamePad_Xbox;
            USBUltmate.readUltimate_adatorCurrentProfile();
            home.initMainView();
            home.settMainViewVisible(true);
            Data.S_TRIGGER.isRefreshUI = true;
            Data.S_STICKS.isRefreshUI = true;
            Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
            Data.S_TRIGGER.isRefreshUI = false;
            Data.S_STICKS.isRefreshUI = false;
            Tools.AdvanceConfigure.saveAdvanceConfigure();

            USBUltmate.isConfigure = true;
        }

        private void SelectGamePad_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rectangle = new Rectangle(0, 0, Width, Height - 1);
            // Only the top edge has a width of 1, so a single 1 px line is drawn along the top in
            // the alpha and grey colour.
            ControlPaint.DrawBorder(e.Graphics, rectangle, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color),
                1, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds only designer-managed items; child controls are disposed by
            // base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the component container and turns off automatic scaling, so the fixed pixel
        /// layout is used as it is.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.None;
        }
    }
}
