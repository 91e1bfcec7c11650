/*
 * A fixed 400x175 modal box. The constructor builds the label and both buttons, then sets the
 * localized button texts and title. The buttons' DialogResult values close it without click
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advance.Data;
using Advance.Strings;

namespace Advance
{
    /// <summary>
    /// Modal question with OK and Cancel. OK closes it with DialogResult.OK, Cancel or the close
    /// box with DialogResult.Cancel; callers read DialogResult after ShowDialog. Callers that
    /// place it themselves set StartPosition to Manual first.
    /// </summary>
    public class S_Dialogbox : Form
    {
        private Label messageLabel;
        private Button okButton;
        private Button cancelButton;

        public S_Dialogbox()
        {
            InitializeComponent();
            okButton.Text = S_Strings.okAgain();
            cancelButton.Text = S_Strings.getCancel();
            Text = S_Strings.getAppName();
        }

        /// <summary>
        /// Call before ShowDialog; the label centres the text in a fixed 360x90 area and does not
        /// grow.
        /// </summary>
        public void setMessage(string msg)
        {
            messageLabel.Text = msg;
        }

        private void InitializeComponent()
        {
            messageLabel = new Label();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();

            messageLabel.Location = new Point(20, 20);
            messageLabel.Size = new Size(360, 90);
            messageLabel.TextAlign = ContentAlignment.MiddleCenter;
            messageLabel.Font = Tools.Tools.getEnglishFont(12f);
            messageLabel.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            messageLabel.ForeColor = S_Const.b_TitleColor;

            okButton.Location = new Point(90, 125);
            okButton.Size = new Size(100, 32);
            okButton.Name = "okButton";
            okButton.DialogResult = DialogResult.OK;

            cancelButton.Location = new Point(210, 125);
            cancelButton.Size = new Size(100, 32);
            cancelButton.Name = "cancelButton";
            cancelButton.DialogResult = DialogResult.Cancel;

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(400, 175);
            BackColor = S_Const.b_MainBackground;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.Add(messageLabel);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            ResumeLayout(false);
        }
    }
}
