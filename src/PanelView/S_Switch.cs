using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Advance.Data;
using Advance.Tools;

namespace Advance.PanelView
{
    /// <summary>
    /// On/off switch of the stick and trigger settings. A click flips current_State first and then
    /// calls delegeta, so the handler reads the new state. Animation sets the state from the data
    /// and calls nothing.
    /// </summary>
    public class S_Switch : Control
    {
        public delegate void S_SwitchDelegate(S_Switch sender);

        public S_SwitchDelegate delegeta;

        public bool current_State = false;

        /// <summary>
        /// Knob position from 0 (off, left) to 1 (on, right). The timer moves it a fifth per tick.
        /// </summary>
        private float knob = 0;
        private Timer timer;

        public S_Switch()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.Size = new Size(50, 28);
            this.Cursor = Cursors.Hand;

            timer = new Timer();
            timer.Interval = 20;
            timer.Tick += Timer_Tick;

            this.Click += S_Switch_Click;
            this.Paint += S_Switch_Paint;
        }

        private void S_Switch_Click(object sender, EventArgs e)
        {
            current_State = !current_State;
            timer.Start();
            if (delegeta != null)
            {
                delegeta(this);
            }
        }

        /// <summary>
        /// Shows state; with isAnimation false the knob jumps there at once.
        /// </summary>
        public void Animation(bool state, bool isAnimation)
        {
            // The data callbacks can run on a worker thread; the timer needs the UI thread.
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { Animation(state, isAnimation); }));
                return;
            }
            current_State = state;
            if (isAnimation)
            {
                timer.Start();
            }
            else
            {
                timer.Stop();
                knob = state ? 1 : 0;
                Invalidate();
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            float target = current_State ? 1 : 0;
            knob += (target > knob) ? 0.2f : -0.2f;
            if (Math.Abs(target - knob) < 0.1f)
            {
                knob = target;
                timer.Stop();
            }
            Invalidate();
        }

        private void S_Switch_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Image track = S_Image.getImageWithName(current_State ? "Switch_on" : "Switch_off");
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            if (track != null)
            {
                e.Graphics.DrawImage(track, rect);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(current_State ? S_Const.b_LineHighlight_Color : S_Const.b_NoClickColor))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
            }
            // The knob is a circle one pixel inside the height, sliding between the two ends.
            int d = Height - 4;
            int x = 2 + (int)((Width - 4 - d) * knob);
            using (SolidBrush knobBrush = new SolidBrush(Color.White))
            using (Pen pen = new Pen(current_State ? S_Const.b_LineHighlight_Color : S_Const.b_LineNomral_Color))
            {
                e.Graphics.FillEllipse(knobBrush, x, 2, d, d);
                e.Graphics.DrawEllipse(pen, x, 2, d, d);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
