/*
 * Shows the program and controller firmware versions, keeps the beta-firmware choice in the user
 * settings and runs the controller calibration from one button. The Load handler fills every text
 * and state from HIDManage, S_Strings and Settings each time the box opens. Calibration runs over
 * two clicks, with isCalibrating telling the two apart. S_Const.Calibration is 1 only while a
 * calibration runs, and FormClosing ends a calibration that is still open.
 */
using Advance.Data;
using Advance.Hid;
using Advance.Properties;
using Advance.Strings;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advance.View
{
    /// <summary>
    /// The About box behind the gear icon: program and firmware versions, the beta-firmware
    /// setting (the caller asks the server again when it changed), and device calibration.
    /// </summary>
    public class AboutDialogbox : Form
    {
        /// <summary>
        /// The main window that opened the box.
        /// </summary>
        public HomeController home;

        /// <summary>
        /// True between a started calibration and its end.
        /// </summary>
        private bool isCalibrating = false;

        private IContainer components = null;

        private Label softwareLabel;

        private Label firmwareLabel;

        private CheckBox betaCheckBox;

        private Label calibrationTipLabel;

        private Button calibrationButton;

        private Label calibrationStateLabel;

        public AboutDialogbox()
        {
            InitializeComponent();
        }

        private void AboutDialogbox_Load(object sender, EventArgs e)
        {
            softwareLabel.Text = S_Strings.getSoftware() + S_Const.getAppVersion();
            // The version is formatted with two decimals, so a value of 1.5 reads "1.50" and 0.3
            // reads "0.30".
            firmwareLabel.Text = S_Strings.getFirmware() + HIDManage.gamePadVersion.ToString("#0.00");
            // A version of 0 is treated as no firmware read, and the line is hidden.
            firmwareLabel.Visible = HIDManage.gamePadVersion != 0f;
            betaCheckBox.Text = S_Strings.isChinese ? "检测测试版固件" : "Check for beta firmware";
            betaCheckBox.Checked = Settings.Default.isLoadBeta;
            // The handler is attached only after Checked is set from the stored value, so loading
            // the box does not write the setting back.
            betaCheckBox.CheckedChanged += betaCheckBox_CheckedChanged;
            calibrationTipLabel.Text = S_Strings.getisCalibration();
            calibrationButton.Text = S_Strings.getcalibration();
            // The device state is read only when the box loads, so a controller plugged in while
            // the box is open leaves the button disabled.
            calibrationButton.Enabled = HIDManage.isFindDevice;
            Font font = Tools.Tools.getEnglishFont(10f);
            // Only the direct children are visited, and all six controls are direct children, so
            // each one gets the 10 pt font.
            foreach (Control control in Controls)
            {
                control.Font = font;
                if (control is Label)
                {
                    ((Label)control).UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
                }
            }
        }

        private void betaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.isLoadBeta = betaCheckBox.Checked;
            // Every toggle is saved at once, so the value survives even if the box is closed
            // another way.
            Settings.Default.Save();
        }

        /// <summary>
        /// First click starts the calibration; the second, once the user has moved the sticks and
        /// triggers, ends it. Each step waits for the controller's answer (2.5 s at most).
        /// </summary>
        private void calibrationButton_Click(object sender, EventArgs e)
        {
            // The wait cursor stays on while the calibration calls run on the UI thread and is
            // reset at the end of the handler.
            Cursor = Cursors.WaitCursor;
            bool result;
            if (!isCalibrating)
            {
                S_Const.Calibration = 1;
                result = Calibration.sendcalibration();
                // isCalibrating follows the result, so after a failed start the next click tries
                // to start again; the label then shows the tip text.
                isCalibrating = result;
                calibrationButton.Text = result ? S_Strings.getcalibrationdone() : S_Strings.getcalibration();
                calibrationStateLabel.Text = result ? "" : S_Strings.getcalibrationtisp();
            }
            else
            {
                // The flag is cleared before the end call and whatever its result, so the next
                // click always starts a new calibration.
                isCalibrating = false;
                result = Calibration.donecalibration();
                calibrationButton.Text = S_Strings.getcalibration();
                calibrationStateLabel.Text = result ? S_Strings.getrecalibration() : S_Strings.getcalibrationtisp();
            }
            // This covers a failed start and every second click, so S_Const.Calibration returns to
            // 0 unless a calibration is still running.
            if (!isCalibrating)
            {
                S_Const.Calibration = 0;
            }
            Cursor = Cursors.Default;
        }

        private void AboutDialogbox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A calibration left running would keep the controller in calibration mode.
            if (isCalibrating)
            {
                isCalibrating = false;
                // The result is ignored because the box is closing and has nothing left to show it
                // on.
                Calibration.donecalibration();
                S_Const.Calibration = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            softwareLabel = new Label();
            firmwareLabel = new Label();
            betaCheckBox = new CheckBox();
            calibrationTipLabel = new Label();
            calibrationButton = new Button();
            calibrationStateLabel = new Label();
            SuspendLayout();
            // 
            // softwareLabel
            // 
            softwareLabel.ForeColor = S_Const.b_TitleColor;
            softwareLabel.Location = new Point(30, 20);
            softwareLabel.Name = "softwareLabel";
            softwareLabel.Size = new Size(440, 26);
            softwareLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // firmwareLabel
            // 
            firmwareLabel.ForeColor = S_Const.b_TitleColor;
            firmwareLabel.Location = new Point(30, 50);
            firmwareLabel.Name = "firmwareLabel";
            firmwareLabel.Size = new Size(440, 26);
            firmwareLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // betaCheckBox
            // 
            betaCheckBox.ForeColor = S_Const.b_SettingTitleColor;
            betaCheckBox.Location = new Point(30, 88);
            betaCheckBox.Name = "betaCheckBox";
            betaCheckBox.Size = new Size(440, 26);
            betaCheckBox.TabIndex = 0;
            // 
            // calibrationTipLabel
            // 
            calibrationTipLabel.ForeColor = S_Const.b_SettingTitleColor;
            calibrationTipLabel.Location = new Point(30, 130);
            calibrationTipLabel.Name = "calibrationTipLabel";
            calibrationTipLabel.Size = new Size(440, 44);
            // 
            // calibrationButton
            // 
            calibrationButton.Location = new Point(30, 180);
            calibrationButton.Name = "calibrationButton";
            calibrationButton.Size = new Size(200, 32);
            calibrationButton.TabIndex = 1;
            calibrationButton.Click += calibrationButton_Click;
            // 
            // calibrationStateLabel
            // 
            calibrationStateLabel.ForeColor = S_Const.b_SettingTitleColor;
            calibrationStateLabel.Location = new Point(30, 220);
            calibrationStateLabel.Name = "calibrationStateLabel";
            calibrationStateLabel.Size = new Size(440, 44);
            // 
            // AboutDialogbox
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = S_Const.b_MainBackground;
            Controls.Add(softwareLabel);
            Controls.Add(firmwareLabel);
            Controls.Add(betaCheckBox);
            Controls.Add(calibrationTipLabel);
            Controls.Add(calibrationButton);
            Controls.Add(calibrationStateLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutDialogbox";
            ShowInTaskbar = false;
            Size = new Size(513, 318);
            Load += AboutDialogbox_Load;
            FormClosing += AboutDialogbox_FormClosing;
            ResumeLayout(false);
        }
    }
}
