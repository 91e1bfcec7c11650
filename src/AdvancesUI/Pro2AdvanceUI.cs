/*
 * Moves one controller profile slot between the shared Pro2Advance record and the UI models
 * (S_KeyMappings, S_SHAKE, S_STICKS, S_TRIGGER, S_Define, special features, S_AdvanceName), and
 * stamps the record's flags and CRC. Reading goes through readInfo_recordData, which first resets
 * any section whose flag is not enableFlag to defaults in both the live record and its undo copy.
 * Writing goes through saveCurrentConfig and then writeFlagEnable, so the CRC is computed last.
 * my_isUndo and my_isSync compare the live record with read_info_record_t_undo, and my_setUndo
 * copies parts of that snapshot back. The slot is fixed by the first refresh unless it is reset or
 * set explicitly, and the isClearConfig and isClearing fields change how later write and save
 * calls behave.
 */
using Advance.Advances;
using Advance.Data;
using Advance.Hid;
using Advance.Tools;
using System;
using System.Collections.Generic;

namespace Advance.AdvancesUI
{
    /// <summary>
    /// Single shared instance. Every method reads and writes Pro2Advance.Instance directly, so all
    /// callers work on the same record and slot.
    /// </summary>
    public class Pro2AdvanceUI : BasicAdvanceUIData
    {
        /// <summary>
        /// A section is taken as valid only when its flag equals this exact value; any other value
        /// makes readInfo_recordData load defaults for that section.
        /// </summary>
        public uint enableFlag = 0x20200911;
        public uint notenableFlag = 0x20190000;
        public uint readenableFlagError = 10; 

        /// <summary>
        /// 99 means no slot has been taken yet. getPro2Index turns 99, and any value of 4 or more,
        /// into slot 0.
        /// </summary>
        public ushort firstReadIndex = 99;


        #region +++++自定义单例类Instance+++++
        private static Pro2AdvanceUI instance = null;
        private static readonly object padlock = new object();

