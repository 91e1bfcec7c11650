using System.Windows.Forms;
using Advance.Data;
using Advance.PanelView;

namespace Advance.View
{
    /// <summary>
    /// The main screen: HomeController puts the MainFunctionView (0,0, 1253x753) and the
    /// BottomMenuBar (0,753, 1251x54) in it. showMask lays a layer over both while the Xcloud pad
    /// is not in its settings mode; the live previews pause while currentIsShowMask is set.
    /// </summary>
    public class MainContainer : UserControl
    {
        public bool currentIsShowMask = false;

        private OpaqueCommand cmd = new OpaqueCommand();

        public MainContainer()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = S_Const.b_MainBackground;
        }

        /// <summary>
        /// The poll calls these on every pass; only a change of state touches the layer.
        /// </summary>
        public void showMask()
        {
            if (currentIsShowMask)
            {
                return;
            }
            currentIsShowMask = true;
            cmd.ShowOpaqueLayer(this, 125, false);
        }

        public void hideMask()
        {
            if (!currentIsShowMask)
            {
                return;
            }
            currentIsShowMask = false;
            cmd.HideOpaqueLayer();
        }

        public bool isShowMask()
        {
            return currentIsShowMask;
        }
    }
}
