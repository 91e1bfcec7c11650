/*
 * Connects one slot (0 to 2) of the controller record held by Ultimate2_4Advance with the static
 * UI holders for key mappings, rumble, sticks, triggers, macros, special features and file name.
 * readInfo_recordData pulls a slot's sections into those holders, and before it does, it resets to
 * defaults any section whose flag is not enableFlag. saveCurrentConfig writes the holder values
 * back into the slot. A second record, read_info_record_t_undo, is the baseline: my_isUndo and
 * my_isSync compare against it and my_setUndo restores from it. writeFlagEnable and
 * writeFlagunEnable set or zero the slot flag and six section flags, then recompute crc_value,
 * while clearConfig and clearConfigWith reset slots to defaults and disable them.
 */
using Advance.Advances;
using Advance.Data;
using Advance.Tools;
using System;
using System.Collections.Generic;

namespace Advance.AdvancesUI
{
    /// <summary>
    /// 高级设置Ultimate2_4界面有关函数
    /// </summary>
    internal class Ultimate2_4AdvanceUI : BasicAdvanceUIData
    {
        /// <summary>
        /// Value that enableFlagWithrecord writes into a slot's flag and section flags.
        /// readInfo_recordData treats any other value in a section flag as unset and resets that
        /// section to defaults before copying it to the UI.
        /// </summary>
        public uint enableFlag = 0x20200911;
        public uint notenableFlag = 0x20190000;
        public uint readenableFlagError = 0x0000000A;

        /// <summary>
        /// Selected slot, where 99 means none chosen yet. setFirstIndex fills it only while it is
        /// 99, so the first refresh takes cur_slot and later refreshes keep the current choice
        /// until resetFirstIndex restores 99.
        /// </summary>
        public UInt16 firstReadIndex = 99;

        /// <summary>
        /// Set by clearConfig. The next writeFlagEnable clears it and skips enabling, so the slots
        /// that were just cleared stay disabled for that write.
        /// </summary>
        public bool isClearConfig = false;
        /// <summary>
        /// True only while clearConfigWith runs. While it is set, saveCurrentConfig writes nothing,
        /// so UI holder values cannot be copied into a slot that is being reset.
        /// </summary>
        private bool isClearing = false;

