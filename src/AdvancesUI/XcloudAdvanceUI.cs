/*
 * Keeps one shared Xcloud configuration record in step with the UI stores for key mapping, rumble,
 * sticks, triggers, macros, special features and the configuration name. PrepareRefreshUI loads
 * the record into the UI after a device read, either section by section or by resetting everything
 * to defaults. PrepareWriteConfig stamps every flag and copies the UI back into the record before
 * a write. A second record, read_info_record_t_undo, is the snapshot that the undo and sync checks
 * compare against, and my_setUndo copies sections back from it. All of this state lives in
 * XcloudAdvance.Instance and the static UI stores, so this singleton holds only its three flag
 * values.
 */
using Advance.Advances;
using Advance.AdvancesUI;
using Advance.Data;
using Advance.Tools;
using System.Collections.Generic;
using static Advance.Advances.XcloudAdvance;

//XcloudAdvanceUI
namespace Advance.AdvancesUI
{
    public class XcloudAdvanceUI : BasicAdvanceUIData
    {
        private static XcloudAdvanceUI instance = null;
        private static readonly object padlock = new object();

        /// <summary>
        /// When the record's top-level flag equals this value or notenableFlag, PrepareRefreshUI
        /// loads the record section by section. writeFlagEnable stamps this value before each
        /// write.
        /// </summary>
        public uint enableFlag = 0x20191230;
        public uint notenableFlag = 0x20190000;
        public uint readenableFlagError = 10;
        XcloudAdvanceUI()
        {

        }