        private Pro2AdvanceUI() {}
        /// <summary>
        /// 获取实例对象的唯一方法
        /// </summary>
        public static Pro2AdvanceUI Instance
        {
            get
            {
                // The lock covers both the null test and the creation, so threads that race on the
                // first access still get one instance.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new Pro2AdvanceUI();
                    }
                    return instance;
                }
            }
        }
        #endregion

        /// <summary>
        /// Set by clearConfig. The next writeFlagEnable call only resets it and skips stamping, so
        /// the cleared slots keep zero flags for one refresh or write.
        /// </summary>
        public bool isClearConfig = false;

        /// <summary>
        /// True only inside clearConfigWith. While it is set, saveCurrentConfig returns at once.
        /// </summary>
        private bool isClearing = false;
        
        /// <summary>
        /// Takes the device's current slot on the first call only, loads the UI from that slot,
        /// then stamps enable flags and CRC, so sections reset to defaults while loading are marked
        /// valid afterwards.
        /// </summary>
        public override void PrepareRefreshUI()
        {
            setFirstIndex((int)Pro2Advance.Instance.read_info_record_t.cur_slot);
            uint curIndex = Pro2Advance.Instance.read_info_record_t.flag[getPro2Index()];
 
            // Loading must come before stamping. If the flags were set first, the defaults check
            // in readInfo_recordData would pass and stale section data would be shown.
            readInfo_recordData();
            writeFlagEnable(getPro2Index());
        }

        /// <summary>
        /// Same as PrepareRefreshUI but leaves flags and CRC as they are, so sections reset to
        /// defaults here stay unflagged in the record.
        /// </summary>
        public void PrepareRefreshUI1()
        {
            setFirstIndex((int)Pro2Advance.Instance.read_info_record_t.cur_slot);
            uint curIndex = Pro2Advance.Instance.read_info_record_t.flag[getPro2Index()];

            readInfo_recordData();
        }

        /// <summary>
        /// The UI values are copied into the live record first, and then the flags and CRC are
        /// stamped.
        /// </summary>
        public override void PrepareWriteConfig()
        {
            saveCurrentConfig(); 

            writeFlagEnable(getPro2Index());
        }

        public override bool isUndo(UNDOType type)
        {
           return  my_isUndo(type);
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
        /// Gives the slot index used by every per-slot access. It returns firstReadIndex when it is
        /// 0 to 3 and 0 otherwise, e.g. 99 gives 0 and 2 gives 2.
        /// </summary>
        public int getPro2Index()
        {
            if(firstReadIndex >= 4)
            {
                return 0;
            }
            return  firstReadIndex;
        }

        /// <summary>
        /// Puts the sentinel back so the next PrepareRefreshUI takes the device's cur_slot again.
        /// </summary>
        public void resetFirstIndex()
        {
            firstReadIndex = 99;
        }

        /// <summary>
        /// The value is logged on every call, even when it is then ignored.
        /// </summary>
        private void setFirstIndex(int index)
        {
            Console.WriteLine("index:"+index.ToString());

            // Only the first call after construction or resetFirstIndex takes effect; later calls
            // keep the slot already chosen.
            if (firstReadIndex != 99) return;//只在第一次插入获取
            firstReadIndex = (ushort)index;
        }

        /// <summary>
        /// Skips the sentinel check and overrides the slot. A negative value wraps in the ushort
        /// cast, e.g. -1 becomes 65535, which getPro2Index then treats as slot 0.
        /// </summary>
        public void setPro2Index(int index)
        { 
            firstReadIndex = (ushort) index;
        }

        /// <summary>
        /// Fills the UI models from the current slot, one section at a time. Each section is
        /// checked against enableFlag and reset to defaults first if needed, then its values are
        /// copied out.
        /// </summary>
        public void readInfo_recordData()
        {
            #region +++++映射+++++

            uint mapFlag = Pro2Advance.Instance.read_info_record_t.map_key[getPro2Index()].flag;
            if (mapFlag != enableFlag)
            {
                clearMapping(getPro2Index());
            }

            uint[] map_key = Pro2Advance.Instance.read_info_record_t.map_key[getPro2Index()].mode.key;

            // The 20-entry key table becomes a list of S_KeyMapping. The list is copied through
            // DeepCopyByXml before it is handed to the UI model.
            List<S_KeyMapping> keymappings = swtichData(map_key);
            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.OnlyOneMode;
            S_KeyMappings.Instance.Keymappings = Tools.Tools.DeepCopyByXml< List<S_KeyMapping >> (keymappings) ;
            #endregion

            #region +++++震动+++++

            uint rumbleFlag = Pro2Advance.Instance.read_info_record_t.rumble[getPro2Index()].flag;
            if (rumbleFlag != enableFlag)
            {
                clearRumble(getPro2Index());
            }

            float rumble_left = Pro2Advance.Instance.read_info_record_t.rumble[getPro2Index()].zoom_out[0];
            // The stored value is a float factor, and the UI holds an integer level;
            // skakeFloatWithLv in saveCurrentConfig does the reverse conversion.
            int left_skake_value = skakeLvWithFloat(rumble_left);

            S_SHAKE.Left_lv_value = left_skake_value;

            float rumble_right = Pro2Advance.Instance.read_info_record_t.rumble[getPro2Index()].zoom_out[1];
            int right_skake_value = skakeLvWithFloat(rumble_right);

            S_SHAKE.Right_lv_value = right_skake_value;
            #endregion

            #region +++++摇杆+++++

            uint joystckFlag = Pro2Advance.Instance.read_info_record_t.joystick[getPro2Index()].flag;
            if (joystckFlag != enableFlag)
            {
                clearSticks(getPro2Index());
            }

            // For each stick, range[0] is the left one and range[1] the right one; start_value and
            // end_value go to the Start and End fields unchanged.
            byte left_skaet_dead_zone = Pro2Advance.Instance.read_info_record_t.joystick[getPro2Index()].range[0].start_value;
            byte left_skaet_sensitivity = Pro2Advance.Instance.read_info_record_t.joystick[getPro2Index()].range[0].end_value;

            byte right_skake_dead_zone = Pro2Advance.Instance.read_info_record_t.joystick[getPro2Index()].range[1].start_value;
            byte right_skake_sensitivity = Pro2Advance.Instance.read_info_record_t.joystick[getPro2Index()].range[1].end_value;

            S_STICKS.LeftStart_value = left_skaet_dead_zone;
            S_STICKS.LeftEnd_value = left_skaet_sensitivity;

            S_STICKS.RightStart_value = right_skake_dead_zone;
            S_STICKS.RightEnd_value = right_skake_sensitivity;
            
            #endregion

            #region +++++扳机+++++

            uint triggerFlag = Pro2Advance.Instance.read_info_record_t.trigger[getPro2Index()].flag;
            if(triggerFlag != enableFlag)
            {
                clearTriger(getPro2Index());
            }

            // The trigger ranges use the same left/right layout as the sticks. The defaults from
            // clearTriger are 0 to 255, or 77 to 255 on devices where isSupportSwitchTrigger is
            // true.
            byte triger_left_value = Pro2Advance.Instance.read_info_record_t.trigger[getPro2Index()].range[0].start_value;
            byte triger_left_value_end = Pro2Advance.Instance.read_info_record_t.trigger[getPro2Index()].range[0].end_value;

            byte triger_right_value = Pro2Advance.Instance.read_info_record_t.trigger[getPro2Index()].range[1].start_value;
            byte triger_right_value_end = Pro2Advance.Instance.read_info_record_t.trigger[getPro2Index()].range[1].end_value;



            S_TRIGGER.LeftStart_value = triger_left_value;
            S_TRIGGER.LeftEnd_value = triger_left_value_end;

            S_TRIGGER.RightStart_value = triger_right_value;
            S_TRIGGER.RightEnd_value = triger_right_value_end;

            #endregion

            #region +++++宏+++++
            uint macroFlag = Pro2Advance.Instance.read_info_record_t.macro_fun[getPro2Index()].flag;
            if (macroFlag != enableFlag)
            {
                clearMacro(getPro2Index());
            }

            // A count above 4 leaves S_Define.DefineDatas exactly as it was, because the record
            // holds four macro entries. A count of 0 gives an empty list.
            if (Pro2Advance.Instance.read_info_record_t.macro_fun[getPro2Index()].total_cnt <= 4)
            {
                List<S_DefineData> defineDatas = new List<S_DefineData>();
                for (int i = 0; i < Pro2Advance.Instance.read_info_record_t.macro_fun[getPro2Index()].total_cnt; i++)
                {
                    S_DefineData data = switchdefineData_Pro2(Pro2Advance.Instance.read_info_record_t.macro_fun[getPro2Index()].record[i]);
                    defineDatas.Add(data);
                }

                S_Define.DefineDatas = defineDatas;
            }

            #endregion

            #region +++++特殊功能+++++

            uint specialFeatureFlag = Pro2Advance.Instance.read_info_record_t.special_feature[getPro2Index()].flag;
            if(specialFeatureFlag != enableFlag)
            {
                clearfeature(getPro2Index());
            }
            // The whole feature word is handed to switchSpecial_feature. The undo methods treat
            // separate bit groups of this word as belonging to sticks, trigger and shake.
            switchSpecial_feature(Pro2Advance.Instance.read_info_record_t.special_feature[getPro2Index()].featrue);

            #endregion 

            S_AdvanceName.file_name = Pro2Advance.Instance.read_info_record_t.file_name[getPro2Index()].name;
        }




        #region +++++清空处理+++++
        /// <summary>
        /// Resets the key table of one slot to a 20-entry default and makes the undo table equal to
        /// it. The last two entries are KEY_NULL_MAP.
        /// </summary>
        private void clearMapping(int index)
        {
            Pro2Advance.custom_config_record_t config = Pro2Advance.Instance.read_info_record_t;
            // Base layout, used when gamepad_mode is neither 0 nor 1. It lists B before A and Y
            // before X, with MENU in position 12.
            config.map_key[index].mode.key = new UInt32[20]
            {
                KEY_B_MAP, KEY_A_MAP, KEY_Y_MAP, KEY_X_MAP,
                KEY_L1_MAP, KEY_R1_MAP, KEY_L2_MAP, KEY_R2_MAP, KEY_L3_MAP, KEY_R3_MAP,
                KEY_SELECT_MAP, KEY_START_MAP, KEY_MENU_MAP,KEY_HOME_MAP,
                DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP,
                KEY_NULL_MAP,KEY_NULL_MAP,
            };

            Pro2Advance.Instance.read_info_record_t = config;


            // Mode 0 uses A/B/X/Y order and has SCREENSHOT in place of MENU. Mode 1 uses A/B/X/Y
            // order and keeps MENU.
            if (config.gamepad_mode == 0)
            {
                config.map_key[index].mode.key = new UInt32[20]
                {
                KEY_A_MAP, KEY_B_MAP, KEY_X_MAP, KEY_Y_MAP,
                KEY_L1_MAP, KEY_R1_MAP, KEY_L2_MAP, KEY_R2_MAP, KEY_L3_MAP, KEY_R3_MAP,
                KEY_SELECT_MAP, KEY_START_MAP, KEY_SCREENSHOT_MAP,KEY_HOME_MAP,
                DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP,
                KEY_NULL_MAP,KEY_NULL_MAP,
                };

            }
            if (config.gamepad_mode == 1)
            {
                config.map_key[index].mode.key = new UInt32[20]
                {
                 KEY_A_MAP, KEY_B_MAP, KEY_X_MAP, KEY_Y_MAP,
                  KEY_L1_MAP, KEY_R1_MAP, KEY_L2_MAP, KEY_R2_MAP, KEY_L3_MAP, KEY_R3_MAP,
                  KEY_SELECT_MAP, KEY_START_MAP, KEY_MENU_MAP,KEY_HOME_MAP,
                  DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP,
                KEY_NULL_MAP,KEY_NULL_MAP,
                };
            }

            // The table is read back from the live record after the mode choice and copied into
            // undo, so my_isUndo finds no mapping change right after a reset.
            uint[] map_key = Pro2Advance.Instance.read_info_record_t.map_key[index].mode.key;

            Pro2Advance.Instance.read_info_record_t_undo.map_key[index].mode.key = Tools.Tools.DeepCopyByXml<uint[]>(map_key);
        }

        /// <summary>
        /// A factor of 1.0 is the default for both motors and is written to live and undo alike.
        /// </summary>
        private void clearRumble(int index)
        {
            Pro2Advance.custom_config_record_t config = Pro2Advance.Instance.read_info_record_t;
            config.rumble[index].zoom_out[0] = 1.0f;
            config.rumble[index].zoom_out[1] = 1.0f;

            Pro2Advance.Instance.read_info_record_t = config;

            Pro2Advance.custom_config_record_t configUndo = Pro2Advance.Instance.read_info_record_t_undo;
            configUndo.rumble[index].zoom_out[0] = 1.0f;
            configUndo.rumble[index].zoom_out[1] = 1.0f;

            Pro2Advance.Instance.read_info_record_t_undo = configUndo;
        }

        /// <summary>
        /// The default for both sticks is range 0 to 128, written to live and undo alike.
        /// </summary>
        private void clearSticks(int index)
        {
            Pro2Advance.custom_config_record_t config = Pro2Advance.Instance.read_info_record_t;

            config.joystick[index].range[0].start_value = 0;
            config.joystick[index].range[0].end_value = 128;

            config.joystick[index].range[1].start_value = 0;
            config.joystick[index].range[1].end_value = 128;

            Pro2Advance.Instance.read_info_record_t = config;


            Pro2Advance.custom_config_record_t configUndo = Pro2Advance.Instance.read_info_record_t_undo;
            configUndo.joystick[index].range[0].start_value = 0;
            configUndo.joystick[index].range[0].end_value = 128;

            configUndo.joystick[index].range[1].start_value = 0;
            configUndo.joystick[index].range[1].end_value = 128;

            Pro2Advance.Instance.read_info_record_t_undo = configUndo;

        }

        /// <summary>
        /// Both records get their values before either is written back, so the device check below
        /// can adjust both together.
        /// </summary>
        private void clearTriger(int index)
        {
            Pro2Advance.custom_config_record_t config = Pro2Advance.Instance.read_info_record_t;

            config.trigger[index].range[0].start_value = 0;
            config.trigger[index].range[0].end_value = 255;

            config.trigger[index].range[1].start_value = 0;
            config.trigger[index].range[1].end_value = 255;

            Pro2Advance.custom_config_record_t configUndo = Pro2Advance.Instance.read_info_record_t_undo;
            configUndo.trigger[index].range[0].start_value = 0;
            configUndo.trigger[index].range[0].end_value = 255;

            configUndo.trigger[index].range[1].start_value = 0;
            configUndo.trigger[index].range[1].end_value = 255;

            // On devices where this check is true, the default start of both triggers is raised
            // from 0 to 77.
            if (VIDPID.isSupportSwitchTrigger())
            {
                config.trigger[index].range[0].start_value = 77;
                config.trigger[index].range[1].start_value = 77;

                configUndo.trigger[index].range[0].start_value = 77;
                configUndo.trigger[index].range[1].start_value = 77;
            }


            Pro2Advance.Instance.read_info_record_t = config;
            Pro2Advance.Instance.read_info_record_t_undo = configUndo;

        }

        /// <summary>
        /// Empties all four macro entries of a slot in live and undo, each with fresh 18-element
        /// arrays, and sets the count to 0.
        /// </summary>
        private void clearMacro(int index)
        {
            Pro2Advance.custom_config_record_t config = Pro2Advance.Instance.read_info_record_t;
            config.macro_fun[index].total_cnt = 0;
            for (int i = 0; i < 4; i++)
            {
                config.macro_fun[index].record[i] = new macro_key_record_t_Pro2();
                config.macro_fun[index].record[i].digtal_joy = new byte[18];
                config.macro_fun[index].record[i].key_index = new UInt16[18];
                config.macro_fun[index].record[i].interval_time_index = new UInt16[18];
            }

            Pro2Advance.Instance.read_info_record_t = config;

            Pro2Advance.custom_config_record_t configUndo = Pro2Advance.Instance.read_info_record_t_undo;
            configUndo.macro_fun[index].total_cnt = 0;
            for (int i = 0; i < 4; i++)
            {
                configUndo.macro_fun[index].record[i] = new macro_key_record_t_Pro2();
                configUndo.macro_fun[index].record[i].digtal_joy = new byte[18];
                configUndo.macro_fun[index].record[i].key_index = new UInt16[18];
                configUndo.macro_fun[index].record[i].interval_time_index = new UInt16[18];
            }

            Pro2Advance.Instance.read_info_record_t_undo = configUndo;

            // Also empties the UI macro list, so the screen does not keep showing macros the
            // record no longer holds.
            S_Define.DefineDatas.Clear();
        }

        private void clearfeature(int index)
        {
            Pro2Advance.custom_config_record_t config = Pro2Advance.Instance.read_info_record_t;
            config.special_feature[index].featrue = 0;

            Pro2Advance.Instance.read_info_record_t = config;


            Pro2Advance.custom_config_record_t configUndo = Pro2Advance.Instance.read_info_record_t_undo;
            configUndo.special_feature[index].featrue = 0;

            Pro2Advance.Instance.read_info_record_t_undo = configUndo;

        }

        /// <summary>
        /// Unlike the other clear methods, this one changes only the live record, so my_isSync sees
        /// the name as changed unless undo already held the empty name.
        /// </summary>
        private void clearName(int index)
        {
            Pro2Advance.Instance.read_info_record_t.file_name[index].name = S_AdvanceName.file_name_Empty;
        }
        #endregion
        #region +++++Pro2保存记录+++++
        /// <summary>
        /// Writes every UI model back into the current slot of the live record. It does not touch
        /// the undo record, and flags and CRC are left for writeFlagEnable.
        /// </summary>
        public void saveCurrentConfig()
        {
            // Prevents UI values from being written over defaults while clearConfigWith is
            // running.
            if (isClearing) return;

            Pro2Advance.custom_config_record_t config = Pro2Advance.Instance.read_info_record_t;

            // A slot with no key table is left alone, so none of its sections are written.
            if (config.map_key[getPro2Index()].mode.key == null) return;


            config.map_key[getPro2Index()].mode.key = Tools.Tools.DeepCopyByXml<UInt32[]>(readkey_map(S_KeyMappings.Instance.Keymappings));

            config.rumble[getPro2Index()].zoom_out[0] = skakeFloatWithLv(S_SHAKE.Left_lv_value);
            config.rumble[getPro2Index()].zoom_out[1] = skakeFloatWithLv(S_SHAKE.Right_lv_value);

            // The Byte casts keep only the low 8 bits in the default unchecked context, e.g. a UI
            // value of 300 would be stored as 44.
            config.joystick[getPro2Index()].range[0].start_value = (Byte)S_STICKS.LeftStart_value;
            config.joystick[getPro2Index()].range[0].end_value = (Byte)S_STICKS.LeftEnd_value;

            config.joystick[getPro2Index()].range[1].start_value = (Byte)S_STICKS.RightStart_value;
            config.joystick[getPro2Index()].range[1].end_value = (Byte)S_STICKS.RightEnd_value;

            config.trigger[getPro2Index()].range[0].start_value = (Byte)S_TRIGGER.LeftStart_value;
            config.trigger[getPro2Index()].range[0].end_value = (Byte)S_TRIGGER.LeftEnd_value;

            config.trigger[getPro2Index()].range[1].start_value = (Byte)S_TRIGGER.RightStart_value;
            config.trigger[getPro2Index()].range[1].end_value = (Byte)S_TRIGGER.RightEnd_value;


            // The count comes from the UI list and is cast to Byte. readInfo_recordData loads
            // macros back only while this count is at most 4.
            macro_key_record_t_Pro2[] arr = Handle_Macros_Pro2();
            config.macro_fun[getPro2Index()].record = Tools.Tools.DeepCopyByXml<macro_key_record_t_Pro2[]>(arr);
            config.macro_fun[getPro2Index()].total_cnt = (Byte)S_Define.DefineDatas.Count;

            config.special_feature[getPro2Index()].featrue = HandleSpecial_feature();

            config.file_name[getPro2Index()].name = Tools.Tools.DeepCopyByXml<byte[]>(S_AdvanceName.file_name);

            Pro2Advance.Instance.read_info_record_t = config;
        }

        #endregion 


        #region +++++Pro2比较+++++
        /// <summary>
        /// Returns true when the chosen section of the current slot differs from the undo snapshot.
        /// Each type checks only its own fields, and any other type returns false.
        /// </summary>
        public bool my_isUndo(UNDOType type)
        {
            Pro2Advance.custom_config_record_t configcur = Pro2Advance.Instance.read_info_record_t;
            Pro2Advance.custom_config_record_t configundo = Pro2Advance.Instance.read_info_record_t_undo;

            // Compares the first 20 key entries, so both tables must have at least 20 elements.
            if(type == UNDOType.UNDOTypeMappings)
            {
                if (type == UNDOType.UNDOTypeMappings)
                {
                    for (int i = 0; i < 20; i++)
                    {
                        if (configcur.map_key[getPro2Index()].mode.key[i] != configundo.map_key[getPro2Index()].mode.key[i]) { return true; }
                    }
                }
            }
            if(type == UNDOType.UNDOTypeSticks)
            {
                if (configcur.joystick[getPro2Index()].range[0].start_value != configundo.joystick[getPro2Index()].range[0].start_value) { return true; }
                if (configcur.joystick[getPro2Index()].range[0].end_value != configundo.joystick[getPro2Index()].range[0].end_value) { return true; }

                if (configcur.joystick[getPro2Index()].range[1].start_value != configundo.joystick[getPro2Index()].range[1].start_value) { return true; }
                if (configcur.joystick[getPro2Index()].range[1].end_value != configundo.joystick[getPro2Index()].range[1].end_value) { return true; }


                // Only feature bits 0 to 4, 8, 10 and 12 (mask 0x151F) count as stick changes.
                // Differences in other bits are ignored here.
                if (configcur.special_feature[getPro2Index()].featrue != configundo.special_feature[getPro2Index()].featrue)
                {
                    UInt32 curBits = configcur.special_feature[getPro2Index()].featrue & 0x151Fu;
                    UInt32 undoBits = configundo.special_feature[getPro2Index()].featrue & 0x151Fu;
                    if (curBits != undoBits) { return true; }
                }

            }

            if(type == UNDOType.UNDOTypeTrigger)
            {
                if (configcur.trigger[getPro2Index()].range[0].start_value != configundo.trigger[getPro2Index()].range[0].start_value) { return true; }
                if (configcur.trigger[getPro2Index()].range[0].end_value != configundo.trigger[getPro2Index()].range[0].end_value) { return true; }

                if (configcur.trigger[getPro2Index()].range[1].start_value != configundo.trigger[getPro2Index()].range[1].start_value) { return true; }
                if (configcur.trigger[getPro2Index()].range[1].end_value != configundo.trigger[getPro2Index()].range[1].end_value) { return true; }

                if (configcur.special_feature[getPro2Index()].featrue != configundo.special_feature[getPro2Index()].featrue)
                {
                    // Only bit 7 of the feature word counts as a trigger change.
                    UInt32 curBits = configcur.special_feature[getPro2Index()].featrue & 0x80u;
                    UInt32 undoBits = configundo.special_feature[getPro2Index()].featrue & 0x80u;
                    if (curBits != undoBits) { return true; }
                }
            }

            if(type == UNDOType.UNDOTypeShake)
            {
                if (configcur.rumble[getPro2Index()].zoom_out[0] != configundo.rumble[getPro2Index()].zoom_out[0]) { return true; }
                if (configcur.rumble[getPro2Index()].zoom_out[1] != configundo.rumble[getPro2Index()].zoom_out[1]) { return true; }

                if (configcur.special_feature[getPro2Index()].featrue != configundo.special_feature[getPro2Index()].featrue)
                {
                    // Only bit 11 of the feature word counts as a rumble change.
                    UInt32 curBits = configcur.special_feature[getPro2Index()].featrue & 0x800u;
                    UInt32 undoBits = configundo.special_feature[getPro2Index()].featrue & 0x800u;
                    if (curBits != undoBits) { return true; }
                }
            }
         
            if (type == UNDOType.UNDOTypeDefine)
            {

                macro_fun_record_t_Pro2 cur = configcur.macro_fun[getPro2Index()];
                macro_fun_record_t_Pro2 undo = configundo.macro_fun[getPro2Index()];
                for (int i = 0; i < cur.record.Length; i++)
                {
                    macro_key_record_t_Pro2 curMacro = cur.record[i];

                    macro_key_record_t_Pro2 undoMacro = undo.record[i];

                    // An undo entry with max_index 0xFF ends the check with false for the whole
                    // macro section, even if later entries differ. Only differences already found
                    // in earlier entries give true.
                    if (undoMacro.max_index == 0xFF) { return false; }

                    if (curMacro.max_index != undoMacro.max_index) { return true; }


                    if (curMacro.key_map != undoMacro.key_map) { return true; }

                    if (curMacro.key_index.Length != undoMacro.key_index.Length) { return true; }

                    if (curMacro.digtal_joy.Length != undoMacro.digtal_joy.Length) { return true; }

                    for (int m = 0; m < curMacro.digtal_joy.Length; m++)
                    {
                        if (curMacro.digtal_joy[m] != undoMacro.digtal_joy[m]) { return true; }
                    }

                    for (int j = 0; j < curMacro.key_index.Length; j++)
                    {
                        if (curMacro.key_index[j] != undoMacro.key_index[j]) { return true; }
                        // An interval is compared only where the undo entry is non-zero, so a
                        // change away from a zero interval is not reported.
                        if (undoMacro.interval_time_index[j] != 0)
                        {
                            if (curMacro.interval_time_index[j] != undoMacro.interval_time_index[j]) { return true; }
                        }

                    }


                }
            }

            return false;
        }

        /// <summary>
        /// Copies the chosen section from the undo snapshot back into the current slot, then
        /// reloads the UI models from the result.
        /// </summary>
        public void my_setUndo(UNDOType type)
        {
            Pro2Advance.custom_config_record_t configcur = Pro2Advance.Instance.read_info_record_t;
            Pro2Advance.custom_config_record_t configundo = Pro2Advance.Instance.read_info_record_t_undo;

            if(type == UNDOType.UNDOTypeMappings)
            {
                configcur.map_key[getPro2Index()].mode.key = Tools.Tools.DeepCopyByXml<UInt32[]>(configundo.map_key[getPro2Index()].mode.key);
            }

            if(type == UNDOType.UNDOTypeSticks)
            {
                configcur.joystick[getPro2Index()].range[0] = Tools.Tools.DeepCopyByXml<action_range_t>(configundo.joystick[getPro2Index()].range[0]);
                configcur.joystick[getPro2Index()].range[1] = Tools.Tools.DeepCopyByXml<action_range_t>(configundo.joystick[getPro2Index()].range[1]);



                UInt32 undoValue = configcur.special_feature[getPro2Index()].featrue;
                // Clears exactly the 0x151F bits (the low 32 bits of the mask are 0xFFFFEAE0) and
                // puts back the undo value's bits there. Example: current 0x1FFF, undo 0x0001
                // gives 0x0AE0 | 0x0001 = 0x0AE1.
                undoValue = (UInt32)(undoValue & 0xFFFFFFFFFFFFEAE0);
                undoValue = undoValue | (configundo.special_feature[getPro2Index()].featrue & 0x151Fu);
                configcur.special_feature[getPro2Index()].featrue = Tools.Tools.DeepCopyByXml<UInt32>(undoValue);
            }

            if (type == UNDOType.UNDOTypeTrigger)
            {
                configcur.trigger[getPro2Index()].range[0] = Tools.Tools.DeepCopyByXml<action_range_t>(configundo.trigger[getPro2Index()].range[0]);
                configcur.trigger[getPro2Index()].range[1] = Tools.Tools.DeepCopyByXml<action_range_t>(configundo.trigger[getPro2Index()].range[1]);

                UInt32 undoValue = configcur.special_feature[getPro2Index()].featrue;
                // Same merge for bit 7 only: the mask keeps every bit except 0x80.
                undoValue = (UInt32)(undoValue & 0xFFFFFFFFFFFFFF7F);
                undoValue = undoValue | (configundo.special_feature[getPro2Index()].featrue & 0x80u);
                configcur.special_feature[getPro2Index()].featrue = Tools.Tools.DeepCopyByXml<UInt32>(undoValue);
            }

            if (type == UNDOType.UNDOTypeShake)
            {
                configcur.rumble[getPro2Index()].zoom_out = Tools.Tools.DeepCopyByXml<float[]>(configundo.rumble[getPro2Index()].zoom_out);

                UInt32 undoValue = configcur.special_feature[getPro2Index()].featrue;
                // Same merge for bit 11 only: the mask keeps every bit except 0x800.
                undoValue = (UInt32)(undoValue & 0xFFFFFFFFFFFFF7FF);
                undoValue = undoValue | (configundo.special_feature[getPro2Index()].featrue & 0x800u);
                configcur.special_feature[getPro2Index()].featrue = Tools.Tools.DeepCopyByXml<UInt32>(undoValue);
            }

            if (type == UNDOType.UNDOTypeDefine)
            {
                configcur.macro_fun[getPro2Index()] = Tools.Tools.DeepCopyByXml<macro_fun_record_t_Pro2>(configundo.macro_fun[getPro2Index()]);
            }


            Pro2Advance.Instance.read_info_record_t = configcur;
            // The reload also runs the flag checks, so a section whose flag is not enableFlag is
            // reset to defaults here.
            readInfo_recordData();
        }

        /// <summary>
        /// Returns true when any section of the given slot differs between the live record and the
        /// undo snapshot, including the feature word and the first 32 name bytes.
        /// </summary>
        private bool my_isSync(int index)
        {
            Pro2Advance.custom_config_record_t configcur = Pro2Advance.Instance.read_info_record_t;
            Pro2Advance.custom_config_record_t configundo = Pro2Advance.Instance.read_info_record_t_undo;

            // An 18-entry key table ends the check with false before any section is compared; the
            // loop below reads 20 entries.
            if (configcur.map_key[index].mode.key.Length == 18)
            {
                return false;
            }

            for (int i = 0; i < 20; i++)
            {
                if (configcur.map_key[index].mode.key[i] != configundo.map_key[index].mode.key[i]) { return true; }
            }
         

            if (configcur.joystick[index].range[0].start_value != configundo.joystick[index].range[0].start_value) { return true; }
            if (configcur.joystick[index].range[0].end_value != configundo.joystick[index].range[0].end_value) { return true; }

            if (configcur.joystick[index].range[1].start_value != configundo.joystick[index].range[1].start_value) { return true; }
            if (configcur.joystick[index].range[1].end_value != configundo.joystick[index].range[1].end_value) { return true; }

            if (configcur.trigger[index].range[0].start_value != configundo.trigger[index].range[0].start_value) { return true; }
            if (configcur.trigger[index].range[0].end_value != configundo.trigger[index].range[0].end_value) { return true; }

            if (configcur.trigger[index].range[1].start_value != configundo.trigger[index].range[1].start_value) { return true; }
            if (configcur.trigger[index].range[1].end_value != configundo.trigger[index].range[1].end_value) { return true; }
            // The rumble check is skipped when the live left factor is NaN, because NaN compares
            // unequal to every value, even itself, and would always report a change.
            if (!float.IsNaN(configcur.rumble[index].zoom_out[0]))
            {
                if (configcur.rumble[index].zoom_out[0] != configundo.rumble[index].zoom_out[0]) { return true; }
                if (configcur.rumble[index].zoom_out[1] != configundo.rumble[index].zoom_out[1]) { return true; }
            }


            if (configcur.macro_fun[index].total_cnt != configundo.macro_fun[index].total_cnt) { return true; }

            for (int i = 0; i < configcur.macro_fun[index].record.Length; i++)
            {
                macro_key_record_t_Pro2 curMacro = configcur.macro_fun[index].record[i];

                macro_key_record_t_Pro2 undoMacro = configundo.macro_fun[index].record[i];

                // Unlike my_isUndo, an 0xFF entry only stops the macro loop here; the feature word
                // and name are still compared.
                if (undoMacro.max_index == 0xFF) { break; }

                if (curMacro.max_index != undoMacro.max_index) { return true; }


                if (curMacro.key_map != undoMacro.key_map) { return true; }

                if (curMacro.key_index.Length != undoMacro.key_index.Length) { return true; }

                if (curMacro.digtal_joy.Length != undoMacro.digtal_joy.Length) { return true; }

                for (int m = 0; m < curMacro.digtal_joy.Length; m++)
                {
                    if (curMacro.digtal_joy[m] != undoMacro.digtal_joy[m]) { return true; }
                }

                for (int j = 0; j < curMacro.key_index.Length; j++)
                {
                    if (curMacro.key_index[j] != undoMacro.key_index[j]) { return true; }
                    if (undoMacro.interval_time_index[j] != 0)
                    {
                        if (curMacro.interval_time_index[j] != undoMacro.interval_time_index[j]) { return true; }
                    }

                }


            }

            // Here the full feature word is compared, not the per-section bit groups used by
            // my_isUndo.
            if (configcur.special_feature[index].featrue != configundo.special_feature[index].featrue) { return true; }
        

            // Indexes bytes 0 to 31, so both name arrays must hold at least 32 bytes.
            for (int j = 0; j < 32; j++)
            {
                if (configcur.file_name[index].name[j] != configundo.file_name[index].name[j]) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Checks slots 0, 1 and 2 in turn and returns true at the first one that differs from its
        /// undo data. Slot 3 is not checked.
        /// </summary>
        private bool my_isSync()
        {
            bool isSync = my_isSync(0);
            if(isSync)
            {
                return isSync;
            }
            else
            {
                isSync = my_isSync(1);
                if (isSync)
                {
                    return isSync;
                }
                else
                {
                    isSync = my_isSync(2);
                    return isSync;
                }

            }

        }

        public bool my_isdefine()
        {
            return false;
        }
        #endregion

        #region +++++Pro2保存flag+++++

        /// <summary>
        /// Marks the slot itself and its six flagged sections with enableFlag. The file name has no
        /// flag of its own.
        /// </summary>
        private void enableFlagWithrecord(int index)
        {
            Pro2Advance.Instance.read_info_record_t.flag[index] = enableFlag;

            Pro2Advance.Instance.read_info_record_t.map_key[index].flag = enableFlag;
            Pro2Advance.Instance.read_info_record_t.joystick[index].flag = enableFlag;
            Pro2Advance.Instance.read_info_record_t.trigger[index].flag = enableFlag;
            Pro2Advance.Instance.read_info_record_t.rumble[index].flag = enableFlag;
            Pro2Advance.Instance.read_info_record_t.macro_fun[index].flag = enableFlag;
            Pro2Advance.Instance.read_info_record_t.special_feature[index].flag = enableFlag;
        }

        /// <summary>
        /// The CRC is computed after the flags are set, so it covers them. Skipping stamping once
        /// after clearConfig keeps those slots unflagged.
        /// </summary>
        public void writeFlagEnable(int index)
        {
            if (isClearConfig == true)
            {
                isClearConfig = false;
            }
            else
            {
                enableFlagWithrecord(index);

                // The checksum is taken over the whole record, so any change made later must be
                // followed by another call to keep the CRC in step.
                Pro2Advance.Instance.read_info_record_t.crc_value = Pro2Advance.ANSI_CRC_16_Pro2(Pro2Advance.Instance.read_info_record_t);
            }
        }

        /// <summary>
        /// Zeroes the same flags that enableFlagWithrecord sets and recomputes the CRC. On the next
        /// load every section of the slot fails the flag check and is reset to defaults.
        /// </summary>
        public void writeFlagunEnable(int index)
        {
            Pro2Advance.Instance.read_info_record_t.flag[index] = (UInt32)0;

            Pro2Advance.Instance.read_info_record_t.map_key[index].flag = (UInt32)0;
            Pro2Advance.Instance.read_info_record_t.joystick[index].flag = (UInt32)0;
            Pro2Advance.Instance.read_info_record_t.trigger[index].flag = (UInt32)0;
            Pro2Advance.Instance.read_info_record_t.rumble[index].flag = (UInt32)0;
            Pro2Advance.Instance.read_info_record_t.macro_fun[index].flag = (UInt32)0;
            Pro2Advance.Instance.read_info_record_t.special_feature[index].flag = (UInt32)0;

            Pro2Advance.Instance.read_info_record_t.crc_value = Pro2Advance.ANSI_CRC_16_Pro2(Pro2Advance.Instance.read_info_record_t);
        }

        #endregion 

        #region +++++清空所有轮次数据+++++
        /// <summary>
        /// Resets slots 0 to 2 to defaults and marks them invalid. Slot 3, which getPro2Index can
        /// return, is not touched.
        /// </summary>
        public void clearConfig()
        {

            for (int order = 0; order < 3; order++)
            {
                clearMapping(order);
                clearSticks(order);
                clearTriger(order);
                clearRumble(order);
                clearMacro(order);
                clearfeature(order);
                clearName(order);

                writeFlagunEnable(order);
            }

            // Set after the loop, so the next writeFlagEnable call does not stamp the flags again.
            isClearConfig = true;
        }

        public void clearConfigWith(int index)
        {
            // Accepts slots 0 to 2. Any other index does nothing.
            if (index < 0 || index > 2) { return; }

            // Unlike clearConfig, this does not set isClearConfig, so the next writeFlagEnable
            // stamps flags and CRC as usual.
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
        #endregion 
    }
}
