/*
 * Reads and writes one custom configuration record for another device type through native calls,
 * behind a singleton created on first use. readAdvance and writeAdvance open the HID link and wrap
 * the native call between EnableHidWirteRead and unEnableHidWirteRead. A successful read also
 * rebuilds the undo copy and resets flagErrorCount. getflag returns a status flag from the device,
 * or a fixed value when it does not read one.
 */
using Advance.Hid;
using Advance.ConfidentialData;
using Advance.Tools;
using System;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Windows;
using Advance.AdvancesUI;
using Advance.AdvancesManage;

namespace Advance.Advances
{
    public class XcloudAdvance : BasicAdvance
    {
        #region 单例模式
        private static XcloudAdvance instance = null;
        private static readonly object padlock = new object();

        private XcloudAdvance() { }

        public static XcloudAdvance Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new XcloudAdvance();
                    }
                    return instance;
                }
            }
        }
        #endregion

        /// <summary>
        /// The field order and the 32-byte inline file_name set the marshalled layout shared with
        /// readXcloud and writeXcloud.
        /// </summary>
        public struct xcloud_custom_info_record_t
        {
            public UInt32 flag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] file_name;
            public ushort data_len;

            public mode_map_key_record_t map_key;

            public rumble_params_record_t rumble;
            public joy_params_record_t joystick;
            public trigger_params_record_t trigger;
            public macro_fun_record_t macro_fun;
            public joy_trigger_special_feature_t special_feature;
        };

        public xcloud_custom_info_record_t read_info_record_t;//读写数据结构体
        public xcloud_custom_info_record_t read_info_record_t_undo;//读写数据结构体

        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        private static extern bool readXcloud(ref xcloud_custom_info_record_t info_record_t);
        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        private static extern bool writeXcloud(xcloud_custom_info_record_t info_record_t);
        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        private static extern uint readXcloudFlag();

        public  int flagErrorCount = 0;

        public override bool readAdvance(AdvanceCallbackDelegate callbackDelegate)
        {
            if (false == SHid.open_Hid())
                return false;

            ConfidentialData.ConfidentialData.EnableHidWirteRead();
            bool ret = readXcloud(ref read_info_record_t);
            ConfidentialData.ConfidentialData.unEnableHidWirteRead();
            // On failure the undo copy and flagErrorCount keep their earlier values.
            if (ret)
            {
                flagErrorCount = 0;
                read_info_record_t_undo = Tools.Tools.DeepCopyByXml<XcloudAdvance.xcloud_custom_info_record_t>(read_info_record_t);
            }
            return ret;
        }

        public override bool writeAdvance(AdvanceCallbackDelegate callbackDelegate)
        {
            if (false == SHid.open_Hid())
                return false;

            ConfidentialData.ConfidentialData.EnableHidWirteRead();

            // Sends the working record by value without changing it; the undo copy is not updated
            // here.
            bool ret = writeXcloud(read_info_record_t);

            ConfidentialData.ConfidentialData.unEnableHidWirteRead();
            return ret;
        }

        public uint getflag() {
            // Returns 0x0A without a native call while getHidWirteRead is true, and also when the
            // device reports 0, so this method never returns 0.
            if (ConfidentialData.ConfidentialData.getHidWirteRead()) {
                return 0X0A;
            }
            uint flag = readXcloudFlag();
            if (flag == 0) return 0x0A;
            return flag;
        }
    }

}
