/*
 * Holds the three-slot configuration of the Bluetooth device, together with a second record of the
 * same type. It also imports the native CRC function, which takes that record. The singleton is
 * created lazily on first access to Instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Advance.Advances
{
    /// <summary>
    /// Singleton holding the three-slot configuration of this device and its undo snapshot.
    /// </summary>
    public class UltimateBTAdvance
    {
        #region 单例模式
        private static UltimateBTAdvance instance = null;
        private static readonly object padlock = new object();

        /// <summary>
        /// The private constructor makes Instance the only way to get an object.
        /// </summary>
        private UltimateBTAdvance() { }

        public static UltimateBTAdvance Instance
        {
            get
            {
                // The lock makes the null check and the creation one step, so concurrent first
                // calls still share one object.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new UltimateBTAdvance();
                    }
                    return instance;
                }
            }
        }
        #endregion

        /// <summary>
        /// Same layout as Ultimate_PC_Advance.custom_config_record_t: field order, types and each
        /// SizeConst must match the device record. Each array holds three slots.
        /// </summary>
        public struct custom_config_record_t
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public uint[] flag;              //当前慢槽flag
            public uint crc_value;              //当前慢槽crc校验值

            /// <summary>
            /// These two are ushort, where the SN30Plus record uses uint. Changing a width shifts
            /// every field after it in the marshaled layout.
            /// </summary>
            public ushort gamepad_mode;
            public ushort cur_slot;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public config_file_name_t[] file_name;      //当前所有配置文件名字

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public rumble_params_record_t[] rumble;      //三套振动配置
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public joy_params_record_t[] joystick;       //三套摇杆参数配置
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public trigger_params_record_t[] trigger;     //三套扳机参数配置
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public joy_trigger_special_feature_t[] special_feature;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public mode_map_key_record_t_Pro2[] map_key;        //三套操作键配置
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public macro_fun_record_t_Pro2[] macro_fun;      //三套宏键配置
        };

        /// <summary>
        /// Each record's arrays are null until assigned, and ByValArray needs them at their
        /// SizeConst length.
        /// </summary>
        public custom_config_record_t read_info_record_t;//读写数据结构体
        public custom_config_record_t read_info_record_t_undo;//读写数据结构体

        /// <summary>
        /// The record is passed by value, so the whole struct is marshaled on each call. The result
        /// is 16 bits, while crc_value is a uint.
        /// </summary>
        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        public static extern UInt16 ANSI_CRC_16_UltimateBT(custom_config_record_t info_record_t);
    }
}
