/*
 * Draws two quarter-circle gauges for the left and right analog triggers and keeps them in step
 * with live input. A worker thread, started when the control becomes visible, polls a 64-byte
 * report through S_ReadKey and takes the two trigger bytes. It turns them into angles of 0 to 90
 * degrees and asks the UI thread to repaint. Swap turns the configured start and end values from
 * S_TRIGGER into the highlighted range of each gauge. The paint handler then draws for each side a
 * gray track, the blue active range, a dot at the live angle and a percentage label.
 */
using Advance.AdvancesUI;
using Advance.ConfidentialData;
using Advance.Data;
using Advance.Hid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace Advance.View
{
    public class ControllerTRIGGERView : UserControl
    {
        /// <summary>
        /// 小圆点arc
        /// </summary>
        int LeftDotArc;

        /// <summary>
        /// Like LeftDotArc, the live angle of the right trigger in degrees, 0 to 90, set by
        /// handleTRIGGERDATA and read by paint_Arc.
        /// </summary>
        int RightDotArc;

        /// <summary>
        /// Top-left corners of the square rectangles the two arcs are drawn in; changeDotWithStyle
        /// sets them per device, and they stay at (0, 0) if none of its cases matches.
        /// </summary>
        public Point M_LeftDot = new Point();//小圆点位置
        public Point M_RightDot = new Point();
        public int ArcRectWidth = 240;//矩形的宽度

        /// <summary>
        /// Start and end of each side's highlighted range in degrees, computed by Swap from
        /// S_TRIGGER values scaled from 0..255 to 0..90.
        /// </summary>
        int M_LeftNoUseDiameter;//无数据方向
        int M_LeftUseDiameter = 90;//有数据方向
        int M_RightNoUseDiameter;//无数据方向
        int M_RightUseDiameter = 90;//有数据方向
        Color M_NoUseColor = Color.FromArgb(255, 204, 204, 204);

        /// <summary>
        /// Fill color of the outer dot, chosen near the end of paint_Arc, so each paint uses the
        /// color set during the paint before it.
        /// </summary>
        Color LeftCircularColor;
        Color RightCircularColor;

        private IContainer components = null;

        /// <summary>
        /// Non-null only while a reader thread is running; created on show and cleared on hide or
        /// by closeReadKey.
        /// </summary>
        Thread readKeyTH = null;

        /// <summary>
        /// Report buffer filled by S_ReadKey.readKey; bytes 8 and 9 hold the two trigger values.
        /// </summary>
        byte[] readByte = new byte[64];
        /// <summary>
        /// Raw trigger values, 0..255, after the optional left/right swap; paint_Arc also uses them
        /// to pick the dot colors.
        /// </summary>
        int leftTRIGGER = 0;
        int rightTRIGGER = 0;
        int colorA = S_Const.marginLinecolorA;
        /// <summary>
        /// Font for the percentage labels drawn beside each dot.
        /// </summary>
        Font f = new Font(
       "Arial",
       13.0f,
       FontStyle.Bold
    );
        /// <summary>
        /// The constructor computes the angles through Swap, so that isLR_Filp is applied.
        /// </summary>
        public ControllerTRIGGERView()
        {
            InitializeComponent();

            // Runs before the first paint so the arcs already have their device-specific
            // positions.
            changeDotWithStyle();

            // Adds S_TRIGGERDelegate to S_TRIGGER.ListsDelegate, so Swap recomputes the ranges
            // whenever that list is invoked.
            S_TRIGGER.ListsDelegate.Add(S_TRIGGERDelegate);

            Swap();


            // The reader thread's lifetime follows visibility through this handler.
            VisibleChanged += ControllerTRIGGERView_VisibleChanged;
        }

        /// <summary>
        /// Chooses the arc rectangle corners for the connected device. For the Ultimate PID the
        /// three gamepad checks run in turn, so a later match would overwrite an earlier one. The
        /// early return then skips the Xcloud/default branch. Each right corner is its offset plus
        /// ArcRectWidth.
        /// </summary>
        private void changeDotWithStyle()
        {
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                if(UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4))
                {
                    M_LeftDot = new System.Drawing.Point(13, 267);
                    M_RightDot = new System.Drawing.Point(333 + ArcRectWidth, 267);
                }
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
                {
                    M_LeftDot = new System.Drawing.Point(30, 304);
                    M_RightDot = new System.Drawing.Point(332 + ArcRectWidth, 304);
                }
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_SWITCH_PRO))
                {
                    M_LeftDot = new System.Drawing.Point(8, 266);
                    M_RightDot = new System.Drawing.Point(344 + ArcRectWidth, 266);
                }
                return;
            }
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
            {
                M_LeftDot = new System.Drawing.Point(27, 235);
                M_RightDot = new System.Drawing.Point(322 + ArcRectWidth, 235);
            }
            else
            {
                M_LeftDot = new System.Drawing.Point(67, 242);
                M_RightDot = new System.Drawing.Point(282 + ArcRectWidth, 242);
            }


        }
        /// <summary>
        /// Starts one reader thread when shown; the null check prevents a second one. When hidden,
        /// the thread is aborted and cleared, so showing again starts a fresh thread.
        /// </summary>
        private void ControllerTRIGGERView_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (readKeyTH == null)
                {
                    readKeyTH = new Thread(this.readKey);
                    readKeyTH.IsBackground = false;
                    readKeyTH.Start();
                    
                }
            }
            else
            {
                
                if (readKeyTH != null)
                {
                    readKeyTH.Abort();
                    readKeyTH = null;
                }
            }
        }

        /// <summary>
        /// Same shutdown as the hidden branch of ControllerTRIGGERView_VisibleChanged, for callers
        /// outside the control.
        /// </summary>
        public void closeReadKey()
        {
            if (readKeyTH != null)
            {
                readKeyTH.Abort();
                readKeyTH = null;
            }
        }
        /// <summary>
        /// Polls every 20 ms while the control and its parent are visible, getHidWirteRead returns
        /// false and xcloud allows it; otherwise it waits 500 ms between checks.
        /// </summary>
        public void readKey()
        {
            while (true)
            {
                if (IsHandleCreated)
                {
                    if (Visible && Parent.Visible && !ConfidentialData.ConfidentialData.getHidWirteRead() && xcloud())
                    {

                        if (ConfidentialData.S_ReadKey.readKey(readByte))
                        {
                            // Byte 9 is the left trigger and byte 8 the right by default.
                            // isLR_Filp swaps them, matching the range swap in Swap.
                            leftTRIGGER = readByte[9];
                            rightTRIGGER = readByte[8];
                            if (S_TRIGGER.isLR_Filp)
                            {
                                leftTRIGGER = readByte[8];
                                rightTRIGGER = readByte[9];
                            }

                            handleTRIGGERDATA();
                        }

                        Thread.Sleep(20);
                    }
                    else
                    {
                        Thread.Sleep(500);
                    }
                }
            }
        }

        /// <summary>
        /// Only restricts the Xcloud device: it returns false while the grandparent, which must be
        /// a MainContainer, has currentIsShowMask set. Every other device passes.
        /// </summary>
        private bool xcloud()
        {
            if(VIDPID.PID_Current != VIDPID.PID_Xcloud)
            {
                return true;
            }
            if (((MainContainer)Parent.Parent).currentIsShowMask)
            {
                return false;
            }
            return true;
        }

        private void handleTRIGGERDATA()
        {
            // Scales 0..255 to 0..90 degrees with truncation: 128 gives 128 / 255 * 90 = 45.17, so
            // 45; 255 gives 90.
            LeftDotArc = (int)(leftTRIGGER / 255.0f * 90);
            RightDotArc = (int)(rightTRIGGER / 255.0f * 90);

            try
            {
                // This runs on the reader thread, so the repaint is marshalled to the UI thread.
                // The two exceptions Invoke raises once the control is disposed or has no handle
                // are ignored.
                Invoke(new MethodInvoker(() =>
                {
                    Invalidate();
                }));
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }
        public void S_TRIGGERDelegate()
        {
            Swap();
        }

        /// <summary>
        /// Scales each configured start and end value from 0..255 to 0..90 degrees. When mirrored,
        /// the left and right ranges are exchanged before repainting.
        /// </summary>
        public void Swap()
        {
            //compute it
            //排除位，小圆点位置
            M_LeftUseDiameter = (int)(S_TRIGGER.LeftEnd_value / 255.0f * 90);//圆点
            M_LeftNoUseDiameter = (int)(S_TRIGGER.LeftStart_value / 255.0f * 90);//圆点
            M_RightUseDiameter = (int)(S_TRIGGER.RightEnd_value / 255.0f * 90);//圆点
            M_RightNoUseDiameter = (int)(S_TRIGGER.RightStart_value / 255.0f * 90);//圆点
            if (!S_TRIGGER.isLR_Filp) //非镜像
            {
                Invalidate();
                return;
            }



            int tempLeftUseDiameter = M_LeftUseDiameter;
            int tempLeftNoUseDiameter = M_LeftNoUseDiameter;
            M_LeftUseDiameter = M_RightUseDiameter;
            M_LeftNoUseDiameter = M_RightNoUseDiameter;
            M_RightUseDiameter = tempLeftUseDiameter;
            M_RightNoUseDiameter = tempLeftNoUseDiameter;
            Invalidate();
        }

        private void ControllerTRIGGERView_Paint(object sender, PaintEventArgs e)
        {
            // Anti-aliasing smooths the 5-pixel arcs and the round dots.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;


            //LT
            paint_Arc(e,M_LeftNoUseDiameter, M_LeftUseDiameter, LeftDotArc, M_LeftDot, true); 
            //RT
            paint_Arc(e, M_RightNoUseDiameter, M_RightUseDiameter, RightDotArc, M_RightDot, false); 

        }

        /// <summary>
        /// Draws one gauge inside the ArcRectWidth square at Dot. GDI+ angles run clockwise from
        /// the positive x axis, so the left gauge uses the lower-right quarter (0 to 90 degrees).
        /// The right gauge mirrors it in the lower-left quarter (90 to 180).
        /// </summary>
        private void paint_Arc(PaintEventArgs e, int noUseDiameter, int useDiameter, int DotArc, Point Dot,bool isLeft)
        {
            //无数据遍灰色
            int linewidth = 5;
            Point point = new Point();
            Pen NoUserPen = new Pen(M_NoUseColor);
            NoUserPen.Width = linewidth;
            Rectangle rect = new Rectangle();
            rect.X = Dot.X;
            rect.Y = Dot.Y;
            rect.Width = ArcRectWidth;
            rect.Height = ArcRectWidth;
            if (isLeft)
            {
                e.Graphics.DrawArc(NoUserPen, rect, 0, 90);
            }
            else
            {
                e.Graphics.DrawArc(NoUserPen, rect, 90, 90);
            }

            

            //两排0的无数据亮灰色-有数据亮蓝色
            Pen LightBlue = new Pen(S_Const.b_LineHighlight_Color);
            LightBlue.Width = linewidth;
            if (isLeft)
            {
                e.Graphics.DrawArc(LightBlue, rect, noUseDiameter, useDiameter - noUseDiameter);
            }
            else
            {
                // Mirrors the left range about 90 degrees: the start becomes 180 - useDiameter
                // with the same sweep. Example: start 9 and end 81 give a sweep of 72 from 99 to
                // 171.
                int useArc = useDiameter - noUseDiameter;
                int noUseArc = 180 - useArc - noUseDiameter;
                e.Graphics.DrawArc(LightBlue, rect, noUseArc, useArc);
            }


            //画小白点Positionleft
            float x = 0;
            float y = 0;
            float AnchorX = rect.X + (int)(ArcRectWidth * 0.5f); //设定锚点
            float AnchorY = rect.Y + (int)(ArcRectWidth * 0.5f); //设定锚点
            float r = (int)(ArcRectWidth * 0.5f); //半径
            int panduan = 90; //判断扇形位置
            if (!isLeft)
            {
                panduan = 270;
            }
            int arc = DotArc;
            if (!isLeft)
            {
                arc = 360 - DotArc;
            }

            // Puts the dot on the circle at the live angle a. For the left side, sin(90 - a) and
            // cos(90 - a) equal cos a and sin a, so the dot sits at angle a clockwise. For the
            // right side the angle works out to 180 - a. With a = 0 the left dot is at the
            // rightmost point, and with a = 90 it is at the bottom.
            x = (int)(AnchorX + Math.Sin((Math.PI / 180) * (panduan - arc)) * r);
            y = (int)(AnchorY + Math.Cos((Math.PI / 180) * (panduan - arc)) * r);

           

            int positionleftWidth = 12;
            // Shifts by half the 12-pixel size so the outer dot is centered on the arc point.
            x -= (int)(positionleftWidth * 0.5f);
            y -= (int)(positionleftWidth * 0.5f);
            Brush brush;
            if (isLeft)
            {
                brush = new SolidBrush(LeftCircularColor);
            }
            else
            {
                brush = new SolidBrush(RightCircularColor);
            }

            point.X = (int)x;
            point.Y = (int)y;
            e.Graphics.FillEllipse(brush, (int)x, (int)y, positionleftWidth, positionleftWidth);
            //画小白点变色的数据
            positionleftWidth = 6;
            // Adds half of the 6-pixel size so the white dot sits centered inside the outer one.
            x += (int)(positionleftWidth * 0.5f);
            y += (int)(positionleftWidth * 0.5f);
            brush = new SolidBrush(Color.White);
            e.Graphics.FillEllipse(brush, (int)x, (int)y, positionleftWidth, positionleftWidth);

            //计算比例
            int triggerLineValue = DotArc;
            //360 - NoUseDiameter为有数据位置
            int AllArc = useDiameter - noUseDiameter;
            int xdotArc = noUseDiameter;
            float sinpanduan = (float)Math.Sin((Math.PI / 180) * (panduan));
            float cospanduan = (float)Math.Cos((Math.PI / 180) * (panduan));

            float value = 0;

            // Computes the fraction of the active range the live angle has passed, clamped to 1;
            // at or below the start it stays 0. Example: start 9, end 81 and angle 45 give 36 / 72
            // = 0.5, so 50%. A zero-width range with the angle past it divides by zero into
            // infinity, which the clamp turns into 1.
            if (triggerLineValue > xdotArc)
            {
                value = (triggerLineValue - xdotArc) * 1.0f / AllArc;
                if (value > 1)
                {
                    value = 1;
                }
            }

            int perCentValue = (int)(value * 100);
            // The dot is gray when the raw value is 0 and the highlight color otherwise; this runs
            // before the early return, so it happens on every paint.
            if (isLeft)
            {
                if(leftTRIGGER<=0)
                {
                    LeftCircularColor = Color.FromArgb(255, 112, 112, 112);
                }
                else
                {
                    LeftCircularColor = S_Const.b_LineHighlight_Color;
                }
            }
            else
            {
                if (rightTRIGGER <= 0)
                {
                    RightCircularColor = Color.FromArgb(255, 112, 112, 112);
                }
                else
                {
                    RightCircularColor = S_Const.b_LineHighlight_Color;
                }
            }
            // No label is drawn at 0%.
            if (perCentValue == 0)
            {
                return;
            }

            string s = perCentValue.ToString() + "%";

            Brush fontBrush = new SolidBrush(S_Const.b_LineHighlight_Color);
            // Offsets the label from the outer dot's corner: down and right for the left gauge,
            // down and left for the right one.
            if(isLeft)
            {
                point.X += 15;
                point.Y += 15;
            }
            else
            {
                point.X -= 35;
                point.Y += 15;
            }
            e.Graphics.DrawString(s, f, fontBrush, point);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ControllerTRIGGERView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ControllerTRIGGERView";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ControllerTRIGGERView_Paint);
            this.ResumeLayout(false);
        }
    }
}
