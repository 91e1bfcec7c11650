/*
 * Converts the app's key mappings, rumble levels, stick and trigger ranges, macros and flip
 * options into the bit-mask form the native dravaTixAdvance.dll takes, and converts the device's
 * stored configuration back into those settings. A write goes through open, which calls
 * writeConfigure. writeConfigure fills the two shared 18-slot key map arrays from S_KeyMappings,
 * builds macroRecords and calls the native start. After a good write, open reads the configuration
 * back through Readconfigure so the settings match what the device holds. Switch_pro_key_map,
 * Xinput_key_map, macroRecords, Keys and isHidWirteRead are static state shared by every call.
 * open and Readconfigure set S_ReadKey.s_swichReport to 0 before the HID transfer and back to 1
 * after it.
 */
using Advance.Advances;
using Advance.Data;
using Advance.FunctionView;
using Advance.Hid;
using Advance.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using static Advance.ConfidentialData.ConfidentialData;

namespace Advance.ConfidentialData
{
    /// <summary>
    /// Every member is static, so the key map arrays, macroRecords, Keys and isHidWirteRead exist
    /// as one shared copy for all callers.
    /// </summary>
    public class ConfidentialData
    {
        /// <summary>
        /// Marshaled record holding a gamepad type byte, a record index, two reserved bytes, four
        /// 32-bit colour values and four user_custom_info_record_t entries. Each ByValArray field
        /// is laid out inline as SizeConst elements, so the managed array must be allocated with
        /// that length.
        /// </summary>
        public struct ultimate_adator_info_record_t
        {
            public byte gamepad_type;
            public byte cur_record_index;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] reserve;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public UInt32[] ps4bar_color;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public user_custom_info_record_t[] macro_fun;
        }

        /// <summary>
        /// One stored profile laid out inline in this order: a flag word, a 32-byte name buffer, a
        /// data length, and one sub-record each for key maps, rumble, stick ranges, trigger ranges,
        /// macros and the flip features.
        /// </summary>
        public struct user_custom_info_record_t
        {
            public UInt32 flag;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] file_name;
            public UInt16 data_len;

