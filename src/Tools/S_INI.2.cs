/*
 * Saves and loads controller settings as Windows INI files through the kernel32 private-profile
 * functions: button mappings, stick and trigger ranges with flip flags, vibration levels, macros,
 * a description and a Config section. Each save deletes the target file first, then writes its
 * sections one after another, with blank lines appended between them by writeFile. The legacy read
 * path, readConfig, parses every value into private static staging fields and copies them into the
 * live S_STICKS, S_TRIGGER, S_SHAKE, S_Define and key mapping holders only after every check has
 * passed. The newer path, readConfigNew, edits a deep copy of the device record
 * (read_info_record_t_ini), indexed by the current platform, and writes it back to the device only
 * when the mappings, sticks, triggers and vibration have all parsed.
 */
using Advance.AdvancesUI;
using Advance.Data;
using Advance.GamePad;
using Advance.Hid;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using S_ButtonKeyType = Advance.Data.S_Const.S_ButtonKeyType;

namespace Advance.Tools
{
    public static class S_INI
    {
        /// <summary>
        /// Working copy of the device record used by readConfigNew. The readXNew helpers write into
        /// it, and it replaces Advances.SN30PlusAdvance.Instance.read_info_record_t only after
        /// mappings, sticks, triggers and vibration have all parsed, so a failed read leaves the
        /// live record as it was.
        /// </summary>
        public static Advances.new_user_custom_info_record_t read_info_record_t_ini;
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileInt(string lpApplicationName, string lpKeyName, int nDefault, string lpFileName);

        /// <summary>
        /// The native function returns the number of characters copied. Marshalled as bool, any
        /// nonzero count is true, so a missing key and a key whose value is empty both come back as
        /// false.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern bool GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        /// <summary>
        /// WritePrivateProfileString creates the file on its first write. writeFile only appends to
        /// a file that already exists, so its separators have an effect only after a section has
        /// been written.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern bool WritePrivateProfileString(string lpApplicationName, string lpKeyName, string lpString, string lpFileName);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern bool GetPrivateProfileSection(string lpAppName, string lpReturnedString, int nSize, string lpFileName);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern bool WritePrivateProfileSection(string lpAppName, string lpString, string lpFileName);

        /// <summary>
        /// Eighteen key names. INIlpKeyNameWithIndex casts an index to this enum, so 0 gives "A"
        /// and 17 gives "RT", while an index outside 0 to 17 yields the number itself as text.
        /// </summary>
        public enum INI_Mapping_KeyName
        {
            A, B, X, Y, L1, R1, L2, R2, L3, R3, SELECT, START, STAR, HOME, UP, DN, LF, RT
        }

        /// <summary>
        /// Writes the Switch and Xinput mapping tables from S_KeyMappingsTools, followed by the
        /// global stick, trigger, vibration and macro settings. It writes no Config section, so
        /// readConfigVersion returns false on a file produced here.
        /// </summary>
        public static void saveConfig(string fileName, string Description)
        {
            string text = fileName;
            // WritePrivateProfileString updates keys in place. Without this delete, sections from
            // an earlier save would stay in the file and be read back, for example a "Macros 3"
            // left over when only two macros now exist.
            deleteINI(text);
            saveMapping("Switch Mapping", S_KeyMappingsTools.getSwitchModeS_KeyMappings(), text);
            // A blank line goes between sections only once the file exists. If the mapping list
            // was empty, nothing has created the file yet and this separator is skipped.
            writeFile(text, "\n");
            saveMapping("Xinput Mapping", S_KeyMappingsTools.getXinputModeS_KeyMappings(), text);
            writeFile(text, "\n");
            saveStaicks(text);
            writeFile(text, "\n");
            saveTrigger(text);
            writeFile(text, "\n");
            saveVibration(text);
            writeFile(text, "\n");
            saveMacros(text);
            // Goes last. It writes nothing when the description is null or empty.
            saveDest(text, Description);
        }

        /// <summary>
        /// Xcloud layout: a single Mappings section taken from the active
        /// S_KeyMappings.Instance.Keymappings, then the shared stick, trigger, vibration and macro
        /// sections, and finally Config Version and PID so that readConfigVersion and readConfigPID
        /// can identify the file later.
        /// </summary>
        public static void saveConfigForXcloud(string fileName, string Description)
        {
            string text = fileName;
            deleteINI(text);
            saveMapping("Mappings", S_KeyMappings.Instance.Keymappings, text);
            writeFile(text, "\n");
            saveStaicks(text);
            writeFile(text, "\n");
            saveTrigger(text);
            writeFile(text, "\n");
            saveVibration(text);
            writeFile(text, "\n");
            saveMacros(text);
            saveDest(text, Description);
            saveConfigVersion(fileName, Version);
            saveConfigGamepad(fileName, VIDPID.PID_Xcloud);
        }


        /// <summary>
        /// Takes every value from the device record
        /// Advances.SN30PlusAdvance.Instance.read_info_record_t at the current platform index, not
        /// from the global setting classes. It writes Mappings, Sticks, Triggers, Vibration and
        /// "Macros N" sections, then Config Version, Platform and PID.
        /// </summary>
        public static void saveConfigNew(string fileName, string Description)
        {
            string text = fileName;
            deleteINI(text);
            // The platform index selects the entry in map_key, joystick, trigger, special_feature
            // and rumble. saveMacrosNew only recognises 0 to 3.
            int num = (int)SN30PlusAdvanceUI.Instance.platform;
            // swtichData turns the raw key array of this platform into an S_KeyMapping list, so
            // saveMapping can write it in the same form as the legacy tables.
            saveMapping("Mappings", SN30PlusAdvanceUI.Instance.swtichData(Advances.SN30PlusAdvance.Instance.read_info_record_t.map_key[num].mode.key), text);
            writeFile(text, "\n");
            saveStaicksNew(text, "Sticks", num);
            writeFile(text, "\n");
            // fileName and text are the same string here, so these helpers write to the same file
            // as the calls that take text.
            saveTriggerNew(fileName, "Triggers", num);
            writeFile(text, "\n");
            saveVibrationNew(fileName, "Vibration", num);
            writeFile(text, "\n");
            saveMacrosNew(fileName, "Macros", num);
            writeFile(text, "\n");
            saveDest(text, Description);
            saveConfigVersion(fileName, Version);

            // Stored as the integer platform index. readConfigPlatform returns it as text.
            saveConfigPlatform(fileName, num);
            saveConfigGamepad(fileName, VIDPID.PID_SN30Plus);
        }

        /// <summary>
        /// Builds the path from the gamepad type folder. For example, fileName "Race" becomes
        /// "&lt;type path&gt;/Race.ini". It then writes the legacy layout plus a USBUltimate
        /// section.
        /// </summary>
        public static void saveUSBConfig(string fileName, string Description)
        {
            string text = S_File.getGamePadTypePath() + "/" + fileName+".ini";
            saveConfig(text, Description);
            saveUSBUltimate(text);
            // PS4Color is only written when the connected device is the USB Ultimate and its
            // current gamepad selection is DS4. Otherwise the USBUltimate section holds only
            // GamePadType.
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                if (USBUltmate.current_useGamePad == USBUltmate.USBUltmateUSEGamePad.USBUltmateUSEGamePad_DS4)
                {
                    savePS4bar_color(text);
                }
            }
        }

        /// <summary>
        /// Written into Config/Version by the Xcloud and new-format saves and returned as text by
        /// readConfigVersion.
        /// </summary>
        public const string Version = "1";

