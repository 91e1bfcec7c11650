using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advance.AdapterSources
{
    /// <summary>
    /// The last step of the wizard. While it breathes (its picture pulses between faint and
    /// full), it asks for the main view to be loaded after about 1.2 s through loadMainDelegate
    /// and, about 1.2 s later, reports that the step is done through successDoneDelegate.
    /// </summary>
    public class AdapterSelectPictureSuccess : AdapterSelectPictureBasic
    {
        public delegate void AdapterSelectPictureSuccessDoneDelegate();

        public delegate void AdapterSelectPictureLoadMainDelegate();

        public AdapterSelectPictureSuccessDoneDelegate successDoneDelegate;
        public AdapterSelectPictureLoadMainDelegate loadMainDelegate;

        private Timer breatheTimer;
        private int breatheTicks = 0;
        private float breatheStep = -0.05f;

        public AdapterSelectPictureSuccess(Image normal, Image highlight, string title)
            : base(normal, highlight, title)
        {
            breatheTimer = new Timer();
            breatheTimer.Interval = 40;
            breatheTimer.Tick += BreatheTimer_Tick;
        }

        public void startBreathe()
        {
            breatheTicks = 0;
            breatheStep = -0.05f;
            breatheTimer.Start();
        }

        public void stopBreathe()
        {
            breatheTimer.Stop();
            m_alpha = 1;
            Invalidate();
        }

        private void BreatheTimer_Tick(object sender, EventArgs e)
        {
            m_alpha += breatheStep;
            if (m_alpha <= 0.4f || m_alpha >= 1f)
            {
                m_alpha = Math.Max(0.4f, Math.Min(1f, m_alpha));
                breatheStep = -breatheStep;
            }
            Invalidate();

            // 30 ticks of 40 ms: the main view starts loading at 1.2 s, the step ends at 2.4 s.
            breatheTicks++;
            if (breatheTicks == 30 && loadMainDelegate != null)
            {
                loadMainDelegate();
            }
            if (breatheTicks == 60 && successDoneDelegate != null)
            {
                // The breathing stops here so that it does not fight the fade-out that follows.
                breatheTimer.Stop();
                successDoneDelegate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                breatheTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
