using Advance.AdvancesUI;
using Advance.Hid;

namespace Advance.AdvancesUI
{
    public abstract partial class BasicAdvanceUIData
    {
        /// <summary>
        /// 是否是SN30 plus 旧设备
        /// </summary>
        public void AutoR2AndHome()
        {
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || !HIDManage.isSN30PlusOldHid())
            {
                changeKey();
            }
            else
            {
                originalKey();
            }
        }

        /// <summary>
        /// 原版 R2 和 MAC 右边键 的 切换
        /// </summary>
        private void originalKey()
        {
            // Layout for the older SN30 Plus devices: R2 is 0x20000 and Home is 0x8000.
            KEY_R2_MAP = 0x20000;
            KEY_HOME_MAP = 0x8000;
        }

        /// <summary>
        /// 修改后的切换
        /// </summary>
        private void changeKey()
        {
            // Layout for all other devices: the two bits are swapped.
            KEY_R2_MAP = 0x8000;
            KEY_HOME_MAP = 0x20000;
        }
    }
}
