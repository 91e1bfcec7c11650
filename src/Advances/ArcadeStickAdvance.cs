using Advance.Hid;
using System;
using System.Runtime.InteropServices;

namespace Advance.Advances
{
    /// <summary>
    /// Singleton for the arcade stick. It holds one record per platform (PC and PS4) and the
    /// platform the stick runs on, and follows the same read/write pattern as XcloudAdvance.
    /// </summary>
    public class ArcadeStickAdvance : BasicAdvance
    {
        #region 单例模式
        private static ArcadeStickAdvance instance = null;
        private static readonly object padlock = new object();

        private ArcadeStickAdvance() { }

        public static ArcadeStickAdvance Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new ArcadeStickAdvance();
                    }
                    return instance;
                }
            }
        }
        #endregion

        /// <summary>
        /// The platform byte indexes record: 0 PC, 1 PS4 (the Windows mode of
        /// ArcadeStickAdvanceUI.isWindows).
        /// </summary>
        public enum ArcadeStick_PLATFORM : byte
        {
            PC = 0x00,
            PS4 = 0x01,
        }

        /// <summary>
        /// Field order, types and SizeConst values define the layout the native library reads;
        /// keep them matched to it. The stick has two macros, for P1 and P2.
        /// </summary>
        public struct macro_fun_record_t_ArcadeStick
        {
            public uint flag;
            public byte total_cnt;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public macro_key_record_t[] record;
        };

        public struct user_custom_info_record_t_ArcadeStick
        {
            public UInt32 flag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] file_name;

            public mode_map_key_record_t map_key;
            public macro_fun_record_t_ArcadeStick macro_fun;
        };

        public struct custom_config_record_t_ArcadeStick
        {
            public byte platform;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public user_custom_info_record_t_ArcadeStick[] record;
        };

        public custom_config_record_t_ArcadeStick read_info_record_t;//读写数据结构体
        public custom_config_record_t_ArcadeStick read_info_record_t_undo;//读写数据结构体

        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        private static extern bool readArcadeStick(ref custom_config_record_t_ArcadeStick info_record_t);
        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        private static extern bool writeArcadeStick(custom_config_record_t_ArcadeStick info_record_t);

        public override bool readAdvance(AdvanceCallbackDelegate callbackDelegate)
        {
            if (false == SHid.open_Hid())
                return false;

            ConfidentialData.ConfidentialData.EnableHidWirteRead();
            bool ret = readArcadeStick(ref read_info_record_t);
            ConfidentialData.ConfidentialData.unEnableHidWirteRead();
            // The undo baseline is taken only after a successful read.
            if (ret)
            {
                read_info_record_t_undo = Tools.Tools.DeepCopyByXml(read_info_record_t);
            }
            return ret;
        }

        public override bool writeAdvance(AdvanceCallbackDelegate callbackDelegate)
        {
            if (false == SHid.open_Hid())
                return false;

            ConfidentialData.ConfidentialData.EnableHidWirteRead();
            bool ret = writeArcadeStick(read_info_record_t);
            ConfidentialData.ConfidentialData.unEnableHidWirteRead();
            return ret;
        }
    }
}
