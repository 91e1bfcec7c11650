/*
 * Bridges the app's editing state and a USB adapter that holds four configuration slots, using
 * native calls to read and write the whole record, switch the active slot and set a light-bar
 * color. readUSBAdapterConfigure loads the adapter record into four shared static stores: a
 * working copy the editor changes, an undo baseline, a snapshot of what the device reported, and a
 * spare baseline kept while the gamepad type is switched. readUltimate_adatorWithindex unpacks one
 * slot of a store into the editor's shared globals: key mappings, stick and trigger ranges,
 * rumble, name and macros. The isM, UNDO and SETUNDO methods compare or restore groups of the
 * current slot against the baseline. writeUSBAdapterConfigure sends the working copy, saves each
 * slot locally, reads the adapter back and reports progress through the caller's delegate, with
 * each native read or write wrapped by s_swichReport(0)/EnableHidWirteRead and their reverses.
 */
using Advance.Advances;
using Advance.ConfidentialData;
using Advance.Data;
using Advance.Hid;
using Advance.Tools;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static Advance.ConfidentialData.ConfidentialData;
using static Advance.Data.S_AdvanceName;
using static Advance.Data.S_Const;
using static Advance.Data.S_Define;
using static Advance.FunctionView.S_SettingBarView;
using static Advance.Hid.SHid;
using static Advance.Tools.AdvanceConfigure;
using static Advance.Tools.AdvanceConfigureUI;
using static Advance.Tools.S_INI;
using static Advance.Tools.S_KeyMappingsTools;
using static Advance.Tools.Tools;
using macro_key_record_t = Advance.ConfidentialData.ConfidentialData.macro_key_record_t;
namespace Advance.GamePad
{
    public static class USBUltmate
    {
        /// <summary>
        /// Sends a whole adapter record to the device; its bool result decides which path
        /// writeUSBAdapterConfigure takes afterwards.
        /// </summary>
        [DllImport("dravaTixAdvance.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "writeUSBAdapter")]
        private static extern bool writeUSBAdapter(ConfidentialData.ConfidentialData.ultimate_adator_info_record_t adator);

        /// <summary>
        /// Filled by the native side through ref; readUSBAdapterConfigure passes the result on to
        /// the shared stores only when this returns true.
        /// </summary>
        [DllImport("dravaTixAdvance.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "readUSBAdapter")]
        private static extern bool readUSBAdapter(ref ConfidentialData.ConfidentialData.ultimate_adator_info_record_t adator);

        /// <summary>
        /// Asks the adapter to make another slot active; called from changeUSBUltimateindex in this
        /// class.
        /// </summary>
        [DllImport("dravaTixAdvance.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "changeUSBUltimate")]
        private static extern bool changeUSBUltimate(byte index);

        /// <summary>
        /// Takes a single packed uint, exposed publicly through writePS4Color.
        /// </summary>
        [DllImport("dravaTixAdvance.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "writePS4Color")]
        private static extern bool writePS4Color_DLL(uint parme);//write ps4 color

        /// <summary>
        /// Gamepad kinds the adapter can be set for; each value other than NONE pairs with one
        /// GAMEPAD_* byte in both the write and read paths, and NONE marks a device byte that
        /// matches none of them.
        /// </summary>
        public enum USBUltmateUSEGamePad
        {
            USBUltmateUSEGamePad_NONE = 0x00,
            USBUltmateUSEGamePad_DS4 = 0x01,
            USBUltmateUSEGamePad_Switch = 0x02,
            USBUltmateUSEGamePad_Xbox = 0x03,
            USBUltmateUSEGamePad_XboxSeries = 0x04,
        }

        /// <summary>
        /// Type that writeUSBAdapterConfigure puts into the record; while it is NONE the record's
        /// gamepad_type is sent unchanged.
        /// </summary>
        public static USBUltmateUSEGamePad current_useGamePad = USBUltmateUSEGamePad.USBUltmateUSEGamePad_Xbox;
        /// <summary>
        /// useGamePad and last_useGamePad are both set to the type read from the device and
        /// compared in current_useGamePadIsequaluseGamePad; an unrecognized device type leaves them
        /// as they were.
        /// </summary>
        public static USBUltmateUSEGamePad useGamePad = USBUltmateUSEGamePad.USBUltmateUSEGamePad_Xbox;
        public static USBUltmateUSEGamePad last_useGamePad = USBUltmateUSEGamePad.USBUltmateUSEGamePad_Xbox;





        /// <summary>
        /// Working copy: the editor changes it, writeUSBAdapter sends it, and its cur_record_index
        /// selects the slot for every per-slot check below.
        /// </summary>
        public static ultimate_adator_info_record_t ultimate_adator_info = new ultimate_adator_info_record_t();
        /// <summary>
        /// Baseline that isM, UNDO, SETUNDO and the PS4 color checks compare against; replaced
        /// after each successful read and when the gamepad type changes.
        /// </summary>
        public static ultimate_adator_info_record_t ultimate_adator_info_reset = new ultimate_adator_info_record_t();
        /// <summary>
        /// Snapshot from the last successful read, used to rebuild the working copy when the chosen
        /// type matches the device again.
        /// </summary>
        public static ultimate_adator_info_record_t ultimate_adator_info_useGamePad = new ultimate_adator_info_record_t();
        /// <summary>
        /// Keeps the device baseline aside while ultimate_adator_info_reset holds defaults for a
        /// different gamepad type.
        /// </summary>
        public static ultimate_adator_info_record_t ultimate_adator_info_reset_tmp = new ultimate_adator_info_record_t();

        public static bool isConfigure = true;

        /// <summary>
        /// One description per slot 0 to 3, filled by readINIWithIndex and passed to saveUSBConfig;
        /// a slot whose ini read fails keeps its earlier entry.
        /// </summary>
        public static string[] USBUltimate_FileName = new string[4];

        /// <summary>
        /// On a successful write, stores all four slots locally, signals Success, waits, reads the
        /// adapter back and on a good read signals Refresh; a failed write signals Error and stops
        /// there.
        /// </summary>
        public static void writeUSBAdapterConfigure(S_SettingSendDataDelegate deletgate)
        {
            // Report switching and HID access are set up before the native write and undone after
            // it, whether the write succeeded or not.
            S_ReadKey.s_swichReport(0);
            ConfidentialData.ConfidentialData.EnableHidWirteRead();

            // Maps the chosen type onto the record's byte; the four conditions exclude each other,
            // so at most one assignment runs.
            if (USBUltmate.current_useGamePad == USBUltmateUSEGamePad.USBUltmateUSEGamePad_DS4)
            {
                USBUltmate.ultimate_adator_info.gamepad_type = ConfidentialData.ConfidentialData.GAMEPAD_PS4;
            }

            if (USBUltmate.current_useGamePad == USBUltmateUSEGamePad.USBUltmateUSEGamePad_Switch)
            {
                USBUltmate.ultimate_adator_info.gamepad_type = ConfidentialData.ConfidentialData.GAMEPAD_SWITCH_PRO;
            }

            if (USBUltmate.current_useGamePad == USBUltmateUSEGamePad.USBUltmateUSEGamePad_Xbox)
            {
                USBUltmate.ultimate_adator_info.gamepad_type = ConfidentialData.ConfidentialData.GAMEPAD_XBOX_WIRELESS_CONTROLLER;
            }

            if (USBUltmate.current_useGamePad == USBUltmateUSEGamePad.USBUltmateUSEGamePad_XboxSeries)
            {
                USBUltmate.ultimate_adator_info.gamepad_type = ConfidentialData.ConfidentialData.GAMEPAD_XBOX_series_CONTROLLER;
            }

            Console.WriteLine(" write 的时候手柄: " + USBUltmate.ultimate_adator_info.gamepad_type);


            bool istrue = writeUSBAdapter(USBUltmate.ultimate_adator_info);

            if (istrue)
            {
                // Descriptions are loaded first so each saveUSBConfig call below receives the text
                // for its own slot.
                readAllINIDesc();

            
                // Every readUltimate_adatorWithindexUI call overwrites cur_record_index, so the
                // slot the user was on is kept here and reloaded last.
                byte writeBackIndex = USBUltmate.ultimate_adator_info.cur_record_index;
                // Each pair unpacks slot N into the editor globals without a UI refresh, then
                // saves it under the name built from that slot's file_name and index N together
                // with its description.
                readUltimate_adatorWithindexUI(0, false);
                saveUSBConfig(S_AdvanceName.getFile_name_StringWithFileName(ultimate_adator_info.macro_fun[0].file_name, 0), USBUltmate.USBUltimate_FileName[0]);
                readUltimate_adatorWithindexUI(1, false);
                saveUSBConfig(S_AdvanceName.getFile_name_StringWithFileName(ultimate_adator_info.macro_fun[1].file_name, 1), USBUltmate.USBUltimate_FileName[1]);
                readUltimate_adatorWithindexUI(2, false);
                saveUSBConfig(S_AdvanceName.getFile_name_StringWithFileName(ultimate_adator_info.macro_fun[2].file_name, 2), USBUltmate.USBUltimate_FileName[2]);
                readUltimate_adatorWithindexUI(3, false);
                saveUSBConfig(S_AdvanceName.getFile_name_StringWithFileName(ultimate_adator_info.macro_fun[3].file_name, 3), USBUltmate.USBUltimate_FileName[3]);
                readUltimate_adatorWithindexUI(writeBackIndex, false);
            }

            S_ReadKey.s_swichReport(1);
            ConfidentialData.ConfidentialData.unEnableHidWirteRead();

            if (istrue)
            {
                deletgate(AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Success);
            }
            else
            {
                deletgate(AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Error);
                // Returning here skips the read-back, so a failed write never produces a Refresh.
                return;
            }

            // Waits 100 ms between the write and the read-back.
            System.Threading.Thread.Sleep(100);

            // readUSBAdapterConfigure does its own report and HID bracketing, and on success
            // replaces all four stores with what the device now holds.
            bool isReadOk = readUSBAdapterConfigure();

            if (isReadOk)
            {
                // Only a successful read-back reloads the current slot, saves the app
                // configuration and sends Refresh; a failed one leaves the caller with just the
                // earlier Success.
                readUltimate_adatorCurrentProfile();
                saveAdvanceConfigure();
                deletgate(AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Refresh);
            }
        }

        /// <summary>
        /// Returns false without changing any store when HID cannot be opened or the native read
        /// fails; otherwise refreshes all four stores and the gamepad-type fields from the device.
        /// </summary>
        public static bool readUSBAdapterConfigure()
        {
            if (!SHid.open_Hid())
            {
                return false;
            }

            S_ReadKey.s_swichReport(0);
            ConfidentialData.ConfidentialData.EnableHidWirteRead();

            ultimate_adator_info_record_t u = new ultimate_adator_info_record_t();

            bool isTrue = readUSBAdapter(ref u);

            // This early exit has to undo the bracketing itself because it returns before the
            // cleanup at the end.
            if (!isTrue)
            {
                S_ReadKey.s_swichReport(1);
                unEnableHidWirteRead();
                return false;
            }

            // Each store receives a separate DeepCopyByXml result of u rather than u itself.
            ultimate_adator_info = DeepCopyByXml(u);
            ultimate_adator_info_reset = DeepCopyByXml(u);
            ultimate_adator_info_useGamePad = DeepCopyByXml(u);
            ultimate_adator_info_reset_tmp = DeepCopyByXml(u);


            Console.WriteLine("读到配置了 :  " + ultimate_adator_info.cur_record_index + " 读到的手柄是:" + ultimate_adator_info.gamepad_type);

            // Turns the device byte back into the enum; a recognized type also sets useGamePad and
            // last_useGamePad, so both match after such a read.
            byte gamepadType = u.gamepad_type;
            if (gamepadType == GAMEPAD_PS4)
            {
                current_useGamePad = USBUltmateUSEGamePad.USBUltmateUSEGamePad_DS4;
                useGamePad = current_useGamePad; last_useGamePad = current_useGamePad;
            }
            else if (gamepadType == GAMEPAD_XBOX_WIRELESS_CONTROLLER)
            {
                current_useGamePad = USBUltmateUSEGamePad.USBUltmateUSEGamePad_Xbox;
                useGamePad = current_useGamePad; last_useGamePad = current_useGamePad;
            }
            else if (gamepadType == GAMEPAD_SWITCH_PRO)
            {
                current_useGamePad = USBUltmateUSEGamePad.USBUltmateUSEGamePad_Switch;
                useGamePad = current_useGamePad; last_useGamePad = current_useGamePad;
            }
            else if (gamepadType == GAMEPAD_XBOX_series_CONTROLLER)
            {
                current_useGamePad = USBUltmateUSEGamePad.USBUltmateUSEGamePad_XboxSeries;
                useGamePad = current_useGamePad; last_useGamePad = current_useGamePad;
            }
            else
            {
                // An unknown byte sets only current_useGamePad to NONE, so a later write sends the
                // record's gamepad_type as it was read.
                current_useGamePad = USBUltmateUSEGamePad.USBUltmateUSEGamePad_NONE;
            }


            S_ReadKey.s_swichReport(1);
            unEnableHidWirteRead();


            return isTrue;

        }




        /// <summary>
        /// Tells the adapter to switch slot, then records the index in the working copy without
        /// looking at the native result.
        /// </summary>
        public static bool changeUSBUltimateindex(byte index)
        {
            changeUSBUltimate(index);
            ultimate_adator_info.cur_record_index = index;





            return false;
        }

        /// <summary>
        /// Unpacks one slot of the working copy into the editor globals and marks it current; with
        /// isRefreshUI the stick and trigger flags are raised only for the duration of
        /// AdvanceConfigureUIRefresh.
        /// </summary>
        public static void readUltimate_adatorWithindexUI(byte currentIndex, bool isRefreshUI = false)
        {

            readUltimate_adatorWithindex(currentIndex, ultimate_adator_info);
            // Runs even when readUltimate_adatorWithindex returned early on a null macro_fun.
            ultimate_adator_info.cur_record_index = currentIndex;



            if (isRefreshUI)
            {
                S_TRIGGER.isRefreshUI = true;
                S_STICKS.isRefreshUI = true;
                AdvanceConfigureUIRefresh();
                S_TRIGGER.isRefreshUI = false;
                S_STICKS.isRefreshUI = false;
            }
        }

        /// <summary>
        /// Fills the editor's shared state from slot currentIndex of the given record. A null
        /// macro_fun leaves everything untouched, and total_cnt 0xFF marks an empty slot handled by
        /// setEmptyConfigureNOUI. currentIndex is used directly as an array index, so it must lie
        /// within macro_fun.
        /// </summary>
        public static void readUltimate_adatorWithindex(byte currentIndex, ultimate_adator_info_record_t currentUltimate)
        {
            if (currentUltimate.macro_fun == null)
            {
                return;
            }
            user_custom_info_record_t record = currentUltimate.macro_fun[currentIndex];

            if (record.macro_fun.total_cnt == 0xFF)
            {
                setEmptyConfigureNOUI();
            }
            else
            {
                // Both key tables are kept, mode[1] converted as Switch and mode[0] as XInput;
                // then the one matching the current ControllerMode becomes the active mapping.
                saveSwitchModeKeyMapping(swtichData(record.map_key.mode[1].key, true));
                saveXinputModeKeyMapping(swtichData(record.map_key.mode[0].key, false));
                if (S_KeyMappings.Instance.ControllerMode == E_ControllerMode.Switch)
                {
                    S_KeyMappings.Instance.Keymappings = getSwitchModeS_KeyMappings();
                }
                else
                {
                    S_KeyMappings.Instance.Keymappings = getXinputModeS_KeyMappings();
                }

                // Range index 0 is the left side and 1 the right side, for both sticks and
                // triggers.
                S_STICKS.LeftStart_value = record.joystick.range[0].start_value;
                S_STICKS.LeftEnd_value = record.joystick.range[0].end_value;
                S_STICKS.RightStart_value = record.joystick.range[1].start_value;
                S_STICKS.RightEnd_value = record.joystick.range[1].end_value;
                S_TRIGGER.LeftStart_value = record.trigger.range[0].start_value;
                S_TRIGGER.LeftEnd_value = record.trigger.range[0].end_value;
                S_TRIGGER.RightStart_value = record.trigger.range[1].start_value;
                S_TRIGGER.RightEnd_value = record.trigger.range[1].end_value;

                // Each side's rumble scale factor is turned into a level by skakeLvWithFloat.
                S_SHAKE.Left_lv_value = skakeLvWithFloat(record.rumble.zoom_out[0]);
                S_SHAKE.Right_lv_value = skakeLvWithFloat(record.rumble.zoom_out[1]);


                S_AdvanceName.file_name = DeepCopyByXml(record.file_name);

                // Builds up to four macro entries from the front of record[]: total_cnt 2 gives
                // entries from record[0] and record[1], and any count above 4 other than 0xFF
                // still gives four.
                List<S_DefineData> l = new List<S_DefineData>();

                if (record.macro_fun.total_cnt >= 1)
                {
                    S_DefineData sD = new S_DefineData();
                    sD.defineKey = dataWithMapKey(record.macro_fun.record[0].key_map);
                    l.Add(sD);
                    sD.defineName = hotKeyNameWith(sD.defineKey);
                    sD.defineMapKeys = deineShowData(record.macro_fun.record[0].max_index, record.macro_fun.record[0].key_index);
                }
                if (record.macro_fun.total_cnt >= 2)
                {
                    S_DefineData sD = new S_DefineData();
                    sD.defineKey = dataWithMapKey(record.macro_fun.record[1].key_map);
                    l.Add(sD);
                    sD.defineName = hotKeyNameWith(sD.defineKey);
                    sD.defineMapKeys = deineShowData(record.macro_fun.record[1].max_index, record.macro_fun.record[1].key_index);

                }
                if (record.macro_fun.total_cnt >= 3)
                {
                    S_DefineData sD = new S_DefineData();
                    sD.defineKey = dataWithMapKey(record.macro_fun.record[2].key_map);
                    l.Add(sD);
                    sD.defineName = hotKeyNameWith(sD.defineKey);
                    sD.defineMapKeys = deineShowData(record.macro_fun.record[2].max_index, record.macro_fun.record[2].key_index);

                }
                if (record.macro_fun.total_cnt >= 4)
                {
                    S_DefineData sD = new S_DefineData();
                    sD.defineKey = dataWithMapKey(record.macro_fun.record[3].key_map);
                    l.Add(sD);
                    sD.defineName = hotKeyNameWith(sD.defineKey);
                    sD.defineMapKeys = deineShowData(record.macro_fun.record[3].max_index, record.macro_fun.record[3].key_index);

                }
                // DefineDatas is replaced outright, so a slot with total_cnt 0 leaves an empty
                // macro list.
                S_Define.DefineDatas = l;
                HandleSpecial_feature(record.special_feature.featrue);
            }
        }

        public static void setLastUltimate_adator_info()
        {
            setUltimate_adatorWithindex(ultimate_adator_info.cur_record_index);
        }

        /// <summary>
        /// Reloads the slot named by cur_record_index without a UI refresh, since isRefreshUI
        /// defaults to false.
        /// </summary>
        public static void readUltimate_adatorCurrentProfile()
        {
            readUltimate_adatorWithindexUI(ultimate_adator_info.cur_record_index);
        }





        public static void setUltimate_adatorWithindex(byte currentIndex)
        {
        }


        /// <summary>
        /// Unpacks a slot from the undo baseline instead of the working copy and leaves
        /// cur_record_index unchanged.
        /// </summary>
        public static void readResetUltimate_adatorWithindex(byte currentIndex)
        {

            readUltimate_adatorWithindex(currentIndex, ultimate_adator_info_reset);



        }




        /// <summary>
        /// If the chosen type differs from the device type, all four working slots are reset to
        /// defaults, the device baseline is kept in ultimate_adator_info_reset_tmp, and the
        /// defaults become the undo baseline. If the types match, the working copy is rebuilt from
        /// the device snapshot and the baseline from the kept copy.
        /// </summary>
        public static void current_useGamePadIsequaluseGamePad()
        {
            if (last_useGamePad != useGamePad)
            {
                goBackDefaultUltimate_adator_info_Data(ultimate_adator_info);
                ultimate_adator_info_reset_tmp = DeepCopyByXml(ultimate_adator_info_useGamePad);
                ultimate_adator_info_reset = DeepCopyByXml(ultimate_adator_info);
            }
            else
            {
                ultimate_adator_info = DeepCopyByXml(ultimate_adator_info_useGamePad);
                ultimate_adator_info_reset = DeepCopyByXml(ultimate_adator_info_reset_tmp);
            }
        }


        /// <summary>
        /// Resets all four slots of the macro_fun array held by the argument, in place through ref.
        /// </summary>
        public static void goBackDefaultUltimate_adator_info_Data(ultimate_adator_info_record_t goBackUltimate_adator_info)
        {
            goBackDefaulrecord_t(ref goBackUltimate_adator_info.macro_fun[0]);
            goBackDefaulrecord_t(ref goBackUltimate_adator_info.macro_fun[1]);
            goBackDefaulrecord_t(ref goBackUltimate_adator_info.macro_fun[2]);
            goBackDefaulrecord_t(ref goBackUltimate_adator_info.macro_fun[3]);

            goBackPS4Color(0, true);
            goBackPS4Color(1, true);
            goBackPS4Color(2, true);
            goBackPS4Color(3, true);
        }

        /// <summary>
        /// Writes defaults into one slot: empty name, two fixed 18-entry key tables for mode[0] and
        /// mode[1], rumble scale 1.0, stick ranges 0x00 to 0x80, trigger ranges 0x00 to 0xff, no
        /// special feature, and four cleared macros.
        /// </summary>
        public static void goBackDefaulrecord_t(ref user_custom_info_record_t record)
        {
            for (int i = 0; i < AdvanceName_LengthMax; i++)
            {
                record.file_name[i] = S_AdvanceName.file_name_Empty[i];
            }
            // New arrays are assigned here, so other references to the previous key arrays keep
            // their old contents.
            record.map_key.mode[0].key = new uint[] { 0x00001000, 0x00002000, 0x00000020, 0x00000010, 0x00000400, 0x00000800, 0x00004000, 0x00020000, 0x00000002, 0x00000004, 0x00000008, 0x00000001, 0x00010000, 0x00008000, 0x00000200, 0x00000100, 0x00000080, 0x00000040 };
            record.map_key.mode[1].key = new uint[] { 0x00002000, 0x00001000, 0x00000010, 0x00000020, 0x00000400, 0x00000800, 0x00004000, 0x00020000, 0x00000002, 0x00000004, 0x00000008, 0x00000001, 0x00400000, 0x00008000, 0x00000200, 0x00000100, 0x00000080, 0x00000040 };


            record.rumble.zoom_out[0] = 1.0f;
            record.rumble.zoom_out[1] = 1.0f;


            record.joystick.range[0].start_value = 0x00;
            record.joystick.range[0].end_value = 0x80;
            record.joystick.range[1].start_value = 0x00;
            record.joystick.range[1].end_value = 0x80;

            record.trigger.range[0].start_value = 0x00;
            record.trigger.range[0].end_value = 0xff;
            record.trigger.range[1].start_value = 0x00;
            record.trigger.range[1].end_value = 0xff;
            record.special_feature.featrue = 0x00;


            // total_cnt becomes 0, not 0xFF, so readUltimate_adatorWithindex treats a reset slot
            // as configured with zero macros rather than as empty.
            record.macro_fun.total_cnt = 0;

            goBackDefaulMacro(ref record.macro_fun.record[0]);
            goBackDefaulMacro(ref record.macro_fun.record[1]);
            goBackDefaulMacro(ref record.macro_fun.record[2]);
            goBackDefaulMacro(ref record.macro_fun.record[3]);
        }

        public static void goBackPS4Color(int index, bool iswrite)
        {
        }

        /// <summary>
        /// Clears one macro: key_index becomes a new 18-entry array of zeros, and
        /// interval_time_index, key_map and max_index are set to zero.
        /// </summary>
        public static void goBackDefaulMacro(ref macro_key_record_t macro)
        {
            macro.key_index = new uint[18];
            macro.interval_time_index = 0x00;
            macro.key_map = 0x00;
            macro.max_index = 0x00;
        }


        /// <summary>
        /// Loads the description of each of the four slots into USBUltimate_FileName.
        /// </summary>
        private static void readAllINIDesc()
        {
            readINIWithIndex(0);
            readINIWithIndex(1);
            readINIWithIndex(2);
            readINIWithIndex(3);
        }

        /// <summary>
        /// Reads &lt;name&gt;.ini from the gamepad-type folder, where the name is built from the
        /// slot's file_name and index in the same way as the names passed to saveUSBConfig.
        /// </summary>
        private static void readINIWithIndex(byte readIndex)
        {
            string name = S_AdvanceName.getFile_name_StringWithFileName(ultimate_adator_info.macro_fun[readIndex].file_name, readIndex);
            string path = S_File.getGamePadTypePath() + "/" + name + ".ini";
            string dest = "";
            if (S_INI.readDest(ref dest, path))
            {
                USBUltimate_FileName[readIndex] = dest;
            }
        }


        /// <summary>
        /// Passes parme through unchanged and returns the native result.
        /// </summary>
        public static bool writePS4Color(uint parme)
        {
            return writePS4Color_DLL(parme);
        }


        ///// <summary>
        ///// 判断PS4灯条是否相等
        ///// </summary>
        public static bool isPS4ColorEqual()
        {
            // Returns true only when all four slots' light-bar colors equal the baseline; any
            // single difference gives false.
            bool istrue = false;
            if (
               ultimate_adator_info.ps4bar_color[0] == ultimate_adator_info_reset.ps4bar_color[0] &&
                ultimate_adator_info.ps4bar_color[1] == ultimate_adator_info_reset.ps4bar_color[1] &&
                 ultimate_adator_info.ps4bar_color[2] == ultimate_adator_info_reset.ps4bar_color[2] &&
                  ultimate_adator_info.ps4bar_color[3] == ultimate_adator_info_reset.ps4bar_color[3]
                )
            {
                return true;
            }

            return istrue;
        }

        public static bool isPS4ColorUNDO()
        {
            // Compares only the current slot's color with the baseline.
            bool istrue = false;
            if (ultimate_adator_info.ps4bar_color[ultimate_adator_info.cur_record_index] ==
                ultimate_adator_info_reset.ps4bar_color[ultimate_adator_info.cur_record_index]
                )
            {
                return true;
            }
            return istrue;
        }

        /// <summary>
        /// Copies the current slot's baseline color back into the working copy, the counterpart of
        /// isPS4ColorUNDO.
        /// </summary>
        public static void setPS4ColorUNDO()
        {
            ultimate_adator_info.ps4bar_color[ultimate_adator_info.cur_record_index] = ultimate_adator_info_reset.ps4bar_color[ultimate_adator_info.cur_record_index];
        }


        public static bool isUSBConfigureCompare(ultimate_adator_info_record_t u1, ultimate_adator_info_record_t u2)
        {
            bool isTrue = false;

            return isTrue;
        }







        /// <summary>
        /// Whole-slot check of the current slot against the baseline; a null macro_fun in either
        /// store counts as unchanged.
        /// </summary>
        public static bool isM()
        {
            if (ultimate_adator_info.macro_fun == null)
            {
                return true;
            }

            if (ultimate_adator_info_reset.macro_fun == null)
            {
                return true;
            }
            return isMacro_fun(ultimate_adator_info.macro_fun[ultimate_adator_info.cur_record_index],
                                       ultimate_adator_info_reset.macro_fun[ultimate_adator_info.cur_record_index]);
        }




        /// <summary>
        /// Returns false at the first difference, checking in order: name, both key tables, rumble,
        /// stick and trigger ranges, macro count, macro array length, special feature, then each
        /// macro's max_index, key_map and key_index. Both key tables must hold at least 18 entries.
        /// </summary>
        public static bool isMacro_fun(user_custom_info_record_t record1, user_custom_info_record_t record2)
        {
            bool istrue = true;

            for (int c = 0; c < AdvanceName_LengthMax; c++)
            {
                if (record1.file_name[c] != record2.file_name[c])
                {
                    return false;
                }
            }

            for (int i = 0; i < 18; i++)
            {
                if (record1.map_key.mode[0].key[i] != record2.map_key.mode[0].key[i])
                {
                    return false;
                }

                if (record1.map_key.mode[1].key[i] != record2.map_key.mode[1].key[i])
                {
                    return false;
                }
            }



            if (record1.rumble.zoom_out[0] != record2.rumble.zoom_out[0])
            {
                return false;
            }

            if (record1.rumble.zoom_out[1] != record2.rumble.zoom_out[1])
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

            for (int i = 0; i < record1.macro_fun.record.Length; i++)
            {
                macro_key_record_t record1_key = record1.macro_fun.record[i];
                macro_key_record_t record2_key = record2.macro_fun.record[i];
                if (record1_key.max_index != record2_key.max_index)
                {
                    return false;
                }

                if (record1_key.key_map != record2_key.key_map)
                {
                    return false;
                }


                // Lengths are compared first so the loop never indexes past the shorter key_index.
                if (record1_key.key_index.Length != record2_key.key_index.Length)
                {
                    return false;
                }

                for (int j = 0; j < record1_key.key_index.Length; j++)
                {
                    if (record1_key.key_index[j] != record2_key.key_index[j])
                    {
                        return false;
                    }
                }

            }

            return istrue;
        }

        /// <summary>
        /// Per-group check for the current slot; a null working macro_fun reports no change, and a
        /// null baseline macro_fun is first filled from the working copy.
        /// </summary>
        public static bool UNDO(int compareType)
        {
            if (ultimate_adator_info.macro_fun == null)
            {
                return true;
            }

            if (ultimate_adator_info_reset.macro_fun == null)
            {
                ultimate_adator_info_reset.macro_fun = DeepCopyByXml(ultimate_adator_info.macro_fun);
            }
            return UNDO(ultimate_adator_info.macro_fun[ultimate_adator_info.cur_record_index],
                                       ultimate_adator_info_reset.macro_fun[ultimate_adator_info.cur_record_index], compareType);
        }



        /// <summary>
        /// compareType picks the group to compare: 1 for name and key tables, 2 for stick ranges, 3
        /// for trigger ranges, 4 for rumble, 5 for macros with the special feature; any other value
        /// compares nothing and returns true.
        /// </summary>
        public static bool UNDO(user_custom_info_record_t record1, user_custom_info_record_t record2, int compareType)
        {
            bool istrue = true;

            if (compareType == 1)
            {
                for (int c = 0; c < AdvanceName_LengthMax; c++)
                {
                    if (record1.file_name[c] != record2.file_name[c])
                    {
                        return false;
                    }
                }

                for (int i = 0; i < 18; i++)
                {
                    if (record1.map_key.mode[0].key[i] != record2.map_key.mode[0].key[i])
                    {
                        return false;
                    }

                    if (record1.map_key.mode[1].key[i] != record2.map_key.mode[1].key[i])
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

                // The feature word is split between the stick and trigger groups: bit 0x0080
                // counts for type 3 and all other bits for type 2, and only record1's bits are
                // tested. Example: working 0x0080 against baseline 0 is a change for type 3 but
                // not for type 2.
                if (record1.special_feature.featrue != record2.special_feature.featrue)
                {
                    if ((record1.special_feature.featrue & ~0x0080) > 0)
                    {
                        return false;
                    }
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
                if (record1.special_feature.featrue != record2.special_feature.featrue)
                {
                    if ((record1.special_feature.featrue & 0x0080) > 0)
                    {
                        return false;
                    }
                }
            }
            if (compareType == 4)
            {
                if (record1.rumble.zoom_out[0] != record2.rumble.zoom_out[0])
                {
                    return false;
                }

                if (record1.rumble.zoom_out[1] != record2.rumble.zoom_out[1])
                {
                    return false;
                }
            }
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

                // Type 5 compares the feature word in full, unlike types 2 and 3.
                if (record1.special_feature.featrue != record2.special_feature.featrue)
                {
                    return false;
                }


                for (int i = 0; i < record1.macro_fun.record.Length; i++)
                {
                    macro_key_record_t record1_key = record1.macro_fun.record[i];
                    macro_key_record_t record2_key = record2.macro_fun.record[i];
                    if (record1_key.max_index != record2_key.max_index)
                    {
                        return false;
                    }

                    if (record1_key.key_map != record2_key.key_map)
                    {
                        return false;
                    }


                    if (record1_key.key_index.Length != record2_key.key_index.Length)
                    {
                        return false;
                    }

                    for (int j = 0; j < record1_key.key_index.Length; j++)
                    {
                        if (record1_key.key_index[j] != record2_key.key_index[j])
                        {
                            return false;
                        }
                    }

                }
            }

            return istrue;
        }




        /// <summary>
        /// Restores one group of the current slot from the baseline, using UNDO's compareType
        /// numbers; a null working macro_fun does nothing, and otherwise
        /// ultimate_adator_info_reset.macro_fun must be non-null.
        /// </summary>
        public static void SETUNDO(int compareType)
        {
            if (ultimate_adator_info.macro_fun == null)
            {
                return;
            }

            int cur_index = ultimate_adator_info.cur_record_index;
            if (compareType == 1)
            {
                ultimate_adator_info.macro_fun[cur_index].file_name = DeepCopyByXml(ultimate_adator_info_reset.macro_fun[cur_index].file_name);
                ultimate_adator_info.macro_fun[cur_index].map_key.mode[0] = DeepCopyByXml(ultimate_adator_info_reset.macro_fun[cur_index].map_key.mode[0]);
                ultimate_adator_info.macro_fun[cur_index].map_key.mode[1] = DeepCopyByXml(ultimate_adator_info_reset.macro_fun[cur_index].map_key.mode[1]);
            }



            if (compareType == 2)
            {
                ultimate_adator_info.macro_fun[cur_index].joystick.range[0].start_value = DeepCopyByXml(ultimate_adator_info_reset.macro_fun[cur_index].joystick.range[0].start_value);
                ultimate_adator_info.macro_fun[cur_index].joystick.range[0].end_value = DeepCopyByXml(ultimate_adator_info_reset.macro_fun[cur_index].joystick.range[0].end_value);
                ultimate_adator_info.macro_fun[cur_index].joystick.range[1].start_value = DeepCopyByXml(ultimate_adator_info_reset.macro_fun[cur_index].joystick.range[1].start_value);
                ultimate_adator_info.macro_fun[cur_index].joystick.range[1].end_value = DeepCopyByXml(ultimate_adator_info_reset.macro_fun[cur_index].joystick.range[1].end_value);


                // Stick and trigger restores set the feature word to 0 instead of copying the
                // baseline value, which clears the bits of both groups.
                uint restore_feature = 0x00000000;

                ultimate_adator_info.macro_fun[cur_index].special_feature.featrue = DeepCopyByXml(restore_feature);
            }
            if (compareType == 3)
            {
                ultimate_adator_info.macro_fun[cur_index].trigger.range[0].start_value = DeepCopyByXml(ultimate_adator_info_reset.macro_fun[cur_index].trigger.range[0].start_value);
                ultimate_adator_info.macro_fun[cur_index].trigger.range[0].end_value = DeepCopyByXml(ultimate_adator_info_reset.macro_fun[cur_index].trigger.range[0].end_value);
                ultimate_adator_info.macro_fun[cur_index].trigger.range[1].start_value = DeepCopyByXml(ultimate_adator_info_reset.macro_fun[cur_index].trigger.range[1].start_value);
                ultimate_adator_info.macro_fun[cur_index].trigger.range[1].end_value = DeepCopyByXml(ultimate_adator_info_reset.macro_fun[cur_index].trigger.range[1].end_value);



                uint restore_feature = 0x00000000;
                ultimate_adator_info.macro_fun[cur_index].special_feature.featrue = DeepCopyByXml(restore_feature);
            }
            if (compareType == 4)
            {
                ultimate_adator_info.macro_fun[cur_index].rumble.zoom_out[0] = DeepCopyByXml(ultimate_adator_info_reset.macro_fun[cur_index].rumble.zoom_out[0]);
                ultimate_adator_info.macro_fun[cur_index].rumble.zoom_out[1] = DeepCopyByXml(ultimate_adator_info_reset.macro_fun[cur_index].rumble.zoom_out[1]);
            }
            if (compareType == 5)
            {
                // Copies the whole macro block including total_cnt; special_feature is not touched
                // here.
                ultimate_adator_info.macro_fun[cur_index].macro_fun = DeepCopyByXml(ultimate_adator_info_reset.macro_fun[cur_index].macro_fun);
            }
        }
    }
}
