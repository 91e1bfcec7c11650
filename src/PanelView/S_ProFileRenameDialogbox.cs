using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Advance.AdvancesManage;
using Advance.Data;
using Advance.Strings;
using Advance.Tools;

namespace Advance.PanelView
{
    /// <summary>
    /// Renames a profile file in the connected model's profile folder from OriginalName to the
    /// name typed in profileNmae. When currentProfileName is the profile now in use, the name in
    /// use changes with it. OK closes with DialogResult.OK; an empty, too long or taken name keeps
    /// the dialog open with the reason shown, and an unchanged name just closes it.
    /// </summary>
    public class S_ProFileRenameDialogbox : Form
    {
        public TextBox profileNmae;
        public string OriginalName;
        public string currentProfileName;
        private Label nameTitle;
        private Label tipLabel;
        private Button okButton;
        private Button cancelButton;

        public S_ProFileRenameDialogbox()
        {
            InitializeComponent();
            Text = S_Strings.getAppName();
            nameTitle.Text = S_Strings.getProfileName();
            okButton.Text = S_Strings.okAgain();
            cancelButton.Text = S_Strings.getCancel();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The name is trimmed before any check, so a name of only spaces counts as empty and "
            // a " equals "a".
            string name = profileNmae.Text.Trim();
            // This runs before the checks, so confirming the unchanged name always just closes the
            // dialog.
            if (name.Equals(OriginalName))
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            string path = S_File.getGamePadTypePath() + "/" + name + ".ini";
            if (name.Length == 0)
            {
                tipLabel.Text = S_Strings.getProFileNameisNull();
                return;
            }
            // The limit is in UTF-16 bytes, two per character here. For example, a 10-character
            // name is 20 bytes.
            if (Encoding.Unicode.GetBytes(name).Length > S_AdvanceName.AdvanceName_createStringLengthMax)
            {
                tipLabel.Text = S_Strings.getProFileNameLengthexceeded();
                return;
            }
            // The default profile name is refused even when no file with that name exists.
            if (name.Equals(S_AdvanceName.S_AdvanceDefaultNameNOINI) || S_File.S_File_FileNameExists(path))
            {
                tipLabel.Text = S_Strings.getProfileNameExist();
                return;
            }

            // The file is moved before the name in use is changed, so the saved config names a
            // file that exists.
            File.Move(S_File.getGamePadTypePath() + "/" + OriginalName + ".ini", path);
            // A null currentProfileName renames only the file.
            if (currentProfileName != null && currentProfileName.Equals(S_AdvanceName.getFile_name_String()))
            {
                S_AdvanceName.unicodeFileName(name);
                AdvanceManage.Instance.saveConfig();
                S_AdvanceName.Instance.RefreshUI();
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            nameTitle = new Label();
            profileNmae = new TextBox();
            tipLabel = new Label();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();

            nameTitle.Location = new Point(20, 20);
            nameTitle.Size = new Size(360, 24);
            nameTitle.Font = Tools.Tools.getEnglishFont(12f);
            nameTitle.ForeColor = S_Const.b_TitleColor;

            profileNmae.Location = new Point(20, 48);
            profileNmae.Size = new Size(360, 24);
            profileNmae.Name = "profileNmae";

            tipLabel.Location = new Point(20, 80);
            tipLabel.Size = new Size(360, 24);
            tipLabel.ForeColor = Color.FromArgb(255, 220, 40, 40);
            tipLabel.Name = "tipLabel";

            okButton.Location = new Point(90, 112);
            okButton.Size = new Size(100, 32);
            okButton.Name = "okButton";
            okButton.Click += OkButton_Click;

            cancelButton.Location = new Point(210, 112);
            cancelButton.Size = new Size(100, 32);
            cancelButton.Name = "cancelButton";
            cancelButton.DialogResult = DialogResult.Cancel;

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(400, 160);
            BackColor = S_Const.b_MainBackground;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.Add(nameTitle);
            Controls.Add(profileNmae);
            Controls.Add(tipLabel);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            ResumeLayout(false);
        }
    }
}
