/*
 * Bar shown at the foot of the settings screen. The constructor builds the label, the link and the
 * back button, with the link and the button hidden. One of setUSBPlatformAndGamepad, setXcloud or
 * loadOld then chooses what is visible and what the label says. The pad and platform names are
 * read from the state of UltmateAdvanceUI and SN30PlusAdvanceUI, and each name falls back to an
 * empty string when nothing matches. Both actions first ask through a modal S_Dialogbox and do
 * nothing unless the user answers OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advance.Advances;
using Advance.AdvancesUI;
using Advance.Data;
using Advance.Hid;
using Advance.PanelView;
using Advance.Strings;
using Advance.Tools;

namespace Advance.View
{
    /// <summary>
    /// The bar under the settings screen. It names the pad and platform in use. Back, for the
    /// models that pick a platform first (SN30 Pro+ with new firmware, the USB adapter), asks and
    /// then leaves the settings screen for that choice (HomeController.removeMainView). On the
    /// adapter a link asks and then disconnects the pad, which brings up the adapter's reconnect
    /// screen, from where another pad is chosen.
    /// </summary>
    public class BottomMenuBar : UserControl
    {
        private Label infoLabel;
        private LinkLabel rePairLabel;
        private S_ImageButton backButton;
        /// <summary>
        /// The grey level and alpha of the 1 px line painted along the top edge.
        /// </summary>
        private int color = 10;
        private int colorA = S_Const.marginLinecolorA;

        public BottomMenuBar()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = S_Const.b_BarBGColor;
            this.Paint += BottomMenuBar_Paint;

            infoLabel = new Label();
            infoLabel.Name = "infoLabel";
            infoLabel.Font = Tools.Tools.getEnglishFont(12f);
            infoLabel.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            infoLabel.ForeColor = S_Const.b_SettingTitleColor;
            infoLabel.TextAlign = ContentAlignment.MiddleLeft;
            infoLabel.Location = new Point(30, 1);
            infoLabel.Size = new Size(600, 53);
            Controls.Add(infoLabel);

            rePairLabel = new LinkLabel();
            rePairLabel.Name = "rePairLabel";
            rePairLabel.Font = Tools.Tools.getEnglishFont(12f);
            rePairLabel.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            rePairLabel.Location = new Point(640, 17);
            rePairLabel.Size = new Size(420, 22);
            rePairLabel.Text = S_Strings.getAllRePair();
            rePairLabel.LinkClicked += RePairLabel_LinkClicked;
            rePairLabel.Visible = false;
            Controls.Add(rePairLabel);

            backButton = new S_ImageButton();
            backButton.Name = "backButton";
            backButton.leftImageView.Image = S_Image.getImageWithName("Menu_Back_new");
            backButton.leftImageView.Size = backButton.leftImageView.Image.Size;
            backButton.leftImageView.SizeMode = PictureBoxSizeMode.CenterImage;
            backButton.contentText.Text = S_Strings.getExit();
            backButton.contentText.Font = Tools.Tools.getEnglishFont(12f);
            backButton.contentText.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            backButton.contentText.AutoSize = true;
            backButton.Size = new Size(110, 40);
            // The button is placed at x 1111, that is 1251 − 140.
            backButton.Location = new Point(1251 - 140, 7);
            backButton.autoLayout();
            backButton.Cursor = Cursors.Hand;
            backButton.Click += BackButton_Click;
            // WinForms does not pass a child's Click on to its parent, so the icon and the text
            // get the handler too, and a click anywhere on the button counts.
            backButton.leftImageView.Click += BackButton_Click;
            backButton.contentText.Click += BackButton_Click;
            // The button stays hidden until setUSBPlatformAndGamepad finds a model that has a
            // platform to go back to.
            backButton.Visible = false;
            Controls.Add(backButton);
        }

        /// <summary>
        /// Called each time the bar is shown: sets the text and the way back for the device.
        /// </summary>
        public void setUSBPlatformAndGamepad()
        {
            bool isUSB = VIDPID.PID_Current == VIDPID.PID_USB_Ultimate;
            // An SN30 Pro+ counts here only with the newer HID; the old one is handled by loadOld.
            bool isSN30Plus = VIDPID.PID_Current == VIDPID.PID_SN30Plus && !HIDManage.isSN30PlusOldHid();
            rePairLabel.Visible = isUSB;
            // The link appears only on the adapter, while Back appears on the adapter and on the
            // new SN30 Pro+.
            backButton.Visible = isUSB || isSN30Plus;
            // The text starts empty, so a PID that matches none of the branches below leaves the
            // bar blank.
            infoLabel.Text = "";
            if (isUSB)
            {
                infoLabel.Text = S_Strings.getConnectionToGamepad() + "  " + gamepadName() + "    " + S_Strings.getSelectSystem() + ": " + usbPlatformName();
            }
            if (isSN30Plus)
            {
                infoLabel.Text = "SN30 Pro+    " + S_Strings.getSelectSystem() + ": " + sn30PlusPlatformName();
            }
            // The arcade stick sets neither flag, so it gets the platform text with no Back button
            // and no link.
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {
                infoLabel.Text = S_Strings.getSelectSystem() + ": " + (ArcadeStickAdvanceUI.isWindows() ? "PS4" : "PC");
            }
        }

        /// <summary>
        /// Xcloud: the pad stays in its settings mode while the program runs, so the bar says to
        /// close the program when done.
        /// </summary>
        public void setXcloud()
        {
            rePairLabel.Visible = false;
            backButton.Visible = false;
            infoLabel.Text = S_Strings.autoSpecialMode();
        }

        /// <summary>
        /// SN30 Pro+ with old firmware has no platform to go back to.
        /// </summary>
        public void loadOld()
        {
            rePairLabel.Visible = false;
            backButton.Visible = false;
            infoLabel.Text = "SN30 Pro+";
        }

        private string gamepadName()
        {
            // The checks run in a fixed order and the first match wins; if no pad matches, the
            // name is an empty string.
            UltmateAdvanceUI ui = UltmateAdvanceUI.Instance;
            if (ui.isUltmateAndCurrentGamepad(ui.GAMEPAD_PS4)) return "DualShock 4";
            if (ui.isUltmateAndCurrentGamepad(ui.GAMEPAD_PS5)) return "DualSense";
            if (ui.isUltmateAndCurrentGamepad(ui.GAMEPAD_SWITCH_PRO)) return "Switch Pro";
            if (ui.isUltmateAndCurrentGamepad(ui.GAMEPAD_XBOX_WIRELESS_CONTROLLER)) return "Xbox One S";
            if (ui.isUltmateAndCurrentGamepad(ui.GAMEPAD_XBOX_series_CONTROLLER)) return "Xbox Series";
            return "";
        }

        private string usbPlatformName()
        {
            // Only the Switch and Windows modes have names; any other mode leaves the platform
            // part of the text empty.
            if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_SWITCH)) return "Switch";
            if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS)) return "Windows";
            return "";
        }

        private string sn30PlusPlatformName()
        {
            // Modes not listed here give an empty name.
            GAMEPAD_MODE platform = SN30PlusAdvanceUI.Instance.platform;
            if (platform == GAMEPAD_MODE.SWITCH_PRO_M) return "Switch";
            if (platform == GAMEPAD_MODE.XINPUT_M) return "X-input";
            if (platform == GAMEPAD_MODE.GAMEPAD_J_M) return "DInput";
            if (platform == GAMEPAD_MODE.MAC_M) return "macOS";
            return "";
        }

        private bool ask(string message)
        {
            S_Dialogbox dialog = new S_Dialogbox();
            dialog.setMessage(message);
            // The dialog is owned by the form that holds the bar; any result other than OK,
            // including closing the dialog, counts as no.
            return dialog.ShowDialog(FindForm()) == DialogResult.OK;
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            // Back is visible only for the adapter or the new SN30 Pro+, so every case other than
            // the adapter gets the Pro2 message.
            string message = VIDPID.PID_Current == VIDPID.PID_USB_Ultimate ? S_Strings.getUSBUltmate_goback() : S_Strings.getPro2_goback();
            if (ask(message))
            {
                ((HomeController)FindForm()).removeMainView();
            }
        }

        private void RePairLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (ask(S_Strings.getDisconnect()))
            {
                UltmateAdvance.Instance.disConnect();
            }
        }

        private void BottomMenuBar_Paint(object sender, PaintEventArgs e)
        {
            // Only the top edge gets a 1 px line.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // The four color, width and style groups are for the left, top, right and bottom
            // edges, in that order; only the top one has width 1.
            ControlPaint.DrawBorder(e.Graphics, rect, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 1, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid);
        }
    }
}