        /// <summary>
        /// The private constructor leaves Instance as the only way to get an object.
        /// </summary>
        private Ultimate2_4AdvanceUI() { }
        private static Ultimate2_4AdvanceUI instance = null;
        private static readonly object padlock = new object();
        /// <summary>
        /// Creates the single instance on first use. The lock makes the null check and creation one
        /// step, so concurrent callers receive the same object.
        /// </summary>
        public static Ultimate2_4AdvanceUI Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new Ultimate2_4AdvanceUI();
                    }
                    return instance;
                }
            }
        }


        /// <summary>
        /// 准备刷新界面
        /// </summary>
        public override void PrepareRefreshUI()
        {
            // Takes effect only while firstReadIndex is still 99, so cur_slot from the device
            // picks the slot on the first refresh only.
            setFirstIndex(Ultimate2_4Advance.Instance.read_info_record_t.cur_slot);
            uint flag = Ultimate2_4Advance.Instance.read_info_record_t.flag[getUltimate2_4Index()];
            // Loading comes first, because it can put default values into unflagged sections. The
            // flags and crc_value are written afterwards, so the checksum is computed over those
            // defaults.
            readInfo_recordData();
            writeFlagEnable(getUltimate2_4Index());
        }

        /// <summary>
        /// 准备刷新界面1
        /// </summary>
        public void PrepareRefreshUI1()
        {
            // Same loading as PrepareRefreshUI, but the slot flags and crc_value are left
            // untouched.
            setFirstIndex(Ultimate2_4Advance.Instance.read_info_record_t.cur_slot);

            uint flag = Ultimate2_4Advance.Instance.read_info_record_t.flag[getUltimate2_4Index()];
            readInfo_recordData();
        }

        /// <summary>
        /// 做必要的准备
        /// </summary>
        public override void PrepareWriteConfig()
        {
            // Stores the UI values into the record, then marks the current slot enabled and
            // updates the CRC.
            saveCurrentConfig();
            // If clearConfig ran before this call, this step only clears isClearConfig and the
            // slot is not enabled.
            writeFlagEnable(getUltimate2_4Index());
        }

        /// <summary>
        /// 是否有修改
        /// </summary>
        /// <returns></returns>
        public override bool isUndo(UNDOType type)
        {
            return my_isUndo(type);
        }

        /// <summary>
        /// 设置撤销
        /// </summary>
        public override void setUndo(UNDOType type)
        {
            my_setUndo(type);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public override void saveConfig()
        {
            saveCurrentConfig();
        }

        /// <summary>
        /// 是否有修改
        /// </summary>
        /// <returns></returns>
        public override bool isSync()
        {
            // True means at least one of the three slots differs from the undo record.
            return my_isSync();
        }

        /// <summary>
        /// 获取Ultimate_2_4的选择档位
        /// </summary>
        public int getUltimate2_4Index()
        {
            // Values 0, 1 and 2 pass through, and anything else, including the 99 sentinel, maps
            // to slot 0. Example: cur_slot 5 stored by setFirstIndex gives slot 0 here.
            // firstReadIndex itself stays 5, so later setFirstIndex calls no longer change it.
            if(firstReadIndex < 3)
            {
                return firstReadIndex;
            }
            else
            {
                return 0;//默认值回到0
            }
        }

        /// <summary>
        /// 重置选择档位到默认值
        /// </summary>
        public void resetFirstIndex()
        {
            // Re-arms setFirstIndex, so the next PrepareRefreshUI or PrepareRefreshUI1 takes
            // cur_slot again.
            firstReadIndex = 99;
        }

        /// <summary>
        /// 设置索引
        /// </summary>
        /// <param name="index"></param>
        private void setFirstIndex(int index)
        {
            if (firstReadIndex == 99)
            {
                // The cast to ushort wraps negative input, so -1 becomes 65535, which
                // getUltimate2_4Index then reads as slot 0.
                this.firstReadIndex = (ushort)index;
            }
        }

        /// <summary>
        /// 设置Ultimate_2_4的选择档位
        /// </summary>
        /// <param name="index"></param>
        public void setUltimate2_4Index(int index)
        {
            // Overrides the slot unconditionally, unlike setFirstIndex. The same cast applies, and
            // values of 3 or more read back as slot 0.
            firstReadIndex = (ushort)index;
        }

        /// <summary>
        /// 读从USB拿到的信息
        /// </summary>
        public void readInfo_recordData()
        {
            // Each section below follows one pattern. A flag other than enableFlag resets that
            // section to defaults in both the live and undo records, and then the live values are
            // copied into the static UI holders.
            uint mflag = Ultimate2_4Advance.Instance.read_info_record_t.map_key[getUltimate2_4Index()].flag;
            if (mflag != enableFlag)
            {
                clearMapping(getUltimate2_4Index());
            }
            uint[] my_Keymappings = Ultimate2_4Advance.Instance.read_info_record_t.map_key[getUltimate2_4Index()].mode.key;
            // swtichData converts the raw key array, and the UI holder receives the result of
            // DeepCopyByXml rather than skm itself.
            List<S_KeyMapping> skm = swtichData(my_Keymappings);
            // The mapping holder is always switched to OnlyOneMode when a slot is loaded.
            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.OnlyOneMode;
            S_KeyMappings.Instance.Keymappings = Tools.Tools.DeepCopyByXml<List<S_KeyMapping>>(skm);

            //Shake data
            uint sflag = Ultimate2_4Advance.Instance.read_info_record_t.rumble[getUltimate2_4Index()].flag;
            if (sflag != enableFlag)
            {
                clearRumble(getUltimate2_4Index());
            }
            float left_sh = Ultimate2_4Advance.Instance.read_info_record_t.rumble[getUltimate2_4Index()].zoom_out[0];
            // skakeLvWithFloat turns each stored zoom_out scale into a UI level, and
            // saveCurrentConfig turns levels back with skakeFloatWithLv. After a reset, both
            // scales are 1.0f.
            int left_level = skakeLvWithFloat(left_sh);
            S_SHAKE.Left_lv_value = left_level;
            float right_sh = Ultimate2_4Advance.Instance.read_info_record_t.rumble[getUltimate2_4Index()].zoom_out[1];
            int right_level = skakeLvWithFloat(right_sh);
            S_SHAKE.Right_lv_value = right_level;
            //Sticks data
            uint stflag = Ultimate2_4Advance.Instance.read_info_record_t.joystick[getUltimate2_4Index()].flag;
            if (stflag != enableFlag)
            {
                clearSticks(getUltimate2_4Index());
            }
            // range[0] feeds the left stick holder fields and range[1] the right ones. Triggers
            // below use the same index order.
            byte Left_start = Ultimate2_4Advance.Instance.read_info_record_t.joystick[getUltimate2_4Index()].range[0].start_value;
            byte Left_end = Ultimate2_4Advance.Instance.read_info_record_t.joystick[getUltimate2_4Index()].range[0].end_value;
            byte Right_start = Ultimate2_4Advance.Instance.read_info_record_t.joystick[getUltimate2_4Index()].range[1].start_value;
            byte Right_end = Ultimate2_4Advance.Instance.read_info_record_t.joystick[getUltimate2_4Index()].range[1].end_value;
            S_STICKS.LeftStart_value = Left_start;
            S_STICKS.LeftEnd_value = Left_end;
            S_STICKS.RightStart_value = Right_start;
            S_STICKS.RightEnd_value = Right_end;
            //Trigger data
            uint tgflag = Ultimate2_4Advance.Instance.read_info_record_t.trigger[getUltimate2_4Index()].flag;
            if (tgflag != enableFlag)
            {
                clearTriger(getUltimate2_4Index());
            }
            byte Left_start_tg = Ultimate2_4Advance.Instance.read_info_record_t.trigger[getUltimate2_4Index()].range[0].start_value;
            byte Left_end_tg = Ultimate2_4Advance.Instance.read_info_record_t.trigger[getUltimate2_4Index()].range[0].end_value;
            byte Right_start_tg = Ultimate2_4Advance.Instance.read_info_record_t.trigger[getUltimate2_4Index()].range[1].start_value;
            byte Right_end_tg = Ultimate2_4Advance.Instance.read_info_record_t.trigger[getUltimate2_4Index()].range[1].end_value;
            S_TRIGGER.LeftStart_value = Left_start_tg;
            S_TRIGGER.LeftEnd_value = Left_end_tg;
            S_TRIGGER.RightStart_value = Right_start_tg;
            S_TRIGGER.RightEnd_value = Right_end_tg;
            //Macro data
            uint defflag = Ultimate2_4Advance.Instance.read_info_record_t.macro_fun[getUltimate2_4Index()].flag;
            if (defflag != enableFlag)
            {
                clearMacro(getUltimate2_4Index());
            }
            // At most four records are read. If total_cnt is above 4, S_Define.DefineDatas keeps
            // its previous contents. If total_cnt is 0, for example right after clearMacro, the
            // holder becomes an empty list.
            if (Ultimate2_4Advance.Instance.read_info_record_t.macro_fun[getUltimate2_4Index()].total_cnt <= 4)
            {

                List<S_DefineData> defineDatas = new List<S_DefineData>();
                for (int i = 0; i < Ultimate2_4Advance.Instance.read_info_record_t.macro_fun[getUltimate2_4Index()].total_cnt; i++)
                {
                    S_DefineData defData = switchdefineData_Pro2(Ultimate2_4Advance.Instance.read_info_record_t.macro_fun[getUltimate2_4Index()].record[i]);
                    defineDatas.Add(defData);
                }
                S_Define.DefineDatas = defineDatas;
            }

            //读取自定义特色功能
            uint ifflag = Ultimate2_4Advance.Instance.read_info_record_t.special_feature[getUltimate2_4Index()].flag;
            if (ifflag != enableFlag)
            {
                clearfeature(getUltimate2_4Index());
            }
            // switchSpecial_feature splits the featrue bits into the UI. file_name has no flag of
            // its own, so its bytes are copied as stored, without any reset check.
            switchSpecial_feature(Ultimate2_4Advance.Instance.read_info_record_t.special_feature[getUltimate2_4Index()].featrue);
            S_AdvanceName.file_name = Ultimate2_4Advance.Instance.read_info_record_t.file_name[getUltimate2_4Index()].name;
        }

        /// <summary>
        /// 清除映射
        /// </summary>
        /// <param name="index"></param>
        private void clearMapping(int index)
        {
            // Default layout has 20 entries, with the last two set to KEY_NULL_MAP.
            var config = Ultimate2_4Advance.Instance.read_info_record_t;
            config.map_key[index].mode.key = new uint[]
            {
                KEY_A_MAP,KEY_B_MAP,KEY_X_MAP,KEY_Y_MAP,
                KEY_L1_MAP,KEY_R1_MAP,KEY_L2_MAP,KEY_R2_MAP, KEY_L3_MAP,KEY_R3_MAP,
                KEY_SELECT_MAP,KEY_START_MAP,KEY_MENU_MAP,
                KEY_HOME_MAP,DIR_UP_MAP,DIR_DOWN_MAP,
                DIR_LEFT_MAP,DIR_RIGHT_MAP,KEY_NULL_MAP,KEY_NULL_MAP
            };
            // The default is written back before the gamepad_mode check. Modes 0 and 1 then assign
            // their own 20-entry layout, and mode 0 puts KEY_SCREENSHOT_MAP where the other
            // layouts have KEY_MENU_MAP. Any other mode keeps the default.
            Ultimate2_4Advance.Instance.read_info_record_t = config;

            //兼容逻辑做完
            if (config.gamepad_mode == 0)
            {
                config.map_key[index].mode.key = new uint[]
                {
                    KEY_A_MAP,KEY_B_MAP,KEY_X_MAP,KEY_Y_MAP,
                    KEY_L1_MAP,KEY_R1_MAP,KEY_L2_MAP,KEY_R2_MAP, KEY_L3_MAP,KEY_R3_MAP,
                    KEY_SELECT_MAP,KEY_START_MAP,KEY_SCREENSHOT_MAP,
                    KEY_HOME_MAP,DIR_UP_MAP,DIR_DOWN_MAP,
                    DIR_LEFT_MAP,DIR_RIGHT_MAP,KEY_NULL_MAP,KEY_NULL_MAP
                };
            }
            if (config.gamepad_mode == 1)
            {
                config.map_key[index].mode.key = new uint[]
                {
                   KEY_A_MAP,KEY_B_MAP,KEY_X_MAP,KEY_Y_MAP,
                    KEY_L1_MAP,KEY_R1_MAP,KEY_L2_MAP,KEY_R2_MAP, KEY_L3_MAP,KEY_R3_MAP,
                    KEY_SELECT_MAP,KEY_START_MAP,KEY_MENU_MAP,
                    KEY_HOME_MAP,DIR_UP_MAP,DIR_DOWN_MAP,
                    DIR_LEFT_MAP,DIR_RIGHT_MAP,KEY_NULL_MAP,KEY_NULL_MAP
                };
            }
            // The undo key list is taken from the key array read back from the live record, so the
            // live and undo lists start from the same values after a reset.
            uint[] my_Keymappings = Ultimate2_4Advance.Instance.read_info_record_t.map_key[index].mode.key;
            Ultimate2_4Advance.Instance.read_info_record_t_undo.map_key[index].mode.key = Tools.Tools.DeepCopyByXml<uint[]>(my_Keymappings); ;
        }

        /// <summary>
        /// 清除震动
        /// </summary>
        /// <param name="index"></param>
        private void clearRumble(int index)
        {
            var config = Ultimate2_4Advance.Instance.read_info_record_t;
            // Both motor scales reset to 1.0f. The undo record gets the same values, so a reset
            // section reports no rumble change.
            config.rumble[index].zoom_out[0] = 1.0f;
            config.rumble[index].zoom_out[1] = 1.0f;
            Ultimate2_4Advance.Instance.read_info_record_t = config;

            //undo也做同步处理
            var configUndo = Ultimate2_4Advance.Instance.read_info_record_t_undo;
            configUndo.rumble[index].zoom_out[0] = 1.0f;
            configUndo.rumble[index].zoom_out[1] = 1.0f;
            Ultimate2_4Advance.Instance.read_info_record_t_undo = configUndo;
        }

        /// <summary>
        /// 清除摇杆
        /// </summary>
        /// <param name="index"></param>
        private void clearSticks(int index)
        {
            var config = Ultimate2_4Advance.Instance.read_info_record_t;
            // Each stick resets to the range 0x00 to 0x80. The undo record receives identical
            // values, so the reset is not counted as an edit.
            config.joystick[index].range[0].start_value = 0x00;
            config.joystick[index].range[0].end_value = 0x80;
            config.joystick[index].range[1].start_value = 0x00;
            config.joystick[index].range[1].end_value = 0x80;
            Ultimate2_4Advance.Instance.read_info_record_t = config;

            //undo也做同步处理
            var configUndo = Ultimate2_4Advance.Instance.read_info_record_t_undo;
            configUndo.joystick[index].range[0].start_value = 0x00;
            configUndo.joystick[index].range[0].end_value = 0x80;
            configUndo.joystick[index].range[1].start_value = 0x00;
            configUndo.joystick[index].range[1].end_value = 0x80;
            Ultimate2_4Advance.Instance.read_info_record_t_undo = configUndo;
        }

        /// <summary>
        /// 清除扳机
        /// </summary>
        private void clearTriger(int index)
        {
            var config = Ultimate2_4Advance.Instance.read_info_record_t;
            config.trigger[index].range[0].start_value = 0x00;
            // Triggers reset to the full 0x00 to 0xFF range in both records.
            config.trigger[index].range[0].end_value = 0xFF;
            config.trigger[index].range[1].start_value = 0x00;
            config.trigger[index].range[1].end_value = 0xFF;

            //undo也做同步处理
            var configUndo = Ultimate2_4Advance.Instance.read_info_record_t_undo;
            configUndo.trigger[index].range[0].start_value = 0x00;
            configUndo.trigger[index].range[0].end_value = 0xFF;
            configUndo.trigger[index].range[1].start_value = 0x00;
            configUndo.trigger[index].range[1].end_value = 0xFF;

            // When Hid.VIDPID.isSupportSwitchTrigger() returns true, both start values become 77
            // in the live and undo records. Both records are stored back only after this branch,
            // so the override is included.
            if (Hid.VIDPID.isSupportSwitchTrigger())
            {
                config.trigger[index].range[0].start_value = 77;
                config.trigger[index].range[1].start_value = 77;
                configUndo.trigger[index].range[0].start_value = 77;
                configUndo.trigger[index].range[1].start_value = 77;
            }
            Ultimate2_4Advance.Instance.read_info_record_t = config;
            Ultimate2_4Advance.Instance.read_info_record_t_undo = configUndo;
        }

        /// <summary>
        /// 清除宏
        /// </summary>
        private void clearMacro(int index)
        {
            var config = Ultimate2_4Advance.Instance.read_info_record_t;
            // total_cnt becomes 0, and all four records are replaced by fresh ones, each with
            // 18-entry digtal_joy, key_index and interval_time_index arrays.
            config.macro_fun[index].total_cnt = 0x00;
            for (int i = 0; i < 4; i++)
            {
                config.macro_fun[index].record[i] = new macro_key_record_t_Pro2();//重刷flag
                config.macro_fun[index].record[i].digtal_joy = new byte[18];
                config.macro_fun[index].record[i].key_index = new ushort[18];
                config.macro_fun[index].record[i].interval_time_index = new ushort[18];
            }
            Ultimate2_4Advance.Instance.read_info_record_t = config;

            //undo也做同步处理
            var configUndo = Ultimate2_4Advance.Instance.read_info_record_t_undo;
            configUndo.macro_fun[index].total_cnt = 0x00;
            for (int i = 0; i < 4; i++)
            {
                configUndo.macro_fun[index].record[i] = new macro_key_record_t_Pro2();//重刷flag
                configUndo.macro_fun[index].record[i].digtal_joy = new byte[18];
                configUndo.macro_fun[index].record[i].key_index = new ushort[18];
                configUndo.macro_fun[index].record[i].interval_time_index = new ushort[18];
            }
            Ultimate2_4Advance.Instance.read_info_record_t_undo = configUndo;
            // Also empties the UI macro list, so it shows no macros before readInfo_recordData
            // rebuilds it from total_cnt.
            S_Define.DefineDatas.Clear();
        }

        /// <summary>
        /// 清除自定义按键
        /// </summary>
        private void clearfeature(int index)
        {
            var config = Ultimate2_4Advance.Instance.read_info_record_t;
            // Zeroing featrue clears every feature bit, including those that my_isUndo checks with
            // the masks 5407, 128 and 2048.
            config.special_feature[index].featrue = 0x00;
            Ultimate2_4Advance.Instance.read_info_record_t = config;

            //undo也做同步处理
            var configUndo = Ultimate2_4Advance.Instance.read_info_record_t_undo;
            configUndo.special_feature[index].featrue = 0x00;
            Ultimate2_4Advance.Instance.read_info_record_t_undo = configUndo;
        }

        private void clearName(int index)
        {
            // Only the live name is reset, and the undo name keeps its bytes. my_isSync therefore
            // compares the new name with the previous one and reports the slot as changed if they
            // differ.
            Ultimate2_4Advance.Instance.read_info_record_t.file_name[index].name = S_AdvanceName.file_name_Empty;
        }

        /// <summary>
        /// 保存最终配置
        /// </summary>
        public void saveCurrentConfig()
        {
            // Does nothing while clearConfigWith is resetting a slot.
            if (!isClearing)
            {
                var config = Ultimate2_4Advance.Instance.read_info_record_t;
                // If the slot's key array is null, the method returns before writing anything to
                // the record.
                if (config.map_key[getUltimate2_4Index()].mode.key == null) return;

                //mapping data
                config.map_key[getUltimate2_4Index()].mode.key = Tools.Tools.DeepCopyByXml<uint[]>(readkey_map(S_KeyMappings.Instance.Keymappings));

                //Shake data
                config.rumble[getUltimate2_4Index()].zoom_out[0] = skakeFloatWithLv(S_SHAKE.Left_lv_value);
                config.rumble[getUltimate2_4Index()].zoom_out[1] = skakeFloatWithLv(S_SHAKE.Right_lv_value);
                //Sticks data
                config.joystick[getUltimate2_4Index()].range[0].start_value = (byte)S_STICKS.LeftStart_value;
                config.joystick[getUltimate2_4Index()].range[0].end_value = (byte)S_STICKS.LeftEnd_value;
                config.joystick[getUltimate2_4Index()].range[1].start_value = (byte)S_STICKS.RightStart_value;
                config.joystick[getUltimate2_4Index()].range[1].end_value = (byte)S_STICKS.RightEnd_value;
                //Trigger data
                config.trigger[getUltimate2_4Index()].range[0].start_value = (byte)S_TRIGGER.LeftStart_value;
                config.trigger[getUltimate2_4Index()].range[0].end_value = (byte)S_TRIGGER.LeftEnd_value;
                config.trigger[getUltimate2_4Index()].range[1].start_value = (byte)S_TRIGGER.RightStart_value;
                config.trigger[getUltimate2_4Index()].range[1].end_value = (byte)S_TRIGGER.RightEnd_value;
                //宏定义
                macro_key_record_t_Pro2[] macro_key_Pro2Array = Handle_Macros_Pro2();
                config.macro_fun[getUltimate2_4Index()].record = Tools.Tools.DeepCopyByXml<macro_key_record_t_Pro2[]>(macro_key_Pro2Array);
                // total_cnt comes from the UI list count cast to byte, not from the length of the
                // array that Handle_Macros_Pro2 returns.
                config.macro_fun[getUltimate2_4Index()].total_cnt = (byte)S_Define.DefineDatas.Count;
                //自定义按键
                config.special_feature[getUltimate2_4Index()].featrue = HandleSpecial_feature();

                config.file_name[getUltimate2_4Index()].name = Tools.Tools.DeepCopyByXml<byte[]>(S_AdvanceName.file_name);
                // All sections are gathered in config and stored back in a single assignment at
                // the end.
                Ultimate2_4Advance.Instance.read_info_record_t = config;
            }
        }

        /// <summary>
        /// 是否修改过
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool my_isUndo(UNDOType type)
        {
            // Compares one section of the selected slot between the live and undo records. True
            // means that section was changed.
            var config = Ultimate2_4Advance.Instance.read_info_record_t;
            var configUndo = Ultimate2_4Advance.Instance.read_info_record_t_undo;
            if (type == UNDOType.UNDOTypeMappings)
            {
                if (type == UNDOType.UNDOTypeMappings)
                {
                    // Reads 20 entries from both key arrays, so each must hold at least 20.
                    for (int i = 0; i < 20; i++)
                    {
                        if (config.map_key[getUltimate2_4Index()].mode.key[i] != configUndo.map_key[getUltimate2_4Index()].mode.key[i])
                        {
                            return true;
                        }
                    }
                }

            }
            if (type == UNDOType.UNDOTypeSticks)
            {
                if (config.joystick[getUltimate2_4Index()].range[0].start_value != configUndo.joystick[getUltimate2_4Index()].range[0].start_value)
                {
                    return true;
                }
                if (config.joystick[getUltimate2_4Index()].range[0].end_value != configUndo.joystick[getUltimate2_4Index()].range[0].end_value)
                {
                    return true;
                }
                if (config.joystick[getUltimate2_4Index()].range[1].start_value != configUndo.joystick[getUltimate2_4Index()].range[1].start_value)
                {
                    return true;
                }
                if (config.joystick[getUltimate2_4Index()].range[1].end_value != configUndo.joystick[getUltimate2_4Index()].range[1].end_value)
                {
                    return true;
                }
                // The sticks group also owns the featrue bits under mask 5407, so a featrue
                // difference counts only inside those bits. Example: live 2048 and undo 0 differ,
                // but both mask to 0, so no sticks change is reported.
                if (config.special_feature[getUltimate2_4Index()].featrue != configUndo.special_feature[getUltimate2_4Index()].featrue)
                {
                    uint featrue1 = (config.special_feature[getUltimate2_4Index()].featrue) & 5407u;
                    uint featrue2 = (configUndo.special_feature[getUltimate2_4Index()].featrue) & 5407u;
                    if (featrue1 != featrue2)
                    {
                        return true;
                    }
                }
            }
            if (type == UNDOType.UNDOTypeTrigger)
            {
                if (config.trigger[getUltimate2_4Index()].range[0].start_value != configUndo.trigger[getUltimate2_4Index()].range[0].start_value)
                {
                    return true;
                }
                if (config.trigger[getUltimate2_4Index()].range[0].end_value != configUndo.trigger[getUltimate2_4Index()].range[0].end_value)
                {
                    return true;
                }
                if (config.trigger[getUltimate2_4Index()].range[1].start_value != configUndo.trigger[getUltimate2_4Index()].range[1].start_value)
                {
                    return true;
                }
                if (config.trigger[getUltimate2_4Index()].range[1].end_value != configUndo.trigger[getUltimate2_4Index()].range[1].end_value)
                {
                    return true;
                }
                if (config.special_feature[getUltimate2_4Index()].featrue != configUndo.special_feature[getUltimate2_4Index()].featrue)
                {
                    // The trigger group owns only the bit under mask 128.
                    uint featrue1 = (config.special_feature[getUltimate2_4Index()].featrue) & 128u;
                    uint featrue2 = (configUndo.special_feature[getUltimate2_4Index()].featrue) & 128u;
                    if (featrue1 != featrue2)
                    {
                        return true;
                    }
                }
            }
            if (type == UNDOType.UNDOTypeShake)
            {
                if (config.rumble[getUltimate2_4Index()].zoom_out[0] != configUndo.rumble[getUltimate2_4Index()].zoom_out[0])
                {
                    return true;
                }
                if (config.rumble[getUltimate2_4Index()].zoom_out[1] != configUndo.rumble[getUltimate2_4Index()].zoom_out[1])
                {
                    return true;
                }
                if (config.special_feature[getUltimate2_4Index()].featrue != configUndo.special_feature[getUltimate2_4Index()].featrue)
                {
                    // The shake group owns the bit under mask 2048. The masks 5407, 128 and 2048
                    // share no bits, so each featrue bit belongs to at most one group.
                    uint featrue1 = (config.special_feature[getUltimate2_4Index()].featrue) & 2048u;
                    uint featrue2 = (configUndo.special_feature[getUltimate2_4Index()].featrue) & 2048u;
                    if (featrue1 != featrue2)
                    {
                        return true;
                    }
                }
            }
            if (type == UNDOType.UNDOTypeDefine)
            {
                var macro_fun = config.macro_fun[getUltimate2_4Index()];
                var macro_fun_undo = configUndo.macro_fun[getUltimate2_4Index()];
                for (int i = 0; i < macro_fun.record.Length; i++)
                {
                    var info = macro_fun.record[i];
                    var info_undo = macro_fun_undo.record[i];

                    // The first record whose undo max_index is 255 ends the whole check with
                    // false. Records after it are not compared.
                    if (info_undo.max_index == 255)
                    {//表示格子为空
                        return false;
                    }
                    if (info.max_index != info_undo.max_index)
                    {
                        return true;
                    }
                    if (info.key_map != info_undo.key_map)
                    {
                        return true;
                    }
                    // Lengths are checked before the element loops. interval_time_index is indexed
                    // with key_index's length.
                    if (info.key_index.Length != info_undo.key_index.Length)
                    {
                        return true;
                    }
                    if (info.digtal_joy.Length != info_undo.digtal_joy.Length)
                    {
                        return true;
                    }
                    for (int j = 0; j < info.digtal_joy.Length; j++)
                    {
                        if (info.digtal_joy[j] != info_undo.digtal_joy[j])
                        {
                            return true;
                        }
                    }
                    for (int j = 0; j < info.key_index.Length; j++)
                    {
                        if (info.key_index[j] != info_undo.key_index[j])
                        {
                            return true;
                        }
                        //间隔为0时不用判断键位
                        if (info_undo.interval_time_index[j] != 0)
                        {
                            // An interval difference counts only where the undo interval is
                            // non-zero. Example: undo 0 with live 5 is not a change, but undo 3
                            // with live 5 is.
                            if (info.interval_time_index[j] != info_undo.interval_time_index[j])
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 设置撤销
        /// </summary>
        /// <param name="type"></param>
        public void my_setUndo(UNDOType type)
        {
            // Reverts one section of the selected slot to the undo record, then reloads the UI
            // holders through readInfo_recordData.
            var config = Ultimate2_4Advance.Instance.read_info_record_t;
            var configUndo = Ultimate2_4Advance.Instance.read_info_record_t_undo;
            if (type == UNDOType.UNDOTypeMappings)
            {
                config.map_key[getUltimate2_4Index()].mode.key = Tools.Tools.DeepCopyByXml<uint[]>(configUndo.map_key[getUltimate2_4Index()].mode.key);


            }
            if (type == UNDOType.UNDOTypeSticks)
            {
                config.joystick[getUltimate2_4Index()].range[0] = Tools.Tools.DeepCopyByXml<action_range_t>(configUndo.joystick[getUltimate2_4Index()].range[0]);
                config.joystick[getUltimate2_4Index()].range[1] = Tools.Tools.DeepCopyByXml<action_range_t>(configUndo.joystick[getUltimate2_4Index()].range[1]);
                // Only the sticks bits (mask 5407) are taken from undo, and every other bit keeps
                // its live value. Example: live 2176 and undo 0 give 2176 & ~5407 = 2176, OR 0 =
                // 2176, so the trigger and shake bits survive.
                uint featrue = config.special_feature[getUltimate2_4Index()].featrue & ~5407u;
                featrue = featrue | (configUndo.special_feature[getUltimate2_4Index()].featrue & 5407u);
                config.special_feature[getUltimate2_4Index()].featrue = Tools.Tools.DeepCopyByXml<uint>(featrue);
            }
            if (type == UNDOType.UNDOTypeTrigger)
            {
                config.trigger[getUltimate2_4Index()].range[0] = Tools.Tools.DeepCopyByXml<action_range_t>(configUndo.trigger[getUltimate2_4Index()].range[0]);
                config.trigger[getUltimate2_4Index()].range[1] = Tools.Tools.DeepCopyByXml<action_range_t>(configUndo.trigger[getUltimate2_4Index()].range[1]);
                // Example: live 2176 and undo 0 give 2176 & ~128 = 2048, OR (0 & 128) = 2048. Only
                // the trigger bit reverts, and the 2048 shake bit stays.
                uint featrue = config.special_feature[getUltimate2_4Index()].featrue & ~128u;
                featrue = featrue | (configUndo.special_feature[getUltimate2_4Index()].featrue & 128u);
                config.special_feature[getUltimate2_4Index()].featrue = Tools.Tools.DeepCopyByXml<uint>(featrue);
            }
            if (type == UNDOType.UNDOTypeShake)
            {
                // The whole zoom_out array is replaced, and then only the bit under mask 2048 is
                // merged from undo.
                config.rumble[getUltimate2_4Index()].zoom_out = Tools.Tools.DeepCopyByXml<float[]>(configUndo.rumble[getUltimate2_4Index()].zoom_out);
                uint featrue = config.special_feature[getUltimate2_4Index()].featrue & ~2048u;
                featrue = featrue | (configUndo.special_feature[getUltimate2_4Index()].featrue & 2048u);
                config.special_feature[getUltimate2_4Index()].featrue = Tools.Tools.DeepCopyByXml<uint>(featrue);
            }
            if (type == UNDOType.UNDOTypeDefine)
            {
                // Replaces the entire macro_fun entry, including its flag and total_cnt, with no
                // featrue merge.
                config.macro_fun[getUltimate2_4Index()] = Tools.Tools.DeepCopyByXml<macro_fun_record_t_Pro2>(configUndo.macro_fun[getUltimate2_4Index()]);
            }

            Ultimate2_4Advance.Instance.read_info_record_t = config;
            // readInfo_recordData checks section flags again, so a restored section whose flag is
            // not enableFlag is reset to defaults during this reload.
            readInfo_recordData();
        }

        /// <summary>
        /// 指定设备是否与本地数据同步
        /// </summary>
        /// <param name="index">设备</param>
        /// <returns></returns>
        private bool my_isSync(int index)
        {
            // Compares every section of one slot in a fixed order: keys, sticks, triggers, rumble,
            // macros, featrue and then name. It returns true at the first difference.
            var config = Ultimate2_4Advance.Instance.read_info_record_t;
            var configUndo = Ultimate2_4Advance.Instance.read_info_record_t_undo;

            // A key array of exactly 18 entries makes the slot report false at once, before any
            // other section is compared.
            if (config.map_key[index].mode.key.Length == 18)
            {
                return false;
            }
            for (int i = 0; i < 20; i++)
            {
                if (config.map_key[index].mode.key[i] != configUndo.map_key[index].mode.key[i])
                {
                    return true;
                }
            }
            if (config.joystick[index].range[0].start_value != configUndo.joystick[index].range[0].start_value)
            {
                return true;
            }
            else if (config.joystick[index].range[0].end_value != configUndo.joystick[index].range[0].end_value)
            {
                return true;
            }
            else if (config.joystick[index].range[1].start_value != configUndo.joystick[index].range[1].start_value)
            {
                return true;
            }
            else if (config.joystick[index].range[1].end_value != configUndo.joystick[index].range[1].end_value)
            {
                return true;
            }

            else if (config.trigger[index].range[0].start_value != configUndo.trigger[index].range[0].start_value)
            {
                return true;
            }
            else if (config.trigger[index].range[0].end_value != configUndo.trigger[index].range[0].end_value)
            {
                return true;
            }
            else if (config.trigger[index].range[1].start_value != configUndo.trigger[index].range[1].start_value)
            {
                return true;
            }
            else if (config.trigger[index].range[1].end_value != configUndo.trigger[index].range[1].end_value)
            {
                return true;
            }
            else
            {
                // A NaN first rumble value skips both rumble comparisons. NaN never equals
                // anything, so otherwise it would always count as a change.
                if (!Single.IsNaN(config.rumble[index].zoom_out[0]))
                {
                    if (config.rumble[index].zoom_out[0] != configUndo.rumble[index].zoom_out[0])
                    {
                        return true;
                    }
                    if (config.rumble[index].zoom_out[1] != configUndo.rumble[index].zoom_out[1])
                    {
                        return true;
                    }
                }
                // total_cnt is compared first, and the records are walked only when the counts
                // match.
                if (config.macro_fun[index].total_cnt != configUndo.macro_fun[index].total_cnt)
                {
                    return true;
                }
                else
                {
                    for (int i = 0; i < config.macro_fun[index].record.Length; i++)
                    {
                        var info = config.macro_fun[index].record[i];
                        var info_undo = configUndo.macro_fun[index].record[i];

                        // An empty undo macro slot ends the macro scan. The special feature and
                        // name checks below still run.
                        if (info_undo.max_index == 255)
                        {//表示格子为空
                            break;
                        }
                        if (info.max_index != info_undo.max_index)
                        {
                            return true;
                        }
                        if (info.key_map != info_undo.key_map)
                        {
                            return true;
                        }
                        if (info.key_index.Length != info_undo.key_index.Length)
                        {
                            return true;
                        }
                        if (info.digtal_joy.Length != info_undo.digtal_joy.Length)
                        {
                            return true;
                        }
                        for (int k = 0; k < info.digtal_joy.Length; k++)
                        {
                            if (info.digtal_joy[k] != info_undo.digtal_joy[k])
                            {
                                return true;
                            }
                        }
                        for (int k = 0; k < info.key_index.Length; k++)
                        {
                            if (info.key_index[k] != info_undo.key_index[k])
                            {
                                return true;
                            }
                            //间隔为0时不用判断键位
                            if (info_undo.interval_time_index[k] != 0)
                            {
                                if (info.interval_time_index[k] != info_undo.interval_time_index[k])
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                // Unlike my_isUndo, this compares the whole featrue value without masks.
                if (config.special_feature[index].featrue != configUndo.special_feature[index].featrue)
                {
                    return true;
                }
                else
                {
                    // Compares 32 name bytes, so both name arrays must hold at least 32.
                    for (int i = 0; i < 32; i++)
                    {
                        if (config.file_name[index].name[i] != configUndo.file_name[index].name[i])
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// 指定设备是否与本地数据同步
        /// </summary>
        /// <returns></returns>
        private bool my_isSync()
        {
            // Checks slots 0, 1 and 2 in order and stops at the first one that differs.
            bool isChanged = my_isSync(0);
            if (isChanged) return isChanged;

            isChanged = my_isSync(1);
            if (isChanged) return isChanged;

            isChanged = my_isSync(2);
            return isChanged;
        }

        /// <summary>
        /// 是否有需要定义的数据
        /// </summary>
        /// <returns></returns>
        public bool my_isdefine()
        {
            // Always returns false.
            return false;
        }


        /// <summary>
        /// 启用
        /// </summary>
        private void enableFlagWithrecord(int index)
        {
            // Sets the slot flag and the six section flags. file_name has no flag, so it is not
            // touched here.
            Ultimate2_4Advance.Instance.read_info_record_t.flag[index] = enableFlag;
            Ultimate2_4Advance.Instance.read_info_record_t.map_key[index].flag = enableFlag;
            Ultimate2_4Advance.Instance.read_info_record_t.joystick[index].flag = enableFlag;
            Ultimate2_4Advance.Instance.read_info_record_t.trigger[index].flag = enableFlag;
            Ultimate2_4Advance.Instance.read_info_record_t.rumble[index].flag = enableFlag;
            Ultimate2_4Advance.Instance.read_info_record_t.macro_fun[index].flag = enableFlag;
            Ultimate2_4Advance.Instance.read_info_record_t.special_feature[index].flag = enableFlag;
        }

        /// <summary>
        /// 启动写入
        /// </summary>
        public void writeFlagEnable(int index)
        {
            // Works as a one-shot. Right after clearConfig, the first call only resets
            // isClearConfig, so the cleared slots keep zero flags and the checksum from
            // writeFlagunEnable.
            if (isClearConfig)
            {
                isClearConfig = false;
            }
            else
            {//进入写入模式
                enableFlagWithrecord(index);
                //校验
                Ultimate2_4Advance.Instance.read_info_record_t.crc_value = Ultimate2_4Advance.ANSI_CRC_16_Ultimate2_4(Ultimate2_4Advance.Instance.read_info_record_t);
            }
        }

        /// <summary>
        /// 关闭写入
        /// </summary>
        public void writeFlagunEnable(int index)
        {
            // Zeroing every flag means the next readInfo_recordData resets each section of this
            // slot to defaults.
            Ultimate2_4Advance.Instance.read_info_record_t.flag[index] = 0x00000000;
            Ultimate2_4Advance.Instance.read_info_record_t.map_key[index].flag = 0x00000000;
            Ultimate2_4Advance.Instance.read_info_record_t.joystick[index].flag = 0x00000000;
            Ultimate2_4Advance.Instance.read_info_record_t.trigger[index].flag = 0x00000000;
            Ultimate2_4Advance.Instance.read_info_record_t.rumble[index].flag = 0x00000000;
            Ultimate2_4Advance.Instance.read_info_record_t.macro_fun[index].flag = 0x00000000;
            Ultimate2_4Advance.Instance.read_info_record_t.special_feature[index].flag = 0x00000000;

            //校验
            Ultimate2_4Advance.Instance.read_info_record_t.crc_value = Ultimate2_4Advance.ANSI_CRC_16_Ultimate2_4(Ultimate2_4Advance.Instance.read_info_record_t);
        }
        /// <summary>
        /// Resets all three slots in the live and undo records (the name in the live record only),
        /// zeros their flags and sets isClearConfig. Unlike clearConfigWith, it does not set
        /// isClearing.
        /// </summary>
        public void clearConfig()
        {
            for (int i = 0; i < 3; i++)
            {
                clearMapping(i);
                clearSticks(i);
                clearTriger(i);
                clearRumble(i);
                clearMacro(i);
                clearfeature(i);
                clearName(i);
                // writeFlagunEnable runs last for each slot, so its CRC covers all the reset
                // values.
                writeFlagunEnable(i);
            }
            isClearConfig = true;
        }

        /// <summary>
        /// Resets one slot like clearConfig but leaves isClearConfig false, so the next
        /// writeFlagEnable enables the slot again.
        /// </summary>
        public void clearConfigWith(int index)
        {
            // Returns without change for a negative index or one above 2.
            if (index < 0 || index > 2) return;


            // isClearing is held for the whole reset and cleared afterwards, so saveCurrentConfig
            // becomes usable again.
            isClearing = true;
            {
                clearMapping(index);
                clearSticks(index);
                clearTriger(index);
                clearRumble(index);
                clearMacro(index);
                clearfeature(index);
                clearName(index);
                writeFlagunEnable(index);
            }
            isClearing = false; ;
        }

    }
}
