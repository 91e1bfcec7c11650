using System;
using System.Drawing;
using System.Windows.Forms;
using Advance.Advances;

namespace Advance.AdapterSources
{
    /// <summary>
    /// The pairing step: the pairing picture breathes in size while the adapter waits for a pad.
    /// During the zoom it watches the adapter's connect status (refreshed by the main window's
    /// poll) and, while a pad is connecting, tells connectDelegate whether it is the pad chosen
    /// in step 1 and which pad it is.
    /// </summary>
    public class AdapterSelectPicturePair : AdapterSelectPictureBasic
    {
        public delegate void AdapterSelectPicturePairDelegate(bool isequalGamepad, int gamepadKey);

        public AdapterSelectPicturePairDelegate connectDelegate;

        private Timer zoomTimer;
        private float zoomStep = 0.005f;

        public AdapterSelectPicturePair(Image normal, Image highlight, string title)
            : base(normal, highlight, title)
        {
            zoomTimer = new Timer();
            zoomTimer.Interval = 40;
            zoomTimer.Tick += ZoomTimer_Tick;
        }

        public void startZoomAnimation()
        {
            m_scale = 1;
            zoomTimer.Start();
        }

        public void stopZoomAnimation()
        {
            zoomTimer.Stop();
            m_scale = 1;
            Invalidate();
        }

        private void ZoomTimer_Tick(object sender, EventArgs e)
        {
            // The picture swings between 100% and 105%.
            m_scale += zoomStep;
            if (m_scale >= 1.05f || m_scale <= 1f)
            {
                zoomStep = -zoomStep;
            }
            Invalidate();

            UltmateAdvance.ConnectStatus status = UltmateAdvance.Instance.getConnectingGamepad();
            if (status.gamepad_type_connecting != 0 && connectDelegate != null)
            {
                connectDelegate(status.gamepad_type_connecting == UltmateAdvance.Instance.getLastconnect(), status.gamepad_type_connecting);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                zoomTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
