/*
 * A picture box that paints a textured 320-pixel circle with a highlighted 160-pixel circle in its
 * middle. The sizes are fixed in pixels, whatever size the control is.
 */
using System.Windows.Forms;
using System.Drawing;
using Advance.Tools;

namespace Advance.PanelView
{
    public class S_STICK_Pictrue : PictureBox
    {
        public S_STICK_Pictrue()
        {
            this.Paint += S_STICK_Pictrue_Paint;
        }

        void S_STICK_Pictrue_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            TextureBrush textureBrush = new TextureBrush(Tools.S_Image.getImageWithName("Fill_Normal"));
            g.FillEllipse(textureBrush, 0, 0, 320, 320);

            // An offset of 80 centres the inner circle, since (320 − 160) / 2 = 80.
            int x = 320 / 4;
            int y = 320 / 4;

            TextureBrush light_textureBrush = new TextureBrush(Tools.S_Image.getImageWithName("Fill_Heiglight"));
            g.FillEllipse(light_textureBrush, x, y, 160, 160);
        }
    }
}
