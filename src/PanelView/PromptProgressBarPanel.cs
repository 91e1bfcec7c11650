using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Advance.Data;

namespace Advance.PanelView
{
    /// <summary>
    /// The wizard's step bar: stepCount numbered circles joined by a line, each with its title
    /// below. Steps up to stepCurrent are drawn in stepDoneColor, the rest in stepUnDoneColor.
    /// animationSetpCurrent sets stepCurrent at once and then slides the done part of the line
    /// there; isAnimation is true while it slides.
    /// </summary>
    public class PromptProgressBarPanel : Control
    {
        public int stepCount = 4;
        public int stepCurrent = 1;
        public Color stepDoneColor = Color.Gray;
        public Color stepUnDoneColor = Color.FromArgb(200, 200, 200);
        public string[] stepTitles = new string[0];
        public bool isAnimation = false;

        /// <summary>
        /// The drawn position of the done line, in steps; it follows stepCurrent.
        /// </summary>
        private float drawnStep = 1;
        private Timer timer;
        private int circleSize = 30;

        public PromptProgressBarPanel()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            timer = new Timer();
            timer.Interval = 20;
            timer.Tick += Timer_Tick;
            this.Paint += PromptProgressBarPanel_Paint;
        }

        public void animationSetpCurrent(int step)
        {
            stepCurrent = step;
            // Hidden, there is nothing to watch: the bar jumps.
            if (!Visible || !IsHandleCreated)
            {
                drawnStep = step;
                isAnimation = false;
                Invalidate();
                return;
            }
            isAnimation = true;
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // A tenth of a step per tick, so one step takes about 200 ms.
            if (Math.Abs(stepCurrent - drawnStep) <= 0.1f)
            {
                drawnStep = stepCurrent;
                timer.Stop();
                isAnimation = false;
            }
            else
            {
                drawnStep += stepCurrent > drawnStep ? 0.1f : -0.1f;
            }
            Invalidate();
        }

        private PointF centerOf(int step)
        {
            // Circles are spread evenly, the first and last half a slot in from the edges.
            float slot = (float)Width / Math.Max(stepCount, 1);
            return new PointF(slot * (step - 0.5f), circleSize / 2 + 2);
        }

        private void PromptProgressBarPanel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            if (stepCount < 1)
            {
                return;
            }
            PointF first = centerOf(1);
            PointF last = centerOf(stepCount);
            PointF done = centerOf(1);
            done.X = first.X + (last.X - first.X) * (drawnStep - 1) / Math.Max(stepCount - 1, 1);
            using (Pen unDone = new Pen(stepUnDoneColor, 3))
            using (Pen doneLine = new Pen(stepDoneColor, 3))
            {
                e.Graphics.DrawLine(unDone, first, last);
                e.Graphics.DrawLine(doneLine, first, done);
            }

            Font font = Tools.Tools.getEnglishFont(12f);
            for (int i = 1; i <= stepCount; i++)
            {
                PointF c = centerOf(i);
                Color color = i <= drawnStep + 0.001f ? stepDoneColor : stepUnDoneColor;
                RectangleF circle = new RectangleF(c.X - circleSize / 2, c.Y - circleSize / 2, circleSize, circleSize);
                using (SolidBrush brush = new SolidBrush(color))
                using (SolidBrush white = new SolidBrush(Color.White))
                {
                    e.Graphics.FillEllipse(brush, circle);
                    string number = i.ToString();
                    SizeF numberSize = e.Graphics.MeasureString(number, font);
                    e.Graphics.DrawString(number, font, white, c.X - numberSize.Width / 2, c.Y - numberSize.Height / 2);
                    if (stepTitles != null && i - 1 < stepTitles.Length)
                    {
                        SizeF titleSize = e.Graphics.MeasureString(stepTitles[i - 1], font);
                        e.Graphics.DrawString(stepTitles[i - 1], font, brush, c.X - titleSize.Width / 2, c.Y + circleSize / 2 + 10);
                    }
                }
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
