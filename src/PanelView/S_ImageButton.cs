/*
 * A control with a configurable gray border that hosts an image box and a text label as child
 * controls. The callers size and fill these two public children and then position them with one
 * layout method. autoLayout centers the label, updateImageViewX places it at a given x, and
 * setLeftX anchors the image instead. In each case the other child follows at a fixed gap.
 * setLeftImageViewCenter and setTitleY then adjust only the vertical positions.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Advance.PanelView
{
    public class S_ImageButton : Control
    {
        public PictureBox leftImageView;
        public Label contentText;

        public int m_frameLeft { get; set; }
        public int m_frameRight { get; set; }
        public int m_frameTop { get; set; }
        public int m_frameBottom { get; set; }

        public S_ImageButton()
           : this(0,0,0,0)
        {
        }

        private int color = Data.S_Const.marginLinecolor;
        private int colorA = Data.S_Const.marginLinecolorA;
        public S_ImageButton(int left, int right, int top, int bottom)
        {
            m_frameLeft = left;
            m_frameRight = right;
            m_frameTop = top;
            m_frameBottom = bottom;
            this.Paint += S_ImageButton_Paint;
            initUI();
        }

        void initUI()
        {
            leftImageView = new PictureBox();
            contentText = new Label();
            contentText.ForeColor = Data.S_Const.C_Menu_Title_Normal_Color;
            // Both children keep their default positions until one of the layout methods runs.
            Controls.Add(leftImageView);
            Controls.Add(contentText);
        }

        public void autoLayout()
        {
            // The label's size must be set before this call. For example, a 200×40 button with an
            // 80×20 label puts the label at (60,10), and a 16-wide image then lands at x 40, which
            // leaves a 4-pixel gap.
            contentText.Location = new Point((int)((this.Width - contentText.Width) * 0.5f), (int)((this.Height-contentText.Height)*0.5f));
            leftImageView.Location = new Point(contentText.Location.X - leftImageView.Width-4, contentText.Location.Y);
        }

        public void updateImageViewX(int x)
        {
            // The label is vertically centered at the given x, and the image trails 4 pixels to
            // its left.
            contentText.Location = new Point(x, (int)((this.Height - contentText.Height) * 0.5f));
            leftImageView.Location = new Point(contentText.Location.X - leftImageView.Width - 4, contentText.Location.Y);
        }

        public void setLeftX(int x)
        {
            leftImageView.Location = new Point(x, leftImageView.Location.Y);
            // The label keeps its current y. Only x is placed, 10 pixels past the image's right
            // edge.
            contentText.Location = new Point(leftImageView.Location.X+leftImageView.Width + 10, contentText.Location.Y);
        }

        public void setLeftImageViewCenter()
        {
            int offy = 0;
            // When isChinese is set, the image is shifted one pixel lower than true center.
            if (Advance.Strings.S_Strings.isChinese)
            {
                offy = 1;
            }
            leftImageView.Location = new Point(leftImageView.Location.X,(int)((this.Height - leftImageView.Height) * 0.5f) + offy);
        }

        public void setTitleY(int y)
        {
            // The value is subtracted from the current y, so a positive value moves the label up,
            // and repeated calls add up.
            contentText.Location = new Point(contentText.Location.X, contentText.Location.Y - y);
        }

        void S_ImageButton_Paint(object sender, PaintEventArgs e)
        {
            Rectangle gradientRectangle = new Rectangle(0, 0, Width, Height);
                // This draws the same border as S_FramePictureBox, from the same constants and
                // per-side widths.
                ControlPaint.DrawBorder(
                    e.Graphics,  gradientRectangle, Color.FromArgb(colorA, color,color,color), m_frameLeft, ButtonBorderStyle.Solid,
                    Color.FromArgb(colorA, color, color, color), m_frameTop, ButtonBorderStyle.Solid,
                    Color.FromArgb(colorA, color, color, color), m_frameRight, ButtonBorderStyle.Solid,
                    Color.FromArgb(colorA, color, color, color), m_frameBottom, ButtonBorderStyle.Solid);
        }
    }
}
