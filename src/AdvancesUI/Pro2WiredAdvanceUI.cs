/*
 * Moves controller settings between one shared device record and the static UI models, using a
 * second record on the same device object as the undo baseline. readInfo_recordData copies one
 * slot of the record into the UI statics. Before copying, it resets to defaults any section whose
 * flag lacks the enable marker. saveCurrentConfig copies the UI back into that slot. The slot
 * comes from firstReadIndex, which holds the sentinel 0x63 until the first refresh latches the
 * device's current slot. Undo and sync checks compare the live record with the undo record section
 * by section, and the write path stamps enable flags before recomputing the CRC.
 */
using Advance.Advances;
using Advance.Data;
using Advance.Hid;
using Advance.Tools;
using System.Collections.Generic;

namespace Advance.AdvancesUI
{
    /// <summary>
    /// Reached only through Instance, so every caller shares this object's slot and clear state,
    /// along with the records on Pro2WiredAdvance.Instance.
    /// </summary>
    public class Pro2WiredAdvanceUI : BasicAdvanceUIData
    {
        /// <summary>
        /// Marker that enableFlagWithrecord stamps into the top-level flag and each section flag.
        /// On read, any section whose flag differs from it is reset to defaults in both the live
        /// and the undo record before it is shown.
        /// </summary>
        public uint enableFlag = 0x20200911;
        public uint notenableFlag = 0x20190000;

        /// <summary>
        /// Slot selector. 0x63 is a sentinel meaning no slot has been latched yet. While it holds,
        /// setFirstIndex accepts the device's current slot, and getPro2Index reads it as slot 0
        /// because 99 is at least 4.
        /// </summary>
        public ushort firstReadIndex = 0x63;
        /// <summary>
        /// Set by clearConfig. The next writeFlagEnable consumes it and skips stamping flags and
        /// CRC, so a record that was just cleared keeps its zeroed flags.
        /// </summary>
        public bool isClearConfig = false;
        /// <summary>
        /// True only while clearConfigWith runs. While it is true, saveCurrentConfig returns
        /// without copying the UI into the record.
        /// </summary>
        bool isClearing = false;
        private Pro2WiredAdvanceUI() { }

        private static Pro2WiredAdvanceUI instance = null;
        private static readonly object padlock = new object();

