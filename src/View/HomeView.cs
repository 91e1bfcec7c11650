/*
 * Shows the placeholder screen that asks the user to connect the device by USB. The constructor
 * adds a centered tips label in Chinese or English and starts a repeating System.Timers.Timer.
 * Every 1800 ms its handler lights three USB picture boxes in sequence on the UI thread, then
 * hides them. The paint handler draws a one-pixel top border.
 */
using Advance.Data;
using Advance.Tools;
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

namespace Advance.View
{
    public partial class HomeView : UserControl
    {
        private Label tipsLabel;
        PictureBox usbImageView;
        /// <summary>
        /// Fires on a thread-pool thread every 1800 ms, and AutoReset repeats it. Each pass of
        /// usbAnimation sleeps 1500 ms in total, less than the period.
        /// </summary>
        public System.Timers.Timer t;
        /// <summary>
        /// Gray level of the top border drawn in HomeView_Paint; colorA is its alpha.
        /// </summary>
        int color = 10;
        int colorA = S_Const.marginLinecolorA;
        public HomeView()
        {
            InitializeComponent();

            initTipsLabel();

            VIAUSB();

            t = new System.Timers.Timer(1800);
            // Hook up the Elapsed event for the timer. 
            t.Elapsed += usbAnimation;
            t.AutoReset = true;
            t.Enabled = true;
            t.Start();
        }

        private void initTipsLabel()
        {
            tipsLabel = new Label();
            tipsLabel.Font = Tools.Tools.getEnglishFont(16f);
            tipsLabel.TextAlign = ContentAlignment.MiddleCenter;
            // Spans the full 1253-pixel width that the designer gives the control, so the centered
            // text is centered on the view.
            tipsLabel.Location = new Point(1, 389);
            tipsLabel.Size = new Size(1253, 40);
            tipsLabel.ForeColor = Color.FromArgb(255, 112, 112, 112);
            tipsLabel.Text = Advance.Tools.Tools.IsChineseSimple() ? "请通过 USB 连接八位堂设备" : "Connect dravaTix device to PC via USB";
            // Compatible (GDI+) text rendering is used only for the English text.
            tipsLabel.UseCompatibleTextRendering = !Advance.Tools.Tools.IsChineseSimple();
            Controls.Add(tipsLabel);
        }

        private void VIAUSB()
        {
            usbImageView = new PictureBox();
        }
        /// <summary>
        /// Reveals pictureBox2, 3 and 4 bottom-up, 500 ms apart, then hides them all. A tick with no
        /// handle does nothing; the loop always breaks after one pass.
        /// </summary>
        private void usbAnimation(Object source, ElapsedEventArgs e)
        {
            //更新usb探测动画
            while (true)
            {
                if (IsHandleCreated)
                {
                    if (IsDisposed)
                    {
                        break;
                    }
                    // Each change goes through Invoke because the timer handler runs off the UI
                    // thread.
                    pictureBox2.Invoke(new MethodInvoker(() =>
                    {
                        pictureBox2.Visible = true;
                    }));
                    System.Threading.Thread.Sleep(500);
                    pictureBox3.Invoke(new MethodInvoker(() =>
                    {
                        pictureBox3.Visible = true;
                    }));
                    System.Threading.Thread.Sleep(500);
                    pictureBox4.Invoke(new MethodInvoker(() =>
                    {
                        pictureBox4.Visible = true;
                    }));
                    System.Threading.Thread.Sleep(500);
                    pictureBox4.Invoke(new MethodInvoker(() =>
                    {
                        pictureBox2.Visible = false;
                        pictureBox3.Visible = false;
                        pictureBox4.Visible = false;
                    }));
                    break;
                }
                break;
            }

        }

        private void HomeView_Paint(object sender, PaintEventArgs e)
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // Widths are left 0, top 1, right 0 and bottom 0, so only a one-pixel line along the
            // top is drawn, in RGB 10,10,10 with alpha colorA.
            ControlPaint.DrawBorder(
            e.Graphics, rect,
            Color.FromArgb(colorA, color, color, color),
            0,
            ButtonBorderStyle.Solid,
            Color.FromArgb(colorA, color, color, color),
            1,
            ButtonBorderStyle.Solid,
            Color.FromArgb(colorA, color, color, color),
            0,
            ButtonBorderStyle.Solid,
            Color.FromArgb(colorA, color, color, color),
            0,
            ButtonBorderStyle.Solid);
        }
    }
}
