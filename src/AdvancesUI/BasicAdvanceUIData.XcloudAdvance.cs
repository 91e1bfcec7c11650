/*
 * Translates the configuration record held by XcloudAdvance.Instance to and from the shared UI
 * state objects (key mappings, rumble levels, stick and trigger ranges, macros, feature bits, file
 * name), and tracks edits against an undo snapshot of that record. After a device read,
 * PrepareRefreshUI loads each flagged section into the UI or falls back to defaults. Before a
 * write, PrepareWriteConfig marks every section as set and copies the UI state back into the
 * record. The snapshot read_info_record_t_undo is what my_isUndo, my_isSync and my_setUndo compare
 * against or restore from, section by section. Most edits copy the record into a local, change it,
 * and assign it back to XcloudAdvance.Instance.
 */
using Advance.Advances;
using Advance.Data;
using Advance.Tools;
using System;
using System.Collections.Generic;
using static Advance.Data.S_Const;

namespace Advance.AdvancesUI
{
    /// <summary>
    /// Holds no record of its own: every method reads and writes XcloudAdvance.Instance and the
    /// static UI state objects, so all callers see the same data.
    /// </summary>
    public class XcloudAdvanceUI : BasicAdvanceUIData
    {

        #region 基本功能函数
        /// <summary>
        /// PrepareRefreshUI treats a record whose top-level flag equals enableFlag or notenableFlag
        /// as stored and loads it section by section; writeFlagEnable stamps enableFlag before each
        /// write.
        /// </summary>
        public UInt32 enableFlag = 0x20191230;
        public UInt32 notenableFlag = 0x20190000;


        public UInt32 readenableFlagError = 10;

        private static XcloudAdvanceUI instance = null;
        private static readonly object padlock = new object();

