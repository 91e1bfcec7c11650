using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Advance.Data;

namespace Advance.PanelView
{
    /// <summary>
    /// The arrow between a button and what it is mapped to. It points from the button towards
    /// the mapping and is drawn in m_color; a caller that changes m_color calls Invalidate.
    /// </summary>
    public class DirectionView : Control
    {
        /// <summary>
        /// Same order as S_ButtonLine.S_ButtonLineButtonDirection, which callers cast to this.
        /// </summary>
        public enum S_ButtonLineButtonDirection
        {
            left,
            right,
            top,
            bottom,
        }

        public Color m_color = S_Const.b_LineNomral_Color;

        private S_ButtonLineButtonDirection m_direction;

        public DirectionView(Size size, S_ButtonLineButtonDirection direction)
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.BackColor = Color.Transparent;
            this.Size = size;
            m_direction = direction;
            this.Paint += DirectionView_Paint;
        }

        private void DirectionView_Paint(object sender, PaintEventArgs e)
        {
            // A triangle filling the middle half of the box. Pointing right on a 20x20 box it
            // runs from (5,5) and (5,15) to the tip at (15,10).
            int l = Width / 4;
            int t = Height / 4;
            int r = Width - l;
            int b = Height - t;
            int cx = Width / 2;
            int cy = Height / 2;
            Point[] points;
            if (m_direction == S_ButtonLineButtonDirection.left)
            {
                points = new Point[] { new Point(r, t), new Point(r, b), new Point(l, cy) };
            }
            else if (m_direction == S_ButtonLineButtonDirection.right)
            {
                points = new Point[] { new Point(l, t), new Point(l, b), new Point(r, cy) };
            }
            else if (m_direction == S_ButtonLineButtonDirection.top)
            {
                points = new Point[] { new Point(l, b), new Point(r, b), new Point(cx, t) };
            }
            else
            {
                points = new Point[] { new Point(l, t), new Point(r, t), new Point(cx, b) };
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush brush = new SolidBrush(m_color))
            {
                e.Graphics.FillPolygon(brush, points);
            }
        }
    }
}
