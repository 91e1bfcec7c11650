/*
 * Keeps a host-side copy of a USB adapter's configuration in sync with the adapter through four
 * native calls in dravaTixAdvance.dll. readUSBAdapterConfigure pulls the whole record into the
 * working copy and three snapshots, and maps its controller type onto the three
 * USBUltmateUSEGamePad fields. readUltimate_adatorWithindex unpacks one of the four profile slots
 * into the shared Data and Tools state, and writeUSBAdapterConfigure pushes the working copy back
 * and then re-reads it. Every native exchange is wrapped between
 * s_swichReport(0)/EnableHidWirteRead and s_swichReport(1)/unEnableHidWirteRead. The undo helpers
 * compare or copy one group of fields of the current slot between the working copy and the reset
 * snapshot.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using static Advance.ConfidentialData.ConfidentialData;
namespace Advance.GamePad
{
    public static class USBUltmate
    {
        /// <summary>
        /// Sends the whole adapter record to the device by value and returns the native success
        /// flag.
        /// </summary>
        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        static extern Boolean writeUSBAdapter(ConfidentialData.ConfidentialData.ultimate_adator_info_record_t adator);
        /// <summary>
        /// Fills the caller's record in place through ref, so the caller must supply a record to
        /// receive the data.
        /// </summary>
        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        static extern Boolean readUSBAdapter(ref ConfidentialData.ConfidentialData.ultimate_adator_info_record_t adator);
        /// <summary>
        /// Tells the adapter which profile slot to switch to.
        /// </summary>
        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        static extern Boolean changeUSBUltimate(Byte index);
        /// <summary>
        /// Bound under an alias through EntryPoint so the public wrapper further down can use the
        /// name writePS4Color.
        /// </summary>
        [DllImport("dravaTixAdvance.dll", EntryPoint = "writePS4Color", CharSet = CharSet.Unicode)]
        static extern Boolean writePS4Color_DLL(uint parme);

        /// <summary>
        /// Controller type used when writing the record: writeUSBAdapterConfigure turns it into
        /// gamepad_type, and a read sets it from the record, to NONE when the type is not
        /// recognised.
        /// </summary>
        public static USBUltmateUSEGamePad current_useGamePad = USBUltmateUSEGamePad.USBUltmateUSEGamePad_Xbox;
        /// <summary>
        /// Set only when a read finds a recognised controller type;
        /// current_useGamePadIsequaluseGamePad compares it with last_useGamePad.
        /// </summary>
        public static USBUltmateUSEGamePad useGamePad = USBUltmateUSEGamePad.USBUltmateUSEGamePad_Xbox;
        /// <summary>
        /// Set together with useGamePad on each read that finds a recognised type, so right after
        /// such a read the two match.
        /// </summary>
        public static USBUltmateUSEGamePad last_useGamePad = USBUltmateUSEGamePad.USBUltmateUSEGamePad_Xbox;
        /// <summary>
        /// Working copy that editing and undo act on, and the record written to the adapter.
        /// </summary>
        public static ConfidentialData.ConfidentialData.ultimate_adator_info_record_t ultimate_adator_info = new ConfidentialData.ConfidentialData.ultimate_adator_info_record_t();
        /// <summary>
        /// Reset snapshot that the undo helpers compare against and restore from.
        /// </summary>
        public static ConfidentialData.ConfidentialData.ultimate_adator_info_record_t ultimate_adator_info_reset = new ConfidentialData.ConfidentialData.ultimate_adator_info_record_t();
        /// <summary>
        /// Snapshot taken at read time; current_useGamePadIsequaluseGamePad restores the working
        /// copy from it.
        /// </summary>
        public static ConfidentialData.ConfidentialData.ultimate_adator_info_record_t ultimate_adator_info_useGamePad = new ConfidentialData.ConfidentialData.ultimate_adator_info_record_t();

        /// <summary>
        /// Holds the previous reset snapshot while defaults stand in for it after a controller
        /// change, so a later change back can restore it.
        /// </summary>
        public static ConfidentialData.ConfidentialData.ultimate_adator_info_record_t ultimate_adator_info_reset_tmp = new ConfidentialData.ConfidentialData.ultimate_adator_info_record_t();

        public static Boolean isConfigure = true;
        /// <summary>
        /// One description per profile slot, filled by readINIWithIndex and indexed by slot 0 to 3.
        /// </summary>
        public static string[] USBUltimate_FileName = new string[4];

        /// <summary>
        /// Writes the working copy to the adapter, saves an INI config per slot, reports success or
        /// error through the delegate and, after a successful write, re-reads the adapter and
        /// reports Refresh.
        /// </summary>
        public static void writeUSBAdapterConfigure(
            FunctionView.S_SettingBarView.S_SettingSendDataDelegate deletgate)
        {

            // Opens the native exchange window; the matching calls after the write run whether or
            // not it succeeded.
            ConfidentialData.S_ReadKey.s_swichReport(0);
            ConfidentialData.ConfidentialData.EnableHidWirteRead();
            // Only DS4, Switch and Xbox set gamepad_type; with NONE the value left over from the
            // last read is written unchanged.
            if (current_useGamePad == USBUltmateUSEGamePad.USBUltmateUSEGamePad_DS4)
            {
                ultimate_adator_info.gamepad_type = ConfidentialData.ConfidentialData.GAMEPAD_PS4;
            }

            if (current_useGamePad == USBUltmateUSEGamePad.USBUltmateUSEGamePad_Switch)
            {
                ultimate_adator_info.gamepad_type = ConfidentialData.ConfidentialData.GAMEPAD_SWITCH_PRO;
            }

            if (current_useGamePad == USBUltmateUSEGamePad.USBUltmateUSEGamePad_Xbox)
            {
                ultimate_adator_info.gamepad_type = ConfidentialData.ConfidentialData.GAMEPAD_XBOX_WIRELESS_CONTROLLER;
            }
            Console.WriteLine(" write 的时候手柄: " + ultimate_adator_info.gamepad_type);
            // The record is passed by value; the device's answer is only the Boolean.
            Boolean isSUCCESS = writeUSBAdapter(ultimate_adator_info);
            if (isSUCCESS)
            {
                // Loads the per-slot descriptions first so USBUltimate_FileName is filled before
                // each saveUSBConfig below uses it.
                readAllINIDesc();
                // Each readUltimate_adatorWithindexUI call below overwrites cur_record_index, so
                // the active slot is kept here and loaded again at the end.
                byte tmp = ultimate_adator_info.cur_record_index;
                // Loads slot 0 into the shared data state without a UI refresh, then saves that
                // slot's config under the name built from its file_name.
                readUltimate_adatorWithindexUI(0, false);
                Tools.S_INI.saveUSBConfig(Data.S_AdvanceName.getFile_name_StringWithFileName(ultimate_adator_info.macro_fun[0].file_name, 0), USBUltimate_FileName[0]);

                readUltimate_adatorWithindexUI(1, false);
                Tools.S_INI.saveUSBConfig(Data.S_AdvanceName.getFile_name_StringWithFileName(ultimate_adator_info.macro_fun[1].file_name, 1), USBUltimate_FileName[1]);

                readUltimate_adatorWithindexUI(2, false);
                Tools.S_INI.saveUSBConfig(Data.S_AdvanceName.getFile_name_StringWithFileName(ultimate_adator_info.macro_fun[2].file_name, 2), USBUltimate_FileName[2]);

                readUltimate_adatorWithindexUI(3, false);
                Tools.S_INI.saveUSBConfig(Data.S_AdvanceName.getFile_name_StringWithFileName(ultimate_adator_info.macro_fun[3].file_name, 3), USBUltimate_FileName[3]);

                // Puts the working copy and shared state back on the slot that was active before
                // the loop.
                readUltimate_adatorWithindexUI(tmp, false);
            }
            // Closes the exchange window before the delegate runs, so callbacks never run with the
            // window open.
            ConfidentialData.S_ReadKey.s_swichReport(1);
            ConfidentialData.ConfidentialData.unEnableHidWirteRead();
            // On error the method returns at once, so no re-read and no Refresh callback happens.
            if (isSUCCESS)
            {
                deletgate(Advances.AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Success);
            }
            else
            {
                deletgate(Advances.AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Error);
                return;
            }
            // Waits 100 ms after the write before reading the device back.
            System.Threading.Thread.Sleep(100);
            // Re-reading replaces the working copy and all snapshots with what the adapter now
            // holds; the current slot is then loaded and the configuration saved before the UI is
            // told to refresh.
            if (readUSBAdapterConfigure())
            {
                USBUltmate.readUltimate_adatorCurrentProfile();
                Tools.AdvanceConfigure.saveAdvanceConfigure();
                deletgate(Advances.AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Refresh);
            }
        }

        /// <summary>
        /// Reads the adapter record when the HID device opens, copies it into the working record
        /// and the three snapshots, and derives the controller type; returns false if the open or
        /// the read fails.
        /// </summary>
        public static Boolean readUSBAdapterConfigure()
        {
            // When the HID device does not open, the exchange window is never opened and nothing
            // is changed.
            if (Hid.SHid.open_Hid())
            {
                ConfidentialData.S_ReadKey.s_swichReport(0);
                ConfidentialData.ConfidentialData.EnableHidWirteRead();
                // A fresh record is given to the native call so a failed read leaves the stored
                // copies alone.
                ConfidentialData.ConfidentialData.ultimate_adator_info_record_t adator_record_t = new ConfidentialData.ConfidentialData.ultimate_adator_info_record_t();
                Boolean isSUCCESS = readUSBAdapter(ref adator_record_t);
                // On a failed read the window is closed here because the normal closing calls
                // below are skipped.
                if (!isSUCCESS)
                {
                    ConfidentialData.S_ReadKey.s_swichReport(1);
                    ConfidentialData.ConfidentialData.unEnableHidWirteRead();
                    return false;
                }
                // The working copy and the three snapshots each come from their own DeepCopyByXml
                // call on the same read, so all four start equal.
                ultimate_adator_info = Tools.Tools.DeepCopyByXml(adator_record_t);
                ultimate_adator_info_reset = Tools.Tools.DeepCopyByXml(adator_record_t);
                ultimate_adator_info_useGamePad = Tools.Tools.DeepCopyByXml(adator_record_t);
                ultimate_adator_info_reset_tmp = Tools.Tools.DeepCopyByXml(adator_record_t);
                Console.WriteLine("读到配置了 :  " + ultimate_adator_info.cur_record_index + " 读到的手柄是:" + ultimate_adator_info.gamepad_type);
                // Recognised types set all three controller fields to the same value; for example
                // GAMEPAD_PS4 sets current, use and last to DS4.
                byte currentGamePad = adator_record_t.gamepad_type;
                if (currentGamePad == ConfidentialData.ConfidentialData.GAMEPAD_PS4)
                {
                    current_useGamePad = USBUltmateUSEGamePad.USBUltmateUSEGamePad_DS4;
                    useGamePad = current_useGamePad;
                    last_useGamePad = current_useGamePad;
                }
                else if (currentGamePad == ConfidentialData.ConfidentialData.GAMEPAD_XBOX_WIRELESS_CONTROLLER)
                {
                    current_useGamePad = USBUltmateUSEGamePad.USBUltmateUSEGamePad_Xbox;
                    useGamePad = current_useGamePad;
                    last_useGamePad = current_useGamePad;
                }
                else if (currentGamePad == ConfidentialData.ConfidentialData.GAMEPAD_SWITCH_PRO)
                {
                    current_useGamePad = USBUltmateUSEGamePad.USBUltmateUSEGamePad_Switch;
                    useGamePad = current_useGamePad;
                    last_useGamePad = current_useGamePad;
                }
                else
                {
                    // An unknown type changes only current_useGamePad, leaving useGamePad and
                    // last_useGamePad at their earlier values.
                    current_useGamePad = USBUltmateUSEGamePad.USBUltmateUSEGamePad_NONE;
                }
                // Closes the window on the success path, mirroring the failure branch.
                ConfidentialData.S_ReadKey.s_swichReport(1);
                ConfidentialData.ConfidentialData.unEnableHidWirteRead();

                return isSUCCESS;
            }
            return false;
        }

        /// <summary>
        /// Switches the adapter's active slot and records the index in the working copy, so later
        /// per-slot lookups use the new slot.
        /// </summary>
        public static Boolean changeUSBUltimateindex(byte index)
        {
            changeUSBUltimate(index);
           
            ultimate_adator_info.cur_record_index = index;
            return false;
        }
        /// <summary>
        /// Loads one slot of the working copy into the shared data and makes it the current slot;
        /// with isRefreshUI it also redraws the configuration UI.
        /// </summary>
        public static void readUltimate_adatorWithindexUI(byte currentIndex, Boolean isRefreshUI)
        {
            readUltimate_adatorWithindex(currentIndex, ultimate_adator_info);
            // Set after the load because readUltimate_adatorWithindex does not change the index
            // itself.
            ultimate_adator_info.cur_record_index = currentIndex;
            // The stick and trigger refresh flags stay true only while AdvanceConfigureUIRefresh
            // runs and are cleared straight after.
            if (isRefreshUI)
            {
                Data.S_TRIGGER.isRefreshUI = true;
                Data.S_STICKS.isRefreshUI = true;
                Tools.AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                Data.S_TRIGGER.isRefreshUI = false;
                Data.S_STICKS.isRefreshUI = false;
            }

        }
        /// <summary>
        /// Unpacks one slot of the given record into the shared Data and Tools state: key mappings
        /// for both modes, stick and trigger ranges, rumble levels, profile name, macro list and
        /// special feature.
        /// </summary>
        public static void readUltimate_adatorWithindex(byte currentIndex, ConfidentialData.ConfidentialData.ultimate_adator_info_record_t currentUltimate)
        {
            // A record with no slot array is ignored, leaving the shared state unchanged.
            if (currentUltimate.macro_fun == null) return;
            // The slot index is not checked here; the shown callers pass 0 to 3 or
            // cur_record_index.
            ConfidentialData.ConfidentialData.user_custom_info_record_t record = currentUltimate.macro_fun[currentIndex];
            // A macro count of 0xff makes it call setEmptyConfigureNOUI and return, so none of the
            // fields below are read for that slot.
            if (record.macro_fun.total_cnt == 0xff)
            {
                Tools.AdvanceConfigure.setEmptyConfigureNOUI();
                return;
            }
            // Both the Switch and XInput key tables are stored; the Boolean passed to swtichData
            // is true only for the Switch table.
            Tools.S_KeyMappingsTools.saveSwitchModeKeyMapping(ConfidentialData.ConfidentialData.swtichData(record.map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_SWITCH].key, true));
            Tools.S_KeyMappingsTools.saveXinputModeKeyMapping(ConfidentialData.ConfidentialData.swtichData(record.map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_XInput].key, false));
            // The active mapping list follows the current ControllerMode, taking the XInput list
            // for any mode other than Switch.
            if (Data.S_KeyMappings.Instance.ControllerMode == GamePadKeyValueType.GamePadKeyValueType_SWITCH)
            {
                Data.S_KeyMappings.Instance.Keymappings = Tools.S_KeyMappingsTools.getSwitchModeS_KeyMappings();
            }
            else
            {
                Data.S_KeyMappings.Instance.Keymappings = Tools.S_KeyMappingsTools.getXinputModeS_KeyMappings();
            }
            // Range entry 0 feeds the left values and entry 1 the right values, for the sticks
            // here and for the triggers below.
            Data.S_STICKS.LeftStart_value = record.joystick.range[0].start_value;
            Data.S_STICKS.LeftEnd_value = record.joystick.range[0].end_value;
            Data.S_STICKS.RightStart_value = record.joystick.range[1].start_value;
            Data.S_STICKS.RightEnd_value = record.joystick.range[1].end_value;
            Data.S_TRIGGER.LeftStart_value = record.trigger.range[0].start_value;
            Data.S_TRIGGER.LeftEnd_value = record.trigger.range[0].end_value;
            Data.S_TRIGGER.RightStart_value = record.trigger.range[1].start_value;
            Data.S_TRIGGER.RightEnd_value = record.trigger.range[1].end_value;
            // The stored rumble factors are turned into level values by skakeLvWithFloat before
            // going to S_SHAKE.
            Data.S_SHAKE.Left_lv_value = ConfidentialData.ConfidentialData.skakeLvWithFloat(record.rumble.zoom_out[(int)SHAKE_TYPE.SHAKE_TYPE_LEFT]);
            Data.S_SHAKE.Right_lv_value = ConfidentialData.ConfidentialData.skakeLvWithFloat(record.rumble.zoom_out[(int)SHAKE_TYPE.SHAKE_TYPE_RIGHT]);
            // The name is stored through DeepCopyByXml rather than assigned straight from the
            // record.
            Data.S_AdvanceName.file_name = Tools.Tools.DeepCopyByXml(record.file_name);
            // Builds a new list and replaces DefineDatas only after every entry has been added.
            List<Data.S_DefineData> Temp = new List<Data.S_DefineData>();
            // Each block adds one macro entry, so the list holds min(total_cnt, 4) entries; with
            // total_cnt 2, record[0] and record[1] are used, and with 0 the list is empty.
            if (record.macro_fun.total_cnt >= 1)
            {
                Data.S_DefineData amcroData0 = new Data.S_DefineData();
                amcroData0.defineKey = ConfidentialData.ConfidentialData.dataWithMapKey(record.macro_fun.record[0].key_map, false);
                Temp.Add(amcroData0);
                amcroData0.defineName = Data.S_Define.hotKeyNameWith(amcroData0.defineKey);
                amcroData0.defineMapKeys = ConfidentialData.ConfidentialData.deineShowData(record.macro_fun.record[0].max_index, record.macro_fun.record[0].key_index);
            }
            if (record.macro_fun.total_cnt >= 2)
            {
                Data.S_DefineData amcroData0 = new Data.S_DefineData();
                amcroData0.defineKey = ConfidentialData.ConfidentialData.dataWithMapKey(record.macro_fun.record[1].key_map, false);
                Temp.Add(amcroData0);
                amcroData0.defineName = Data.S_Define.hotKeyNameWith(amcroData0.defineKey);
                amcroData0.defineMapKeys = ConfidentialData.ConfidentialData.deineShowData(record.macro_fun.record[1].max_index, record.macro_fun.record[1].key_index);
            }
            if (record.macro_fun.total_cnt >= 3)
            {
                Data.S_DefineData amcroData0 = new Data.S_DefineData();
                amcroData0.defineKey = ConfidentialData.ConfidentialData.dataWithMapKey(record.macro_fun.record[2].key_map, false);
                Temp.Add(amcroData0);
                amcroData0.defineName = Data.S_Define.hotKeyNameWith(amcroData0.defineKey);
                amcroData0.defineMapKeys = ConfidentialData.ConfidentialData.deineShowData(record.macro_fun.record[2].max_index, record.macro_fun.record[2].key_index);
            }
            if (record.macro_fun.total_cnt >= 4)
            {
                Data.S_DefineData amcroData0 = new Data.S_DefineData();
                amcroData0.defineKey = ConfidentialData.ConfidentialData.dataWithMapKey(record.macro_fun.record[3].key_map, false);
                Temp.Add(amcroData0);
                amcroData0.defineName = Data.S_Define.hotKeyNameWith(amcroData0.defineKey);
                amcroData0.defineMapKeys = ConfidentialData.ConfidentialData.deineShowData(record.macro_fun.record[3].max_index, record.macro_fun.record[3].key_index);
            }
            // The macro list is replaced as a whole rather than merged with earlier entries.
            Data.S_Define.DefineDatas = Temp;
            // The special feature word of the slot is applied last, after all the other shared
            // values have been set.
            ConfidentialData.ConfidentialData.HandleSpecial_feature(record.special_feature.featrue);
        }

        /// <summary>
        /// Calls the per-slot setter with the current slot of the working copy.
        /// </summary>
        public static void setLastUltimate_adator_info()
        {
            setUltimate_adatorWithindex(ultimate_adator_info.cur_record_index);
        }

        /// <summary>
        /// Loads the working copy's current slot into the shared state without a UI refresh.
        /// </summary>
        public static void readUltimate_adatorCurrentProfile()
        {
            readUltimate_adatorWithindexUI(ultimate_adator_info.cur_record_index, false);
        }
        public static void setUltimate_adatorWithindex(byte currentIndex)
        {
        }
        /// <summary>
        /// Loads a slot from the reset snapshot into the shared state, leaving the working copy and
        /// its current index unchanged.
        /// </summary>
        public static void readResetUltimate_adatorWithindex(byte currentIndex)
        {
            readUltimate_adatorWithindex(currentIndex, ultimate_adator_info_reset);
        }
        //上一次使用的
        public static void current_useGamePadIsequaluseGamePad()
        {
            // When the controller type has changed since the last read, all four slots of the
            // working copy are reset to defaults and the defaults become the reset snapshot.
            if (last_useGamePad != useGamePad)
            {
                // The slot array of the working copy is changed in place through the ref calls in
                // goBackDefaultUltimate_adator_info_Data.
                goBackDefaultUltimate_adator_info_Data(ultimate_adator_info);
                // Keeps the current reset snapshot aside so the branch below can restore it later.
                ultimate_adator_info_reset_tmp = Tools.Tools.DeepCopyByXml(ultimate_adator_info_reset);
                // The reset snapshot then matches the defaulted working copy, so the undo checks
                // report no changes right after the switch.
                ultimate_adator_info_reset = Tools.Tools.DeepCopyByXml(ultimate_adator_info);
            }
            else
            {
                // When the type is unchanged, the working copy goes back to the record as it was
                // read.
                ultimate_adator_info = Tools.Tools.DeepCopyByXml(ultimate_adator_info_useGamePad);
                //恢复折叠前的数据
                ultimate_adator_info_reset = Tools.Tools.DeepCopyByXml(ultimate_adator_info_reset_tmp);
            }
            //两种模式
            //1:上一次选择了相同的手柄，  
            //2:上一次选择了不相同的手柄             
        }
        /// <summary>
        /// 切换手柄时候使用的
        /// </summary>
        public static void goBackDefaultUltimate_adator_info_Data(ConfidentialData.ConfidentialData.ultimate_adator_info_record_t goBackUltimate_adator_info)
        {
            // Resets each of the four slots in place, so the caller's slot array holds defaults
            // afterwards.
            goBackDefaulrecord_t(ref goBackUltimate_adator_info.macro_fun[0]);
            goBackDefaulrecord_t(ref goBackUltimate_adator_info.macro_fun[1]);
            goBackDefaulrecord_t(ref goBackUltimate_adator_info.macro_fun[2]);
            goBackDefaulrecord_t(ref goBackUltimate_adator_info.macro_fun[3]);
            USBUltmate.goBackPS4Color(0, true);
            USBUltmate.goBackPS4Color(1, true);
            USBUltmate.goBackPS4Color(2, true);
            USBUltmate.goBackPS4Color(3, true);
        }
        /// <summary>
        /// 切换手柄时候使用的
        /// </summary>
        public static void goBackDefaulrecord_t(ref ConfidentialData.ConfidentialData.user_custom_info_record_t record)
        {
            // Copies AdvanceName_LengthMax entries from file_name_Empty, so both arrays must be at
            // least that long.
            for (int i = 0; i < Data.S_AdvanceName.AdvanceName_LengthMax; i++)
            {
                record.file_name[i] = Data.S_AdvanceName.file_name_Empty[i];
            }
            // Each key table has 18 entries, matching the 18-entry loops in isMacro_fun and UNDO.
            record.map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_XInput].key = new uint[] { 0x1000, 0x2000, 0x0020, 0x0010, 0x0400, 0x0800, 0x4000, 0x20000, 0x0002, 0x0004, 0x0008, 0x0001, 0x10000, 0x8000, 0x0200, 0x0100, 0x0080, 0x0040 };
            record.map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_SWITCH].key = new uint[] { 0x2000, 0x1000, 0x0010, 0x0020, 0x0400, 0x0800, 0x4000, 0x20000, 0x0002, 0x0004, 0x0008, 0x0001, 0x400000, 0x8000, 0x0200, 0x0100, 0x0080, 0x0040 };
            // Both rumble factors are set to 1.0.
            record.rumble.zoom_out[(int)ConfidentialData.ConfidentialData.SHAKE_TYPE.SHAKE_TYPE_LEFT] = 1.0f;
            record.rumble.zoom_out[(int)ConfidentialData.ConfidentialData.SHAKE_TYPE.SHAKE_TYPE_RIGHT] = 1.0f;

            // Stick ranges are reset to 0x00 to 0x80 and trigger ranges below to 0x00 to 0xff.
            record.joystick.range[0].start_value = 0x00;
            record.joystick.range[0].end_value = 0x80;
            record.joystick.range[1].start_value = 0x00;
            record.joystick.range[1].end_value = 0x80;
            record.trigger.range[0].start_value = 0x00;
            record.trigger.range[0].end_value = 0xff;
            record.trigger.range[1].start_value = 0x00;
            record.trigger.range[1].end_value = 0xff;
            record.special_feature.featrue = 0x00;
            // A macro count of 0 makes readUltimate_adatorWithindex build an empty macro list for
            // the slot.
            record.macro_fun.total_cnt = 0;
            // Clears the four macro entries in place, matching the four slots that
            // readUltimate_adatorWithindex reads.
            USBUltmate.goBackDefaulMacro(ref record.macro_fun.record[0]);
            USBUltmate.goBackDefaulMacro(ref record.macro_fun.record[1]);
            USBUltmate.goBackDefaulMacro(ref record.macro_fun.record[2]);
            USBUltmate.goBackDefaulMacro(ref record.macro_fun.record[3]);
        }
        /// <summary>
        /// 切换手柄时候使用的
        /// </summary>
        public static void goBackPS4Color(int index,Boolean iswrite)
        {
        }
        /// <summary>
        /// Clears one macro entry in place: an empty 18-entry key list and zero interval index, key
        /// map and max index.
        /// </summary>
        public static void goBackDefaulMacro(ref ConfidentialData.ConfidentialData.macro_key_record_t macro)
        {
            // A new array is given rather than clearing the old one, so its length is 18 whatever
            // it was before.
            macro.key_index = new uint[18];
            macro.interval_time_index = 0;
            macro.key_map = 0;
            macro.max_index = 0;
        }

        /// <summary>
        /// Reads the description of each of the four slots into USBUltimate_FileName.
        /// </summary>
        private static void readAllINIDesc()
        {
            readINIWithIndex(0);
            readINIWithIndex(1);
            readINIWithIndex(2);
            readINIWithIndex(3);
        }

        private static void readINIWithIndex(Byte readIndex)
        {
            // The INI file name comes from the slot's stored file_name together with the slot
            // index.
            String nameWithFile = Data.S_AdvanceName.getFile_name_StringWithFileName(ultimate_adator_info.macro_fun[readIndex].file_name, readIndex);
            // For example, a name nameWithFile of "P1" gives getGamePadTypePath() + "/P1.ini".
            string filePath_XInput = Tools.S_File.getGamePadTypePath() + @"/" + nameWithFile + @".ini";
            String _tmp = "";
            // When readDest fails, the slot keeps whatever description it held before.
            if (Tools.S_INI.readDest(ref _tmp, filePath_XInput))
            {
                USBUltimate_FileName[readIndex] = _tmp;
            }
        }

        /*******************写入分割线******************/

        public static Boolean writePS4Color(uint parme)
        {
            // Passes the value straight to the native call and returns its result.
            return writePS4Color_DLL(parme);
        }

        /**
         * 灯光界面撤销的时候使用
         * 
         * 
         * */
        public static Boolean isPS4ColorEqual()
        {
            // Compares all four colour entries with the reset snapshot and returns true only when
            // all four match.
            Boolean b = false;
            if ((ultimate_adator_info.ps4bar_color[0] == ultimate_adator_info_reset.ps4bar_color[0])
               && (ultimate_adator_info.ps4bar_color[1] == ultimate_adator_info_reset.ps4bar_color[1])
               && (ultimate_adator_info.ps4bar_color[2] == ultimate_adator_info_reset.ps4bar_color[2])
               && (ultimate_adator_info.ps4bar_color[3] == ultimate_adator_info_reset.ps4bar_color[3]))
            {
                return true;
            }
            return b;

        }

        public static Boolean isPS4ColorUNDO()
        {
            Boolean b = false;
            // Unlike isPS4ColorEqual, only the entry of the current slot is compared.
            if (ultimate_adator_info.ps4bar_color[ultimate_adator_info.cur_record_index] == ultimate_adator_info_reset.ps4bar_color[ultimate_adator_info.cur_record_index])
            {
                return true;
            }
            return b;

        }
        public static void setPS4ColorUNDO()
        {
            // Restores only the current slot's colour from the reset snapshot.
            ultimate_adator_info.ps4bar_color[ultimate_adator_info.cur_record_index] = ultimate_adator_info_reset.ps4bar_color[ultimate_adator_info.cur_record_index];
        }
        /**************ps4Color分割线******************/

        public static Boolean isUSBConfigureCompare(ConfidentialData.ConfidentialData.ultimate_adator_info_record_t u1, ConfidentialData.ConfidentialData.ultimate_adator_info_record_t u2)
        {
            Boolean b = false;
            return b;
        }

        /// <summary>
        /// Compares the current slot of the working copy with the same slot of the reset snapshot;
        /// if either slot array is missing it returns true.
        /// </summary>
        public static Boolean isM()
        {
            if (ultimate_adator_info.macro_fun == null || ultimate_adator_info_reset.macro_fun == null)
            {
                return true;
            }
            return isMacro_fun(ultimate_adator_info.macro_fun[ultimate_adator_info.cur_record_index], ultimate_adator_info_reset.macro_fun[ultimate_adator_info.cur_record_index]);
        }

        /// <summary>
        /// Returns true only when every compared field of the two slots is equal, stopping at the
        /// first difference.
        /// </summary>
        public static Boolean isMacro_fun(ConfidentialData.ConfidentialData.user_custom_info_record_t record1, ConfidentialData.ConfidentialData.user_custom_info_record_t record2)
        {
            Boolean isEqual = true;
            // Assumes both name arrays hold at least AdvanceName_LengthMax entries.
            for (int i = 0; i < Data.S_AdvanceName.AdvanceName_LengthMax; i++)
            {
                if (record1.file_name[i] != record2.file_name[i])
                {
                    return false;
                }
            }
            // Both key tables are compared over 18 entries, the size goBackDefaulrecord_t gives
            // them.
            for (int i = 0; i < 18; i++)
            {
                if (record1.map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_XInput].key[i] != record2.map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_XInput].key[i])
                {
                    return false;
                }
                if (record1.map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_SWITCH].key[i] != record2.map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_SWITCH].key[i])
                {
                    return false;
                }
            }
            if (record1.rumble.zoom_out[(int)ConfidentialData.ConfidentialData.SHAKE_TYPE.SHAKE_TYPE_LEFT] != record2.rumble.zoom_out[(int)ConfidentialData.ConfidentialData.SHAKE_TYPE.SHAKE_TYPE_LEFT])
            {
                return false;
            }
            if (record1.rumble.zoom_out[(int)ConfidentialData.ConfidentialData.SHAKE_TYPE.SHAKE_TYPE_RIGHT] != record2.rumble.zoom_out[(int)ConfidentialData.ConfidentialData.SHAKE_TYPE.SHAKE_TYPE_RIGHT])
            {
                return false;
            }
            if (record1.joystick.range[0].start_value != record2.joystick.range[0].start_value)
            {
                return false;
            }
            if (record1.joystick.range[0].end_value != record2.joystick.range[0].end_value)
            {
                return false;
            }
            if (record1.joystick.range[1].start_value != record2.joystick.range[1].start_value)
            {
                return false;
            }
            if (record1.joystick.range[1].end_value != record2.joystick.range[1].end_value)
            {
                return false;
            }
            if (record1.trigger.range[0].start_value != record2.trigger.range[0].start_value)
            {
                return false;
            }
            if (record1.trigger.range[0].end_value != record2.trigger.range[0].end_value)
            {
                return false;
            }
            if (record1.trigger.range[1].start_value != record2.trigger.range[1].start_value)
            {
                return false;
            }
            if (record1.trigger.range[1].end_value != record2.trigger.range[1].end_value)
            {
                return false;
            }
            // The macro count and array length are checked before the entries, so the loop below
            // never runs past the shorter array.
            if (record1.macro_fun.total_cnt != record2.macro_fun.total_cnt)
            {
                return false;
            }
            if (record1.macro_fun.record.Length != record2.macro_fun.record.Length)
            {
                return false;
            }
            if (record1.special_feature.featrue != record2.special_feature.featrue)
            {
                return false;
            }
            // Every macro entry in the array is compared, including entries beyond total_cnt.
            for (int i = 0; i < record1.macro_fun.record.Length; i++)
            {
                ConfidentialData.ConfidentialData.macro_key_record_t r1_macro_key_record_t = record1.macro_fun.record[i];
                ConfidentialData.ConfidentialData.macro_key_record_t r2_macro_key_record_t = record2.macro_fun.record[i];
                if (r1_macro_key_record_t.max_index != r2_macro_key_record_t.max_index)
                {
                    return false;
                }
                if (r1_macro_key_record_t.key_map != r2_macro_key_record_t.key_map)
                {
                    return false;
                }
                // Key lists of different length count as different before any element is compared.
                if (r1_macro_key_record_t.key_index.Length != r2_macro_key_record_t.key_index.Length)
                {
                    return false;
                }
                for (int j = 0; j < r1_macro_key_record_t.key_index.Length; j++)
                {
                    if (r1_macro_key_record_t.key_index[j] != r2_macro_key_record_t.key_index[j])
                    {
                        return false;
                    }
                }
            }

            return isEqual;
        }

        /// <summary>
        /// Reports whether one group of settings of the current slot still matches the reset
        /// snapshot; compareType picks the group as in the overload below.
        /// </summary>
        public static Boolean UNDO(int compareType)
        {
            // With no working slot array there is nothing to compare, so it reports a match.
            if (ultimate_adator_info.macro_fun == null)
            {
                return true;
            }
            // A missing reset slot array is filled from the working copy, so this first call
            // reports a match and later calls compare against that copy.
            if (ultimate_adator_info_reset.macro_fun == null)
            {
                ultimate_adator_info_reset.macro_fun = Tools.Tools.DeepCopyByXml(ultimate_adator_info.macro_fun);
            }
            return UNDO(ultimate_adator_info.macro_fun[ultimate_adator_info.cur_record_index], ultimate_adator_info_reset.macro_fun[ultimate_adator_info.cur_record_index],compareType);
        }
        //false : 不一致
        //true: 一致
        public static Boolean UNDO(ConfidentialData.ConfidentialData.user_custom_info_record_t record1, ConfidentialData.ConfidentialData.user_custom_info_record_t record2,int compareType)
        {
            Boolean isEqual = true;
           
            if (compareType == 1)
            {
                for (int i = 0; i < Data.S_AdvanceName.AdvanceName_LengthMax; i++)
                {
                    if (record1.file_name[i] != record2.file_name[i])
                    {
                        return false;
                    }
                }
                for (int i = 0; i < 18; i++)
                {
                    if (record1.map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_XInput].key[i] != record2.map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_XInput].key[i])
                    {
                        return false;
                    }
                    if (record1.map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_SWITCH].key[i] != record2.map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_SWITCH].key[i])
                    {
                        return false;
                    }
                }
            }
            if (compareType == 2)
            {
                if (record1.joystick.range[0].start_value != record2.joystick.range[0].start_value)
                {
                    return false;
                }
                if (record1.joystick.range[0].end_value != record2.joystick.range[0].end_value)
                {
                    return false;
                }
                if (record1.joystick.range[1].start_value != record2.joystick.range[1].start_value)
                {
                    return false;
                }
                if (record1.joystick.range[1].end_value != record2.joystick.range[1].end_value)
                {
                    return false;
                }
                // In the stick group a feature difference counts only when record1 has a bit other
                // than 0x80 set; for example 0x80 against 0 passes, while 0x81 against 0x80 does
                // not.
                if ((record1.special_feature.featrue != record2.special_feature.featrue) && ((record1.special_feature.featrue & ~0x80) > 0))
                {
                    return false;
                }
            }
            if (compareType == 3)
            {
                if (record1.trigger.range[0].start_value != record2.trigger.range[0].start_value)
                {
                    return false;
                }
                if (record1.trigger.range[0].end_value != record2.trigger.range[0].end_value)
                {
                    return false;
                }
                if (record1.trigger.range[1].start_value != record2.trigger.range[1].start_value)
                {
                    return false;
                }
                if (record1.trigger.range[1].end_value != record2.trigger.range[1].end_value)
                {
                    return false;
                }
                // In the trigger group a feature difference counts only when record1 has bit 0x80
                // set; for example 0x80 against 0 fails here while passing in group 2.
                if ((record1.special_feature.featrue != record2.special_feature.featrue) && ((record1.special_feature.featrue & 0x80) > 0))
                {
                    return false;
                }
            }
            if (compareType == 4)
            {
                if (record1.rumble.zoom_out[(int)ConfidentialData.ConfidentialData.SHAKE_TYPE.SHAKE_TYPE_LEFT] != record2.rumble.zoom_out[(int)ConfidentialData.ConfidentialData.SHAKE_TYPE.SHAKE_TYPE_LEFT])
                {
                    return false;
                }
                if (record1.rumble.zoom_out[(int)ConfidentialData.ConfidentialData.SHAKE_TYPE.SHAKE_TYPE_RIGHT] != record2.rumble.zoom_out[(int)ConfidentialData.ConfidentialData.SHAKE_TYPE.SHAKE_TYPE_RIGHT])
                {
                    return false;
                }
            }
            // The macro group compares the whole feature word with no bit mask, unlike groups 2
            // and 3.
            if (compareType == 5)
            {
                if (record1.macro_fun.total_cnt != record2.macro_fun.total_cnt)
                {
                    return false;
                }
                if (record1.macro_fun.record.Length != record2.macro_fun.record.Length)
                {
                    return false;
                }
                if (record1.special_feature.featrue != record2.special_feature.featrue)
                {
                    return false;
                }
                //1: 首先判断宏的个数  
                for (int i = 0; i < record1.macro_fun.record.Length; i++)
                {
                    // Every entry of the macro array is compared, as in isMacro_fun.
                    ConfidentialData.ConfidentialData.macro_key_record_t r1_macro_key_record_t = record1.macro_fun.record[i];
                    ConfidentialData.ConfidentialData.macro_key_record_t r2_macro_key_record_t = record2.macro_fun.record[i];
                    if (r1_macro_key_record_t.max_index != r2_macro_key_record_t.max_index)
                    {
                        return false;
                    }
                    if (r1_macro_key_record_t.key_map != r2_macro_key_record_t.key_map)
                    {
                        return false;
                    }
                    if (r1_macro_key_record_t.key_index.Length != r2_macro_key_record_t.key_index.Length)
                    {
                        return false;
                    }
                    for (int j = 0; j < r1_macro_key_record_t.key_index.Length; j++)
                    {
                        if (r1_macro_key_record_t.key_index[j] != r2_macro_key_record_t.key_index[j])
                        {
                            return false;
                        }
                    }
                }
            }

            return isEqual;
        }
        /// <summary>
        /// Copies one group of settings of the current slot from the reset snapshot into the
        /// working copy; compareType uses the same groups as UNDO.
        /// </summary>
        public static void SETUNDO(int compareType)
        {
            // Only the working slot array is checked for null; the copies below read the reset
            // snapshot's array directly.
            if (ultimate_adator_info.macro_fun == null)
            {
                return;
            }
            // The current slot is read once here, so every group acts on the same slot.
            int currentIndex = ultimate_adator_info.cur_record_index;
            // Group 1 restores both key tables but not the profile name that UNDO also compares
            // for this group.
            if (compareType == 1)
            {
                ultimate_adator_info.macro_fun[currentIndex].map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_XInput] = Tools.Tools.DeepCopyByXml(ultimate_adator_info_reset.macro_fun[currentIndex].map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_XInput]);
                ultimate_adator_info.macro_fun[currentIndex].map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_SWITCH] = Tools.Tools.DeepCopyByXml(ultimate_adator_info_reset.macro_fun[currentIndex].map_key.mode[(int)GamePadKeyValueType.GamePadKeyValueType_SWITCH]);
            }
            if (compareType == 2)
            {
                ultimate_adator_info.macro_fun[currentIndex].joystick.range[0].start_value = Tools.Tools.DeepCopyByXml(ultimate_adator_info_reset.macro_fun[currentIndex].joystick.range[0].start_value);
                ultimate_adator_info.macro_fun[currentIndex].joystick.range[0].end_value = Tools.Tools.DeepCopyByXml(ultimate_adator_info_reset.macro_fun[currentIndex].joystick.range[0].end_value);
                ultimate_adator_info.macro_fun[currentIndex].joystick.range[1].start_value = Tools.Tools.DeepCopyByXml(ultimate_adator_info_reset.macro_fun[currentIndex].joystick.range[1].start_value);
                ultimate_adator_info.macro_fun[currentIndex].joystick.range[1].end_value = Tools.Tools.DeepCopyByXml(ultimate_adator_info_reset.macro_fun[currentIndex].joystick.range[1].end_value);
                // Groups 2 and 3 set the feature word to 0 rather than copying it from the reset
                // snapshot.
                uint sf = 0;
                
                ultimate_adator_info.macro_fun[currentIndex].special_feature.featrue = Tools.Tools.DeepCopyByXml(sf);
            }
            if (compareType == 3)
            {
                ultimate_adator_info.macro_fun[currentIndex].trigger.range[0].start_value = Tools.Tools.DeepCopyByXml(ultimate_adator_info_reset.macro_fun[currentIndex].trigger.range[0].start_value);
                ultimate_adator_info.macro_fun[currentIndex].trigger.range[0].end_value = Tools.Tools.DeepCopyByXml(ultimate_adator_info_reset.macro_fun[currentIndex].trigger.range[0].end_value);
                ultimate_adator_info.macro_fun[currentIndex].trigger.range[1].start_value = Tools.Tools.DeepCopyByXml(ultimate_adator_info_reset.macro_fun[currentIndex].trigger.range[1].start_value);
                ultimate_adator_info.macro_fun[currentIndex].trigger.range[1].end_value = Tools.Tools.DeepCopyByXml(ultimate_adator_info_reset.macro_fun[currentIndex].trigger.range[1].end_value);
                uint sf = 0;
                ultimate_adator_info.macro_fun[currentIndex].special_feature.featrue = Tools.Tools.DeepCopyByXml(sf);
            }
            if (compareType == 4)
            {
                ultimate_adator_info.macro_fun[currentIndex].rumble.zoom_out[(int)ConfidentialData.ConfidentialData.SHAKE_TYPE.SHAKE_TYPE_LEFT] = Tools.Tools.DeepCopyByXml(ultimate_adator_info_reset.macro_fun[currentIndex].rumble.zoom_out[(int)ConfidentialData.ConfidentialData.SHAKE_TYPE.SHAKE_TYPE_LEFT]);
                ultimate_adator_info.macro_fun[currentIndex].rumble.zoom_out[(int)ConfidentialData.ConfidentialData.SHAKE_TYPE.SHAKE_TYPE_RIGHT] = Tools.Tools.DeepCopyByXml(ultimate_adator_info_reset.macro_fun[currentIndex].rumble.zoom_out[(int)ConfidentialData.ConfidentialData.SHAKE_TYPE.SHAKE_TYPE_RIGHT]);
            }
            // Group 5 replaces the whole macro block of the slot, count and entries together.
            if (compareType == 5)
            {
                ultimate_adator_info.macro_fun[currentIndex].macro_fun = Tools.Tools.DeepCopyByXml(ultimate_adator_info_reset.macro_fun[currentIndex].macro_fun);
            }
        }
        /// <summary>
        /// Values 1 to 3 each stand for a controller type that readUSBAdapterConfigure maps from
        /// gamepad_type, and NONE marks a type it does not recognise.
        /// </summary>
        public  enum USBUltmateUSEGamePad
        {
            USBUltmateUSEGamePad_NONE = 0,
            USBUltmateUSEGamePad_DS4 = 1,
            USBUltmateUSEGamePad_Switch = 2,
            USBUltmateUSEGamePad_Xbox = 3,
        }

    }
}
