using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Advance.Data;

namespace Advance.AdapterSources
{
    /// <summary>
    /// A tile of the adapter wizard: a picture with its title below. The picture shows
    /// m_highlightImage while the pointer is over the tile; a click calls clickDelegate. Fadein
    /// and FadeOut blend the tile in or out over about 300 ms, with isAnimation true meanwhile,
    /// and then report the kind of fade and the step they were given to animationDoneDelegate.
    /// A fade-out leaves the tile visible but blank; the done handler hides it.
    /// </summary>
    public class AdapterSelectPictureBasic : Control
    {
        public delegate void AdapterSelectPictureBasicClickDelegate();

        public delegate void AdapterSelectPictureBasicDelegate(AdapterSelectPictureBasic.AnimationType type, AdapterSelectPictureBasic.AnimationDoneStep doneStep);

        /// <summary>
        /// The direction the wizard moves once the animation is done ("Dnoe" as spelled by the
        /// wizard).
        /// </summary>
        public enum AnimationDoneStep
        {
            AnimationDnoeStepNext,
            AnimationDnoeStepBack,
        }

        public enum AnimationType
        {
            AnimationTypeFadeOut,
            AnimationTypeFadein,
        }

        public AdapterSelectPictureBasicClickDelegate clickDelegate;
        public AdapterSelectPictureBasicDelegate animationDoneDelegate;
        public bool isAnimation = false;
        public Bitmap m_normalImage;
        public Bitmap m_highlightImage;
        public string m_title;

        /// <summary>
        /// 0 transparent to 1 opaque; the fades move it by a tenth per 30 ms tick.
        /// </summary>
        protected float m_alpha = 1;
        /// <summary>
        /// Scale of the picture, which the pairing tile's zoom animation changes.
        /// </summary>
        protected float m_scale = 1;
        protected bool isHighlight = false;

        private Timer fadeTimer;
        private AnimationType fadeType;
        private AnimationDoneStep fadeStep;

        public AdapterSelectPictureBasic(Image normal, Image highlight, string title)
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            m_normalImage = normal as Bitmap;
            m_highlightImage = highlight as Bitmap;
            m_title = title;
            this.Cursor = Cursors.Hand;

            fadeTimer = new Timer();
            fadeTimer.Interval = 30;
            fadeTimer.Tick += FadeTimer_Tick;

            this.Paint += AdapterSelectPictureBasic_Paint;
            this.MouseEnter += AdapterSelectPictureBasic_MouseEnter;
            this.MouseLeave += AdapterSelectPictureBasic_MouseLeave;
            this.Click += AdapterSelectPictureBasic_Click;
        }

        public void Fadein(AdapterSelectPictureBasic.AnimationDoneStep step)
        {
            startFade(AnimationType.AnimationTypeFadein, step);
        }

        public void FadeOut(AdapterSelectPictureBasic.AnimationDoneStep step)
        {
            startFade(AnimationType.AnimationTypeFadeOut, step);
        }

        private void startFade(AnimationType type, AnimationDoneStep step)
        {
            fadeType = type;
            fadeStep = step;
            m_alpha = type == AnimationType.AnimationTypeFadein ? 0 : 1;
            isAnimation = true;
            fadeTimer.Start();
            Invalidate();
        }

        private void FadeTimer_Tick(object sender, EventArgs e)
        {
            m_alpha += fadeType == AnimationType.AnimationTypeFadein ? 0.1f : -0.1f;
            if (m_alpha <= 0 || m_alpha >= 1)
            {
                m_alpha = Math.Max(0, Math.Min(1, m_alpha));
                fadeTimer.Stop();
                isAnimation = false;
                Invalidate();
                if (animationDoneDelegate != null)
                {
                    animationDoneDelegate(fadeType, fadeStep);
                }
                return;
            }
            Invalidate();
        }

        protected virtual void AdapterSelectPictureBasic_Click(object sender, EventArgs e)
        {
            // A tile that is fading takes no clicks, so a step cannot be chosen twice.
            if (isAnimation)
            {
                return;
            }
            if (clickDelegate != null)
            {
                clickDelegate();
            }
        }

        private void AdapterSelectPictureBasic_MouseEnter(object sender, EventArgs e)
        {
            isHighlight = true;
            Invalidate();
        }

        private void AdapterSelectPictureBasic_MouseLeave(object sender, EventArgs e)
        {
            isHighlight = false;
            Invalidate();
        }

        /// <summary>
        /// Title height below the picture; 0 when there is no title.
        /// </summary>
        protected int titleHeight()
        {
            return string.IsNullOrEmpty(m_title) ? 0 : 50;
        }

        protected virtual void AdapterSelectPictureBasic_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Bitmap image = (isHighlight && m_highlightImage != null) ? m_highlightImage : m_normalImage;
            int areaHeight = Height - titleHeight();
            if (image != null)
            {
                int w = (int)(image.Width * m_scale);
                int h = (int)(image.Height * m_scale);
                Rectangle dest = new Rectangle((Width - w) / 2, (areaHeight - h) / 2, w, h);
                ColorMatrix matrix = new ColorMatrix();
                matrix.Matrix33 = m_alpha;
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    attributes.SetColorMatrix(matrix);
                    e.Graphics.DrawImage(image, dest, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                }
            }
            if (titleHeight() > 0)
            {
                Color color = isHighlight ? S_Const.b_SettingTitleColor_Highlight : S_Const.b_SettingTitleColor;
                using (SolidBrush brush = new SolidBrush(Color.FromArgb((int)(255 * m_alpha), color)))
                {
                    Font font = Tools.Tools.getEnglishFont(15f);
                    SizeF size = e.Graphics.MeasureString(m_title, font);
                    e.Graphics.DrawString(m_title, font, brush, (Width - size.Width) / 2, areaHeight + (titleHeight() - size.Height) / 2);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                fadeTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