        private XcloudAdvanceUI()
        {

        }
        /// <summary>
        /// Created on first use under the lock, so concurrent first callers share one instance.
        /// </summary>
        public static XcloudAdvanceUI Instance
        {
            get
            {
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
        /// Chooses how to load a freshly read record. With a recognized top-level flag each section
        /// is loaded by its own flag. Any other flag value resets the record and UI to defaults and
        /// takes the undo snapshot from the result.
        /// </summary>
        public override void PrepareRefreshUI()
        {
            UInt32 enableFlagForRead = XcloudAdvance.Instance.read_info_record_t.flag;
            if (enableFlagForRead == enableFlag || enableFlagForRead == notenableFlag)
            {
                readInfo_recordData();

            }
            else
            {
                readDefaultData();
                // The snapshot is taken after the defaults are written, so the defaults become the
                // baseline that undo and sync compare against.
                XcloudAdvance.Instance.read_info_record_t_undo = Tools.Tools.DeepCopyByXml<XcloudAdvance.xcloud_custom_info_record_t>(XcloudAdvance.Instance.read_info_record_t);
            }
        }

        public override void otherPrepare()
        {

        }
        /// <summary>
        /// Order matters: the flags are stamped first and the UI values copied in after, so the
        /// written record is fully marked as set and carries the current values.
        /// </summary>
        public override void PrepareWriteConfig()
        {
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
            saveCurrentConfig();
        }

        public override bool isUndo(BasicAdvanceUIData.UNDOType type)
        {
            return my_isUndo(type);
        }

        public override void setUndo(BasicAdvanceUIData.UNDOType type)
        {
            my_setUndo(type);
        }

        #endregion

        #region 辅助功能函数
        /// <summary>
        /// Loads each section into the UI only when its own flag equals ENABLE_MODIFY_FLAG.
        /// Otherwise the section is reset to its default in the record, and only clearMapping also
        /// refreshes the UI side.
        /// </summary>
        public void readInfo_recordData()
        {

            if (XcloudAdvance.Instance.read_info_record_t.map_key.flag == ENABLE_MODIFY_FLAG)
            {
                UInt32[] keyar = XcloudAdvance.Instance.read_info_record_t.map_key.mode.key;
                // swtichData turns the raw key array into UI mapping entries; saveCurrentConfig
                // reverses this with readkey_map.
                List<S_KeyMapping> keyMappins = swtichData(keyar);
                S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.OnlyOneMode;
                S_KeyMappings.Instance.Keymappings = Tools.Tools.DeepCopyByXml<List<S_KeyMapping>>(keyMappins);
            }
            else
            {
                clearMapping();
            }

            if (XcloudAdvance.Instance.read_info_record_t.rumble.flag == ENABLE_MODIFY_FLAG)
            {
                // zoom_out[0] feeds the left level and zoom_out[1] the right; saveCurrentConfig
                // converts them back with skakeFloatWithLv.
                S_SHAKE.Left_lv_value = BasicAdvanceUIData.skakeLvWithFloat(XcloudAdvance.Instance.read_info_record_t.rumble.zoom_out[0]);
                S_SHAKE.Right_lv_value = BasicAdvanceUIData.skakeLvWithFloat(XcloudAdvance.Instance.read_info_record_t.rumble.zoom_out[1]);
            }
            else
            {
                clearRumble();
            }

            if (XcloudAdvance.Instance.read_info_record_t.joystick.flag == ENABLE_MODIFY_FLAG)
            {
                // range[0] is the left stick and range[1] the right; the same index order is used
                // when saving, clearing and comparing.
                Byte start1 = XcloudAdvance.Instance.read_info_record_t.joystick.range[0].start_value;
                Byte end1 = XcloudAdvance.Instance.read_info_record_t.joystick.range[0].end_value;

                Byte start2 = XcloudAdvance.Instance.read_info_record_t.joystick.range[1].start_value;
                Byte end2 = XcloudAdvance.Instance.read_info_record_t.joystick.range[1].end_value;

                S_STICKS.LeftStart_value = start1;
                S_STICKS.LeftEnd_value = end1;
                S_STICKS.RightStart_value = start2;
                S_STICKS.RightEnd_value = end2;
            }
            else
            {
                clearSticks();
            }

            if (XcloudAdvance.Instance.read_info_record_t.trigger.flag == ENABLE_MODIFY_FLAG)
            {
                // Same layout as the sticks: range[0] for the left trigger, range[1] for the
                // right.
                Byte start1 = XcloudAdvance.Instance.read_info_record_t.trigger.range[0].start_value;
                Byte end1 = XcloudAdvance.Instance.read_info_record_t.trigger.range[0].end_value;

                Byte start2 = XcloudAdvance.Instance.read_info_record_t.trigger.range[1].start_value;
                Byte end2 = XcloudAdvance.Instance.read_info_record_t.trigger.range[1].end_value;

                S_TRIGGER.LeftStart_value = start1;
                S_TRIGGER.LeftEnd_value = end1;
                S_TRIGGER.RightStart_value = start2;
                S_TRIGGER.RightEnd_value = end2;
            }
            else
            {
                clearTriger();
            }

            if (XcloudAdvance.Instance.read_info_record_t.macro_fun.flag == ENABLE_MODIFY_FLAG)
            {
                // Only counts of 0 to 4 are loaded; a count of 0 gives an empty list, and a larger
                // count leaves S_Define.DefineDatas as it was. Each of the first total_cnt records
                // is converted with switchdefineData.
                if (XcloudAdvance.Instance.read_info_record_t.macro_fun.total_cnt <= 4)
                {
                    List<S_DefineData> define_datas = new List<S_DefineData>();
                    for (int i = 0; i < XcloudAdvance.Instance.read_info_record_t.macro_fun.total_cnt; i++)
                    {
                        S_DefineData define_data = switchdefineData(XcloudAdvance.Instance.read_info_record_t.macro_fun.record[i]);
                        define_datas.Add(define_data);
                    }
                    S_Define.DefineDatas = define_datas;

                }
            }
            else
            {
                clearMacro();
            }
            if (XcloudAdvance.Instance.read_info_record_t.special_feature.flag == ENABLE_MODIFY_FLAG)
            {
                switchSpecial_feature(XcloudAdvance.Instance.read_info_record_t.special_feature.featrue);
            }
            else
            {
                clearfeature();
                // The undo snapshot is retaken here only when the feature section is not flagged;
                // with the flag set the snapshot is left unchanged.
                XcloudAdvance.Instance.read_info_record_t_undo = Tools.Tools.DeepCopyByXml<XcloudAdvance.xcloud_custom_info_record_t>(XcloudAdvance.Instance.read_info_record_t);
            }

            // The file name is loaded every time, whatever the section flags say.
            S_AdvanceName.file_name = Tools.Tools.DeepCopyByXml<Byte[]>(XcloudAdvance.Instance.read_info_record_t.file_name);

        }
        /// <summary>
        /// Resets every section of the record to its defaults, then builds the UI key list from the
        /// default key array.
        /// </summary>
        public void readDefaultData()
        {
            clearConfig();
            List<S_KeyMapping> keyMappins = swtichData(XcloudAdvance.Instance.read_info_record_t.map_key.mode.key);
            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.OnlyOneMode;
            S_KeyMappings.Instance.Keymappings = Tools.Tools.DeepCopyByXml<List<S_KeyMapping>>(keyMappins);
        }
        /// <summary>
        /// Marks the record and every section as set, so after the reread PrepareRefreshUI takes
        /// the per-section path instead of resetting to defaults.
        /// </summary>
        public void writeFlagEnable()
        {
            XcloudAdvance.Instance.read_info_record_t.flag = enableFlag;
            XcloudAdvance.Instance.read_info_record_t.map_key.flag = ENABLE_MODIFY_FLAG;
            XcloudAdvance.Instance.read_info_record_t.joystick.flag = ENABLE_MODIFY_FLAG;
            XcloudAdvance.Instance.read_info_record_t.rumble.flag = ENABLE_MODIFY_FLAG;
            XcloudAdvance.Instance.read_info_record_t.macro_fun.flag = ENABLE_MODIFY_FLAG;
            XcloudAdvance.Instance.read_info_record_t.special_feature.flag = ENABLE_MODIFY_FLAG;
            XcloudAdvance.Instance.read_info_record_t.trigger.flag = ENABLE_MODIFY_FLAG;
        }
        /// <summary>
        /// Copies the current UI state into the record; it is reached through saveConfig and
        /// PrepareWriteConfig. isSync and isUndo read the record, not the UI objects, so UI edits
        /// count there once this has run. Returns early with no change when the record has no key
        /// array.
        /// </summary>
        public void saveCurrentConfig()
        {
            if (XcloudAdvance.Instance.read_info_record_t.map_key.mode.key == null)
            {
                return;
            }
            XcloudAdvance.Instance.read_info_record_t.map_key.mode.key = Tools.Tools.DeepCopyByXml<UInt32[]>(readkey_map(S_KeyMappings.Instance.Keymappings));
            XcloudAdvance.Instance.read_info_record_t.rumble.zoom_out[0] = skakeFloatWithLv(S_SHAKE.Left_lv_value);
            XcloudAdvance.Instance.read_info_record_t.rumble.zoom_out[1] = skakeFloatWithLv(S_SHAKE.Right_lv_value);
            // Each UI value is cast to Byte for storage, so it must fit 0 to 255 to be kept as is.
            XcloudAdvance.Instance.read_info_record_t.joystick.range[0].start_value = (Byte)S_STICKS.LeftStart_value;
            XcloudAdvance.Instance.read_info_record_t.joystick.range[0].end_value = (Byte)S_STICKS.LeftEnd_value;
            XcloudAdvance.Instance.read_info_record_t.joystick.range[1].start_value = (Byte)S_STICKS.RightStart_value;
            XcloudAdvance.Instance.read_info_record_t.joystick.range[1].end_value = (Byte)S_STICKS.RightEnd_value;
            XcloudAdvance.Instance.read_info_record_t.trigger.range[0].start_value = (Byte)S_TRIGGER.LeftStart_value;
            XcloudAdvance.Instance.read_info_record_t.trigger.range[0].end_value = (Byte)S_TRIGGER.LeftEnd_value;
            XcloudAdvance.Instance.read_info_record_t.trigger.range[1].start_value = (Byte)S_TRIGGER.RightStart_value;
            XcloudAdvance.Instance.read_info_record_t.trigger.range[1].end_value = (Byte)S_TRIGGER.RightEnd_value;
            macro_key_record_t[] macroArray = Handle_Macros();
            XcloudAdvance.Instance.read_info_record_t.macro_fun.record = Tools.Tools.DeepCopyByXml<macro_key_record_t[]>(macroArray);
            // total_cnt comes from the UI list count cast to Byte; on the next load
            // readInfo_recordData accepts only counts up to 4.
            XcloudAdvance.Instance.read_info_record_t.macro_fun.total_cnt = (Byte)S_Define.DefineDatas.Count;
            XcloudAdvance.Instance.read_info_record_t.special_feature.featrue = HandleSpecial_feature();
            XcloudAdvance.Instance.read_info_record_t.file_name = Tools.Tools.DeepCopyByXml<byte[]>(S_AdvanceName.file_name);
        }
        /// <summary>
        /// Resets the record to defaults section by section and blanks the file name with
        /// S_AdvanceName.file_name_Empty.
        /// </summary>
        public void clearConfig()
        {
            clearMapping();
            clearSticks();
            clearTriger();
            clearRumble();
            clearMacro();
            clearfeature();
            XcloudAdvance.xcloud_custom_info_record_t xcloud_Custom_info_recordt = XcloudAdvance.Instance.read_info_record_t;
            xcloud_Custom_info_recordt.file_name = Tools.Tools.DeepCopyByXml<Byte[]>(S_AdvanceName.file_name_Empty);
            XcloudAdvance.Instance.read_info_record_t = xcloud_Custom_info_recordt;
        }
        private void clearMapping()
        {
            XcloudAdvance.xcloud_custom_info_record_t xcloud_Custom_info_recordt = XcloudAdvance.Instance.read_info_record_t;
            // These 18 entries, in this order, are the default layout that my_isdefine also
            // checks, and the 18-step loops in my_isUndo and my_isSync rely on that length.
            xcloud_Custom_info_recordt.map_key.mode.key = new UInt32[] {
                 KEY_A_MAP,
                  KEY_B_MAP,
                  KEY_X_MAP,
                  KEY_Y_MAP,
                  KEY_L1_MAP,
                  KEY_R1_MAP,
                  KEY_L2_MAP,
                  KEY_R2_MAP,
                  KEY_L3_MAP,
                  KEY_R3_MAP,
                  KEY_SELECT_MAP,
                  KEY_START_MAP,
                  KEY_MENU_MAP,
                  KEY_HOME_MAP,
                  DIR_UP_MAP,
                  DIR_DOWN_MAP,
                  DIR_LEFT_MAP,
                  DIR_RIGHT_MAP
            };
            // Stored back before conversion, so the UI key list is built from the record that now
            // holds the defaults.
            XcloudAdvance.Instance.read_info_record_t = xcloud_Custom_info_recordt;
            UInt32[] keyar = XcloudAdvance.Instance.read_info_record_t.map_key.mode.key;
            List<S_KeyMapping> keyMappins = swtichData(keyar);
            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.OnlyOneMode;
            S_KeyMappings.Instance.Keymappings = Tools.Tools.DeepCopyByXml<List<S_KeyMapping>>(keyMappins);

        }
        private void clearSticks()
        {
            XcloudAdvance.xcloud_custom_info_record_t xcloud_Custom_info_recordt = XcloudAdvance.Instance.read_info_record_t;
            xcloud_Custom_info_recordt.joystick.range[0].start_value = 0;
            // Default stick range is 0 to 128 on both sides; my_isdefine checks the same numbers.
            xcloud_Custom_info_recordt.joystick.range[0].end_value = 128;
            xcloud_Custom_info_recordt.joystick.range[1].start_value = 0;
            xcloud_Custom_info_recordt.joystick.range[1].end_value = 128;
            XcloudAdvance.Instance.read_info_record_t = xcloud_Custom_info_recordt;
        }
        private void clearTriger()
        {
            XcloudAdvance.xcloud_custom_info_record_t xcloud_Custom_info_recordt = XcloudAdvance.Instance.read_info_record_t;
            xcloud_Custom_info_recordt.trigger.range[0].start_value = 0;
            // Default trigger range is 0 to 255 on both sides.
            xcloud_Custom_info_recordt.trigger.range[0].end_value = 255;
            xcloud_Custom_info_recordt.trigger.range[1].start_value = 0;
            xcloud_Custom_info_recordt.trigger.range[1].end_value = 255;
            XcloudAdvance.Instance.read_info_record_t = xcloud_Custom_info_recordt;
        }
        private void clearRumble()
        {
            XcloudAdvance.xcloud_custom_info_record_t xcloud_Custom_info_recordt = XcloudAdvance.Instance.read_info_record_t;
            // A scale of 1.0 for both motors is the rumble default.
            xcloud_Custom_info_recordt.rumble.zoom_out[0] = 1.0f;
            xcloud_Custom_info_recordt.rumble.zoom_out[1] = 1.0f;
            XcloudAdvance.Instance.read_info_record_t = xcloud_Custom_info_recordt;
        }
        private void clearMacro()
        {
            XcloudAdvance.xcloud_custom_info_record_t xcloud_Custom_info_recordt = XcloudAdvance.Instance.read_info_record_t;
            // gaBackDefaulMacro resets the local's macro_fun by reference before the record is
            // stored back.
            gaBackDefaulMacro(ref xcloud_Custom_info_recordt.macro_fun);
            XcloudAdvance.Instance.read_info_record_t = xcloud_Custom_info_recordt;
        }
        private void clearfeature()
        {
            XcloudAdvance.xcloud_custom_info_record_t xcloud_Custom_info_recordt = XcloudAdvance.Instance.read_info_record_t;
            // Clears every feature bit; my_isdefine treats any nonzero value as customized.
            xcloud_Custom_info_recordt.special_feature.featrue = 0x000000000000;
            XcloudAdvance.Instance.read_info_record_t = xcloud_Custom_info_recordt;

        }


        /// <summary>
        /// Returns true when the named section of the record differs from the undo snapshot. Only
        /// that section's fields are compared, and a type with no branch returns false.
        /// </summary>
        public bool my_isUndo(BasicAdvanceUIData.UNDOType type)
        {
            XcloudAdvance.xcloud_custom_info_record_t readInfo = XcloudAdvance.Instance.read_info_record_t;
            XcloudAdvance.xcloud_custom_info_record_t undoInfo = XcloudAdvance.Instance.read_info_record_t_undo;
            if (type == UNDOType.UNDOTypeMappings)
            {
                if (type == BasicAdvanceUIData.UNDOType.UNDOTypeMappings)
                {
                    // Compares the first 18 keys, the length of the default layout, so both arrays
                    // must hold at least 18 entries.
                    for (int i = 0; i < 18; i++)
                    {
                        if (readInfo.map_key.mode.key[i] != undoInfo.map_key.mode.key[i])
                        {
                            return true;
                        }

                    }
                }
            }

            if (type == BasicAdvanceUIData.UNDOType.UNDOTypeSticks)
            {
                if (readInfo.joystick.range[0].start_value != undoInfo.joystick.range[0].start_value)
                {
                    return true;
                }
                if (readInfo.joystick.range[0].end_value != undoInfo.joystick.range[0].end_value)
                {
                    return true;
                }
                if (readInfo.joystick.range[1].start_value != undoInfo.joystick.range[1].start_value)
                {
                    return true;
                }
                if (readInfo.joystick.range[1].end_value != undoInfo.joystick.range[1].end_value)
                {
                    return true;
                }
                // Bit 0x80 belongs to the trigger section, so for sticks a feature change counts
                // only while the current word has some other bit set. Example: current 0x81
                // against snapshot 0x80 differs and 0x81 & ~0x80 = 0x01, so true; current 0x80
                // against 0x01 differs but masks to 0 and falls through.
                if (readInfo.special_feature.featrue != undoInfo.special_feature.featrue && (readInfo.special_feature.featrue & ~0x00000080UL) > 0)
                {
                    return true;
                }
            }

            if (type == BasicAdvanceUIData.UNDOType.UNDOTypeTrigger)
            {
                if (readInfo.trigger.range[0].start_value != undoInfo.trigger.range[0].start_value)
                {
                    return true;
                }
                if (readInfo.trigger.range[0].end_value != undoInfo.trigger.range[0].end_value)
                {
                    return true;
                }
                if (readInfo.trigger.range[1].start_value != undoInfo.trigger.range[1].start_value)
                {
                    return true;
                }
                if (readInfo.trigger.range[1].end_value != undoInfo.trigger.range[1].end_value)
                {
                    return true;
                }
                // Mirror of the sticks check: a feature change counts here only while bit 0x80 is
                // set in the current word, e.g. current 0x80 against snapshot 0x00 gives true.
                if (readInfo.special_feature.featrue != undoInfo.special_feature.featrue && (readInfo.special_feature.featrue & 0x00000080) > 0)
                {
                    return true;
                }
            }

            if (type == BasicAdvanceUIData.UNDOType.UNDOTypeShake)
            {
                if (readInfo.rumble.zoom_out[0] != undoInfo.rumble.zoom_out[0])
                {
                    return true;
                }
                if (readInfo.rumble.zoom_out[1] != undoInfo.rumble.zoom_out[1])
                {
                    return true;
                }
            }
            if (type == BasicAdvanceUIData.UNDOType.UNDOTypeDefine)
            {
                macro_fun_record_t readmacro_fun = readInfo.macro_fun;
                macro_fun_record_t undomacro_fun = undoInfo.macro_fun;
                // Walks the current record's macro array, so the snapshot's array must be at least
                // as long, and each macro's interval array at least as long as its key_index
                // array.
                for (int i = 0; i < readmacro_fun.record.Length; i++)
                {
                    macro_key_record_t readMacroInfo = readmacro_fun.record[i];
                    macro_key_record_t undoMacroInfo = undomacro_fun.record[i];
                    if (readMacroInfo.max_index != undoMacroInfo.max_index)
                    {
                        return true;
                    }
                    if (readMacroInfo.key_map != undoMacroInfo.key_map)
                    {
                        return true;
                    }
                    if (readMacroInfo.key_index.Length != undoMacroInfo.key_index.Length)
                    {
                        return true;
                    }
                    for (int j = 0; j < readMacroInfo.key_index.Length; j++)
                    {
                        if (readMacroInfo.key_index[j] != undoMacroInfo.key_index[j])
                        {
                            return true;
                        }

                        // An interval is compared only where the snapshot's entry is nonzero, so a
                        // change away from a zero interval is not reported.
                        if (undoMacroInfo.interval_time_index[j] != 0 && readMacroInfo.interval_time_index[j] != undoMacroInfo.interval_time_index[j])
                        {
                            return true;
                        }
                    }
                }

            }


            return false;
        }

        /// <summary>
        /// Restores the named section from the undo snapshot into a local copy, stores it back, and
        /// reloads the UI from the record; the other sections keep their current values.
        /// </summary>
        public void my_setUndo(BasicAdvanceUIData.UNDOType type)
        {
            XcloudAdvance.xcloud_custom_info_record_t readInfo = XcloudAdvance.Instance.read_info_record_t;
            XcloudAdvance.xcloud_custom_info_record_t undoInfo = XcloudAdvance.Instance.read_info_record_t_undo;
            if (type == BasicAdvanceUIData.UNDOType.UNDOTypeMappings)
            {
                // Each restored part is deep copied with DeepCopyByXml before it is assigned.
                readInfo.map_key.mode.key = Tools.Tools.DeepCopyByXml<UInt32[]>(undoInfo.map_key.mode.key);

            }

            if (type == BasicAdvanceUIData.UNDOType.UNDOTypeSticks)
            {
                readInfo.joystick.range[0] = Tools.Tools.DeepCopyByXml<action_range_t>(undoInfo.joystick.range[0]);
                readInfo.joystick.range[1] = Tools.Tools.DeepCopyByXml<action_range_t>(undoInfo.joystick.range[1]);
                // Feature bits other than 0x80 come from the snapshot, and the trigger's bit 0x80
                // keeps its current value. Undoing trigger restores only bit 0x80.
                readInfo.special_feature.featrue = undoInfo.special_feature.featrue ^ ((undoInfo.special_feature.featrue ^ readInfo.special_feature.featrue) & 0x00000080);
            }

            if (type == BasicAdvanceUIData.UNDOType.UNDOTypeTrigger)
            {
                readInfo.trigger.range[0] = Tools.Tools.DeepCopyByXml<action_range_t>(undoInfo.trigger.range[0]);
                readInfo.trigger.range[1] = Tools.Tools.DeepCopyByXml<action_range_t>(undoInfo.trigger.range[1]);
                // Example: current 0x05 and snapshot 0x80 give 0x05 ^ ((0x05 ^ 0x80) & 0x80) =
                // 0x05 ^ 0x80 = 0x85, so bit 0x80 comes from the snapshot and bits 0x05 stay.
                readInfo.special_feature.featrue = readInfo.special_feature.featrue ^ ((readInfo.special_feature.featrue ^ undoInfo.special_feature.featrue) & 0x00000080);
            }

            if (type == BasicAdvanceUIData.UNDOType.UNDOTypeShake)
            {
                // Both motor scales are restored together.
                readInfo.rumble.zoom_out = Tools.Tools.DeepCopyByXml<float[]>(undoInfo.rumble.zoom_out);
            }
            if (type == BasicAdvanceUIData.UNDOType.UNDOTypeDefine)
            {
                // The whole macro block is restored, count and records alike.
                readInfo.macro_fun = Tools.Tools.DeepCopyByXml<macro_fun_record_t>(undoInfo.macro_fun);
            }

            // The edited copy is assigned back before the UI reload, because readInfo_recordData
            // reads from XcloudAdvance.Instance.
            XcloudAdvance.Instance.read_info_record_t = readInfo;

            // Reloads every flagged section, and retakes the undo snapshot when the feature flag
            // is not set.
            readInfo_recordData();
        }


        /// <summary>
        /// Returns true as soon as any part of the record differs from the undo snapshot: keys,
        /// stick and trigger ranges, rumble, macro count and records, the whole feature word and
        /// the first 32 file-name bytes. False means the record matches the snapshot.
        /// </summary>
        private bool my_isSync()
        {
            XcloudAdvance.xcloud_custom_info_record_t readInfo = XcloudAdvance.Instance.read_info_record_t;
            XcloudAdvance.xcloud_custom_info_record_t undoInfo = XcloudAdvance.Instance.read_info_record_t_undo;
            for (int i = 0; i < 18; i++)
            {
                if (readInfo.map_key.mode.key[i] != undoInfo.map_key.mode.key[i])
                {
                    return true;
                }

            }

            if (readInfo.joystick.range[0].start_value != undoInfo.joystick.range[0].start_value)
            {
                return true;
            }
            if (readInfo.joystick.range[0].end_value != undoInfo.joystick.range[0].end_value)
            {
                return true;
            }
            if (readInfo.joystick.range[1].start_value != undoInfo.joystick.range[1].start_value)
            {
                return true;
            }
            if (readInfo.joystick.range[1].end_value != undoInfo.joystick.range[1].end_value)
            {
                return true;
            }
            if (readInfo.trigger.range[0].start_value != undoInfo.trigger.range[0].start_value)
            {
                return true;
            }
            if (readInfo.trigger.range[0].end_value != undoInfo.trigger.range[0].end_value)
            {
                return true;
            }
            if (readInfo.trigger.range[1].start_value != undoInfo.trigger.range[1].start_value)
            {
                return true;
            }
            if (readInfo.trigger.range[1].end_value != undoInfo.trigger.range[1].end_value)
            {
                return true;
            }

            if (readInfo.rumble.zoom_out[0] != undoInfo.rumble.zoom_out[0])
            {
                return true;
            }

            if (readInfo.rumble.zoom_out[1] != undoInfo.rumble.zoom_out[1])
            {
                return true;
            }
            // The macro count is compared on its own; my_isUndo does not check it.
            if (readInfo.macro_fun.total_cnt != undoInfo.macro_fun.total_cnt)
            {
                return true;
            }

            // Same per-macro rules as my_isUndo: lengths and keys must match, and intervals count
            // only where the snapshot's entry is nonzero.
            for (int i = 0; i < readInfo.macro_fun.record.Length; i++)
            {
                macro_key_record_t readMacroInfo = readInfo.macro_fun.record[i];
                macro_key_record_t undoMacroInfo = undoInfo.macro_fun.record[i];
                if (readMacroInfo.max_index != undoMacroInfo.max_index)
                {
                    return true;
                }
                if (readMacroInfo.key_map != undoMacroInfo.key_map)
                {
                    return true;
                }
                if (readMacroInfo.key_index.Length != undoMacroInfo.key_index.Length)
                {
                    return true;
                }
                for (int j = 0; j < readMacroInfo.key_index.Length; j++)
                {
                    if (readMacroInfo.key_index[j] != undoMacroInfo.key_index[j])
                    {
                        return true;
                    }

                    if (undoMacroInfo.interval_time_index[j] != 0 && readMacroInfo.interval_time_index[j] != undoMacroInfo.interval_time_index[j])
                    {
                        return true;
                    }
                }
            }
            // Every feature bit counts here, unlike the split at bit 0x80 in my_isUndo.
            if (readInfo.special_feature.featrue != undoInfo.special_feature.featrue)
            {
                return true;
            }
            // 4 * 8 = 32 bytes of file_name are compared, so both arrays need at least that many.
            for (int i = 0; i < 4 * 8; i++)
            {
                if (readInfo.file_name[i] != undoInfo.file_name[i])
                {
                    return true;
                }

            }

            return false;
        }

        /// <summary>
        /// Returns true when the record differs from the defaults set by the clear methods: the key
        /// layout, sticks 0 to 128, triggers 0 to 255, no macros and no feature bits. Rumble and
        /// file name are not checked.
        /// </summary>
        public bool my_isdefine()
        {
            XcloudAdvance.xcloud_custom_info_record_t readInfo = XcloudAdvance.Instance.read_info_record_t;

          
            // Same 18 entries, in the same order, as the defaults that clearMapping writes.
            UInt32[] defArray = { 
                 KEY_A_MAP,
                  KEY_B_MAP,
                  KEY_X_MAP,
                  KEY_Y_MAP,
                  KEY_L1_MAP,
                  KEY_R1_MAP,
                  KEY_L2_MAP,
                  KEY_R2_MAP,
                  KEY_L3_MAP,
                  KEY_R3_MAP,
                  KEY_SELECT_MAP,
                  KEY_START_MAP,
                  KEY_MENU_MAP,
                  KEY_HOME_MAP,
                  DIR_UP_MAP,
                  DIR_DOWN_MAP,
                  DIR_LEFT_MAP,
                  DIR_RIGHT_MAP
            };

            for (int i = 0; i < 18; i++)
            {
                if (readInfo.map_key.mode.key[i] != defArray[i])
                {
                    return true;
                }

            }

            if (readInfo.joystick.range[0].start_value != 0)
            {
                return true;
            }
            if (readInfo.joystick.range[0].end_value != 128)
            {
                return true;
            }
            if (readInfo.joystick.range[1].start_value != 0)
            {
                return true;
            }
            if (readInfo.joystick.range[1].end_value != 128)
            {
                return true;
            }
            if (readInfo.trigger.range[0].start_value != 0)
            {
                return true;
            }
            if (readInfo.trigger.range[0].end_value != 255)
            {
                return true;
            }
            if (readInfo.trigger.range[1].start_value != 0)
            {
                return true;
            }
            if (readInfo.trigger.range[1].end_value != 255)
            {
                return true;
            }
            if (readInfo.macro_fun.total_cnt != 0)
            {
                return true;
            }
            if (readInfo.special_feature.featrue != 0)
            {
                return true;
            }

            return false;
        }
        #endregion

    }
}
