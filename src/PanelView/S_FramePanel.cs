/*
 * A Panel that draws a solid border whose width on each side is set separately through the four
 * m_frame properties. All sides use one colour, with S_Const.marginLinecolor as the grey level and
 * S_Const.marginLinecolorA as alpha. ResizeRedraw repaints the whole panel on resize, so the
 * border follows the new size.
 */
using System.Drawing;
using System.Windows.Forms;
using Advance.Data;

namespace Advance.PanelView
{
    public class S_FramePanel : Panel
    {
        /// <summary>
        /// Border widths in pixels, shown under Appearance in the designer.
        /// </summary>
        [System.ComponentModel.Category("Appearance"), System.ComponentModel.DefaultValue(0)]

        public int m_frameLeft { get; set; }

        [System.ComponentModel.Category("Appearance"), System.ComponentModel.DefaultValue(0)]

        public int m_frameRight { get; set; }

        [System.ComponentModel.Category("Appearance"), System.ComponentModel.DefaultValue(0)]

        public int m_frameTop { get; set; }

        [System.ComponentModel.Category("Appearance"), System.ComponentModel.DefaultValue(0)]

        public int m_frameBottom { get; set; }

        int color = S_Const.marginLinecolor;

        int colorA = S_Const.marginLinecolorA;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Paint += S_FramePanel_Paint;
            this.ResizeRedraw = true;
            this.ResumeLayout(false);

        }

        public S_FramePanel()
        {
            InitializeComponent();
        }

        void S_FramePanel_Paint(object sender, PaintEventArgs e)
        {
            // The border is drawn along the control's full outer bounds.
            Rectangle rectangle = new Rectangle(0, 0, this.Width, this.Height);
            ControlPaint.DrawBorder(e.Graphics, rectangle,
                Color.FromArgb(colorA, color, color, color), m_frameLeft, ButtonBorderStyle.Solid,
                Color.FromArgb(colorA, color, color, color), m_frameTop, ButtonBorderStyle.Solid,
                Color.FromArgb(colorA, color, color, color), m_frameRight, ButtonBorderStyle.Solid,
                Color.FromArgb(colorA, color, color, color), m_frameBottom, ButtonBorderStyle.Solid);
        }
    }
}
