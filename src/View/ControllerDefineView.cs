/*
 * A user control that stacks two full-size child views at the origin, a manual view that starts
 * hidden and a button-customize view that starts shown, with a help/exit toggle button in the
 * bottom-right corner. The children are built in the Load handler rather than in the constructor,
 * so they take the control's size as it is at that moment. Clicking the button, its icon or its
 * text swaps which child is visible and switches the label and icon between help and exit. The
 * hover handlers pick the focus or normal icon by checking which child is currently visible.
 */
using Advance.Data;
using Advance.Hid;
using Advance.PanelView;
using Advance.Properties;
using Advance.Strings;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advance.View
{
    public class ControllerDefineView : UserControl
    {
        private ControllerDefineManual manualView;

        private ControllerButtonCustomizeView customizeView;


        private S_ImageButton changeButton;

        /// <summary>
        /// Button lines handed to the customize view when it is built on Load, so they must be
        /// assigned before Load. Assigning a new list afterwards does not reach the view already
        /// built.
        /// </summary>
        public System.Collections.Generic.List<Data.S_ButtonLine> customizeView_S_BuutonLines;

        private System.ComponentModel.IContainer components;

        public ControllerDefineView()
        {
            this.InitializeComponent();
            // Turns on double-buffered user painting for this control.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            // Child creation waits for Load so that the sizes and the corner position below use
            // the control's size at that point.
            Load += ControllerDefineView_Load;
        }

        void ControllerDefineView_Load(object sender, EventArgs e)
        {
            // The order matters: both views exist before the button is added, and the button's
            // handlers read manualView.
            this.initManualView();
            this.initCustomizeView();
            this.initChangeButton();
        }

        void initManualView()
        {
            manualView = new ControllerDefineManual();
            manualView.Location = new Point(0, 0);
            // Size is a struct, so the view gets a copy and does not follow later resizes of this
            // control.
            manualView.Size = this.Size;
            manualView.Visible = false;

            this.Controls.Add(manualView); 
        }

        void initCustomizeView()
        {
            customizeView = new ControllerButtonCustomizeView(false);
            customizeView.Location = new Point(0, 0);
            customizeView.S_BuutonLines = customizeView_S_BuutonLines;
            // On the arcade-stick product id, the lines supplied by the caller are replaced by a
            // fixed arcade-stick layout.
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {
                customizeView.S_BuutonLines = Tools.CustomizePosition.getArcadeStick_define_switch();
            }
            customizeView.Size = new System.Drawing.Size(this.Width + 1, this.Height);
  
            customizeView.BackColor = Color.FromArgb(246, 246, 246); 
            customizeView.BackgroundImage = Tools.S_Image.getImageWithName("Mappings_BG");

            this.Controls.Add(customizeView);
        }

        void initChangeButton()
        {
            // Fixed button size, also used below to pin the button to the bottom-right corner.
            int Button_Width = 80;
            int Button_Height = 40;
            changeButton = new S_ImageButton();
            changeButton.leftImageView.Image = Resources.define_help;
            changeButton.leftImageView.Size = changeButton.leftImageView.Image.Size;
            changeButton.Size = new Size(Button_Width, Button_Height);
            changeButton.contentText.Text = S_Strings.getHelp();
            changeButton.contentText.Font = Tools.Tools.getEnglishFont(12f);
            changeButton.contentText.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            changeButton.contentText.ForeColor = Color.FromArgb(255, 112, 112, 112);
            changeButton.contentText.AutoSize = true;
            changeButton.autoLayout();
            changeButton.Cursor = Cursors.Hand;
            // The click is wired to the button and to both of its child controls, because in
            // WinForms a click on a child control does not raise the parent's Click.
            changeButton.Click += ChangeButton_Click;   
            changeButton.leftImageView.Click += ChangeButton_Click;   
            changeButton.contentText.Click += ChangeButton_Click;   
            // Places the button in the bottom-right corner, e.g. a 600x400 view puts it at (520,
            // 360).
            changeButton.Location = new Point(this.Size.Width - Button_Width, this.Size.Height - Button_Height);
            // With an 80 px wide button this passes an X of 34.
            changeButton.updateImageViewX(changeButton.Width - 46);
            changeButton.leftImageView.SizeMode = PictureBoxSizeMode.CenterImage;
            changeButton.setLeftImageViewCenter();
            // Outside Simplified Chinese the icon is raised 3 px, alongside the text rendering
            // switch set above.
            if (!Tools.Tools.IsChineseSimple())
            {
                changeButton.leftImageView.Location = new Point(changeButton.leftImageView.Location.X, changeButton.leftImageView.Location.Y - 3);
            }
            this.Controls.Add(changeButton);
            // Keeps the button above the two full-size child views added before it.
            changeButton.BringToFront();
            changeButton.MouseEnter += ChangeButton_MouseEnter;  
            changeButton.MouseLeave += ChangeButton_MouseLeave;
            changeButton.leftImageView.MouseEnter += ChangeButton_MouseEnter;  
            changeButton.leftImageView.MouseLeave += ChangeButton_MouseLeave;
            changeButton.contentText.MouseEnter += ChangeButton_MouseEnter;  
            changeButton.contentText.MouseLeave += ChangeButton_MouseLeave;
        }

        /// <summary>
        /// Restores the unfocused icon for the current mode, exit while the manual view shows and
        /// help otherwise, and resets the grey text.
        /// </summary>
        void ChangeButton_MouseLeave(object sender, EventArgs e)
        {
            if (manualView.Visible)
            {
                changeButton.leftImageView.Image = Advance.Tools.S_Image.getImageWithName("MacrosCourse_Exit");
            }
            else
            {
                changeButton.leftImageView.Image = Advance.Tools.S_Image.getImageWithName("define_help");
            }
            changeButton.contentText.ForeColor = Color.FromArgb(255, 112, 112, 112);
        }

        /// <summary>
        /// Same choice of icon as on leave, but with the focus variants and the highlight text
        /// colour.
        /// </summary>
        void ChangeButton_MouseEnter(object sender, EventArgs e)
        {
            if (manualView.Visible)
            {
                changeButton.leftImageView.Image = Advance.Tools.S_Image.getImageWithName("MacrosCourse_Exit_focus");
            }
            else
            {
                changeButton.leftImageView.Image = Advance.Tools.S_Image.getImageWithName("define_help_focus");
            }
            changeButton.contentText.ForeColor = S_Const.b_LineHighlight_Color;
        }

        /// <summary>
        /// Toggles between the two views. The pointer is still over the button after a click, so
        /// the unfocused icon set here stays until the next hover.
        /// </summary>
        void ChangeButton_Click(object sender, EventArgs e)
        {
            if (manualView.Visible)
            {
                manualView.Visible = false;
                customizeView.Visible = true;
                changeButton.contentText.Text = S_Strings.getHelp();
                changeButton.leftImageView.Image = Resources.define_help;
            }
            else
            {
                manualView.Visible = true;
                customizeView.Visible = false;
                changeButton.contentText.Text = S_Strings.getExit();
                changeButton.leftImageView.Image = Advance.Tools.S_Image.getImageWithName("MacrosCourse_Exit");
            }
        }

        /// <summary>
        /// Disposes only the designer container; child controls are disposed by the base Control
        /// through its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Scaling is turned off, so the hard-coded pixel positions are not adjusted for DPI.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ControllerDefineView";
        }
    }
}
