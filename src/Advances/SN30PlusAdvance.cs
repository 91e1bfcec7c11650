/*
 * Wraps a native library that reads and writes the SN30 Plus custom record, held as one lazily
 * created shared object. readAdvance fills read_info_record_t from the device and keeps a deep
 * copy in read_info_record_t_undo as the baseline for UI comparisons. writeAdvance sends
 * read_info_record_t back. Both open the HID device first and run the native call between the
 * hardware switch enable and disable calls. getflag and isPlusOpenCloseProfile read a flag word
 * and test the byte that belongs to the current gamepad mode.
 */
using System;
using Advance.Tools;
using System.Runtime.InteropServices;
using Advance.Hid;
using Advance.ConfidentialData;

namespace Advance.Advances
{
    public class SN30PlusAdvance:BasicAdvance
    {
        /// <summary>
        /// Working copy: filled by readAdvance, edited elsewhere, and sent as it stands by
        /// writeAdvance.
        /// </summary>
        public new_user_custom_info_record_t read_info_record_t;
        /// <summary>
        /// Snapshot taken only after a successful read; writeAdvance does not update it.
        /// </summary>
        public new_user_custom_info_record_t read_info_record_t_undo;

        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        private static extern bool readNewSN30Plus(ref new_user_custom_info_record_t info_record_t);

        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        private static extern bool writeNewSN30Plus(new_user_custom_info_record_t info_record_t);
        private static SN30PlusAdvance instance = null;
        private static readonly object padlock = new object();
        private SN30PlusAdvance() { }
        public static SN30PlusAdvance Instance {
            get
            {
                // The lock makes the null check and the creation one step, so concurrent first
                // calls still share one object.
                lock(padlock)
                {
                    if (instance == null)
                    {
                        instance = new SN30PlusAdvance();
                    }
                    return instance ;
                }
            }
        }

        public override bool readAdvance(AdvanceCallbackDelegate callbackDelegate)
        {
            if (!SHid.open_Hid()) return false;
            //开启硬件开关（模式切换期间，写开关开启）
            ConfidentialData.ConfidentialData.EnableHidWirteRead();

            bool Flag = readNewSN30Plus(ref read_info_record_t);
            //关闭硬件开关（模式切换期间，写开关开启）
            ConfidentialData.ConfidentialData.unEnableHidWirteRead();
            if (Flag) {// 深拷贝一份出来
                read_info_record_t_undo = Tools.Tools.DeepCopyByXml(read_info_record_t);
            }
            return Flag;
        }

        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        public static extern bool setChangePlat(UInt32 parme);

        public override  bool writeAdvance(AdvanceCallbackDelegate callbackDelegate)
        {
            // Returns false without touching the switch when the device cannot be opened.
            if (!SHid.open_Hid()) return false;
            //开启硬件开关（模式切换期间，写开关开启）
            ConfidentialData.ConfidentialData.EnableHidWirteRead();

            bool Flag = writeNewSN30Plus(read_info_record_t);
            //关闭硬件开关（模式切换期间，写开关开启）
            ConfidentialData.ConfidentialData.unEnableHidWirteRead();
            return Flag;
        }

        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        private static extern UInt32 readXcloudFlag();
        public int flagErrorCount = 0;
        public uint getflag()
        {
            if (ConfidentialData.ConfidentialData.getHidWirteRead())
            {
                // While the switch is on, the native flag is not read and 0x0a is reported; a
                // native result of 0 is mapped to the same value.
                return 0x0a;
            }
            else
            {
                UInt32 flag = readXcloudFlag();
                if (flag == 0) return 0x0a;      return flag;
            }

        }
        public bool isPlusOpenCloseProfile()
        {
            // Only an SN30 Plus at version 4.02 or later goes on to the flag check; every other
            // device reports false.
            if(Advance.Hid.VIDPID.PID_Current!=Advance.Hid.VIDPID.PID_SN30Plus)
            {
               return false;
            }
           if(Advance.Hid.HIDManage.gamePadVersion <4.02)
            {
                return false;
            }
            
            UInt32 modeFlag = getflag();
            // instance is this same object, because the private constructor is only called from
            // Instance. Example: flag 0x0000A20A with mode 1 masks to 0xA200 and returns false,
            // while mode 0 masks to 0x0A and falls through.
            if (instance.read_info_record_t.gamepad_mode == 0)
            {
                modeFlag &= 0xff;
                if (modeFlag == 0xa2)
                {
                    return false;
                }
            }
            if (instance.read_info_record_t.gamepad_mode == 1)
            {
                modeFlag &= 0xff00;
                if (modeFlag == 0xa200)
                {
                    return false;
                }
            }
            if (instance.read_info_record_t.gamepad_mode == 2)
            {
                modeFlag &= 0xff0000;
                if (modeFlag == 0xa20000)
                {
                    return false;
                }
            }
            if (instance.read_info_record_t.gamepad_mode == 3)
            {
                modeFlag &= 0xff000000;
                if (modeFlag == 0xa2000000)
                {
                    return false;
                }
            }

            // Reached when the selected byte is not 0xa2 or gamepad_mode is outside 0 to 3; the
            // 0x0a value from getflag always ends here.
            return true;
        }
    }
}