        /// <summary>
        /// Each key is the Type name of an entry and each value is its Mapping name, both taken
        /// from S_ButtonKeyType.ToString(). The read side looks keys up by Type.ToString() and
        /// parses values with Enum.Parse, so renaming an enum member breaks files that are already
        /// saved. Two entries with the same Type write the same key, and the later one wins.
        /// </summary>
        private static void saveMapping(string ApplicationName, List<S_KeyMapping> keyMappings, string lpFileName)
        {
            for (int i = 0; i < keyMappings.Count; i++)
            {
                string lpKeyName = INIlpStringWithS_ButtonKeyType(keyMappings[i].Type);
                string lpStringType = INIlpStringWithS_ButtonKeyType(keyMappings[i].Mapping);
                WritePrivateProfileString(ApplicationName, lpKeyName, lpStringType, lpFileName);
            }
        }

        /// <summary>
        /// Flip flags are written as "1" or "0". readSticks accepts 0 to 128 for them, and
        /// readConfig treats any value above 0 as true.
        /// </summary>
        private static void saveStaicks(string lpFileName)
        {
            WritePrivateProfileString("Sticks", "L_Start", S_STICKS.LeftStart_value.ToString(), lpFileName);
            WritePrivateProfileString("Sticks", "L_End", S_STICKS.LeftEnd_value.ToString(), lpFileName);
            WritePrivateProfileString("Sticks", "L_X_Flip", S_STICKS.isLeftX_Flip ? "1" : "0", lpFileName);
            WritePrivateProfileString("Sticks", "L_Y_Flip", S_STICKS.isLeftY_Flip ? "1" : "0", lpFileName);
            WritePrivateProfileString("Sticks", "R_Start", S_STICKS.RightStart_value.ToString(), lpFileName);
            WritePrivateProfileString("Sticks", "R_End", S_STICKS.RightEnd_value.ToString(), lpFileName);
            WritePrivateProfileString("Sticks", "R_X_Flip", S_STICKS.isRightX_Flip ? "1" : "0", lpFileName);
            WritePrivateProfileString("Sticks", "R_Y_Flip", S_STICKS.isRightY_Flip ? "1" : "0", lpFileName);
            WritePrivateProfileString("Sticks", "LR_Filp", S_STICKS.isLR_Filp ? "1" : "0", lpFileName);
        }

        /// <summary>
        /// Trigger ranges are read back with a limit of 0 to 255, and each start must not exceed
        /// its end.
        /// </summary>
        private static void saveTrigger(string lpFileName)
        {
            WritePrivateProfileString("Triggers", "L_Start", S_TRIGGER.LeftStart_value.ToString(), lpFileName);
            WritePrivateProfileString("Triggers", "L_End", S_TRIGGER.LeftEnd_value.ToString(), lpFileName);
            WritePrivateProfileString("Triggers", "R_Start", S_TRIGGER.RightStart_value.ToString(), lpFileName);
            WritePrivateProfileString("Triggers", "R_End", S_TRIGGER.RightEnd_value.ToString(), lpFileName);
            WritePrivateProfileString("Triggers", "LR_Filp", S_TRIGGER.isLR_Filp ? "1" : "0", lpFileName);
        }

        /// <summary>
        /// Levels are read back only if they lie in 0 to 5.
        /// </summary>
        private static void saveVibration(string lpFileName)
        {
            WritePrivateProfileString("Vibration", "L_LV", S_SHAKE.Left_lv_value.ToString(), lpFileName);
            WritePrivateProfileString("Vibration", "R_LV", S_SHAKE.Right_lv_value.ToString(), lpFileName);
        }

        /// <summary>
        /// Each macro gets its own section, "Macros i", holding HotKey, a step count "index" with
        /// entries index_0 onward, and a delay count "timer" with entries timer_0 onward. For
        /// example, a macro with two steps and two delays writes HotKey, index=2, index_0, index_1,
        /// timer=2, timer_0 and timer_1.
        /// </summary>
        private static void saveMacros(string lpFileName)
        {
            string text = "";
            // readMacros only looks at "Macros 0" to "Macros 3", so macros at index 4 and above
            // are written here but never read back.
            for (int i = 0; i < S_Define.DefineDatas.Count; i++)
            {
                //1]
                text = "Macros " + i;
                WritePrivateProfileString(text, "HotKey", S_Define.DefineDatas[i].defineKey.ToString(), lpFileName);

                WritePrivateProfileString(text, "index", S_Define.DefineDatas[i].defineMapKeys.Count.ToString(), lpFileName);
                for (int j = 0; j < S_Define.DefineDatas[i].defineMapKeys.Count; j++)
                {
                    string key = "index_" + j;
                    WritePrivateProfileString(text, key, S_Define.DefineDatas[i].defineMapKeys[j].ToString(), lpFileName);
                }
                //2]
                WritePrivateProfileString(text, "timer", S_Define.DefineDatas[i].timer.Count.ToString(), lpFileName);
                for (int j = 0; j < S_Define.DefineDatas[i].timer.Count; j++)
                {
                    string key = "timer_" + j;
                    WritePrivateProfileString(text, key, S_Define.DefineDatas[i].timer[j].ToString(), lpFileName);
                }
                // WriteLine with empty content appends a single line break, which separates this
                // macro section from the next one.
                writeFile(lpFileName, "");
            }
        }
        /// <summary>
        /// Public so that callers can add or refresh the description on an existing file. A null or
        /// empty description writes nothing.
        /// </summary>
        public static void saveDest(string filePath, string Description)
        {
            if (Description == null)
            {
                return;
            }
            if (Description.Length != 0)
            {
                // The blank line is only added when the file already exists; see writeFile.
                writeFile(filePath, "\n");
                WritePrivateProfileString("Description", "Description", Description, filePath);
            }
        }

        /// <summary>
        /// Stores the enum value of the current gamepad selection as an integer.
        /// readUSBUltimateGamePadTyep returns it as text.
        /// </summary>
        private static void saveUSBUltimate(string lpFileName)
        {
            int gamepad_type = (int)USBUltmate.current_useGamePad;
            WritePrivateProfileString("USBUltimate", "GamePadType", gamepad_type.ToString(), lpFileName);
        }

        private static void savePS4bar_color(string lpFileName)
        {
            // Picks the colour entry of the adapter's current record, using cur_record_index as
            // the index into ps4bar_color.
            int gamepad_type = (int)USBUltmate.ultimate_adator_info.ps4bar_color[(int)USBUltmate.ultimate_adator_info.cur_record_index];
            WritePrivateProfileString("USBUltimate", "PS4Color", gamepad_type.ToString(), lpFileName);
        }

