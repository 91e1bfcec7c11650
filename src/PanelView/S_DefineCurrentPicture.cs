using System.Drawing;
using System.Windows.Forms;
using Advance.Data;

namespace Advance.PanelView
{
    /// <summary>
    /// One step of a macro as a picture: the key it stands for in makKey and, for a Timer step,
    /// the delay set by setTip, drawn over its lower edge and given as the tool tip.
    /// </summary>
    public class S_DefineCurrentPicture : PictureBox
    {
        /// <summary>
        /// True when the picture sits in a macro list row (S_DefineShowView) rather than in the
        /// editor.
        /// </summary>
        public bool isdefineShowView = false;

        public S_DefineData.S_DefineMapKey makKey;

        private int m_tip = -1;
        private ToolTip toolTip;

        public S_DefineCurrentPicture()
        {
            this.SizeMode = PictureBoxSizeMode.CenterImage;
            this.Paint += S_DefineCurrentPicture_Paint;
        }

        /// <summary>
        /// tip is the step's interval in units of 10 ms, as the macro records hold it.
        /// </summary>
        public void setTip(int tip)
        {
            m_tip = tip;
            if (toolTip == null)
            {
                toolTip = new ToolTip();
            }
            toolTip.SetToolTip(this, tipText());
            Invalidate();
        }

        private string tipText()
        {
            return (m_tip * 10).ToString() + "ms";
        }

        private void S_DefineCurrentPicture_Paint(object sender, PaintEventArgs e)
        {
            if (m_tip < 0)
            {
                return;
            }
            using (Font font = new Font("Arial", 7f))
            using (SolidBrush brush = new SolidBrush(S_Const.b_TitleColor))
            {
                SizeF size = e.Graphics.MeasureString(tipText(), font);
                e.Graphics.DrawString(tipText(), font, brush, (Width - size.Width) / 2, Height - size.Height);
            }
        }
    }
}
