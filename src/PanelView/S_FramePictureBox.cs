/*
 * A PictureBox that draws a solid gray border along its own edges each time it paints. Each side
 * has its own width in pixels, and the color and alpha come from shared constants. The default
 * constructor sets every width to zero.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Advance.PanelView
{
    public class S_FramePictureBox : PictureBox
    {
        /// <summary>
        /// The four frame widths are passed as the per-side border widths to
        /// ControlPaint.DrawBorder on every paint.
        /// </summary>
        public int m_frameLeft { get; set; }
        public int m_frameRight { get; set; }
        public int m_frameTop { get; set; }
        public int m_frameBottom { get; set; }

        public S_FramePictureBox()
            : this(0,0,0,0)
        {
        }
        /// <summary>
        /// The same value is used for red, green and blue, so the border is gray. Both values must
        /// lie in 0–255, or Color.FromArgb throws.
        /// </summary>
        private int color = Data.S_Const.marginLinecolor;
        private int colorA = Data.S_Const.marginLinecolorA;
        public S_FramePictureBox(int left, int right, int top, int bottom)
        {
            m_frameLeft = left;
            m_frameRight = right;
            m_frameTop = top;
            m_frameBottom = bottom;
            this.Paint += S_FramePictureBox_Paint;
        }

        void S_FramePictureBox_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle starts at the origin, so the border hugs the control's edges.
            // DrawBorder takes its sides in the order left, top, right, bottom, unlike the
            // constructor's left, right, top, bottom.
            Rectangle gradientRectangle = new Rectangle(0, 0, Width, Height);
            ControlPaint.DrawBorder(
                e.Graphics, gradientRectangle, Color.FromArgb(colorA, color, color, color), m_frameLeft, ButtonBorderStyle.Solid,
                Color.FromArgb(colorA, color, color, color), m_frameTop, ButtonBorderStyle.Solid,
                Color.FromArgb(colorA, color, color, color), m_frameRight, ButtonBorderStyle.Solid,
                Color.FromArgb(colorA, color, color, color), m_frameBottom, ButtonBorderStyle.Solid);
        }
    }
}
