/*
 * Fedein asks UltmateAdvance for the last connected pad and matches it against the pad constants
 * of UltmateAdvanceUI. setPad loads the matching picture and reconnect text into the base-class
 * fields, and Fadein then starts the inherited fade. From then on, each fade tick changes m_alpha
 * and repaints. The Paint override draws the picture, the title and the hint, all with the same
 * m_alpha.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Advance.Advances;
using Advance.AdvancesUI;
using Advance.Data;
using Advance.Properties;
using Advance.Strings;

namespace Advance.AdapterSources
{
    /// <summary>
    /// The full-screen reconnect overlay: the last pad's picture with the button that reconnects
    /// it, and below it the hint that a click chooses a different controller (clickDelegate).
    /// Fedein picks the picture and text for the adapter's last pad and fades the overlay in.
    /// </summary>
    public class AdapterBackConncet : AdapterSelectPictureBasic
    {
        public AdapterBackConncet(Image normal, Image highlight, string title)
            : base(normal, highlight, title)
        {
        }

        public void Fedein()
        {
            // If the byte matches none of the five pads, no branch runs: the previous picture and
            // title stay and the overlay still fades in.
            byte pad = UltmateAdvance.Instance.getLastconnect();
            UltmateAdvanceUI ui = UltmateAdvanceUI.Instance;
            if (pad == ui.GAMEPAD_PS4)
            {
                // PS4 and PS5 share one reconnect text and differ only in picture.
                setPad(Resources.AdapterBackConnectPS4, S_Strings.getDownPSReConnect());
            }
            else if (pad == ui.GAMEPAD_PS5)
            {
                setPad(Resources.AdapterBackConnectPS5, S_Strings.getDownPSReConnect());
            }
            else if (pad == ui.GAMEPAD_SWITCH_PRO)
            {
                setPad(Resources.AdapterBackConnectSwitchPro, S_Strings.getDownHomeReConnect());
            }
            else if (pad == ui.GAMEPAD_XBOX_WIRELESS_CONTROLLER)
            {
                setPad(Resources.AdapterBackConnectXbox, S_Strings.getDownXBOXReConnect());
            }
            else if (pad == ui.GAMEPAD_XBOX_series_CONTROLLER)
            {
                setPad(Resources.AdapterBackConnectXboxSERIES, S_Strings.getDownXBOXReConnect());
            }
            // This resets m_alpha to 0 and starts the fade timer; when the fade ends, Next goes to
            // animationDoneDelegate.
            Fadein(AnimationDoneStep.AnimationDnoeStepNext);
        }

        private void setPad(Bitmap image, string title)
        {
            m_normalImage = image;
            // Both slots get the same bitmap. This class's Paint draws only m_normalImage, and
            // hover changes only the hint colour.
            m_highlightImage = image;
            m_title = title;
        }

        /// <summary>
        /// Picture in the middle, the reconnect text 20 px below it, the hint 40 px below that.
        /// </summary>
        protected override void AdapterSelectPictureBasic_Paint(object sender, PaintEventArgs e)
        {
            // With no picture, the text starts at the vertical centre.
            int y = Height / 2;
            if (m_normalImage != null)
            {
                // The picture is centred, then raised 40 px. In an 800x600 control, a 200x100
                // picture lands at x=300, y=210; its bottom is 310, so the title starts at y=330.
                Rectangle dest = new Rectangle((Width - m_normalImage.Width) / 2, (Height - m_normalImage.Height) / 2 - 40, m_normalImage.Width, m_normalImage.Height);
                ColorMatrix matrix = new ColorMatrix();
                // Matrix33 scales the alpha channel, so the picture fades together with the text.
                matrix.Matrix33 = m_alpha;
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    attributes.SetColorMatrix(matrix);
                    e.Graphics.DrawImage(m_normalImage, dest, 0, 0, m_normalImage.Width, m_normalImage.Height, GraphicsUnit.Pixel, attributes);
                }
                y = dest.Bottom + 20;
            }
            Font font = Tools.Tools.getEnglishFont(15f);
            // Text alpha is 255*m_alpha, so m_alpha 0.5 gives 127. Hover recolours only the hint,
            // not the title.
            using (SolidBrush brush = new SolidBrush(Color.FromArgb((int)(255 * m_alpha), S_Const.b_SettingTitleColor)))
            using (SolidBrush hint = new SolidBrush(Color.FromArgb((int)(255 * m_alpha), isHighlight ? S_Const.b_SettingTitleColor_Highlight : S_Const.b_NoClickColor)))
            {
                SizeF size = e.Graphics.MeasureString(m_title, font);
                e.Graphics.DrawString(m_title, font, brush, (Width - size.Width) / 2, y);
                string rePair = S_Strings.getAllRePair();
                SizeF hintSize = e.Graphics.MeasureString(rePair, font);
                // The hint sits one title height plus 40 px below the title's top, and is centred
                // on its own width.
                e.Graphics.DrawString(rePair, font, hint, (Width - hintSize.Width) / 2, y + size.Height + 40);
            }
        }
    }
}