        public static XcloudAdvanceUI Instance
        {
            get
            {
                // Every access takes the lock, so concurrent first calls create only one instance.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new XcloudAdvanceUI();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Any other top-level flag means the device record holds no stored configuration. In that
        /// case everything is reset to defaults and the snapshot is taken from that reset record.
        /// </summary>
        public override void PrepareRefreshUI()
        {
            uint my_flag = Advance.Advances.XcloudAdvance.Instance.read_info_record_t.flag;
            if (my_flag == this.enableFlag ||
                my_flag == this.notenableFlag)
            {
                readInfo_recordData();
            }
            else
            {
                readDefaultData();
                // The deep copy keeps later edits to the live record out of the snapshot, so the
                // undo and sync checks measure changes against the defaults.
                Advance.Advances.XcloudAdvance.Instance.read_info_record_t_undo = Tools.Tools.DeepCopyByXml<Advance.Advances.XcloudAdvance.xcloud_custom_info_record_t>(Advance.Advances.XcloudAdvance.Instance.read_info_record_t);
            }
        }

        public override void otherPrepare()
        {

        }

        public override void PrepareWriteConfig()
        {
            // The flags are stamped first, so that a read-back through readInfo_recordData accepts
            // every section that saveCurrentConfig has just filled.
            writeFlagEnable();
            saveCurrentConfig();
        }

        public override void ClearUIConfiguration()
        {

        }

        public override void OverlayINI()
        {
            AdvanceConfigure.setAdvanceConfigureININew();
        }
        public override bool isSync()
        {
            return my_isSync();
        }
        public override void saveConfig()
        {
            // Stamped as for a write, so readInfo_recordData keeps the filled record rather than
            // resetting it.
            PrepareWriteConfig();
        }
        public override bool isUndo(UNDOType type)
        {
            return my_isUndo(type);
        }
        public override void setUndo(UNDOType type)
        {
            my_setUndo(type);
        }


        //////////////MyMethod
        public  void readInfo_recordData()
        {
            // Reads come from this local reference. The clear methods in the else branches write
            // their defaults back into XcloudAdvance.Instance.read_info_record_t.
            xcloud_custom_info_record_t my_read_info_record_t = Advance.Advances.XcloudAdvance.Instance.read_info_record_t;

            uint map_flag = my_read_info_record_t.map_key.flag;
            // Each section below follows the same rule: if its own flag equals ENABLE_MODIFY_FLAG,
            // the record's values are pushed into the UI store; otherwise the section is reset to
            // defaults.
            if (map_flag == ENABLE_MODIFY_FLAG)
            {
                uint[] keys = my_read_info_record_t.map_key.mode.key;
                // The UI receives a deep copy of the converted list, so edits in the UI do not
                // reach the list built from the record.
                List<S_KeyMapping> my_keymappings = swtichData(keys);
                S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.OnlyOneMode;
                S_KeyMappings.Instance.Keymappings = Tools.Tools.DeepCopyByXml<List<S_KeyMapping>>(my_keymappings);
            }
            else
            {
                clearMapping();
            }
            uint rumble_flag = my_read_info_record_t.rumble.flag;
            if (rumble_flag == ENABLE_MODIFY_FLAG)
            {
                // Index 0 holds the left motor and index 1 the right. Each stored float is turned
                // into a UI level by skakeLvWithFloat.
                float my_left_shake = my_read_info_record_t.rumble.zoom_out[0];
                int my_left_shake_int = skakeLvWithFloat(my_left_shake);
                S_SHAKE.Left_lv_value = my_left_shake_int;
                float my_right_shake = my_read_info_record_t.rumble.zoom_out[1];
                int my_right_shake_int = skakeLvWithFloat(my_right_shake);

                S_SHAKE.Right_lv_value = my_right_shake_int;
            }
            else
            {
                clearRumble();
            }
            uint joystick_flag = my_read_info_record_t.joystick.flag;
            if (joystick_flag == ENABLE_MODIFY_FLAG)
            {
                // Range index 0 is the left stick and index 1 the right, copied byte for byte into
                // S_STICKS.
                byte my_left_start = my_read_info_record_t.joystick.range[0].start_value;
                byte my_left_end = my_read_info_record_t.joystick.range[0].end_value;
                byte my_right_start = my_read_info_record_t.joystick.range[1].start_value;
                byte my_right_end = my_read_info_record_t.joystick.range[1].end_value;
                S_STICKS.LeftStart_value = my_left_start;
                S_STICKS.LeftEnd_value = my_left_end;
                S_STICKS.RightStart_value = my_right_start;
                S_STICKS.RightEnd_value = my_right_end;
            }
            else
            {
                // clearSticks resets only the record, so S_STICKS keeps whatever values it already
                // had.
                clearSticks();
            }
            uint trigger_flag = my_read_info_record_t.trigger.flag;
            if (trigger_flag == ENABLE_MODIFY_FLAG)
            {
                byte my_left_start = my_read_info_record_t.trigger.range[0].start_value;
                byte my_left_end = my_read_info_record_t.trigger.range[0].end_value;
                byte my_right_start = my_read_info_record_t.trigger.range[1].start_value;
                byte my_right_end = my_read_info_record_t.trigger.range[1].end_value;
                S_TRIGGER.LeftStart_value = my_left_start;
                S_TRIGGER.LeftEnd_value = my_left_end;
                S_TRIGGER.RightStart_value = my_right_start;
                S_TRIGGER.RightEnd_value = my_right_end;
            }
            else
            {
                clearTriger();
            }
            uint macro_flag = my_read_info_record_t.macro_fun.flag;
            if (macro_flag == ENABLE_MODIFY_FLAG)
            {
                // A count above 4 skips loading and leaves S_Define.DefineDatas unchanged. A count
                // of 3, for example, converts records 0 to 2 in order.
                if (my_read_info_record_t.macro_fun.total_cnt <= 4)
                {
                    List<S_DefineData> my_define_datas = new List<S_DefineData>();
                    for (int a = 0; a < my_read_info_record_t.macro_fun.total_cnt; ++a)
                    {
                        S_DefineData my_define_data = switchdefineData(my_read_info_record_t.macro_fun.record[a]);
                        my_define_datas.Add(my_define_data);
                    }
                    S_Define.DefineDatas = my_define_datas;
                }
            }
            else
            {
                clearMacro();
            }
            uint special_flag = my_read_info_record_t.special_feature.flag;
            if (special_flag == ENABLE_MODIFY_FLAG)
            {
                switchSpecial_feature(my_read_info_record_t.special_feature.featrue);
            }
            else
            {
                clearfeature();
                // The snapshot is refreshed only on this branch, so a record whose special-feature
                // flag is enabled keeps the snapshot it had before.
                Advance.Advances.XcloudAdvance.Instance.read_info_record_t_undo = Tools.Tools.DeepCopyByXml<Advance.Advances.XcloudAdvance.xcloud_custom_info_record_t>(Advance.Advances.XcloudAdvance.Instance.read_info_record_t);

            }

            bool is_file_name = true;
            int err_cnt = 0;
            // The first 32 bytes of file_name are scanned, so the array must hold at least 32
            // bytes. Each byte equal to 0xFF adds one to err_cnt.
            for(int a = 0; a < 32; ++a)
            {
                if(my_read_info_record_t.file_name[a] == 0xFF)
                {
                    err_cnt++;
                    
                }

            }

            // With 30 or more 0xFF bytes the name is treated as unset. For example, 31 such bytes
            // clears the name, while 29 keeps it.
            if(err_cnt>=30)
            {
                is_file_name=false;
            }
            if(is_file_name)
            {
                Data.S_AdvanceName.file_name = Tools.Tools.DeepCopyByXml<byte[]>(my_read_info_record_t.file_name);
            }
            else
            {
                // An unset name is replaced by file_name_Empty in both the record and the
                // snapshot, so the sync check's file-name comparison does not see a difference.
                Advance.Advances.XcloudAdvance.Instance.read_info_record_t.file_name = Data.S_AdvanceName.file_name_Empty;
                Advance.Advances.XcloudAdvance.Instance.read_info_record_t_undo.file_name = Data.S_AdvanceName.file_name_Empty;
                Data.S_AdvanceName.file_name = Tools.Tools.DeepCopyByXml<byte[]>(Data.S_AdvanceName.file_name_Empty);

            }
        }

        public void readDefaultData()
        {
            // Every section of the record is reset and the configuration store is emptied before
            // the features are set to zero.
            clearConfig();
            AdvanceConfigure.setEmptyConfigureNOUI();
            switchSpecial_feature(0);
            //map_key
            List<S_KeyMapping> my_keymappings = swtichData(Advance.Advances.XcloudAdvance.Instance.read_info_record_t.map_key.mode.key);
            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.OnlyOneMode;
            S_KeyMappings.Instance.Keymappings = Tools.Tools.DeepCopyByXml<List<S_KeyMapping>>(my_keymappings);

        }

        public void writeFlagEnable()
        {
            // The top-level flag and all six section flags are set, so a later readInfo_recordData
            // loads every section instead of resetting it.
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.flag = this.enableFlag;
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.map_key.flag = ENABLE_MODIFY_FLAG;
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.joystick.flag = ENABLE_MODIFY_FLAG;
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.rumble.flag = ENABLE_MODIFY_FLAG;
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.macro_fun.flag = ENABLE_MODIFY_FLAG;
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.special_feature.flag = ENABLE_MODIFY_FLAG;
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.trigger.flag = ENABLE_MODIFY_FLAG;
        }

        public void saveCurrentConfig()
        {
            // A null key array ends the method before any section is copied, so sticks, triggers,
            // rumble, macros and the name keep their old record values.
            if (Advance.Advances.XcloudAdvance.Instance.read_info_record_t.map_key.mode.key == null) return;
            // The UI mapping list is converted back into key codes, and the record receives a deep
            // copy of them.
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.map_key.mode.key = Tools.Tools.DeepCopyByXml<uint[]>(readkey_map(S_KeyMappings.Instance.Keymappings));


            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.rumble.zoom_out[0] = skakeFloatWithLv(S_SHAKE.Left_lv_value);
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.rumble.zoom_out[1] = skakeFloatWithLv(S_SHAKE.Right_lv_value);


            // The UI values are cast to byte, so any value above 255 keeps only its low 8 bits;
            // for example, 300 becomes 44.
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.joystick.range[0].start_value = (byte)S_STICKS.LeftStart_value;
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.joystick.range[0].end_value = (byte)S_STICKS.LeftEnd_value;
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.joystick.range[1].start_value = (byte)S_STICKS.RightStart_value;
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.joystick.range[1].end_value = (byte)S_STICKS.RightEnd_value;


            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.trigger.range[0].start_value = (byte)S_TRIGGER.LeftStart_value;
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.trigger.range[0].end_value = (byte)S_TRIGGER.LeftEnd_value;
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.trigger.range[1].start_value = (byte)S_TRIGGER.RightStart_value;
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.trigger.range[1].end_value = (byte)S_TRIGGER.RightEnd_value;

            // The macro records and their count are taken from the UI store. The count is cast to
            // byte, so it wraps above 255.
            macro_key_record_t[] my_records =Handle_Macros();
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.macro_fun.record = Tools.Tools.DeepCopyByXml<macro_key_record_t[]>(my_records);
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.macro_fun.total_cnt =(byte) S_Define.DefineDatas.Count;

            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.special_feature.featrue = HandleSpecial_feature();

            // The name is deep-copied, so later edits in the UI do not change the record.
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t.file_name= Tools.Tools.DeepCopyByXml<byte[]>(S_AdvanceName.file_name);
        }

        public void clearConfig()
        {
            clearMapping();
            clearSticks();
            clearTriger();
            clearRumble();
            clearMacro();
            clearfeature();
            // After the six section resets, the name is set to a copy of file_name_Empty and the
            // record is stored back.
            xcloud_custom_info_record_t my_read_info_record_t = Advance.Advances.XcloudAdvance.Instance.read_info_record_t;
            my_read_info_record_t.file_name = Tools.Tools.DeepCopyByXml<byte[]>(S_AdvanceName.file_name_Empty);
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t = my_read_info_record_t;

        }
        private void clearMapping()
        {
            xcloud_custom_info_record_t my_read_info_record_t = Advance.Advances.XcloudAdvance.Instance.read_info_record_t;
            // The 18 default key codes are stored in this fixed order. The 18-entry loops in
            // my_isUndo, my_isSync and my_isdefine compare index by index against this layout.
            my_read_info_record_t.map_key.mode.key = new uint[18] { KEY_A_MAP, KEY_B_MAP, KEY_X_MAP, KEY_Y_MAP, KEY_L1_MAP, KEY_R1_MAP, KEY_L2_MAP, KEY_R2_MAP, KEY_L3_MAP, KEY_R3_MAP, KEY_SELECT_MAP, KEY_START_MAP, KEY_MENU_MAP, KEY_HOME_MAP, DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP };

            Advance.Advances.XcloudAdvance.Instance.read_info_record_t = my_read_info_record_t;
            uint[] my_keys = Advance.Advances.XcloudAdvance.Instance.read_info_record_t.map_key.mode.key;
            List<S_KeyMapping> my_keymappings = swtichData(my_keys);
            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.OnlyOneMode;
            S_KeyMappings.Instance.Keymappings = Tools.Tools.DeepCopyByXml<List<S_KeyMapping>>(my_keymappings);

        }

        private void clearSticks()
        {
            xcloud_custom_info_record_t my_read_info_record_t = Advance.Advances.XcloudAdvance.Instance.read_info_record_t;

            // Both sticks return to a range of 0 to 128, which is the default my_isdefine checks
            // against.
            my_read_info_record_t.joystick.range[0].start_value = 0;
            my_read_info_record_t.joystick.range[0].end_value = 128;
            my_read_info_record_t.joystick.range[1].start_value = 0;
            my_read_info_record_t.joystick.range[1].end_value = 128;

            Advance.Advances.XcloudAdvance.Instance.read_info_record_t = my_read_info_record_t;

        }
        private void clearTriger()
        {
            xcloud_custom_info_record_t my_read_info_record_t = Advance.Advances.XcloudAdvance.Instance.read_info_record_t;
            my_read_info_record_t.trigger.range[0].start_value = 0;
            // Both triggers return to the full byte range of 0 to 0xFF.
            my_read_info_record_t.trigger.range[0].end_value = 0xFF;
            my_read_info_record_t.trigger.range[1].start_value = 0;
            my_read_info_record_t.trigger.range[1].end_value = 0xFF;

            Advance.Advances.XcloudAdvance.Instance.read_info_record_t = my_read_info_record_t;

        }
        private void clearRumble()
        {
            xcloud_custom_info_record_t my_read_info_record_t = Advance.Advances.XcloudAdvance.Instance.read_info_record_t;
            // Both rumble factors return to 1.0f.
            my_read_info_record_t.rumble.zoom_out[0] = 1.0f;
            my_read_info_record_t.rumble.zoom_out[1] = 1.0f;

            Advance.Advances.XcloudAdvance.Instance.read_info_record_t = my_read_info_record_t;
        }

        private void clearMacro()
        {
            //macro
            xcloud_custom_info_record_t my_read_info_record_t = Advance.Advances.XcloudAdvance.Instance.read_info_record_t;
            gaBackDefaulMacro(ref my_read_info_record_t.macro_fun);
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t = my_read_info_record_t;
        }

        private void clearfeature()
        {
            //special feature
            xcloud_custom_info_record_t my_read_info_record_t = Advance.Advances.XcloudAdvance.Instance.read_info_record_t;
            // Clearing the feature word removes both the stick bits and the trigger bit 0x80.
            my_read_info_record_t.special_feature.featrue = 0x00;
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t = my_read_info_record_t;
        }


        //undo region
        public bool my_isUndo(UNDOType type)
        {
            // Compares one section of the live record with the snapshot and returns true at the
            // first difference. A type with no matching branch returns false.
            xcloud_custom_info_record_t now = Advance.Advances.XcloudAdvance.Instance.read_info_record_t;
            xcloud_custom_info_record_t undo = Advance.Advances.XcloudAdvance.Instance.read_info_record_t_undo;

            if (type == UNDOType.UNDOTypeMappings)
            {
                if (type == UNDOType.UNDOTypeMappings)
                {
                    // All 18 key slots are compared, so both key arrays must hold at least 18
                    // entries.
                    for (int a = 0; a < 18; a++)
                    {
                        if (now.map_key.mode.key[a] != undo.map_key.mode.key[a])
                        {
                            return true;
                        }
                    }
                }
            }
            if (type == UNDOType.UNDOTypeSticks)
            {
                if (now.joystick.range[0].start_value != undo.joystick.range[0].start_value)
                {
                    return true;
                }
                if (now.joystick.range[0].end_value != undo.joystick.range[0].end_value)
                {
                    return true;
                }
                if (now.joystick.range[1].start_value != undo.joystick.range[1].start_value)
                {
                    return true;
                }
                if (now.joystick.range[1].end_value != undo.joystick.range[1].end_value)
                {
                    return true;
                }
                // A different feature word counts as a stick change only when the current word has
                // some bit other than 0x80 set. For example, current 0x80 and snapshot 0x00 gives
                // false here but true in the trigger branch.
                if (now.special_feature.featrue!= undo.special_feature.featrue)
                {
                    if(((now.special_feature.featrue) & ~0x80u)>0)
                    {
                        return true;
                    }
                }
            }
            if (type == UNDOType.UNDOTypeTrigger)
            {
                if (now.trigger.range[0].start_value != undo.trigger.range[0].start_value)
                {
                    return true;
                }
                if (now.trigger.range[0].end_value != undo.trigger.range[0].end_value)
                {
                    return true;
                }
                if (now.trigger.range[1].start_value != undo.trigger.range[1].start_value)
                {
                    return true;
                }
                if (now.trigger.range[1].end_value != undo.trigger.range[1].end_value)
                {
                    return true;
                }
                if (now.special_feature.featrue != undo.special_feature.featrue)
                {
                    // Here a different feature word counts only when the current word has bit 0x80
                    // set. For example, current 0x01 and snapshot 0x00 gives false.
                    if(((now.special_feature.featrue) & 0x80u)>0)
                        return true;
                }
            }
            if (type == UNDOType.UNDOTypeShake)
            {
                if (now.rumble.zoom_out[0] != undo.rumble.zoom_out[0])
                {
                    return true;
                }
                if (now.rumble.zoom_out[1] != undo.rumble.zoom_out[1])
                {
                    return true;
                }
            }
            if (type == UNDOType.UNDOTypeDefine)
            {
                macro_fun_record_t read = now.macro_fun;
                macro_fun_record_t save = undo.macro_fun;
                // The loop runs over the current record's length, so the snapshot must have at
                // least as many records and key slots. total_cnt is not compared in this branch.
                for (int a = 0; a < read.record.Length; a++)
                {
                    macro_key_record_t now2 = read.record[a];
                    macro_key_record_t save2 = save.record[a];
                    if (now2.max_index != save2.max_index)
                    {
                        return true;
                    }
                    if (now2.key_map != save2.key_map)
                    {
                        return true;
                    }
                    if (now2.key_index.Length != save2.key_index.Length)
                    {
                        return true;
                    }
                    for (int index = 0; index < now2.key_index.Length; index++)
                    {
                        if (now2.key_index[index] != save2.key_index[index])
                        {
                            return true;
                        }
                        // An interval is compared only where the snapshot's interval is nonzero.
                        // For example, snapshot 0 and current 50 is not counted as a change.
                        if (save2.interval_time_index[index] != 0)
                        {
                            if (now2.interval_time_index[index] != save2.interval_time_index[index])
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
            xcloud_custom_info_record_t now = Advance.Advances.XcloudAdvance.Instance.read_info_record_t;
            xcloud_custom_info_record_t undo = Advance.Advances.XcloudAdvance.Instance.read_info_record_t_undo;

            if (type == UNDOType.UNDOTypeMappings)
            {
                // The snapshot's values go in as deep copies, so later edits to the live record do
                // not alter the snapshot.
                now.map_key.mode.key = Tools.Tools.DeepCopyByXml<uint[]>(undo.map_key.mode.key);
            }
            if (type == UNDOType.UNDOTypeSticks)
            {
                now.joystick.range[0] = Tools.Tools.DeepCopyByXml<action_range_t>(undo.joystick.range[0]);
                now.joystick.range[1] = Tools.Tools.DeepCopyByXml<action_range_t>(undo.joystick.range[1]);
                // Sticks take the feature bits other than 0x80 from the snapshot and triggers take
                // bit 0x80, so each keeps the other section's bits.
                uint feature = (now.special_feature.featrue & 0x80u) | (undo.special_feature.featrue & ~0x80u);
                now.special_feature.featrue =Tools.Tools.DeepCopyByXml<uint>(feature);
            }
            if (type == UNDOType.UNDOTypeTrigger)
            {
                now.trigger.range[0] = Tools.Tools.DeepCopyByXml<action_range_t>(undo.trigger.range[0]);
                now.trigger.range[1] = Tools.Tools.DeepCopyByXml<action_range_t>(undo.trigger.range[1]);
                // For triggers only bit 0x80 comes from the snapshot, and the current record keeps
                // its stick bits.
                uint feature = (now.special_feature.featrue & ~0x80u) | (undo.special_feature.featrue & 0x80u);
                now.special_feature.featrue =Tools.Tools.DeepCopyByXml<uint>(feature);
            }
            if (type == UNDOType.UNDOTypeShake)
            {
                // The whole zoom_out array is replaced, restoring both the left and right factors.
                now.rumble.zoom_out =Tools.Tools.DeepCopyByXml<float[]>(undo.rumble.zoom_out);
            }
            if (type == UNDOType.UNDOTypeDefine)
            {
                now.macro_fun = Tools.Tools.DeepCopyByXml<macro_fun_record_t>(undo.macro_fun);

            }
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t = now;
            // The refresh covers every section. Any section whose flag is not ENABLE_MODIFY_FLAG
            // is reset to defaults here too. The snapshot is kept, so the other sections' unsaved
            // edits still show.
            readInfo_recordData();
            // readInfo_recordData can replace the snapshot with a copy of the live record, and
            // this line puts the original snapshot back.
            Advance.Advances.XcloudAdvance.Instance.read_info_record_t_undo = undo;
        }

        private bool my_isSync()
        {
            // Returns true when any section differs from the snapshot, checked in this order:
            // mappings, sticks, triggers, rumble, macro count, macro records, feature word, then
            // the 32 name bytes.
            xcloud_custom_info_record_t now = Advance.Advances.XcloudAdvance.Instance.read_info_record_t;
            xcloud_custom_info_record_t save = Advance.Advances.XcloudAdvance.Instance.read_info_record_t_undo;

            //mappings
            for (int a = 0; a < 18; a++)
            {
                if (now.map_key.mode.key[a] != save.map_key.mode.key[a])
                {
                    return true;
                }
            }
            //Sticks
            if (now.joystick.range[0].start_value != save.joystick.range[0].start_value)
            {
                return true;
            }
            else if (now.joystick.range[0].end_value != save.joystick.range[0].end_value)
            {
                return true;
            }
            else if (now.joystick.range[1].start_value != save.joystick.range[1].start_value)
            {
                return true;
            }
            else if (now.joystick.range[1].end_value != save.joystick.range[1].end_value)
            {
                return true;
            }
            //triggers
            else if (now.trigger.range[0].start_value != save.trigger.range[0].start_value)
            {
                return true;
            }
            else if (now.trigger.range[0].end_value != save.trigger.range[0].end_value)
            {
                return true;
            }
            else if (now.trigger.range[1].start_value != save.trigger.range[1].start_value)
            {
                return true;
            }
            else if (now.trigger.range[1].end_value != save.trigger.range[1].end_value)
            {
                return true;
            }
            //shake
            else if (now.rumble.zoom_out[0] != save.rumble.zoom_out[0])
            {
                return true;
            }
            else if (now.rumble.zoom_out[1] != save.rumble.zoom_out[1])
            {
                return true;
            }
            //defines
            else if (now.macro_fun.total_cnt != save.macro_fun.total_cnt)
            {
                return true;
            }
            else
            {
                for (int a = 0; a < now.macro_fun.record.Length; a++)
                {
                    macro_key_record_t now2 = now.macro_fun.record[a];
                    macro_key_record_t save2 = save.macro_fun.record[a];
                    if (now2.max_index != save2.max_index)
                    {
                        return true;
                    }
                    if (now2.key_map != save2.key_map)
                    {
                        return true;
                    }
                    if (now2.key_index.Length != save2.key_index.Length)
                    {
                        return true;
                    }
                    for (int index = 0; index < now2.key_index.Length; index++)
                    {
                        if (now2.key_index[index] != save2.key_index[index])
                        {
                            return true;
                        }
                        // As in my_isUndo, an interval is compared only where the snapshot's
                        // interval is nonzero.
                        if (save2.interval_time_index[index] != 0)
                        {
                            if (now2.interval_time_index[index] != save2.interval_time_index[index])
                            {
                                return true;
                            }
                        }
                    }
                }

                // Unlike the undo checks, any difference in the feature word counts, whichever
                // bits changed.
                if (now.special_feature.featrue != save.special_feature.featrue)
                {
                    return true;
                }
                else
                {
                    // The name is compared only after every other section matches. Both arrays
                    // must hold at least 32 bytes.
                    for (int a = 0; a < 32; ++a)
                    {
                        if (now.file_name[a] != save.file_name[a])
                        {
                            return true;
                        }

                    }
                }
                return false;
            }

        }
        public bool my_isdefine()
        {
            // Returns true when the live record differs from the defaults the clear methods write:
            // mapping, stick and trigger ranges, a macro count of zero and a feature word of zero.
            // The rumble factors are not examined.
            xcloud_custom_info_record_t now = Advance.Advances.XcloudAdvance.Instance.read_info_record_t;
            uint[] default_keymode = new uint[18] { KEY_A_MAP, KEY_B_MAP, KEY_X_MAP, KEY_Y_MAP, KEY_L1_MAP, KEY_R1_MAP, KEY_L2_MAP, KEY_R2_MAP, KEY_L3_MAP, KEY_R3_MAP, KEY_SELECT_MAP, KEY_START_MAP, KEY_MENU_MAP, KEY_HOME_MAP, DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP };
            for (int a = 0; a < 18; a++)
            {
                if (now.map_key.mode.key[a] != default_keymode[a])
                {
                    return true;
                }
            }


            // These limits match clearSticks (0 to 128) and clearTriger (0 to 255).
            if ((now.joystick.range[0].start_value != 0) || (now.joystick.range[0].end_value != 128) ||
                (now.joystick.range[1].start_value != 0) || (now.joystick.range[1].end_value != 128))
            {
                return true;
            }
            else if (now.trigger.range[0].start_value != 0 || now.trigger.range[0].end_value != 255 || now.trigger.range[1].start_value != 0 || now.trigger.range[1].end_value != 255)
            {
                return true;
            }
            else if (now.macro_fun.total_cnt != 0)
            {
                return true;
            }
            else if (now.special_feature.featrue != 0)
            {
                return true;
            }

            return false;
        }
        //undo
    }

}
