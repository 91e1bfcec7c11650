/*
 * Keeps a shared four-mode controller configuration record,
 * SN30PlusAdvance.Instance.read_info_record_t, in step with static UI holders for key mappings,
 * rumble, sticks, triggers, macros, special features and a name. readInfo_recordData copies the
 * current platform's slot into those holders, and saveConfigWithPlatform copies them back.
 * changePlatform saves the old slot before it loads the new one. Per-mode flag stamps decide
 * whether a slot counts as saved or is reset to defaults by clearConfigWithPlatform when it is
 * read. PrepareRefreshUI and clearConfig snapshot the record into read_info_record_t_undo, and
 * my_isUndo, my_setUndo and my_isSync compare against that snapshot or restore from it.
 */
using Advance.Advances;
using Advance.Data;
using Advance.Hid;
using Advance.Tools;
using System.Collections.Generic;

namespace Advance.AdvancesUI
{
    /// <summary>
    /// Built only through Instance. The platform field holds the current mode, and every per-mode
    /// method uses it to pick slot 0 to 3 of the record's arrays.
    /// </summary>
    public class SN30PlusAdvanceUI : BasicAdvanceUIData
    {
        /// <summary>
        /// Marker that fills the whole flag word. wirteFlagWithIndex writes it when the firmware
        /// version is 4.02 or lower. On newer firmware, PrepareRefreshUI treats finding it as a
        /// record in the whole-word scheme and replaces it.
        /// </summary>
        public static uint enableFlag = 0x20191202;
    
        /// <summary>
        /// Set by clearConfig after a full reset and cleared by PrepareRefreshUI. While it is true,
        /// writeFlagEnable stamps nothing, so saves made after a reset leave every flag untouched.
        /// Being static, it holds one value for the whole process.
        /// </summary>
        private static bool isclearFlag = false;

        /// <summary>
        /// True only inside changePlatform while the new mode loads. While it is set,
        /// saveCurrentPlatformConfig returns at once.
        /// </summary>
        private  bool ischangePlatform  = false;
       
