/*
 * Moves one of three configuration slots between the device record held by
 * UltimateBTAdvance.Instance (read_info_record_t, with read_info_record_t_undo as its baseline)
 * and the shared UI models S_KeyMappings, S_SHAKE, S_STICKS, S_TRIGGER, S_Define and
 * S_AdvanceName. readInfo_recordData pulls the selected slot into the models, first resetting to
 * defaults, in both records, any section whose flag is not enableFlag. saveCurrentConfig pushes
 * the models back into the record, and writeFlagEnable then stamps the flags and recomputes the
 * CRC. The undo record is the reference point: my_isUndo and my_isSync compare against it, and
 * my_setUndo restores a page from it and reloads the models. The clear methods reset slots and
 * zero their flags, and isClearConfig and isClearing hold off the next flag stamp and any save
 * while that happens.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Advance.Hid;
using Advance.Data;
using Advance.Advances;
using Advance.Tools;
using System.Xml.Serialization;
using static Advance.Hid.VIDPID;
using static Advance.Data.S_Const;

using System.Windows.Controls;

namespace Advance.AdvancesUI
{
    /// <summary>
    /// Singleton built on BasicAdvanceUIData whose overridden hooks all act on the slot returned by
    /// getUltimateBTIndex. Each slot access calls that method again, so changing firstReadIndex
    /// partway through a call would make the remaining steps touch a different slot.
    /// </summary>
    class UltimateBT_AdvanceUI:BasicAdvanceUIData
    {
        #region 单例
        /// <summary>
        /// Creates the single instance on first use; the lock on padlock makes the null check and
        /// the creation one step, so concurrent first calls still get one object.
        /// </summary>
        public static UltimateBT_AdvanceUI Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new UltimateBT_AdvanceUI();
                    }
                    return instance;
                }
            }
        }
        #endregion

        /// <summary>
        /// A section counts as valid only when its flag equals this value. enableFlagWithrecord
        /// writes it; any other value, including the 0 written by writeFlagunEnable, makes
        /// readInfo_recordData reset that section to defaults.
        /// </summary>
        public UInt32 enableFlag = 0x20200911;
        public UInt32 notenableFlag = 0x20190000;
        public UInt32 readenableFlagError = 10;
        /// <summary>
        /// Selected slot. 99 means no slot has been chosen yet: setFirstIndex only writes while it
        /// holds 99, and getUltimateBTIndex maps 99, like any value of 3 or more, to slot 0.
        /// </summary>
        public UInt16 firstReadIndex = 99;
        /// <summary>
        /// One-shot switch set by clearConfig. The next writeFlagEnable clears it and skips
        /// stamping, so the freshly cleared slots keep zero flags through that call.
        /// </summary>
        public bool isClearConfig = false;
        /// <summary>
        /// True only while clearConfigWith runs; during that time saveCurrentConfig returns without
        /// writing the UI models into the record.
        /// </summary>
        private bool isClearing = false;

        /// <summary>
        /// Takes the slot from cur_slot on the first refresh after resetFirstIndex, loads it into
        /// the UI models, then stamps flags and CRC. The stamp must follow the load: stamping first
        /// would make every section flag equal enableFlag, and the load would then keep unflagged
        /// sections instead of resetting them.
        /// </summary>
        public override void PrepareRefreshUI()
        {
            setFirstIndex(UltimateBTAdvance.Instance.read_info_record_t.cur_slot);
            UInt32 flagEnable = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.flag[getUltimateBTIndex()];
            readInfo_recordData();
            writeFlagEnable(getUltimateBTIndex());
        }

        /// <summary>
        /// Same slot choice and load as PrepareRefreshUI but without writeFlagEnable, so the
        /// record's flags and crc_value stay as they were.
        /// </summary>
        public void PrepareRefreshUI1()
        {
            setFirstIndex(UltimateBTAdvance.Instance.read_info_record_t.cur_slot);
            UInt32 flagEnable = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.flag[getUltimateBTIndex()];
                readInfo_recordData();
        }

        /// <summary>
        /// Flags and CRC are stamped after the UI state is copied into the record.
        /// </summary>
        public override void PrepareWriteConfig()
        {
            // Reversing these two calls would compute the CRC over the record before the UI edits
            // reach it.
            saveCurrentConfig();
            writeFlagEnable(getUltimateBTIndex());
        }

        public override bool isUndo(UNDOType type)
        {
            return my_isUndo(type);
        }

        public override void setUndo(UNDOType type)
        {
            my_setUndo(type);
        }

        /// <summary>
        /// Unlike PrepareWriteConfig, this leaves flags and crc_value untouched.
        /// </summary>
        public override void saveConfig()
        {
            saveCurrentConfig();
        }

        /// <summary>
        /// Returns true when any of the three slots differs from its undo baseline, not only the
        /// selected slot.
        /// </summary>
        public override bool isSync()
        {
            return my_isSync();
        }

        /// <summary>
        /// Clamps the stored index to a usable slot. Values 0 to 2 pass through and anything else
        /// gives 0. For example, setUltimateBTIndex(-1) stores 65535 through the UInt16 cast, and
        /// this method then returns 0.
        /// </summary>
        public int getUltimateBTIndex()
        {
        	if(firstReadIndex >= 3)
        	{
        		return 0;
        	}
            return firstReadIndex;
        }

        /// <summary>
        /// Puts the 99 marker back, so the next PrepareRefreshUI or PrepareRefreshUI1 takes its
        /// slot from cur_slot again.
        /// </summary>
        public void resetFirstIndex()
        {
            firstReadIndex = 99;
        }

        /// <summary>
        /// Logs every call but changes the slot only while none is chosen. A slot set through
        /// setUltimateBTIndex therefore survives later refreshes until resetFirstIndex runs.
        /// </summary>
        private void setFirstIndex(int index)
        {
            Console.WriteLine("setFirstIndex:" + index);
            if (firstReadIndex != 99) return;
            firstReadIndex = (UInt16)index;
        }

        /// <summary>
        /// Writes the slot without the 99 check. Unless 99 itself is passed, later setFirstIndex
        /// calls leave this choice alone.
        /// </summary>
        public void setUltimateBTIndex(int index)
        {
            firstReadIndex = (UInt16)index;
        }

        /// <summary>
        /// Loads the selected slot into the UI models in a fixed order: mapping, rumble, sticks,
        /// triggers, macros, special features and name. Each section whose flag differs from
        /// enableFlag is reset before it is read, so the models and the undo baseline both end up
        /// holding the defaults.
        /// </summary>
        public void readInfo_recordData()
        {
            UInt32 flagMapping = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.map_key[getUltimateBTIndex()].flag;
            if (flagMapping != enableFlag)
            {
                clearMapping(getUltimateBTIndex());
            }
            // Takes the 20-entry key array, the length clearMapping writes, and swtichData turns
            // it into S_KeyMapping objects for the mapping page.
            UInt32[] arrayKeyMapping = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.map_key[getUltimateBTIndex()].mode.key;
            List<S_KeyMapping> TKeyMappings = swtichData(arrayKeyMapping);
            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.OnlyOneMode;
            S_KeyMappings.Instance.Keymappings = Tools.Tools.DeepCopyByXml<List<S_KeyMapping>>(TKeyMappings);
            UInt32 flagRump = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.rumble[getUltimateBTIndex()].flag;
            if (flagRump != enableFlag)
            {
                clearRumble(getUltimateBTIndex());
            }
            // zoom_out[0] feeds the left level and zoom_out[1] the right. skakeLvWithFloat turns
            // each factor into an integer level, and saveCurrentConfig uses skakeFloatWithLv to
            // convert back.
            float left_vibration = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.rumble[getUltimateBTIndex()].zoom_out[0];
            int leftValue = skakeLvWithFloat(left_vibration);
            Data.S_SHAKE.Left_lv_value = leftValue;
            float right_vibration = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.rumble[getUltimateBTIndex()].zoom_out[1];
            int rightValue = skakeLvWithFloat(right_vibration);
            Data.S_SHAKE.Right_lv_value = rightValue;
            UInt32 flagStick = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.joystick[getUltimateBTIndex()].flag;
            if (flagStick != enableFlag)
            {
                clearSticks(getUltimateBTIndex());
            }
            // range[0] fills the left stick fields and range[1] the right. After a reset both
            // ranges run from 0 to 128.
            byte left_safe_zone_start = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.joystick[getUltimateBTIndex()].range[0].start_value;
            byte left_safe_zone_stop = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.joystick[getUltimateBTIndex()].range[0].end_value;
            byte right_safe_zone_start = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.joystick[getUltimateBTIndex()].range[1].start_value;
            byte right_safe_zone_stop = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.joystick[getUltimateBTIndex()].range[1].end_value;
            S_STICKS.LeftStart_value = left_safe_zone_start;
            S_STICKS.LeftEnd_value = left_safe_zone_stop;
            S_STICKS.RightStart_value = right_safe_zone_start;
            S_STICKS.RightEnd_value = right_safe_zone_stop;


            UInt32 flagTrigger = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.trigger[getUltimateBTIndex()].flag;
            if (flagTrigger != enableFlag)
            {
                clearTriger(getUltimateBTIndex());
            }
            // Trigger ranges map the same way. After a reset they run from 0 to 255, or from 77 to
            // 255 when isSupportSwitchTrigger() is true.
            byte left_minimum = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.trigger[getUltimateBTIndex()].range[0].start_value;
            byte left_maximum = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.trigger[getUltimateBTIndex()].range[0].end_value;
            byte right_minimum = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.trigger[getUltimateBTIndex()].range[1].start_value;
            byte right_maximum = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.trigger[getUltimateBTIndex()].range[1].end_value;
            S_TRIGGER.LeftStart_value = left_minimum;
            S_TRIGGER.LeftEnd_value = left_maximum;
            S_TRIGGER.RightStart_value = right_minimum;
            S_TRIGGER.RightEnd_value = right_maximum;


            UInt32 flagMacro = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.macro_fun[getUltimateBTIndex()].flag;
            if (flagMacro != enableFlag)
            {
                clearMacro(getUltimateBTIndex());
            }
            // Macros load only when total_cnt is 0 to 4, matching the four records clearMacro
            // allocates. With a larger count, S_Define.DefineDatas keeps whatever it held before.
            // Otherwise each record below total_cnt becomes one S_DefineData.
            if (Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.macro_fun[getUltimateBTIndex()].total_cnt <= 4)
            {
                List<S_DefineData> TDefineDatas = new List<S_DefineData>();
                for (int i = 0; i < Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.macro_fun[getUltimateBTIndex()].total_cnt; i++)
                {
                    S_DefineData defineData = switchdefineData_Pro2(Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.macro_fun[getUltimateBTIndex()].record[i]);
                    TDefineDatas.Add(defineData);
                }
                S_Define.DefineDatas = TDefineDatas;

            }
            UInt32 flagFeature = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.special_feature[getUltimateBTIndex()].flag;
            if (flagFeature != enableFlag)
            {
                clearfeature(getUltimateBTIndex());
            }
            // The whole feature word is passed on. The undo checks later look only at the bits
            // that belong to their own page.
            switchSpecial_feature(Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.special_feature[getUltimateBTIndex()].featrue);
            // The name is read as stored; after clearName it is S_AdvanceName.file_name_Empty.
            S_AdvanceName.file_name = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.file_name[getUltimateBTIndex()].name;
        }

        /// <summary>
        /// Resets a slot's key mapping in both records. gamepad_mode 0 and 1 give A, B, X, Y order,
        /// with the screenshot key and the menu key respectively at position 12. Any other mode
        /// keeps the first array, with B, A, Y, X order. The last two entries are always
        /// KEY_NULL_MAP.
        /// </summary>
        private void clearMapping(int index)
        {
            UltimateBTAdvance.custom_config_record_t read_info_record_temp = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t;
            read_info_record_temp.map_key[index].mode.key = new UInt32[20] { KEY_B_MAP, KEY_A_MAP, KEY_Y_MAP, KEY_X_MAP, KEY_L1_MAP, KEY_R1_MAP, KEY_L2_MAP, KEY_R2_MAP, KEY_L3_MAP, KEY_R3_MAP, KEY_SELECT_MAP, KEY_START_MAP, KEY_MENU_MAP, KEY_HOME_MAP, DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP, KEY_NULL_MAP, KEY_NULL_MAP };
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t = read_info_record_temp;
            if (read_info_record_temp.gamepad_mode == 0)
            {
                read_info_record_temp.map_key[index].mode.key = new UInt32[20] { KEY_A_MAP, KEY_B_MAP, KEY_X_MAP, KEY_Y_MAP, KEY_L1_MAP, KEY_R1_MAP, KEY_L2_MAP, KEY_R2_MAP, KEY_L3_MAP, KEY_R3_MAP, KEY_SELECT_MAP, KEY_START_MAP, KEY_SCREENSHOT_MAP, KEY_HOME_MAP, DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP, KEY_NULL_MAP, KEY_NULL_MAP };
            }
            if (read_info_record_temp.gamepad_mode == 1)
            {
                read_info_record_temp.map_key[index].mode.key = new UInt32[20] { KEY_A_MAP, KEY_B_MAP, KEY_X_MAP, KEY_Y_MAP, KEY_L1_MAP, KEY_R1_MAP, KEY_L2_MAP, KEY_R2_MAP, KEY_L3_MAP, KEY_R3_MAP, KEY_SELECT_MAP, KEY_START_MAP, KEY_MENU_MAP, KEY_HOME_MAP, DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP, KEY_NULL_MAP, KEY_NULL_MAP };
            }
            UInt32[] arrayKeyMapping = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.map_key[index].mode.key;
            // The undo record gets the same array object as the current one, so right after a
            // reset the mapping page compares as unchanged.
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t_undo.map_key[index].mode.key = arrayKeyMapping;
        }

        /// <summary>
        /// Sets both rumble factors to 1 in the record and the undo baseline, so a reset slot loads
        /// the level skakeLvWithFloat gives for 1.0 and shows no shake change.
        /// </summary>
        private void clearRumble(int index)
        {
            UltimateBTAdvance.custom_config_record_t read_info_record_temp = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t;
            read_info_record_temp.rumble[index].zoom_out[0] = 1;
            read_info_record_temp.rumble[index].zoom_out[1] = 1;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t = read_info_record_temp;

            UltimateBTAdvance.custom_config_record_t undo = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t_undo;
            undo.rumble[index].zoom_out[0] = 1;
            undo.rumble[index].zoom_out[1] = 1;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t_undo = undo;
        }

        /// <summary>
        /// Resets both stick ranges to start 0 and end 128 in both records; the masks leave these
        /// constants as they are, since 0 &amp; 0x7f is 0 and 128 &amp; 0xff is 128.
        /// </summary>
        private void clearSticks(int index)
        {
            UltimateBTAdvance.custom_config_record_t read_info_record_temp = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t;
            read_info_record_temp.joystick[index].range[0].start_value = (byte)(0 & 0x7f);
            read_info_record_temp.joystick[index].range[0].end_value = (byte)(128 & 0xff);
            read_info_record_temp.joystick[index].range[1].start_value = (byte)(0 & 0x7f);
            read_info_record_temp.joystick[index].range[1].end_value = (byte)(128 & 0xff);
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t = read_info_record_temp;
            UltimateBTAdvance.custom_config_record_t undo = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t_undo;
            undo.joystick[index].range[0].start_value = (byte)(0 & 0x7f);
            undo.joystick[index].range[0].end_value = (byte)(128 & 0xff);
            undo.joystick[index].range[1].start_value = (byte)(0 & 0x7f);
            undo.joystick[index].range[1].end_value = (byte)(128 & 0xff);
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t_undo = undo;
        }

        /// <summary>
        /// Resets both trigger ranges to 0 through 255 in both records, then raises both start
        /// values to 77 when isSupportSwitchTrigger() is true. Both records are assigned back only
        /// after that check, so the 77 values are what gets stored.
        /// </summary>
        private void clearTriger(int index)
        {
            UltimateBTAdvance.custom_config_record_t read_info_record_temp = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t;
            read_info_record_temp.trigger[index].range[0].start_value = (byte)(0 & 0xff);
            read_info_record_temp.trigger[index].range[0].end_value = (byte)(255 & 0xff);
            read_info_record_temp.trigger[index].range[1].start_value = (byte)(0 & 0xff);
            read_info_record_temp.trigger[index].range[1].end_value = (byte)(255 & 0xff);
            UltimateBTAdvance.custom_config_record_t undo = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t_undo;
            undo.trigger[index].range[0].start_value = (byte)(0 & 0xff);
            undo.trigger[index].range[0].end_value = (byte)(255 & 0xff);
            undo.trigger[index].range[1].start_value = (byte)(0 & 0xff);
            undo.trigger[index].range[1].end_value = (byte)(255 & 0xff);
            if (isSupportSwitchTrigger())
            {
                read_info_record_temp.trigger[index].range[0].start_value = 77;
                read_info_record_temp.trigger[index].range[1].start_value = 77;
                undo.trigger[index].range[0].start_value = 77;
                undo.trigger[index].range[1].start_value = 77;
            }
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t = read_info_record_temp;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t_undo = undo;
        }

        /// <summary>
        /// Empties the slot's macros in both records: count 0 and four new records, each with
        /// 18-entry digtal_joy, key_index and interval_time_index arrays. S_Define.DefineDatas is
        /// then cleared, so the UI list is empty even without a reload.
        /// </summary>
        private void clearMacro(int index)
        {
            UltimateBTAdvance.custom_config_record_t read_info_record_temp = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t;
            read_info_record_temp.macro_fun[index].total_cnt = 0;
            for (int i = 0; i < 4; i++)
            {
                read_info_record_temp.macro_fun[index].record[i] = new macro_key_record_t_Pro2();
                read_info_record_temp.macro_fun[index].record[i].digtal_joy = new byte[18];
                read_info_record_temp.macro_fun[index].record[i].key_index = new UInt16[18];
                read_info_record_temp.macro_fun[index].record[i].interval_time_index = new UInt16[18];
            }
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t = read_info_record_temp;

            UltimateBTAdvance.custom_config_record_t undo = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t_undo;
            undo.macro_fun[index].total_cnt = 0;
            for (int i = 0; i < 4; i++)
            {
                undo.macro_fun[index].record[i] = new macro_key_record_t_Pro2();
                undo.macro_fun[index].record[i].digtal_joy = new byte[18];
                undo.macro_fun[index].record[i].key_index = new UInt16[18];
                undo.macro_fun[index].record[i].interval_time_index = new UInt16[18];
            }
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t_undo = undo;
            Advance.Data.S_Define.DefineDatas.Clear();
        }

        /// <summary>
        /// Zeroes the whole feature word in both records, which clears every bit the undo pages
        /// mask (0x51f, 0x80 and 0x800).
        /// </summary>
        private void clearfeature(int index)
        {
            UltimateBTAdvance.custom_config_record_t read_info_record_temp = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t;
            read_info_record_temp.special_feature[index].featrue = 0;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t = read_info_record_temp;
            UltimateBTAdvance.custom_config_record_t undo = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t_undo;
            undo.special_feature[index].featrue = 0;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t_undo = undo;
        }

        /// <summary>
        /// Changes only the current record's name; the undo record keeps its old name, and
        /// my_isSync compares the two.
        /// </summary>
        private void clearName(int index)
        {
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.file_name[index].name = S_AdvanceName.file_name_Empty;
        }

        /// <summary>
        /// Writes the UI models into the selected slot of the current record only. Leaving the undo
        /// record alone is what lets my_isUndo and my_isSync see the edit; flags and CRC are left
        /// to writeFlagEnable.
        /// </summary>
        public void saveCurrentConfig()
        {
            // Keeps UI values from being written over a slot that clearConfigWith is resetting.
            if (isClearing) return;
            UltimateBTAdvance.custom_config_record_t write_info_record_temp = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t;
            // When the slot has no key array, the whole save is skipped, not only the mapping
            // part.
            if (write_info_record_temp.map_key[getUltimateBTIndex()].mode.key == null) return;
            // readkey_map turns the UI mapping list back into the key array that
            // readInfo_recordData reads.
            write_info_record_temp.map_key[getUltimateBTIndex()].mode.key = readkey_map(S_KeyMappings.Instance.Keymappings);
            write_info_record_temp.rumble[getUltimateBTIndex()].zoom_out[0] = skakeFloatWithLv(S_SHAKE.Left_lv_value);
            write_info_record_temp.rumble[getUltimateBTIndex()].zoom_out[1] = skakeFloatWithLv(S_SHAKE.Right_lv_value);
            write_info_record_temp.joystick[getUltimateBTIndex()].range[0].start_value = (byte)S_STICKS.LeftStart_value;
            write_info_record_temp.joystick[getUltimateBTIndex()].range[0].end_value = (byte)S_STICKS.LeftEnd_value;
            write_info_record_temp.joystick[getUltimateBTIndex()].range[1].start_value = (byte)S_STICKS.RightStart_value;
            write_info_record_temp.joystick[getUltimateBTIndex()].range[1].end_value = (byte)S_STICKS.RightEnd_value;
            write_info_record_temp.trigger[getUltimateBTIndex()].range[0].start_value = (byte)S_TRIGGER.LeftStart_value;
            write_info_record_temp.trigger[getUltimateBTIndex()].range[0].end_value = (byte)S_TRIGGER.LeftEnd_value;
            write_info_record_temp.trigger[getUltimateBTIndex()].range[1].start_value = (byte)S_TRIGGER.RightStart_value;
            write_info_record_temp.trigger[getUltimateBTIndex()].range[1].end_value = (byte)S_TRIGGER.RightEnd_value;
            // total_cnt comes from the UI list count cast to byte. It must stay at 4 or below, or
            // readInfo_recordData will not load these macros back.
            macro_key_record_t_Pro2[] records = Handle_Macros_Pro2();
            write_info_record_temp.macro_fun[getUltimateBTIndex()].record = records;
            write_info_record_temp.macro_fun[getUltimateBTIndex()].total_cnt = (byte)S_Define.DefineDatas.Count;
            write_info_record_temp.special_feature[getUltimateBTIndex()].featrue = HandleSpecial_feature();
            write_info_record_temp.file_name[getUltimateBTIndex()].name = S_AdvanceName.file_name;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t = write_info_record_temp;
        }

        /// <summary>
        /// Tells whether one UI page of the selected slot differs from the undo baseline. Mappings
        /// compare all 20 keys, and macros compare record by record. The stick, trigger and shake
        /// pages compare their own fields plus only their own bits of the feature word. Any other
        /// type returns false.
        /// </summary>
        public bool my_isUndo(UNDOType type)
        {
            UltimateBTAdvance.custom_config_record_t read_info_record_temp = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t;
            UltimateBTAdvance.custom_config_record_t undo = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t_undo;
            if (type == UNDOType.UNDOTypeMappings)
            {
                if (type == UNDOType.UNDOTypeMappings)
                {
                    for (int i = 0; i < 20; i++)
                    {
                        if (read_info_record_temp.map_key[getUltimateBTIndex()].mode.key[i] != undo.map_key[getUltimateBTIndex()].mode.key[i])
                            return true;
                    }
                }
            }

            if (type == UNDOType.UNDOTypeSticks)
            {
                if (read_info_record_temp.joystick[getUltimateBTIndex()].range[0].start_value != undo.joystick[getUltimateBTIndex()].range[0].start_value)
                    return true;
                if (read_info_record_temp.joystick[getUltimateBTIndex()].range[0].end_value != undo.joystick[getUltimateBTIndex()].range[0].end_value)
                    return true;
                if (read_info_record_temp.joystick[getUltimateBTIndex()].range[1].start_value != undo.joystick[getUltimateBTIndex()].range[1].start_value)
                    return true;
                if (read_info_record_temp.joystick[getUltimateBTIndex()].range[1].end_value != undo.joystick[getUltimateBTIndex()].range[1].end_value)
                    return true;
                if (read_info_record_temp.special_feature[getUltimateBTIndex()].featrue != undo.special_feature[getUltimateBTIndex()].featrue)
                {
                    // Only bits in 0x51f count. For example, current 0x0B1 and undo 0x031 differ
                    // only in 0x80; both give 0x011 under this mask, so no stick change is
                    // reported, though the trigger page would report it.
                    UInt32 temp1 = read_info_record_temp.special_feature[getUltimateBTIndex()].featrue & 0x51f;
                    UInt32 temp2 = undo.special_feature[getUltimateBTIndex()].featrue & 0x51f;
                    if (temp1 != temp2)
                    {
                        return true;
                    }
                }
            }

            if (type == UNDOType.UNDOTypeTrigger)
            {
                if (read_info_record_temp.trigger[getUltimateBTIndex()].range[0].start_value != undo.trigger[getUltimateBTIndex()].range[0].start_value)
                    return true;
                if (read_info_record_temp.trigger[getUltimateBTIndex()].range[0].end_value != undo.trigger[getUltimateBTIndex()].range[0].end_value)
                    return true;
                if (read_info_record_temp.trigger[getUltimateBTIndex()].range[1].start_value != undo.trigger[getUltimateBTIndex()].range[1].start_value)
                    return true;
                if (read_info_record_temp.trigger[getUltimateBTIndex()].range[1].end_value != undo.trigger[getUltimateBTIndex()].range[1].end_value)
                    return true;
                if (read_info_record_temp.special_feature[getUltimateBTIndex()].featrue != undo.special_feature[getUltimateBTIndex()].featrue)
                {
                    // The trigger page counts only bit 0x80 of the feature word.
                    UInt32 temp1 = read_info_record_temp.special_feature[getUltimateBTIndex()].featrue & 0x80;
                    UInt32 temp2 = undo.special_feature[getUltimateBTIndex()].featrue & 0x80;
                    if (temp1 != temp2)
                    {
                        return true;
                    }
                }
            }

            if (type == UNDOType.UNDOTypeShake)
            {
                if (read_info_record_temp.rumble[getUltimateBTIndex()].zoom_out[0] != undo.rumble[getUltimateBTIndex()].zoom_out[0])
                    return true;
                if (read_info_record_temp.rumble[getUltimateBTIndex()].zoom_out[1] != undo.rumble[getUltimateBTIndex()].zoom_out[1])
                    return true;

                if (read_info_record_temp.special_feature[getUltimateBTIndex()].featrue != undo.special_feature[getUltimateBTIndex()].featrue)
                {
                    // The shake page counts only bit 0x800 of the feature word.
                    UInt32 temp1 = read_info_record_temp.special_feature[getUltimateBTIndex()].featrue & 0x800;
                    UInt32 temp2 = undo.special_feature[getUltimateBTIndex()].featrue & 0x800;
                    if (temp1 != temp2)
                    {
                        return true;
                    }
                }
            }

            if (type == UNDOType.UNDOTypeDefine)
            {
                macro_fun_record_t_Pro2 macroRead = read_info_record_temp.macro_fun[getUltimateBTIndex()];
                macro_fun_record_t_Pro2 macroUndo = undo.macro_fun[getUltimateBTIndex()];

                // Walks every record of the current macro set against the undo record at the same
                // index. The undo set must have at least as many records, or indexing it throws.
                for (int i = 0; i < macroRead.record.Length; i++)
                {
                    macro_key_record_t_Pro2 readRecord = macroRead.record[i];
                    macro_key_record_t_Pro2 undoRecord = macroUndo.record[i];
                    // An undo record with max_index 0xFF ends the check with false at once.
                    // Records after it are not compared, and records before it have already
                    // compared equal.
                    if (undoRecord.max_index == 0xff)
                    {
                        return false;
                    }
                    if (readRecord.max_index != undoRecord.max_index)
                    {
                        return true;
                    }

                    if (readRecord.key_map != undoRecord.key_map)
                    {
                        return true;
                    }
                    // Lengths are checked first so the loops below can index the undo arrays using
                    // the current record's lengths. interval_time_index has no length check and
                    // must be at least as long as key_index.
                    if (readRecord.key_index.Length != undoRecord.key_index.Length) return true;
                    if (readRecord.digtal_joy.Length != undoRecord.digtal_joy.Length) return true;
                    for (int d = 0; d < readRecord.digtal_joy.Length; d++)
                    {
                        if (readRecord.digtal_joy[d] != undoRecord.digtal_joy[d]) return true;
                    }
                    for (int index = 0; index < readRecord.key_index.Length; index++)
                    {
                        if (readRecord.key_index[index] != undoRecord.key_index[index])
                        {
                            return true;
                        }
                        // Intervals count only where the undo interval is nonzero. For example,
                        // undo 0 against current 5 counts as equal, while undo 3 against current 5
                        // counts as a change.
                        if (undoRecord.interval_time_index[index] != 0)
                        {
                            if (readRecord.interval_time_index[index] != undoRecord.interval_time_index[index])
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
        /// Restores one page of the selected slot from the undo baseline, stores the record and
        /// reloads every UI model. The mapping branch assigns the undo key array itself, so both
        /// records then share one array, while the shake branch stores a clone.
        /// </summary>
        public void my_setUndo(UNDOType type)
        {
            UltimateBTAdvance.custom_config_record_t read_info_record_temp = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t;
            UltimateBTAdvance.custom_config_record_t undo = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t_undo;
            if (type == UNDOType.UNDOTypeMappings)
            {
                read_info_record_temp.map_key[getUltimateBTIndex()].mode.key = undo.map_key[getUltimateBTIndex()].mode.key;
            }


            if (type == UNDOType.UNDOTypeSticks)
            {
                read_info_record_temp.joystick[getUltimateBTIndex()].range[0] = undo.joystick[getUltimateBTIndex()].range[0];
                read_info_record_temp.joystick[getUltimateBTIndex()].range[1] = undo.joystick[getUltimateBTIndex()].range[1];
                // ANDing with the 64-bit literal and casting to UInt32 leaves 0xFFFFFAE0, the
                // complement of 0x51f, so only the 0x51f bits come from undo. For example, current
                // 0x0A3 and undo 0x011 give 0x0A0 | 0x011 = 0x0B1.
                UInt32 temp = (UInt32)(read_info_record_temp.special_feature[getUltimateBTIndex()].featrue & (0xfffffffffffffae0));
                temp |= undo.special_feature[getUltimateBTIndex()].featrue & 0x51f;
                read_info_record_temp.special_feature[getUltimateBTIndex()].featrue = temp;
            }

            if (type == UNDOType.UNDOTypeTrigger)
            {
                read_info_record_temp.trigger[getUltimateBTIndex()].range[0] = undo.trigger[getUltimateBTIndex()].range[0];
                read_info_record_temp.trigger[getUltimateBTIndex()].range[1] = undo.trigger[getUltimateBTIndex()].range[1];
                // Same merge for bit 0x80: after the cast the mask is 0xFFFFFF7F.
                UInt32 temp = (UInt32)(read_info_record_temp.special_feature[getUltimateBTIndex()].featrue & (0xffffffffffffff7f));
                temp |= undo.special_feature[getUltimateBTIndex()].featrue & 0x80;
                read_info_record_temp.special_feature[getUltimateBTIndex()].featrue = temp;
            }

            if (type == UNDOType.UNDOTypeShake)
            {
                read_info_record_temp.rumble[getUltimateBTIndex()].zoom_out = (float[])undo.rumble[getUltimateBTIndex()].zoom_out.Clone();
                // Same merge for bit 0x800, using 0xFFFFF7FF after the cast.
                UInt32 temp = (UInt32)(read_info_record_temp.special_feature[getUltimateBTIndex()].featrue & (0xfffffffffffff7ff));
                temp |= undo.special_feature[getUltimateBTIndex()].featrue & 0x800;
                read_info_record_temp.special_feature[getUltimateBTIndex()].featrue = temp;
            }

            if (type == UNDOType.UNDOTypeDefine)
            {
                // The whole macro_fun element is taken from undo, including total_cnt and flag.
                read_info_record_temp.macro_fun[getUltimateBTIndex()] = undo.macro_fun[getUltimateBTIndex()];
            }

            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t = read_info_record_temp;
            // The reload runs the flag checks again, so any section of this slot whose flag is not
            // enableFlag is also reset to defaults here.
            readInfo_recordData();
        }

        /// <summary>
        /// Returns true at the first stored field of slot index that differs from the undo
        /// baseline: keys, stick and trigger ranges, rumble, macro count and records, the full
        /// feature word and 32 name entries. Returns false when all of them match.
        /// </summary>
        private bool my_isSync(int index)
        {
            UltimateBTAdvance.custom_config_record_t read_info_record_temp = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t;
            UltimateBTAdvance.custom_config_record_t undo = Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t_undo;

            // An 18-entry key array ends the check with false before anything else is compared.
            // Any other key array must have at least 20 entries for the loop below.
            if (read_info_record_temp.map_key[index].mode.key.Length == 18)
            {
                return false;
            }
            {
                for (int i = 0; i < 20; i++)
                {
                    if (read_info_record_temp.map_key[index].mode.key[i] != undo.map_key[index].mode.key[i])
                        return true;
                }
            }

            if (read_info_record_temp.joystick[index].range[0].start_value != undo.joystick[index].range[0].start_value)
                return true;
            if (read_info_record_temp.joystick[index].range[0].end_value != undo.joystick[index].range[0].end_value)
                return true;
            if (read_info_record_temp.joystick[index].range[1].start_value != undo.joystick[index].range[1].start_value)
                return true;
            if (read_info_record_temp.joystick[index].range[1].end_value != undo.joystick[index].range[1].end_value)
                return true;

            if (read_info_record_temp.trigger[index].range[0].start_value != undo.trigger[index].range[0].start_value)
                return true;
            if (read_info_record_temp.trigger[index].range[0].end_value != undo.trigger[index].range[0].end_value)
                return true;
            if (read_info_record_temp.trigger[index].range[1].start_value != undo.trigger[index].range[1].start_value)
                return true;
            if (read_info_record_temp.trigger[index].range[1].end_value != undo.trigger[index].range[1].end_value)
                return true;

            // A NaN left factor skips both rumble comparisons; NaN never equals anything, so
            // comparing would always report a change.
            if (!float.IsNaN(read_info_record_temp.rumble[index].zoom_out[0]))
            {
                if (read_info_record_temp.rumble[index].zoom_out[0] != undo.rumble[index].zoom_out[0])
                    return true;
                if (read_info_record_temp.rumble[index].zoom_out[1] != undo.rumble[index].zoom_out[1])
                    return true;
            }

            if (read_info_record_temp.macro_fun[index].total_cnt != undo.macro_fun[index].total_cnt) return true;
            for (int i = 0; i < read_info_record_temp.macro_fun[index].record.Length; i++)
            {
                macro_key_record_t_Pro2 readRecord = read_info_record_temp.macro_fun[index].record[i];
                macro_key_record_t_Pro2 undoRecord = undo.macro_fun[index].record[i];

                // As in my_isUndo, an undo record with max_index 0xFF ends the macro scan. The
                // feature word and the name are still compared.
                if (undoRecord.max_index == 0xff)
                {
                    break;
                }

                if (readRecord.max_index != undoRecord.max_index)
                {
                    return true;
                }

                if (readRecord.key_map != undoRecord.key_map)
                {
                    return true;
                }

                if (readRecord.key_index.Length != undoRecord.key_index.Length) return true;
                if (readRecord.digtal_joy.Length != undoRecord.digtal_joy.Length) return true;

                for (int d = 0; d < readRecord.digtal_joy.Length; d++)
                {
                    if (readRecord.digtal_joy[d] != undoRecord.digtal_joy[d]) return true;
                }

                for (int index1 = 0; index1 < readRecord.key_index.Length; index1++)
                {
                    if (readRecord.key_index[index1] != undoRecord.key_index[index1])
                    {
                        return true;
                    }
                    if (undoRecord.interval_time_index[index1] != 0)
                    {
                        if (readRecord.interval_time_index[index1] != undoRecord.interval_time_index[index1])
                        {
                            return true;
                        }
                    }
                }

            }
            // Here every bit of the feature word counts, not the per-page masks my_isUndo uses.
            if (read_info_record_temp.special_feature[index].featrue != undo.special_feature[index].featrue) return true;
            // Compares 32 name positions, so both names need at least 32 entries.
            for (int i = 0; i < 32; i++)
            {
                if (read_info_record_temp.file_name[index].name[i] != undo.file_name[index].name[i]) return true;
            }

            return false;
        }

        /// <summary>
        /// Checks slots 0, 1 and 2 in that order and returns true at the first one that differs,
        /// without examining later slots.
        /// </summary>
        private bool my_isSync()
        {
            bool sync = my_isSync(0);
            if (sync) return sync;
            sync = my_isSync(1);
            if (sync) return sync;
            sync = my_isSync(2);
            if (sync) return sync;

            return false;
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        public bool my_isdefine()
        {
            return false;
        }

        /// <summary>
        /// Writes enableFlag into the slot's top-level flag and into the six section flags that
        /// readInfo_recordData checks.
        /// </summary>
        private void enableFlagWithrecord(int index)
        {
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.flag[index] = enableFlag;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.map_key[index].flag = enableFlag;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.joystick[index].flag = enableFlag;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.trigger[index].flag = enableFlag;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.rumble[index].flag = enableFlag;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.macro_fun[index].flag = enableFlag;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.special_feature[index].flag = enableFlag;

        }

        /// <summary>
        /// Stamps the flags and then recomputes crc_value over the whole record; this order makes
        /// the CRC cover the new flags. When isClearConfig is set, the call only clears it and
        /// writes nothing.
        /// </summary>
        public void writeFlagEnable(int index)
        {
            if (isClearConfig)
            {
                isClearConfig = false;
                return;
            }
            enableFlagWithrecord(index);
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.crc_value = Advance.Advances.UltimateBTAdvance.ANSI_CRC_16_UltimateBT(Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t);
        }

        /// <summary>
        /// Zeroes the same seven flags and recomputes the CRC. Since 0 never equals enableFlag, the
        /// next readInfo_recordData resets every section of that slot to defaults.
        /// </summary>
        public void writeFlagunEnable(int index)
        {
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.flag[index] = 0;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.map_key[index].flag = 0;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.joystick[index].flag = 0;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.trigger[index].flag = 0;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.rumble[index].flag = 0;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.macro_fun[index].flag = 0;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.special_feature[index].flag = 0;
            Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t.crc_value = Advance.Advances.UltimateBTAdvance.ANSI_CRC_16_UltimateBT(Advance.Advances.UltimateBTAdvance.Instance.read_info_record_t);
        }

        /// <summary>
        /// Resets all three slots in both records, empties their names and zeroes their flags with
        /// a fresh CRC each time. It then sets isClearConfig so that the next writeFlagEnable
        /// leaves the flags at zero.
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
                writeFlagunEnable(i);
            }
            isClearConfig = true;
        }

        /// <summary>
        /// Resets one slot the way a single pass of clearConfig's loop does, but leaves
        /// isClearConfig alone. The next writeFlagEnable on that slot stamps its flags again.
        /// </summary>
        public void clearConfigWith(int index)
        {
            // A negative index or one above 2 does nothing.
            if (index < 0 || index > 2)
                return;
            isClearing = true;
            clearMapping(index);
            clearSticks(index);
            clearTriger(index);
            clearRumble(index);
            clearMacro(index);
            clearfeature(index);
            clearName(index);
            writeFlagunEnable(index);
            isClearing = false;
        }

        #region 单例模式声明变量
        private static UltimateBT_AdvanceUI instance = null;
        /// <summary>
        /// The private constructor leaves Instance as the only way to obtain an object.
        /// </summary>
        private UltimateBT_AdvanceUI() { }
        /// <summary>
        /// Lock object that Instance uses to guard the first creation.
        /// </summary>
        private static readonly object padlock = new object();
        #endregion
    }
}
