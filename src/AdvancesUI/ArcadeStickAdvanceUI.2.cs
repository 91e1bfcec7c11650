/*
 * Acts as the view model between the arcade stick's device record and the editing UI, for two
 * platform slots: record 0 (Switch) and record 1 (Windows). PrepareRefreshUI loads the active
 * slot's key mappings and macros into the shared S_KeyMappings and S_Define stores, then snapshots
 * the whole record as the undo baseline. PrepareWriteConfig and saveConfig copy the UI state back
 * into the active slot. The isSync, isUndo and setUndo calls compare against that baseline or
 * restore from it, so PrepareRefreshUI must run before them. Every method selects the slot from
 * read_info_record_t.platform, treating any value above 1 as 0.
 */
using Advance.Advances;
using Advance.Data;
using Advance.Tools;
using System.Collections.Generic;

namespace Advance.AdvancesUI
{
    /// <summary>
    /// A Flyd Stick Advance 的 ViewModel，分開寫並實作 BasicAdvanceUIData 實現可插拔設計
    /// </summary>

    public class ArcadeStickAdvanceUI : BasicAdvanceUIData
    {
        /// <summary>
        /// The numeric values double as indices into read_info_record_t.record, so only 0 and 1 are
        /// used as slots.
        /// </summary>
        public enum ArcadeStick_GAMEPAD_MODE
        {
            ArcadeStick_GAMEPAD_MODE_Switch = 0,
            USB_GAMEPAD_MODE_WINDOWS
        };
        /// <summary>
        /// Lazily created single instance; padlock serialises its creation across threads.
        /// </summary>
        private static ArcadeStickAdvanceUI instance = null;
        private static readonly object padlock = new object();