            public map_key_record_t map_key;
            public rumble_params_record_t rumble;
            public joy_params_record_t joystick;
            public trigger_params_record_t trigger;
            public macro_fun_record_t macro_fun;
            public joy_trigger_special_feature_t special_feature;
        };

        /// <summary>
        /// Bit masks for each button in the native key map words. Each constant has a single bit,
        /// so one mask can carry several keys OR-ed together, as the diagonal macro steps do.
        /// </summary>
        public static uint DIR_UP_MAP = 1 << 9;
        public static uint DIR_DOWN_MAP = 1 << 8;
        public static uint DIR_LEFT_MAP = 1 << 7;
        public static uint DIR_RIGHT_MAP = 1 << 6;
        public static uint KEY_A_MAP = 1 << 13;
        public static uint KEY_B_MAP = 1 << 12;
        public static uint KEY_X_MAP = 1 << 4;
        public static uint KEY_Y_MAP = 1 << 5;
        public static uint KEY_L1_MAP = 1 << 10;
        public static uint KEY_R1_MAP = 1 << 11;
        public static uint KEY_L2_MAP = 1 << 14;
        public static uint KEY_R2_MAP = 1 << 17;
        public static uint KEY_L3_MAP = 1 << 1;
        public static uint KEY_R3_MAP = 1 << 2;
        public static uint KEY_SELECT_MAP = 1 << 3;
        public static uint KEY_START_MAP = 1 << 0;
        public static uint KEY_HOME_MAP = 1 << 15;
        public static uint KEY_MENU_MAP = 1 << 16;
        public static uint KEY_BT_CON_MAP = 1 << 18;

        /// <summary>
        /// Function bits above the button range. turbo() produces them for screenshot, single turbo
        /// and auto turbo targets, and dataWithMapKey turns them back into those types.
        /// </summary>
        public static uint KEY_SCREENSHOT_MAP = 1 << 22;
        public static uint KEY_TURBO_SINGLE_MAP = 1 << 23;
        public static uint KEY_TURBO_AUTO_MAP = 1 << 24;
        /// <summary>
        /// Zero mask. keyMapWith and defineKeymapWith return this value for types they do not
        /// handle, and dataWithMapKey decodes it to N.
        /// </summary>
        public static uint KEY_NULL_MAP = 0;

        /// <summary>
        /// Shared 18-slot key map for Switch mode. readSwitch_pro_key_map writes slots in the order
        /// A, B, X, Y, L1, R1, L2, R2, L3, R3, Select, Start, Share, Home, up, down, left, right.
        /// Readconfigure passes the array to the native readConfigure and then decodes its
        /// contents.
        /// </summary>
        public static uint[] Switch_pro_key_map = new uint[] { KEY_A_MAP, KEY_B_MAP, KEY_X_MAP, KEY_Y_MAP, KEY_L1_MAP, KEY_R1_MAP, KEY_L2_MAP, KEY_R2_MAP, KEY_L3_MAP, KEY_R3_MAP, KEY_SELECT_MAP, KEY_START_MAP, KEY_HOME_MAP, KEY_SCREENSHOT_MAP, DIR_UP_MAP, DIR_DOWN_MAP, DIR_LEFT_MAP, DIR_RIGHT_MAP };
        /// <summary>
        /// Shared 18-slot key map for Xinput mode, in the same slot order as Switch_pro_key_map.
        /// readXinput_key_map rewrites every slot, so each slot ends up holding the bit that its
        /// physical button is mapped to.
        /// </summary>
        public static uint[] Xinput_key_map = new uint[] { KEY_Y_MAP,/// XINPUT_GAMEPAD_A
            KEY_Y_MAP,/// XINPUT_GAMEPAD_B
            KEY_Y_MAP,/// XINPUT_GAMEPAD_X
            KEY_Y_MAP,/// XINPUT_GAMEPAD_Y
            KEY_L1_MAP,/// XINPUT_GAMEPAD_LEFT_SHOULDER
            KEY_R1_MAP,/// XINPUT_GAMEPAD_RIGHT_SHOULDER
            KEY_L2_MAP,/// XINPUT_GAMEPAD_LEFT_TRIGGER
            KEY_R2_MAP,/// XINPUT_GAMEPAD_RIGHT_TRIGGER
            KEY_L3_MAP,/// XINPUT_GAMEPAD_LEFT_THUMB
            KEY_R3_MAP,/// XINPUT_GAMEPAD_RIGHT_THUMB
            KEY_SELECT_MAP,/// XINPUT_GAMEPAD_BACK
            KEY_START_MAP,/// XINPUT_GAMEPAD_START
            KEY_HOME_MAP,/// XINPUT_GAMEPAD_GUIDE
            KEY_SCREENSHOT_MAP,
            DIR_UP_MAP,/// XINPUT_GAMEPAD_DPAD_UP
            DIR_DOWN_MAP,/// XINPUT_GAMEPAD_DPAD_DOWN
            DIR_LEFT_MAP,/// XINPUT_GAMEPAD_DPAD_LEFT
            DIR_RIGHT_MAP,/// XINPUT_GAMEPAD_DPAD_RIGHT
        };

        private static uint[] MARCRO_KEY = new uint[]
        {
            DIR_DOWN_MAP | DIR_RIGHT_MAP,
            DIR_LEFT_MAP,
            DIR_DOWN_MAP | DIR_LEFT_MAP,
            DIR_DOWN_MAP,
            DIR_DOWN_MAP | DIR_RIGHT_MAP,
            DIR_RIGHT_MAP,
            DIR_LEFT_MAP,
            DIR_DOWN_MAP,
            DIR_DOWN_MAP | DIR_LEFT_MAP,
            KEY_B_MAP | KEY_X_MAP,
        };

        /// <summary>
        /// Four macro records handed to the native start call. Handle_MARCRO_KEY1_1 replaces the
        /// whole array each time, so slots past the configured macro count stay zeroed with an
        /// 18-entry key_index.
        /// </summary>
        public static macro_key_record_t[] macroRecords;
        /// <summary>
        /// Native write entry point. It takes both key map arrays, a rumble scale for each side,
        /// start and end ranges for both sticks and both triggers, a macro index and count, the
        /// macro records, three more macro arrays, the flip feature bits and the profile name
        /// bytes. Its bool result is what open treats as write success.
        /// </summary>
        [DllImport("dravaTixAdvance.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern bool start(uint[] Switch_pro_key_map, uint[] Xinput_key_map,
                                                float leftRumble,
                                                float rightRumble,
                                                int leftStickStart, int leftStickEnd,
                                                int rightStickStart, int rightStickEnd,
                                                int leftTriggerStart, int leftTriggerEnd,
                                                int rightTriggerStart, int rightTriggerEnd,
                                                int macro_fun_index, int macro_fun_total_cnt,
                                                macro_key_record_t[] MARCRO_KEY1,
                                                uint[] MARCRO_KEY2,
                                                uint[] MARCRO_KEY3,
                                                uint[] MARCRO_KEY4,
                                                uint special_feature, byte[] file_name);

        /// <summary>
        /// Imported under the native name setRUMBLE. It takes the packed command word that setRumab
        /// builds.
        /// </summary>
        [DllImport("dravaTixAdvance.dll", EntryPoint = "setRUMBLE", CallingConvention = CallingConvention.Cdecl)]
        static extern bool setRUMBLEDll(uint state);

        private static uint[] MARCRO_KEY1_1 = new uint[20];

        /// <summary>
        /// Sends the current settings to the device and returns the native result. It needs the HID
        /// device already open, which open provides. This method leaves S_ReadKey.isSendData set to
        /// true; open resets it afterwards.
        /// </summary>
        public static bool writeConfigure()
        {
            S_ReadKey.isSendData = true;
            // Key maps, rumble values and macro records are all rebuilt from the settings classes
            // here, so the native call gets data that matches the settings at this moment.
            read_Key_map();
            // Levels 0 to 5 become 0.0 to 1.0. For example, level 3 is sent as 0.6.
            float leftRumble = skakeFloatWithLv(S_SHAKE.Left_lv_value);
            float rightRumble = skakeFloatWithLv(S_SHAKE.Right_lv_value);
            // Must run before start, which reads macroRecords. Without it the previous call's
            // records would be sent, or, on the first call, a null array.
            Handle_MARCRO_KEY1_1();
            // The macro index is always 0. Macro steps travel in macroRecords, and the three
            // MARCRO_KEY1_1 arguments are all the same array.
            return start(Switch_pro_key_map, Xinput_key_map,
                                                leftRumble,
                                                rightRumble,
                                                S_STICKS.LeftStart_value, S_STICKS.LeftEnd_value,
                                                S_STICKS.RightStart_value, S_STICKS.RightEnd_value,
                                                S_TRIGGER.LeftStart_value, S_TRIGGER.LeftEnd_value,
                                                S_TRIGGER.RightStart_value, S_TRIGGER.RightEnd_value,
                                                0, S_Define.DefineDatas.Count > 4 ? 4 : S_Define.DefineDatas.Count,
                                                macroRecords,
                                                MARCRO_KEY1_1,
                                                MARCRO_KEY1_1,
                                                MARCRO_KEY1_1,
                                                HandleSpecial_feature(), S_AdvanceName.file_name);
        }

        /// <summary>
        /// Full write cycle. It finds and opens the Ultimate device, writes the configuration,
        /// reads it back into the settings classes and reports progress through the delegate. The
        /// delegate can be called more than once per run: Success after the write attempt, then
        /// Refresh after a good readback, or Error when the device cannot be opened or the write
        /// fails.
        /// </summary>
        public static void open(S_SettingBarView.S_SettingSendDataDelegate deletgate)
        {
            // open_Hid runs only when findUltimateDevice succeeded, because && short-circuits.
            if (SHid.findUltimateDevice() && SHid.open_Hid())
            {
                bool write = false;
                // Report mode 0 is set before the transfer. Readconfigure, or the failure branch
                // below, sets it back to 1.
                S_ReadKey.s_swichReport(0);
                // isHidWirteRead is true only while the native write runs.
                EnableHidWirteRead();
                write = writeConfigure();
                unEnableHidWirteRead();
                // Success is sent before the write result is checked, so a failed write produces
                // Success followed by Error.
                deletgate(AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Success);
                Console.WriteLine("writeConfigure : " + write);

                if (write)
                {
                    // The INI is updated first. A 50 ms pause then comes before the configuration
                    // is read back from the device.
                    AdvanceConfigure.setAdvanceConfigureINI();
                    Thread.Sleep(50);
                    // Readconfigure also returns true when the device reports an empty
                    // configuration (macro count 255), so Refresh and saveAdvanceConfigure run in
                    // that case too.
                    if (Readconfigure())
                    {
                        deletgate(AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Refresh);
                        AdvanceConfigure.saveAdvanceConfigure();
                    }
                    // Returns without sending Error even if the readback failed, so in that case
                    // the delegate only ever received Success.
                    S_ReadKey.isSendData = false;
                    return;
                }
                // Write failed: report mode goes back to 1 and execution falls through to the
                // Error callback.
                S_ReadKey.s_swichReport(1);
                S_ReadKey.isSendData = false;
            }
            // Reached when the device is missing, cannot be opened, or the write returned false.
            deletgate(AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Error);
            return;
        }


        /// <summary>
        /// Fills both key map arrays: the active mode's array from the live mappings, and the other
        /// mode's array from its stored mappings. When ControllerMode is neither Xinput nor Switch,
        /// neither array changes and the previous contents are sent.
        /// </summary>
        public static void read_Key_map()
        {
            if (S_KeyMappings.Instance.ControllerMode == S_Const.E_ControllerMode.Xinput)
            {
                readSwitch_pro_key_map(S_KeyMappingsTools.getSwitchModeS_KeyMappings());
                readXinput_key_map(S_KeyMappings.Instance.Keymappings);
            }
            else if (S_KeyMappings.Instance.ControllerMode == S_Const.E_ControllerMode.Switch)
            {
                readSwitch_pro_key_map(S_KeyMappings.Instance.Keymappings);
                readXinput_key_map(S_KeyMappingsTools.getXinputModeS_KeyMappings());
            }
        }

        private static void readXinput_key_map(List<S_KeyMapping> keyMappings)
        {
            // Slot 0 is the physical A button, and its value is the bit of A's target. For
            // example, A mapped to B stores KEY_B_MAP (1 << 12).
            Xinput_key_map[0] = mapKeyWith(MAP_KEY_E.MAP_A, S_Const.S_ButtonKeyType.A, keyMappings);
            Xinput_key_map[1] = mapKeyWith(MAP_KEY_E.MAP_B, S_Const.S_ButtonKeyType.B, keyMappings);
            Xinput_key_map[2] = mapKeyWith(MAP_KEY_E.MAP_X, S_Const.S_ButtonKeyType.X, keyMappings);
            Xinput_key_map[3] = mapKeyWith(MAP_KEY_E.MAP_Y, S_Const.S_ButtonKeyType.Y, keyMappings);
            Xinput_key_map[4] = mapKeyWith(MAP_KEY_E.MAP_L1, S_Const.S_ButtonKeyType.L, keyMappings);
            Xinput_key_map[5] = mapKeyWith(MAP_KEY_E.MAP_R1, S_Const.S_ButtonKeyType.R, keyMappings);
            Xinput_key_map[6] = mapKeyWith(MAP_KEY_E.MAP_L2, S_Const.S_ButtonKeyType.L2, keyMappings);
            Xinput_key_map[7] = mapKeyWith(MAP_KEY_E.MAP_R2, S_Const.S_ButtonKeyType.R2, keyMappings);
            Xinput_key_map[8] = mapKeyWith(MAP_KEY_E.MAP_L3, S_Const.S_ButtonKeyType.L3, keyMappings);
            Xinput_key_map[9] = mapKeyWith(MAP_KEY_E.MAP_R3, S_Const.S_ButtonKeyType.R3, keyMappings);
            Xinput_key_map[10] = mapKeyWith(MAP_KEY_E.MAP_SELECT, S_Const.S_ButtonKeyType.SELECT, keyMappings);
            Xinput_key_map[11] = mapKeyWith(MAP_KEY_E.MAP_START, S_Const.S_ButtonKeyType.START, keyMappings);
            // Share goes through turbo() so screenshot and turbo targets get their function bits.
            // With isSwitch false, Share on the Xbox Ultimate path becomes the menu bit.
            Xinput_key_map[12] = turbo(MAP_KEY_E.MAP_STAR, S_Const.S_ButtonKeyType.Share, keyMappings, false);

            Xinput_key_map[13] = mapKeyWith(MAP_KEY_E.MAP_HOME, S_Const.S_ButtonKeyType.Home, keyMappings);
            // Zero means a Home entry exists but its target is one keyMapWith does not handle,
            // such as screenshot or turbo; turbo() then supplies the function bit. For example,
            // Home mapped to screenshot first gives 0, then KEY_SCREENSHOT_MAP (1 << 22). A
            // missing Home entry gives 0xFF, so this fallback does not run.
            if (Xinput_key_map[13] == 0)
            {
                Xinput_key_map[13] = turbo(MAP_KEY_E.MAP_STAR, S_Const.S_ButtonKeyType.Home, keyMappings, false);
            }

            Xinput_key_map[14] = mapKeyWith(MAP_KEY_E.MAP_UP, S_Const.S_ButtonKeyType.Up, keyMappings);
            Xinput_key_map[15] = mapKeyWith(MAP_KEY_E.MAP_DN, S_Const.S_ButtonKeyType.Down, keyMappings);
            Xinput_key_map[16] = mapKeyWith(MAP_KEY_E.MAP_LF, S_Const.S_ButtonKeyType.Left, keyMappings);
            Xinput_key_map[17] = mapKeyWith(MAP_KEY_E.MAP_RT, S_Const.S_ButtonKeyType.Right, keyMappings);
        }

        /// <summary>
        /// Same slot layout as readXinput_key_map, filled from the Switch-mode mappings.
        /// </summary>
        private static void readSwitch_pro_key_map(List<S_KeyMapping> keyMappings)
        {
            Switch_pro_key_map[0] = mapKeyWith(MAP_KEY_E.MAP_A, S_Const.S_ButtonKeyType.A, keyMappings);
            Switch_pro_key_map[1] = mapKeyWith(MAP_KEY_E.MAP_B, S_Const.S_ButtonKeyType.B, keyMappings);
            Switch_pro_key_map[2] = mapKeyWith(MAP_KEY_E.MAP_X, S_Const.S_ButtonKeyType.X, keyMappings);
            Switch_pro_key_map[3] = mapKeyWith(MAP_KEY_E.MAP_Y, S_Const.S_ButtonKeyType.Y, keyMappings);
            Switch_pro_key_map[4] = mapKeyWith(MAP_KEY_E.MAP_L1, S_Const.S_ButtonKeyType.L, keyMappings);
            Switch_pro_key_map[5] = mapKeyWith(MAP_KEY_E.MAP_R1, S_Const.S_ButtonKeyType.R, keyMappings);


            Switch_pro_key_map[6] = mapKeyWith(MAP_KEY_E.MAP_L2, S_Const.S_ButtonKeyType.L2, keyMappings);

            Switch_pro_key_map[7] = mapKeyWith(MAP_KEY_E.MAP_R2, S_Const.S_ButtonKeyType.R2, keyMappings);

            Switch_pro_key_map[8] = mapKeyWith(MAP_KEY_E.MAP_L3, S_Const.S_ButtonKeyType.L3, keyMappings);
            Switch_pro_key_map[9] = mapKeyWith(MAP_KEY_E.MAP_R3, S_Const.S_ButtonKeyType.R3, keyMappings);
            Switch_pro_key_map[10] = mapKeyWith(MAP_KEY_E.MAP_SELECT, S_Const.S_ButtonKeyType.SELECT, keyMappings);
            Switch_pro_key_map[11] = mapKeyWith(MAP_KEY_E.MAP_START, S_Const.S_ButtonKeyType.START, keyMappings);

            // Passes isSwitch true, so on the Xbox Ultimate path Share becomes the screenshot bit
            // instead of the menu bit.
            Switch_pro_key_map[12] = turbo(MAP_KEY_E.MAP_STAR, S_Const.S_ButtonKeyType.Share, keyMappings, true);
            Switch_pro_key_map[13] = mapKeyWith(MAP_KEY_E.MAP_HOME, S_Const.S_ButtonKeyType.Home, keyMappings);
            if (Switch_pro_key_map[13] == 0)
            {
                Switch_pro_key_map[13] = turbo(MAP_KEY_E.MAP_STAR, S_Const.S_ButtonKeyType.Home, keyMappings, false);
            }

            Switch_pro_key_map[14] = mapKeyWith(MAP_KEY_E.MAP_UP, S_Const.S_ButtonKeyType.Up, keyMappings);
            Switch_pro_key_map[15] = mapKeyWith(MAP_KEY_E.MAP_DN, S_Const.S_ButtonKeyType.Down, keyMappings);
            Switch_pro_key_map[16] = mapKeyWith(MAP_KEY_E.MAP_LF, S_Const.S_ButtonKeyType.Left, keyMappings);
            Switch_pro_key_map[17] = mapKeyWith(MAP_KEY_E.MAP_RT, S_Const.S_ButtonKeyType.Right, keyMappings);
        }
        /// <summary>
        /// Maps a button whose target may be a special function. Only the first entry whose Type
        /// matches is used. Screenshot, turbo, turbo3 and AutoTurbo targets become their function
        /// bits; any other target goes through keyMapWith.
        /// </summary>
        private static uint turbo(MAP_KEY_E mapkey, S_Const.S_ButtonKeyType type, List<S_KeyMapping> keyMappings, bool isSwitch)
        {
            for (int i = 0, count = keyMappings.Count; i < count; i++)
            {
                S_KeyMapping data = keyMappings[i];
                if (data.Type == type)
                {
                    if (data.Mapping == S_Const.S_ButtonKeyType.screenshot)
                    {
                        return KEY_SCREENSHOT_MAP;
                    }
                    else if (data.Mapping == S_Const.S_ButtonKeyType.turbo)
                    {
                        return KEY_MENU_MAP;
                    }
                    else if (data.Mapping == S_Const.S_ButtonKeyType.turbo3)
                    {
                        return KEY_TURBO_SINGLE_MAP;
                    }
                    else if (data.Mapping == S_Const.S_ButtonKeyType.AutoTurbo)
                    {
                        return KEY_TURBO_AUTO_MAP;
                    }
                    else if (VIDPID.PID_USB_Ultimate == VIDPID.PID_Current && GamePad.USBUltmate.current_useGamePad == GamePad.USBUltmate.USBUltmateUSEGamePad.USBUltmateUSEGamePad_Xbox)
                    {
                        if (type == S_Const.S_ButtonKeyType.Share && isSwitch)
                        {
                            return KEY_SCREENSHOT_MAP;
                        }
                        else if (type == S_Const.S_ButtonKeyType.Share && !isSwitch)
                        {
                            return KEY_MENU_MAP;
                        }
                        else
                        {
                            return keyMapWith(data.Mapping);
                        }
                    }
                    else
                    {
                        return keyMapWith(data.Mapping);
                    }
                }
            }
            // No entry has this Type, so the slot gets 0.
            return 0;
        }

        /// <summary>
        /// Maps a physical button to the bit of its target button. Select and Start always get
        /// their own bits, whatever the list says. Other types use the first matching entry, and a
        /// target keyMapWith does not handle gives 0.
        /// </summary>
        private static uint mapKeyWith(MAP_KEY_E mapkey, S_Const.S_ButtonKeyType type, List<S_KeyMapping> keyMappings)
        {
            int count = keyMappings.Count;
            if (S_Const.S_ButtonKeyType.SELECT == type)
            {
                return KEY_SELECT_MAP;
            }
            else if (S_Const.S_ButtonKeyType.START == type)
            {
                return KEY_START_MAP;
            }
            else
            {
                for (int i = 0; i < count; i++)
                {
                    S_KeyMapping data = keyMappings[i];
                    if (data.Type == type)
                    {
                        return keyMapWith(data.Mapping);
                    }
                }
            }
            // No entry for this type gives 0xFF. This differs from the 0 returned for an unhandled
            // target, so the Home fallback in the read methods runs only for the latter.
            return 0xFF;
        }

        /// <summary>
        /// Translates a target button type to one key bit. Types without a bit here, such as
        /// screenshot, turbo, turbo3, AutoTurbo and N, give 0.
        /// </summary>
        private static uint keyMapWith(S_Const.S_ButtonKeyType type)
        {
            if (type == S_Const.S_ButtonKeyType.A)
            {
                return KEY_A_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.B)
            {
                return KEY_B_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.X)
            {
                return KEY_X_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.Y)
            {
                return KEY_Y_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.L)
            {
                return KEY_L1_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.R)
            {
                return KEY_R1_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.L2)
            {
                return KEY_L2_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.R2)
            {
                return KEY_R2_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.L3)
            {
                return KEY_L3_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.R3)
            {
                return KEY_R3_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.SELECT)
            {
                return KEY_SELECT_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.START)
            {
                return KEY_START_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.Share)
            {
                return KEY_MENU_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.Home || type == S_Const.S_ButtonKeyType.XinputHome || type == S_Const.S_ButtonKeyType.switchHome)
            {
                return KEY_HOME_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.Up)
            {
                return DIR_UP_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.Down)
            {
                return DIR_DOWN_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.Left)
            {
                return DIR_LEFT_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.Right)
            {
                return DIR_RIGHT_MAP;
            }

            return 0;


        }

        /// <summary>
        /// Translates one macro step key to its bits; diagonals set two direction bits. For
        /// example, Left_Up gives (1 &lt;&lt; 9) | (1 &lt;&lt; 7) = 640. End and any other key give
        /// 0, though Handle_MARCRO_KEY1_1 never passes End here.
        /// </summary>
        private static uint defineKeymapWith(S_DefineData.S_DefineMapKey mapping)
        {
            if (mapping == S_DefineData.S_DefineMapKey.Left_Up)
            {
                return DIR_UP_MAP | DIR_LEFT_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.Up)
            {
                return DIR_UP_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.Right_Up)
            {
                return DIR_UP_MAP | DIR_RIGHT_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.Left)
            {
                return DIR_LEFT_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.Right)
            {
                return DIR_RIGHT_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.Left_Down)
            {
                return DIR_LEFT_MAP | DIR_DOWN_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.Down)
            {
                return DIR_DOWN_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.Right_Down)
            {
                return DIR_DOWN_MAP | DIR_RIGHT_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.A)
            {
                return KEY_A_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.B)
            {
                return KEY_B_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.X)
            {
                return KEY_X_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.Y)
            {
                return KEY_Y_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.L1)
            {
                return KEY_L1_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.L2)
            {
                return KEY_L2_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.L3)
            {
                return KEY_L3_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.R1)
            {
                return KEY_R1_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.R2)
            {
                return KEY_R2_MAP;
            }
            else if (mapping == S_DefineData.S_DefineMapKey.R3)
            {
                return KEY_R3_MAP;
            }

            return 0;
        }

        /// <summary>
        /// Converts a rumble level to the scale the native start call takes, in steps of 0.2, so 0
        /// to 5 become 0.0 to 1.0. Any level outside 0 to 5 gives 0.0. skakeLvWithFloat is the
        /// inverse.
        /// </summary>
        public static float skakeFloatWithLv(int lv)
        {
            float temp = (float)0.0;
            if (lv == 0)
            {
                temp = 0.0f;
            }

            if (lv == 1)
            {
                temp = 0.2f;
            }

            if (lv == 2)
            {
                temp = 0.4f;
            }

            if (lv == 3)
            {
                temp = 0.6f;
            }

            if (lv == 4)
            {
                temp = 0.8f;
            }

            if (lv == 5)
            {
                temp = 1.0f;
            }
            return temp;

        }

        /// <summary>
        /// Rumble record made of a flag word and two float scale values.
        /// </summary>
        public struct rumble_params_record_t
        {
            public uint flag; // flag bit0 means this param configure

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public float[] zoom_out; // index0 left, 1 right
        };

        /// <summary>
        /// Key map record made of a flag word and two 18-key maps.
        /// </summary>
        public struct map_key_record_t
        {
            public uint flag; // flag bit0 means this param configure
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public map_key_t[] mode;
        };

        /// <summary>
        /// Eighteen key words, the same count as the Switch_pro_key_map and Xinput_key_map arrays.
        /// </summary>
        public struct map_key_t
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public uint[] key;
        };

        /// <summary>
        /// Trigger range record made of a flag word and two byte start/end pairs.
        /// </summary>
        public struct trigger_params_record_t
        {
            public uint flag; // flag bit0 means this param configure
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public action_range_t[] range;
        };

        /// <summary>
        /// Stick range record with the same layout as the trigger record: a flag word and two byte
        /// start/end pairs.
        /// </summary>
        public struct joy_params_record_t
        {
            public uint flag; // flag bit0 means this param configure
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public action_range_t[] range;
        };

        /// <summary>
        /// Macro container made of a flag word, a byte count and four macro_key_record_t entries
        /// laid out inline.
        /// </summary>
        public struct macro_fun_record_t
        {
            public uint flag; // flag bit0 means this param configure

            public byte total_cnt;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public macro_key_record_t[] record;
        };

        /// <summary>
        /// One range stored as two bytes, so each end fits 0 to 255 in this layout.
        /// </summary>
        public struct action_range_t
        {
            public byte start_value;
            public byte end_value;
        };

        /// <summary>
        /// One macro as sent to start. key_map is the bit of the trigger button,
        /// interval_time_index the timing choice, key_index up to 18 step masks, and max_index how
        /// many of those masks are in use. key_index must be an 18-element array to marshal, which
        /// Handle_MARCRO_KEY1_1 guarantees for all four slots.
        /// </summary>
        public struct macro_key_record_t
        {
            public uint key_map;
            public byte interval_time_index;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public uint[] key_index;
            public byte max_index;
        };
        /// <summary>
        /// Step accumulator for Handle_MARCRO_KEY1_1. It is static and cleared only when an End is
        /// stored, so a step's keys must be followed by an End to be written out and cleared.
        /// </summary>
        private static uint Keys = 0;

        public static byte GAMEPAD_PS4 = 11;
        public static byte GAMEPAD_XBOX_WIRELESS_CONTROLLER = 16;
        public static byte GAMEPAD_SWITCH_PRO = 15;
        public static byte GAMEPAD_XBOX_series_CONTROLLER = 24;

        /// <summary>
        /// Sends a rumble command on a separate thread. The word holds 1000 in the low 16 bits, the
        /// left level scaled to 0..255 in bits 16-23, and the right level in bits 24-31. For left 3
        /// and right 5: 3 / 5.0 * 255 = 153 and 5 / 5.0 * 255 = 255, giving (255 &lt;&lt; 24) |
        /// (153 &lt;&lt; 16) | 1000. Levels are 0 to 5; larger ones exceed 255 and run into the
        /// next byte.
        /// </summary>
        public static void setRumab(int left, int right)
        {
            uint lowWord = (ushort)(1000);
            uint leftU = (uint)(left / 5.0f * 255) << 16;
            uint rightU = (uint)(right / 5.0f * 255) << 24;
            uint command = rightU | leftU | lowWord;
            // The native call runs on its own thread and is not joined, so setRumab returns at
            // once and several commands can be in flight together.
            Thread thread = new Thread(new ParameterizedThreadStart(RumThread));
            thread.Start(command);
        }

        /// <summary>
        /// Thread entry point. It unboxes the command word and passes it to setRUMBLE.
        /// </summary>
        private static void RumThread(Object o)
        {
            setRUMBLEDll((uint)o);
        }

        /// <summary>
        /// Counts End markers, which equals the number of steps in a macro. For example, [Up, End,
        /// A, B, End] gives 2; keys after the last End are not counted.
        /// </summary>
        public static int definemaxIndex(List<S_DefineData.S_DefineMapKey> defineMapKey)
        {
            int maxIndex = 0;
            for (int j = 0; j < defineMapKey.Count; j++)
            {
                if (defineMapKey[j] == S_DefineData.S_DefineMapKey.End)
                {
                    maxIndex++;
                }
            }
            return maxIndex;
        }

        /// <summary>
        /// Builds the four macro records for start from S_Define.DefineDatas. Each entry's step
        /// list is a run of keys separated by End markers, and the keys before an End are OR-ed
        /// into one mask that fills one key_index slot. Example: [Down, Right_Down, Right, End, A,
        /// End] gives key_index[0] = (1 &lt;&lt; 8) | (1 &lt;&lt; 6) = 320, key_index[1] = 1
        /// &lt;&lt; 13 = 8192, and max_index 2.
        /// </summary>
        public static void Handle_MARCRO_KEY1_1()
        {
            // A fresh array each call, with every key_index allocated to 18 entries, so unused
            // macro slots still marshal with the expected length and zero content.
            macroRecords = new macro_key_record_t[4];
            for (int z = 0; z < 4; z++)
            {
                macroRecords[z].key_index = new uint[18];
            }
            if (S_Define.DefineDatas.Count > 0)
            {
                // Only the first four macros are sent; the count argument passed to start uses the
                // same cap.
                int count = S_Define.DefineDatas.Count > 4 ? 4 : S_Define.DefineDatas.Count;
                for (int i = 0; i < count; i++)
                {
                    macro_key_record_t data = new macro_key_record_t();

                    S_Const.S_ButtonKeyType defineKey = S_Define.DefineDatas[i].defineKey;

                    // The macro's trigger button goes through keyMapWith, so a trigger without a
                    // bit there is stored as 0.
                    data.key_map = keyMapWith(defineKey);
                    // Every macro takes the same interval index, S_Define.time_index.
                    data.interval_time_index = S_Define.time_index;
                    data.key_index = new uint[18];
                    byte records = 0;
                    for (int j = 0; j < S_Define.DefineDatas[i].defineMapKeys.Count; j++)
                    {
                        if (S_Define.DefineDatas[i].defineMapKeys[j] == S_DefineData.S_DefineMapKey.End)
                        {
                            // key_index holds at most 18 steps. An End that would close a 19th
                            // step stops reading this macro.
                            if (records < 18)
                            {
                                data.key_index[records] = Keys;
                                Keys = 0;
                                records++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            // Each non-End key adds its bits to the running mask. Repeated or
                            // overlapping keys only set the same bits again.
                            Keys |= defineKeymapWith(S_Define.DefineDatas[i].defineMapKeys[j]);
                        }
                    }
                    // max_index tells the native side how many key_index slots are real steps.
                    data.max_index = records;

                    macroRecords[i] = data;

                }
            }
        }

        /// <summary>
        /// True while a native configuration transfer is running, and getHidWirteRead reports it.
        /// open sets it around the write, and Readconfigure sets it around the read and clears it
        /// on each of its return paths.
        /// </summary>
        public static bool isHidWirteRead = false;
        public static void EnableHidWirteRead()
        {
            isHidWirteRead = true;
        }
        public static void unEnableHidWirteRead()
        {
            isHidWirteRead = false;
        }
        public static bool getHidWirteRead()
        {
            return isHidWirteRead;
        }

        [DllImport("dravaTixAdvance.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern bool readConfigure(uint[] Switch_pro_key_map,
                                                uint[] Xinput_key_map,
                                                ref float leftRumble,
                                                ref float rightRumble,
                                                ref int leftStickStart, ref int leftStickEnd,
                                                ref int rightStickStart, ref int rightStickEnd,
                                                ref int leftTriggerStart, ref int leftTriggerEnd,
                                                ref int rightTriggerStart, ref int rightTriggerEnd,
                                                ref int macro_fun_index, ref int macro_fun_total_cnt,
                                                ref UInt32 MARCRO_KEY1_key_map, ref int MARCRO_KEY1_interval_time_index, uint[] MARCRO_KEY1_key_index, ref int MARCRO_KEY1_max_index,
                                                ref UInt32 MARCRO_KEY2_key_map, ref int MARCRO_KEY2_interval_time_index, uint[] MARCRO_KEY2_key_index, ref int MARCRO_KEY2_max_index,
                                                ref UInt32 MARCRO_KEY3_key_map, ref int MARCRO_KEY3_interval_time_index, uint[] MARCRO_KEY3_key_index, ref int MARCRO_KEY3_max_index,
                                                ref UInt32 MARCRO_KEY4_key_map, ref int MARCRO_KEY4_interval_time_index, uint[] MARCRO_KEY4_key_index, ref int MARCRO_KEY4_max_index,
                                                ref uint special_feature, byte[] file_name);

        /// <summary>
        /// Reads the device's stored configuration into the settings classes. If the native read
        /// fails it applies an empty configuration and returns false; it also returns false when
        /// the device cannot be opened. It returns true for an empty device configuration or after
        /// a full import. Every return path restores report mode 1 and clears isHidWirteRead.
        /// </summary>
        public static bool Readconfigure()
        {
            S_ReadKey.s_swichReport(0);
            EnableHidWirteRead();
            // A 100 ms pause after switching the report mode, before the native read.
            Thread.Sleep(100);
            float leftRumble = (float)0.0;
            float rightRumble = (float)0.0;
            int leftStickStart = 0;
            int leftStickEnd = 0;
            int rightStickStart = 0;
            int rightStickEnd = 0;
            int leftTriggerStart = 0;
            int leftTriggerEnd = 0;
            int rightTriggerStart = 0;
            int rightTriggerEnd = 0;
            int macro_fun_index = 0;
            int macro_fun_total_cnt = 0;

            uint MARCRO_KEY1_key_map = 0;
            int MARCRO_KEY1_interval_time_index = 0;
            // Each macro's key_index buffer has 18 entries, the most steps a macro can have.
            uint[] MARCRO_KEY1_key_index = new uint[18];
            int MARCRO_KEY1_max_index = 0;
            uint MARCRO_KEY2_key_map = 0;
            int MARCRO_KEY2_interval_time_index = 0;
            uint[] MARCRO_KEY2_key_index = new uint[18];
            int MARCRO_KEY2_max_index = 0;
            uint MARCRO_KEY3_key_map = 0;
            int MARCRO_KEY3_interval_time_index = 0;
            uint[] MARCRO_KEY3_key_index = new uint[18];
            int MARCRO_KEY3_max_index = 0;
            uint MARCRO_KEY4_key_map = 0;
            int MARCRO_KEY4_interval_time_index = 0;
            uint[] MARCRO_KEY4_key_index = new uint[18];
            int MARCRO_KEY4_max_index = 0;
            uint special_feature = 0;

            if (SHid.findUltimateDevice() && SHid.open_Hid())
            {
                // Everything decoded below comes from this call: the ref locals, both shared key
                // map arrays and the four key_index buffers.
                if (!readConfigure(Switch_pro_key_map, Xinput_key_map,
                                                           ref leftRumble,
                                                           ref rightRumble,
                                                           ref leftStickStart, ref leftStickEnd,
                                                           ref rightStickStart, ref rightStickEnd,
                                                           ref leftTriggerStart, ref leftTriggerEnd,
                                                           ref rightTriggerStart, ref rightTriggerEnd,
                                                           ref macro_fun_index, ref macro_fun_total_cnt,
                                                           ref MARCRO_KEY1_key_map, ref MARCRO_KEY1_interval_time_index, MARCRO_KEY1_key_index, ref MARCRO_KEY1_max_index,
                                                           ref MARCRO_KEY2_key_map, ref MARCRO_KEY2_interval_time_index, MARCRO_KEY2_key_index, ref MARCRO_KEY2_max_index,
                                                           ref MARCRO_KEY3_key_map, ref MARCRO_KEY3_interval_time_index, MARCRO_KEY3_key_index, ref MARCRO_KEY3_max_index,
                                                           ref MARCRO_KEY4_key_map, ref MARCRO_KEY4_interval_time_index, MARCRO_KEY4_key_index, ref MARCRO_KEY4_max_index,
                                                           ref special_feature, S_AdvanceName.file_name))
                {
                    // Read failed: the settings are reset to an empty configuration before
                    // returning false.
                    AdvanceConfigure.setEmptyConfigureNOUI();
                    S_ReadKey.s_swichReport(1);
                    unEnableHidWirteRead();
                    return false;
                }

                // A macro count of 255 is treated as no stored configuration. The settings are
                // reset to empty, and this still counts as a successful read.
                if (macro_fun_total_cnt == 255)
                {
                    AdvanceConfigure.setEmptyConfigureNOUI();
                    S_ReadKey.s_swichReport(1);
                    unEnableHidWirteRead();
                    return true;
                }

                // Both modes' stored mappings come from the device's two maps, so switching modes
                // later uses the device's values.
                S_KeyMappingsTools.saveSwitchModeKeyMapping(swtichData(Switch_pro_key_map, true));
                S_KeyMappingsTools.saveXinputModeKeyMapping(swtichData(Xinput_key_map, false));

                // The live mapping list follows the current mode; any mode other than Switch takes
                // the Xinput list.
                if (S_KeyMappings.Instance.ControllerMode == S_Const.E_ControllerMode.Switch)
                {
                    S_KeyMappings.Instance.Keymappings = S_KeyMappingsTools.getSwitchModeS_KeyMappings();
                }
                else
                {
                    S_KeyMappings.Instance.Keymappings = S_KeyMappingsTools.getXinputModeS_KeyMappings();
                }

                S_STICKS.LeftStart_value = leftStickStart;
                S_STICKS.LeftEnd_value = leftStickEnd;
                S_STICKS.RightStart_value = rightStickStart;
                S_STICKS.RightEnd_value = rightStickEnd;

                S_TRIGGER.LeftStart_value = leftTriggerStart;
                S_TRIGGER.LeftEnd_value = leftTriggerEnd;
                S_TRIGGER.RightStart_value = rightTriggerStart;
                S_TRIGGER.RightEnd_value = rightTriggerEnd;

                // Each side's scale goes back to a level; for example, 0.6 gives 3.
                S_SHAKE.Left_lv_value = skakeLvWithFloat(leftRumble);
                S_SHAKE.Right_lv_value = skakeLvWithFloat(rightRumble);


                // Macros are rebuilt only up to the reported count, at most four. A count above 4,
                // other than 255, still yields four.
                List<S_DefineData> defineDatas = new List<S_DefineData>();
                if (macro_fun_total_cnt >= 1)
                {
                    S_DefineData data1 = new S_DefineData();
                    // The trigger bit is decoded with isTURBO false, so a menu bit comes back as
                    // Share rather than turbo.
                    data1.defineKey = dataWithMapKey(MARCRO_KEY1_key_map, false);
                    defineDatas.Add(data1);
                    data1.defineName = S_Define.hotKeyNameWith(data1.defineKey);
                    // The first max_index masks of the key_index buffer are decoded back into a
                    // key list with End markers.
                    data1.defineMapKeys = deineShowData(MARCRO_KEY1_max_index, MARCRO_KEY1_key_index);
                }
                if (macro_fun_total_cnt >= 2)
                {
                    S_DefineData data2 = new S_DefineData();
                    data2.defineKey = dataWithMapKey(MARCRO_KEY2_key_map, false);
                    defineDatas.Add(data2);
                    data2.defineName = S_Define.hotKeyNameWith(data2.defineKey);
                    data2.defineMapKeys = deineShowData(MARCRO_KEY2_max_index, MARCRO_KEY2_key_index);
                }
                if (macro_fun_total_cnt >= 3)
                {
                    S_DefineData data3 = new S_DefineData();
                    data3.defineKey = dataWithMapKey(MARCRO_KEY3_key_map, false);
                    defineDatas.Add(data3);
                    data3.defineName = S_Define.hotKeyNameWith(data3.defineKey);
                    data3.defineMapKeys = deineShowData(MARCRO_KEY3_max_index, MARCRO_KEY3_key_index);
                }
                if (macro_fun_total_cnt >= 4)
                {
                    S_DefineData data4 = new S_DefineData();
                    data4.defineKey = dataWithMapKey(MARCRO_KEY4_key_map, false);
                    defineDatas.Add(data4);
                    data4.defineName = S_Define.hotKeyNameWith(data4.defineKey);
                    data4.defineMapKeys = deineShowData(MARCRO_KEY4_max_index, MARCRO_KEY4_key_index);
                }
                // Replaces the whole macro list, so macros beyond the count the device reported
                // are dropped.
                S_Define.DefineDatas = defineDatas;

                // The flip flags are reset, then set from the device's feature bits.
                HandleSpecial_feature(special_feature);
                S_ReadKey.s_swichReport(1);
                unEnableHidWirteRead();
                return true;
            }
            // Device missing or not opened: nothing changes except the report mode and the flag.
            S_ReadKey.s_swichReport(1);
            unEnableHidWirteRead();
            return false;
        }

        /// <summary>
        /// Inverse of skakeFloatWithLv using lower bounds, so in-between values round down: 0.59
        /// gives 2 and 0.6 gives 3. Anything below 0.2, negatives included, is 0; anything at or
        /// above 1 is 5.
        /// </summary>
        public static int skakeLvWithFloat(float f)
        {
            int resu = 0;
            if (f >= 0.2f)
            {
                resu = 1;
            }
            if (f >= 0.4f)
            {
                resu = 2;
            }
            if (f >= 0.6f)
            {
                resu = 3;
            }
            if (f >= 0.8f)
            {
                resu = 4;
            }
            if (f >= 1)
            {
                resu = 5;
            }

            return resu;

        }

        /// <summary>
        /// Turns stored step masks back into the key list form used by the settings. For each of
        /// the first maxIndex masks, keys are peeled off one at a time and an End marker closes the
        /// step. For example, 320 (down and right bits) gives [Right_Down, End], so a step written
        /// from [Down, Right_Down, Right] reads back as a single diagonal.
        /// </summary>
        public static List<S_DefineData.S_DefineMapKey> deineShowData(int maxIndex, uint[] keyIndex)
        {
            List<S_DefineData.S_DefineMapKey> tempList = new List<S_DefineData.S_DefineMapKey>();
            for (int i = 0; i < maxIndex; i++)
            {
                S_DefineData.S_DefineMapKey lastType = S_DefineData.S_DefineMapKey.End;
                // maxIndex must not exceed keyIndex.Length (18 for the buffers Readconfigure
                // passes), or this index throws IndexOutOfRangeException.
                uint currentMapKey = keyIndex[i];
                // Each pass removes at least one bit or returns End, so the loop ends. A bit with
                // no step key, such as Start, returns End and ends this step, and any bits left
                // after it are not decoded.
                while (true)
                {
                    S_DefineData.S_DefineMapKey data = DefineMapKeyWithMapKey(ref currentMapKey);
                    if (data == S_DefineData.S_DefineMapKey.End)
                    {
                        break;
                    }
                    else
                    {
                        tempList.Add(data);
                    }
                }
                // End closes each step, the same separator Handle_MARCRO_KEY1_1 splits on.
                tempList.Add(lastType);
            }
            return tempList;
        }

        /// <summary>
        /// Decodes an 18-slot key map into S_KeyMapping entries whose Type is the physical button
        /// and whose Mapping is its target. Sixteen slots are read: Select (slot 10) and Start
        /// (slot 11) are left out. Only single-bit slot values decode to a button; 0, 0xFF or a
        /// multi-bit value gives N.
        /// </summary>
        public static List<S_KeyMapping> swtichData(uint[] key_maps, bool isSwitch)
        {
            List<S_KeyMapping> keyMappings = new List<S_KeyMapping>();
            // Entries are added in display order, not slot order. Each button still reads the slot
            // index that the read methods wrote it to.
            keyMappings.Add(dataWithMapKey(key_maps[6], S_Const.S_ButtonKeyType.L2));
            keyMappings.Add(dataWithMapKey(key_maps[4], S_Const.S_ButtonKeyType.L));
            keyMappings.Add(dataWithMapKey(key_maps[14], S_Const.S_ButtonKeyType.Up));

            keyMappings.Add(dataWithMapKey(key_maps[16], S_Const.S_ButtonKeyType.Left));
            keyMappings.Add(dataWithMapKey(key_maps[17], S_Const.S_ButtonKeyType.Right));

            keyMappings.Add(dataWithMapKey(key_maps[15], S_Const.S_ButtonKeyType.Down));

            if (isSwitch)
            {
                keyMappings.Add(dataWithMapKey(key_maps[12], S_Const.S_ButtonKeyType.Share));
            }
            else
            {
                keyMappings.Add(dataWithMapKey(key_maps[12], S_Const.S_ButtonKeyType.Share));
            }


            keyMappings.Add(dataWithMapKey(key_maps[7], S_Const.S_ButtonKeyType.R2));
            keyMappings.Add(dataWithMapKey(key_maps[5], S_Const.S_ButtonKeyType.R));


            keyMappings.Add(dataWithMapKey(key_maps[2], S_Const.S_ButtonKeyType.X));
            keyMappings.Add(dataWithMapKey(key_maps[0], S_Const.S_ButtonKeyType.A));

            keyMappings.Add(dataWithMapKey(key_maps[3], S_Const.S_ButtonKeyType.Y));
            keyMappings.Add(dataWithMapKey(key_maps[1], S_Const.S_ButtonKeyType.B));

            keyMappings.Add(dataWithMapKey(key_maps[13], S_Const.S_ButtonKeyType.Home));

            keyMappings.Add(dataWithMapKey(key_maps[8], S_Const.S_ButtonKeyType.L3));
            keyMappings.Add(dataWithMapKey(key_maps[9], S_Const.S_ButtonKeyType.R3));

            // Home targets are renamed to the mode-specific Home type, because keyMapWith sends
            // all three Home types as the same bit.
            for (int i = 0; i < keyMappings.Count; i++)
            {
                S_KeyMapping data = keyMappings[i];
                if (data.Mapping == S_Const.S_ButtonKeyType.Home)
                {
                    if (isSwitch)
                    {
                        data.Mapping = S_Const.S_ButtonKeyType.switchHome;
                    }
                    else
                    {
                        data.Mapping = S_Const.S_ButtonKeyType.XinputHome;
                    }
                }
            }


            return keyMappings;
        }

        /// <summary>
        /// Builds one entry. Its target is decoded with isTURBO true, so a menu bit in a key map
        /// reads back as turbo.
        /// </summary>
        public static S_KeyMapping dataWithMapKey(uint mapkey, S_Const.S_ButtonKeyType type)
        {
            S_KeyMapping keyMaps = new S_KeyMapping();

            keyMaps.Type = type;
            keyMaps.Mapping =  dataWithMapKey(mapkey, true);
            return keyMaps;
        }

        /// <summary>
        /// Decodes a macro's hot key, so the menu bit comes back as Share.
        /// </summary>
        public static S_Const.S_ButtonKeyType dataWithMapKey(uint mapkey)
        {
            return dataWithMapKey(mapkey, false);
        }

        /// <summary>
        /// Compares exactly against each single-bit constant, so only values with one known bit
        /// decode. The menu bit gives turbo when isTURBO is true and Share otherwise.
        /// </summary>
        public static S_Const.S_ButtonKeyType dataWithMapKey(uint mapkey, bool isTURBO)
        {
            if (mapkey == DIR_UP_MAP)
            {
                return S_Const.S_ButtonKeyType.Up;
            }
            else if (mapkey == DIR_DOWN_MAP)
            {
                return S_Const.S_ButtonKeyType.Down;
            }
            else if (mapkey == DIR_LEFT_MAP)
            {
                return S_Const.S_ButtonKeyType.Left;
            }
            else if (mapkey == DIR_RIGHT_MAP)
            {
                return S_Const.S_ButtonKeyType.Right;
            }

            else if (mapkey == KEY_A_MAP)
            {
                return S_Const.S_ButtonKeyType.A;
            }
            else if (mapkey == KEY_B_MAP)
            {
                return S_Const.S_ButtonKeyType.B;
            }
            else if (mapkey == KEY_X_MAP)
            {
                return S_Const.S_ButtonKeyType.X;
            }
            else if (mapkey == KEY_Y_MAP)
            {
                return S_Const.S_ButtonKeyType.Y;
            }
            else if (mapkey == KEY_L1_MAP)
            {
                return S_Const.S_ButtonKeyType.L;
            }
            else if (mapkey == KEY_R1_MAP)
            {
                return S_Const.S_ButtonKeyType.R;
            }
            else if (mapkey == KEY_L2_MAP)
            {
                return S_Const.S_ButtonKeyType.L2;
            }
            else if (mapkey == KEY_R2_MAP)
            {
                return S_Const.S_ButtonKeyType.R2;
            }
            else if (mapkey == KEY_L3_MAP)
            {
                return S_Const.S_ButtonKeyType.L3;
            }
            else if (mapkey == KEY_R3_MAP)
            {
                return S_Const.S_ButtonKeyType.R3;
            }
            else if (mapkey == KEY_SELECT_MAP)
            {
                return S_Const.S_ButtonKeyType.SELECT;
            }
            else if (mapkey == KEY_START_MAP)
            {
                return S_Const.S_ButtonKeyType.START;
            }
            else if (mapkey == KEY_HOME_MAP)
            {
                return S_Const.S_ButtonKeyType.Home;
            }
            else if (mapkey == KEY_MENU_MAP)
            {
                if (isTURBO)
                {
                    return S_Const.S_ButtonKeyType.turbo;
                }
                else
                {
                    return S_Const.S_ButtonKeyType.Share;
                }
            }
            else if (mapkey == KEY_SCREENSHOT_MAP)
            {
                return S_Const.S_ButtonKeyType.screenshot;
            }
            else if (mapkey == KEY_TURBO_SINGLE_MAP)
            {
                return S_Const.S_ButtonKeyType.turbo3;
            }
            else if (mapkey == KEY_TURBO_AUTO_MAP)
            {
                return S_Const.S_ButtonKeyType.AutoTurbo;
            }

            // Zero, combined bits, KEY_BT_CON_MAP or any other value give N.
            return S_Const.S_ButtonKeyType.N;
        }


        /// <summary>
        /// Removes one key from a step mask through the ref argument and returns it, or returns End
        /// when nothing decodable is left. The test order decides the result: diagonal pairs are
        /// checked before single directions, so a mask with all four direction bits gives Left_Up
        /// and then Right_Down.
        /// </summary>
        private static S_DefineData.S_DefineMapKey DefineMapKeyWithMapKey(ref uint mapkey)
        {
            S_DefineData.S_DefineMapKey tempMapping = S_DefineData.S_DefineMapKey.End;
            if ((mapkey & DIR_UP_MAP) > 0 && (mapkey & DIR_LEFT_MAP) > 0)
            {
                // Subtracting clears the bits here, because the condition above confirmed both are
                // set.
                mapkey -= DIR_UP_MAP;
                mapkey -= DIR_LEFT_MAP;
                tempMapping = S_DefineData.S_DefineMapKey.Left_Up;
                return tempMapping;
            }
            if ((mapkey & DIR_UP_MAP) > 0 && (mapkey & DIR_RIGHT_MAP) > 0)
            {
                mapkey -= DIR_UP_MAP;
                mapkey -= DIR_RIGHT_MAP;
                tempMapping = S_DefineData.S_DefineMapKey.Right_Up;
                return tempMapping;
            }

            if ((mapkey & DIR_DOWN_MAP) > 0 && (mapkey & DIR_LEFT_MAP) > 0)
            {
                mapkey -= DIR_DOWN_MAP;
                mapkey -= DIR_LEFT_MAP;
                tempMapping = S_DefineData.S_DefineMapKey.Left_Down;
                return tempMapping;
            }

            if ((mapkey & DIR_DOWN_MAP) > 0 && (mapkey & DIR_RIGHT_MAP) > 0)
            {
                mapkey -= DIR_DOWN_MAP;
                mapkey -= DIR_RIGHT_MAP;
                tempMapping = S_DefineData.S_DefineMapKey.Right_Down;
                return tempMapping;
            }

            // Single directions are tested only when no diagonal pair matched. Up and down set
            // together without left or right give Up, then Down on the next call.
            if ((mapkey & DIR_UP_MAP) > 0)
            {
                mapkey -= DIR_UP_MAP;

                tempMapping = S_DefineData.S_DefineMapKey.Up;
                return tempMapping;
            }
            else if ((mapkey & DIR_DOWN_MAP) > 0)
            {
                mapkey -= DIR_DOWN_MAP;

                tempMapping = S_DefineData.S_DefineMapKey.Down;
                return tempMapping;
            }
            else if ((mapkey & DIR_LEFT_MAP) > 0)
            {
                mapkey -= DIR_LEFT_MAP;

                tempMapping = S_DefineData.S_DefineMapKey.Left;
                return tempMapping;
            }
            else if ((mapkey & DIR_RIGHT_MAP) > 0)
            {
                mapkey -= DIR_RIGHT_MAP;

                tempMapping = S_DefineData.S_DefineMapKey.Right;
                return tempMapping;
            }


            // Buttons are checked after all direction tests, so a mask with up and A gives Up
            // first, then A on the next call.
            if ((mapkey & KEY_A_MAP) > 0)
            {
                mapkey -= KEY_A_MAP;

                tempMapping = S_DefineData.S_DefineMapKey.A;
                return tempMapping;
            }
            else if ((mapkey & KEY_B_MAP) > 0)
            {
                mapkey -= KEY_B_MAP;

                tempMapping = S_DefineData.S_DefineMapKey.B;
                return tempMapping;
            }
            else if ((mapkey & KEY_X_MAP) > 0)
            {
                mapkey -= KEY_X_MAP;

                tempMapping = S_DefineData.S_DefineMapKey.X;
                return tempMapping;
            }
            else if ((mapkey & KEY_Y_MAP) > 0)
            {
                mapkey -= KEY_Y_MAP;

                tempMapping = S_DefineData.S_DefineMapKey.Y;
                return tempMapping;

            }
            else if ((mapkey & KEY_L1_MAP) > 0)
            {
                mapkey -= KEY_L1_MAP;

                tempMapping = S_DefineData.S_DefineMapKey.L1;
                return tempMapping;
            }
            else if ((mapkey & KEY_R1_MAP) > 0)
            {
                mapkey -= KEY_R1_MAP;

                tempMapping = S_DefineData.S_DefineMapKey.R1;
                return tempMapping;
            }
            else if ((mapkey & KEY_L2_MAP) > 0)
            {
                mapkey -= KEY_L2_MAP;

                tempMapping = S_DefineData.S_DefineMapKey.L2;
                return tempMapping;

            }
            else if ((mapkey & KEY_R2_MAP) > 0)
            {
                mapkey -= KEY_R2_MAP;

                tempMapping = S_DefineData.S_DefineMapKey.R2;
                return tempMapping;
            }
            else if ((mapkey & KEY_L3_MAP) > 0)
            {
                mapkey -= KEY_L3_MAP;

                tempMapping = S_DefineData.S_DefineMapKey.L3;
                return tempMapping;

            }
            else if ((mapkey & KEY_R3_MAP) > 0)
            {
                mapkey -= KEY_R3_MAP;

                tempMapping = S_DefineData.S_DefineMapKey.R3;
                return tempMapping;
            }
            else if ((mapkey & KEY_SELECT_MAP) > 0)
            {
                mapkey -= KEY_SELECT_MAP;
                return tempMapping;
            }
            else if ((mapkey & KEY_START_MAP) > 0)
            {
                mapkey -= KEY_START_MAP;
                return tempMapping;

            }
            else if ((mapkey & KEY_HOME_MAP) > 0)
            {
                mapkey -= KEY_HOME_MAP;
                return tempMapping;
            }
            else if ((mapkey & KEY_MENU_MAP) > 0)
            {
                mapkey -= KEY_MENU_MAP;
                return tempMapping;

            }
            else if ((mapkey & KEY_SCREENSHOT_MAP) > 0)
            {
                mapkey -= KEY_SCREENSHOT_MAP;
                return tempMapping;
            }
            else if ((mapkey & KEY_TURBO_SINGLE_MAP) > 0)
            {
                mapkey -= KEY_TURBO_SINGLE_MAP;
                return tempMapping;
            }

            // No handled bit is left, including a mask of 0, so the result is End.
            return tempMapping;
        }

        #region HandleSpecial_feature
        /// <summary>
        /// Feature record made of a flag word and the feature bit word that HandleSpecial_feature()
        /// builds.
        /// </summary>
        public struct joy_trigger_special_feature_t
        {
            public uint flag;
            public uint featrue;
        }

        /// <summary>
        /// Packs the flip options into feature bits: bit 0 left X, 1 left Y, 2 right X, 3 right Y,
        /// 4 S_STICKS.isLR_Filp, and 7 S_TRIGGER.isLR_Filp; bits 5 and 6 are never set here. For
        /// example, left X flip with S_TRIGGER.isLR_Filp gives 1 + 128 = 129.
        /// </summary>
        public static uint HandleSpecial_feature()
        {
            uint featrue = 0;
            if (S_STICKS.isLeftX_Flip)
            {
                featrue |= 0X01 << 0;
            }
            if (S_STICKS.isLeftY_Flip)
            {
                featrue |= 0X01 << 1;
            }
            if (S_STICKS.isRightX_Flip)
            {
                featrue |= 0X01 << 2;
            }
            if (S_STICKS.isRightY_Flip)
            {
                featrue |= 0X01 << 3;
            }
            if (S_STICKS.isLR_Filp)
            {
                featrue |= 0X01 << 4;
            }
            if (S_TRIGGER.isLR_Filp)
            {
                featrue |= 0X01 << 7;
            }
            return featrue;
        }



        /// <summary>
        /// Inverse of the overload above: reads the same bit positions back into the flip flags.
        /// </summary>
        public static void HandleSpecial_feature(uint feature)
        {
            // All six flags are cleared first, so any bit missing from the device value leaves its
            // flag false instead of keeping an old value.
            S_STICKS.isLeftX_Flip = false;
            S_STICKS.isLeftY_Flip = false;
            S_STICKS.isRightX_Flip = false;
            S_STICKS.isRightY_Flip = false;
            S_STICKS.isLR_Filp = false;
            S_TRIGGER.isLR_Filp = false;
            if ((feature & (0X01 << 0)) > 0)
            {
                S_STICKS.isLeftX_Flip = true;
            }
            if ((feature & (0X01 << 1)) > 0)
            {
                S_STICKS.isLeftY_Flip = true;
            }
            if ((feature & (0X01 << 2)) > 0)
            {
                S_STICKS.isRightX_Flip = true;
            }
            if ((feature & (0X01 << 3)) > 0)
            {
                S_STICKS.isRightY_Flip = true;
            }
            if ((feature & (0X01 << 4)) > 0)
            {
                S_STICKS.isLR_Filp = true;
            }
            if ((feature & (1 << 7)) > 0)
            {
                S_TRIGGER.isLR_Filp = true;
            }
        }
        #endregion
    }
}
