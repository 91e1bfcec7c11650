using System;
using System.Drawing;
using System.Windows.Forms;
using Advance.Data;

namespace Advance.PanelView
{
    /// <summary>
    /// A picture with a title below it, bordered like S_ImageButton. The picture shows
    /// imageHighlight while the pointer is over the button and imageNormal otherwise. Callers
    /// size the button and set the title, then call autoLayout2.
    /// </summary>
    public class SHButton : Control
    {
        public PictureBox imageView;
        public Label title;
        public Bitmap imageNormal;
        public Bitmap imageHighlight;

        public int m_frameLeft { get; set; }
        public int m_frameRight { get; set; }
        public int m_frameTop { get; set; }
        public int m_frameBottom { get; set; }

        private int color = S_Const.marginLinecolor;
        private int colorA = S_Const.marginLinecolorA;

        public SHButton(int left, int right, int top, int bottom)
        {
            m_frameLeft = left;
            m_frameRight = right;
            m_frameTop = top;
            m_frameBottom = bottom;
            this.Paint += SHButton_Paint;
            initUI();
        }

        void initUI()
        {
            imageView = new PictureBox();
            imageView.SizeMode = PictureBoxSizeMode.CenterImage;
            title = new Label();
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.ForeColor = S_Const.b_SettingTitleColor;
            Controls.Add(imageView);
            Controls.Add(title);

            // The picture and title cover the button, so each reports the hover as well.
            this.MouseEnter += SHButton_MouseEnter;
            this.MouseLeave += SHButton_MouseLeave;
            imageView.MouseEnter += SHButton_MouseEnter;
            imageView.MouseLeave += SHButton_MouseLeave;
            title.MouseEnter += SHButton_MouseEnter;
            title.MouseLeave += SHButton_MouseLeave;
        }

        public void setTitleFont(Font font)
        {
            title.Font = font;
            title.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
        }

        /// <summary>
        /// The picture takes the full width above a 50 px title row at the bottom. For a 280x320
        /// button the picture is 280x270 and the title 280x50 at y 270.
        /// </summary>
        public void autoLayout2()
        {
            int titleHeight = 50;
            imageView.Location = new Point(0, 0);
            imageView.Size = new Size(Width, Height - titleHeight);
            title.Location = new Point(0, Height - titleHeight);
            title.Size = new Size(Width, titleHeight);
        }

        private void SHButton_MouseEnter(object sender, EventArgs e)
        {
            if (imageHighlight != null)
            {
                imageView.Image = imageHighlight;
            }
            title.ForeColor = S_Const.b_SettingTitleColor_Highlight;
        }

        private void SHButton_MouseLeave(object sender, EventArgs e)
        {
            if (imageNormal != null)
            {
                imageView.Image = imageNormal;
            }
            title.ForeColor = S_Const.b_SettingTitleColor;
        }

        void SHButton_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rectangle = new Rectangle(0, 0, Width, Height);
            ControlPaint.DrawBorder(e.Graphics, rectangle,
                Color.FromArgb(colorA, color, color, color), m_frameLeft, ButtonBorderStyle.Solid,
                Color.FromArgb(colorA, color, color, color), m_frameTop, ButtonBorderStyle.Solid,
                Color.FromArgb(colorA, color, color, color), m_frameRight, ButtonBorderStyle.Solid,
                Color.FromArgb(colorA, color, color, color), m_frameBottom, ButtonBorderStyle.Solid);
        }
    }
}
