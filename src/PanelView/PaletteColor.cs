using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Advance.Data;
using Advance.Strings;

namespace Advance.PanelView
{
    /// <summary>
    /// One colour channel of the light bar: 0 red, 1 green, 2 blue. A track from black to the
    /// full channel colour with a thumb; dragging it sets the value 0-255 and reports through
    /// S_Palette.RefreshReadUI. setColor only moves the thumb, so a caller that sets all three
    /// channels refreshes once itself.
    /// </summary>
    public class PaletteColor : Control
    {
        private int m_index;
        private int m_value = 0;
        private bool isMouseDown = false;

        /// <summary>
        /// The track runs from trackLeft to Width - trackRight; the title sits left of it and the
        /// number right of it.
        /// </summary>
        private int trackLeft = 90;
        private int trackRight = 70;
        private int trackHeight = 8;
        private int thumbWidth = 12;

        public PaletteColor(int index)
        {
            m_index = index;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.BackColor = S_Const.b_ControllerButtonCustomizeDetailesBackground;
            this.Cursor = Cursors.Hand;
            this.Paint += PaletteColor_Paint;
        }

        public int getColorValue()
        {
            return m_value;
        }

        /// <summary>
        /// Values outside 0-255 are clamped.
        /// </summary>
        public void setColor(int value)
        {
            m_value = Math.Max(0, Math.Min(255, value));
            Invalidate();
        }

        private Color channelColor()
        {
            if (m_index == 0) return Color.FromArgb(255, 0, 0);
            if (m_index == 1) return Color.FromArgb(0, 255, 0);
            return Color.FromArgb(0, 0, 255);
        }

        private string title()
        {
            if (m_index == 0) return S_Strings.getR();
            if (m_index == 1) return S_Strings.getG();
            return S_Strings.getB();
        }

        /// <summary>
        /// Maps x on the track to 0-255: the left end gives 0, the right end 255.
        /// </summary>
        private void setColorWithX(int x)
        {
            int width = Width - trackLeft - trackRight;
            if (width <= 0)
            {
                return;
            }
            setColor((int)Math.Round((x - trackLeft) * 255f / width));
            S_Palette.Instance.RefreshReadUI();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            isMouseDown = true;
            setColorWithX(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (isMouseDown)
            {
                setColorWithX(e.X);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            isMouseDown = false;
        }

        private void PaletteColor_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int cy = Height / 2;
            Font font = Tools.Tools.getEnglishFont(14f);
            using (SolidBrush textBrush = new SolidBrush(S_Const.b_TitleColor))
            {
                SizeF titleSize = e.Graphics.MeasureString(title(), font);
                e.Graphics.DrawString(title(), font, textBrush, 60, cy - titleSize.Height / 2);
                string number = m_value.ToString();
                SizeF numberSize = e.Graphics.MeasureString(number, font);
                e.Graphics.DrawString(number, font, textBrush, Width - trackRight + 15, cy - numberSize.Height / 2);
            }

            int width = Width - trackLeft - trackRight;
            if (width <= 0)
            {
                return;
            }
            Rectangle track = new Rectangle(trackLeft, cy - trackHeight / 2, width, trackHeight);
            using (LinearGradientBrush brush = new LinearGradientBrush(track, Color.Black, channelColor(), LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(brush, track);
            }
            int x = trackLeft + (int)(m_value / 255f * width) - thumbWidth / 2;
            Rectangle thumb = new Rectangle(x, cy - thumbWidth, thumbWidth, thumbWidth * 2);
            using (SolidBrush thumbBrush = new SolidBrush(Color.White))
            using (Pen pen = new Pen(S_Const.b_LineNomral_Color))
            {
                e.Graphics.FillRectangle(thumbBrush, thumb);
                e.Graphics.DrawRectangle(pen, thumb);
            }
        }
    }
}
