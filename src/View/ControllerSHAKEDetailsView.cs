/*
 * Lays out the left and right shake settings panels with a dotted divider between them and keeps
 * their levels in step with S_SHAKE. The constructor registers S_SHAKEDelegate in
 * S_SHAKE.ListsReadDelegate, so that list can push Left_lv_value and Right_lv_value into the
 * panels. The controls themselves are only built on Load, and a device whose PID matches the
 * Xcloud PID has the right panel and divider hidden.
 */
using Advance.Data;
using Advance.Hid;
using Advance.PanelView;
using Advance.Properties;
using Advance.Tools;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advance.View
{
    public class ControllerSHAKEDetailsView : UserControl
    {
        private PictureBox line2;
        private S_ShakeSettingsPanel leftShakePanel;
        private S_ShakeSettingsPanel RightShakePanel;
        private Label label;
        private System.ComponentModel.IContainer components;
        public ControllerSHAKEDetailsView()
        {
            this.InitializeComponent();
            this.BackColor = S_Const.b_ControllerButtonCustomizeDetailesBackground;
            S_SHAKE.ListsReadDelegate.Add(new S_SHAKE.S_SHAKEDelegate(S_SHAKEDelegate));
        }
        /// <summary>
        /// The null checks cover a callback that arrives before Load has created the panels.
        /// </summary>
        private void S_SHAKEDelegate()
        {
            if (this.leftShakePanel != null)
            {
                this.leftShakePanel.clickLV(S_SHAKE.Left_lv_value);
            }
            if (this.RightShakePanel != null)
            {
                this.RightShakePanel.clickLV(S_SHAKE.Right_lv_value);
            }
        }
        private void initUI()
        {
            this.leftShakePanel = new S_ShakeSettingsPanel(true);
            this.leftShakePanel.Location = new Point(0, 45);
            this.leftShakePanel.Size = new Size(base.Width, 155);
            base.Controls.Add(this.leftShakePanel);
            this.line2 = new PictureBox();
            this.line2.Image = Resources.dotted_line3;
            this.line2.Size = this.line2.Image.Size;
            // Controls stack top to bottom with 28-pixel gaps: left panel from y 45, 155 high,
            // then the divider, then the right panel, then the label 60 pixels lower.
            this.line2.Location = new Point(60, this.leftShakePanel.Location.Y + this.leftShakePanel.Height + 28);
            base.Controls.Add(this.line2);
            this.RightShakePanel = new S_ShakeSettingsPanel(false);
            this.RightShakePanel.Location = new Point(0, this.line2.Location.Y + this.line2.Height + 28);
            this.RightShakePanel.Size = new Size(base.Width, 155);
            base.Controls.Add(this.RightShakePanel);
            this.label = new Label();
            this.label.Font = Tools.Tools.getEnglishFont(12f);
            this.label.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            this.label.Location = new Point(60, this.RightShakePanel.Location.Y + this.RightShakePanel.Height + 60);
            this.label.AutoSize = true;
            this.label.Text = "level Zero is OFF";
            this.label.ForeColor = S_Const.b_TitleColor;
            // Applies the current S_SHAKE levels right away rather than waiting for the next
            // callback.
            this.S_SHAKEDelegate();
            // Runs last because it hides controls that must already exist.
            this.supportXcloud();
        }
        private void ControllerSHAKEDetailsView_Load(object sender, EventArgs e)
        {
            this.initUI();
        }
        private void supportXcloud()
        {
            if (VIDPID.PID_Current != VIDPID.PID_Xcloud)
            {
                return;
            }
            this.RightShakePanel.Visible = false;
            this.line2.Visible = false;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.Name = "ControllerSHAKEDetailsView";
            base.Load += new EventHandler(this.ControllerSHAKEDetailsView_Load);
            this.ResumeLayout(false);
        }
    }
}