        /// <summary>
        /// Staging lists filled by the readers. They reach S_KeyMappings only after a full read
        /// succeeds.
        /// </summary>
        private static List<S_KeyMapping> switchS_KeyMapping = new List<S_KeyMapping>();
        private static List<S_KeyMapping> xinputS_KeyMapping = new List<S_KeyMapping>();
        private static List<S_KeyMapping> xcloud_KeyMapping = new List<S_KeyMapping>();
        /// <summary>
        /// Staging values for sticks, triggers and vibration. Sticks writes one of these only after
        /// the value has parsed and passed its range check, so a failed read leaves the earlier
        /// value in place. Every value that a successful read uses is overwritten first, so the
        /// defaults here matter only before any read.
        /// </summary>
        private static int STICKS_Left_Start = 0;
        private static int STICKS_Left_End = 0;
        private static int STICKS_Right_Start = 0;
        private static int STICKS_Right_End = 0;
        private static int STICKS_isLeftX_Flip = 0;
        private static int STICKS_isLeftY_Flip = 0;
        private static int STICKS_isRightX_Flip = 0;
        private static int STICKS_isRightY_Flip = 0;
        private static int STICKS_isLR_Filp = 0;
        /// <summary>
        /// Only readSticksNew and readStickForXcloud read Dpad_Filp. The legacy readSticks leaves
        /// this value alone.
        /// </summary>
        private static int STICKS_isDpad_Filp = 0;
        private static int TRIGGER_Left_Start = 0;
        private static int TRIGGER_Left_End = 0;
        private static int TRIGGER_Right_Start = 0;
        private static int TRIGGER_Right_End = 0;
        private static int TRIGGER_isLR_Filp = 0;
        private static int SHAKE_left_lv_value = 5;
        private static int SHAKE_right_lv_value = 5;
        /// <summary>
        /// Resets the mapping lists and the macro list before each read. The integer staging fields
        /// and xcloud_KeyMapping are not reset here.
        /// </summary>
        private static void emtpyData()
        {
            switchS_KeyMapping = new List<S_KeyMapping>();
            xinputS_KeyMapping = new List<S_KeyMapping>();
            m_readDefineData = new List<S_DefineData>();
        }
        /// <summary>
        /// Stops at the first section that fails and returns false before anything is applied, so
        /// the live settings change only when mappings, sticks, triggers and vibration have all
        /// validated. Macro errors never fail the read. On success it pushes the staging values
        /// into the live holders and records the file name.
        /// </summary>
        public static bool readConfig(string fileName)
        {
            string text = fileName;
            emtpyData();
            bool flag = true;
            // The current product id decides which mapping layout is read. For a product id other
            // than SN30Plus and Xcloud, no mappings are read, flag stays true, and only sticks,
            // triggers, vibration and macros are loaded.
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                flag = readMappingsConfig(text);
            }
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
            {
                flag = readMappingsForXcloud(text, "Mappings");
            }
            if (!flag)
            {
                return false;
            }
            flag = readSticks(text);
            if (!flag)
            {
                return false;
            }
            flag = readTriggers(text);
            if (!flag)
            {
                return false;
            }
            flag = readVibration(text);
            if (!flag)
            {
                return false;
            }
            // Each macro section is checked on its own. A bad or missing section is logged or
            // skipped and simply not added, and the read still succeeds.
            readMacros(text);

            // Both mode tables are stored, and then whichever one matches the current
            // ControllerMode becomes the active mapping list.
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                S_KeyMappingsTools.saveSwitchModeKeyMapping(switchS_KeyMapping);
                S_KeyMappingsTools.saveXinputModeKeyMapping(xinputS_KeyMapping);
                if (S_KeyMappings.Instance.ControllerMode == ControllerMode.SwitchMode)
                {
                    S_KeyMappings.Instance.Keymappings = S_KeyMappingsTools.getSwitchModeS_KeyMappings();
                }
                else
                {
                    S_KeyMappings.Instance.Keymappings = S_KeyMappingsTools.getXinputModeS_KeyMappings();
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
            {
                // A deep copy, so the active mappings do not share entries with the staging list
                // that the next read fills.
                S_KeyMappings.Instance.Keymappings = Tools.DeepCopyByXml<List<S_KeyMapping>>(xcloud_KeyMapping);
            }

            S_STICKS.LeftStart_value = STICKS_Left_Start;
            S_STICKS.LeftEnd_value = STICKS_Left_End;
            S_STICKS.RightStart_value = STICKS_Right_Start;
            S_STICKS.RightEnd_value = STICKS_Right_End;
            // Any value above 0 in the file counts as true, so "1" and "128" both turn the flag
            // on.
            S_STICKS.isLeftX_Flip = ((STICKS_isLeftX_Flip > 0) ? true : false);
            S_STICKS.isLeftY_Flip = ((STICKS_isLeftY_Flip > 0) ? true : false);
            S_STICKS.isRightX_Flip = ((STICKS_isRightX_Flip > 0) ? true : false);
            S_STICKS.isRightY_Flip = ((STICKS_isRightY_Flip > 0) ? true : false);
            S_STICKS.isLR_Filp = ((STICKS_isLR_Filp > 0) ? true : false);

            S_TRIGGER.LeftStart_value = TRIGGER_Left_Start;
            S_TRIGGER.LeftEnd_value = TRIGGER_Left_End;
            S_TRIGGER.RightStart_value = TRIGGER_Right_Start;
            S_TRIGGER.RightEnd_value = TRIGGER_Right_End;
            S_TRIGGER.isLR_Filp = ((TRIGGER_isLR_Filp > 0) ? true : false);

            S_SHAKE.Left_lv_value = SHAKE_left_lv_value;
            S_SHAKE.Right_lv_value = SHAKE_right_lv_value;

            // Replaces the whole macro list, so macros that were defined before the load are
            // dropped.
            S_Define.DefineDatas = m_readDefineData;

            // Hands the file name without its extension to S_AdvanceName. For example,
            // "C:/cfg/Race.ini" gives "Race".
            S_AdvanceName.unicodeFileName(Path.GetFileNameWithoutExtension(fileName));
            return true;
        }

        /// <summary>
        /// Parses the Mappings section into a list built locally by S_KeyMappingsTools.empty. The
        /// list is not stored anywhere, so the result only tells the caller whether every mapping
        /// key parsed.
        /// </summary>
        public static bool readConfigForXcloud(string fileName)
        {
            string text = fileName;
            emtpyData();
            List<S_KeyMapping> list = S_KeyMappingsTools.empty(switchS_KeyMapping);
            return readMappingsConfig("Mappings", text, list);
        }

