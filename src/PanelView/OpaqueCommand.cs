using System.Drawing;
using System.Windows.Forms;

namespace Advance.PanelView
{
    /// <summary>
    /// Lays a half-transparent layer over a control so that it can be seen but not clicked. The
    /// layer is made on the first show and then only shown and hidden.
    /// </summary>
    public class OpaqueCommand
    {
        private OpaqueLayer m_OpaqueLayer = null;

        /// <summary>
        /// alpha is 0 (clear) to 255 (solid white); showLoading puts the wait cursor on the layer.
        /// </summary>
        public void ShowOpaqueLayer(Control parent, int alpha, bool showLoading)
        {
            if (m_OpaqueLayer == null)
            {
                m_OpaqueLayer = new OpaqueLayer(alpha);
                m_OpaqueLayer.Dock = DockStyle.Fill;
                parent.Controls.Add(m_OpaqueLayer);
            }
            m_OpaqueLayer.Cursor = showLoading ? Cursors.WaitCursor : Cursors.Default;
            m_OpaqueLayer.Visible = true;
            m_OpaqueLayer.BringToFront();
        }

        public void HideOpaqueLayer()
        {
            if (m_OpaqueLayer != null)
            {
                m_OpaqueLayer.Visible = false;
            }
        }

        private class OpaqueLayer : Control
        {
            private int m_alpha;

            public OpaqueLayer(int alpha)
            {
                m_alpha = alpha;
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                SetStyle(ControlStyles.Opaque, true);
                BackColor = Color.Transparent;
            }

            /// <summary>
            /// WS_EX_TRANSPARENT: the controls below are drawn first and show through the layer.
            /// </summary>
            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams cp = base.CreateParams;
                    cp.ExStyle |= 0x00000020;
                    return cp;
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(m_alpha, Color.White)))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
        }
    }
}
