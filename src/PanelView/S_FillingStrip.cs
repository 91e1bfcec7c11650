/*
 * Draws a horizontal range slider over a 300-pixel track that starts 61 px from the left. It has
 * two draggable square handles and labels fixed at 0 and 100, and serves either a stick (scale
 * 0–128) or a trigger (scale 0–255) on the left or right side. Start and end values are read from
 * S_STICKS or S_TRIGGER into UseRectangleLeft and UseRectangleRight, the pixel insets from each
 * end of the track, and the handles are positioned from them. While a handle is dragged, MouseMove
 * clamps it, updates the matching inset, moves the handles and writes the converted values back to
 * the static data. Painting fills the track and highlights the span between the insets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Advance.Tools;
using Advance.Data;

namespace Advance.PanelView
{
    public class S_FillingStrip : Control
    {
        /// <summary>
        /// Win32 window-style index and the disabled style bit, used with GetWindowLong and
        /// SetWindowLong.
        /// </summary>
        public const int GWL_STYLE = -16;
        public const int WS_DISABLED = 0x08000000;

        [DllImport("user32.dll ", CharSet = CharSet.Unicode)]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int wndproc);
        [DllImport("user32.dll ", CharSet = CharSet.Unicode)]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Switches the WS_DISABLED bit directly in the window style, leaving the WinForms Enabled
        /// property untouched. A window with that bit set receives no mouse or keyboard input, so
        /// the labels do not capture clicks. Reading c.Handle creates the window handle if it does
        /// not exist yet.
        /// </summary>
        public static void SetControlEnabled(Control c, bool enabled)
        {
            if (enabled)
            {
                // Enabling clears only the disabled bit and keeps every other style bit.
                SetWindowLong(c.Handle, GWL_STYLE, ~WS_DISABLED & GetWindowLong(c.Handle, GWL_STYLE));
            }
            else
            {
                SetWindowLong(c.Handle, GWL_STYLE, WS_DISABLED + GetWindowLong(c.Handle, GWL_STYLE));
            }
        }

        /// <summary>
        /// Track width in pixels, and the track's offset from the control's left edge.
        /// </summary>
        int fillWidth = 300;
        int left_rightMargin = 61;
        public PictureBox leftMediationButton;
        public PictureBox rightMediationButton;
        /// <summary>
        /// Pixel insets of the highlighted range from the track's left and right ends; 0 and 0
        /// means the whole track is highlighted.
        /// </summary>
        public int UseRectangleLeft = 0;
        public int UseRectangleRight = 0;
        Label leftLabel;
        Label rightLabel;

        /// <summary>
        /// Handle x limits: 53 is 61 minus 8, and 353 is 61 plus 300 minus 8.
        /// </summary>
        int leftMediationMin = 53;
        int rightMediationMax = 353;

        /// <summary>
        /// A handle's x is 8 px left of the track point it marks, which roughly centres the 17 px
        /// handle on that point.
        /// </summary>
        int startMediationWidth = 8;
        int endMediationWidth = 8;
        //for left or right STICK
        bool isLeftSTICK = true;
        bool isSTICK = true;
        /// <summary>
        /// True between MouseDown and MouseUp on a handle; MouseMove does nothing otherwise.
        /// </summary>
        bool isMediationClick = false;
        /// <summary>
        /// Last computed target x, so repeated moves to the same spot are skipped.
        /// </summary>
        int lastWillX = 0;
        public S_FillingStrip(bool LeftSTICK,bool stick)
        {
            Paint += S_FillingStrip_Paint;
            isLeftSTICK = LeftSTICK;
            isSTICK = stick;
            // The handles and labels must exist before ProportionDist and handleMediationPoint
            // place them.
            initPicture();
            ProportionDist();
            handleMediationPoint();
        }

        void initPicture()
        {
            int mediationHeight = 40;
            leftMediationButton = new PictureBox();
            leftMediationButton.Image = Advance.Properties.Resources.square;
            leftMediationButton.Size = new Size(17, mediationHeight);
            leftMediationButton.Location = new Point(leftMediationMin - 8, 51);
            leftMediationButton.Cursor = Cursors.Hand;
            leftMediationButton.MouseDown += MediationButton_MouseDown;
            leftMediationButton.MouseMove += MediationButton_MouseMove;
            leftMediationButton.MouseUp += MediationButton_MouseUp;
            leftMediationButton.MouseEnter += MediationButton_MouseEnter;
            leftMediationButton.MouseLeave += MediationButton_MouseLeave;

            rightMediationButton = new PictureBox();
            rightMediationButton.Image = Advance.Properties.Resources.square;
            rightMediationButton.Size = new Size(17, mediationHeight);
            rightMediationButton.Location = new Point(rightMediationMax, 51);
            rightMediationButton.Cursor = Cursors.Hand;
            rightMediationButton.MouseDown += MediationButton_MouseDown;
            rightMediationButton.MouseMove += MediationButton_MouseMove;
            rightMediationButton.MouseUp += MediationButton_MouseUp;
            rightMediationButton.MouseEnter += MediationButton_MouseEnter;
            rightMediationButton.MouseLeave += MediationButton_MouseLeave;

            rightLabel = new Label();
            rightLabel.Text = "100";
            rightLabel.Location = new Point(rightMediationButton.Location.X, rightMediationButton.Location.Y + 25);
            rightLabel.Font = Tools.Tools.getEnglishFont(12);
            rightLabel.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            rightLabel.ForeColor = System.Drawing.Color.FromArgb(0xff, 112, 112, 112);
            rightLabel.AutoSize = true;
            rightLabel.BackColor = Color.Transparent;
            rightLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(rightLabel);
            SetControlEnabled(rightLabel, false);

            leftLabel = new Label();
            leftLabel.Text= "0";
            leftLabel.Location = new Point(leftMediationButton.Location.X, leftMediationButton.Location.Y + 25);
            leftLabel.Font = Tools.Tools.getEnglishFont(12);
            leftLabel.UseCompatibleTextRendering =!Tools.Tools.IsChineseSimple();
            leftLabel.ForeColor = System.Drawing.Color.FromArgb(0xff, 112, 112, 112);
            leftLabel.AutoSize = true;
            leftLabel.BackColor = Color.Transparent;
            leftLabel.TextAlign = ContentAlignment.MiddleCenter;
            SetControlEnabled(leftLabel, false);
            this.Controls.Add(leftLabel);

            this.Controls.Add(leftMediationButton);
            this.Controls.Add(rightMediationButton);
        }

        void ProportionDist()
        {
            if (isLeftSTICK)
            {
                if (isSTICK)
                {
                    // Stick example: LeftStart_value 32 gives an inset of 32/128·300 = 75 px, and
                    // LeftEnd_value 128 gives a right inset of 0. Convert.ToInt16 rounds to the
                    // nearest integer, whereas the (int) casts in the other branches truncate.
                    UseRectangleLeft = (System.Convert.ToInt16(S_STICKS.LeftStart_value * 1.0f / 128.0f * fillWidth));
                    UseRectangleRight = fillWidth - (System.Convert.ToInt16(S_STICKS.LeftEnd_value * 1.0f / 128.0f * fillWidth));
                }
                else
                {
                    // Trigger example: a start of 51 gives an inset of 51/255·300 = 60 px.
                    UseRectangleLeft = (int)(S_TRIGGER.LeftStart_value * 1.0f / 255 * fillWidth);
                    UseRectangleRight = fillWidth - (int)(S_TRIGGER.LeftEnd_value * 1.0f / 255 * fillWidth);
                }
            }
            else
            {
                if (isSTICK)
                {
                    UseRectangleLeft = (int)(S_STICKS.RightStart_value * 1.0f / 128 * fillWidth);
                    UseRectangleRight = fillWidth - (int)(S_STICKS.RightEnd_value * 1.0f / 128 * fillWidth);
                }
                else
                {
                    UseRectangleLeft = (int)(S_TRIGGER.RightStart_value * 1.0f / 255 * fillWidth);
                    UseRectangleRight = fillWidth - (int)(S_TRIGGER.RightEnd_value * 1.0f / 255 * fillWidth);
                }
            }
        }

        void handleMediationPoint()
        {
            // Left handle x is the inset plus 61 minus 8, so an inset of 75 gives 128. Right
            // handle x is 61 plus 300 minus the inset minus 8, so an inset of 0 gives 353.
            leftMediationButton.Location = new Point(UseRectangleLeft + left_rightMargin - startMediationWidth, leftMediationButton.Location.Y);
            rightMediationButton.Location = new Point(left_rightMargin + fillWidth - UseRectangleRight - endMediationWidth, rightMediationButton.Location.Y);

            int leftadjust = 0;
            // Label offsets to the left of each handle are larger under simplified Chinese: 1 and
            // 10 px instead of 0 and 6.
            if (Tools.Tools.IsChineseSimple())
            {
                leftadjust = 1;
            }
            int rightadjust = 6;
            if (Tools.Tools.IsChineseSimple())
            {
                rightadjust = 10;
            }
            leftLabel.Location =new Point(leftMediationButton.Location.X - leftadjust, leftLabel.Location.Y);
            rightLabel.Location = new Point(rightMediationButton.Location.X - rightadjust, rightLabel.Location.Y);
        }

        void handleSTICKSData()
        {
            // Reverses handleMediationPoint. Both values are measured from the track's left end,
            // so end is a position rather than an inset. For example, a left handle at 128 gives
            // 75 and 75/300·128 = 32, and a right handle at 353 gives 300, which maps to 128.
            int start = leftMediationButton.Location.X - left_rightMargin + startMediationWidth;
            int end = rightMediationButton.Location.X - left_rightMargin + endMediationWidth;
            if (isLeftSTICK)
            {
                S_STICKS.LeftStart_value = (int)(start * 1.0f / (fillWidth * 1.0f) * 128);
                S_STICKS.LeftEnd_value = (int)(end * 1.0f / (fillWidth * 1.0f) * 128);
            }
            else
            {
                S_STICKS.RightStart_value = (int)(start * 1.0f / fillWidth * 128);
                S_STICKS.RightEnd_value = (int)(end * 1.0f / fillWidth * 128);
            }
            // After the data changes, S_STICKS is asked to refresh its UI.
            S_STICKS.Instance.RefreshUI();
        }

        public void UpdateUI()
        {
            ProportionDist();
            handleMediationPoint();
            Invalidate();
        }
        void handleTRIGGERData()
        {
            int start = leftMediationButton.Location.X - left_rightMargin + startMediationWidth;
            int end = rightMediationButton.Location.X - left_rightMargin + endMediationWidth;
            if (isLeftSTICK)
            {
                // For example, start 60 gives 60/300·255 = 51, and end 300 gives 255.
                S_TRIGGER.LeftStart_value = (int)(start * 1.0f / fillWidth * 255);
                S_TRIGGER.LeftEnd_value = (int)(end * 1.0f / fillWidth * 255);
            }
            else
            {
                S_TRIGGER.RightStart_value = (int)(start * 1.0f / fillWidth * 255);
                S_TRIGGER.RightEnd_value = (int)(end * 1.0f / fillWidth * 255);
            }
            S_TRIGGER.Instance.RefreshUI();
        }

        /// <summary>
        /// Starts a drag: shows the focus image and highlights the matching label.
        /// </summary>
        void MediationButton_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox button = sender as PictureBox;
            button.Image = S_Image.getImageWithName("square_focus");
            isMediationClick = true;
            if (button == leftMediationButton)
            {
                leftLabel.ForeColor = S_Const.b_LineHighlight_Color;
            }
            if (button == rightMediationButton)
            {
                rightLabel.ForeColor = S_Const.b_LineHighlight_Color;
            }
        }

        void MediationButton_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox button = sender as PictureBox;
            button.Image = S_Image.getImageWithName("square");
            isMediationClick = false;
            if (button == leftMediationButton)
            {
                leftLabel.ForeColor = S_Const.b_LineHighlight_Color;
            }
            if (button == rightMediationButton)
            {
                rightLabel.ForeColor = S_Const.b_LineHighlight_Color;
            }
        }

        void MediationButton_MouseEnter(object sender, EventArgs e)
        {
            PictureBox button = sender as PictureBox;
            button.Image = Properties.Resources.square_focus;
            if (button == leftMediationButton)
            {
                leftLabel.ForeColor = S_Const.b_LineHighlight_Color;
            }
            if (button == rightMediationButton)
            {
                rightLabel.ForeColor = S_Const.b_LineHighlight_Color;
            }
        }

        void MediationButton_MouseLeave(object sender, EventArgs e)
        {
            PictureBox button = sender as PictureBox;
            button.Image = Properties.Resources.square;
            if (button == leftMediationButton)
            {
                leftLabel.ForeColor = System.Drawing.Color.FromArgb(0xff, 112, 112, 112);
            }
            if (button == rightMediationButton)
            {
                rightLabel.ForeColor = System.Drawing.Color.FromArgb(0xff, 112, 112, 112);
            }
        }

        void MediationButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMediationClick == false)
            {
                return;
            }
            PictureBox button = sender as PictureBox;
            // e.X is relative to the handle, so adding the handle's x converts it to strip
            // coordinates; the handle's left edge follows the pointer.
            int willX = button.Location.X + e.X;
            if (lastWillX == willX)
            {
                return;
            }
            lastWillX = willX;
            int minWidth = startMediationWidth;
            //left  
            if (button == leftMediationButton)
            {
                // The left handle stays at or above 53 and at least 25 px (17 plus 8) left of the
                // right handle. For example, with the right handle at 353, a drag to 340 is held
                // back to 328.
                if (willX <= leftMediationMin)
                {
                    willX = leftMediationMin;
                }
                if ((willX + rightMediationButton.Size.Width + minWidth) > rightMediationButton.Location.X)
                {
                    willX = rightMediationButton.Location.X - rightMediationButton.Size.Width - minWidth;
                }
                // Inverse of handleMediationPoint, so UseRectangleLeft is willX minus 53.
                UseRectangleLeft = willX - left_rightMargin + startMediationWidth;
            }

            //right 
            if (button == rightMediationButton)
            {
                // The right handle stays at or below 353 and at least 25 px right of the left
                // handle.
                if (willX >= rightMediationMax)
                {
                    willX = rightMediationMax;
                }
                if ((willX - rightMediationButton.Size.Width - minWidth) < leftMediationButton.Location.X)
                {
                    willX = leftMediationButton.Location.X + leftMediationButton.Size.Width + minWidth;
                }
                // Works out to 353 minus willX; for example, willX 300 gives a right inset of 53.
                UseRectangleRight = -(willX - left_rightMargin - fillWidth + endMediationWidth);
            }
            // The repaint happens later, after handleMediationPoint has moved the handles from the
            // new insets, so the highlight matches them.
            Invalidate();
            handleMediationPoint();
            // Writes the new range back to stick data or trigger data, depending on the
            // constructor flag.
            if (isSTICK)
            {
                handleSTICKSData();
            }
            else
            {
                handleTRIGGERData();
            }
        }

        void S_FillingStrip_Paint(object sender, PaintEventArgs e)
        {
            // These style flags are applied from inside the paint handler on every paint.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            // The base texture covers the control width minus 61 px on each side; with a control
            // width of 422 that equals the 300 px track.
            TextureBrush brush = new TextureBrush(S_Image.getImageWithName("Fill_Normal"));
            Rectangle r = new Rectangle();
            r.X = left_rightMargin;
            r.Y = 1;
            r.Width = this.Width - left_rightMargin * 2;
            r.Height = 45;
            e.Graphics.FillRectangle(brush, r);

            TextureBrush heiglight = new TextureBrush(S_Image.getImageWithName("Fill_Heiglight"));
            // The highlight starts after the left inset and is shortened by both insets. For
            // example, with width 422 and insets 75 and 0, it starts at x 136 and is 225 px wide.
            Rectangle r2 = new Rectangle();
            r2.X = left_rightMargin + UseRectangleLeft;
            r2.Y = 1;
            r2.Width = this.Width - left_rightMargin * 2 - UseRectangleRight - UseRectangleLeft;
            r2.Height = 45;
            e.Graphics.FillRectangle(heiglight, r2);
        }

        /// <summary>
        /// Any positive value hides the right handle and its label and changes the left label to
        /// "1", shifted 2 px right. Zero or a negative value changes nothing.
        /// </summary>
        public void setSwitchType(int isEnable)
        {
            if (isEnable > 0)
            {
                rightMediationButton.Visible = false;
                rightLabel.Visible = false;
                leftLabel.Text = "1";
                leftLabel.Location = new Point(leftLabel.Location.X + 2, leftLabel.Location.Y);
            }
        }
    }
}
