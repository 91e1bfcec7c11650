/*
 * Moves one adapter configuration record (UltmateAdvance.Instance.read_info_record_t) back and
 * forth between the device data and the UI state holders for key mappings, rumble, sticks,
 * triggers, macros, special features and file name. A refresh loads the record into those holders,
 * resetting it to platform defaults first when its flag lacks the current marker. A write stamps
 * the section flags and copies the holders back into the record. Beside the live record it keeps
 * an undo snapshot (read_info_record_t_undo); per-section and whole-record comparisons against
 * that snapshot drive the undo and sync checks, and a per-section restore copies snapshot sections
 * back and reloads the UI.
 */
using System;
using System.Collections.Generic;
using Advance.Data;
using Advance.Advances;
using Advance.Tools;
using Advance.Hid;
using System.Runtime.InteropServices;


namespace Advance.AdvancesUI
{
   /// <summary>
   /// Process-wide singleton reached through Instance; every method reads and writes the shared
   /// records on UltmateAdvance.Instance rather than state of its own.
   /// </summary>
   public class UltmateAdvanceUI
        : BasicAdvanceUIData
    {
        /// <summary>
        /// Native library that the DllImport declarations below bind to.
        /// </summary>
        const string DLLPath= "dravaTixAdvance.dll";
        /// <summary>
        /// Created lazily by Instance; the private constructor means no other object of this class
        /// can exist.
        /// </summary>
        private static UltmateAdvanceUI instance = null;
        /// <summary>
        /// Guards creation of instance so concurrent first reads of Instance produce one object.
        /// </summary>
        private static readonly object padlock = new object();
        /// <summary>
        /// A copy of the live record reset to platform defaults by clearDefaultRecord, so
        /// readInfo_defaultRecordData can show defaults without changing the live record.
        /// </summary>
        public Advances.UltmateAdvance.new_user_custom_info_record_t_new defaultRecord;
        /// <summary>
        /// isUSBPlatform compares these values, cast to byte, with read_info_record_t.platform.
        /// </summary>
        public enum USB_GAMEPAD_MODE : int
        {
            USB_GAMEPAD_MODE_SWITCH=0,
            USB_GAMEPAD_MODE_WINDOWS = 1,
            USB_GAMEPAD_MODE_MAC_PLATFORM = 2,
            USB_GAMEPAD_MODE_ANDROID_PLATFORM = 3,
            /// <summary>
            /// With no initializer this member takes the next value after 3, so it equals 4.
            /// </summary>
            USB_GAMEPAD_MODE_NONE,
            /// <summary>
            /// 0xFE and 0xFF still fit in a byte, so the cast in isUSBPlatform keeps them intact.
            /// </summary>
            USB_GAMEPAD_MODE_DEFAULT = 0xFE,
            USB_GAMEPAD_MODE_UNSET = 0xFF
        };

    

        /// <summary>
        /// Gamepad type codes meant for isUltmateAndCurrentGamepad, which compares its argument
        /// with read_info_record_t.gamepad_type. These are instance fields, not constants, so they
        /// can be reassigned.
        /// </summary>
        public byte GAMEPAD_PS5 = 0x17;
        public byte GAMEPAD_PS4 = 0x0B;
        public byte GAMEPAD_XBOX_WIRELESS_CONTROLLER = 0x10;
        public byte GAMEPAD_SWITCH_PRO = 0x0F;
        public byte GAMEPAD_XBOX_series_CONTROLLER = 0x18;
        /// <summary>
        /// Native entry point; changeUSBUltimateindex calls it and returns false whatever it
        /// reports.
        /// </summary>
        [DllImport(DLLPath, CharSet = CharSet.Unicode, EntryPoint = "changeUSBUltimate")]
        private static extern bool changeUSBUltimate(byte index);


        /// <summary>
        /// Native entry point taking two adapter records by value.
        /// </summary>
        [DllImport(DLLPath, CharSet = CharSet.Unicode, EntryPoint = "isSyncRecord")]
        private static extern bool isSyncRecord(Advances.UltmateAdvance.ultimate_adator_info_record_t_new r1, Advances.UltmateAdvance.ultimate_adator_info_record_t_new r2);

        /// <summary>
        /// Written into record.ps4bar by clearConfigWithPlatform, so every reset record carries
        /// this colour value.
        /// </summary>
        public uint ps4Color = 0x550A0A0Au;
        /// <summary>
        /// Static, so it is shared by all callers; ClearUIConfiguration sets it to true and nothing
        /// in this class sets it back.
        /// </summary>
        public static bool isClearAllConfig = false;
        /// <summary>
        /// True only while clearConfigWithPlatform runs. saveCurrentPlatformConfig checks it, so a
        /// save reached during a reset leaves the record as the reset wrote it instead of copying
        /// UI values over it.
        /// </summary>
        public bool isChangeProfileing = false;
        private UltmateAdvanceUI()
        {
        }
        /// <summary>
        /// Takes the lock on every read, not only the first, so each caller pays the lock but never
        /// sees a half-built or second object.
        /// </summary>
        public static UltmateAdvanceUI Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new UltmateAdvanceUI();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Writes the marker through the static instance, which is this same object because the
        /// private constructor is only reached from Instance.
        /// </summary>
        public override void PrepareRefreshUI()
        {
            
            // The marker must be chosen before the comparison below, because that comparison uses
            // this field.
            if (VIDPID.isUSB2()) 
            instance.NEW_ENABLE_MODIFY_FLAG_USB = 0x20200911;
            else
                instance.NEW_ENABLE_MODIFY_FLAG_USB = 0x20191212;

            int index = UltmateAdvance.Instance.read_info_record_t.cur_record_index;
            if (index < 0)
            {
                index--;
            }
            // The record is shown as stored only when its flag equals the marker chosen above. Any
            // other flag value resets it to platform defaults first, and the undo snapshot is taken
            // from the reset record, so nothing shows as changed. The marker is then stamped, so
            // the next refresh reads the record as it stands.
            uint flag = UltmateAdvance.Instance.read_info_record_t.record.flag;
            if (flag == NEW_ENABLE_MODIFY_FLAG_USB)
            {
                // readInfo_recordData returns without touching the UI when cur_record_index is 0.
                readInfo_recordData();
            }
            else
            {
                // readDefaultData also returns early at index 0. The snapshot and the marker stamp
                // below still run in that case, on the record as it was.
                readDefaultData();
                UltmateAdvance.Instance.read_info_record_t_undo = Tools.Tools.DeepCopyByXml(UltmateAdvance.Instance.read_info_record_t);
            }
            UltmateAdvance.Instance.read_info_record_t.record.flag = NEW_ENABLE_MODIFY_FLAG_USB;
        }

        /// <summary>
        /// Asks UltmateAdvance to reload its main data before the UI is prepared.
        /// </summary>
        public override void otherPrepare()
        {
            UltmateAdvance.Instance.reloadMain();
        }

        /// <summary>
        /// Returns true when any compared field of the live record differs from the undo snapshot.
        /// </summary>
        public override bool isSync()
        {
            return my_isSync();
        }

        /// <summary>
        /// Copies UI values into the live record unless a reset is in progress.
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
        /// Order matters: writeFlagEnable checks the top-level flag before anything else changes.
        /// The UI values are then copied into the record, and handleXBOXABXY finally adjusts the
        /// macro records that were just written.
        /// </summary>
        public override void PrepareWriteConfig()
        {
            writeFlagEnable();
               
            saveCurrentPlatformConfig();
            handleXBOXABXY(ref UltmateAdvance.Instance.read_info_record_t.record.macro_fun.record);
        }

        /// <summary>
        /// Section flags are stamped only when the top-level flag already equals the marker. After
        /// PrepareRefreshUI that holds. After ClearUIConfiguration sets the flag to 0 it does not,
        /// so a write straight after a clear leaves every section flag unchanged.
        /// </summary>
        private void writeFlagEnable()
        {

            uint flag = UltmateAdvance.Instance.read_info_record_t.record.flag;
            if (flag == NEW_ENABLE_MODIFY_FLAG_USB)
            {
                UltmateAdvance.Instance.read_info_record_t.record.map_key.flag = NEW_ENABLE_MODIFY_FLAG_USB;
                UltmateAdvance.Instance.read_info_record_t.record.joystick.flag = NEW_ENABLE_MODIFY_FLAG_USB;
                UltmateAdvance.Instance.read_info_record_t.record.trigger.flag = NEW_ENABLE_MODIFY_FLAG_USB;
                UltmateAdvance.Instance.read_info_record_t.record.rumble.flag = NEW_ENABLE_MODIFY_FLAG_USB;
                UltmateAdvance.Instance.read_info_record_t.record.macro_fun.flag = NEW_ENABLE_MODIFY_FLAG_USB;
                UltmateAdvance.Instance.read_info_record_t.record.special_feature.flag = NEW_ENABLE_MODIFY_FLAG_USB;
                // The snapshot gets the same flags, so flag stamping alone does not show up as a
                // difference between the two records.
                UltmateAdvance.Instance.read_info_record_t_undo.record.flag = NEW_ENABLE_MODIFY_FLAG_USB;
                UltmateAdvance.Instance.read_info_record_t_undo.record.map_key.flag = NEW_ENABLE_MODIFY_FLAG_USB;
                UltmateAdvance.Instance.read_info_record_t_undo.record.joystick.flag = NEW_ENABLE_MODIFY_FLAG_USB;
                UltmateAdvance.Instance.read_info_record_t_undo.record.trigger.flag = NEW_ENABLE_MODIFY_FLAG_USB;
                UltmateAdvance.Instance.read_info_record_t_undo.record.rumble.flag = NEW_ENABLE_MODIFY_FLAG_USB;
                UltmateAdvance.Instance.read_info_record_t_undo.record.macro_fun.flag = NEW_ENABLE_MODIFY_FLAG_USB;
                UltmateAdvance.Instance.read_info_record_t_undo.record.special_feature.flag = NEW_ENABLE_MODIFY_FLAG_USB;
            }
            // my_isUndoDefine does not read its count argument, so every pass gives the same
            // answer and the first decides. macro_fun_modified_flag is only ever set to 1 here,
            // never cleared.
            for (int i = 0; i < 3; i++)
            {
                if (my_isUndoDefine(i))
                {
                    UltmateAdvance.Instance.read_info_record_t.macro_fun_modified_flag = 1;
                    break;
                }
            }
        }

        /// <summary>
        /// Saves the USB configuration to an INI file named after the profile in the gamepad-type
        /// folder. For a name "Race" the path ends in "/Race.ini". Nothing is written when the name
        /// equals the no-INI default name.
        /// </summary>
        public override void OverlayINI()
        {
            string name = Data.S_AdvanceName.getFile_name_String();

            if(name.Equals(Data.S_AdvanceName.S_AdvanceDefaultNameNOINI))
            {
                return;
            }
            string path = S_File.getGamePadTypePath() + "/" + name + ".ini";
            S_INI.saveUSBConfig(path);
        }

        public void autoWriteFlag()
        {
           

        }

        /// <summary>
        /// Resets the live record to platform defaults without touching the UI or the snapshot.
        /// Zeroing the flag makes the next PrepareRefreshUI see a marker mismatch, reset again and
        /// retake the undo snapshot from defaults.
        /// </summary>
        public override void ClearUIConfiguration()
        {
            clearAllConfig();
            UltmateAdvance.Instance.read_info_record_t.record.flag = 0;
            isClearAllConfig = true;
        }

        /// <summary>
        /// cur_record_index 0 leaves the UI holders as they are; any other index loads the live
        /// record into them.
        /// </summary>
        private void readInfo_recordData()
        {
            int index = UltmateAdvance.Instance.read_info_record_t.cur_record_index;
            if (index == 0)
            {
                return;
            }

            index--;
            var record = UltmateAdvance.Instance.read_info_record_t.record;
            readInfo_recordDataWithRecord(record);



        }

        /// <summary>
        /// Shows platform defaults in the UI while the live record keeps its values.
        /// </summary>
        private void readInfo_defaultRecordData()
        {
            clearDefaultRecord();
            readInfo_recordDataWithRecord(defaultRecord);
        }

        /// <summary>
        /// Converts each record section into its UI holder; saveConfigWithIndex performs the
        /// reverse copy. Every holder is replaced outright, so fields left out of the record are
        /// not merged.
        /// </summary>
        private void readInfo_recordDataWithRecord(Advances.UltmateAdvance.new_user_custom_info_record_t_new record)
        {


            uint[] keymap = record.map_key.mode.key;
            // The 18-slot key array becomes a list of mappings, and the controller mode is forced
            // to a single mode before the list is stored.
            List<S_KeyMapping> list = swtichData(keymap);
            S_KeyMappings.Instance.ControllerMode = Data.S_Const.E_ControllerMode.OnlyOneMode;
            S_KeyMappings.Instance.Keymappings = Tools.Tools.DeepCopyByXml(list);

            //shake...

            float shake_l = record.rumble.zoom_out[0];
            // Rumble is stored as a float scale and shown as a level; skakeFloatWithLv converts it
            // back when saving.
            int lv_l = skakeLvWithFloat(shake_l);
            S_SHAKE.Left_lv_value = lv_l;

            float shake_r = record.rumble.zoom_out[1];
            int lv_r = skakeLvWithFloat(shake_r);
            S_SHAKE.Right_lv_value = lv_r;



            //sticks..

            byte joystick_start0 = record.joystick.range[0].start_value;
            byte joystick_end0 = record.joystick.range[0].end_value;
            byte joystick_start1 = record.joystick.range[1].start_value;
            byte joystick_end1 = record.joystick.range[1].end_value;

            S_STICKS.LeftStart_value = joystick_start0;
            S_STICKS.LeftEnd_value = joystick_end0;

            S_STICKS.RightStart_value = joystick_start1;
            S_STICKS.RightEnd_value = joystick_end1;


            //trigger

            byte trigger_start0 = record.trigger.range[0].start_value;
            byte trigger_end0 = record.trigger.range[0].end_value;
            byte trigger_start1 = record.trigger.range[1].start_value;
            byte trigger_end1 = record.trigger.range[1].end_value;

            S_TRIGGER.LeftStart_value = trigger_start0;
            S_TRIGGER.LeftEnd_value = trigger_end0;
            S_TRIGGER.RightStart_value = trigger_start1;
            S_TRIGGER.RightEnd_value = trigger_end1;


            //define

            List<S_DefineData> dataList = new List<S_DefineData>();
            // The ABXY handling runs on the macro records before they are converted for display.
            handleXBOXABXY(ref record.macro_fun.record);
            // Only the first total_cnt macro slots become UI entries; slots beyond that stay in
            // the record but are not shown.
            for (int i = 0; i < record.macro_fun.total_cnt; i++)
            {
                S_DefineData data = switchdefineData_Pro2(record.macro_fun.record[i]);
                dataList.Add(data);
            }

            S_Define.DefineDatas = dataList;

            //special_feature
            switchSpecial_feature(record.special_feature.featrue);

            S_AdvanceName.file_name = Tools.Tools.DeepCopyByXml(record.file_name);


        }
        /// <summary>
        /// At index 0 nothing happens. Otherwise the live record itself is reset to the defaults
        /// for its platform and then loaded into the UI, so any stored values are lost.
        /// </summary>
        private void readDefaultData()
        {
            int index = UltmateAdvance.Instance.read_info_record_t.cur_record_index;
            if (index == 0)
            {
                return;
            }

            index--;

            byte platforms = UltmateAdvance.Instance.read_info_record_t.platform;
            clearConfigWithPlatform(platforms, ref UltmateAdvance.Instance.read_info_record_t.record);
            readInfo_recordData();

        }
        /// <summary>
        /// Resets the live record in place for its current platform; the UI and the snapshot are
        /// left alone.
        /// </summary>
        private void clearAllConfig()
        {
            byte platforms = UltmateAdvance.Instance.read_info_record_t.platform;
            clearConfigWithPlatform(platforms, ref UltmateAdvance.Instance.read_info_record_t.record);

        }
        /// <summary>
        /// Starts from a copy of the live record, so any field the reset does not set, such as the
        /// key map on platforms other than 0 and 1, keeps the live value in defaultRecord.
        /// </summary>
        private void clearDefaultRecord()
        {
            defaultRecord = Tools.Tools.DeepCopyByXml(UltmateAdvance.Instance.read_info_record_t.record);
            byte platforms = UltmateAdvance.Instance.read_info_record_t.platform;
            clearConfigWithPlatform(platforms, ref defaultRecord);
        }

        /// <summary>
        /// Overwrites a record with defaults for the given platform. Only platforms 0 and 1 get a
        /// new key map: 0 keeps A,B,X,Y order with screenshot in slot 12, while 1 swaps A/B and X/Y
        /// and puts menu in slot 12. Any other platform keeps its existing keys.
        /// </summary>
        public void clearConfigWithPlatform(byte platforms, ref Advances.UltmateAdvance.new_user_custom_info_record_t_new record)
        {
            isChangeProfileing = true;

            
            if (platforms == 0)
            {
                record.map_key.mode.key = new uint[]
                                         {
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
                                    KEY_SCREENSHOT_MAP,
                                    KEY_HOME_MAP,
                                    DIR_UP_MAP,
                                    DIR_DOWN_MAP,
                                    DIR_LEFT_MAP,
                                    DIR_RIGHT_MAP,
                                         };
            }

            if(platforms == 1)
            {
                record.map_key.mode.key = new uint[]
                                        {
                                    KEY_B_MAP,
                                    KEY_A_MAP,
                                    KEY_Y_MAP,
                                    KEY_X_MAP,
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
                                    DIR_RIGHT_MAP,
                                        };
            }
            



            // Default stick ranges run 0 to 128 on both sides; triggers default to 0 to 255.
            record.joystick.range[0].start_value = 0;
            record.joystick.range[0].end_value = 128;

            record.joystick.range[1].start_value = 0;
            record.joystick.range[1].end_value = 128;

            record.trigger.range[0].start_value = 0;
            record.trigger.range[0].end_value = 255;

            record.trigger.range[1].start_value = 0;
            record.trigger.range[1].end_value = 255;

            // On devices that support the switch trigger, both trigger ranges start at 0x4D
            // instead of 0.
            if (VIDPID.isSupportSwitchTrigger())
            {
                record.trigger.range[0].start_value = 0x4D;
                record.trigger.range[1].start_value = 0x4D;
            }
            //shake

            record.rumble.zoom_out[0] = 1.0f;
            record.rumble.zoom_out[1] = 1.0f;

            // Macros return to their defaults through goBackDefaulMacro_Pro2, which is given the
            // macro section by ref.
            goBackDefaulMacro_Pro2(ref record.macro_fun);

            // Features cleared, file name emptied and the light bar set from ps4Color.
            record.special_feature.featrue = 0;
            record.file_name = Tools.Tools.DeepCopyByXml(Data.S_AdvanceName.file_name_Empty);
            record.ps4bar = ps4Color;

            isChangeProfileing = false;
        }

        /// <summary>
        /// Does nothing while isChangeProfileing is true; otherwise copies the UI into the record
        /// and then calls autoWriteFlag.
        /// </summary>
        public void saveCurrentPlatformConfig()
        {
            if (isChangeProfileing)
            {

            }
            else
            {
                saveConfigWithIndex();
                autoWriteFlag();
            }



        }
        /// <summary>
        /// Rebuilds every section of the live record from the UI holders, mirroring
        /// readInfo_recordDataWithRecord. Stick and trigger values are cast to byte on the way in.
        /// </summary>
        private void saveConfigWithIndex()
        {
            UltmateAdvance.Instance.read_info_record_t.record.map_key.mode.key = Tools.Tools.DeepCopyByXml(readkey_map(S_KeyMappings.Instance.Keymappings));
            UltmateAdvance.Instance.read_info_record_t.record.rumble.zoom_out[0] = Tools.Tools.DeepCopyByXml(skakeFloatWithLv(S_SHAKE.Left_lv_value));
            UltmateAdvance.Instance.read_info_record_t.record.rumble.zoom_out[1] = Tools.Tools.DeepCopyByXml(skakeFloatWithLv(S_SHAKE.Right_lv_value));
            UltmateAdvance.Instance.read_info_record_t.record.joystick.range[0].start_value = (byte)S_STICKS.LeftStart_value;
            UltmateAdvance.Instance.read_info_record_t.record.joystick.range[0].end_value = (byte)S_STICKS.LeftEnd_value;
            UltmateAdvance.Instance.read_info_record_t.record.joystick.range[1].start_value = (byte)S_STICKS.RightStart_value;
            UltmateAdvance.Instance.read_info_record_t.record.joystick.range[1].end_value = (byte)S_STICKS.RightEnd_value;
            UltmateAdvance.Instance.read_info_record_t.record.trigger.range[0].start_value = (byte)S_TRIGGER.LeftStart_value;
            UltmateAdvance.Instance.read_info_record_t.record.trigger.range[0].end_value = (byte)S_TRIGGER.LeftEnd_value;
            UltmateAdvance.Instance.read_info_record_t.record.trigger.range[1].start_value = (byte)S_TRIGGER.RightStart_value;
            UltmateAdvance.Instance.read_info_record_t.record.trigger.range[1].end_value = (byte)S_TRIGGER.RightEnd_value;
            // Handle_Macros_Pro2 builds the macro records from the UI definitions.
            Advances.macro_key_record_t_Pro2[] list = Handle_Macros_Pro2();
            UltmateAdvance.Instance.read_info_record_t.record.macro_fun.record = Tools.Tools.DeepCopyByXml(list);
            // The count is cast to byte, so in the default unchecked context a list of 256
            // definitions is stored as 0.
            UltmateAdvance.Instance.read_info_record_t.record.macro_fun.total_cnt = (byte)S_Define.DefineDatas.Count;
            UltmateAdvance.Instance.read_info_record_t.record.special_feature.featrue = HandleSpecial_feature();
            UltmateAdvance.Instance.read_info_record_t.record.file_name = Tools.Tools.DeepCopyByXml(S_AdvanceName.file_name);

        }

        /// <summary>
        /// Reports whether one section of the live record differs from the undo snapshot. It
        /// returns false at once when no record is selected (index 0). Each section check returns
        /// true on its first difference.
        /// </summary>
        public bool my_isUndo(UNDOType type)
        {
            if (UltmateAdvance.Instance.read_info_record_t.cur_record_index == 0)
                return false;
            int index = UltmateAdvance.Instance.read_info_record_t.cur_record_index;
            index--;
            var record = UltmateAdvance.Instance.read_info_record_t.record;
            var record_undo = UltmateAdvance.Instance.read_info_record_t_undo.record;
            if (type == UNDOType.UNDOTypeMappings)
            {
                if (type == UNDOType.UNDOTypeMappings)
                {
                    // Exactly 18 key slots are compared, so both key arrays must hold at least 18
                    // entries.
                    for (int i = 0; i < 18; i++)
                    {
                        if (record.map_key.mode.key[i] != record_undo.map_key.mode.key[i])
                        {
                            return true;
                        }
                    }

                }
            }


            if (type == UNDOType.UNDOTypeSticks)
            {
                if (record.joystick.range[0].start_value != record_undo.joystick.range[0].start_value) return true;
                if (record.joystick.range[0].end_value != record_undo.joystick.range[0].end_value) return true;
                if (record.joystick.range[1].start_value != record_undo.joystick.range[1].start_value) return true;
                if (record.joystick.range[1].end_value != record_undo.joystick.range[1].end_value) return true;
                // Sticks count only feature bits other than 0x80. For example, live 0x80 against
                // snapshot 0 differs, yet 0x80 with 0x80 masked off is 0, so sticks report no
                // change. The trigger check below does report it, because bit 0x80 is set.
                if (record.special_feature.featrue != record_undo.special_feature.featrue)
                {
                    if ((record.special_feature.featrue & (~0x80ul)) > 0)
                    {
                        return true;
                    }
                }


            }
            if (type == UNDOType.UNDOTypeTrigger)
            {
                if (record.trigger.range[0].start_value != record_undo.trigger.range[0].start_value) return true;
                if (record.trigger.range[0].end_value != record_undo.trigger.range[0].end_value) return true;
                if (record.trigger.range[1].start_value != record_undo.trigger.range[1].start_value) return true;
                if (record.trigger.range[1].end_value != record_undo.trigger.range[1].end_value) return true;
                if (record.special_feature.featrue != record_undo.special_feature.featrue)
                {
                    if ((record.special_feature.featrue & 0X80) != 0)
                    {
                        return true;
                    }
                }


            }
            if (type == UNDOType.UNDOTypeShake)
            {
                if (record.rumble.zoom_out[0] != record_undo.rumble.zoom_out[0]) return true;
                if (record.rumble.zoom_out[1] != record_undo.rumble.zoom_out[1]) return true;


            }
            if (type == UNDOType.UNDOTypeDefine)
            {
                var m1 = record.macro_fun;
                var m2 = record_undo.macro_fun;

                // Walks every slot of the live macro array, not only the first total_cnt, and
                // indexes the snapshot with the same positions. The snapshot array must therefore
                // be at least as long.
                for (int i = 0; i < m1.record.Length; i++)
                {
                    var r1 = m1.record[i];
                    var r2 = m2.record[i];
                    if (r1.max_index != r2.max_index) return true;
                    if (r1.key_map != r2.key_map) return true;
                    if (r1.key_index.Length != r2.key_index.Length) return true;
                    for (int j = 0; j < r1.key_index.Length; j++)
                    {
                        if (r1.key_index[j] != r2.key_index[j])
                        {
                            return true;
                        }

                        // An interval is compared only where the snapshot's value is non-zero. A
                        // snapshot interval of 0 against a live 5 does not count as a change.
                        if (r2.interval_time_index[j] != 0)
                        {

                            if (r1.interval_time_index[j] != r2.interval_time_index[j])
                                return true;
                        }

                    }


                }




            }

            // The light-bar colour is compared as a whole value.
            if (type == UNDOType.UNDOTypePS4LED)
            {
                if (record.ps4bar != record_undo.ps4bar)
                {
                    return true;
                }

            }

            return false;

        }


        /// <summary>
        /// Applies the same macro comparison as the define check in my_isUndo, but without the
        /// index-0 guard, so it also runs when no record is selected.
        /// </summary>
        public bool my_isUndoDefine(int count)
        {
            var record = UltmateAdvance.Instance.read_info_record_t.record;
            var record_undo = UltmateAdvance.Instance.read_info_record_t_undo.record;
            var m1 = record.macro_fun;
            var m2 = record_undo.macro_fun;

            for (int i = 0; i < m1.record.Length; i++)
            {
                var r1 = m1.record[i];
                var r2 = m2.record[i];
                if (r1.max_index != r2.max_index) return true;
                if (r1.key_map != r2.key_map) return true;
                if (r1.key_index.Length != r2.key_index.Length) return true;
                for (int j = 0; j < r1.key_index.Length; j++)
                {
                    if (r1.key_index[j] != r2.key_index[j])
                    {
                        return true;
                    }

                    if (r2.interval_time_index[j] != 0)
                    {

                        if (r1.interval_time_index[j] != r2.interval_time_index[j])
                            return true;
                    }

                }


            }

            return false;

        }

        /// <summary>
        /// Copies the chosen section from the snapshot back into the live record, then reloads the
        /// UI from it. It returns early when no record is selected.
        /// </summary>
        public void my_setUndo(UNDOType type)
        {

            if (UltmateAdvance.Instance.read_info_record_t.cur_record_index == 0)
                return;
            int index = UltmateAdvance.Instance.read_info_record_t.cur_record_index;
            index--;
            var record = UltmateAdvance.Instance.read_info_record_t.record;
            var record_undo = UltmateAdvance.Instance.read_info_record_t_undo.record;
            if (type == UNDOType.UNDOTypeMappings)
            {
                record.map_key.mode.key = Tools.Tools.DeepCopyByXml(record_undo.map_key.mode.key);
            }
            if (type == UNDOType.UNDOTypeSticks)
            {
                record.joystick.range[0] = Tools.Tools.DeepCopyByXml(record_undo.joystick.range[0]);
                record.joystick.range[1] = Tools.Tools.DeepCopyByXml(record_undo.joystick.range[1]);
                // Restoring sticks takes the feature bits other than 0x80 from the undo copy, and
                // restoring triggers takes bit 0x80, so each keeps the other screen's bits.
                uint feature = (record.special_feature.featrue & 0x80u) | (record_undo.special_feature.featrue & ~0x80u);

                record.special_feature.featrue = Tools.Tools.DeepCopyByXml(feature);
            }
            if (type == UNDOType.UNDOTypeTrigger)
            {
                record.trigger.range[0] = Tools.Tools.DeepCopyByXml(record_undo.trigger.range[0]);
                record.trigger.range[1] = Tools.Tools.DeepCopyByXml( record_undo.trigger.range[1]);

                uint feature = (record.special_feature.featrue & ~0x80u) | (record_undo.special_feature.featrue & 0x80u);

                record.special_feature.featrue = Tools.Tools.DeepCopyByXml(feature);
            }
            if (type == UNDOType.UNDOTypeShake)
            {
                // The whole rumble array is replaced, so both motors are restored together.
                record.rumble.zoom_out = Tools.Tools.DeepCopyByXml(record_undo.rumble.zoom_out);

            }
            if (type == UNDOType.UNDOTypeDefine)
            {
                // The whole macro section is replaced, including total_cnt and the section flag.
                record.macro_fun = Tools.Tools.DeepCopyByXml(record_undo.macro_fun);

            }

            if (type == UNDOType.UNDOTypePS4LED)
            {
                record.ps4bar = record_undo.ps4bar;

            }

            // The local copy is written back so the restored sections reach the live record
            // whatever the record's type is. Only then does readInfo_recordData refresh the UI
            // from it.
            UltmateAdvance.Instance.read_info_record_t.record = record;
            readInfo_recordData();
        }

        /// <summary>
        /// Compares the live record with the snapshot section by section and returns true at the
        /// first difference. Unlike my_isUndo, it compares the feature field and the light bar as
        /// whole values. file_name is not compared, so a rename alone returns false.
        /// </summary>
        public bool my_isSync()
        {


            UltmateAdvance.ultimate_adator_info_record_t_new r1 = UltmateAdvance.Instance.read_info_record_t;
            UltmateAdvance.ultimate_adator_info_record_t_new r2 = UltmateAdvance.Instance.read_info_record_t_undo;


            for (int i = 0; i < 18; i++)
            {
                if (r1.record.map_key.mode.key[i] != r2.record.map_key.mode.key[i])
                {
                    return true;
                }

            }
            if (r1.record.joystick.range[0].start_value != r2.record.joystick.range[0].start_value) return true;
            if (r1.record.joystick.range[0].end_value != r2.record.joystick.range[0].end_value) return true;
            if (r1.record.joystick.range[1].start_value != r2.record.joystick.range[1].start_value) return true;
            if (r1.record.joystick.range[1].end_value != r2.record.joystick.range[1].end_value) return true;

            if (r1.record.trigger.range[0].start_value != r2.record.trigger.range[0].start_value) return true;
            if (r1.record.trigger.range[0].end_value != r2.record.trigger.range[0].end_value) return true;
            if (r1.record.trigger.range[1].start_value != r2.record.trigger.range[1].start_value) return true;
            if (r1.record.trigger.range[1].end_value != r2.record.trigger.range[1].end_value) return true;


            if (r1.record.rumble.zoom_out[0] != r2.record.rumble.zoom_out[0]) return true;
            if (r1.record.rumble.zoom_out[1] != r2.record.rumble.zoom_out[1]) return true;


            // A change in macro count alone is enough to report a difference, before any slot is
            // examined.
            if (r1.record.macro_fun.total_cnt != r2.record.macro_fun.total_cnt) return true;
            for (int i = 0; i < r1.record.macro_fun.record.Length; i++)
            {
                var m1 = r1.record.macro_fun.record[i];
                var m2 = r2.record.macro_fun.record[i];
                if (m1.max_index != m2.max_index) return true;
                if (m1.key_map != m2.key_map) return true;
                if (m1.key_index.Length != m2.key_index.Length) return true;
                for (int j = 0; j < m1.key_index.Length; j++)
                {
                    if (m1.key_index[j] != m2.key_index[j])
                    {
                        return true;
                    }

                    if (m2.interval_time_index[j] != 0)
                    {

                        if (m1.interval_time_index[j] != m2.interval_time_index[j])
                            return true;
                    }

                }

            }



            if (r1.record.special_feature.featrue != r2.record.special_feature.featrue)
                return true;
            if (r1.record.ps4bar != r2.record.ps4bar)
                return true;


            return false;
        }

        /// <summary>
        /// Returns true when the live record differs from the built-in defaults for its platform.
        /// The initial map is used for platforms other than 0 and 1 and has A,B,X,Y order with menu
        /// in slot 12. The check then covers stick and trigger ranges, rumble, macro count and
        /// features, but not the light bar or file name.
        /// </summary>
        public bool my_isdefine()
        {


            UltmateAdvance.ultimate_adator_info_record_t_new r1 = UltmateAdvance.Instance.read_info_record_t;
            uint[] map = new uint[]
                                         {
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
                                    DIR_RIGHT_MAP,

                                         };

            if (r1.platform == 0)
            {
                map = new uint[]
                                         {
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
                                    KEY_SCREENSHOT_MAP,
                                    KEY_HOME_MAP,
                                    DIR_UP_MAP,
                                    DIR_DOWN_MAP,
                                    DIR_LEFT_MAP,
                                    DIR_RIGHT_MAP,
                                         };
            }
            if (r1.platform == 1)
            {
                map = new uint[]
                                         {
                                    KEY_B_MAP,
                                    KEY_A_MAP,
                                    KEY_Y_MAP,
                                    KEY_X_MAP,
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
                                    DIR_RIGHT_MAP,

                                        };
            }
            


            // The same 18-slot comparison as the undo check, here against the default map rather
            // than the snapshot.
            for (int i = 0; i < 18; i++)
            {
                if (r1.record.map_key.mode.key[i] != map[i])
                {
                    return true;
                }
            }

            if (r1.record.joystick.range[0].start_value != 0 || r1.record.joystick.range[0].end_value != 128 || r1.record.joystick.range[1].start_value != 0 || r1.record.joystick.range[1].end_value != 128) return true;
            if (r1.record.trigger.range[0].start_value != 0 || r1.record.trigger.range[0].end_value != 255 || r1.record.trigger.range[1].start_value != 0 || r1.record.trigger.range[1].end_value != 255) return true;


            if (r1.record.rumble.zoom_out[0] != 1 || r1.record.rumble.zoom_out[1] != 1) return true;

            if (r1.record.macro_fun.total_cnt != 0) return true;

            if (r1.record.special_feature.featrue != 0) return true;


            return false;
        }

         /// <summary>
         /// True only when the connected device has one of the two Ultimate product IDs and the
         /// record's gamepad type equals the argument, for example GAMEPAD_PS5.
         /// </summary>
         public bool isUltmateAndCurrentGamepad(byte  gamepad)
        {
            bool ret = false;
            if ((VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2) && UltmateAdvance.Instance.read_info_record_t.gamepad_type== gamepad)
            {
                return true;
            }
            return ret;
        }
        /// <summary>
        /// The mode is cast to byte before comparison. USB_GAMEPAD_MODE_WINDOWS matches platform 1,
        /// and it only matches on one of the two Ultimate product IDs.
        /// </summary>
        public bool isUSBPlatform(USB_GAMEPAD_MODE mode)
        {
            bool ret = false;
            byte platforms= UltmateAdvance.Instance.read_info_record_t.platform;
            if ((VIDPID.PID_Current == VIDPID.PID_USB_Ultimate|| VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)&& platforms==((byte)mode))
            {
                return true;
            }
            return ret;
        }
        public bool isFirstLoad()
        {

            bool ret = false;

            
            return ret;
        }

        /// <summary>
        /// Passes the index to the native changeUSBUltimate call; its result is not returned.
        /// </summary>
        public bool changeUSBUltimateindex(byte index)
        {
            changeUSBUltimate(index);
            return false;
        }

    }
}