        /// <summary>
        /// Picks a reader from the device type. It returns false on every path, whatever the read
        /// itself reported.
        /// </summary>
        public static bool readConfigANDRefreshUI(string fileName)
        {
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                // An older SN30Plus HID goes through the legacy staging path. Newer firmware goes
                // through the record path, after which the UI reloads itself from the updated
                // device record.
                if (HIDManage.isSN30PlusOldHid())
                {
                    readConfig(fileName);
                }
                else
                {
                    readConfigNew(fileName);
                    SN30PlusAdvanceUI.Instance.readInfo_recordData();
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
            {
                readConfig(fileName);
            }
            return false;
        }

        /// <summary>
        /// Rebuilds both staging lists from S_KeyMappingsTools.empty, with the Xinput flag for the
        /// second list, and then fills them from "Switch Mapping" and "Xinput Mapping". The first
        /// failure stops the read.
        /// </summary>
        private static bool readMappingsConfig(string filePath)
        {
            bool flag = true;
            switchS_KeyMapping = S_KeyMappingsTools.empty(switchS_KeyMapping);
            xinputS_KeyMapping = S_KeyMappingsTools.empty(xinputS_KeyMapping, isXinputModeS_KeyMapping: true);
            flag = readMappingsConfig("Switch Mapping", filePath, switchS_KeyMapping);
            if (!flag)
            {
                return false;
            }
            flag = readMappingsConfig("Xinput Mapping", filePath, xinputS_KeyMapping);
            if (!flag)
            {
                return false;
            }
            return flag;
        }
        /// <summary>
        /// Walks the template list and fills each entry's Mapping in place, using the entry's Type
        /// name as the key. Keys in the file that match no template entry are ignored. On a
        /// failure, the entries before it have already been changed, which is why callers only
        /// publish the list on success.
        /// </summary>
        private static bool readMappingsConfig(string section, string filePath, List<S_KeyMapping> keyMappings)
        {
            bool flag = true;
            for (int i = 0; i < keyMappings.Count; i++)
            {
                string key = keyMappings[i].Type.ToString();
                string tmp = "";
                // The return value is ignored here. A missing key leaves tmp empty, Enum.Parse
                // throws on an empty string, and ButtonKeyWithvalue returns loadIniError, which
                // the next check reports.
                IniReadValue(section, key, filePath, ref tmp);
                S_ButtonKeyType s_ButtonKeyType = ButtonKeyWithvalue(tmp);
                // For example, "A=Q" where Q is not an S_ButtonKeyType member becomes
                // loadIniError, is logged with its section and key, and aborts the whole mapping
                // read.
                if (s_ButtonKeyType == S_ButtonKeyType.loadIniError)
                {
                    Errors.Error("Can't find [" + section + "]  key :" + key + " value: is invalid");
                    return false;
                }
                keyMappings[i].Mapping = s_ButtonKeyType;
            }
            return flag;
        }

        /// <summary>
        /// Every key, flip flags included, must be an integer from 0 to 128. For example,
        /// L_Start=10 with L_End=120 passes, while L_Start=60 with L_End=40 passes the range checks
        /// but fails the order check further down.
        /// </summary>
        private static bool readSticks(string filePath)
        {
            bool flag = true;
            string section = "Sticks";
            //read Left_Start
            flag = Sticks(section, "L_Start", filePath, ref STICKS_Left_Start, 128);
            if (!flag)
            {
                return false;
            }
            //read Left_End
            flag = Sticks(section, "L_End", filePath, ref STICKS_Left_End, 128);
            if (!flag)
            {
                return false;
            }
            //read Right_Start
            flag = Sticks(section, "R_Start", filePath, ref STICKS_Right_Start, 128);
            if (!flag)
            {
                return false;
            }
            //read Right_End
            flag = Sticks(section, "R_End", filePath, ref STICKS_Right_End, 128);
            if (!flag)
            {
                return false;
            }
            //read isLeft_X_Flip
            flag = Sticks(section, "L_X_Flip", filePath, ref STICKS_isLeftX_Flip, 128);
            if (!flag)
            {
                return false;
            }
            //read isLeft_Y_Flip
            flag = Sticks(section, "L_Y_Flip", filePath, ref STICKS_isLeftY_Flip, 128);
            if (!flag)
            {
                return false;
            }
            //read isRight_X_Flip
            flag = Sticks(section, "R_X_Flip", filePath, ref STICKS_isRightX_Flip, 128);
            if (!flag)
            {
                return false;
            }
            //read isRight_Y_Flip
            flag = Sticks(section, "R_Y_Flip", filePath, ref STICKS_isRightY_Flip, 128);
            if (!flag)
            {
                return false;
            }
            //read isLR_Filp
            flag = Sticks(section, "LR_Filp", filePath, ref STICKS_isLR_Filp, 128);
            if (!flag)
            {
                return false;
            }

            // The order check runs after all nine reads, so on this failure the staging fields
            // already hold the new values, but readConfig returns before applying them.
            if (STICKS_Left_Start > STICKS_Left_End)
            {
                Errors.Error("Error:  [" + section + "]   L_Start.value > L_End.value " + STICKS_Left_Start + ">" + STICKS_Left_End);
                return false;
            }
            if (STICKS_Right_Start > STICKS_Right_End)
            {
                Errors.Error("Error:  [" + section + "]   R_Start.value > R_End.value " + STICKS_Right_Start + ">" + STICKS_Right_End);
                return false;
            }
            return flag;
        }
        /// <summary>
        /// Same pattern as readSticks with a wider limit of 0 to 255 per value, LR_Filp included,
        /// followed by the start-not-above-end checks.
        /// </summary>
        private static bool readTriggers(string filePath)
        {
            bool flag = true;
            //read Left_Start
            string section = "Triggers";
            flag = Sticks(section, "L_Start", filePath, ref TRIGGER_Left_Start, 255);
            if (!flag)
            {
                return false;
            }
            //read Left_End
            flag = Sticks(section, "L_End", filePath, ref TRIGGER_Left_End, 255);
            if (!flag)
            {
                return false;
            }
            //read Right_Start
            flag = Sticks(section, "R_Start", filePath, ref TRIGGER_Right_Start, 255);
            if (!flag)
            {
                return false;
            }
            //read Right_End
            flag = Sticks(section, "R_End", filePath, ref TRIGGER_Right_End, 255);
            if (!flag)
            {
                return false;
            }
            //read isLR_Filp
            flag = Sticks(section, "LR_Filp", filePath, ref TRIGGER_isLR_Filp, 255);
            if (!flag)
            {
                return false;
            }


            if (TRIGGER_Left_Start > TRIGGER_Left_End)
            {
                Errors.Error("Error:  [" + section + "]   L_Start.value > L_End.value " + TRIGGER_Left_Start + ">" + TRIGGER_Left_End);
                return false;
            }
            if (TRIGGER_Right_Start > TRIGGER_Right_End)
            {
                Errors.Error("Error:  [" + section + "]   R_Start.value > R_End.value " + TRIGGER_Right_Start + ">" + TRIGGER_Right_End);
                return false;
            }
            return flag;
        }
        /// <summary>
        /// Both levels must lie in 0 to 5 inclusive. A value of 6 or higher, or a negative one,
        /// fails the read.
        /// </summary>
        private static bool readVibration(string filePath)
        {
            bool flag = true;
            string section = "Vibration";
            flag = Sticks(section, "L_LV", filePath, ref SHAKE_left_lv_value, 5);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "R_LV", filePath, ref SHAKE_right_lv_value, 5);
            if (!flag)
            {
                return false;
            }
            return flag;
        }
        /// <summary>
        /// Macros collected by readMacros during a single load. It is replaced rather than cleared,
        /// so the list earlier handed to S_Define.DefineDatas is not modified.
        /// </summary>
        private static List<S_DefineData> m_readDefineData = new List<S_DefineData>();
        /// <summary>
        /// Always tries exactly four sections, "Macros 0" to "Macros 3". The individual results are
        /// ignored.
        /// </summary>
        private static void readMacros(string filePath)
        {
            readMacros("Macros 0", filePath);
            readMacros("Macros 1", filePath);
            readMacros("Macros 2", filePath);
            readMacros("Macros 3", filePath);
        }
        /// <summary>
        /// Builds one S_DefineData from a section and appends it to m_readDefineData only when the
        /// hotkey and every step name are valid. Counts are limited to 0 to 1000. A step that fails
        /// to parse drops only this macro, not the whole configuration.
        /// </summary>
        private static bool readMacros(string section, string filePath)
        {
            bool flag = true;
            S_DefineData s_DefineData = new S_DefineData();
            string tmp = "";
            // The silent reader is used so that a section missing from the file is skipped without
            // an error message. An empty HotKey value is skipped the same way.
            flag = IniReadMacrosValue(section, "HotKey", filePath, ref tmp);
            if (!flag)
            { return false; }
            S_ButtonKeyType s_ButtonKeyType = ButtonKeyWithvalue(tmp);
            // Only a HotKey that parses to N is rejected here. An unparsable value comes back from
            // ButtonKeyWithvalue as loadIniError.
            if (s_ButtonKeyType == S_ButtonKeyType.N)
            {
                Errors.Error("Can't find [" + section + "]  key : HotKey  value: is invalid");
                return false;
            }
            s_DefineData.defineKey = s_ButtonKeyType;
            int index = 0;
            // The result is ignored. If "index" is missing, not a number or above 1000, the error
            // is logged, index stays 0, and the macro gets no steps.
            Sticks(section, "index", filePath, ref index, 1000);
            List<S_DefineData.S_DefineMapKey> list = new List<S_DefineData.S_DefineMapKey>();
            for (int i = 0; i < index; i++)
            {
                string key2 = "index_" + i;
                string tmp2 = "";
                flag = IniReadValue(section, key2, filePath, ref tmp2);
                if (!flag)
                {
                    return false;
                }
                // A name that does not parse becomes S_DefineMapKey.N, which is treated as invalid
                // just below.
                S_DefineData.S_DefineMapKey key = S_DefineMapKeyWithvalue(tmp2);
                if (key == S_DefineData.S_DefineMapKey.N)
                {
                    Errors.Error("Can't find [" + section + "]  key :" + key2 + " value: is invalid");
                    return false;
                }
                list.Add(key);
            }

            int timer_int = 0;
            // Same as index: a missing or out-of-range "timer" leaves the count at 0, so the macro
            // has no delays.
            Sticks(section, "timer", filePath, ref timer_int, 1000);
            List<int> list_timer = new List<int>();
            for (int i = 0; i < timer_int; i++)
            {
                string key = "timer_" + i;
                string tmp2 = "";
                flag = IniReadValue(section, key, filePath, ref tmp2);
                if (!flag)
                {
                    return false;
                }
                // Non-numeric delays are dropped silently, so the timer list can end up shorter
                // than the count in the file. For example, with timer=3 and timer_1=abc, the list
                // holds two values.
                try
                {
                    int timer = Int32.Parse(tmp2);
                    list_timer.Add(timer);
                }
                catch
                {
                }
            }

            s_DefineData.timer = list_timer;
            s_DefineData.defineMapKeys = list;
            // The display name is derived from the hotkey and is never read from the file.
            s_DefineData.defineName = S_Define.hotKeyNameWith(s_DefineData.defineKey);
            m_readDefineData.Add(s_DefineData);

            return flag;
        }
        /// <summary>
        /// Returns false, leaving desc unchanged, when the Description section or key is missing or
        /// its value is empty. No error is logged, since saveDest often writes no description.
        /// </summary>
        public static bool readDest(ref string desc, string filePath)
        {
            bool flag = true;
            string tmp = "";
            flag = IniReadMacrosValue("Description", "Description", filePath, ref tmp);
            if (!flag)
            {
                return false;
            }
            desc = tmp;
            return flag;
        }