        public static Pro2WiredAdvanceUI Instance
        {
            get
            {
                // The lock makes the null check and the creation one step, so two threads cannot
                // each build an instance.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new Pro2WiredAdvanceUI();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Latches the current slot if none is chosen, loads that slot into the UI, then stamps
        /// enable flags and the CRC. Reading resets sections that lack the marker, so stamping
        /// afterwards marks those fresh defaults as valid.
        /// </summary>
        override public void PrepareRefreshUI()
        {
            setFirstIndex(Pro2WiredAdvance.Instance.read_info_record_t.cur_slot);

            {
                uint c = Pro2WiredAdvance.Instance.read_info_record_t.flag[getPro2Index()];
            }

            readInfo_recordData();

            writeFlagEnable(getPro2Index());

        }

        public void PrepareRefreshUI1()
        {
            // Same load as PrepareRefreshUI, but flags and CRC are left untouched. A section that
            // still lacks the marker will be reset again on the next read.
            setFirstIndex(Pro2WiredAdvance.Instance.read_info_record_t.cur_slot);

            {
                uint c = Pro2WiredAdvance.Instance.read_info_record_t.flag[getPro2Index()];
            }

            readInfo_recordData();
        }

        override public void PrepareWriteConfig()
        {
            // The UI is written into the record before flags are stamped, so the CRC computed in
            // writeFlagEnable is taken over the saved values.
            saveCurrentConfig();

            writeFlagEnable(getPro2Index());

        }

        override public void saveConfig()
        {
            // Copies the UI into the record without touching flags or CRC.
            saveCurrentConfig();
        }

        override public bool isUndo(UNDOType type)
        {
            return my_isUndo(type);
        }

        override public void setUndo(UNDOType type)
        {
            my_setUndo(type);
        }

        override public bool isSync()
        {
            // True when any of slots 0 to 2 differs from the undo record in any section.
            return my_isSync();
        }

        //==========

        public void resetFirstIndex()
        {
            // Restores the sentinel so the next refresh latches the device's current slot again.
            firstReadIndex = 0x63;
        }

        void setFirstIndex(int index)
        {
            // Only the first call after construction or resetFirstIndex takes effect. Later
            // refreshes keep the chosen slot even if the device reports another.
            if (0x63 != firstReadIndex) return;

            firstReadIndex = (ushort)index;
        }

        public void setPro2Index(int index)
        {
            // Unlike setFirstIndex, this always overwrites, so it can switch slots after the first
            // latch. The cast keeps only the low 16 bits.
            firstReadIndex = (ushort)index;
        }

        public int getPro2Index()
        {
            // Any value of 4 or more, including the 0x63 sentinel, maps to slot 0, and 0 to 3 pass
            // through. For example, setPro2Index(-1) stores 65535, and this returns 0.
            if (firstReadIndex >= 4) {
                return 0;
            }
            return firstReadIndex;
        }

        //read data
        public void readInfo_recordData()
        {

            //0.mapping
            {
                // Every section below follows the same order. It checks the section flag, resets
                // the section in both records when the marker is missing, then copies the possibly
                // reset values into the UI statics.
                uint c = Pro2WiredAdvance.Instance.read_info_record_t.map_key[getPro2Index()].flag;
                if (enableFlag != c) {
                    clearMapping(getPro2Index());
                }

                uint[] k = Pro2WiredAdvance.Instance.read_info_record_t.map_key[getPro2Index()].mode.key;
                List<S_KeyMapping> m = swtichData(k);
                // The controller mode is forced to OnlyOneMode before the converted mapping list
                // is assigned.
                S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.OnlyOneMode;
                S_KeyMappings.Instance.Keymappings = Tools.Tools.DeepCopyByXml<List<S_KeyMapping>>(m);
            }

            //1.shake
            {
                // Left and right zoom factors become UI levels through skakeLvWithFloat. After a
                // reset, both factors are 1f.
                uint c = Pro2WiredAdvance.Instance.read_info_record_t.rumble[getPro2Index()].flag;
                if (enableFlag != c) {
                    clearRumble(getPro2Index());
                }

                float leftZoom = Pro2WiredAdvance.Instance.read_info_record_t.rumble[getPro2Index()].zoom_out[0];
                int leftLevel = skakeLvWithFloat(leftZoom);
                S_SHAKE.Left_lv_value = leftLevel;

                float rightZoom = Pro2WiredAdvance.Instance.read_info_record_t.rumble[getPro2Index()].zoom_out[1];
                int rightLevel = skakeLvWithFloat(rightZoom);
                S_SHAKE.Right_lv_value = rightLevel;
            }

            //2.joystick
            {
                // Stick ranges are copied byte for byte. A reset leaves 0 to 128 on both sides.
                uint c = Pro2WiredAdvance.Instance.read_info_record_t.joystick[getPro2Index()].flag;
                if (enableFlag != c) {
                    clearSticks(getPro2Index());
                }

                byte left_start = Pro2WiredAdvance.Instance.read_info_record_t.joystick[getPro2Index()].range[0].start_value;
                byte left_end = Pro2WiredAdvance.Instance.read_info_record_t.joystick[getPro2Index()].range[0].end_value;
                byte right_start = Pro2WiredAdvance.Instance.read_info_record_t.joystick[getPro2Index()].range[1].start_value;
                byte right_end = Pro2WiredAdvance.Instance.read_info_record_t.joystick[getPro2Index()].range[1].end_value;

                S_STICKS.LeftStart_value = left_start;
                S_STICKS.LeftEnd_value = left_end;
                S_STICKS.RightStart_value = right_start;
                S_STICKS.RightEnd_value = right_end;
            }


            //3.trigger
            {
                // After a reset, trigger ranges are 0 to 255, or 77 to 255 when
                // VIDPID.isSupportSwitchTrigger() is true.
                uint c = Pro2WiredAdvance.Instance.read_info_record_t.trigger[getPro2Index()].flag;
                if (enableFlag != c) {
                    clearTriger(getPro2Index());
                }

                byte left_start = Pro2WiredAdvance.Instance.read_info_record_t.trigger[getPro2Index()].range[0].start_value;
                byte left_end = Pro2WiredAdvance.Instance.read_info_record_t.trigger[getPro2Index()].range[0].end_value;
                byte right_start = Pro2WiredAdvance.Instance.read_info_record_t.trigger[getPro2Index()].range[1].start_value;
                byte right_end = Pro2WiredAdvance.Instance.read_info_record_t.trigger[getPro2Index()].range[1].end_value;

                S_TRIGGER.LeftStart_value = left_start;
                S_TRIGGER.LeftEnd_value = left_end;
                S_TRIGGER.RightStart_value = right_start;
                S_TRIGGER.RightEnd_value = right_end;

            }

            //4.macro
            {

                uint c = Pro2WiredAdvance.Instance.read_info_record_t.macro_fun[getPro2Index()].flag;
                if (enableFlag != c) {
                    clearMacro(getPro2Index());
                }

                // Only a count of at most 4 is loaded, matching the four records clearMacro
                // allocates. With a larger count, S_Define.DefineDatas keeps whatever list it held
                // before.
                if (Pro2WiredAdvance.Instance.read_info_record_t.macro_fun[getPro2Index()].total_cnt <= 4)
                {
                    // 1.key mapping
                    List<S_DefineData> datas = new List<S_DefineData>();
                    for (int i = 0; i < Pro2WiredAdvance.Instance.read_info_record_t.macro_fun[getPro2Index()].total_cnt; i++)
                    {
                        S_DefineData defineData = switchdefineData_Pro2(Pro2WiredAdvance.Instance.read_info_record_t.macro_fun[getPro2Index()].record[i]);
                        datas.Add(defineData);
                    }

                    // A new list replaces the UI list on each load. After clearMacro the count is
                    // 0, so the list is empty.
                    S_Define.DefineDatas = datas;
                }

            }

            //5.special_feature
            {
                uint c = Pro2WiredAdvance.Instance.read_info_record_t.special_feature[getPro2Index()].flag;
                if (enableFlag != c) {
                    clearfeature(getPro2Index());
                }

                // The whole feature word goes to switchSpecial_feature. A reset makes it 0.
                switchSpecial_feature(Pro2WiredAdvance.Instance.read_info_record_t.special_feature[getPro2Index()].featrue);
            }

            // The name array reference is handed to the UI as it is, with no copy.
            S_AdvanceName.file_name = Pro2WiredAdvance.Instance.read_info_record_t.file_name[getPro2Index()].name;
        }

        /// <summary>
        /// Resets one slot's key table to a 20-entry default chosen by gamepad_mode. Mode 0 gives
        /// A, B, X, Y with empty turbo slots, and mode 1 gives the same with P1 and P2 in the last
        /// two. Any other mode keeps the first table, with B, A, Y, X order. The result is then
        /// copied into the undo record, so a reset slot shows nothing to undo.
        /// </summary>
        private void clearMapping(int index)
        {
            Pro2Advance.custom_config_record_t c = Pro2WiredAdvance.Instance.read_info_record_t;

            c.map_key[index].mode.key = new uint[] {
                    KEY_B_MAP,
                    KEY_A_MAP,
                    KEY_Y_MAP,
                    KEY_X_MAP,

                    KEY_L1_MAP,			//L1 Bump
                    KEY_R1_MAP,	   		//R1 Bump

                    KEY_L2_MAP,			//L2 Trigger
                    KEY_R2_MAP,			//R2 Trigger

                    KEY_L3_MAP,			//L3 button
                    KEY_R3_MAP,			//R3 button

                    KEY_SELECT_MAP,		//select button
                    KEY_START_MAP,		//start button
                    KEY_MENU_MAP,		//menu button
                    KEY_HOME_MAP,		//home button

                    DIR_UP_MAP,			//Up
                    DIR_DOWN_MAP,		//Down
                    DIR_LEFT_MAP,		//Left
                    DIR_RIGHT_MAP,		//Right

                    KEY_NULL_MAP,		//Turbo A/P1
                    KEY_NULL_MAP,		//Turbo B/P2

                };

            Pro2WiredAdvance.Instance.read_info_record_t = c;

            if (c.gamepad_mode == 0) {
                c.map_key[index].mode.key = new uint[] {
                        KEY_A_MAP,
                        KEY_B_MAP,
                        KEY_X_MAP,
                        KEY_Y_MAP,

                        KEY_L1_MAP,			//L1 Bump
                        KEY_R1_MAP,	   		//R1 Bump

                        KEY_L2_MAP,			//L2 Trigger
                        KEY_R2_MAP,			//R2 Trigger

                        KEY_L3_MAP,			//L3 button
                        KEY_R3_MAP,			//R3 button

                        KEY_SELECT_MAP,		//select button
                        KEY_START_MAP,		//start button
                        KEY_MENU_MAP,		//menu button
                        KEY_HOME_MAP,		//home button

                        DIR_UP_MAP,			//Up
                        DIR_DOWN_MAP,		//Down
                        DIR_LEFT_MAP,		//Left
                        DIR_RIGHT_MAP,		//Right

                        KEY_NULL_MAP,		//Turbo A/P1
                        KEY_NULL_MAP,		//Turbo B/P2

                    };
            }


            if (c.gamepad_mode == 1) {

                c.map_key[index].mode.key = new uint[] {
                        KEY_A_MAP,
                        KEY_B_MAP,
                        KEY_X_MAP,
                        KEY_Y_MAP,

                        KEY_L1_MAP,			//L1 Bump
                        KEY_R1_MAP,	   		//R1 Bump

                        KEY_L2_MAP,			//L2 Trigger
                        KEY_R2_MAP,			//R2 Trigger

                        KEY_L3_MAP,			//L3 button
                        KEY_R3_MAP,			//R3 button

                        KEY_SELECT_MAP,		//select button
                        KEY_START_MAP,		//start button
                        KEY_MENU_MAP,		//menu button
                        KEY_HOME_MAP,		//home button

                        DIR_UP_MAP,			//Up
                        DIR_DOWN_MAP,		//Down
                        DIR_LEFT_MAP,		//Left
                        DIR_RIGHT_MAP,		//Right

                        KEY_P1_MAP,		//Turbo A/P1
                        KEY_P2_MAP,		//Turbo B/P2

                    };
            }

            //赋值undo.
            {
                // Reads the table back from the device record rather than from c, then copies it
                // into the undo record.
                uint[] keys = Pro2WiredAdvance.Instance.read_info_record_t.map_key[index].mode.key;
                Pro2WiredAdvance.Instance.read_info_record_t_undo.map_key[index].mode.key = Tools.Tools.DeepCopyByXml<uint[]>(keys);
            }

        }

        /// <summary>
        /// Sets both zoom factors to 1f in the live and the undo record alike, so the reset creates
        /// no undo difference.
        /// </summary>
        private void clearRumble(int index)
        {
            Pro2Advance.custom_config_record_t c = Pro2WiredAdvance.Instance.read_info_record_t;

            c.rumble[index].zoom_out[0] = 1f;
            c.rumble[index].zoom_out[1] = 1f;

            Pro2WiredAdvance.Instance.read_info_record_t = c;

            Pro2Advance.custom_config_record_t u = Pro2WiredAdvance.Instance.read_info_record_t_undo;

            u.rumble[index].zoom_out[0] = 1f;
            u.rumble[index].zoom_out[1] = 1f;

            Pro2WiredAdvance.Instance.read_info_record_t_undo = u;
        }

        /// <summary>
        /// The default stick range is 0 to 128 on each side, written identically to the live and
        /// undo records.
        /// </summary>
        private void clearSticks(int index)
        {
            Pro2Advance.custom_config_record_t c = Pro2WiredAdvance.Instance.read_info_record_t;

            c.joystick[index].range[0].start_value = 0;
            c.joystick[index].range[0].end_value = 128;
            c.joystick[index].range[1].start_value = 0;
            c.joystick[index].range[1].end_value = 128;

            Pro2WiredAdvance.Instance.read_info_record_t = c;

            //undo
            Pro2Advance.custom_config_record_t u = Pro2WiredAdvance.Instance.read_info_record_t_undo;

            u.joystick[index].range[0].start_value = 0;
            u.joystick[index].range[0].end_value = 128;
            u.joystick[index].range[1].start_value = 0;
            u.joystick[index].range[1].end_value = 128;

            Pro2WiredAdvance.Instance.read_info_record_t_undo = u;
        }

        /// <summary>
        /// Both records first get 0 to 255. When the device supports switch triggers, the start
        /// values are then raised to 77 in both.
        /// </summary>
        private void clearTriger(int index)
        {
            Pro2Advance.custom_config_record_t c = Pro2WiredAdvance.Instance.read_info_record_t;

            c.trigger[index].range[0].start_value = 0;
            c.trigger[index].range[0].end_value = 255;
            c.trigger[index].range[1].start_value = 0;
            c.trigger[index].range[1].end_value = 255;

            //trigger undo 
            Pro2Advance.custom_config_record_t u = Pro2WiredAdvance.Instance.read_info_record_t_undo;

            u.trigger[index].range[0].start_value = 0;
            u.trigger[index].range[0].end_value = 255;
            u.trigger[index].range[1].start_value = 0;
            u.trigger[index].range[1].end_value = 255;

            if (VIDPID.isSupportSwitchTrigger())
            {
                c.trigger[index].range[0].start_value = 77;
                c.trigger[index].range[1].start_value = 77;

                u.trigger[index].range[0].start_value = 77;
                u.trigger[index].range[1].start_value = 77;
            }

            // Both records are written back only here, after the 77 override, so the override
            // reaches the device object.
            Pro2WiredAdvance.Instance.read_info_record_t_undo = u;
            Pro2WiredAdvance.Instance.read_info_record_t = c;
        }

        /// <summary>
        /// Empties the macros in both records: the count becomes 0, and each of the four records is
        /// rebuilt with 18-entry digtal_joy, key_index and interval_time_index arrays.
        /// </summary>
        private void clearMacro(int index)
        {
            Pro2Advance.custom_config_record_t c = Pro2WiredAdvance.Instance.read_info_record_t;

            c.macro_fun[index].total_cnt = 0;

            for (int i = 0; i < 4; i++)
            {
                c.macro_fun[index].record[i] = new macro_key_record_t_Pro2();
                c.macro_fun[index].record[i].digtal_joy = new byte[18];
                c.macro_fun[index].record[i].key_index = new ushort[18];
                c.macro_fun[index].record[i].interval_time_index = new ushort[18];
            }

            Pro2WiredAdvance.Instance.read_info_record_t = c;

            //undo
            Pro2Advance.custom_config_record_t u = Pro2WiredAdvance.Instance.read_info_record_t_undo;

            u.macro_fun[index].total_cnt = 0;
            for (int i = 0; i < 4; i++)
            {
                u.macro_fun[index].record[i] = new macro_key_record_t_Pro2();
                u.macro_fun[index].record[i].digtal_joy = new byte[18];
                u.macro_fun[index].record[i].key_index = new ushort[18];
                u.macro_fun[index].record[i].interval_time_index = new ushort[18];
            }

            Pro2WiredAdvance.Instance.read_info_record_t_undo = u;

            // The UI list is emptied in place, so S_Define.DefineDatas must already exist when
            // this runs.
            S_Define.DefineDatas.Clear();
        }

        private void clearfeature(int index)
        {

            Pro2Advance.custom_config_record_t c = Pro2WiredAdvance.Instance.read_info_record_t;

            // Zeroes the whole feature word, which clears every bit the undo masks look at.
            c.special_feature[index].featrue = 0;

            Pro2WiredAdvance.Instance.read_info_record_t = c;

            //undo
            Pro2Advance.custom_config_record_t u = Pro2WiredAdvance.Instance.read_info_record_t_undo;

            u.special_feature[index].featrue = 0;

            Pro2WiredAdvance.Instance.read_info_record_t_undo = u;
        }

        private void clearName(int index)
        {
            // Only the live name is reset. The undo record keeps its name, so my_isSync reports
            // the slot as changed after a clear if the two names differ.
            Pro2WiredAdvance.Instance.read_info_record_t.file_name[index].name = S_AdvanceName.file_name_Empty;
        }

        private void enableFlagWithrecord(int index)
        {

            // Stamps the top-level flag and the six section flags of one slot. The file name has
            // no flag of its own.
            Pro2WiredAdvance.Instance.read_info_record_t.flag[index] = enableFlag;
            Pro2WiredAdvance.Instance.read_info_record_t.map_key[index].flag = enableFlag;
            Pro2WiredAdvance.Instance.read_info_record_t.joystick[index].flag = enableFlag;
            Pro2WiredAdvance.Instance.read_info_record_t.trigger[index].flag = enableFlag;
            Pro2WiredAdvance.Instance.read_info_record_t.rumble[index].flag = enableFlag;
            Pro2WiredAdvance.Instance.read_info_record_t.macro_fun[index].flag = enableFlag;
            Pro2WiredAdvance.Instance.read_info_record_t.special_feature[index].flag = enableFlag;
        }

        public void writeFlagEnable(int index)
        {
            // A pending clear swallows exactly one call: the flag is reset, and the zeroed flags
            // and their CRC stay as clearConfig left them.
            if (isClearConfig)
            {
                isClearConfig = false;
            }
            else
            {
                // Flags are stamped first, so the record handed to ANSI_CRC_16_Pro2 already
                // carries the enable marker.
                enableFlagWithrecord(index);

                //crc
                Pro2WiredAdvance.Instance.read_info_record_t.crc_value = Pro2Advance.ANSI_CRC_16_Pro2(Pro2WiredAdvance.Instance.read_info_record_t);
            }

        }

        public void saveCurrentConfig()
        {

            // Skipped during clearConfigWith, so UI values cannot be written over the defaults
            // being set.
            if (isClearing)
            {
                return;
            }

            Pro2Advance.custom_config_record_t c = Pro2WiredAdvance.Instance.read_info_record_t;

            // A slot whose key table was never filled is left untouched, and nothing from the UI
            // is saved into it.
            if (c.map_key[getPro2Index()].mode.key == null) return;


            //save current
            {

                //1.mapping
                c.map_key[getPro2Index()].mode.key = Tools.Tools.DeepCopyByXml<uint[]>(readkey_map(S_KeyMappings.Instance.Keymappings));

                //2.shake
                c.rumble[getPro2Index()].zoom_out[0] = skakeFloatWithLv(S_SHAKE.Left_lv_value);
                // Levels go back to zoom factors through skakeFloatWithLv; the read path uses
                // skakeLvWithFloat for the other direction.
                c.rumble[getPro2Index()].zoom_out[1] = skakeFloatWithLv(S_SHAKE.Right_lv_value);

                //3.joystick
                c.joystick[getPro2Index()].range[0].start_value = (byte)S_STICKS.LeftStart_value;
                // UI values are cast to byte, which keeps only the low 8 bits, so a value of 300
                // would be stored as 44.
                c.joystick[getPro2Index()].range[0].end_value = (byte)S_STICKS.LeftEnd_value;
                c.joystick[getPro2Index()].range[1].start_value = (byte)S_STICKS.RightStart_value;
                c.joystick[getPro2Index()].range[1].end_value = (byte)S_STICKS.RightEnd_value;

                //4.trigger
                c.trigger[getPro2Index()].range[0].start_value = (byte)S_TRIGGER.LeftStart_value;
                // The same byte truncation applies to trigger ranges.
                c.trigger[getPro2Index()].range[0].end_value = (byte)S_TRIGGER.LeftEnd_value;
                c.trigger[getPro2Index()].range[1].start_value = (byte)S_TRIGGER.RightStart_value;
                c.trigger[getPro2Index()].range[1].end_value = (byte)S_TRIGGER.RightEnd_value;
                
                //5.MACRO Function
                macro_key_record_t_Pro2[] records = Handle_Macros_Pro2();

                // The records come from Handle_Macros_Pro2, while the count is taken separately
                // from the UI list. readInfo_recordData later loads the macros back only when that
                // count is at most 4.
                c.macro_fun[getPro2Index()].record = Tools.Tools.DeepCopyByXml<macro_key_record_t_Pro2[]>(records);
                // The list count is cast to byte, so 256 entries would store a count of 0.
                c.macro_fun[getPro2Index()].total_cnt = (byte)S_Define.DefineDatas.Count;

                //6.PRO2 SPECIAL Function
                c.special_feature[getPro2Index()].featrue = BasicAdvanceUIData.HandleSpecial_feature();

                //7.ini name
                c.file_name[getPro2Index()].name = Tools.Tools.DeepCopyByXml<byte[]>(S_AdvanceName.file_name);

                // The local copy is written back once, after every section is filled.
                Pro2WiredAdvance.Instance.read_info_record_t = c;
            }
        }

        public void writeFlagunEnable(int index)
        {
            // Zeroing the flags makes the next readInfo_recordData reset every section of this
            // slot to defaults. The CRC is recomputed after the zeroing, so it matches the cleared
            // flags.
            Pro2WiredAdvance.Instance.read_info_record_t.flag[index] = 0;
            Pro2WiredAdvance.Instance.read_info_record_t.map_key[index].flag = 0;
            Pro2WiredAdvance.Instance.read_info_record_t.joystick[index].flag = 0;
            Pro2WiredAdvance.Instance.read_info_record_t.trigger[index].flag = 0;
            Pro2WiredAdvance.Instance.read_info_record_t.rumble[index].flag = 0;
            Pro2WiredAdvance.Instance.read_info_record_t.macro_fun[index].flag = 0;
            Pro2WiredAdvance.Instance.read_info_record_t.special_feature[index].flag = 0;

            Pro2WiredAdvance.Instance.read_info_record_t.crc_value = Pro2Advance.ANSI_CRC_16_Pro2(Pro2WiredAdvance.Instance.read_info_record_t);
        }

        public bool my_isUndo(UNDOType type)
        {
            // Reports whether one category of the current slot differs from the undo record, that
            // is, whether undoing it would change anything. Feature bits outside the category's
            // mask are ignored, so each category sees only its own bits.
            Pro2Advance.custom_config_record_t config = Pro2WiredAdvance.Instance.read_info_record_t;
            Pro2Advance.custom_config_record_t configUndo = Pro2WiredAdvance.Instance.read_info_record_t_undo;

            //buttonLayout
            if (type == UNDOType.UNDOTypeMappings)
            {
                if (type == UNDOType.UNDOTypeMappings)
                {
                    // Only the first 20 keys are compared, matching the 20-entry tables
                    // clearMapping builds.
                    for (int i = 0; i < 20; i++)
                    {
                        if (config.map_key[getPro2Index()].mode.key[i] != configUndo.map_key[getPro2Index()].mode.key[i])
                        {
                            return true;
                        }
                    }
                }
            }

            if (type == UNDOType.UNDOTypeSticks)
            {
                if (config.joystick[getPro2Index()].range[0].start_value != configUndo.joystick[getPro2Index()].range[0].start_value)
                {
                    return true;
                }

                if (config.joystick[getPro2Index()].range[0].end_value != configUndo.joystick[getPro2Index()].range[0].end_value)
                {
                    return true;
                }

                if (config.joystick[getPro2Index()].range[1].start_value != configUndo.joystick[getPro2Index()].range[1].start_value)
                {
                    return true;
                }

                if (config.joystick[getPro2Index()].range[1].end_value != configUndo.joystick[getPro2Index()].range[1].end_value)
                {
                    return true;
                }

                // The stick-related feature bits are those in 5407, which is 0x151F: bits 0 to 4,
                // 8, 10 and 12. A change elsewhere in the word does not count here.
                if (config.special_feature[getPro2Index()].featrue != configUndo.special_feature[getPro2Index()].featrue)
                {
                    uint a = (config.special_feature[getPro2Index()].featrue) & 5407;
                    uint b = (configUndo.special_feature[getPro2Index()].featrue) & 5407;

                    if (a != b)
                    {
                        return true;
                    }
                }
            }

            if (type == UNDOType.UNDOTypeTrigger)
            {
                if (config.trigger[getPro2Index()].range[0].start_value != configUndo.trigger[getPro2Index()].range[0].start_value)
                {
                    return true;
                }

                if (config.trigger[getPro2Index()].range[0].end_value != configUndo.trigger[getPro2Index()].range[0].end_value)
                {
                    return true;
                }

                if (config.trigger[getPro2Index()].range[1].start_value != configUndo.trigger[getPro2Index()].range[1].start_value)
                {
                    return true;
                }

                if (config.trigger[getPro2Index()].range[1].end_value != configUndo.trigger[getPro2Index()].range[1].end_value)
                {
                    return true;
                }

                if (config.special_feature[getPro2Index()].featrue != configUndo.special_feature[getPro2Index()].featrue)
                {
                    // For triggers, only bit 7 (value 128) of the feature word counts.
                    uint a = config.special_feature[getPro2Index()].featrue & 128;
                    uint b = (configUndo.special_feature[getPro2Index()].featrue) & 128;

                    if (a != b)
                    {
                        return true;
                    }
                }
            }

            if (type == UNDOType.UNDOTypeShake)
            {
                // Zoom factors are compared as exact floats, so any change in the stored factor
                // counts.
                if (config.rumble[getPro2Index()].zoom_out[0] != configUndo.rumble[getPro2Index()].zoom_out[0])
                {
                    return true;
                }

                if (config.rumble[getPro2Index()].zoom_out[1] != configUndo.rumble[getPro2Index()].zoom_out[1])
                {
                    return true;
                }

                if (config.special_feature[getPro2Index()].featrue != configUndo.special_feature[getPro2Index()].featrue)
                {
                    // For shake, only bit 11 (0x800, value 2048) of the feature word counts.
                    uint a = (config.special_feature[getPro2Index()].featrue) & (0x00000800);
                    uint b = (configUndo.special_feature[getPro2Index()].featrue) & (0x00000800);

                    if (a != b)
                    {
                        return true;
                    }
                }


            }

            if (type == UNDOType.UNDOTypeDefine)
            {
                //macro
                macro_fun_record_t_Pro2 macro = config.macro_fun[getPro2Index()];
                macro_fun_record_t_Pro2 macroUndo = configUndo.macro_fun[getPro2Index()];

                // Records are walked in index order, and the first difference found returns true.
                for (int j = 0; j < macro.record.Length; j++)
                {
                    macro_key_record_t_Pro2 macro_key_record = macro.record[j];
                    macro_key_record_t_Pro2 macro_key_record_undo = macroUndo.record[j];

                    // An undo record with max_index 0xFF ends the whole check with false, so later
                    // records are never compared.
                    if (macro_key_record_undo.max_index == 0xFF)
                    {
                        return false;
                    }

                    if (macro_key_record.max_index != macro_key_record_undo.max_index)
                    {
                        return true;
                    }

                    if (macro_key_record.key_map != macro_key_record_undo.key_map)
                    {
                        return true;
                    }

                    if (macro_key_record.key_index.Length != macro_key_record_undo.key_index.Length)
                    {
                        return true;
                    }

                    if (macro_key_record.digtal_joy.Length != macro_key_record_undo.digtal_joy.Length)
                    {
                        return true;
                    }

                    //digtal_joy
                    for (int y = 0; y < macro_key_record.digtal_joy.Length; y++)
                    {
                        if (macro_key_record.digtal_joy[y] != macro_key_record_undo.digtal_joy[y])
                        {
                            return true;
                        }
                    }

                    //key_index
                    for (int k = 0; k < macro_key_record.key_index.Length; k++)
                    {
                        if (macro_key_record.key_index[k] != macro_key_record_undo.key_index[k])
                        {
                            return true;
                        }

                        // An interval is compared only where the undo record's interval is
                        // nonzero. Where it is zero, any live interval counts as unchanged.
                        if (macro_key_record_undo.interval_time_index[k] != 0)
                        {
                            if (macro_key_record.interval_time_index[k] != macro_key_record_undo.interval_time_index[k])
                            {
                                return true;
                            }
                        }

                    }

                }
            }

            return false;
        }

        public void my_setUndo(UNDOType type)
        {

            // Restores one category of the current slot from the undo record, writes the record
            // back and reloads the UI from it.
            Pro2Advance.custom_config_record_t config = Pro2WiredAdvance.Instance.read_info_record_t;
            Pro2Advance.custom_config_record_t configUndo = Pro2WiredAdvance.Instance.read_info_record_t_undo;
            if (type == UNDOType.UNDOTypeMappings)
            {
                config.map_key[getPro2Index()].mode.key = Tools.Tools.DeepCopyByXml<uint[]>(configUndo.map_key[getPro2Index()].mode.key);
            }

            if (type == UNDOType.UNDOTypeSticks)
            {

                config.joystick[getPro2Index()].range[0] = Tools.Tools.DeepCopyByXml<action_range_t>(configUndo.joystick[getPro2Index()].range[0]);

                config.joystick[getPro2Index()].range[1] = Tools.Tools.DeepCopyByXml<action_range_t>(configUndo.joystick[getPro2Index()].range[1]);

                uint b = 0;
                // Keeps the live bits outside the stick mask and takes the masked bits from undo.
                // The two parts share no bits, so the addition acts as OR. The ulong literal's low
                // 32 bits, 0xFFFFEAE0, are the complement of 0x151F. For example, live 0x2081 and
                // undo 0x0003 give 0x2080 + 0x0003 = 0x2083.
                b = (uint)(config.special_feature[getPro2Index()].featrue & (0xFFFFFFFFFFFFEAE0));
                b = b + ((configUndo.special_feature[getPro2Index()].featrue) & 5407);

                config.special_feature[getPro2Index()].featrue = Tools.Tools.DeepCopyByXml<uint>(b);
            }

            if (type == UNDOType.UNDOTypeTrigger)
            {
                config.trigger[getPro2Index()].range[0] = Tools.Tools.DeepCopyByXml<action_range_t>(configUndo.trigger[getPro2Index()].range[0]);

                config.trigger[getPro2Index()].range[1] = Tools.Tools.DeepCopyByXml<action_range_t>(configUndo.trigger[getPro2Index()].range[1]);

                uint b = 0;
                // The same merge for the trigger bit: every live bit except 0x80, plus undo's
                // 0x80.
                b = (uint)(config.special_feature[getPro2Index()].featrue & (0xFFFFFFFFFFFFFF7F));
                b = b + ((configUndo.special_feature[getPro2Index()].featrue) & 128);

                config.special_feature[getPro2Index()].featrue = Tools.Tools.DeepCopyByXml<uint>(b);

            }

            if (type == UNDOType.UNDOTypeShake)
            {

                config.rumble[getPro2Index()].zoom_out = Tools.Tools.DeepCopyByXml<float[]>(configUndo.rumble[getPro2Index()].zoom_out);

                uint b = 0;
                // The same merge for the shake bit 0x800: every live bit except it, plus undo's
                // value of it.
                b = (uint)(config.special_feature[getPro2Index()].featrue & (0xFFFFFFFFFFFFF7FF));
                b = b + ((configUndo.special_feature[getPro2Index()].featrue) & 2048);

                config.special_feature[getPro2Index()].featrue = Tools.Tools.DeepCopyByXml<uint>(b);
            }


            if (type == UNDOType.UNDOTypeDefine)
            {
                // The whole macro entry is replaced, count and records together.
                config.macro_fun[getPro2Index()] = Tools.Tools.DeepCopyByXml<macro_fun_record_t_Pro2>(configUndo.macro_fun[getPro2Index()]);
            }

            // The reload that follows goes through readInfo_recordData. A section whose flag lacks
            // the marker is therefore reset to defaults rather than shown as restored.
            Pro2WiredAdvance.Instance.read_info_record_t = config;

            //reflesh UI again
            readInfo_recordData();
        }

        public void clearConfig()
        {

            // Resets slots 0 to 2 in full and zeroes their flags and CRC. Then it arms
            // isClearConfig, so the next writeFlagEnable leaves those flags zeroed.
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

        public void clearConfigWith(int index)
        {

            // An index outside 0 to 2 returns without any change.
            if (index < 0 || index > 2) return;

            // Held for the whole reset so that saveCurrentConfig, if it is reached meanwhile,
            // returns early. Unlike clearConfig, this does not arm isClearConfig, so the next
            // writeFlagEnable stamps flags again.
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

        private bool my_isSync(int index)
        {
            // Returns true as soon as any part of the slot differs from the undo record. It checks
            // the map, sticks, triggers, rumble, macros, the full feature word and the 32-byte
            // name, in that order. False means everything matched.
            Pro2Advance.custom_config_record_t config = Pro2WiredAdvance.Instance.read_info_record_t;
            Pro2Advance.custom_config_record_t configUndo = Pro2WiredAdvance.Instance.read_info_record_t_undo;

            // An 18-entry key table ends the check for this slot with false, before any comparison
            // runs.
            if (config.map_key[index].mode.key.Length == 0x12)
            {
                return false;
            }

            //Map
            {

                for (int i = 0; i < 20; i++)
                {
                    if (config.map_key[index].mode.key[i] != configUndo.map_key[index].mode.key[i])
                    {
                        return true;
                    }
                }

            }

            //Stick
            {

                if (config.joystick[index].range[0].start_value != configUndo.joystick[index].range[0].start_value)
                {
                    return true;
                }

                if (config.joystick[index].range[0].end_value != configUndo.joystick[index].range[0].end_value)
                {
                    return true;
                }

                if (config.joystick[index].range[1].start_value != configUndo.joystick[index].range[1].start_value)
                {
                    return true;
                }

                if (config.joystick[index].range[1].end_value != configUndo.joystick[index].range[1].end_value)
                {
                    return true;
                }
            }

            //Trigger
            {
                if (config.trigger[index].range[0].start_value != configUndo.trigger[index].range[0].start_value)
                {
                    return true;
                }

                if (config.trigger[index].range[0].end_value != configUndo.trigger[index].range[0].end_value)
                {
                    return true;
                }

                if (config.trigger[index].range[1].start_value != configUndo.trigger[index].range[1].start_value)
                {
                    return true;
                }

                if (config.trigger[index].range[1].end_value != configUndo.trigger[index].range[1].end_value)
                {
                    return true;
                }
            }


            //Rumble
            {
                // A NaN left zoom skips both rumble comparisons. NaN compares unequal to every
                // value, so without this the slot would always be reported as changed.
                if (float.IsNaN(config.rumble[index].zoom_out[0]))
                {
                }
                else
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
            }

            //Macro
            {
                // Unlike my_isUndo, this also compares the macro count before walking the records.
                if (config.macro_fun[index].total_cnt != configUndo.macro_fun[index].total_cnt)
                {
                    return true;
                }


                for (int i = 0; i < config.macro_fun[index].record.Length; i++)
                {
                    macro_key_record_t_Pro2 macro_key_record = config.macro_fun[index].record[i];
                    macro_key_record_t_Pro2 macro_key_record_undo = configUndo.macro_fun[index].record[i];

                    // Same 0xFF end rule as in my_isUndo, but it ends only the macro scan.
                    if (macro_key_record_undo.max_index == 0xFF)
                    {
                        break;
                    }

                    if (macro_key_record.max_index != macro_key_record_undo.max_index)
                    {
                        return true;
                    }

                    if (macro_key_record.key_map != macro_key_record_undo.key_map)
                    {
                        return true;
                    }

                    if (macro_key_record.key_index.Length != macro_key_record_undo.key_index.Length)
                    {
                        return true;
                    }

                    if (macro_key_record.digtal_joy.Length != macro_key_record_undo.digtal_joy.Length)
                    {
                        return true;
                    }

                    //digtal_joy
                    for (int j = 0; j < macro_key_record.digtal_joy.Length; j++)
                    {
                        if (macro_key_record.digtal_joy[j] != macro_key_record_undo.digtal_joy[j])
                        {
                            return true;
                        }
                    }

                    //key_index
                    for (int k = 0; k < macro_key_record.key_index.Length; k++)
                    {
                        if (macro_key_record.key_index[k] != macro_key_record_undo.key_index[k])
                        {
                            return true;
                        }

                        if (macro_key_record_undo.interval_time_index[k] != 0)
                        {
                            if (macro_key_record.interval_time_index[k] != macro_key_record_undo.interval_time_index[k])
                            {
                                return true;
                            }
                        }

                    }

                }
            }

            //Special
            {
                // Here the whole feature word is compared, with no per-category mask.
                if (config.special_feature[index].featrue != configUndo.special_feature[index].featrue)
                {
                    return true;
                }
            }

            //Name
            {
                // The name comparison reads 32 bytes from both the live and the undo name arrays.
                for (int i = 0; i < 0x20; i++)
                {
                    if (config.file_name[index].name[i] != configUndo.file_name[index].name[i])
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private bool my_isSync()
        {
            // Checks slots 0, 1 and 2 in order and stops at the first one that differs. The slot
            // chosen by getPro2Index plays no part here.
            bool is_sync = my_isSync(0);
            if (is_sync)
                return is_sync;

            is_sync = my_isSync(1);

            if (is_sync)
                return is_sync;

            is_sync = my_isSync(2);
            return is_sync;
        }
        


        //Define key
        public bool my_isdefine()
        {
            // Always returns false.
            return false;
        }

    }

}