        private ArcadeStickAdvanceUI()
        {
        }
        public static ArcadeStickAdvanceUI Instance
        {
            get
            {
                // Taking the lock on every read keeps two first callers from each building an
                // instance, at the cost of locking on every access.
                lock (padlock)
                {
                    if (instance == null)//只有第一次呼叫的時候會實做instance
                    {
                        instance = new ArcadeStickAdvanceUI();
                    }
                    return instance;
                }
            }
        }
        public override void PrepareRefreshUI()
        {
            // A platform byte of 2 or more falls back to slot 0, so a bad value never indexes past
            // the two records.
            byte platform = ArcadeStickAdvance.Instance.read_info_record_t.platform;
            if (platform > 1) platform = 0;
            // This checks the slot's record-level flag, while readInfo_recordData checks the
            // map_key flag. When this flag does not match, the UI stores keep whatever they
            // already held.
            if (ArcadeStickAdvance.Instance.read_info_record_t.record[platform].flag == NEW_ENABLE_MODIFY_FLAG_USB)
            {
                readInfo_recordData();
            }
            // The snapshot is taken after loading, so the undo baseline is the record as just
            // read. isSync, isUndo and setUndo all compare against it.
            ArcadeStickAdvance.Instance.read_info_record_t_undo = Tools.Tools.DeepCopyByXml(ArcadeStickAdvance.Instance.read_info_record_t);
        }
        public override void PrepareWriteConfig()
        {
            // Flags go in before the UI data is copied in, so both slots are marked as modified
            // even though only the active slot's data changes.
            writeFlagEnable();
            saveCurrentConfig();

        }
        public override void saveConfig()
        {
            saveCurrentConfig();
        }
        public override bool isSync()
        {
            return my_isSync();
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
        /// Pushes the active slot's key map and macros into the UI stores. If the map_key flag does
        /// not match, it resets that slot to defaults instead.
        /// </summary>
        private void readInfo_recordData()
        {
            byte platform = ArcadeStickAdvance.Instance.read_info_record_t.platform;

            if (platform > 1) platform = (byte)0;

            uint flag = ArcadeStickAdvance.Instance.read_info_record_t.record[platform].map_key.flag;

            // Accepts the stored key array only when the slot's map_key flag marks it as
            // user-modified. Otherwise clearMapping writes the platform default and shows that.
            if (flag == ArcadeStickAdvanceUI.NEW_ENABLE_MODIFY_FLAG_USB)
            {
                uint[] mapkeyarr = ArcadeStickAdvance.Instance.read_info_record_t.record[platform].map_key.mode.key;
                List<S_KeyMapping> lists = swtichData(mapkeyarr);
                S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.OnlyOneMode;
                // The list is deep-copied through XML so the UI store does not share objects with
                // the list built by swtichData.
                S_KeyMappings.Instance.Keymappings = Tools.Tools.DeepCopyByXml(lists);

            }
            else
            {
                clearMapping(platform);
            }

            // Macro loading is also gated by the map_key flag, not by macro_fun.flag.
            if (flag == ArcadeStickAdvanceUI.NEW_ENABLE_MODIFY_FLAG_USB)
            {
                // With a total_cnt above 4, neither branch runs, so S_Define.DefineDatas keeps its
                // previous contents. With a total_cnt of 0, it becomes an empty list.
                if (ArcadeStickAdvance.Instance.read_info_record_t.record[platform].macro_fun.total_cnt <= 4)
                {
                    List<S_DefineData> lists = new List<S_DefineData>();
                    for (int i = 0; i < ArcadeStickAdvance.Instance.read_info_record_t.record[platform].macro_fun.total_cnt; i++)
                    {
                        S_DefineData data = switchdefineData(ArcadeStickAdvance.Instance.read_info_record_t.record[platform].macro_fun.record[i]);
                        lists.Add(data);
                    }
                    S_Define.DefineDatas = lists;
                }

            }
            else
            {
                clearMacro(platform);
            }
        }
        /// <summary>
        /// Marks both slots, each at record level and in its key map and macro block, with the same
        /// flag value that readInfo_recordData later checks.
        /// </summary>
        public void writeFlagEnable()
        {
            ArcadeStickAdvance.Instance.read_info_record_t.record[0].flag = NEW_ENABLE_MODIFY_FLAG_USB;
            ArcadeStickAdvance.Instance.read_info_record_t.record[1].flag = NEW_ENABLE_MODIFY_FLAG_USB;

            ArcadeStickAdvance.Instance.read_info_record_t.record[0].map_key.flag = ArcadeStickAdvanceUI.NEW_ENABLE_MODIFY_FLAG_USB;
            ArcadeStickAdvance.Instance.read_info_record_t.record[0].macro_fun.flag = ArcadeStickAdvanceUI.NEW_ENABLE_MODIFY_FLAG_USB;

            ArcadeStickAdvance.Instance.read_info_record_t.record[1].map_key.flag = ArcadeStickAdvanceUI.NEW_ENABLE_MODIFY_FLAG_USB;
            ArcadeStickAdvance.Instance.read_info_record_t.record[1].macro_fun.flag = ArcadeStickAdvanceUI.NEW_ENABLE_MODIFY_FLAG_USB;

        }
        public void saveCurrentConfig()
        {
            byte platform = ArcadeStickAdvance.Instance.read_info_record_t.platform;
            if (platform > 1) platform = (byte)0;

            // readkey_map turns the UI mapping list back into the key array, which is deep-copied
            // before being stored.
            ArcadeStickAdvance.Instance.read_info_record_t.record[platform].map_key.mode.key = Tools.Tools.DeepCopyByXml(readkey_map(S_KeyMappings.Instance.Keymappings));
            macro_key_record_t[] key_struct_Mode_USB_gasetKeyIndex_Macrofun = Handle_Macros();
            ArcadeStickAdvance.Instance.read_info_record_t.record[platform].macro_fun.record = Tools.Tools.DeepCopyByXml(key_struct_Mode_USB_gasetKeyIndex_Macrofun);
            // The count comes from the UI list and is cast to byte. A count of 256 would store 0.
            ArcadeStickAdvance.Instance.read_info_record_t.record[platform].macro_fun.total_cnt = (byte)S_Define.DefineDatas.Count;
        }
        /// <summary>
        /// 清除所有的配置
        /// </summary>
        public void clearAllConfig()
        {
            // Order matters: clearMapping also pushes the defaults into S_KeyMappings, so after
            // this runs the UI shows slot 1's Windows defaults, whatever the active platform.
            clearMapping(0);
            clearMapping(1);
            clearMacro(0);
            clearMacro(1);
        }
        private void clearMapping(byte platform_index)
        {
            // The record is read out, changed and assigned back. The write-back makes the change
            // stick whether the record type is a value or a reference type.
            ArcadeStickAdvance.user_custom_info_record_t_ArcadeStick userdata_t_5H_NumPad = ArcadeStickAdvance.Instance.read_info_record_t.record[platform_index];
            // Both default tables have 18 entries in the same order. They differ only in the 13th
            // entry: the screenshot key for Switch, the menu key for Windows.
            if (platform_index == (byte)ArcadeStick_GAMEPAD_MODE.ArcadeStick_GAMEPAD_MODE_Switch)
            {
                userdata_t_5H_NumPad.map_key.mode.key = new uint[]
                          { KEY_A_MAP,
                        KEY_B_MAP,KEY_X_MAP,KEY_Y_MAP,
                        KEY_L1_MAP, KEY_R1_MAP, KEY_L2_MAP, KEY_R2_MAP,KEY_L3_MAP, KEY_R3_MAP,
                        KEY_SELECT_MAP, KEY_START_MAP, KEY_SCREENSHOT_MAP, KEY_HOME_MAP,
                        DIR_UP_MAP,DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP };
            }
            // An index other than 0 or 1 matches neither branch; the existing key array is then
            // kept but still pushed to the UI.
            if (platform_index == (byte)ArcadeStick_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS)
            {
                userdata_t_5H_NumPad.map_key.mode.key = new uint[]
                          { KEY_A_MAP,
                        KEY_B_MAP,KEY_X_MAP,KEY_Y_MAP,
                        KEY_L1_MAP, KEY_R1_MAP, KEY_L2_MAP, KEY_R2_MAP,KEY_L3_MAP, KEY_R3_MAP,
                        KEY_SELECT_MAP, KEY_START_MAP, KEY_MENU_MAP, KEY_HOME_MAP,
                        DIR_UP_MAP,DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP };
            }
            ArcadeStickAdvance.Instance.read_info_record_t.record[platform_index] = userdata_t_5H_NumPad;

            // Rebuilds the UI mapping list from the array just written, so the editor reflects the
            // reset.
            uint[] mapkeyarr = ArcadeStickAdvance.Instance.read_info_record_t.record[platform_index].map_key.mode.key;
            List<S_KeyMapping> lists = swtichData(mapkeyarr);
            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.OnlyOneMode;
            S_KeyMappings.Instance.Keymappings = Tools.Tools.DeepCopyByXml(lists);
        }
        private void clearMacro(byte platform_index)
        {
            ArcadeStickAdvance.macro_fun_record_t_ArcadeStick macro_fun_t = ArcadeStickAdvance.Instance.read_info_record_t.record[platform_index].macro_fun;
            // The helper takes the macro block by ref and resets it; the result is then stored
            // back into the slot.
            gaBackDefaulMacro_ArcadeStick(ref macro_fun_t);
            ArcadeStickAdvance.Instance.read_info_record_t.record[platform_index].macro_fun = macro_fun_t;
        }
        /// <summary>
        /// Returns true when the active slot differs from the undo snapshot, meaning there are
        /// unsaved edits.
        /// </summary>
        private bool my_isSync()
        {
            byte platform = ArcadeStickAdvance.Instance.read_info_record_t.platform;
            if (platform > 1) platform = (byte)0;
            ArcadeStickAdvance.user_custom_info_record_t_ArcadeStick userdata_t = ArcadeStickAdvance.Instance.read_info_record_t.record[platform];
            ArcadeStickAdvance.user_custom_info_record_t_ArcadeStick userdata_t_undo = ArcadeStickAdvance.Instance.read_info_record_t_undo.record[platform];
            // Assumes both key arrays hold at least 18 entries, the length the default tables
            // give.
            for (int i = 0; i < 18; i++)
            {
                if (userdata_t.map_key.mode.key[i] != userdata_t_undo.map_key.mode.key[i])
                {
                    return true;
                }
            }

            if (userdata_t.macro_fun.total_cnt != userdata_t_undo.macro_fun.total_cnt)
            {
                return true;
            }

            // Walks the current slot's macro records and indexes the snapshot by the same
            // position.
            for (int i = 0; i < userdata_t.macro_fun.record.Length; i++)
            {
                macro_key_record_t onemacro = userdata_t.macro_fun.record[i];
                macro_key_record_t onemacro_undo = userdata_t_undo.macro_fun.record[i];
                if (onemacro.max_index != onemacro_undo.max_index)
                {
                    return true;
                }
                if (onemacro.key_map != onemacro_undo.key_map)
                {
                    return true;
                }
                if (onemacro.key_index.Length != onemacro_undo.key_index.Length)
                {
                    return true;
                }
                for (int j = 0; j < onemacro.key_index.Length; j++)
                {
                    if (onemacro.key_index[j] != onemacro_undo.key_index[j])
                    {
                        return true; 
                    }
                    // An interval counts as changed only when the snapshot's value is nonzero. For
                    // example, a snapshot of 0 with a current value of 5 is not a change, while 3
                    // versus 5 is.
                    if (onemacro_undo.interval_time_index[j] != 0 && onemacro.interval_time_index[j] != onemacro_undo.interval_time_index[j])
                    {
                        return true;
                    }
                }
            }
            return false; // 沒修改
        }
        /// <summary>
        /// Answers whether one category can be undone: the 18 keys for UNDOTypeMappings, or the
        /// macro records for UNDOTypeDefine. Any other type returns false.
        /// </summary>
        public bool my_isUndo(UNDOType type)
        {
            byte platform = ArcadeStickAdvance.Instance.read_info_record_t.platform;
            if (platform > 1) platform = (byte)0;
            ArcadeStickAdvance.user_custom_info_record_t_ArcadeStick userdata_t = ArcadeStickAdvance.Instance.read_info_record_t.record[platform];
            ArcadeStickAdvance.user_custom_info_record_t_ArcadeStick userdata_t_undo = ArcadeStickAdvance.Instance.read_info_record_t_undo.record[platform];

            if (type == UNDOType.UNDOTypeMappings && type == UNDOType.UNDOTypeMappings)
            {
                for (int i = 0; i < 18; i++)
                {
                    if (userdata_t.map_key.mode.key[i] != userdata_t_undo.map_key.mode.key[i])
                    {
                        return true;
                    }
                }
            }

            // Unlike my_isSync, this does not compare total_cnt, only the per-record fields.
            if (type == UNDOType.UNDOTypeDefine)
            {
                ArcadeStickAdvance.macro_fun_record_t_ArcadeStick macro_fun = userdata_t.macro_fun;
                ArcadeStickAdvance.macro_fun_record_t_ArcadeStick macro_fun_two = userdata_t_undo.macro_fun;

                for (int i = 0; i < macro_fun.record.Length; i++)
                {
                    macro_key_record_t onemacro = macro_fun.record[i];
                    macro_key_record_t onemacro_undo = macro_fun_two.record[i];
                    if (onemacro.max_index != onemacro_undo.max_index)
                    {
                        return true;
                    }
                    if (onemacro.key_map != onemacro_undo.key_map)
                    {
                        return true;
                    }
                    if (onemacro.key_index.Length != onemacro_undo.key_index.Length)
                    {
                        return true;
                    }
                    for (int j = 0; j < onemacro.key_index.Length; j++)
                    {
                        if (onemacro.key_index[j] != onemacro_undo.key_index[j])
                        {
                            return true;
                        }
                        if (onemacro_undo.interval_time_index[j] != 0 && onemacro.interval_time_index[j] != onemacro_undo.interval_time_index[j])
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Restores only the chosen category from the snapshot, leaving the other category and the
        /// flags as they are.
        /// </summary>
        public void my_setUndo(UNDOType type)
        {
            byte platform = ArcadeStickAdvance.Instance.read_info_record_t.platform;
            if (platform > 1) platform = (byte)0;
            ArcadeStickAdvance.user_custom_info_record_t_ArcadeStick userdata_t = ArcadeStickAdvance.Instance.read_info_record_t.record[platform];
            ArcadeStickAdvance.user_custom_info_record_t_ArcadeStick userdata_t_undo = ArcadeStickAdvance.Instance.read_info_record_t_undo.record[platform];
            if (type == UNDOType.UNDOTypeMappings)
            {
                // The snapshot data is deep-copied, so later edits to the live record cannot
                // change the undo baseline.
                userdata_t.map_key.mode.key = Tools.Tools.DeepCopyByXml(userdata_t_undo.map_key.mode.key);
            }
            if (type == UNDOType.UNDOTypeDefine)
            {
                userdata_t.macro_fun = Tools.Tools.DeepCopyByXml(userdata_t_undo.macro_fun);
            }
            ArcadeStickAdvance.Instance.read_info_record_t.record[platform] = userdata_t;
            // Reloads the UI stores from the restored record. If the map_key flag is not set, this
            // resets the slot to defaults rather than showing the restored data.
            readInfo_recordData();
        }
    }
}
