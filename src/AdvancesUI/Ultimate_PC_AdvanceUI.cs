/*
 * Moves one slot (0 to 2) of the configuration record held by Ultimate_PC_Advance.Instance between
 * that record and the static editor models: S_KeyMappings, S_SHAKE, S_STICKS, S_TRIGGER, S_Define,
 * the special-feature helpers and S_AdvanceName. readInfo_recordData loads a slot into the
 * editors, first resetting any section whose flag is not enableFlag to defaults in both the live
 * record and the undo record. saveCurrentConfig copies editor values back into the live record
 * only. The undo record is the baseline that my_isUndo and my_isSync compare against and that
 * my_setUndo restores from. writeFlagEnable and writeFlagunEnable stamp the section flags, and
 * recompute the CRC after changing them.
 */
using System.Collections.Generic;
using Advance.Data;
using Advance.Tools;
using Advance.Advances;
using Advance.Hid;

namespace Advance.AdvancesUI
{
    /// <summary>
    /// Singleton editor adapter for the Ultimate PC record. Every member reads and writes the
    /// shared records on Ultimate_PC_Advance.Instance, so all callers see the same live and undo
    /// state.
    /// </summary>
    class Ultimate_PC_AdvanceUI : BasicAdvanceUIData
    {
        /// <summary>
        /// Private so that the Instance property is the only way to get an object.
        /// </summary>
        private Ultimate_PC_AdvanceUI() { }

        private static Ultimate_PC_AdvanceUI instance = null;
        private static readonly object padlock = new object();
        /// <summary>
        /// Lazily creates the single instance. The whole check-and-create runs under padlock on
        /// every get, so two threads racing on first use still receive the same object.
        /// </summary>
        public static Ultimate_PC_AdvanceUI Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new Ultimate_PC_AdvanceUI();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// A section is treated as valid only when its flag equals this exact value.
        /// readInfo_recordData resets any other value to defaults, and enableFlagWithrecord writes
        /// this value into every section flag of a slot.
        /// </summary>
        public uint enableFlag = 0x20200911;
        public uint notenableFlag = 0x20190000;
        public uint readenableFlagError = 0x0A;
        /// <summary>
        /// Selected slot. The value 99 means "not chosen yet": setFirstIndex only replaces 99, and
        /// getUltimate_PC_Index maps any value of 3 or more to slot 0.
        /// </summary>
        public ushort firstReadIndex = 99;
        /// <summary>
        /// One-shot flag set by clearConfig. The next writeFlagEnable call clears it and returns
        /// without re-enabling the slot, so a refresh or write right after a full clear leaves the
        /// flags at zero.
        /// </summary>
        public bool isClearConfig = false;
        /// <summary>
        /// The order matters. The slot index is fixed first, from the device's cur_slot unless
        /// already chosen. Loading then runs, and it may reset invalid sections. Only then are the
        /// flags stamped and the CRC recomputed, so the CRC covers the defaults just written.
        /// </summary>
        public override void PrepareRefreshUI()
        {
            setFirstIndex(Advances.Ultimate_PC_Advance.Instance.read_info_record_t.cur_slot);

            readInfo_recordData();

            writeFlagEnable(getUltimate_PC_Index());
        }
        /// <summary>
        /// Set only while clearConfigWith runs. saveCurrentConfig checks it and does nothing, so
        /// editor values cannot be written over a slot that is being reset.
        /// </summary>
        private bool isClearing = false;
        /// <summary>
        /// Same loading path as PrepareRefreshUI, but leaves the slot flags and CRC as they are. A
        /// slot whose sections are invalid therefore still reads as disabled afterwards.
        /// </summary>
        public void PrepareRefreshUI1()
        {
            setFirstIndex(Advances.Ultimate_PC_Advance.Instance.read_info_record_t.cur_slot);

            readInfo_recordData();
        }
        public override void PrepareWriteConfig()
        {
            // Copies the editor values into the record, then marks the slot in use.
            saveCurrentConfig();
            writeFlagEnable(getUltimate_PC_Index());
        }

        /// <summary>
        /// The base-class hooks below only forward to the my_* implementations in this class.
        /// </summary>
        public override bool isUndo(UNDOType type)
        {
            return my_isUndo(type);
        }
        public override void setUndo(UNDOType type)
        {
            my_setUndo(type);
        }
        public override void saveConfig()
        {
            saveCurrentConfig();
        }
        public override bool isSync()
        {
            return my_isSync();
        }

