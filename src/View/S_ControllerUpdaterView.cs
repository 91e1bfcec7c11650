/*
 * Shows the firmware entry whose type matches the one given to setType, or the first entry when
 * none matches, with its version, date and notes in Chinese or English by S_Strings.isChinese.
 * newVersion_message and setType must be set before the window loads. Update disables both
 * buttons, raises isClickUpdate and S_Boot.isUpdateing, and runs update on a foreground thread
 * with the chosen entry. That thread downloads the file, compares its md5 with the listed one,
 * hands it to the native updateFirmware, clears both flags and posts the result to the window
 * through Invoke.
 */
using Advance.Data;
using Advance.Hid;
using Advance.Strings;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

namespace Advance.View
{
    /// <summary>
    /// Top-most window offering the newer firmware that the update server lists for the connected
    /// controller. On Update it downloads the listed file, checks its md5 against the list and
    /// writes it to the controller; the poll then reads the controller's new version.
    /// </summary>
    public class S_ControllerUpdaterView : Form
    {
        /// <summary>
        /// Set while the update the user asked for runs, so unplugging does not close the window.
        /// </summary>
        public bool isClickUpdate = false;

        /// <summary>
        /// The server's answer, newest entry first.
        /// </summary>
        public FirmwareMessage newVersion_message;

        /// <summary>
        /// Compared with Firmware.type to pick the entry shown and written.
        /// </summary>
        private int type;

        private IContainer components = null;

        private Label titleLabel;

        private Label versionLabel;

        private TextBox readmeTextBox;

        private Label stateLabel;

        private Button updateButton;

        private Button laterButton;

        /// <summary>
        /// Only the controls are built here; their texts wait for Load because they depend on
        /// newVersion_message.
        /// </summary>
        public S_ControllerUpdaterView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The firmware type the server was asked about (25, 29 USB, 31 Xcloud, 33 Arcade).
        /// </summary>
        public void setType(int type)
        {
            this.type = type;
        }

        private static string text(string chinese, string english)
        {
            return S_Strings.isChinese ? chinese : english;
        }

        private Firmware getFirmware()
        {
            // Find gives null when no entry matches, so ?? falls back to the first entry; an empty
            // list makes list[0] throw.
            return newVersion_message.list.Find((Firmware f) => f.type == type) ?? newVersion_message.list[0];
        }

        private void S_ControllerUpdaterView_Load(object sender, EventArgs e)
        {
            Firmware firmware = getFirmware();
            // "#0.00" keeps two decimals: 1.5 shows as "v1.50" and 0.07 as "v0.07".
            string version = "v" + firmware.version.ToString("#0.00");
            // A null or "0" beta marks a release; beta "2" turns "v1.50" into "v1.50 beta 2".
            if (firmware.beta != null && firmware.beta != "0")
            {
                version = version + " beta " + firmware.beta;
            }
            titleLabel.Text = text("发现新的设备固件", "New controller firmware");
            versionLabel.Text = version + "    " + firmware.date;
            // CRLF is collapsed to LF and then every LF expanded to CRLF, so "a\nb\r\nc" becomes
            // "a\r\nb\r\nc" and lone LFs break lines in the TextBox; a null readme shows as empty.
            readmeTextBox.Text = ((S_Strings.isChinese ? firmware.readme : firmware.readme_en) ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
            stateLabel.Text = S_Strings.getFirmware() + HIDManage.gamePadVersion.ToString("#0.00");
            updateButton.Text = text("立即更新", "Update");
            laterButton.Text = text("稍后", "Later");
        }

        private void updateButton_Click(object sender, EventArgs e)
        {
            // Both flags are raised on the UI thread before the worker starts.
            isClickUpdate = true;
            S_Boot.isUpdateing = true;
            updateButton.Enabled = false;
            laterButton.Enabled = false;
            stateLabel.Text = text("正在更新固件，请勿断开设备…", "Updating the firmware, keep the controller connected…");
            Thread thread = new Thread(update);
            // A foreground thread keeps the process alive until the write ends, even if every
            // window closes.
            thread.IsBackground = false;
            // The entry is chosen on the UI thread and passed as the thread's start argument.
            thread.Start(getFirmware());
        }

        private void update(object obj)
        {
            Firmware firmware = (Firmware)obj;
            string state;
            bool result = false;
            byte[] data = null;
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    data = webClient.DownloadData(firmware.fileURL);
                }
            }
            catch (WebException ex)
            {
                // Only WebException is caught; data stays null and is then reported like a damaged
                // file.
                Console.WriteLine("download {0}: {1}", firmware.fileURL, ex.Message);
            }
            // md5 yields uppercase hex, so the case-insensitive compare also accepts a lowercase
            // listed value.
            if (data == null || !md5(data).Equals(firmware.md5, StringComparison.OrdinalIgnoreCase))
            {
                state = text("固件下载失败或文件已损坏，请重试", "The firmware could not be downloaded or is damaged, please try again");
            }
            else if (!updateFirmware(data, (uint)data.Length))
            {
                // Reached only with a matching checksum, when the native write returned false.
                state = text("固件写入失败，请重试", "Writing the firmware failed, please try again");
            }
            else
            {
                result = true;
                // The poll reads the version again, and with it the one just written.
                HIDManage.gamePadVersion = 0;
                state = text("固件更新完成", "Firmware update complete");
            }
            // Cleared on every path, success or failure, before the window is updated.
            S_Boot.isUpdateing = false;
            isClickUpdate = false;
            // Invoke runs the block on the UI thread and holds the worker until it finishes.
            Invoke((MethodInvoker)delegate
            {
                stateLabel.Text = state;
                // Update stays enabled only after a failure so it can be retried; the Later button
                // becomes Close either way.
                updateButton.Enabled = !result;
                laterButton.Enabled = true;
                laterButton.Text = text("关闭", "Close");
            });
        }

