using System.Drawing;
using System.Windows.Forms;

namespace Advance.View
{
    /// <summary>
    /// Reports every mouse button press in the program's windows to MouseClickEvent, with the
    /// pointer's screen position in X and Y. It is an application message filter: SetHook adds it
    /// to the message loop, and it lets every message through.
    /// </summary>
    public class MouseHook : IMessageFilter
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WM_NCLBUTTONDOWN = 0x00A1;
        private const int WM_NCRBUTTONDOWN = 0x00A4;

        public event MouseEventHandler MouseClickEvent;

        public void SetHook()
        {
            Application.AddMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            MouseButtons button = MouseButtons.None;
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN)
            {
                button = MouseButtons.Left;
            }
            if (m.Msg == WM_RBUTTONDOWN || m.Msg == WM_NCRBUTTONDOWN)
            {
                button = MouseButtons.Right;
            }
            if (m.Msg == WM_MBUTTONDOWN)
            {
                button = MouseButtons.Middle;
            }
            if (button != MouseButtons.None && MouseClickEvent != null)
            {
                Point p = Control.MousePosition;
                MouseClickEvent(this, new MouseEventArgs(button, 1, p.X, p.Y, 0));
            }
            return false;
        }
    }
}