        /// <summary>
        /// Maps the stored index to a usable slot. Values 0, 1 and 2 are returned as is; anything
        /// else, including the 99 sentinel, gives slot 0. For example, 99 returns 0 and 2 returns
        /// 2.
        /// </summary>
        public int getUltimate_PC_Index()
        {
            if (firstReadIndex < 3)
            {
                return firstReadIndex;
            }
            return 0;
        }
        /// <summary>
        /// Restores the sentinel so that the next PrepareRefreshUI or PrepareRefreshUI1 takes the
        /// slot from cur_slot again.
        /// </summary>
        public void resetFirstIndex()
        {
            firstReadIndex = 99;
        }
        /// <summary>
        /// Only the first call after a reset has an effect. Later calls return early, so a slot
        /// chosen through setUltimate_PC_Index survives a refresh.
        /// </summary>
        private void setFirstIndex(int index)
        {
            if (firstReadIndex != 99) return;
            firstReadIndex = (ushort)index;
        }
        /// <summary>
        /// Sets the slot with no range check. The ushort cast wraps negatives: -1 becomes 65535,
        /// which getUltimate_PC_Index then treats as slot 0.
        /// </summary>
        public void setUltimate_PC_Index(int index)
        {
            firstReadIndex = (ushort)index;
        }
        /// <summary>
        /// Loads the current slot into the editor models one section at a time. Each section's flag
        /// is checked first, and a failed check resets that section in the live and undo records
        /// before its values are read. The editors therefore show defaults rather than whatever
        /// bytes an invalid section held. my_setUndo calls this again so the editors follow a
        /// restore.
        /// </summary>
        public void readInfo_recordData()
        {
            //key mapping
            uint keyFlag = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.map_key[getUltimate_PC_Index()].flag;
            // A flag other than enableFlag means the stored key table is not used. clearMapping
            // installs the default 20-entry table for the current gamepad_mode.
            if (keyFlag != enableFlag)
            {
                clearMapping(getUltimate_PC_Index());
            }
            uint[] keys = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.map_key[getUltimate_PC_Index()].mode.key;
            // The key codes are converted to mapping entries, and a deep copy is handed to the
            // shared S_KeyMappings. Later edits in the editor therefore do not alias the local
            // list.
            List<S_KeyMapping> KeyMappings = swtichData(keys);
            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.OnlyOneMode;
            S_KeyMappings.Instance.Keymappings = Tools.Tools.DeepCopyByXml<List<S_KeyMapping>>(KeyMappings);
            //shake
            uint shackflag = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.rumble[getUltimate_PC_Index()].flag;
            // Invalid rumble data is reset to a zoom of 1.0 on both sides before being converted
            // to the editor level values.
            if (shackflag != enableFlag)
            {
                clearRumble(getUltimate_PC_Index());
            }
            float left = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.rumble[getUltimate_PC_Index()].zoom_out[0];
            // Index 0 of zoom_out feeds the left level and index 1 the right level.
            // saveCurrentConfig writes them back in the same order.
            int left_lv = skakeLvWithFloat(left);
            S_SHAKE.Left_lv_value = left_lv;

            float right = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.rumble[getUltimate_PC_Index()].zoom_out[1];
            int right_lv = skakeLvWithFloat(right);
            S_SHAKE.Right_lv_value = right_lv;
            //stick
            uint stickflag = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.joystick[getUltimate_PC_Index()].flag;
            // An invalid stick section is reset to a range of 0 to 128 on both sides, and those
            // ranges are then shown.
            if (stickflag != enableFlag)
            {
                clearSticks(getUltimate_PC_Index());
            }
            // Range index 0 is the left stick and index 1 the right stick; the trigger section
            // below uses the same order.
            byte leftStart = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.joystick[getUltimate_PC_Index()].range[0].start_value;
            byte leftEnd = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.joystick[getUltimate_PC_Index()].range[0].end_value;
            byte RightStart = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.joystick[getUltimate_PC_Index()].range[1].start_value;
            byte RightEnd = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.joystick[getUltimate_PC_Index()].range[1].end_value;
            S_STICKS.LeftStart_value = leftStart;
            S_STICKS.LeftEnd_value = leftEnd;
            S_STICKS.RightStart_value = RightStart;
            S_STICKS.RightEnd_value = RightEnd;
            //trigger
            uint trigerflag = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.trigger[getUltimate_PC_Index()].flag;
            // An invalid trigger section is reset to the full 0x00 to 0xff range, with a different
            // start value on devices where VIDPID.isSupportSwitchTrigger() is true.
            if (trigerflag != enableFlag)
            {
                clearTriger(getUltimate_PC_Index());
            }
            byte triLeftStart = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.trigger[getUltimate_PC_Index()].range[0].start_value;
            byte triLeftEnd = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.trigger[getUltimate_PC_Index()].range[0].end_value;
            byte triRightStart = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.trigger[getUltimate_PC_Index()].range[1].start_value;
            byte triRightEnd = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.trigger[getUltimate_PC_Index()].range[1].end_value;
            S_TRIGGER.LeftStart_value = triLeftStart;
            S_TRIGGER.LeftEnd_value = triLeftEnd;
            S_TRIGGER.RightStart_value = triRightStart;
            S_TRIGGER.RightEnd_value = triRightEnd;
            //macro
            uint macroflag = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.macro_fun[getUltimate_PC_Index()].flag;
            // An invalid macro section is emptied: total_cnt becomes 0 and S_Define.DefineDatas is
            // cleared inside clearMacro.
            if (macroflag != enableFlag)
            {
                clearMacro(getUltimate_PC_Index());
            }
            // Only counts of 0 to 4 are loaded, which matches the four record slots clearMacro
            // allocates. A larger count leaves S_Define.DefineDatas as it was, so the editor keeps
            // its previous list.
            if (Advances.Ultimate_PC_Advance.Instance.read_info_record_t.macro_fun[getUltimate_PC_Index()].total_cnt <= 4)
            {
                List<S_DefineData> defineList = new List<S_DefineData>();
                for (int i = 0; i < Advances.Ultimate_PC_Advance.Instance.read_info_record_t.macro_fun[getUltimate_PC_Index()].total_cnt; i++)
                {
                    S_DefineData data = switchdefineData_Pro2(Advances.Ultimate_PC_Advance.Instance.read_info_record_t.macro_fun[getUltimate_PC_Index()].record[i]);
                    defineList.Add(data);
                }
                // The list is replaced as a whole, so a count of 0 leaves the editor with an empty
                // list.
                S_Define.DefineDatas = defineList;
            }
            //feature
            uint featureflag = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.special_feature[getUltimate_PC_Index()].flag;
            // An invalid feature section is reset to 0, which switchSpecial_feature then receives.
            if (featureflag != enableFlag)
            {
                clearfeature(getUltimate_PC_Index());
            }
            uint feature = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.special_feature[getUltimate_PC_Index()].featrue;
            switchSpecial_feature(feature);
            // The name has no flag of its own and is always taken as stored. This assigns the
            // stored array itself, not a copy; saveCurrentConfig deep-copies it on the way back.
            S_AdvanceName.file_name = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.file_name[getUltimate_PC_Index()].name;
        }
        /// <summary>
        /// Installs the default 20-entry key table for a slot. The table depends on gamepad_mode:
        /// mode 0 puts KEY_SCREENSHOT_MAP in position 13, mode 1 puts KEY_P1_MAP and KEY_P2_MAP in
        /// the last two positions, and any other mode keeps the first table, with KEY_MENU_MAP and
        /// two KEY_NULL_MAP entries. The undo record receives an XML deep copy, so later edits to
        /// the live table do not change the baseline.
        /// </summary>
        private void clearMapping(int index)
        {
            Advances.Ultimate_PC_Advance.custom_config_record_t read = Advances.Ultimate_PC_Advance.Instance.read_info_record_t;
            read.map_key[index].mode.key = new uint[] { KEY_B_MAP, KEY_A_MAP, KEY_Y_MAP, KEY_X_MAP, KEY_L1_MAP, KEY_R1_MAP, KEY_L2_MAP, KEY_R2_MAP, KEY_L3_MAP, KEY_R3_MAP, KEY_SELECT_MAP, KEY_START_MAP, KEY_MENU_MAP, KEY_HOME_MAP, DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP, KEY_NULL_MAP, KEY_NULL_MAP };
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t = read;
            // These writes follow the assignment back to the instance but still reach its record,
            // because they go through the same map_key array. The read-back below relies on this.
            if (read.gamepad_mode == 0)
            {
                read.map_key[index].mode.key = new uint[] { KEY_B_MAP, KEY_A_MAP, KEY_Y_MAP, KEY_X_MAP, KEY_L1_MAP, KEY_R1_MAP, KEY_L2_MAP, KEY_R2_MAP, KEY_L3_MAP, KEY_R3_MAP, KEY_SELECT_MAP, KEY_START_MAP, KEY_SCREENSHOT_MAP, KEY_HOME_MAP, DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP, KEY_NULL_MAP, KEY_NULL_MAP };
            }
            if (read.gamepad_mode == 1)
            {
                read.map_key[index].mode.key = new uint[] { KEY_B_MAP, KEY_A_MAP, KEY_Y_MAP, KEY_X_MAP, KEY_L1_MAP, KEY_R1_MAP, KEY_L2_MAP, KEY_R2_MAP, KEY_L3_MAP, KEY_R3_MAP, KEY_SELECT_MAP, KEY_START_MAP, KEY_MENU_MAP, KEY_HOME_MAP, DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP, KEY_P1_MAP, KEY_P2_MAP };
            }
            uint[] result = Advances.Ultimate_PC_Advance.Instance.read_info_record_t.map_key[index].mode.key;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t_undo.map_key[index].mode.key = Tools.Tools.DeepCopyByXml<uint[]>(result);
        }
        /// <summary>
        /// Sets both rumble zoom factors of a slot to 1.0 in the live record and the undo record.
        /// The two therefore match, and my_isUndo reports no shake change right after a reset.
        /// </summary>
        private void clearRumble(int index)
        {
            Advances.Ultimate_PC_Advance.custom_config_record_t read = Advances.Ultimate_PC_Advance.Instance.read_info_record_t;
            read.rumble[index].zoom_out[0] = 1.0f;
            read.rumble[index].zoom_out[1] = 1.0f;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t = read;
            Advances.Ultimate_PC_Advance.custom_config_record_t undo = Advances.Ultimate_PC_Advance.Instance.read_info_record_t_undo;
            undo.rumble[index].zoom_out[0] = 1.0f;
            undo.rumble[index].zoom_out[1] = 1.0f;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t_undo = undo;
        }
        /// <summary>
        /// Resets both stick ranges of a slot to 0 to 128 in the live and undo records, keeping the
        /// two equal.
        /// </summary>
        private void clearSticks(int index)
        {
            Advances.Ultimate_PC_Advance.custom_config_record_t read = Advances.Ultimate_PC_Advance.Instance.read_info_record_t;
            read.joystick[index].range[0].start_value = 0;
            read.joystick[index].range[0].end_value = 128;
            read.joystick[index].range[1].start_value = 0;
            read.joystick[index].range[1].end_value = 128;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t = read;
            Advances.Ultimate_PC_Advance.custom_config_record_t undo = Advances.Ultimate_PC_Advance.Instance.read_info_record_t_undo;
            undo.joystick[index].range[0].start_value = 0;
            undo.joystick[index].range[0].end_value = 128;
            undo.joystick[index].range[1].start_value = 0;
            undo.joystick[index].range[1].end_value = 128;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t_undo = undo;
        }
        /// <summary>
        /// Resets both trigger ranges to 0x00 to 0xff, or to a start of 0x4D where
        /// VIDPID.isSupportSwitchTrigger() is true. Both records are assigned back only after the
        /// device check, so they always receive the same final values.
        /// </summary>
        private void clearTriger(int index)
        {
            Advances.Ultimate_PC_Advance.custom_config_record_t read = Advances.Ultimate_PC_Advance.Instance.read_info_record_t;
            read.trigger[index].range[0].start_value = 0x00;
            read.trigger[index].range[0].end_value = 0xff;
            read.trigger[index].range[1].start_value = 0x00;
            read.trigger[index].range[1].end_value = 0xff;
            Advances.Ultimate_PC_Advance.custom_config_record_t undo = Advances.Ultimate_PC_Advance.Instance.read_info_record_t_undo;
            undo.trigger[index].range[0].start_value = 0x00;
            undo.trigger[index].range[0].end_value = 0xff;
            undo.trigger[index].range[1].start_value = 0x00;
            undo.trigger[index].range[1].end_value = 0xff;
            if (VIDPID.isSupportSwitchTrigger())
            {
                read.trigger[index].range[0].start_value = 0x4D;
                read.trigger[index].range[1].start_value = 0x4D;
                undo.trigger[index].range[0].start_value = 0x4D;
                undo.trigger[index].range[1].start_value = 0x4D;
            }
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t = read;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t_undo = undo;
        }
        /// <summary>
        /// Empties a slot's macros. total_cnt becomes 0, and each of the four records gets fresh
        /// 18-element arrays for digtal_joy, key_index and interval_time_index, in both the live
        /// and undo records. It also clears the shared S_Define.DefineDatas list, so the editor
        /// empties even when called from clearConfig.
        /// </summary>
        private void clearMacro(int index)
        {
            Advances.Ultimate_PC_Advance.custom_config_record_t read = Advances.Ultimate_PC_Advance.Instance.read_info_record_t;
            read.macro_fun[index].total_cnt = 0;
            for (int i = 0; i < 4; i++)
            {
                read.macro_fun[index].record[i] = new macro_key_record_t_Pro2();
                read.macro_fun[index].record[i].digtal_joy = new byte[18];
                read.macro_fun[index].record[i].key_index = new ushort[18];
                read.macro_fun[index].record[i].interval_time_index = new ushort[18];
            }
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t = read;
            Advances.Ultimate_PC_Advance.custom_config_record_t undo = Advances.Ultimate_PC_Advance.Instance.read_info_record_t_undo;
            undo.macro_fun[index].total_cnt = 0;
            for (int i = 0; i < 4; i++)
            {
                undo.macro_fun[index].record[i] = new macro_key_record_t_Pro2();
                undo.macro_fun[index].record[i].digtal_joy = new byte[18];
                undo.macro_fun[index].record[i].key_index = new ushort[18];
                undo.macro_fun[index].record[i].interval_time_index = new ushort[18];
            }
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t_undo = undo;
            S_Define.DefineDatas.Clear();
        }
        private void clearfeature(int index)
        {
            Advances.Ultimate_PC_Advance.custom_config_record_t read = Advances.Ultimate_PC_Advance.Instance.read_info_record_t;
            read.special_feature[index].featrue = 0;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t = read;
            Advances.Ultimate_PC_Advance.custom_config_record_t undo = Advances.Ultimate_PC_Advance.Instance.read_info_record_t_undo;
            undo.special_feature[index].featrue = 0;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t_undo = undo;
        }
        /// <summary>
        /// Replaces the name in the live record only; the undo record keeps its old name. my_isSync
        /// can therefore report a difference for this slot after a clear.
        /// </summary>
        private void clearName(int index)
        {
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.file_name[index].name = S_AdvanceName.file_name_Empty;
        }
        /// <summary>
        /// Copies every editor model into the current slot of the live record. The undo record is
        /// left untouched, so my_isUndo and my_isSync can detect the edits. The method does nothing
        /// during clearConfigWith, and also when the slot's key table is null, which avoids writing
        /// over a slot that holds no data.
        /// </summary>
        public void saveCurrentConfig()
        {
            if (isClearing) return;

            Advances.Ultimate_PC_Advance.custom_config_record_t read = Advances.Ultimate_PC_Advance.Instance.read_info_record_t;
            if (read.map_key[getUltimate_PC_Index()].mode.key == null) return;
            // The byte casts below truncate in an unchecked context. An editor value of 300 is
            // stored as 44, so the editors are expected to stay within 0 to 255.
            read.map_key[getUltimate_PC_Index()].mode.key = Tools.Tools.DeepCopyByXml<uint[]>(readkey_map(S_KeyMappings.Instance.Keymappings));
            read.rumble[getUltimate_PC_Index()].zoom_out[0] = skakeFloatWithLv(S_SHAKE.Left_lv_value);
            read.rumble[getUltimate_PC_Index()].zoom_out[1] = skakeFloatWithLv(S_SHAKE.Right_lv_value);
            //stick
            read.joystick[getUltimate_PC_Index()].range[0].start_value = (byte)S_STICKS.LeftStart_value;
            read.joystick[getUltimate_PC_Index()].range[0].end_value = (byte)S_STICKS.LeftEnd_value;
            read.joystick[getUltimate_PC_Index()].range[1].start_value = (byte)S_STICKS.RightStart_value;
            read.joystick[getUltimate_PC_Index()].range[1].end_value = (byte)S_STICKS.RightEnd_value;
            //trigger
            read.trigger[getUltimate_PC_Index()].range[0].start_value = (byte)S_TRIGGER.LeftStart_value;
            read.trigger[getUltimate_PC_Index()].range[0].end_value = (byte)S_TRIGGER.LeftEnd_value;
            read.trigger[getUltimate_PC_Index()].range[1].start_value = (byte)S_TRIGGER.RightStart_value;
            read.trigger[getUltimate_PC_Index()].range[1].end_value = (byte)S_TRIGGER.RightEnd_value;
            //macro
            macro_key_record_t_Pro2[] records = Handle_Macros_Pro2();
            read.macro_fun[getUltimate_PC_Index()].record = Tools.Tools.DeepCopyByXml<macro_key_record_t_Pro2[]>(records);
            read.macro_fun[getUltimate_PC_Index()].total_cnt = (byte)S_Define.DefineDatas.Count;
            //feature
            read.special_feature[getUltimate_PC_Index()].featrue = HandleSpecial_feature();
            //name
            read.file_name[getUltimate_PC_Index()].name = Tools.Tools.DeepCopyByXml<byte[]>(S_AdvanceName.file_name);
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t = read;
        }
        /// <summary>
        /// Reports whether one section of the current slot differs from the undo baseline; true
        /// means there is something to undo. Sections other than the requested type are never
        /// examined. The mapping check reads exactly 20 entries from both tables, so both must hold
        /// at least 20.
        /// </summary>
        public bool my_isUndo(UNDOType type)
        {
            Advances.Ultimate_PC_Advance.custom_config_record_t read = Advances.Ultimate_PC_Advance.Instance.read_info_record_t;
            Advances.Ultimate_PC_Advance.custom_config_record_t undoconfig = Advances.Ultimate_PC_Advance.Instance.read_info_record_t_undo;
            if (type == UNDOType.UNDOTypeMappings)
            {
                if (type == UNDOType.UNDOTypeMappings)
                {
                    for (int i = 0; i < 20; i++)
                    {
                        if (read.map_key[getUltimate_PC_Index()].mode.key[i] != undoconfig.map_key[getUltimate_PC_Index()].mode.key[i])
                        {
                            return true;
                        }
                    }
                }
            }
            // Sticks compare both ranges and the feature bits under the mask (0x15 << 8 | 0x1f).
            // Because << binds tighter than |, this is 0x1500 | 0x1F = 0x151F. Feature bits
            // outside the mask are ignored here.
            if (type == UNDOType.UNDOTypeSticks)
            {
                //stick
                if (read.joystick[getUltimate_PC_Index()].range[0].start_value != undoconfig.joystick[getUltimate_PC_Index()].range[0].start_value)
                {
                    return true;
                }
                if (read.joystick[getUltimate_PC_Index()].range[0].end_value != undoconfig.joystick[getUltimate_PC_Index()].range[0].end_value)
                {
                    return true;
                }
                if (read.joystick[getUltimate_PC_Index()].range[1].start_value != undoconfig.joystick[getUltimate_PC_Index()].range[1].start_value)
                {
                    return true;
                }
                if (read.joystick[getUltimate_PC_Index()].range[1].end_value != undoconfig.joystick[getUltimate_PC_Index()].range[1].end_value)
                {
                    return true;
                }
                // The outer inequality is only a shortcut. A feature change is reported only when
                // the masked stick bits differ, so a change limited to bit 0x80 or 0x800 does not
                // count as a stick change.
                if (read.special_feature[getUltimate_PC_Index()].featrue != undoconfig.special_feature[getUltimate_PC_Index()].featrue)
                {
                    uint stickfeature = read.special_feature[getUltimate_PC_Index()].featrue & (0x15 << 8 | 0x1f);
                    uint undostickfeature = undoconfig.special_feature[getUltimate_PC_Index()].featrue & (0x15 << 8 | 0x1f);

                    if (stickfeature != undostickfeature)
                    {
                        return true;
                    }
                }
            }
            // Triggers compare both ranges plus feature bit 0x80 only.
            if (type == UNDOType.UNDOTypeTrigger)
            {
                //trigger
                if (read.trigger[getUltimate_PC_Index()].range[0].start_value != undoconfig.trigger[getUltimate_PC_Index()].range[0].start_value)
                {
                    return true;
                }
                if (read.trigger[getUltimate_PC_Index()].range[0].end_value != undoconfig.trigger[getUltimate_PC_Index()].range[0].end_value)
                {
                    return true;
                }
                if (read.trigger[getUltimate_PC_Index()].range[1].start_value != undoconfig.trigger[getUltimate_PC_Index()].range[1].start_value)
                {
                    return true;
                }
                if (read.trigger[getUltimate_PC_Index()].range[1].end_value != undoconfig.trigger[getUltimate_PC_Index()].range[1].end_value)
                {
                    return true;
                }
                if (read.special_feature[getUltimate_PC_Index()].featrue != undoconfig.special_feature[getUltimate_PC_Index()].featrue)
                {
                    uint triggerFeature = read.special_feature[getUltimate_PC_Index()].featrue & 0x80;
                    uint undoTriggerFeature = undoconfig.special_feature[getUltimate_PC_Index()].featrue & 0x80;

                    if (triggerFeature != undoTriggerFeature)
                    {
                        return true;
                    }
                }
            }
            // Shake compares both zoom factors exactly, as floats, plus feature bit 0x800 only.
            if (type == UNDOType.UNDOTypeShake)
            {
                if (read.rumble[getUltimate_PC_Index()].zoom_out[0] != undoconfig.rumble[getUltimate_PC_Index()].zoom_out[0])
                {
                    return true;
                }
                if (read.rumble[getUltimate_PC_Index()].zoom_out[1] != undoconfig.rumble[getUltimate_PC_Index()].zoom_out[1])
                {
                    return true;
                }
                if (read.special_feature[getUltimate_PC_Index()].featrue != undoconfig.special_feature[getUltimate_PC_Index()].featrue)
                {
                    uint shakeFeature = read.special_feature[getUltimate_PC_Index()].featrue & 0x800;
                    uint undoShakeFeature = undoconfig.special_feature[getUltimate_PC_Index()].featrue & 0x800;

                    if (shakeFeature != undoShakeFeature)
                    {
                        return true;
                    }
                }
            }
            // Macros are compared record by record. Meeting an undo record whose max_index is 0xff
            // ends the whole method with false, so records after it are never checked, even if
            // earlier ones matched.
            if (type == UNDOType.UNDOTypeDefine)
            {
                macro_fun_record_t_Pro2 readdefine = read.macro_fun[getUltimate_PC_Index()];
                macro_fun_record_t_Pro2 undodefine = undoconfig.macro_fun[getUltimate_PC_Index()];
                for (int recordIndex = 0; recordIndex < readdefine.record.Length; recordIndex++)
                {
                    macro_key_record_t_Pro2 readkeyrecord = readdefine.record[recordIndex];
                    macro_key_record_t_Pro2 undokeyrecord = undodefine.record[recordIndex];
                    if (undokeyrecord.max_index == 0xff)
                    {
                        return false;
                    }
                    if (readkeyrecord.max_index != undokeyrecord.max_index)
                    {
                        return true;
                    }
                    if (readkeyrecord.key_map != undokeyrecord.key_map)
                    {
                        return true;
                    }
                    if (readkeyrecord.key_index.Length != undokeyrecord.key_index.Length)
                    {
                        return true;
                    }
                    if (readkeyrecord.digtal_joy.Length != undokeyrecord.digtal_joy.Length)
                    {
                        return true;
                    }
                    for (int i = 0; i < readkeyrecord.digtal_joy.Length; i++)
                    {
                        if (readkeyrecord.digtal_joy[i] != undokeyrecord.digtal_joy[i])
                        {
                            return true;
                        }
                    }
                    // A step's interval is compared only when the baseline interval is nonzero. A
                    // step that had interval 0 in the baseline never reports a change in its
                    // interval.
                    for (int j = 0; j < readkeyrecord.key_index.Length; j++)
                    {
                        if (readkeyrecord.key_index[j] != undokeyrecord.key_index[j])
                        {
                            return true;
                        }
                        if (undokeyrecord.interval_time_index[j] != 0)
                        {
                            if (readkeyrecord.interval_time_index[j] != undokeyrecord.interval_time_index[j])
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
        /// Restores one section of the current slot from the undo baseline using XML deep copies,
        /// so the live and undo records do not share arrays afterwards. It then writes the record
        /// back and reloads the editors through readInfo_recordData.
        /// </summary>
        public void my_setUndo(UNDOType type)
        {
            Advances.Ultimate_PC_Advance.custom_config_record_t read = Advances.Ultimate_PC_Advance.Instance.read_info_record_t;
            Advances.Ultimate_PC_Advance.custom_config_record_t undoconfig = Advances.Ultimate_PC_Advance.Instance.read_info_record_t_undo;
            if (type == UNDOType.UNDOTypeMappings)
            {
                read.map_key[getUltimate_PC_Index()].mode.key = Tools.Tools.DeepCopyByXml<uint[]>(undoconfig.map_key[getUltimate_PC_Index()].mode.key);
            }
            if (type == UNDOType.UNDOTypeSticks)
            {
                read.joystick[getUltimate_PC_Index()].range[0] = Tools.Tools.DeepCopyByXml<action_range_t>(undoconfig.joystick[getUltimate_PC_Index()].range[0]);
                read.joystick[getUltimate_PC_Index()].range[1] = Tools.Tools.DeepCopyByXml<action_range_t>(undoconfig.joystick[getUltimate_PC_Index()].range[1]);
                // Only the stick bits are taken from the baseline. The live value is first cleared
                // under the mask 0x151F and then receives the baseline's bits under that mask.
                // Example: live 0x0880 and baseline 0x0001 give (0x0880 & ~0x151F) | (0x0001 &
                // 0x151F) = 0x0880 | 0x0001 = 0x0881.
                uint cur = (uint)((read.special_feature[getUltimate_PC_Index()].featrue) & ~(0x15 << 8 | 0x1f));
                cur |= (undoconfig.special_feature[getUltimate_PC_Index()].featrue) & (0x15 << 8 | 0x1f);
                read.special_feature[getUltimate_PC_Index()].featrue = Tools.Tools.DeepCopyByXml<uint>(cur);
            }
            if (type == UNDOType.UNDOTypeTrigger)
            {
                read.trigger[getUltimate_PC_Index()].range[0] = Tools.Tools.DeepCopyByXml<action_range_t>(undoconfig.trigger[getUltimate_PC_Index()].range[0]);
                read.trigger[getUltimate_PC_Index()].range[1] = Tools.Tools.DeepCopyByXml<action_range_t>(undoconfig.trigger[getUltimate_PC_Index()].range[1]);
                // The same merge applied to bit 0x80 alone: every other live feature bit is kept.
                uint cur = (uint)((read.special_feature[getUltimate_PC_Index()].featrue) & ~(0x80));
                cur |= (undoconfig.special_feature[getUltimate_PC_Index()].featrue) & 0x80;
                read.special_feature[getUltimate_PC_Index()].featrue = Tools.Tools.DeepCopyByXml<uint>(cur);
            }
            if (type == UNDOType.UNDOTypeShake)
            {
                read.rumble[getUltimate_PC_Index()].zoom_out = Tools.Tools.DeepCopyByXml<float[]>(undoconfig.rumble[getUltimate_PC_Index()].zoom_out);
                // The same merge applied to bit 0x800 alone, restoring only the shake bit.
                uint cur = (uint)((read.special_feature[getUltimate_PC_Index()].featrue) & ~(0x800));
                cur |= (undoconfig.special_feature[getUltimate_PC_Index()].featrue) & 0x800;
                read.special_feature[getUltimate_PC_Index()].featrue = Tools.Tools.DeepCopyByXml<uint>(cur);
            }
            if (type == UNDOType.UNDOTypeDefine)
            {
                // Macros are restored as a whole record, so total_cnt and all four entries return
                // to their baseline values.
                read.macro_fun[getUltimate_PC_Index()] = Tools.Tools.DeepCopyByXml<macro_fun_record_t_Pro2>(undoconfig.macro_fun[getUltimate_PC_Index()]);
            }
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t = read;
            readInfo_recordData();
        }
        /// <summary>
        /// Returns true when any stored field of the slot differs from the undo baseline. It
        /// compares the keys, stick and trigger ranges, rumble, macros, the full feature word and
        /// the 32-byte name. A key table of length 18 returns false at once, before anything else
        /// is compared.
        /// </summary>
        private bool my_isSync(int index)
        {
            Advances.Ultimate_PC_Advance.custom_config_record_t read = Advances.Ultimate_PC_Advance.Instance.read_info_record_t;
            Advances.Ultimate_PC_Advance.custom_config_record_t undoconfig = Advances.Ultimate_PC_Advance.Instance.read_info_record_t_undo;
            if (read.map_key[index].mode.key.Length == 18)
            {
                return false;
            }
            // The loop reads 20 entries from both tables, so both must hold at least 20 once the
            // 18-entry case has been excluded.
            for (int i = 0; i < 20; i++)
            {
                if (read.map_key[index].mode.key[i] != undoconfig.map_key[index].mode.key[i])
                {
                    return true;
                }
            }
            //stick
            if (read.joystick[index].range[0].start_value != undoconfig.joystick[index].range[0].start_value)
            {
                return true;
            }
            else if (read.joystick[index].range[0].end_value != undoconfig.joystick[index].range[0].end_value)
            {
                return true;
            }
            else if (read.joystick[index].range[1].start_value != undoconfig.joystick[index].range[1].start_value)
            {
                return true;
            }
            else if (read.joystick[index].range[1].end_value != undoconfig.joystick[index].range[1].end_value)
            {
                return true;
            }
            //trigger
            else if (read.trigger[index].range[0].start_value != undoconfig.trigger[index].range[0].start_value)
            {
                return true;
            }
            else if (read.trigger[index].range[0].end_value != undoconfig.trigger[index].range[0].end_value)
            {
                return true;
            }
            else if (read.trigger[index].range[1].start_value != undoconfig.trigger[index].range[1].start_value)
            {
                return true;
            }
            else if (read.trigger[index].range[1].end_value != undoconfig.trigger[index].range[1].end_value)
            {
                return true;
            }
            else
            {
                // The rumble comparison is skipped when the live left zoom is NaN. NaN compares
                // unequal to every value, including itself, so without this check such a slot
                // would always report a difference.
                if (!float.IsNaN(read.rumble[index].zoom_out[0]))
                {
                    //shake
                    if (read.rumble[index].zoom_out[0] != undoconfig.rumble[index].zoom_out[0])
                    {
                        return true;
                    }
                    if (read.rumble[index].zoom_out[1] != undoconfig.rumble[index].zoom_out[1])
                    {
                        return true;
                    }
                }
                //macro
                if (read.macro_fun[index].total_cnt != undoconfig.macro_fun[index].total_cnt)
                {
                    return true;
                }
                for (int recordIndex = 0; recordIndex < read.macro_fun[index].record.Length; recordIndex++)
                {
                    macro_key_record_t_Pro2 readkeyrecord = read.macro_fun[index].record[recordIndex];
                    macro_key_record_t_Pro2 undokeyrecord = undoconfig.macro_fun[index].record[recordIndex];
                    // This ends only the macro scan; the feature and name comparisons further
                    // down still run for this slot.
                    if (undokeyrecord.max_index == 0xff)
                    {
                        break;
                    }
                    if (readkeyrecord.max_index != undokeyrecord.max_index)
                    {
                        return true;
                    }
                    if (readkeyrecord.key_map != undokeyrecord.key_map)
                    {
                        return true;
                    }
                    if (readkeyrecord.key_index.Length != undokeyrecord.key_index.Length)
                    {
                        return true;
                    }
                    if (readkeyrecord.digtal_joy.Length != undokeyrecord.digtal_joy.Length)
                    {
                        return true;
                    }
                    for (int i = 0; i < readkeyrecord.digtal_joy.Length; i++)
                    {
                        if (readkeyrecord.digtal_joy[i] != undokeyrecord.digtal_joy[i])
                        {
                            return true;
                        }
                    }
                    for (int j = 0; j < readkeyrecord.key_index.Length; j++)
                    {
                        if (readkeyrecord.key_index[j] != undokeyrecord.key_index[j])
                        {
                            return true;
                        }
                        if (undokeyrecord.interval_time_index[j] != 0)
                        {
                            if (readkeyrecord.interval_time_index[j] != undokeyrecord.interval_time_index[j])
                            {
                                return true;
                            }
                        }
                    }
                }
                // Unlike my_isUndo, this compares the full feature word with no mask, so a change
                // in any bit counts.
                if (read.special_feature[index].featrue != undoconfig.special_feature[index].featrue)
                {
                    return true;
                }
                // Compares the first 32 bytes of the names; both arrays must be at least that
                // long.
                for (int i = 0; i < 32; i++)
                {
                    if (read.file_name[index].name[i] != undoconfig.file_name[index].name[i])
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Checks slots 0, 1 and 2 in order and stops at the first one that differs. Example: if
        /// only slot 1 differs, slot 2 is never compared.
        /// </summary>
        private bool my_isSync()
        {
            bool isSync = my_isSync(0);
            if (isSync) return isSync;
            isSync = my_isSync(1);
            if (isSync) return isSync;
            isSync = my_isSync(2);
            return isSync;
        }
        public bool my_isdefine()
        {
            return false;
        }
        /// <summary>
        /// Marks a slot valid by writing enableFlag into its top-level flag and into each of the
        /// six section flags. The name has no flag. Once this is done, readInfo_recordData no
        /// longer resets any section of the slot.
        /// </summary>
        private void enableFlagWithrecord(int index)
        {
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.flag[index] = enableFlag;

            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.map_key[index].flag = enableFlag;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.joystick[index].flag = enableFlag;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.trigger[index].flag = enableFlag;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.rumble[index].flag = enableFlag;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.macro_fun[index].flag = enableFlag;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.special_feature[index].flag = enableFlag;
        }
        /// <summary>
        /// The CRC is computed over the whole record after the flags change, so it covers the new
        /// flag values. When isClearConfig is set, the call only clears that flag, leaving the
        /// slot's flags and CRC as they are.
        /// </summary>
        public void writeFlagEnable(int index)
        {
            if (isClearConfig)
            {
                isClearConfig = false;
                return;
            }
            enableFlagWithrecord(index);
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.crc_value = Advances.Ultimate_PC_Advance.ANSI_CRC_16_Ultimate_PC(Advances.Ultimate_PC_Advance.Instance.read_info_record_t);
        }
        /// <summary>
        /// Zeroes the top-level and section flags of a slot and then recomputes the CRC. The next
        /// load of that slot resets every section to its defaults.
        /// </summary>
        public void writeFlagunEnable(int index)
        {
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.flag[index] = 0;

            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.map_key[index].flag = 0;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.joystick[index].flag = 0;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.trigger[index].flag = 0;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.rumble[index].flag = 0;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.macro_fun[index].flag = 0;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.special_feature[index].flag = 0;
            Advances.Ultimate_PC_Advance.Instance.read_info_record_t.crc_value = Advances.Ultimate_PC_Advance.ANSI_CRC_16_Ultimate_PC(Advances.Ultimate_PC_Advance.Instance.read_info_record_t);
        }
        /// <summary>
        /// Resets all three slots to defaults and disables them. It then sets isClearConfig so that
        /// the following writeFlagEnable, from PrepareWriteConfig or PrepareRefreshUI, does not
        /// enable the current slot again. isClearing is not set here.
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
        /// Resets and disables a single slot. Indexes outside 0 to 2 return at once with no change.
        /// isClearing stays set until every reset step has finished, so saveCurrentConfig is
        /// ignored for that whole span. Unlike clearConfig, this leaves isClearConfig alone, so a
        /// later writeFlagEnable still enables the slot.
        /// </summary>
        public void clearConfigWith(int index)
        {
            if (index < 0 || index > 2) return;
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
    }
}
