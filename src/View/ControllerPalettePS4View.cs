/*
 * Shows the controller's light-bar color as a tinted LED image and keeps the device's stored
 * light-bar color in step with it. readRGB decodes the packed color of the current record, or
 * falls back to the UI's ps4Color, and derives a brightened display color from it. While the
 * control is visible, a worker thread redraws the LED on the UI thread and writes the packed color
 * to the device every 200 ms. changeImage is how callers set the two colors the thread reads:
 * m_color for the image and m_OriginalColor for the device.
 */
using Advance.Advances;
using Advance.AdvancesUI;
using Advance.ConfidentialData;
using Advance.Data;
using Advance.GamePad;
using Advance.Hid;
using Advance.Properties;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Advance.View
{
    public class ControllerPalettePS4View : UserControl
    {
        private System.ComponentModel.IContainer components;
        public PictureBox LED;
        private Thread th;
        private Color reg;
        private Color full;
        private Color main;
        private int alphacolor;
        /// <summary>
        /// Default display and device color, kept when readRGB returns early before any record is
        /// loaded.
        /// </summary>
        private Color m_color = Color.FromArgb(255, 46, 123, 255);
        private Color m_OriginalColor = Color.FromArgb(255, 46, 123, 255);
        public ControllerPalettePS4View()
        {
            this.InitializeComponent();
            this.VisibleChanged += new EventHandler(this.ControllerPalettePS4View_VisibleChanged);
            // readRGB runs before initLED so the first LED image already uses the stored color.
            this.readRGB();
            this.initLED();
        }
        private void ControllerPalettePS4View_VisibleChanged(object sender, EventArgs e)
        {
            // Colors are re-read on every visibility change, so showing the view again picks up a
            // record that changed while it was hidden.
            this.readRGB();
            if (this.Visible)
            {
                if (this.th == null)
                {
                    this.th = new Thread(new ThreadStart(this.threadColor));
                    this.th.IsBackground = false;
                    this.th.Start();
                }
            }
            else if (this.th != null)
            {
                // Hiding the view aborts the worker and clears th, so the next time it is shown a
                // new thread is started.
                this.th.Abort();
                this.th = null;
            }
        }
        public void readRGB()
        {
            int cur_record_index = UltmateAdvance.Instance.read_info_record_t.cur_record_index;
            if (cur_record_index == 0)
            {
                return;
            }
            if (UltmateAdvance.Instance.read_info_record_t.record.file_name == null)
            {
                return;
            }
            cur_record_index--;
            // Takes the top byte of ps4bar; the low three bytes are red, green and blue, the same
            // layout changeUSBps4bar_color packs.
            byte marker = (byte)((UltmateAdvance.Instance.read_info_record_t.record.ps4bar & 4278190080u) >> 24);
            byte red = (byte)(UltmateAdvance.Instance.read_info_record_t.record.ps4bar & 255u);
            byte green = (byte)(UltmateAdvance.Instance.read_info_record_t.record.ps4bar >> 8);
            byte blue = (byte)(UltmateAdvance.Instance.read_info_record_t.record.ps4bar >> 16);
            // Only a top byte of 85, the marker changeUSBps4bar_color writes, counts as a stored
            // color; otherwise the UI's ps4Color is decoded with the same byte layout.
            if (marker != 85)
            {
                red = (byte)(UltmateAdvanceUI.Instance.ps4Color & 255u);
                green = (byte)(UltmateAdvanceUI.Instance.ps4Color >> 8);
                blue = (byte)(UltmateAdvanceUI.Instance.ps4Color >> 16);
            }
            this.m_OriginalColor = Color.FromArgb((int)red, (int)green, (int)blue);
            int alfa = (int)red;
            int beta = (int)green;
            int tier = (int)blue;
            // The brightest channel sets the display alpha: for (100, 50, 10) it is 100, so the
            // alpha is 150, while any channel above 205 gives full 255.
            this.alphacolor = Math.Max(alfa, Math.Max(beta, tier));
            this.reg = Color.FromArgb(alfa, beta, tier);
            this.full = HuetoRGB(this.reg.GetHue(), this.reg.GetBrightness(), this.reg);
            this.main = Color.FromArgb((this.alphacolor > 205) ? 255 : (this.alphacolor + 50), this.full);
            this.m_color = this.main;
        }
        public void initLED()
        {
            this.LED = new PictureBox();
            // The LED is sized from the recolored bitmap, which has the same size as the
            // Palette_LED resource.
            this.LED.Image = this.RecolorImage(null, this.m_color);
            this.LED.Location = new Point(287, 308);
            this.LED.Size = this.LED.Image.Size;
            this.LED.BackColor = Color.Transparent;
            this.Controls.Add(this.LED);
        }
        /// <summary>
        /// Builds a new bitmap the size of Palette_LED in which every pixel takes the color's RGB
        /// and the template's alpha scaled by the color's alpha; template alpha 200 with color
        /// alpha 150 gives 117. The image argument is not read.
        /// </summary>
        private Bitmap RecolorImage(Bitmap image, Color color)
        {
            Bitmap palette_LED = Resources.Palette_LED;
            Bitmap bitmap = new Bitmap(palette_LED.Width, palette_LED.Height);
            for (int i = 0; i < palette_LED.Width; i++)
            {
                for (int j = 0; j < palette_LED.Height; j++)
                {
                    Color pixel = palette_LED.GetPixel(i, j);
                    pixel = Color.FromArgb((int)((float)pixel.A * ((float)color.A / 255f)), (int)color.R, (int)color.G, (int)color.B);
                    bitmap.SetPixel(i, j, pixel);
                }
            }
            return bitmap;
        }
        private void threadColor()
        {
            while (true)
            {
                // Each pass redraws the LED and pushes m_OriginalColor, which carries no
                // brightening or alpha, to the device.
                if (this.Visible)
                {
                    this.changeI(this.m_color);
                    this.changeUSBps4bar_color(this.m_OriginalColor);
                    Thread.Sleep(200);
                }
            }
        }
        public void closeTH()
        {
            if (this.th != null)
            {
                this.th.Abort();
                this.th = null;
            }
        }
        private void changeI(Color color)
        {
            // Invoke runs the swap on the UI thread and blocks the worker until it finishes; the
            // old bitmap is disposed only after the new one is set.
            base.Invoke(new MethodInvoker(delegate
            {
                Image oldImage = this.LED.Image;
                this.LED.Image = this.RecolorImage(null, color);
                if (oldImage != null)
                {
                    oldImage.Dispose();
                }
            }));
        }
        public void changeImage(Color color, Color OriginalColor)
        {
            this.m_color = color;
            this.m_OriginalColor = OriginalColor;
        }
        private void changeUSBps4bar_color(Color color)
        {
            if (ConfidentialData.ConfidentialData.isHidWirteRead)
            {
                return;
            }
            int red = (int)color.R;
            int green = (int)color.G;
            int blue = (int)color.B;
            // Packs red into the low byte, green and blue above it, and the marker 85 on top;
            // (255, 0, 128) becomes 0x558000FF.
            uint ps4bar = 0u;
            ps4bar |= (uint)red;
            ps4bar |= (uint)green << 8;
            ps4bar |= (uint)blue << 16;
            ps4bar |= 85u << 24;
            // With no current record, neither the record nor the device is updated.
            int cur_record_index = UltmateAdvance.Instance.read_info_record_t.cur_record_index;
            if (cur_record_index == 0)
            {
                return;
            }
            cur_record_index--;
            UltmateAdvance.Instance.read_info_record_t.record.ps4bar = ps4bar;
            USBUltmate.writePS4Color(ps4bar);
        }
        /// <summary>
        /// Converts hue to RGB with lightness raised to at least 0.5, so dark colors show at full
        /// strength. Brightness 1 and gray input both give white. For (100, 50, 10): hue ≈ 26.7,
        /// tier 0.5, C = 1, X ≈ 0.444, m = 0, result (255, 113, 0).
        /// </summary>
        public Color HuetoRGB(float hue, float light, Color rgb)
        {
            float tier = Math.Max(0.5f, light);
            float C = 1f - Math.Abs(2f * tier - 1f);
            float X = C * (1f - Math.Abs(hue / 60f % 2f - 1f));
            float m = tier - C / 2f;
            float R = 0f;
            float G = 0f;
            float B = 0f;
            if (light == 1f)
            {
                return Color.White;
            }
            if ((int)rgb.R == (int)rgb.G && (int)rgb.G == (int)rgb.B)
            {
                return Color.White;
            }
            if (0f <= hue && hue < 60f)
            {
                R = C;
                G = X;
            }
            else if (60f <= hue && hue < 120f)
            {
                R = X;
                G = C;
            }
            else if (120f <= hue && hue < 180f)
            {
                G = C;
                B = X;
            }
            else if (180f <= hue && hue < 240f)
            {
                G = X;
                B = C;
            }
            else if (240f <= hue && hue < 300f)
            {
                R = X;
                B = C;
            }
            else if (300f <= hue && hue < 360f)
            {
                R = C;
                B = X;
            }
            return Color.FromArgb((int)((float)(R + m) * 255f), (int)((float)(G + m) * 255f), (int)((float)(B + m) * 255f));
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            base.AutoScaleMode = AutoScaleMode.None;
        }
    }
}
