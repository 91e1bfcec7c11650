/*
 * The form is built in InitializeComponent, then its texts come from S_Strings and the description
 * is prefilled from S_AdvanceName.Desc. CreateButton_Click checks the trimmed name in a fixed
 * order: empty, then UTF-16 byte length, then the reserved default name or an existing file. The
 * first failure writes its reason to tipLabel. On success it stores the name and description in
 * S_AdvanceName and creates the model folder if it is missing. It then writes the .ini with either
 * the old SN30 Plus HID writer or the newer pair, and refreshes the name display.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Advance.AdvancesManage;
using Advance.Data;
using Advance.Hid;
using Advance.Strings;
using Advance.Tools;

namespace Advance.View
{
    /// <summary>
    /// Creates a profile: the user names it (and may describe it), and Create saves the current
    /// settings under that name in the connected model's profile folder, through the same S_INI
    /// writers a sync uses, and makes it the current profile name. Create closes the dialog with
    /// DialogResult.OK; a name that is empty, too long or already taken keeps it open with the
    /// reason shown.
    /// </summary>
    public class S_ProFileFileDialogbox : Form
    {
        /// <summary>
        /// Public so a caller can read or prefill the name; only its trimmed text is used.
        /// </summary>
        public TextBox profileNmae;
        private TextBox profileDesc;
        private Label nameTitle;
        private Label descTitle;
        private Label tipLabel;
        private Button createButton;
        private Button cancelButton;

        public S_ProFileFileDialogbox()
        {
            InitializeComponent();
            Text = S_Strings.getAppName();
            nameTitle.Text = S_Strings.getProfileName();
            descTitle.Text = S_Strings.getProfileDesc();
            createButton.Text = S_Strings.getCreate();
            cancelButton.Text = S_Strings.getCancel();
            profileDesc.Text = S_AdvanceName.Desc;
        }

        private void CreateButton_Click(object sender, EventArgs e)
        {
            string name = profileNmae.Text.Trim();
            // Built before the checks, but used only by the existence check and the writers.
            string path = S_File.getGamePadTypePath() + "/" + name + ".ini";
            if (name.Length == 0)
            {
                tipLabel.Text = S_Strings.getProFileNameisNull();
                return;
            }
            // The name is stored as UTF-16 in the device record, so its byte length counts.
            if (Encoding.Unicode.GetBytes(name).Length > S_AdvanceName.AdvanceName_createStringLengthMax)
            {
                // For example, a 10-character name is 20 bytes, so it fails only if the limit is
                // below 20.
                tipLabel.Text = S_Strings.getProFileNameLengthexceeded();
                return;
            }
            // The name is compared with Equals here, so case counts in this test.
            if (name.Equals(S_AdvanceName.S_AdvanceDefaultNameNOINI) || S_File.S_File_FileNameExists(path))
            {
                tipLabel.Text = S_Strings.getProfileNameExist();
                return;
            }

            S_AdvanceName.unicodeFileName(name);
            S_AdvanceName.Desc = profileDesc.Text;
            // Created only after every check passes, so a refused or cancelled name leaves no new
            // folder.
            if (!Directory.Exists(S_File.getGamePadTypePath()))
            {
                Directory.CreateDirectory(S_File.getGamePadTypePath());
            }
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus && HIDManage.isSN30PlusOldHid())
            {
                S_INI.saveConfig(path, S_AdvanceName.Desc);
            }
            else
            {
                // The newer writers save from the device record, so the UI is copied into it
                // first.
                AdvanceManage.Instance.saveConfig();
                AdvanceConfigure.setAdvanceConfigureININew();
            }
            // Runs after the file is written, so the display shows the new name.
            S_AdvanceName.Instance.RefreshUI();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            nameTitle = new Label();
            profileNmae = new TextBox();
            descTitle = new Label();
            profileDesc = new TextBox();
            tipLabel = new Label();
            createButton = new Button();
            cancelButton = new Button();
            SuspendLayout();

            Font font = Tools.Tools.getEnglishFont(12f);
            nameTitle.Location = new Point(20, 20);
            nameTitle.Size = new Size(360, 24);
            nameTitle.Font = font;
            nameTitle.ForeColor = S_Const.b_TitleColor;

            profileNmae.Location = new Point(20, 48);
            profileNmae.Size = new Size(360, 24);
            profileNmae.Name = "profileNmae";

            descTitle.Location = new Point(20, 84);
            descTitle.Size = new Size(360, 24);
            descTitle.Font = font;
            descTitle.ForeColor = S_Const.b_TitleColor;

            profileDesc.Location = new Point(20, 112);
            profileDesc.Size = new Size(360, 60);
            profileDesc.Multiline = true;
            profileDesc.Name = "profileDesc";

            tipLabel.Location = new Point(20, 178);
            tipLabel.Size = new Size(360, 24);
            tipLabel.ForeColor = Color.FromArgb(255, 220, 40, 40);
            tipLabel.Name = "tipLabel";

            createButton.Location = new Point(90, 210);
            createButton.Size = new Size(100, 32);
            createButton.Name = "createButton";
            createButton.Click += CreateButton_Click;

            cancelButton.Location = new Point(210, 210);
            cancelButton.Size = new Size(100, 32);
            cancelButton.Name = "cancelButton";
            cancelButton.DialogResult = DialogResult.Cancel;

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(400, 260);
            BackColor = S_Const.b_MainBackground;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = createButton;
            CancelButton = cancelButton;
            Controls.Add(nameTitle);
            Controls.Add(profileNmae);
            Controls.Add(descTitle);
            Controls.Add(profileDesc);
            Controls.Add(tipLabel);
            Controls.Add(createButton);
            Controls.Add(cancelButton);
            ResumeLayout(false);
        }
    }
}
