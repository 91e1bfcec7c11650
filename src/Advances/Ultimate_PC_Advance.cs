/*
 * Reads and writes the three-slot custom configuration record of one controller model through
 * native calls, with a singleton that holds the working record and an undo copy. readAdvance and
 * writeAdvance both open the HID link and wrap the native call between EnableHidWirteRead and
 * unEnableHidWirteRead. Both also run the same A/B and X/Y swap over the macro records of the slot
 * the UI has selected. The swap is its own inverse, so it is applied after a read and again before
 * a write; writeAdvance then restores the working record from a copy taken before the swap.
 */
using Advance.Hid;
using Advance.ConfidentialData;
using Advance.Tools;
using System;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Windows;
using Advance.AdvancesUI;
using Advance.Properties;
using System.Windows.Controls;
using System.Xaml;

namespace Advance.Advances
{
    public class Ultimate_PC_Advance : BasicAdvance
    {
        #region 单例模式
        private static Ultimate_PC_Advance instance = null;
        private static readonly object padlock = new object();

        private Ultimate_PC_Advance() { }

        /// <summary>
        /// Creates the instance on first use. The whole check-and-create runs under padlock, so
        /// concurrent first calls still yield one object, and every later call also takes the lock.
        /// </summary>
        public static Ultimate_PC_Advance Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new Ultimate_PC_Advance();
                    }
                    return instance;
                }
            }
        }
        #endregion

        /// <summary>
        /// Mirrors the native record passed to readUltimate_PC and writeUltimate_PC. The field
        /// order and the inline ByValArray sizes set the marshalled layout, so adding, removing or
        /// reordering fields changes what native code finds at each offset. Each per-slot array
        /// holds three entries, one per configuration slot.
        /// </summary>
        public struct custom_config_record_t
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public uint[] flag;              //当前慢槽flag
            public uint crc_value;              //当前慢槽crc校验值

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
        /// Filled by readAdvance and edited through the UI. Between a successful read and a write,
        /// its macro A/B and X/Y entries are in swapped order compared with the device.
        /// </summary>
        public custom_config_record_t read_info_record_t;//读写数据结构体
        /// <summary>
        /// Rebuilt from the working record after each successful read, by XML round-trip copy.
        /// </summary>
        public custom_config_record_t read_info_record_t_undo;//读写数据结构体

        /// <summary>
        /// Fills the record in place through ref. The bool it returns becomes the result of
        /// readAdvance.
        /// </summary>
        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        private static extern bool readUltimate_PC(ref custom_config_record_t info_record_t);
        /// <summary>
        /// Takes the record by value, so native code receives a marshalled copy of the working
        /// record.
        /// </summary>
        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        private static extern bool writeUltimate_PC(custom_config_record_t info_record_t);

        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        public static extern UInt16 ANSI_CRC_16_Ultimate_PC(custom_config_record_t info_record_t);

        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        public static extern UInt16 getUltimate_PC_CurrentSlot();

        /// <summary>
        /// Single-bit button masks used by the swap below. A (0x2000), B (0x1000), X (0x0010) and Y
        /// (0x0020) all fit in 16 bits, which lets them be stored in the ushort key_index entries
        /// with a plain cast.
        /// </summary>
        public UInt32 DIR_UP_MAP = 0x200;
        public UInt32 DIR_DOWN_MAP = 0x100;
        public UInt32 DIR_LEFT_MAP = 0x080;
        public UInt32 DIR_RIGHT_MAP = 0x040;
        public UInt32 KEY_A_MAP = 0X2000;
        public UInt32 KEY_B_MAP = 0X1000;
        public UInt32 KEY_X_MAP = 0X0010;
        public UInt32 KEY_Y_MAP = 0X0020;
        public UInt32 KEY_L1_MAP = 0X0400;
        public UInt32 KEY_R1_MAP = 0X0800;
        public UInt32 KEY_L2_MAP = 0X4000;
        public UInt32 KEY_R2_MAP = 0X20000;
        public UInt32 KEY_L3_MAP = 0X0002;
        public UInt32 KEY_R3_MAP = 0X0004;
        public UInt32 KEY_SELECT_MAP = 0X0008;
        public UInt32 KEY_START_MAP = 0X0001;
        public UInt32 KEY_HOME_MAP = 0X8000;
        public UInt32 KEY_MENU_MAP = 0X10000;
        public UInt32 KEY_BT_CON_MAP = 0X40000;
        public UInt32 KEY_SCREENSHOT_MAP = 0X400000;
        public UInt32 KEY_TURBO_SINGLE_MAP = 0X800000;
        public UInt32 KEY_TURBO_AUTO_MAP = 0X1000000;
        public UInt32 KEY_P1_MAP = 0X2000000;
        public UInt32 KEY_P2_MAP = 0X4000000;
        public UInt32 KEY_SWAP_MAP = 0X8000000;
        /// <summary>
        /// Zero mask; a key_map or key_index equal to it matches none of the swap cases and stays
        /// unchanged.
        /// </summary>
        public UInt32 KEY_NULL_MAP = 0X00000000;

        public override bool readAdvance(AdvanceCallbackDelegate callbackDelegate)
        {
            // Returns before the HID read/write enable, so this path needs no matching disable
            // call.
            if (false == SHid.open_Hid())
                return false;

            ConfidentialData.ConfidentialData.EnableHidWirteRead();
            // ret gates everything that follows. On failure no swap runs and the undo copy keeps
            // its value from the last successful read.
            bool ret = readUltimate_PC(ref read_info_record_t);
            ConfidentialData.ConfidentialData.unEnableHidWirteRead();

            // Walks only the first total_cnt records of the slot given by getUltimate_PC_Index.
            // That index is fetched again on every access, so it must stay the same for the whole
            // loop. With a total_cnt of zero nothing is swapped.
            for (int i = 0; ret && i < read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].total_cnt; i++)
            {
                // If the slot's macro flag differs from enableFlag, the loop stops on its first
                // pass and no record of that slot is swapped.
                if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].flag != Pro2AdvanceUI.Instance.enableFlag)
                {
                    break;
                }

                // Exchanges A with B and X with Y in key_map. The else-if chain makes one exchange
                // per value: for example, 0x2000 (A) becomes 0x1000 (B) and is not turned back in
                // the same pass. Any other mask is left as it is.
                if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map == KEY_A_MAP)
                {
                    read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map = KEY_B_MAP;
                }
                else if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map == KEY_B_MAP)
                {
                    read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map = KEY_A_MAP;
                }
                else if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map == KEY_X_MAP)
                {
                    read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map = KEY_Y_MAP;
                }
                else if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map == KEY_Y_MAP)
                {
                    read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map = KEY_X_MAP;
                }

                // Applies the same exchange to the first max_index entries of key_index. It
                // compares the 16-bit entries against the 32-bit masks and casts each replacement
                // back to ushort.
                for (int j = 0; j < read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].max_index; j++)
                {
                    if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] == KEY_A_MAP)
                    {
                        read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] = (ushort)KEY_B_MAP;
                    }
                    else if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] == KEY_B_MAP)
                    {
                        read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] = (ushort)KEY_A_MAP;
                    }
                    else if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] == KEY_X_MAP)
                    {
                        read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] = (ushort)KEY_Y_MAP;
                    }
                    else if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] == KEY_Y_MAP)
                    {
                        read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] = (ushort)KEY_X_MAP;
                    }
                }
            }

            if (ret)
            {
                // Snapshots the swapped record as this class's undo baseline, and also refreshes
                // Pro2Advance's undo copy from Pro2Advance's current record.
                read_info_record_t_undo = Tools.Tools.DeepCopyByXml<custom_config_record_t>(read_info_record_t);
                Pro2Advance.Instance.read_info_record_t_undo = Tools.Tools.DeepCopyByXml<Pro2Advance.custom_config_record_t>(Pro2Advance.Instance.read_info_record_t);
            }
            return ret;
        }

        public override bool writeAdvance(AdvanceCallbackDelegate callbackDelegate)
        {
            if (false == SHid.open_Hid())
                return false;

            ConfidentialData.ConfidentialData.EnableHidWirteRead();

            // Saves the UI-ordered record before the in-place swap. Restoring from it after the
            // write depends on this copy not sharing the macro arrays that the loop below
            // modifies.
            custom_config_record_t ui_record_t = Tools.Tools.DeepCopyByXml<custom_config_record_t>(read_info_record_t);

            // The swap is made in place on read_info_record_t. After the write the in-memory
            // record is restored to the order the UI showed.
            for (int i = 0; i < read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].total_cnt; i++)
            {
                // Same flag guard as in readAdvance: a slot whose macro flag differs from
                // enableFlag is written without any swap.
                if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].flag != Pro2AdvanceUI.Instance.enableFlag)
                {
                    break;
                }

                if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map == KEY_A_MAP)
                {
                    read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map = KEY_B_MAP;
                }
                else if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map == KEY_B_MAP)
                {
                    read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map = KEY_A_MAP;
                }
                else if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map == KEY_X_MAP)
                {
                    read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map = KEY_Y_MAP;
                }
                else if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map == KEY_Y_MAP)
                {
                    read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_map = KEY_X_MAP;
                }

                for (int j = 0; j < read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].max_index; j++)
                {
                    if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] == KEY_A_MAP)
                    {
                        read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] = (ushort)KEY_B_MAP;
                    }
                    else if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] == KEY_B_MAP)
                    {
                        read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] = (ushort)KEY_A_MAP;
                    }
                    else if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] == KEY_X_MAP)
                    {
                        read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] = (ushort)KEY_Y_MAP;
                    }
                    else if (read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] == KEY_Y_MAP)
                    {
                        read_info_record_t.macro_fun[Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index()].record[i].key_index[j] = (ushort)KEY_X_MAP;
                    }
                }
            }

            // Writes the swapped record, then restores the working record from ui_record_t whether
            // or not the write succeeded.
            bool ret = writeUltimate_PC(read_info_record_t);
            read_info_record_t = ui_record_t;

            // The disable call comes after the restore; the native write's result is returned
            // unchanged.
            ConfidentialData.ConfidentialData.unEnableHidWirteRead();

            return ret;
        }

    };
}