        /// <summary>
        /// Returns the stored enum value as text, for example "2". The caller does the conversion,
        /// and the value stays unchanged when the key is absent.
        /// </summary>
        public static bool readUSBUltimateGamePadTyep(ref string gamePadType, string filePath)
        {
            bool flag = true;
            string tmp = "";
            flag = IniReadMacrosValue("USBUltimate", "GamePadType", filePath, ref tmp);
            if (!flag)
            {
                return false;
            }
            gamePadType = tmp;
            return flag;
        }

        /// <summary>
        /// Despite its name, section is the key read inside the "USBUltimate" section, for example
        /// "PS4Color".
        /// </summary>
        public static bool readPS4Color(ref string colorstring, string filePath, string section)
        {
            bool flag = true;
            string tmp = "";
            flag = IniReadMacrosValue("USBUltimate", section, filePath, ref tmp);
            if (!flag)
            {
                return false;
            }
            colorstring = tmp;
            return flag;
        }

        //read config value after set value
        private static bool Sticks(string section, string key, string filePath, ref int start_end, int maxnumber)
        {
            // Reads one integer key into start_end and returns true, or logs an error and returns
            // false, leaving start_end unchanged. With maxnumber 128: "64" is stored, "129" fails
            // the range check, and "abc" fails parsing. Int32.Parse accepts surrounding spaces and
            // a sign, so "-3" parses and then fails the range check.
            bool flag = true;
            string tmp = "";
            flag = IniReadValue(section, key, filePath, ref tmp);
            if (!flag)
            {
                return false;
            }
            int num = 0;
            try
            {
                num = Int32.Parse(tmp);
            }
            catch
            {
                Errors.Error("Can't find [" + section + "]  key :" + key + " value : " + tmp + " is Not a number (Interval: 0 - " + maxnumber + ")");
                return false;
            }
            flag = SticksInterval(num, section, key, maxnumber);
            if (!flag)
            {
                return false;
            }
            start_end = num;
            return flag;
        }
        /// <summary>
        /// The range is inclusive at both ends: 0 and maxnumber are accepted, and -1 or maxnumber +
        /// 1 are rejected and logged.
        /// </summary>
        private static bool SticksInterval(int interval, string section, string key, int maxnumber)
        {
            bool flag = true;
            if (interval < 0 || interval > maxnumber)
            {
                Errors.Error("Can't find [" + section + "]  key : " + key + " value : " + interval + " is invalid. (Interval: 0 - " + maxnumber + " )");
                flag = false;
            }
            return flag;
        }

