/*
 * Animates each side's rumble level as a repeating build-up of bar images, driven by two 300 ms
 * WinForms timers that tick on the UI thread. Each tick advances a counter from 0 up to the side's
 * level: 0 clears the image, and 1 to 5 show that many bars. Then the counter wraps to 0.
 * RefreshUI is registered in S_SHAKE.ListsDelegate; it copies the new levels and restarts both
 * cycles from the blank frame. Until it first runs, both levels are 5, so the full animation
 * plays.
 */
using Advance.Data;
using Advance.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advance.View
{
    public class ControllerSHAKEView : UserControl
    {
        private int leftLv = 5;
        private int rightLv = 5;
        private PictureBox leftlvPircture;
        private PictureBox rightlvPircture;
        private int leftCount;
        private int rightCount;
        private int color = 10;
        /// <summary>
        /// Together with color 10, gives the near-black line drawn on the right edge in Paint.
        /// </summary>
        private int colorA = S_Const.marginLinecolorA;
        private System.ComponentModel.IContainer components;
        public ControllerSHAKEView()
        {
            this.InitializeComponent();
            S_SHAKE.ListsDelegate.Add(new S_SHAKE.S_SHAKEDelegate(RefreshUI));
        }
        private void initUI()
        {
            this.leftlvPircture = new PictureBox();
            this.leftlvPircture.Location = new Point(0, 0);
            this.leftlvPircture.Size = base.Size;
            this.leftlvPircture.Image = Resources.left_fifth;
            this.leftlvPircture.BackColor = Color.Transparent;
            base.Controls.Add(this.leftlvPircture);
            this.rightlvPircture = new PictureBox();
            this.rightlvPircture.Location = new Point(0, 0);
            this.rightlvPircture.Size = base.Size;
            this.rightlvPircture.Image = Resources.right_fifth;
            this.rightlvPircture.BackColor = Color.Transparent;
            base.Controls.Add(this.rightlvPircture);
            // Making the right picture a child of the left one places it at the left picture's
            // origin and lets its transparent areas show the left bars beneath.
            this.rightlvPircture.Parent = this.leftlvPircture;
        }
        /// <summary>
        /// Both timers start as soon as Load runs; ticks while the view is hidden are skipped and
        /// leave the counters unchanged.
        /// </summary>
        private void intiTimer()
        {
            int interval = 300;
            new Timer
            {
                Interval = interval,
                Enabled = true
            }.Tick += new EventHandler(this.Leftlv_Tick);
            new Timer
            {
                Interval = interval,
                Enabled = true
            }.Tick += new EventHandler(this.Rightlv_Tick);
        }
        private void Rightlv_Tick(object sender, EventArgs e)
        {
            if (!base.Visible)
            {
                return;
            }
            // A counter that has passed the level wraps here, so level 3 cycles blank, 1, 2, 3
            // over four ticks, 1.2 s. Level 0 always shows blank. Counts above 5 match no branch
            // and keep the previous image.
            if (this.rightCount > this.rightLv)
            {
                this.rightCount = 0;
            }
            if (this.rightCount == 0)
            {
                this.rightlvPircture.Image = null;
            }
            if (this.rightCount == 1)
            {
                this.rightlvPircture.Image = Resources.right_first;
            }
            if (this.rightCount == 2)
            {
                this.rightlvPircture.Image = Resources.right_second;
            }
            if (this.rightCount == 3)
            {
                this.rightlvPircture.Image = Resources.right_third;
            }
            if (this.rightCount == 4)
            {
                this.rightlvPircture.Image = Resources.right_fourth;
            }
            if (this.rightCount == 5)
            {
                this.rightlvPircture.Image = Resources.right_fifth;
            }
            this.rightCount++;
        }
        private void Leftlv_Tick(object sender, EventArgs e)
        {
            if (!base.Visible)
            {
                return;
            }
            // Same cycle as the right side: with leftLv 2 the frames are blank, first, second,
            // then the counter reaches 3, exceeds 2 and wraps.
            if (this.leftCount > this.leftLv)
            {
                this.leftCount = 0;
            }
            if (this.leftCount == 0)
            {
                this.leftlvPircture.Image = null;
            }
            if (this.leftCount == 1)
            {
                this.leftlvPircture.Image = Resources.left_first;
            }
            if (this.leftCount == 2)
            {
                this.leftlvPircture.Image = Resources.left_second;
            }
            if (this.leftCount == 3)
            {
                this.leftlvPircture.Image = Resources.left_third;
            }
            if (this.leftCount == 4)
            {
                this.leftlvPircture.Image = Resources.left_fourth;
            }
            if (this.leftCount == 5)
            {
                this.leftlvPircture.Image = Resources.left_fifth;
            }
            this.leftCount++;
        }
        public void RefreshUI()
        {
            this.leftLv = S_SHAKE.Left_lv_value;
            this.rightLv = S_SHAKE.Right_lv_value;
            // Resetting both counters makes each side restart from the blank frame at its new
            // level on the next tick.
            this.leftCount = 0;
            this.rightCount = 0;
        }
        private void ControllerSHAKEView_Paint(object sender, PaintEventArgs e)
        {
            // These styles are set inside the paint handler, so they only apply to later paints.
            base.SetStyle(ControlStyles.UserPaint, true);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            base.SetStyle(ControlStyles.DoubleBuffer, true);
            Rectangle clientRectangle = new Rectangle(0, 0, base.Width, base.Height);
            // DrawBorder takes left, top, right and bottom in that order, so only the right edge
            // gets a 1-pixel line.
            ControlPaint.DrawBorder(e.Graphics, clientRectangle, Color.FromArgb(this.colorA, this.color, this.color, this.color), 0, ButtonBorderStyle.Solid, Color.FromArgb(this.colorA, this.color, this.color, this.color), 0, ButtonBorderStyle.Solid, Color.FromArgb(this.colorA, this.color, this.color, this.color), 1, ButtonBorderStyle.Solid, Color.FromArgb(this.colorA, this.color, this.color, this.color), 0, ButtonBorderStyle.Solid);
        }
        private void ControllerSHAKEView_Load(object sender, EventArgs e)
        {
            this.initUI();
            this.intiTimer();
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
            base.Name = "ControllerSHAKEView";
            base.Load += new EventHandler(this.ControllerSHAKEView_Load);
            base.Paint += new PaintEventHandler(this.ControllerSHAKEView_Paint);
            this.ResumeLayout(false);
        }
    }
}