        private SN30PlusAdvanceUI()
        { }
        private static SN30PlusAdvanceUI instance = null;
        private static readonly object padlock = new object();
        /// <summary>
        /// Creates the single instance on first use. The lock makes the null check and the creation
        /// one step, so concurrent first calls get the same object. Every access takes the lock,
        /// even after creation.
        /// </summary>
        public static SN30PlusAdvanceUI Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new SN30PlusAdvanceUI();
                    }
                    return instance;
                }
            }
        }
	
        /// <summary>
        /// Readies the record just read from the device and shows the current mode. It picks the
        /// mode, converts a whole-word flag, resets modes that were never saved and loads the UI.
        /// It takes the undo snapshot last, so the snapshot matches what is shown, resets included.
        /// </summary>
        public override void PrepareRefreshUI()
        {
            platform = (GAMEPAD_MODE)SN30PlusAdvance.Instance.read_info_record_t.gamepad_mode;
            
            // Values outside 0..3 would index past the four slots, so they fall back to
            // SWITCH_PRO_M. For example, a gamepad_mode of 7 shows the Switch mode.
            if ((int)platform >= 4 || (int)platform < 0)
            {
                platform = GAMEPAD_MODE.SWITCH_PRO_M;
            }

            uint flag = SN30PlusAdvance.Instance.read_info_record_t.flag;

            // On firmware above 4.02 the flag holds one byte per mode, so the whole-word marker is
            // replaced with all ones. The four key-map flags are overwritten as well, so the loop
            // below compares them with ENABLE_MODIFY_FLAG anew.
            if (flag == enableFlag && Advance.Hid.HIDManage.gamePadVersion > 4.02)
            {
                  SN30PlusAdvance.Instance.read_info_record_t.flag = 0xffffffff;
                   
                  SN30PlusAdvance.Instance.read_info_record_t.map_key[0].flag =  0xffffffff;
                  SN30PlusAdvance.Instance.read_info_record_t.map_key[1].flag = 0xffffffff;
                  SN30PlusAdvance.Instance.read_info_record_t.map_key[2].flag = 0xffffffff;
                  SN30PlusAdvance.Instance.read_info_record_t.map_key[3].flag = 0xffffffff;
            }

            // Every mode never stored is given its defaults before the snapshot below, so a mode
            // chosen later has them as its baseline too.
            for (int i = 0; i < 4; i++)
            {
                if (SN30PlusAdvance.Instance.read_info_record_t.map_key[i].flag != ENABLE_MODIFY_FLAG)
                    clearConfigWithPlatform((GAMEPAD_MODE)i);
            }
            readInfo_recordData();

            // A fresh read ends any pending reset state, so later saves stamp flags again.
            isclearFlag = false;
            //保存undo数据
            SN30PlusAdvance.Instance.read_info_record_t_undo = Tools.Tools.DeepCopyByXml(SN30PlusAdvance.Instance.read_info_record_t);
        }

        /// <summary>
        /// Stamps the current mode, then copies the UI values into its slot. saveConfigWithPlatform
        /// calls writeFlagEnable again, and that second call leaves the already stamped slot as it
        /// is.
        /// </summary>
        public override void PrepareWriteConfig()
        {
            writeFlagEnable();
            saveCurrentPlatformConfig();
        }

        /// <summary>
        /// Marks slot index as saved. On firmware above 4.02, the mode's byte of the flag word goes
        /// from 0xFF to 0x20 by masking, and any other byte value stays. For example, flag
        /// 0xFFFFFFFF with index 1 gives 0xFFFF20FF. On older firmware the whole word becomes
        /// enableFlag. Each per-mode section of the slot is then stamped with ENABLE_MODIFY_FLAG,
        /// and the reverse array is filled with all ones.
        /// </summary>
        private void wirteFlagWithIndex( int index)
        {
            if (Advance.Hid.HIDManage.gamePadVersion > 4.02)
            {
                uint check = 0x00000000;

                // check isolates this mode's byte. The mask keeps the other three bytes and ANDs
                // this one with 0x20, so a byte reading 0xFF ends as exactly 0x20.
                if (index == 0) { check = SN30PlusAdvance.Instance.read_info_record_t.flag & 0x000000ff; if (check == 0xff) { SN30PlusAdvance.Instance.read_info_record_t.flag = SN30PlusAdvance.Instance.read_info_record_t.flag & 0xFFFFFF20; } }
                if (index == 1) { check = SN30PlusAdvance.Instance.read_info_record_t.flag & 0x0000ff00; if (check == 0xff00) { SN30PlusAdvance.Instance.read_info_record_t.flag = SN30PlusAdvance.Instance.read_info_record_t.flag & 0xFFFF20FF; } }
                if (index == 2) { check = SN30PlusAdvance.Instance.read_info_record_t.flag & 0x00ff0000; if (check == 0xff0000) { SN30PlusAdvance.Instance.read_info_record_t.flag = SN30PlusAdvance.Instance.read_info_record_t.flag & 0xFF20FFFF; } }
                if (index == 3) { check = SN30PlusAdvance.Instance.read_info_record_t.flag & 0xff000000; if (check == 0xff000000) { SN30PlusAdvance.Instance.read_info_record_t.flag = SN30PlusAdvance.Instance.read_info_record_t.flag & 0x20FFFFFF; } }

            }
            else
            {
                SN30PlusAdvance.Instance.read_info_record_t.flag = SN30PlusAdvanceUI.enableFlag;
            }
              

            // readInfo_recordData and PrepareRefreshUI test the map_key stamp. Without it, the
            // slot would be reset to defaults on the next read and the saved values lost.
            SN30PlusAdvance.Instance.read_info_record_t.map_key[index].flag = ENABLE_MODIFY_FLAG;
            SN30PlusAdvance.Instance.read_info_record_t.joystick[index].flag = ENABLE_MODIFY_FLAG;
            SN30PlusAdvance.Instance.read_info_record_t.trigger[index].flag = ENABLE_MODIFY_FLAG;
            SN30PlusAdvance.Instance.read_info_record_t.rumble[index].flag = ENABLE_MODIFY_FLAG;
            SN30PlusAdvance.Instance.read_info_record_t.special_feature[index].flag = ENABLE_MODIFY_FLAG;

            //FFFFFFFF
            for (int i = 0; i < SN30PlusAdvance.Instance.read_info_record_t.reverse.Length; i++)
            {
                SN30PlusAdvance.Instance.read_info_record_t.reverse[i] = 0xffffffff;
            }
           

            // Macro storage is split: modes 0 and 1 use macro_fun, and modes 2 and 3 use
            // other_macro_fun.
            if (index == 0)
            {
                SN30PlusAdvance.Instance.read_info_record_t.macro_fun[0].flag = ENABLE_MODIFY_FLAG;
            }
            if (index == 1)
            {
                SN30PlusAdvance.Instance.read_info_record_t.macro_fun[1].flag = ENABLE_MODIFY_FLAG;;
            }

            if (index == 2)
            {
                SN30PlusAdvance.Instance.read_info_record_t.other_macro_fun[0].flag = ENABLE_MODIFY_FLAG;
            }
            if (index == 3)
            {
                SN30PlusAdvance.Instance.read_info_record_t.other_macro_fun[1].flag = ENABLE_MODIFY_FLAG;
            }
        }

        /// <summary>
        /// Stamps the slot of the current platform field unless a full reset is pending.
        /// saveConfigWithPlatform calls this, so the stamp goes to the current platform even when a
        /// different index is passed there.
        /// </summary>
        public void writeFlagEnable()
        {
            if (isclearFlag)
                return;
            wirteFlagWithIndex((int)platform);
        }

        /// <summary>
        /// Resets all four modes and reloads the current one into the UI. When clearConfig returns
        /// early for an old-HID device, only the reload happens.
        /// </summary>
        public override void ClearUIConfiguration()
        {
            clearConfig();
            readInfo_recordData();
        }

        /// <summary>
        /// Delegates to AdvanceConfigure and does not touch the record.
        /// </summary>
        public override void OverlayINI()
        {
            AdvanceConfigure.setAdvanceConfigureININew();
        }

        /// <summary>
        /// True when any mode or macro block differs from the undo snapshot, as worked out by
        /// my_isSync.
        /// </summary>
        public override bool isSync()
        {
            return my_isSync();
        }

        /// <summary>
        /// Saves only the current mode, and nothing while changePlatform is loading.
        /// </summary>
        public override void saveConfig()
        {
            saveCurrentPlatformConfig();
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
        /// The order matters. The old mode's UI values go to its slot while platform still points
        /// at it, and only then does platform move and the new slot get read. Saving after the
        /// switch would write the old mode's UI values into the new slot.
        /// </summary>
        public void changePlatform(GAMEPAD_MODE changeplatform)
        {
            saveCurrentPlatformConfig();
            // Blocks saveCurrentPlatformConfig during the load, so a save reached while the
            // holders are being filled can't write a half-loaded mix into the new slot.
            ischangePlatform = true;
            platform = changeplatform;
            readInfo_recordData();
            ischangePlatform = false;
        }

        /// <summary>
        /// Fills the static UI holders from the current mode's slot. UI edits reach the record only
        /// when saveConfigWithPlatform copies the holders back.
        /// </summary>
        public void readInfo_recordData()
        {
            int index = (int)platform;

            uint flag = SN30PlusAdvance.Instance.read_info_record_t.map_key[index].flag;

            // A mode whose key-map flag was never stamped by a save is restored to defaults in
            // the shared record before display. Reading can therefore change the record.
            if (flag != ENABLE_MODIFY_FLAG)
            {
                this.clearConfigWithPlatform(platform);
            }

            uint[] keyvalue = SN30PlusAdvance.Instance.read_info_record_t.map_key[index].mode.key;
            // swtichData turns the stored key codes into mapping entries, which are deep-copied
            // before they go into the shared S_KeyMappings instance.
            List<S_KeyMapping> _keymappings = swtichData(keyvalue);

            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.OnlyOneMode;
            S_KeyMappings.Instance.Keymappings = Advance.Tools.Tools.DeepCopyByXml(_keymappings);

            float Left_leve = SN30PlusAdvance.Instance.read_info_record_t.rumble[index].zoom_out[0];
            // Rumble is stored as a float per side. skakeLvWithFloat turns it into the level
            // shown, and saveConfigWithPlatform converts back with skakeFloatWithLv.
            int shakeLvl = skakeLvWithFloat(Left_leve);
            S_SHAKE.Left_lv_value = shakeLvl;

            float Right_level = SN30PlusAdvance.Instance.read_info_record_t.rumble[index].zoom_out[1];
            int shakeRLvl = skakeLvWithFloat(Right_level);
            S_SHAKE.Right_lv_value = shakeRLvl;

            // Range 0 feeds the Left holders and range 1 the Right ones, for sticks and triggers
            // alike. The bytes are passed on unchanged.
            byte left_start_value = SN30PlusAdvance.Instance.read_info_record_t.joystick[index].range[0].start_value;
            byte left_end_value = SN30PlusAdvance.Instance.read_info_record_t.joystick[index].range[0].end_value;
            byte right_start_value = SN30PlusAdvance.Instance.read_info_record_t.joystick[index].range[1].start_value;
            byte right_end_value = SN30PlusAdvance.Instance.read_info_record_t.joystick[index].range[1].end_value;

            S_STICKS.LeftStart_value = left_start_value;
            S_STICKS.LeftEnd_value = left_end_value;
            S_STICKS.RightStart_value = right_start_value;
            S_STICKS.RightEnd_value = right_end_value;

            byte left_trigger_start_value = SN30PlusAdvance.Instance.read_info_record_t.trigger[index].range[0].start_value;
            byte left_trigger_end_value = SN30PlusAdvance.Instance.read_info_record_t.trigger[index].range[0].end_value;
            byte right_trigger_start_value = SN30PlusAdvance.Instance.read_info_record_t.trigger[index].range[1].start_value;
            byte right_trigger_end_value = SN30PlusAdvance.Instance.read_info_record_t.trigger[index].range[1].end_value;

            S_TRIGGER.LeftStart_value = left_trigger_start_value;
            S_TRIGGER.LeftEnd_value = left_trigger_end_value;
            S_TRIGGER.RightStart_value = right_trigger_start_value;
            S_TRIGGER.RightEnd_value = right_trigger_end_value;

            List<S_DefineData> defineDatas = new List<S_DefineData>();
            // Macro blocks are chosen by mode: modes 2 and 3 read other_macro_fun, and modes 0 and
            // 1 read macro_fun.
            if (index > 1)
            {
                if (index == 2)
                {
                    defineDatas = switchdefinesData(SN30PlusAdvance.Instance.read_info_record_t.other_macro_fun[0]);
                }
                if (index == 3)
                {
                    defineDatas = switchdefinesData(SN30PlusAdvance.Instance.read_info_record_t.other_macro_fun[1]);
                }
            }
            else
            {
                if (index == 0)
                {
                    defineDatas = switchdefinesData(SN30PlusAdvance.Instance.read_info_record_t.macro_fun[0]);
                }
                if (index == 1)
                {
                    defineDatas = switchdefinesData(SN30PlusAdvance.Instance.read_info_record_t.macro_fun[1]);
                }
               
            }
            S_Define.DefineDatas = defineDatas;

            // One feature word carries both groups of bits. The undo code treats bit 0x80 as part
            // of the trigger settings and the other bits as part of the stick settings.
            switchSpecial_feature(SN30PlusAdvance.Instance.read_info_record_t.special_feature[index].featrue);

            // The name is deep-copied so the holder and the record slot are separate arrays.
            S_AdvanceName.file_name = Tools.Tools.DeepCopyByXml(SN30PlusAdvance.Instance.read_info_record_t.file_name[index].name);

        }

        /// <summary>
        /// Does exactly what ClearUIConfiguration does.
        /// </summary>
        public  void readDefaultData()
        {
            ClearUIConfiguration();
        }
     

        /// <summary>
        /// Returns without writing while changePlatform is loading a mode; otherwise it saves the
        /// slot the platform field points at.
        /// </summary>
        public void saveCurrentPlatformConfig()
        {
            if (ischangePlatform)
                return;
            int index = (int)platform;
            saveConfigWithPlatform(index);
        }

        /// <summary>
        /// Copies every UI holder into slot platform_int. Nothing is written while map_key is null.
        /// </summary>
        public void saveConfigWithPlatform(int platform_int)
        {
            if (SN30PlusAdvance.Instance.read_info_record_t.map_key == null)
                return;
            // The filled slot is stamped, so readInfo_recordData keeps it rather than resetting it.
            writeFlagEnable();

            //Mappings
            SN30PlusAdvance.Instance.read_info_record_t.map_key[platform_int].mode.key = Tools.Tools.DeepCopyByXml(readkey_map(S_KeyMappings.Instance.Keymappings));
            //ShakeLvl
            SN30PlusAdvance.Instance.read_info_record_t.rumble[platform_int].zoom_out[0] = skakeFloatWithLv(S_SHAKE.Left_lv_value);
            SN30PlusAdvance.Instance.read_info_record_t.rumble[platform_int].zoom_out[1] = skakeFloatWithLv(S_SHAKE.Right_lv_value);

            //sticks
            SN30PlusAdvance.Instance.read_info_record_t.joystick[platform_int].range[0].start_value = (byte)(S_STICKS.LeftStart_value);
            // The (byte) casts keep only the low 8 bits, so a holder value of 300 is stored as 44.
            SN30PlusAdvance.Instance.read_info_record_t.joystick[platform_int].range[0].end_value = (byte)(S_STICKS.LeftEnd_value);
            SN30PlusAdvance.Instance.read_info_record_t.joystick[platform_int].range[1].start_value = (byte)(S_STICKS.RightStart_value);
            SN30PlusAdvance.Instance.read_info_record_t.joystick[platform_int].range[1].end_value = (byte)(S_STICKS.RightEnd_value);
            //trigger
            SN30PlusAdvance.Instance.read_info_record_t.trigger[platform_int].range[0].start_value = (byte)(S_TRIGGER.LeftStart_value);
            SN30PlusAdvance.Instance.read_info_record_t.trigger[platform_int].range[0].end_value = (byte)(S_TRIGGER.LeftEnd_value);
            SN30PlusAdvance.Instance.read_info_record_t.trigger[platform_int].range[1].start_value = (byte)(S_TRIGGER.RightStart_value);
            SN30PlusAdvance.Instance.read_info_record_t.trigger[platform_int].range[1].end_value = (byte)(S_TRIGGER.RightEnd_value);

            //defines
            macro_key_record_t[] macroRecords = Handle_Macros();

            // total_cnt is a byte, so a list of 256 defines would be stored as a count of 0. The
            // macro records go to the block that readInfo_recordData reads for the same mode.
            if (platform_int == 0)
            {
                SN30PlusAdvance.Instance.read_info_record_t.macro_fun[0].record = Tools.Tools.DeepCopyByXml(macroRecords);
                SN30PlusAdvance.Instance.read_info_record_t.macro_fun[0].total_cnt = (byte)S_Define.DefineDatas.Count;
            }

            if (platform_int == 1)
            {
                SN30PlusAdvance.Instance.read_info_record_t.macro_fun[1].record = Tools.Tools.DeepCopyByXml(macroRecords);
                SN30PlusAdvance.Instance.read_info_record_t.macro_fun[1].total_cnt = (byte)S_Define.DefineDatas.Count;
            }

            if (platform_int == 2)
            {
                SN30PlusAdvance.Instance.read_info_record_t.other_macro_fun[0].record = Tools.Tools.DeepCopyByXml(macroRecords);
                SN30PlusAdvance.Instance.read_info_record_t.other_macro_fun[0].total_cnt = (byte)S_Define.DefineDatas.Count;
            }

            if (platform_int == 3)
            {
                SN30PlusAdvance.Instance.read_info_record_t.other_macro_fun[1].record = Tools.Tools.DeepCopyByXml(macroRecords);
                SN30PlusAdvance.Instance.read_info_record_t.other_macro_fun[1].total_cnt = (byte)S_Define.DefineDatas.Count;
            }

            //Special_features
            SN30PlusAdvance.Instance.read_info_record_t.special_feature[platform_int].featrue = HandleSpecial_feature();

            SN30PlusAdvance.Instance.read_info_record_t.file_name[platform_int].name = Tools.Tools.DeepCopyByXml(S_AdvanceName.file_name);

        }
        
        /// <summary>
        /// Reports whether one category of the current mode differs from the undo snapshot,
        /// returning at the first difference found. Returns false while map_key is null.
        /// </summary>
        public bool my_isUndo(UNDOType type)
        {
            var now = SN30PlusAdvance.Instance.read_info_record_t;
            var undo = SN30PlusAdvance.Instance.read_info_record_t_undo;
            if (now.map_key == null)
                return false;

            int index = (int)platform;

            //setMappingsValue();
            if (type == UNDOType.UNDOTypeMappings)
            {
                // Only the first 18 key codes are compared, the same count the default tables in
                // clearConfigWithPlatform hold.
                for (int i = 0; i < 18; i++)
                {
                    if (now.map_key[index].mode.key[i] != undo.map_key[index].mode.key[i])
                    {
                        return true;
                    }
                }

            }

            //setSticksValue();
            if (type == UNDOType.UNDOTypeSticks)
            {
                if (now.joystick[index].range[0].start_value != undo.joystick[index].range[0].start_value)
                {
                    return true;
                }
                if (now.joystick[index].range[0].end_value != undo.joystick[index].range[0].end_value)
                {
                    return true;
                }
                if (now.joystick[index].range[1].start_value != undo.joystick[index].range[1].start_value)
                {
                    return true;
                }
                if (now.joystick[index].range[1].end_value != undo.joystick[index].range[1].end_value)
                {
                    return true;
                }
                // A feature change counts for sticks only when the current word has a bit other
                // than 0x80 set. For example, current 0x80 against snapshot 0x00 is a trigger
                // change and not a stick change. Only the current word's bits are checked, so
                // current 0x00 against snapshot 0x01 reports no stick change.
                if (now.special_feature[index].featrue != undo.special_feature[index].featrue)
                {
                    if ((now.special_feature[index].featrue & ~0x80u) > 0)
                    {
                        return true;
                    }
                }
            }

            //setTriggerValue();
            if (type == UNDOType.UNDOTypeTrigger)
            {
                if (now.trigger[index].range[0].start_value != undo.trigger[index].range[0].start_value)
                {
                    return true;
                }
                if (now.trigger[index].range[0].end_value != undo.trigger[index].range[0].end_value)
                {
                    return true;
                }
                if (now.trigger[index].range[1].start_value != undo.trigger[index].range[1].start_value)
                {
                    return true;
                }
                if (now.trigger[index].range[1].end_value != undo.trigger[index].range[1].end_value)
                {
                    return true;
                }
                if (now.special_feature[index].featrue != undo.special_feature[index].featrue)
                {
                    // The trigger side counts a feature change only when the current word has bit
                    // 0x80 set.
                    if ((now.special_feature[index].featrue & 0x80u) != 0)
                    {
                        return true;
                    }
                }
            }

            //setShakeValue();
            if (type == UNDOType.UNDOTypeShake)
            {
                if (now.rumble[index].zoom_out[0] != undo.rumble[index].zoom_out[0])
                {
                    return true;
                }
                if (now.rumble[index].zoom_out[1] != undo.rumble[index].zoom_out[1])
                {
                    return true;
                }
            }
            //setDefineValue();
            if (type == UNDOType.UNDOTypeDefine)
            {
                // These empty records are placeholders that the current mode's macro block
                // replaces.
                macro_fun_record_t macro_fun_record_now = new macro_fun_record_t();
                macro_fun_record_t macro_fun_record_undo = new macro_fun_record_t();
                if (index == 0)
                {

                    macro_fun_record_now = now.macro_fun[0];
                    macro_fun_record_undo = undo.macro_fun[0];
                }
                if (index == 1)
                {

                    macro_fun_record_now = now.macro_fun[1];
                    macro_fun_record_undo = undo.macro_fun[1];
                }
                if (index == 2)
                {

                    macro_fun_record_now = now.other_macro_fun[0];
                    macro_fun_record_undo = undo.other_macro_fun[0];
                }
                if (index == 3)
                {

                    macro_fun_record_now = now.other_macro_fun[1];
                    macro_fun_record_undo = undo.other_macro_fun[1];
                }
                // Records are walked by the current block's length and matched by position in the
                // snapshot. An interval entry is compared only where the snapshot's entry is
                // nonzero, so a change from 0 to another value is not reported.
                for (int i = 0; i < macro_fun_record_now.record.Length; i++)
                {
                    macro_key_record_t nowrecord = macro_fun_record_now.record[i];
                    macro_key_record_t undorecord = macro_fun_record_undo.record[i];
                    if (nowrecord.max_index != undorecord.max_index)
                    {
                        return true;
                    }
                    if (nowrecord.key_map != undorecord.key_map)
                    {
                        return true;
                    }
                    if (nowrecord.key_index.Length != undorecord.key_index.Length)
                    {
                        return true;
                    }

                    for (int j = 0; j < nowrecord.key_index.Length; j++)
                    {
                        if (nowrecord.key_index[j] != undorecord.key_index[j]) { return true; }
                        if (undorecord.interval_time_index[j] != 0) { if (nowrecord.interval_time_index[j] != undorecord.interval_time_index[j]) { return true; } }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Copies one category of the current mode back from the snapshot, then calls
        /// readInfo_recordData so the UI holders match the restored record. Does nothing while
        /// map_key is null.
        /// </summary>
        public void my_setUndo(UNDOType type)
        {
            // set Undo.
            var now = SN30PlusAdvance.Instance.read_info_record_t;
            var undo = SN30PlusAdvance.Instance.read_info_record_t_undo;
            if (now.map_key == null)
                return;
            int index = (int)platform;
            if (type == UNDOType.UNDOTypeMappings)
            {
                now.map_key[index].mode.key = Tools.Tools.DeepCopyByXml(undo.map_key[index].mode.key);
            }
            if (type == UNDOType.UNDOTypeSticks)
            {
                now.joystick[index].range[0] = Tools.Tools.DeepCopyByXml(undo.joystick[index].range[0]);
                now.joystick[index].range[1] = Tools.Tools.DeepCopyByXml(undo.joystick[index].range[1]);
                var undo_featrue = undo.special_feature[index].featrue;
                // For example, a current word of 0x81 and a snapshot word of 0x02 give 0x82.
                uint featrue = (now.special_feature[index].featrue & 0x80u) | (undo_featrue & ~0x80u);
                // The stick bits of the feature word are restored and the trigger bit 0x80 is
                // kept.
                now.special_feature[index].featrue = Tools.Tools.DeepCopyByXml(featrue);
            }
            if (type == UNDOType.UNDOTypeTrigger)
            {
                now.trigger[index].range[0] = Tools.Tools.DeepCopyByXml(undo.trigger[index].range[0]);
                now.trigger[index].range[1] = Tools.Tools.DeepCopyByXml(undo.trigger[index].range[1]);
                var undo_featrue = undo.special_feature[index].featrue;
                // The mirror of the stick case: the current word's bits other than 0x80 plus the
                // snapshot's 0x80. For example, current 0x81 and snapshot 0x02 give 0x01.
                uint featrue = (now.special_feature[index].featrue & ~0x80u) | (undo_featrue & 0x80u);
                now.special_feature[index].featrue = Tools.Tools.DeepCopyByXml(featrue);
            }

            if (type == UNDOType.UNDOTypeShake)
            {
                now.rumble[index].zoom_out = Tools.Tools.DeepCopyByXml(undo.rumble[index].zoom_out);
            }
            if (type == UNDOType.UNDOTypeDefine)
            {
                if (index == 0)
                {
                    now.macro_fun[0] = Tools.Tools.DeepCopyByXml(undo.macro_fun[0]);
                }
                if (index == 1)
                {
                    now.macro_fun[1] = Tools.Tools.DeepCopyByXml(undo.macro_fun[1]);
                }

                if (index == 2)
                {
                    now.other_macro_fun[0] = Tools.Tools.DeepCopyByXml(undo.other_macro_fun[0]);
                }
                if (index == 3)
                {
                    now.other_macro_fun[1] = Tools.Tools.DeepCopyByXml(undo.other_macro_fun[1]);
                }
            }
            // The changes made through now are stored back as the record before the UI reloads
            // from it.
            SN30PlusAdvance.Instance.read_info_record_t = now;
            readInfo_recordData();
        }
        /// <summary>
        /// Returns true as soon as any of the four modes, or any of the four macro blocks, differs
        /// from the undo snapshot, and false when none does or map_key is null. Unlike my_isUndo,
        /// it compares the full feature word and the 32-entry name.
        /// </summary>
        public bool my_isSync()
        {
            var now = SN30PlusAdvance.Instance.read_info_record_t;
            var undo = SN30PlusAdvance.Instance.read_info_record_t_undo;
            if (now.map_key == null)
                return false;
            //setMappingsValue();
            for (int index = 0; index < 4; index++)
            {
                for (int i = 0; i < 18; i++)
                {
                    if (now.map_key[index].mode.key[i] != undo.map_key[index].mode.key[i])
                    {
                        return true;
                    }
                }

                //setSticksValue();
                if (now.joystick[index].range[0].start_value != undo.joystick[index].range[0].start_value)
                {
                    return true;
                }
                if (now.joystick[index].range[0].end_value != undo.joystick[index].range[0].end_value)
                {
                    return true;
                }
                if (now.joystick[index].range[1].start_value != undo.joystick[index].range[1].start_value)
                {
                    return true;
                }
                if (now.joystick[index].range[1].end_value != undo.joystick[index].range[1].end_value)
                {
                    return true;
                }
         

                //setTriggerValue();
                if (now.trigger[index].range[0].start_value != undo.trigger[index].range[0].start_value)
                {
                    return true;
                }
                if (now.trigger[index].range[0].end_value != undo.trigger[index].range[0].end_value)
                {
                    return true;
                }
                if (now.trigger[index].range[1].start_value != undo.trigger[index].range[1].start_value)
                {
                    return true;
                }
                if (now.trigger[index].range[1].end_value != undo.trigger[index].range[1].end_value)
                {
                    return true;
                }
                //setShakeValue();
                if (!float.IsNaN(now.rumble[index].zoom_out[0]))
                {
                    if (now.rumble[index].zoom_out[0] != undo.rumble[index].zoom_out[0])
                    {
                        return true;
                    }
                    if (now.rumble[index].zoom_out[1] != undo.rumble[index].zoom_out[1])
                    {
                        return true;
                    }
                }

                if (now.special_feature[index].featrue != undo.special_feature[index].featrue)
                {
                    return true;
                }


                //Name
                for (int i = 0; i < 32; i++)
                {
                    if (now.file_name[index].name[i] != undo.file_name[index].name[i])
                    {
                        return true;
                    }
                }
            }

            // Define blocks are compared after the per-mode loop: macro_fun's two entries here and
            // other_macro_fun's two below. Each is checked first by total_cnt, then record by
            // record, with intervals compared only where the snapshot's entry is nonzero.
            for (int index_m = 0; index_m < 2; index_m++)
            { 
            //setDefineValue();
              if (now.macro_fun[index_m].total_cnt != undo.macro_fun[index_m].total_cnt)
              {
                return true;
              }
              for (int i = 0; i < now.macro_fun[index_m].record.Length; i++)
              {
                var macro_fun_record_now = now.macro_fun[index_m];
                var macro_fun_record_undo = undo.macro_fun[index_m];

                macro_key_record_t nowrecord = macro_fun_record_now.record[i];
                macro_key_record_t undorecord = macro_fun_record_undo.record[i];
                if (nowrecord.max_index != undorecord.max_index)
                {
                    return true;
                }
                if (nowrecord.key_map != undorecord.key_map)
                {
                    return true;
                }
                if (nowrecord.key_index.Length != undorecord.key_index.Length)
                {
                    return true;
                }

                for (int j = 0; j < nowrecord.key_index.Length; j++)
                {
                    if (nowrecord.key_index[j] != undorecord.key_index[j]) { return true; }
                    if (undorecord.interval_time_index[j] != 0) { if (nowrecord.interval_time_index[j] != undorecord.interval_time_index[j]) { return true; } }
                }
                }
            }

            //setDefineValue();
            for (int index_m = 0; index_m < 2; index_m++)
            {
                if (now.other_macro_fun[index_m].total_cnt != undo.other_macro_fun[index_m].total_cnt)
                {
                    return true;
                }
                for (int i = 0; i < now.macro_fun[index_m].record.Length; i++)
                {
                    var other_macro_fun_record_now = now.other_macro_fun[index_m];
                    var other_macro_fun_record_undo = undo.other_macro_fun[index_m];

                    macro_key_record_t nowrecord = other_macro_fun_record_now.record[i];
                    macro_key_record_t undorecord = other_macro_fun_record_undo.record[i];
                    if (nowrecord.max_index != undorecord.max_index)
                    {
                        return true;
                    }
                    if (nowrecord.key_map != undorecord.key_map)
                    {
                        return true;
                    }
                    if (nowrecord.key_index.Length != undorecord.key_index.Length)
                    {
                        return true;
                    }

                    for (int j = 0; j < nowrecord.key_index.Length; j++)
                    {
                        if (nowrecord.key_index[j] != undorecord.key_index[j]) { return true; }
                        if (undorecord.interval_time_index[j] != 0) { if (nowrecord.interval_time_index[j] != undorecord.interval_time_index[j]) { return true; } }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Resets all four modes to defaults, marks the reset with isclearFlag and snapshots the
        /// result, so the defaults become the baseline for undo and sync checks.
        /// </summary>
        public void clearConfig()
        { 
            // When the connected device's PID is not PID_SN30Plus and isSN30PlusOldHid reports
            // true, nothing is reset or snapshotted, and isclearFlag keeps its value.
            if(VIDPID.PID_Current != VIDPID.PID_SN30Plus && HIDManage.isSN30PlusOldHid())
            {
                return;
            }
            //switch
            clearConfigWithPlatform(GAMEPAD_MODE.SWITCH_PRO_M);
            //Android
            clearConfigWithPlatform(GAMEPAD_MODE.GAMEPAD_J_M);
            //Mac
            clearConfigWithPlatform(GAMEPAD_MODE.MAC_M);
            //XINPUT
            clearConfigWithPlatform(GAMEPAD_MODE.XINPUT_M);
            // While this is set, saves don't stamp the flags; PrepareRefreshUI clears it again.
            isclearFlag = true;
            //保存undo数据
            SN30PlusAdvance.Instance.read_info_record_t_undo = Tools.Tools.DeepCopyByXml(SN30PlusAdvance.Instance.read_info_record_t);
        }
        /// <summary>
        /// Writes default values into one mode's slot and marks that mode's flag byte as unsaved.
        /// The map_key flag is not touched, so a slot stamped earlier stays stamped.
        /// </summary>
        public void clearConfigWithPlatform(GAMEPAD_MODE platforms)
        {
            int index = (int)platforms;

            var now = SN30PlusAdvance.Instance.read_info_record_t;

            if (Advance.Hid.HIDManage.gamePadVersion > 4.02)
            {
                uint check = 0x00000000;
                if (index == 0)
                {
                    // Sets this mode's byte to 0xFF and keeps the other three. For example, flag
                    // 0x20202020 with index 2 becomes 0x20FF2020, and wirteFlagWithIndex turns
                    // that byte back to 0x20 on the next save.
                    check = SN30PlusAdvance.Instance.read_info_record_t.flag & 0xFFFFFF00;
                    check = check | 0x000000FF;
                }
                if (index == 1)
                {
                    check = SN30PlusAdvance.Instance.read_info_record_t.flag & 0xFFFF00FF;
                    check = check | 0x0000FF00;
                }
                if (index == 2)
                {
                    check = SN30PlusAdvance.Instance.read_info_record_t.flag & 0xFF00FFFF;
                    check = check | 0x00FF0000;
                }
                if (index == 3)
                {
                    check = SN30PlusAdvance.Instance.read_info_record_t.flag & 0x00FFFFFF;
                    check = check | 0xFF000000;
                }

                now.flag = check;
            }
            else
            {
                // Older firmware keeps one flag for all modes, so any single-mode reset sets the
                // whole word.
                now.flag = 0xffffffff;
            }

            // Each table holds 18 codes. The Switch table has KEY_SCREENSHOT_MAP where the others
            // have KEY_MENU_MAP, and the XINPUT table swaps A with B and X with Y in its first
            // four entries.
            if (platforms == GAMEPAD_MODE.SWITCH_PRO_M)
            {
                now.map_key[index].mode.key = new uint[]{ KEY_A_MAP,   KEY_B_MAP,    KEY_X_MAP,    KEY_Y_MAP,    KEY_L1_MAP,    KEY_R1_MAP,    KEY_L2_MAP,    KEY_R2_MAP,
                                                   KEY_L3_MAP,  KEY_R3_MAP,  KEY_SELECT_MAP ,  KEY_START_MAP,  KEY_SCREENSHOT_MAP, KEY_HOME_MAP, DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP};
            }
            if (platforms == GAMEPAD_MODE.XINPUT_M)
            {
                now.map_key[index].mode.key = new uint[]{ KEY_B_MAP,   KEY_A_MAP,    KEY_Y_MAP,    KEY_X_MAP,     KEY_L1_MAP,    KEY_R1_MAP,    KEY_L2_MAP,    KEY_R2_MAP,
                                                   KEY_L3_MAP,  KEY_R3_MAP,  KEY_SELECT_MAP ,  KEY_START_MAP,  KEY_MENU_MAP,         KEY_HOME_MAP, DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP};
            }
            if (platforms == GAMEPAD_MODE.GAMEPAD_J_M)
            {
                now.map_key[index].mode.key = new uint[]{ KEY_A_MAP,   KEY_B_MAP,    KEY_X_MAP,    KEY_Y_MAP,    KEY_L1_MAP,    KEY_R1_MAP,    KEY_L2_MAP,    KEY_R2_MAP,
                                                   KEY_L3_MAP,  KEY_R3_MAP,  KEY_SELECT_MAP ,  KEY_START_MAP,  KEY_MENU_MAP,         KEY_HOME_MAP, DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP};
            }
            if (platforms == GAMEPAD_MODE.MAC_M)
            {
                now.map_key[index].mode.key = new uint[]{ KEY_A_MAP,   KEY_B_MAP,    KEY_X_MAP,    KEY_Y_MAP,    KEY_L1_MAP,    KEY_R1_MAP,    KEY_L2_MAP,    KEY_R2_MAP,
                                                   KEY_L3_MAP,  KEY_R3_MAP,  KEY_SELECT_MAP ,  KEY_START_MAP,  KEY_MENU_MAP,  KEY_HOME_MAP, DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP};
            }
            // Both stick ranges reset to 0x00..0x80, and both trigger ranges below reset to
            // 0x00..0xff.
            now.joystick[index].range[0].start_value = 0x00;
            now.joystick[index].range[0].end_value = 0x80;
            now.joystick[index].range[1].start_value = 0x00;
            now.joystick[index].range[1].end_value = 0x80;


            now.trigger[index].range[0].start_value = 0x00;
            now.trigger[index].range[0].end_value = 0xff;
            now.trigger[index].range[1].start_value = 0x00;
            now.trigger[index].range[1].end_value = 0xff;


            // Both rumble scales go back to 1.0f.
            now.rumble[index].zoom_out[0] = 1.0f;
            now.rumble[index].zoom_out[1] = 1.0f;
            // gaBackDefaulMacro gets the block by ref, so it resets the entry inside now. The
            // block is picked by mode in the same way as everywhere else.
            if (index == 0)
            {
                gaBackDefaulMacro(ref now.macro_fun[0]);
            }
            if (index == 1)
            {
                gaBackDefaulMacro(ref now.macro_fun[1]);
            }
            if (index == 2)
            {
                gaBackDefaulMacro(ref now.other_macro_fun[0]);
            }
            if (index == 3)
            {
                gaBackDefaulMacro(ref now.other_macro_fun[1]);
            }
            // Clears every stick and trigger feature bit of this mode.
            now.special_feature[index].featrue = 0x00000000;

            now.file_name[index].name = Tools.Tools.DeepCopyByXml(S_AdvanceName.file_name_Empty);

            // The changes made through now are stored back as the record.
            SN30PlusAdvance.Instance.read_info_record_t  = now;
        }
    }
}