        //other
        public static bool IniReadValue(string section, string skey, string path, ref string tmp)
        {
            // The buffer holds 50 characters, so longer values come back truncated to 49. The
            // error is logged both when the key is missing and when its value is empty, because
            // both make the native call return zero.
            StringBuilder stringBuilder = new StringBuilder(50);
            bool result = GetPrivateProfileString(section, skey, "", stringBuilder, 50, path);
            tmp = stringBuilder.ToString();
            if (!result)
            {
                Errors.Error("Can't find [" + section + "]  key :" + skey);
            }
            return result;
        }
        /// <summary>
        /// The same read as IniReadValue, but without logging, for optional keys such as the
        /// description, the Config entries and macro hotkeys.
        /// </summary>
        public static bool IniReadMacrosValue(string section, string skey, string path, ref string tmp)
        {
            StringBuilder stringBuilder = new StringBuilder(50);
            bool result = GetPrivateProfileString(section, skey, "", stringBuilder, 50, path);
            tmp = stringBuilder.ToString();
            return result;
        }
        /// <summary>
        /// A missing file is not an error. If deleting fails, the problem is logged and the save
        /// goes on writing into the existing file, updating its keys in place.
        /// </summary>
        private static void deleteINI(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return;
            }
            try
            {
                File.Delete(filePath);
            }
            catch (Exception ee)
            {
                Errors.Error("DeleteINI Error : " + ee.Message);
            }
        }

        /// <summary>
        /// Appends content followed by a line break, so "\n" produces an empty line and "" a single
        /// line break. It does nothing when the file does not exist yet.
        /// </summary>
        private static void writeFile(string filePath, string content)
        {
            if (!File.Exists(filePath))
            {
                return;
            }
            try
            {
                StreamWriter text = File.AppendText(filePath);
                text.WriteLine(content);
                text.Flush();
                text.Close();
            }
            catch (Exception ee)
            {
                Errors.Error("File.AppendText Error : " + ee.Message);
            }
        }
        /// <summary>
        /// Enum.Parse is case-sensitive here and also accepts numeric strings, so "3" maps to the
        /// member with value 3. Any failure, including an empty string, returns loadIniError, so N
        /// is returned only for the text "N".
        /// </summary>
        public static S_ButtonKeyType ButtonKeyWithvalue(string value)
        {
            S_ButtonKeyType result = S_ButtonKeyType.N;
            try
            {
                result = (S_ButtonKeyType)Enum.Parse(typeof(S_ButtonKeyType), value);
            }
            catch
            {
                return S_ButtonKeyType.loadIniError;
            }
            return result;
        }
        /// <summary>
        /// A parse failure returns N, which readMacros treats as an invalid step name.
        /// </summary>
        public static S_DefineData.S_DefineMapKey S_DefineMapKeyWithvalue(string value)
        {
            S_DefineData.S_DefineMapKey result = S_DefineData.S_DefineMapKey.N;
            try
            {
                result = (S_DefineData.S_DefineMapKey)Enum.Parse(typeof(S_DefineData.S_DefineMapKey), value);
            }
            catch
            {
            }
            return result;
        }

        private static string INIlpKeyNameWithIndex(int i)
        {
            return ((INI_Mapping_KeyName)i).ToString();
        }
        /// <summary>
        /// The text written into mapping values. It must match what ButtonKeyWithvalue parses back.
        /// </summary>
        private static string INIlpStringWithS_ButtonKeyType(S_ButtonKeyType mapping)
        {
            return mapping.ToString();
        }


        /// <summary>
        /// Ranges come from joystick[index].range, with 0 for the left stick and 1 for the right.
        /// The flags are bits of special_feature[index].featrue.
        /// </summary>
        private static void saveStaicksNew(string lpFileName, string name, int index)
        {
            int num = index;
            byte start_value = Advances.SN30PlusAdvance.Instance.read_info_record_t.joystick[num].range[0].start_value;
            byte end_value = Advances.SN30PlusAdvance.Instance.read_info_record_t.joystick[num].range[0].end_value;
            byte start_value2 = Advances.SN30PlusAdvance.Instance.read_info_record_t.joystick[num].range[1].start_value;
            byte end_value2 = Advances.SN30PlusAdvance.Instance.read_info_record_t.joystick[num].range[1].end_value;
            // Bit layout: 1 is L_X, 2 is L_Y, 4 is R_X, 8 is R_Y, 16 is LR and 0x100 is Dpad. For
            // example, featrue 0x113 writes L_X_Flip, L_Y_Flip, LR_Filp and Dpad_Filp as 1, and
            // the right-axis flips as 0.
            uint num2 = Advances.SN30PlusAdvance.Instance.read_info_record_t.special_feature[num].featrue & 1;
            uint num3 = Advances.SN30PlusAdvance.Instance.read_info_record_t.special_feature[num].featrue & 2;
            uint num4 = Advances.SN30PlusAdvance.Instance.read_info_record_t.special_feature[num].featrue & 4;
            uint num5 = Advances.SN30PlusAdvance.Instance.read_info_record_t.special_feature[num].featrue & 8;
            uint num6 = Advances.SN30PlusAdvance.Instance.read_info_record_t.special_feature[num].featrue & 16;
            uint num7 = Advances.SN30PlusAdvance.Instance.read_info_record_t.special_feature[num].featrue & 0x100;
            WritePrivateProfileString(name, "L_Start", start_value.ToString(), lpFileName);
            WritePrivateProfileString(name, "L_End", end_value.ToString(), lpFileName);
            WritePrivateProfileString(name, "L_X_Flip", (num2 > 0) ? "1" : "0", lpFileName);
            WritePrivateProfileString(name, "L_Y_Flip", (num3 > 0) ? "1" : "0", lpFileName);
            WritePrivateProfileString(name, "R_Start", start_value2.ToString(), lpFileName);
            WritePrivateProfileString(name, "R_End", end_value2.ToString(), lpFileName);
            WritePrivateProfileString(name, "R_X_Flip", (num4 > 0) ? "1" : "0", lpFileName);
            WritePrivateProfileString(name, "R_Y_Flip", (num5 > 0) ? "1" : "0", lpFileName);
            WritePrivateProfileString(name, "LR_Filp", (num6 > 0) ? "1" : "0", lpFileName);
            WritePrivateProfileString(name, "Dpad_Filp", (num7 > 0) ? "1" : "0", lpFileName);
        }

        /// <summary>
        /// Trigger ranges use the same left/right layout as the sticks. LR_Filp is bit 0x80 of the
        /// same featrue word that holds the stick flags.
        /// </summary>
        private static void saveTriggerNew(string lpFileName, string name, int index)
        {
            int num = index;
            byte start_value = Advances.SN30PlusAdvance.Instance.read_info_record_t.trigger[num].range[0].start_value;
            byte end_value = Advances.SN30PlusAdvance.Instance.read_info_record_t.trigger[num].range[0].end_value;
            byte start_value2 = Advances.SN30PlusAdvance.Instance.read_info_record_t.trigger[num].range[1].start_value;
            byte end_value2 = Advances.SN30PlusAdvance.Instance.read_info_record_t.trigger[num].range[1].end_value;
            uint num2 = Advances.SN30PlusAdvance.Instance.read_info_record_t.special_feature[num].featrue & 0x80;
            WritePrivateProfileString(name, "L_Start", start_value.ToString(), lpFileName);
            WritePrivateProfileString(name, "L_End", end_value.ToString(), lpFileName);
            WritePrivateProfileString(name, "R_Start", start_value2.ToString(), lpFileName);
            WritePrivateProfileString(name, "R_End", end_value2.ToString(), lpFileName);
            WritePrivateProfileString(name, "LR_Filp", (num2 > 0) ? "1" : "0", lpFileName);
        }
        /// <summary>
        /// The device stores rumble as floats in zoom_out, with index 0 for left and 1 for right.
        /// They are converted to the integer levels that the Vibration section uses, and
        /// readVibrationNew converts them back with skakeFloatWithLv.
        /// </summary>
        private static void saveVibrationNew(string lpFileName, string name, int index)
        {
            int num = index;
            int num2 = BasicAdvanceUIData.skakeLvWithFloat(Advances.SN30PlusAdvance.Instance.read_info_record_t.rumble[num].zoom_out[0]);
            int num3 = BasicAdvanceUIData.skakeLvWithFloat(Advances.SN30PlusAdvance.Instance.read_info_record_t.rumble[num].zoom_out[1]);
            WritePrivateProfileString(name, "L_LV", num2.ToString(), lpFileName);
            WritePrivateProfileString(name, "R_LV", num3.ToString(), lpFileName);
        }
        /// <summary>
        /// Platforms 0 and 1 take their macros from macro_fun[0] and macro_fun[1], and platforms 2
        /// and 3 from other_macro_fun[0] and other_macro_fun[1]. Any other index leaves the list
        /// empty, so no macro sections are written.
        /// </summary>
        private static void saveMacrosNew(string lpFileName, string name, int index)
        {
            int num = index;
            string text = "";
            List<S_DefineData> list = new List<S_DefineData>();
            if (num >= 2)
            {
                if (num == 2)
                {
                    list = SN30PlusAdvanceUI.Instance.switchdefinesData(Advances.SN30PlusAdvance.Instance.read_info_record_t.other_macro_fun[0]);
                }
                if (num == 3)
                {
                    list = SN30PlusAdvanceUI.Instance.switchdefinesData(Advances.SN30PlusAdvance.Instance.read_info_record_t.other_macro_fun[1]);
                }
            }
            else
            {
                if (num == 0)
                {
                    list = SN30PlusAdvanceUI.Instance.switchdefinesData(Advances.SN30PlusAdvance.Instance.read_info_record_t.macro_fun[0]);
                }
                if (num == 1)
                {
                    list = SN30PlusAdvanceUI.Instance.switchdefinesData(Advances.SN30PlusAdvance.Instance.read_info_record_t.macro_fun[1]);
                }
            }
            // Same section layout as saveMacros, with name as the prefix, so "Macros 0" to "Macros
            // 3" can be read back by readMacrosNew.
            for (int i = 0; i < list.Count; i++)
            {
                //1]
                text = name + " " + i;
                WritePrivateProfileString(text, "HotKey", list[i].defineKey.ToString(), lpFileName);
                WritePrivateProfileString(text, "index", list[i].defineMapKeys.Count.ToString(), lpFileName);
                for (int j = 0; j < list[i].defineMapKeys.Count; j++)
                {
                    string key = "index_" + j;
                    WritePrivateProfileString(text, key, list[i].defineMapKeys[j].ToString(), lpFileName);
                }
                //2]
                WritePrivateProfileString(text, "timer", list[i].timer.Count.ToString(), lpFileName);
                for (int j = 0; j < list[i].timer.Count; j++)
                {
                    string key = "timer_" + j;
                    WritePrivateProfileString(text, key, list[i].timer[j].ToString(), lpFileName);
                }
                writeFile(lpFileName, "");
            }
        }

        /// <summary>
        /// Version, Platform and PID share the Config section, which readConfigVersion,
        /// readConfigPlatform and readConfigPID read back as text.
        /// </summary>
        private static void saveConfigVersion(string lpFileName, string version)
        {
            WritePrivateProfileString("Config", "Version", version, lpFileName);
        }
        private static void saveConfigPlatform(string lpFileName, int platform)
        {
            WritePrivateProfileString("Config", "Platform", platform.ToString(), lpFileName);
        }
        private static void saveConfigGamepad(string lpFileName, int PID)
        {
            WritePrivateProfileString("Config", "PID", PID.ToString(), lpFileName);
        }

        /// <summary>
        /// Returns false, leaving version unchanged, when the Config section or the key is missing,
        /// which is the case for files written by saveConfig.
        /// </summary>
        public static bool readConfigVersion(ref string version, string filePath)
        {
            bool flag = true;
            string tmp = "";
            flag = IniReadMacrosValue("Config", "Version", filePath, ref tmp);
            if (!flag)
            {
                return false;
            }
            version = tmp;
            return flag;
        }
        public static bool readConfigPID(ref string PID, string filePath)
        {
            bool flag = true;
            string tmp = "";
            flag = IniReadMacrosValue("Config", "PID", filePath, ref tmp);
            if (!flag)
            {
                return false;
            }
            PID = tmp;
            return flag;
        }
        public static bool readConfigPlatform(ref string Platform, string filePath)
        {
            bool flag = true;
            string tmp = "";
            flag = IniReadMacrosValue("Config", "Platform", filePath, ref tmp);
            if (!flag)
            {
                return false;
            }
            Platform = tmp;
            return flag;
        }

        /// <summary>
        /// Loads a new-format file into the record of the current platform only. Each section
        /// helper edits read_info_record_t_ini, and the first failure returns false before the
        /// working copy is published. The order matters because readSticksNew overwrites the
        /// feature word and readTriggersNew then adds its bit to it.
        /// </summary>
        public static bool readConfigNew(string fileName)
        {
            string text = fileName;
            emtpyData();
            // Starts from a deep copy of the live record, so platforms and fields the file does
            // not cover keep their current values.
            read_info_record_t_ini = Tools.DeepCopyByXml<Advances.new_user_custom_info_record_t>(Advances.SN30PlusAdvance.Instance.read_info_record_t);
            bool flag = true;
            // The file's own Config/Platform value is not used. Data always goes to the platform
            // currently selected in the UI.
            int num = (int)SN30PlusAdvanceUI.Instance.platform;
            flag = readMappingsConfigNew(text, "Mappings", num);
            if (!flag)
            {
                return false;
            }
            flag = readSticksNew(text, "Sticks", num);
            if (!flag)
            {
                return false;
            }
            flag = readTriggersNew(text, "Triggers", num);
            if (!flag)
            {
                return false;
            }
            flag = readVibrationNew(text, "Vibration", num);
            if (!flag)
            {
                return false;
            }
            // Macro problems never fail the load. Missing or invalid sections just reduce the
            // macro count.
            readMacrosNew(text, "Macros", num);
            S_AdvanceName.unicodeFileName(Path.GetFileNameWithoutExtension(fileName));
            // Stores the encoded file name bytes that unicodeFileName produced into the name slot
            // of this platform.
            read_info_record_t_ini.file_name[num].name = Tools.DeepCopyByXml<byte[]>(S_AdvanceName.file_name);
            // Publishing happens only here, as a deep copy, so later changes to
            // read_info_record_t_ini do not touch the device record.
            Advances.SN30PlusAdvance.Instance.read_info_record_t = Tools.DeepCopyByXml<Advances.new_user_custom_info_record_t>(read_info_record_t_ini);
            return flag;
        }

        /// <summary>
        /// Parses the Mappings section into a fresh template list, then converts it with
        /// readkey_map into the raw key array of this platform. On failure, the working copy is
        /// left unchanged.
        /// </summary>
        private static bool readMappingsConfigNew(string filePath, string name, int index)
        {
            int num = index;
            List<S_KeyMapping> list = S_KeyMappingsTools.empty(switchS_KeyMapping);
            bool flag = true;
            flag = readMappingsConfig(name, filePath, list);
            if (!flag)
            {
                return false;
            }
            read_info_record_t_ini.map_key[num].mode.key = Tools.DeepCopyByXml<uint[]>(SN30PlusAdvanceUI.Instance.readkey_map(list));
            return flag;
        }
        /// <summary>
        /// Validates like readSticks, adding Dpad_Filp, and then writes the ranges and flags into
        /// the working copy for the given platform.
        /// </summary>
        private static bool readSticksNew(string filePath, string name, int index)
        {
            int num = index;
            bool flag = true;
            string section = name;
            flag = Sticks(section, "L_Start", filePath, ref STICKS_Left_Start, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "L_End", filePath, ref STICKS_Left_End, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "R_Start", filePath, ref STICKS_Right_Start, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "R_End", filePath, ref STICKS_Right_End, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "L_X_Flip", filePath, ref STICKS_isLeftX_Flip, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "L_Y_Flip", filePath, ref STICKS_isLeftY_Flip, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "R_X_Flip", filePath, ref STICKS_isRightX_Flip, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "R_Y_Flip", filePath, ref STICKS_isRightY_Flip, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "LR_Filp", filePath, ref STICKS_isLR_Filp, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "Dpad_Filp", filePath, ref STICKS_isDpad_Filp, 128);
            if (!flag)
            {
                return false;
            }
            if (STICKS_Left_Start > STICKS_Left_End)
            {
                Errors.Error("Error:  [" + section + "]   L_Start.value > L_End.value " + STICKS_Left_Start + ">" + STICKS_Left_End);
                return false;
            }
            if (STICKS_Right_Start > STICKS_Right_End)
            {
                Errors.Error("Error:  [" + section + "]   R_Start.value > R_End.value " + STICKS_Right_Start + ">" + STICKS_Right_End);
                return false;
            }
            // The range checks cap every value at 128, so these byte casts never truncate.
            read_info_record_t_ini.joystick[num].range[0].start_value = (byte)STICKS_Left_Start;
            read_info_record_t_ini.joystick[num].range[0].end_value = (byte)STICKS_Left_End;
            read_info_record_t_ini.joystick[num].range[1].start_value = (byte)STICKS_Right_Start;
            read_info_record_t_ini.joystick[num].range[1].end_value = (byte)STICKS_Right_End;
            // Example: only L_Y_Flip and Dpad_Filp set gives 2 | 256 = 258 (0x102). Any flag value
            // above 0 sets its bit.
            int num2 = 0;
            num2 |= ((STICKS_isLeftX_Flip > 0) ? 1 : 0);
            num2 |= ((STICKS_isLeftY_Flip > 0) ? 2 : 0);
            num2 |= ((STICKS_isRightX_Flip > 0) ? 4 : 0);
            num2 |= ((STICKS_isRightY_Flip > 0) ? 8 : 0);
            num2 |= ((STICKS_isLR_Filp > 0) ? 16 : 0);
            num2 |= ((STICKS_isDpad_Filp > 0) ? 256 : 0);
            // Plain assignment clears every other bit of featrue, including the trigger bit 0x80,
            // so readTriggersNew has to run after this to put that bit back.
            read_info_record_t_ini.special_feature[num].featrue = (uint)num2;
            return flag;
        }
        /// <summary>
        /// Validates trigger ranges from 0 to 255 with start not above end, stores them in range[0]
        /// for left and range[1] for right, and merges LR_Filp into the feature word.
        /// </summary>
        private static bool readTriggersNew(string filePath, string name, int index)
        {
            int num = index;
            bool flag = true;
            string section = name;
            flag = Sticks(section, "L_Start", filePath, ref TRIGGER_Left_Start, 255);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "L_End", filePath, ref TRIGGER_Left_End, 255);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "R_Start", filePath, ref TRIGGER_Right_Start, 255);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "R_End", filePath, ref TRIGGER_Right_End, 255);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "LR_Filp", filePath, ref TRIGGER_isLR_Filp, 255);
            if (!flag)
            {
                return false;
            }
            if (TRIGGER_Left_Start > TRIGGER_Left_End)
            {
                Errors.Error("Error:  [" + section + "]   L_Start.value > L_End.value " + TRIGGER_Left_Start + ">" + TRIGGER_Left_End);
                return false;
            }
            if (TRIGGER_Right_Start > TRIGGER_Right_End)
            {
                Errors.Error("Error:  [" + section + "]   R_Start.value > R_End.value " + TRIGGER_Right_Start + ">" + TRIGGER_Right_End);
                return false;
            }
            read_info_record_t_ini.trigger[num].range[0].start_value = (byte)TRIGGER_Left_Start;
            read_info_record_t_ini.trigger[num].range[0].end_value = (byte)TRIGGER_Left_End;
            read_info_record_t_ini.trigger[num].range[1].start_value = (byte)TRIGGER_Right_Start;
            read_info_record_t_ini.trigger[num].range[1].end_value = (byte)TRIGGER_Right_End;
            int num2 = 0;
            num2 |= ((TRIGGER_isLR_Filp > 0) ? 128 : 0);
            // An OR, so the stick bits set just before survive. For example, 0x102 with LR_Filp=1
            // becomes 0x182. When the flip is off, the bit stays cleared from readSticksNew.
            read_info_record_t_ini.special_feature[num].featrue |= (uint)num2;
            return flag;
        }
        /// <summary>
        /// Reads both levels from 0 to 5 and stores them as rumble floats for this platform, left
        /// in zoom_out[0] and right in zoom_out[1].
        /// </summary>
        private static bool readVibrationNew(string filePath, string name, int index)
        {
            bool flag = true;
            int num = index;
            string section = name;
            flag = Sticks(section, "L_LV", filePath, ref SHAKE_left_lv_value, 5);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "R_LV", filePath, ref SHAKE_right_lv_value, 5);
            if (!flag)
            {
                return false;
            }
            read_info_record_t_ini.rumble[num].zoom_out[0] = SN30PlusAdvanceUI.Instance.skakeFloatWithLv(SHAKE_left_lv_value);
            read_info_record_t_ini.rumble[num].zoom_out[1] = SN30PlusAdvanceUI.Instance.skakeFloatWithLv(SHAKE_right_lv_value);
            return flag;
        }
        /// <summary>
        /// Collects up to four macro sections named from name, then replaces the record list and
        /// count of the platform's macro slot: macro_fun for 0 and 1, other_macro_fun for 2 and 3.
        /// Any other index updates nothing.
        /// </summary>
        private static void readMacrosNew(string filePath, string name, int index)
        {
            m_readDefineData = new List<S_DefineData>();
            readMacros(name + " 0", filePath);
            readMacros(name + " 1", filePath);
            readMacros(name + " 2", filePath);
            readMacros(name + " 3", filePath);
            int num = index;
            if (index == 0)
            {
                read_info_record_t_ini.macro_fun[0].record = Tools.DeepCopyByXml<Advances.macro_key_record_t[]>(SN30PlusAdvanceUI.Instance.Handle_MARCRO_KEY1_1WithS_DefineData(m_readDefineData));
                // The count comes from the parsed list, so a file with three valid sections stores
                // 3 even when it contained four.
                read_info_record_t_ini.macro_fun[0].total_cnt = (byte)m_readDefineData.Count;
            }
            if (num == 1)
            {
                read_info_record_t_ini.macro_fun[1].record = Tools.DeepCopyByXml<Advances.macro_key_record_t[]>(SN30PlusAdvanceUI.Instance.Handle_MARCRO_KEY1_1WithS_DefineData(m_readDefineData));
                read_info_record_t_ini.macro_fun[1].total_cnt = (byte)m_readDefineData.Count;
            }
            if (num == 2)
            {
                read_info_record_t_ini.other_macro_fun[0].record = Tools.DeepCopyByXml<Advances.macro_key_record_t[]>(SN30PlusAdvanceUI.Instance.Handle_MARCRO_KEY1_1WithS_DefineData(m_readDefineData));
                read_info_record_t_ini.other_macro_fun[0].total_cnt = (byte)m_readDefineData.Count;
            }
            if (num == 3)
            {
                read_info_record_t_ini.other_macro_fun[1].record = Tools.DeepCopyByXml<Advances.macro_key_record_t[]>(SN30PlusAdvanceUI.Instance.Handle_MARCRO_KEY1_1WithS_DefineData(m_readDefineData));
                read_info_record_t_ini.other_macro_fun[1].total_cnt = (byte)m_readDefineData.Count;
            }
        }


        /// <summary>
        /// On success, the parsed list becomes xcloud_KeyMapping, which readConfig then deep-copies
        /// into the active mappings. On failure, the earlier list stays as it was.
        /// </summary>
        private static bool readMappingsForXcloud(string filePath, string name)
        {
            List<S_KeyMapping> list = S_KeyMappingsTools.empty(switchS_KeyMapping);
            bool flag = true;
            flag = readMappingsConfig(name, filePath, list);
            if (!flag)
            {
                return false;
            }
            xcloud_KeyMapping = list;
            return flag;
        }
        /// <summary>
        /// Checks the stick section with the same rules as readSticksNew, Dpad_Filp included, but
        /// only fills the staging fields and applies nothing to the live settings.
        /// </summary>
        private static bool readStickForXcloud(string filePath, string name)
        {
            bool flag = true;
            string section = name;
            flag = Sticks(section, "L_Start", filePath, ref STICKS_Left_Start, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "L_End", filePath, ref STICKS_Left_End, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "R_Start", filePath, ref STICKS_Right_Start, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "R_End", filePath, ref STICKS_Right_End, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "L_X_Flip", filePath, ref STICKS_isLeftX_Flip, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "L_Y_Flip", filePath, ref STICKS_isLeftY_Flip, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "R_X_Flip", filePath, ref STICKS_isRightX_Flip, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "R_Y_Flip", filePath, ref STICKS_isRightY_Flip, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "LR_Filp", filePath, ref STICKS_isLR_Filp, 128);
            if (!flag)
            {
                return false;
            }
            flag = Sticks(section, "Dpad_Filp", filePath, ref STICKS_isDpad_Filp, 128);
            if (!flag)
            {
                return false;
            }
            if (STICKS_Left_Start > STICKS_Left_End)
            {
                Errors.Error("Error:  [" + section + "]   L_Start.value > L_End.value " + STICKS_Left_Start + ">" + STICKS_Left_End);
                return false;
            }
            if (STICKS_Right_Start > STICKS_Right_End)
            {
                Errors.Error("Error:  [" + section + "]   R_Start.value > R_End.value " + STICKS_Right_Start + ">" + STICKS_Right_End);
                return false;
            }
            return flag;
        }
    }

}
