/*
 * An LED colour panel for a PS4-style controller, with three PaletteColor strips (indexes 0, 1 and
 * 2 for red, green and blue), a swatch showing the current colour and a tip icon. The swatch and
 * the tip both open the system colour picker. readRGB loads channel values from the current device
 * record's ps4bar word when the panel is constructed, each time it becomes visible and when
 * S_Palette's refresh list calls RefresRGBUI. S_PaletteDelegate then reads the three strips back,
 * derives a display colour for the swatch and passes it to the linked palettePS4View. The strips
 * only exist after Load, so earlier reads leave the UI untouched.
 */
using Advance.Advances;
using Advance.Data;
using Advance.PanelView;
using Advance.Strings;
using Advance.Tools;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advance.View
{
    public class ControllerPalettePS4DetailsView : UserControl
    {   
        private Label title;
        private PaletteColor red;
        private PaletteColor greed;
        private PaletteColor blue;
        private PictureBox lineImageView;
        private Label currentColorTitle;
        private Panel currentColorTitleColorShell;
        private Panel currentColorTitleColor;
        private PictureBox tips;

        /// <summary>
        /// Set by the owner; when non-null it receives both the display colour and the raw strip
        /// colour.
        /// </summary>
        public ControllerPalettePS4View palettePS4View;
        /// <summary>
        /// The last strip values and the colours derived from them, all written by
        /// S_PaletteDelegate.
        /// </summary>
        private int r_C;
        private int g_C;
        private int b_C;
        private Color reg;
        private Color full;
        private Color main;
        /// <summary>
        /// The brightest of the three channels, used to pick the swatch's alpha.
        /// </summary>
        private int alphacolor;

        private System.ComponentModel.IContainer components;

        public ControllerPalettePS4DetailsView()
        {
            this.InitializeComponent();
            readRGB();
            this.BackColor = Data.S_Const.b_ControllerButtonCustomizeDetailesBackground;

            Load += ControllerPalettePS4DetailsView_Load;
            this.VisibleChanged += ControllerPalettePS4DetailsView_VisibleChanged;

            // Registers both callbacks in S_Palette's static lists, which keeps this instance
            // referenced there; nothing in this class removes them.
            Advance.Data.S_Palette.listsDelegate.Add(S_PaletteDelegate);
            Advance.Data.S_Palette.refreshRGBDelegate.Add(RefresRGBUI);
        }

        void ControllerPalettePS4DetailsView_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible) { readRGB(); }
        }

        public void readRGB()
        {
            // An index of 0 means there is no current record, so the strips keep their values.
            int current_index = UltmateAdvance.Instance.read_info_record_t.cur_record_index;
            if (current_index == 0) { return; }
            current_index -= 1;
            // The top byte of ps4bar is a marker and the low three bytes hold red, green and blue.
            // For example, 0x55FF8000 gives red 0x00, green 0x80 and blue 0xFF.
            byte led_template = (byte)((UltmateAdvance.Instance.read_info_record_t.record.ps4bar & 0xff000000) >> 24);
            byte redV = (byte)((UltmateAdvance.Instance.read_info_record_t.record.ps4bar) & 0xff);
            byte greedV = (byte)((UltmateAdvance.Instance.read_info_record_t.record.ps4bar >> 8) & 0xff);
            byte blueV = (byte)((UltmateAdvance.Instance.read_info_record_t.record.ps4bar >> 16) & 0xff);
            // Any marker other than 0x55 falls back to pure blue (0, 0, 255).
            if (led_template != 0x55)
            {
                redV = 0;
                greedV = 0;
                blueV = 255;
            }
            // The strips are null until Load has run, for example during the read in the
            // constructor.
            if (red != null)
            {
                red.setColor(redV);
            }
            if (greed != null)
            {
                greed.setColor(greedV);
            }
            if (blue != null)
            {
                blue.setColor(blueV);
            }
            S_PaletteDelegate();
        }

        void ControllerPalettePS4DetailsView_Load(object sender, EventArgs e)
        {
            // Each strip is positioned below the previous control, so this order has to be kept.
            this.initTilte();
            this.initRedColorStrip();
            this.initGreedColorStrip();
            this.initBlueColorStrip();
            this.initlineImageView();
            this.initCurrentColor();
        }

        void initTilte()
        {
            title = new Label();
            title.Text = S_Strings.getLED();
            title.Location = new Point(60, 47);
            title.Font = Tools.Tools.getEnglishFont(15f);
            title.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            title.AutoSize = true;
            this.Controls.Add(title);
        }

        void initRedColorStrip()
        {
            red = new PaletteColor(0);
            // If the title ends at y = 70, red sits at 105; with strips 65 px tall and 20 px gaps,
            // green sits at 190 and blue at 275.
            red.Location = new Point(1, title.Location.Y + title.Size.Height + 35);
            red.Size = new System.Drawing.Size(this.Width - 2, 65);
            this.Controls.Add(red);
        }

        void initGreedColorStrip()
        {
            greed = new PaletteColor(1);
            greed.Location = new Point(1, red.Location.Y + red.Size.Height + 20);
            greed.Size = new System.Drawing.Size(this.Width - 2, 65);
            this.Controls.Add(greed);
        }

        void initBlueColorStrip()
        {
            blue = new PaletteColor(2);
            blue.Location = new Point(1, greed.Location.Y + greed.Size.Height + 20);
            blue.Size = new System.Drawing.Size(this.Width - 2, 65);
            this.Controls.Add(blue);
        }

        void initlineImageView()
        {
            lineImageView = new PictureBox();
            lineImageView.Image = Advance.Properties.Resources.dotted_line2;
            lineImageView.Location = new Point(61, blue.Location.Y + blue.Size.Height + 25);
            lineImageView.Size = new System.Drawing.Size(this.Width-120, 2);
            this.Controls.Add(lineImageView);
        }

        /// <summary>
        /// Grey level and alpha of the left border drawn in the Paint handler.
        /// </summary>
        private int color = 10;
        private int colorA = S_Const.marginLinecolorA;
        void initCurrentColor()
        {
            currentColorTitle = new Label();
            currentColorTitle.Font = Tools.Tools.getEnglishFont(15f);
            currentColorTitle.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            currentColorTitle.Text = S_Strings.getCurrentColor();
            currentColorTitle.Location = new Point(60, lineImageView.Location.Y + 30);
            currentColorTitle.AutoSize = true;
            this.Controls.Add(currentColorTitle);

            currentColorTitleColorShell = new Panel();
            currentColorTitleColorShell.Location = new Point(currentColorTitle.Location.X + currentColorTitle.Size.Width + 20, currentColorTitle.Location.Y - 5);
            currentColorTitleColorShell.BackColor = Color.FromArgb(204, 204, 204);
            currentColorTitleColorShell.Size = new System.Drawing.Size(80, 30);
            this.Controls.Add(currentColorTitleColorShell);

            currentColorTitleColor = new Panel();
            currentColorTitleColor.Location = new Point(1, 1);
            currentColorTitleColor.BackColor = System.Drawing.Color.Blue;
            currentColorTitleColor.Size = new System.Drawing.Size(78, 28);
            currentColorTitleColorShell.Controls.Add(currentColorTitleColor);
            currentColorTitleColor.Cursor = Cursors.Hand;
            currentColorTitleColor.Click += CurrentColorTitleColor_Click;
            currentColorTitleColor.BackColor = Color.FromArgb(46, 123, 255);

            tips = new PictureBox();
            tips.Image = S_Image.getImageWithName("Palette_Tips");
            tips.Size = tips.Image.Size;
            tips.Location = new Point(currentColorTitleColorShell.Location.X + currentColorTitleColorShell.Size.Width + 2, currentColorTitleColorShell.Location.Y - 4);
            tips.Cursor = Cursors.Hand;
            // The tip icon opens the same colour picker as the swatch.
            tips.Click += CurrentColorTitleColor_Click;  

            this.Controls.Add(tips);
        }

        void CurrentColorTitleColor_Click(object sender, System.EventArgs e)
        {
            // If the dialog is cancelled, nothing changes.
            ColorDialog MyDialog = new ColorDialog();
            if (MyDialog.ShowDialog() == DialogResult.OK)
            {
                System.Drawing.Color targetColor = MyDialog.Color;
                int redVal = targetColor.R;
                int greedVal = targetColor.G;
                int blueVal = targetColor.B;
                red.setColor(redVal);
                greed.setColor(greedVal);
                blue.setColor(blueVal);
                // After setting the strips this asks S_Palette to refresh rather than calling
                // S_PaletteDelegate directly.
                Advance.Data.S_Palette.Instance.RefreshReadUI();
            }
        }

        void S_PaletteDelegate()
        {
            // Does nothing until all three strips exist.
            if (red == null || greed == null || blue == null) { return; }
            int redVal = red.getColorValue();
            int greedVal = greed.getColorValue();
            int blueVal = blue.getColorValue();

            r_C = redVal;
            g_C = greedVal;
            b_C = blueVal;

            alphacolor = Math.Max(r_C, Math.Max(g_C, b_C));
            reg = Color.FromArgb(r_C, g_C, b_C);
            full = HuetoRGB(reg.GetHue(), reg.GetBrightness(), reg);
            // Alpha is the brightest channel plus 50, capped at 255: (100, 40, 0) gives 150, while
            // any channel above 205 gives 255.
            main = System.Drawing.Color.FromArgb((alphacolor > 205) ? 255 : alphacolor + 50, full);
            currentColorTitleColor.BackColor = main;
            if (palettePS4View != null)
            {
                // The preview gets the brightened display colour and the unaltered strip colour.
                palettePS4View.changeImage(main, System.Drawing.Color.FromArgb(redVal, greedVal, blueVal));
            }
        }

        void RefresRGBUI()
        {
            readRGB();
        }

        /// <summary>
        /// An HSL-to-RGB conversion that clamps lightness to at least 0.5 and ignores the input
        /// saturation, so chroma b is always 1 - |2a - 1|. Dark colours therefore come back at full
        /// brightness: (128, 0, 0) has a brightness of about 0.25, is clamped to 0.5 and returns
        /// (255, 0, 0). Greys and full white return white.
        /// </summary>
        public Color HuetoRGB(float hue, float light, Color rgb)
        {
            float a = (float)Math.Max(.5, light);
            float b = (1 - Math.Abs(2 * a - 1));
            // h runs from -1 to 1 within each 60-degree pair of sectors, and c = b(1 - |h|) is the
            // secondary channel.
            float h = (hue / 60 % 2 - 1);
            float c = b * (1 - Math.Abs(h));
            float m = a - b / 2;
            float r = 0, g = 0, bb = 0;
            if (light == 1)
            {
                return Color.White;
            }
            //如果各个颜色相等，返回白色
            if (rgb.R == rgb.G && rgb.G == rgb.B)
            {
                return System.Drawing.Color.White;
            }
            // The hue picks which channels get b and c. At hue 200 (sector 180-240), h is about
            // 0.33, so green gets c, which is about 0.67b, and blue gets b.
            if (0 <= hue && hue < 60)
            {
                r = b;
                g = c;
            }
            else if (60 <= hue && hue < 120)
            {
                r = c;
                g = b;
            }
            else if (120 <= hue && hue < 180)
            {
                g = b;
                bb = c;
            }
            else if (180 <= hue && hue < 240)
            {
                g = c;
                bb = b;
            }
            else if (240 <= hue && hue < 300)
            {
                r = c;
                bb = b;
            }
            else if (300 <= hue && hue < 360)
            {
                r = b;
                bb = c;
            }
            // Adds the offset m to each channel and scales the 0-1 values to 0-255.
            return Color.FromArgb((int)((r + m) * 255), (int)((g + m) * 255), (int)((bb + m) * 255));
        }

        private void ControllerPalettePS4DetailsView_Paint(object sender, PaintEventArgs e)
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // Only the left edge is drawn, 1 px wide; the other three widths are 0.
            ControlPaint.DrawBorder(e.Graphics, rect,
                            Color.FromArgb(colorA, color, color, color), 1, ButtonBorderStyle.Solid,
                            Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid,
                            Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid,
                            Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks up the Paint handler that draws the left border.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ControllerPalettePS4DetailsView";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ControllerPalettePS4DetailsView_Paint);
            this.ResumeLayout(false);
        }
    }
}