        private static string md5(byte[] data)
        {
            using (MD5 md = MD5.Create())
            {
                // BitConverter gives "AB-CD-…"; removing the dashes leaves 32 uppercase hex
                // characters.
                return BitConverter.ToString(md.ComputeHash(data)).Replace("-", "");
            }
        }

        private void laterButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void S_ControllerUpdaterView_Paint(object sender, PaintEventArgs e)
        {
            // With FormBorderStyle None, this 1 px line on all four sides is the window's only
            // edge.
            ControlPaint.DrawBorder(e.Graphics, new Rectangle(0, 0, base.Width, base.Height), Color.FromArgb(S_Const.marginLinecolorA, 10, 10, 10), ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Writes a firmware image to the attached controller; true once the controller took it.
        /// </summary>
        [DllImport("dravaTixAdvance.dll")]
        static extern bool updateFirmware([In] byte[] data, uint length);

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
            titleLabel = new Label();
            versionLabel = new Label();
            readmeTextBox = new TextBox();
            stateLabel = new Label();
            updateButton = new Button();
            laterButton = new Button();
            SuspendLayout();
            // 
            // titleLabel
            // 
            titleLabel.Font = new Font(Font.FontFamily, 14f);
            titleLabel.ForeColor = S_Const.b_TitleColor;
            titleLabel.Location = new Point(30, 20);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new Size(440, 32);
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // versionLabel
            // 
            versionLabel.ForeColor = S_Const.b_SettingTitleColor;
            versionLabel.Location = new Point(30, 58);
            versionLabel.Name = "versionLabel";
            versionLabel.Size = new Size(440, 24);
            versionLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // readmeTextBox
            // 
            readmeTextBox.BackColor = S_Const.b_BarBGColor;
            readmeTextBox.BorderStyle = BorderStyle.None;
            readmeTextBox.Location = new Point(30, 92);
            readmeTextBox.Multiline = true;
            readmeTextBox.Name = "readmeTextBox";
            readmeTextBox.ReadOnly = true;
            readmeTextBox.ScrollBars = ScrollBars.Vertical;
            readmeTextBox.Size = new Size(440, 200);
            readmeTextBox.TabStop = false;
            // 
            // stateLabel
            // 
            stateLabel.ForeColor = S_Const.b_SettingTitleColor;
            stateLabel.Location = new Point(30, 300);
            stateLabel.Name = "stateLabel";
            stateLabel.Size = new Size(440, 40);
            stateLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // updateButton
            // 
            updateButton.Location = new Point(250, 352);
            updateButton.Name = "updateButton";
            updateButton.Size = new Size(105, 34);
            updateButton.TabIndex = 0;
            updateButton.Click += updateButton_Click;
            // 
            // laterButton
            // 
            laterButton.Location = new Point(365, 352);
            laterButton.Name = "laterButton";
            laterButton.Size = new Size(105, 34);
            laterButton.TabIndex = 1;
            laterButton.Click += laterButton_Click;
            // 
            // S_ControllerUpdaterView
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = S_Const.b_MainBackground;
            ClientSize = new Size(500, 410);
            Controls.Add(titleLabel);
            Controls.Add(versionLabel);
            Controls.Add(readmeTextBox);
            Controls.Add(stateLabel);
            Controls.Add(updateButton);
            Controls.Add(laterButton);
            FormBorderStyle = FormBorderStyle.None;
            Name = "S_ControllerUpdaterView";
            ShowInTaskbar = false;
            Load += S_ControllerUpdaterView_Load;
            Paint += S_ControllerUpdaterView_Paint;
            ResumeLayout(false);
        }
    }
}
