/*
 * Saves controller settings to an INI-style text file through the Win32 private-profile calls and
 * loads them back, checking each value before it reaches the live settings objects. The text saves
 * delete the target file first. They then write sections for mappings, sticks, triggers, vibration
 * and macros, an optional description and a [Config] block, and writeFile appends blank lines
 * between sections once the file exists. Loading parses every section into static staging fields
 * and lists, and copies them into S_STICKS, S_TRIGGER, S_SHAKE, S_Define and the key mappings only
 * after the required checks pass. The New path does the same against a deep copy of the SN30Plus
 * device record, indexed by the current platform, while the USB Ultimate path dumps and restores
 * the adapter's raw marshalled structure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Advance.GamePad;
using Advance.Data;
using Advance.Hid;
using Advance.AdvancesUI;
using Advance.Advances;

namespace Advance.Tools
{
    /// <summary>
    /// Holds no instance state: every method shares the static staging fields and lists declared
    /// further down. emtpyData resets only the three lists among them, so each int staging field
    /// keeps what the last read left until a new value passes its check.
    /// </summary>
    public static class S_INI
    {
        #region New

        /// <summary>
        /// Working copy of the SN30Plus device record used by readConfigNew. It is deep-copied from
        /// SN30PlusAdvance.Instance.read_info_record_t, and each readXNew method writes into it the
        /// slot for the current platform index. It is copied back to the device record only when
        /// every required section reads successfully.
        /// </summary>
        public static new_user_custom_info_record_t read_info_record_t_ini;
        #endregion
        #region 16位
        /// <summary>
        /// 讀取INI檔案(Int值)
        /// </summary>
        /// <param name="lpApplicationName">Section(字串)</param>
        /// <param name="lpKeyName">Key(字串)</param>
        /// <param name="nDefault">讀不到值時，所指定的預設值</param>
        /// <param name="lpFileName">檔名(含路徑)</param>
        /// <returns>傳回Int值</returns>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern int GetPrivateProfileInt(String lpApplicationName, String lpKeyName, int nDefault, String lpFileName);

        /// <summary>
        /// 讀取INI檔案(String值)
        /// </summary>
        /// <param name="lpApplicationName">Section(字串)</param>
        /// <param name="lpKeyName">Key(字串)</param>
        /// <param name="lpDefault">讀不到值時，所指定的預設值</param>
        /// <param name="lpReturnedString">預留來放資料的容器</param>
        /// <param name="nSize">預留來放資料容器的長度</param>
        /// <param name="lpFileName">檔名(含路徑)</param>
        /// <returns>是否成功[Bool值] 成功:true / 失敗:false</returns>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern bool GetPrivateProfileString(String lpApplicationName, String lpKeyName, String lpDefault, StringBuilder lpReturnedString, int nSize, String lpFileName);

        /// <summary>
        /// 寫入INI檔案
        /// </summary>
        /// <param name="lpApplicationName">區段名稱(Section)</param>
        /// <param name="lpKeyName">關鍵值名稱(Key)</param>
        /// <param name="lpString">要寫入的新資料(字串型態)</param>
        /// <param name="lpFileName">還有路徑的檔名</param>
        /// <returns>是否成功[Bool值] 成功:true / 失敗:false</returns>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern bool WritePrivateProfileString(String lpApplicationName, String lpKeyName, String lpString, String lpFileName);

        /// <summary>
        /// 讀取INI檔案(String值)
        /// </summary>
        /// <param name="lpApplicationName">Section欄位資料</param>          
        /// <param name="lpReturnedString">預留要來放回傳資料的容器</param>
        /// <param name="nSize">預留傳回資料的容器大小</param>
        /// <param name="lpFileName">INI檔的路徑</param>
        /// <returns>是否成功[Bool值] 成功:true / 失敗:false</returns>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern bool GetPrivateProfileSection(string lpAppName, string lpReturnedString, int nSize, string lpFileName);


        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern bool WritePrivateProfileSection(string lpAppName, string lpString, string lpFileName);


        #endregion
        #region savedata
        public enum INI_Mapping_KeyName
        {
            A,
            B,
            X,
            Y,
            L1,
            R1,
            L2,
            R2,
            L3,
            R3,
            SELECT,
            START,
            STAR,
            HOME,
            UP,
            DN,
            LF,
            RT
        }
        /// <summary>
        /// Rebuilds the file from scratch. Deleting it first matters because
        /// WritePrivateProfileString only adds or replaces keys, so keys left from an older save
        /// would otherwise survive. The Switch and Xinput tables go in the two sections
        /// readMappingsConfig looks up, and the platform and current PID close the file in
        /// [Config].
        /// </summary>
        public static void saveConfig(string fileName, string Description)
        {
            string iniFileName = fileName;

            deleteINI(iniFileName);

            // This first profile write creates the file. writeFile needs that, because it appends
            // only to a file that already exists, so a separator before any key would be dropped.
            saveMapping("Switch Mapping", S_KeyMappingsTools.getSwitchModeS_KeyMappings(), iniFileName);
            // WriteLine of "\n" appends a line feed plus the writer's own line terminator, which
            // leaves a blank line between sections without changing any key.
            writeFile(iniFileName, "\n");
            saveMapping("Xinput Mapping", S_KeyMappingsTools.getXinputModeS_KeyMappings(), iniFileName);
            writeFile(iniFileName, "\n");
            saveStaicks(iniFileName);
            writeFile(iniFileName, "\n");
            saveTrigger(iniFileName);

            writeFile(iniFileName, "\n");
            saveVibration(iniFileName);
            writeFile(iniFileName, "\n");
            // saveMacros writes one section per macro. saveDest then adds its own leading blank
            // line, and only when a description is given.
            saveMacros(iniFileName);
            saveDest(iniFileName, Description);
            // Platform is stored as the integer value of the UI's platform enum and PID as the
            // currently connected one. readConfigPlatform and readConfigPID read both back as
            // text.
            saveConfigPlatform(fileName, (int)SN30PlusAdvanceUI.Instance.platform);
            saveConfigGamepad(fileName, VIDPID.PID_Current);
        }

        /// <summary>
        /// 儲存Xcloud mode 的 Config
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="Description"></param>
        /// <param name="pid"></param>
        public static void saveConfigForXcloud(string fileName, string Description,ushort pid)
        {
            string iniFileName = fileName;

            deleteINI(iniFileName);
            // Xcloud keeps one mapping table, taken from the live S_KeyMappings instance, under
            // [Mappings], the section readMappingsForXcloud reads back.
            saveMapping("Mappings", Data.S_KeyMappings.Instance.Keymappings, iniFileName);
            writeFile(iniFileName, "\n");
            saveStaicks(iniFileName);
            writeFile(iniFileName, "\n");
            saveTrigger(iniFileName);

            writeFile(iniFileName, "\n");
            saveVibration(iniFileName);
            writeFile(iniFileName, "\n");
            saveMacros(iniFileName);


            saveDest(iniFileName, Description);
            // Unlike saveConfig, this writes Version 1, stores the caller's pid instead of the
            // current PID, and writes no Platform key.
            saveConfigVersion(fileName, "1");
            saveConfigGamepad(fileName, pid);
        }
        /// <summary>
        /// 儲存new 的config
        /// </summary>
        /// <param name="fileName"></param>
        public static void saveConfigNew(string fileName, string Description)
        {

            string iniFileName = fileName;
            deleteINI(iniFileName);
            // The platform enum's integer value selects which slot of each per-platform array in
            // the device record is exported. readConfigNew uses the current platform at load time
            // to pick the slot it fills, so a file saved under one platform loads into whichever
            // platform is current then.
            int index = (int)SN30PlusAdvanceUI.Instance.platform;
            // swtichData turns the selected slot's raw key map into the S_KeyMapping list that
            // saveMapping writes.
            saveMapping("Mappings", SN30PlusAdvanceUI.Instance.swtichData(SN30PlusAdvance.Instance.read_info_record_t.map_key[index].mode.key), iniFileName);
            writeFile(iniFileName, "\n");
            //sticks
            saveStaicksNew(iniFileName, "Sticks", index);
            writeFile(iniFileName, "\n");
            //trigger
            saveTriggerNew(fileName, "Triggers", index);
            writeFile(iniFileName, "\n");
            //vibrtion
            saveVibrationNew(fileName, "Vibration", index);
            writeFile(iniFileName, "\n");
            //macro
            saveMacrosNew(fileName, "Macros", index);
            writeFile(iniFileName, "\n");
            //desc
            saveDest(iniFileName, Description);
            saveConfigVersion(fileName, "1");
            saveConfigPlatform(fileName, index);
            // PID is fixed to PID_SN30Plus here instead of the current PID.
            saveConfigGamepad(fileName, VIDPID.PID_SN30Plus);
        }
        /// <summary>
        /// 儲存USB基本的Config
        /// </summary>
        /// <param name="fileName"></param>
        public static void saveUSBConfig(string fileName,string Description)
        {

            string iniFileName = fileName;
            // saveConfig deletes and rewrites the whole file, so the USBUltimate keys have to be
            // written after it, not before.
            saveConfig(iniFileName, Description);
            saveUSBUltimate(iniFileName);
            // PS4Color is written only when the current device is one of the two Ultimate adapters
            // set to the DS4 pad type. readPS4Color returns false when the key is absent.
            if ((VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2) && USBUltmate.current_useGamePad == USBUltmate.USBUltmateUSEGamePad.USBUltmateUSEGamePad_DS4)
            {
                savePS4bar_color(iniFileName);
            }
            
        }
        /// <summary>
        /// Writes one key per mapping entry: the key is the entry's Type name and the value its
        /// Mapping name, both from enum ToString, which is the exact form ButtonKeyWithvalue parses
        /// back. An empty list writes nothing and so does not create the file.
        /// </summary>
        private static void saveMapping(string ApplicationName, List<S_KeyMapping> keyMappings, string lpFileName)
        {
            for (int i = 0; i < keyMappings.Count; i++)
            {
                string keyName = INIlpStringWithS_ButtonKeyType(keyMappings[i].Type);
                string buttonKeyT = INIlpStringWithS_ButtonKeyType(keyMappings[i].Mapping);
                WritePrivateProfileString(ApplicationName, keyName, buttonKeyT, lpFileName);
            }
        }
        /// <summary>
        /// Flip flags are written as 1 or 0, while the loader accepts any integer from 0 to 128 and
        /// treats anything above 0 as set. Start and end values are written as they are, and
        /// readSticks rejects a file whose start exceeds its end or whose values fall outside 0 to
        /// 128.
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
        /// Same layout as the stick section, but the loader checks trigger values against 0 to 255.
        /// </summary>
        private static void saveTrigger(string lpFileName)
        {
            WritePrivateProfileString("Triggers", "L_Start", S_TRIGGER.LeftStart_value.ToString(), lpFileName);
            WritePrivateProfileString("Triggers", "L_End", S_TRIGGER.LeftEnd_value.ToString(), lpFileName);

            WritePrivateProfileString("Triggers", "R_Start", S_TRIGGER.RightStart_value.ToString(), lpFileName);
            WritePrivateProfileString("Triggers", "R_End", S_TRIGGER.RightEnd_value.ToString(), lpFileName);
            WritePrivateProfileString("Triggers", "LR_Filp", S_TRIGGER.isLR_Filp ? "1" : "0", lpFileName);

            // The Android key is written only for Xcloud. readTriggers reads it only under the
            // same PID check, so files for other devices neither carry nor need it.
            if (VIDPID.PID_Current==VIDPID.PID_Xcloud)
            {
                WritePrivateProfileString("Triggers", "Android", S_TRIGGER.isAndroid_File ? "1" : "0", lpFileName);
            }
           
        }
        /// <summary>
        /// Both levels are read back with an allowed range of 0 to 5.
        /// </summary>
        private static void saveVibration(string lpFileName)
        {
            WritePrivateProfileString("Vibration", "L_LV", S_SHAKE.Left_lv_value.ToString(), lpFileName);
            WritePrivateProfileString("Vibration", "R_LV", S_SHAKE.Right_lv_value.ToString(), lpFileName);
        }
        /// <summary>
        /// Each macro gets a section named "Macros " plus its position. The section holds HotKey, a
        /// step count under index with steps index_0, index_1 and so on, and a delay count under
        /// timer with timer_0, timer_1 and so on. For example, a macro with three steps writes
        /// index=3 and keys index_0 to index_2. readMacros reads back only Macros 0 to Macros 3.
        /// </summary>
        private static void saveMacros(string lpFileName)
        {
            string m_sectionName = "";

            int number = S_Define.DefineDatas.Count;
            //保存宏
            for (int i = 0; i < number; i++)
            {
                m_sectionName = "Macros " + i.ToString();
                WritePrivateProfileString(m_sectionName, "HotKey", S_Define.DefineDatas[i].defineKey.ToString(), lpFileName);

                WritePrivateProfileString(m_sectionName, "index", S_Define.DefineDatas[i].defineMapKeys.Count.ToString(), lpFileName);



                for (int k = 0; k < S_Define.DefineDatas[i].defineMapKeys.Count; k++)
                {
                    WritePrivateProfileString(m_sectionName, "index_" + k.ToString(), S_Define.DefineDatas[i].defineMapKeys[k].ToString(), lpFileName);
                }
                WritePrivateProfileString(m_sectionName, "timer", S_Define.DefineDatas[i].timer.Count.ToString(), lpFileName);
                for (int k = 0; k < S_Define.DefineDatas[i].timer.Count; k++)
                {
                    WritePrivateProfileString(m_sectionName, "timer_" + k.ToString(), S_Define.DefineDatas[i].timer[k].ToString(), lpFileName);
                }

                // An empty string still appends one line break after the section, once the file
                // exists.
                writeFile(lpFileName, "");
            }
        }
        /// <summary>
        /// Writes the optional [Description] section. A null or empty description writes nothing,
        /// so readDest on that file returns false and leaves its argument unchanged. Any exception
        /// is swallowed, so a failed description write never stops the rest of the save.
        /// </summary>
        public static void saveDest(string filePath, string Description)
        {
            try
            {
                if (Description == null)
                {
                    return;
                }
                if (Description.Length == 0)
                {
                    return;
                }


                writeFile(filePath, "\n");
                WritePrivateProfileString("Description", "Description", Description, filePath);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Stores the adapter's current pad type as its integer enum value, read back as text by
        /// readUSBUltimateGamePadTyep.
        /// </summary>
        private static void saveUSBUltimate(string lpFileName)
        {
            int gamePadType = (int)USBUltmate.current_useGamePad;
            WritePrivateProfileString("USBUltimate", "GamePadType", gamePadType.ToString(), lpFileName);
        }
        /// <summary>
        /// Uses cur_record_index as the index into ps4bar_color to pick the colour of the adapter's
        /// current record, and stores its integer value.
        /// </summary>
        private static void savePS4bar_color(string lpFileName)
        {
            int ps4Color = (int)USBUltmate.ultimate_adator_info.ps4bar_color[(int)USBUltmate.ultimate_adator_info.cur_record_index];
            WritePrivateProfileString("USBUltimate", "PS4Color", ps4Color.ToString(), lpFileName);
        }
        #endregion
        #region loaddata
        /// <summary>
        /// Gives the loaders fresh lists for the Switch, Xinput and macro results before a read.
        /// xcloud_KeyMapping and every int staging field are left as they are.
        /// </summary>
        private static void emtpyData()
        {
            switchS_KeyMapping = new List<S_KeyMapping>();
            xinputS_KeyMapping = new List<S_KeyMapping>();
            m_readDefineData = new List<S_DefineData>();
        }
        /// <summary>
        /// Staging lists filled by the mapping readers. Their contents reach the live S_KeyMappings
        /// only after readConfig has passed every required check.
        /// </summary>
        static List<S_KeyMapping> switchS_KeyMapping = new List<S_KeyMapping>();
        static List<S_KeyMapping> xinputS_KeyMapping = new List<S_KeyMapping>();
        /// <summary>
        /// Holds the last table that readMappingsForXcloud read successfully; a failed read leaves
        /// the previous table here.
        /// </summary>
        static List<S_KeyMapping> xcloud_KeyMapping = new List<S_KeyMapping>();
        #region send calss parm

        /// <summary>
        /// Staging values for one load. Sticks writes each one only when its key parses and lies in
        /// range, so a failed key keeps the value from an earlier load. readConfig copies these
        /// into S_STICKS and S_TRIGGER, and the readXNew methods pack them into
        /// read_info_record_t_ini.
        /// </summary>
        static int STICKS_Left_Start = 0;
        static int STICKS_Left_End = 0;

        static int STICKS_Right_Start = 0;

        static int STICKS_Right_End = 0;


        static int STICKS_isLeftX_Flip = 0;
        static int STICKS_isLeftY_Flip = 0;
        static int STICKS_isRightX_Flip = 0;
        static int STICKS_isRightY_Flip = 0;
        static int STICKS_isLR_Filp = 0;
        static int STICKS_isDpad_Filp = 0;
        static int STICKS_isDEADZORE = 0;
        static int STICKS_isFour = 0;
        static int STICK_isRS_Trigger = 0;
        static int STICK_isEnhanceMotion = 0;

        static int TRIGGER_Left_Start = 0;
        static int TRIGGER_Left_End = 0;

        static int TRIGGER_Right_Start = 0;

        static int TRIGGER_Right_End = 0;
        static int TRIGGER_isLR_Filp = 0;
        static int TRIGGER_andoird = 0;

        /// <summary>
        /// Vibration levels start at 5, the top of the range readVibration accepts, until a file
        /// sets them.
        /// </summary>
        static int SHAKE_left_lv_value = 5;
        static int SHAKE_right_lv_value = 5;




        /// <summary>
        /// Macros collected by readMacros, one entry per section that passes its checks. A failing
        /// section is left out rather than stopping the load.
        /// </summary>
        static List<S_DefineData> m_readDefineData = new List<S_DefineData>();



        #endregion
        /// <summary>
        /// Loads a text config for the current device. VIDPID.PID_Current decides which mapping
        /// sections are read; after that, sticks, triggers and vibration must all pass, and macros
        /// are read without affecting the result. A false return leaves S_STICKS, S_TRIGGER,
        /// S_SHAKE, S_Define and the key mappings untouched. A PID matching none of the three
        /// branches reads no mappings but still reads and applies the rest.
        /// </summary>
        public static bool readConfig(string fileName)
        {

            string iniFileName = fileName;
            emtpyData();

            bool isOK = true;
            //讀取switch 映射
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                // SN30Plus files carry separate Switch and Xinput tables, while Xcloud and
                // ArcadeStick files carry one table under [Mappings].
                isOK = readMappingsConfig(iniFileName);
            }
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
            {
                //軟件上的iOS 按鈕對應的字串爲Switch按鈕
                isOK = readMappingsForXcloud(iniFileName, "Mappings");
            }
            if (VIDPID.PID_Current==VIDPID.PID_ArcadeStick)
            {
                isOK = readMappingsForXcloud(iniFileName, "Mappings");
            }

            // Each required step returns at its first failure, before any staging value is
            // applied.
            if (!isOK)
            {
                return false;
            }


            //讀取sticks
            isOK = readSticks(iniFileName);

            if (!isOK)
            {
                return false;
            }
            //讀取Trigger

            isOK = readTriggers(iniFileName);


            if (!isOK)
            {
                return false;
            }

            //讀取震動
            isOK = readVibration(iniFileName);



            if (!isOK)
            {
                return false;
            }
            //讀取宏
            readMacros(iniFileName);



            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                // Both tables are stored, and the one matching the controller's current mode
                // becomes the active key mapping.
                S_KeyMappingsTools.saveSwitchModeKeyMapping(switchS_KeyMapping);
                S_KeyMappingsTools.saveXinputModeKeyMapping(xinputS_KeyMapping);
                if (S_KeyMappings.Instance.ControllerMode == S_Const.E_ControllerMode.Switch)
                {
                    S_KeyMappings.Instance.Keymappings = S_KeyMappingsTools.getSwitchModeS_KeyMappings();
                }
                else
                {
                    S_KeyMappings.Instance.Keymappings = S_KeyMappingsTools.getXinputModeS_KeyMappings();
                }
            }
            //xclod mode 特殊處裡
            if (VIDPID.PID_Current==VIDPID.PID_Xcloud)
            {
             
                S_KeyMappings.Instance.Keymappings = Tools.DeepCopyByXml(xcloud_KeyMapping);
            }
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {

                S_KeyMappings.Instance.Keymappings = Tools.DeepCopyByXml(xcloud_KeyMapping);
            }


            S_STICKS.LeftStart_value = STICKS_Left_Start;
            S_STICKS.LeftEnd_value = STICKS_Left_End;
            S_STICKS.RightStart_value = STICKS_Right_Start;
            S_STICKS.RightEnd_value = STICKS_Right_End;
            // Each flag was read as an integer from 0 to 128, and any value above 0 becomes true,
            // so 1 and 128 both set the flag.
            S_STICKS.isLeftX_Flip = STICKS_isLeftX_Flip > 0 ? true : false;
            S_STICKS.isLeftY_Flip = STICKS_isLeftY_Flip > 0 ? true : false;
            S_STICKS.isRightX_Flip = STICKS_isRightX_Flip > 0 ? true : false;
            S_STICKS.isRightY_Flip = STICKS_isRightY_Flip > 0 ? true : false;
            S_STICKS.isLR_Filp = STICKS_isLR_Filp > 0 ? true : false;
            S_TRIGGER.LeftStart_value = TRIGGER_Left_Start;
            S_TRIGGER.LeftEnd_value = TRIGGER_Left_End;
            S_TRIGGER.RightStart_value = TRIGGER_Right_Start;
            S_TRIGGER.RightEnd_value = TRIGGER_Right_End;
            S_TRIGGER.isLR_Filp = TRIGGER_isLR_Filp > 0 ? true : false;

            if (VIDPID.PID_Current==VIDPID.PID_Xcloud)
            {
                // isAndroid_File is set only for Xcloud, so other devices keep their current
                // value.
                S_TRIGGER.isAndroid_File = TRIGGER_andoird > 0 ? true : false;
            }
           
            S_SHAKE.Left_lv_value = SHAKE_left_lv_value;
            S_SHAKE.Right_lv_value = SHAKE_right_lv_value;
            // The list object itself is handed over. The next emtpyData call creates a new list
            // rather than clearing this one.
            S_Define.DefineDatas = m_readDefineData;
            // The loaded file's name, without folder or extension, is passed to
            // S_AdvanceName.unicodeFileName.
            S_AdvanceName.unicodeFileName(System.IO.Path.GetFileNameWithoutExtension(fileName));


            return true;
        }
        /// <summary>
        /// Xcloud mode 的讀取Config
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool readConfigForXcloud(string fileName)
        {
            string iniFileName = fileName;
            emtpyData();

            bool isOK = true;
            //讀取switch 映射
            List<S_KeyMapping> tempKeyMappings = S_KeyMappingsTools.empty(switchS_KeyMapping, false);
            isOK = readMappingsConfig("Mappings",iniFileName, tempKeyMappings);




            return isOK;
        }
        
        
        /// <summary>
        /// 讀取config檔并刷新所有UI
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool readConfigANDRefreshUI(string fileName)
        {

            // Picks the loader by device. SN30Plus uses readConfig when
            // HIDManage.isSN30PlusOldHid() is true; otherwise it uses readConfigNew followed by a
            // reload from the device record. The Ultimate adapters use the binary loader. The
            // loaders' results are ignored, and the method returns false in every case.
            if (VIDPID.PID_Current==VIDPID.PID_SN30Plus)
            {
                if (HIDManage.isSN30PlusOldHid())
                {
                    readConfig(fileName);
                }
                else
                {
                    readConfigNew(fileName);
                    // Runs even when readConfigNew returned false, in which case the device record
                    // was not replaced.
                    SN30PlusAdvanceUI.Instance.readInfo_recordData();
                }

            }
         
            if (VIDPID.PID_Current==VIDPID.PID_Xcloud)
            {
                readConfig(fileName);
            }
            if (VIDPID.PID_Current==VIDPID.PID_ArcadeStick)
            {
                readConfig(fileName);
            }
            //USBUltimate 的config 讀取
            if (VIDPID.PID_Current==VIDPID.PID_USB_Ultimate||VIDPID.PID_Current==VIDPID.PID_USB_Ultimate2)
            {
                readUSBConfig(fileName);
                UltmateAdvanceUI.Instance.PrepareRefreshUI();

            }
            return false;
        }

        /// <summary>
        /// 讀取系列的映射
        /// </summary>
        /// <returns></returns>
        private static bool readMappingsConfig(string filePath)
        {
            bool likeOk = true;
            // Both lists are rebuilt by S_KeyMappingsTools.empty before reading, because each
            // entry's Type names the key to look up. The Switch section is read first, and a
            // failure there skips the Xinput section.
            switchS_KeyMapping = S_KeyMappingsTools.empty(switchS_KeyMapping, false);
            xinputS_KeyMapping = S_KeyMappingsTools.empty(xinputS_KeyMapping, true);


            likeOk = readMappingsConfig("Switch Mapping", filePath, switchS_KeyMapping);

            if (!likeOk)
            {
                return false;
            }
            likeOk = readMappingsConfig("Xinput Mapping", filePath, xinputS_KeyMapping);
            if (!likeOk)
            {
                return false;
            }

            return likeOk;
        }
            /// <summary>
            /// 讀取映射
            /// </summary>
            /// <param name="section"></param>
            /// <param name="filePath"></param>
            /// <param name="keyMappings"></param>
            /// <returns></returns>
            private static bool readMappingsConfig(string section, string filePath, List<S_KeyMapping> keyMappings)
        {
            bool isOk = true;
            // Walks the given list and looks up each entry's Type name as a key in the section,
            // overwriting its Mapping in place. Entries before a failing key are therefore already
            // changed when false is returned. An empty list returns true without reading anything.
            for (int i = 0; i < keyMappings.Count; i++)
            {
                string keyName = keyMappings[i].Type.ToString();
                string ss = "";
                // The read result is ignored here. A missing key logs one error in IniReadValue
                // and leaves an empty string, which ButtonKeyWithvalue turns into loadIniError,
                // logging a second error below.
                IniReadValue(section, keyName, filePath, ref ss);

                S_Const.S_ButtonKeyType s = ButtonKeyWithvalue(ss);
                if (s == S_Const.S_ButtonKeyType.loadIniError)
                {
                    Errors.Error("Can't find [" + section + "]  key :" + keyName + " value: is invalid");
                    return false;
                }


                keyMappings[i].Mapping = s;

            }
            return isOk;
        }
        /// <summary>
        /// Reads the nine stick keys in order and stops at the first one that is missing, not a
        /// number, or outside 0 to 128. It then requires each start to be no greater than its end.
        /// For example, L_Start=40 with L_End=30 logs an error and returns false, while 30 and 30
        /// pass.
        /// </summary>
        private static bool readSticks(string filePath)
        {
            bool isOk = true;
            string section = "Sticks";

            isOk = Sticks(section, "L_Start", filePath, ref STICKS_Left_Start,128);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "L_End", filePath, ref STICKS_Left_End,128);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "R_Start", filePath, ref STICKS_Right_Start,128);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "R_End", filePath, ref STICKS_Right_End,128);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "L_X_Flip", filePath, ref STICKS_isLeftX_Flip,128);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "L_Y_Flip", filePath, ref STICKS_isLeftY_Flip,128);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "R_X_Flip", filePath, ref STICKS_isRightX_Flip,128);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "R_Y_Flip", filePath, ref STICKS_isRightY_Flip,128);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "LR_Filp", filePath, ref STICKS_isLR_Filp,128);
            if (!isOk)
            {
                return false;
            }
            if (STICKS_Left_Start > STICKS_Left_End)
            {
                Errors.Error("Error:  [" + section + "]   L_Start.value > L_End.value " + STICKS_Left_Start.ToString() + ">" + STICKS_Left_End.ToString());
                return false;
            }

            if (STICKS_Right_Start > STICKS_Right_End)
            {
                Errors.Error("Error:  [" + section + "]   R_Start.value > R_End.value " + STICKS_Right_Start.ToString() + ">" + STICKS_Right_End.ToString());
                return false;
            }

            return isOk;
        }
        /// <summary>
        /// Same pattern as readSticks, with a range of 0 to 255 and five keys, plus Android for
        /// Xcloud.
        /// </summary>
        private static bool readTriggers(string filePath)
        {
            bool isOk = true;
            string section = "Triggers";

            isOk = Sticks(section, "L_Start", filePath, ref TRIGGER_Left_Start, 255);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "L_End", filePath, ref TRIGGER_Left_End, 255);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "R_Start", filePath, ref TRIGGER_Right_Start, 255);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "R_End", filePath, ref TRIGGER_Right_End, 255);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "LR_Filp", filePath, ref TRIGGER_isLR_Filp, 255);
            if (!isOk)
            {
                return false;
            }

            if (VIDPID.PID_Xcloud ==VIDPID.PID_Current)
            {
                // This result is not checked at once but flows to the final return. A bad Android
                // value still fails the read, though only after the start and end comparisons
                // below have passed.
                isOk = Sticks(section, "Android", filePath, ref TRIGGER_andoird, 255);
            }
           
            if (TRIGGER_Left_Start > TRIGGER_Left_End)
            {
                Errors.Error("Error:  [" + section + "]   L_Start.value > L_End.value " + TRIGGER_Left_Start.ToString() + ">" + TRIGGER_Left_End.ToString());
                return false;
            }

            if (TRIGGER_Right_Start > TRIGGER_Right_End)
            {
                Errors.Error("Error:  [" + section + "]   R_Start.value > R_End.value " + TRIGGER_Right_Start.ToString() + ">" + TRIGGER_Right_End.ToString());
                return false;
            }

            return isOk;
        }
        /// <summary>
        /// Both levels must be integers from 0 to 5; a failure leaves the staging value from the
        /// previous load.
        /// </summary>
        private static bool readVibration(string filePath)
        {
            bool isOk = true;
            string section = "Vibration";

            isOk = Sticks(section, "L_LV", filePath, ref SHAKE_left_lv_value, 5);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "R_LV", filePath, ref SHAKE_right_lv_value, 5);
            if (!isOk)
            {
                return false;
            }


            return isOk;
        }
        /// <summary>
        /// Reads the four fixed sections. Each call's result is dropped, so a missing section just
        /// means fewer macros in m_readDefineData.
        /// </summary>
        private static void readMacros(string filePath)
        {
            readMacros("Macros 0", filePath);
            readMacros("Macros 1", filePath);
            readMacros("Macros 2", filePath);
            readMacros("Macros 3", filePath);
        }
        /// <summary>
        /// Builds one macro from a section and appends it to m_readDefineData only when every part
        /// passes. Any failure returns false and adds nothing.
        /// </summary>
        private static bool readMacros(string section, string filePath)
        {
            bool likeOk = true;
            S_DefineData macroDefineData = new S_DefineData();

            string ss = "";
            // IniReadMacrosValue logs nothing, so a section with no HotKey is skipped silently.
            likeOk = IniReadMacrosValue(section, "HotKey", filePath, ref ss);
            if (!likeOk)
            {
                return false;
            }
            S_Const.S_ButtonKeyType hotKey_buttonT = ButtonKeyWithvalue(ss);


            // N is rejected as well as an unparsable name, so a stored HotKey=N fails the macro.
            if (hotKey_buttonT == S_Const.S_ButtonKeyType.N || hotKey_buttonT == S_Const.S_ButtonKeyType.loadIniError)
            {
                Errors.Error("Can't find [" + section + "]  key : HotKey  value: is invalid");
                return false;
            }
            macroDefineData.defineKey = hotKey_buttonT;

            int indexCount = 0;
            // A missing or non-numeric count, or one outside 0 to 1000, leaves indexCount at 0,
            // so the macro gets no steps.
            Sticks(section, "index", filePath, ref indexCount, 1000);
            List<S_DefineData.S_DefineMapKey> define = new List<S_DefineData.S_DefineMapKey>();

            for (int i = 0; i < indexCount; i++)
            {
                string keyName;
                keyName = "index_" + i.ToString();

                string ss1 = "";

                // Every step key up to the count must exist. One missing index_k logs an error and
                // drops the whole macro, even though earlier steps parsed.
                likeOk = IniReadValue(section, keyName, filePath, ref ss1);
                if (!likeOk)
                {
                    return false;
                }
                S_DefineData.S_DefineMapKey k = S_DefineMapKeyWithvalue(ss1);
                if (k == S_DefineData.S_DefineMapKey.N)
                {
                    Errors.Error("Can't find [" + section + "]  key :" + keyName + " value: is invalid");
                    return false;
                }
                define.Add(k);
            }
            int timerCount = 0;
            // The delay count is read the same way as the step count above.
            Sticks(section, "timer", filePath, ref timerCount, 1000);
            List<int> time = new List<int>();

            for (int i = 0; i < timerCount; i++)
            {
                string keyName;
                keyName = "timer_" + i.ToString();

                string ss1 = "";

                likeOk = IniReadValue(section, keyName, filePath, ref ss1);
                if (!likeOk)
                {
                    return false;
                }

                // A delay that is not an integer is skipped without an error, so timer can end up
                // shorter than its stored count. A missing timer_k key, by contrast, drops the
                // macro.
                try
                {
                    time.Add(int.Parse(ss1));
                }
                catch
                {

                }

            }
            macroDefineData.timer = time;



            macroDefineData.defineMapKeys = define;
            // The display name is derived from the hot key by S_Define.hotKeyNameWith, not read
            // from the file.
            macroDefineData.defineName = S_Define.hotKeyNameWith(macroDefineData.defineKey);
            m_readDefineData.Add(macroDefineData);
            return likeOk;
        }
        /// <summary>
        /// Reads [Description]. GetPrivateProfileString reports the number of characters copied, so
        /// a missing key and an empty value both give false, and desc is then left unchanged. The
        /// 50-character buffer in IniReadMacrosValue cuts values to 49 characters.
        /// </summary>
        public static bool readDest(ref string desc, string filePath)
        {
            bool likeOk = true;
            string ss1 = ""; ;
            likeOk = IniReadMacrosValue("Description", "Description", filePath, ref ss1);
            if (!likeOk)
            {

                return false;
            }

            desc = ss1;
            return likeOk;
        }

        /// <summary>
        /// 获取USBUltimate的手柄模式
        /// </summary>
        /// <param name="gamePadType">传出的手柄模式</param>
        /// <param name="filePath">ini全路径</param>
        /// <returns></returns>
        public static bool readUSBUltimateGamePadTyep(ref string gamePadType, string filePath)
        {
            bool likeOk = true;
            string ss1 = ""; ;
            // Returns the stored GamePadType text as it is, the integer written by
            // saveUSBUltimate; converting it back is up to the caller.
            likeOk = IniReadMacrosValue("USBUltimate", "GamePadType", filePath, ref ss1);
            if (!likeOk)
            {

                return false;
            }

            gamePadType = ss1;
            return likeOk;
        }
        /// <summary>
        /// 获取模式为DS4/Xbox360时，的PS4的背光颜色
        /// </summary>
        /// <param name="colorstring"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static bool readPS4Color(ref string colorstring, string filePath, string section)
        {
            bool likeOk = true;
            string ss1 = ""; ;
            // The section is always USBUltimate. The parameter named section supplies the key,
            // such as the PS4Color key that savePS4bar_color writes.
            likeOk = IniReadMacrosValue("USBUltimate", section, filePath, ref ss1);
            if (!likeOk)
            {

                return false;
            }

            colorstring = ss1;
            return likeOk;
        }

        /// <summary>
        /// Reads one key as an integer into start_end. A missing key or a non-number reports an
        /// error and returns false, leaving start_end unchanged, as does a value outside 0 to
        /// maxnumber.
        /// </summary>
        private static bool Sticks(string section, string key, string filePath, ref int start_end, int maxnumber)
        {
            bool isOk = true;
            string ss1 = "";
            // A missing or empty key has already logged its error inside IniReadValue.
            isOk = IniReadValue(section, key, filePath, ref ss1);
            if (!isOk)
            {
                return false;
            }
            int start_end1 = 0;
            try
            {
                // Only text that int.Parse accepts gets past this point. A value such as 1.5 or
                // abc logs the Not a number error and returns false.
                start_end1 = int.Parse(ss1);
            }
            catch
            {
                Errors.Error("Can't find [" + section + "]  key :" + key + " value : " + ss1 + " is Not a number (Interval: 0 - " + maxnumber.ToString()+")");
                return false;
            }
            isOk = SticksInterval(start_end1, section, key, maxnumber);
            if (!isOk)
            {
                return false;
            }
            start_end = start_end1;
            return isOk;
        }
        private static bool Sticks2(string section, string key, string filePath, ref int start_end,int maxnumber)
        {
            bool isOk = true;
            string ss1 = "";
            isOk = IniReadValue(section, key, filePath, ref ss1);
            if (!isOk)
            {
                return false;
            }
            int start_end1 = 0;
            try
            {
                start_end1 = int.Parse(ss1);
            }
            catch
            {
                return false;
            }
            isOk = SticksInterval(start_end1, section, key, maxnumber);
            if (!isOk)
            {
                return false;
            }
            start_end = start_end1;
            return isOk;
        }
        /// <summary>
        /// The bounds are inclusive: with maxnumber 128, 0 and 128 pass, while -1 and 129 log an
        /// error and return false.
        /// </summary>
        private static bool SticksInterval(int interval, string section, string key, int maxnumber)
        {
            bool isOk = true;

            if (interval < 0 || interval > maxnumber)
            {
                Errors.Error("Can't find [" + section + "]  key : " + key + " value : " + interval.ToString() + " is invalid. (Interval: 0 - "+ maxnumber.ToString() + " )");
                isOk = false;
            }
            return isOk;
        }
        /// <summary>
        /// Reads one value through a 50-character buffer, so the longest value returned is 49
        /// characters. GetPrivateProfileString returns the number of characters copied, which the
        /// bool marshalling treats as true when nonzero. A missing key and a key with an empty
        /// value therefore both log Can't find and return false, while tmp is still set to the
        /// empty string.
        /// </summary>
        public static bool IniReadValue(string section, string skey, string path, ref string tmp)
        {
            StringBuilder temp = new StringBuilder(50);
            bool isReadOk = GetPrivateProfileString(section, skey, "", temp, 50, path);
            tmp = temp.ToString();
            if (!isReadOk)
            {

                Errors.Error("Can't find [" + section + "]  key :" + skey);
                return false;
            }

            return isReadOk;
        }
        /// <summary>
        /// Same read as IniReadValue but without the error report, for optional keys; callers treat
        /// false as absent.
        /// </summary>
        public static bool IniReadMacrosValue(string section, string skey, string path, ref string tmp)
        {
            StringBuilder temp = new StringBuilder(50);
            bool isReadOk = GetPrivateProfileString(section, skey, "", temp, 50, path);
            tmp = temp.ToString();

            return isReadOk;
        }
        #endregion
        #region init
        /// <summary>
        /// 刪除Ini文件
        /// 
        /// </summary>
        /// <param name="filePath"></param>
        private static void deleteINI(string filePath)
        {
            // Deleting lets each text save start from an empty file, since the profile writes only
            // add or replace keys. A failure is logged, and the save carries on writing into the
            // existing file.
            if (File.Exists(filePath))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch (Exception c)
                {
                    Errors.Error("DeleteINI Error : " + c.Message);
                }

            }
        }
        /// <summary>
        /// 寫入文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="content"></param>
        private static void writeFile(string filePath, string content)
        {
            // Appends only to an existing file and does nothing otherwise, so a separator
            // requested before the first profile write is lost. WriteLine adds the writer's line
            // terminator after content, so an empty string yields one line break.
            if (File.Exists(filePath))
            {
                try
                {
                    FileStream fs = new FileStream(filePath, System.IO.FileMode.Append);
                    StreamWriter sw = new StreamWriter(fs);

                    // 开始写入
                    sw.WriteLine(content);
                    // 清空缓冲区
                    sw.Flush();
                    // 关闭流
                    sw.Close();
                    fs.Close();


                }
                catch (Exception e1)
                {
                    Errors.Error("File.AppendText Error : " + e1.Message);
                }


            }
        }
        #endregion
        /// <summary>
        /// Enum.Parse is case-sensitive here: a name in the wrong case fails, while a digit string
        /// such as 3 is accepted even if no member has that value. An empty or unknown name throws
        /// and is turned into loadIniError, which every caller treats as invalid.
        /// </summary>
        public static S_Const.S_ButtonKeyType ButtonKeyWithvalue(string value)
        {
            S_Const.S_ButtonKeyType key = S_Const.S_ButtonKeyType.N;
            try
            {
                key = (S_Const.S_ButtonKeyType)Enum.Parse(typeof(S_Const.S_ButtonKeyType), value);

            }
            catch
            {
                return S_Const.S_ButtonKeyType.loadIniError;
            }


            return key;

        }
        /// <summary>
        /// Same parse for macro step keys, but a failure returns N instead of a separate error
        /// value. readMacros therefore cannot tell a stored N from bad text and rejects both.
        /// </summary>
        public static S_DefineData.S_DefineMapKey S_DefineMapKeyWithvalue(string value)
        {


            S_DefineData.S_DefineMapKey mapKey = S_DefineData.S_DefineMapKey.N;
            try
            {
                mapKey = (S_DefineData.S_DefineMapKey)Enum.Parse(typeof(S_DefineData.S_DefineMapKey), value);

            }
            catch
            {

            }

            return mapKey;

        }
        private static string INIlpKeyNameWithIndex(int i)
        {

            return ((INI_Mapping_KeyName)i).ToString();

        }

        /// <summary>
        /// saveMapping uses this for both the key and the value, giving the member names that the
        /// readers parse.
        /// </summary>
        private static string INIlpStringWithS_ButtonKeyType(S_Const.S_ButtonKeyType mapping)
        {

            return mapping.ToString();

        }
        #region new

        /// <summary>
        /// Exports one platform slot of the device record in the stick layout readSticksNew
        /// expects. range[0] holds the left stick and range[1] the right. Each flag is one bit of
        /// special_feature[p].featrue: 1, 2, 4 and 8 for left X, left Y, right X and right Y flips,
        /// 16 for LR, 256 Dpad, 1024 RS trigger, 4096 DeadZore and 8192 Four. For example, featrue
        /// 273 (256+16+1) writes L_X_Flip=1, LR_Filp=1, Dpad_Filp=1 and 0 for every other flag.
        /// </summary>
        private static void saveStaicksNew(string lpFileName,string name,int index)
        {
            int p = index;

            byte start_value = SN30PlusAdvance.Instance.read_info_record_t.joystick[p].range[0].start_value;

            byte end_value = SN30PlusAdvance.Instance.read_info_record_t.joystick[p].range[0].end_value;


            byte R_start_value = SN30PlusAdvance.Instance.read_info_record_t.joystick[p].range[1].start_value;


            byte R_end_value = SN30PlusAdvance.Instance.read_info_record_t.joystick[p].range[1].end_value;

            // Each mask leaves either 0 or the bit's own value. The writes below compare it with
            // 0, so every flag is stored as 1 or 0.
            uint L_X_Filp = (SN30PlusAdvance.Instance.read_info_record_t.special_feature[p].featrue & 1);
            uint L_Y_Filp = (SN30PlusAdvance.Instance.read_info_record_t.special_feature[p].featrue & 2);
            uint R_X_Filp = (SN30PlusAdvance.Instance.read_info_record_t.special_feature[p].featrue & 4);
            uint R_Y_Filp = (SN30PlusAdvance.Instance.read_info_record_t.special_feature[p].featrue & 8);
            uint L_R_Filp = (SN30PlusAdvance.Instance.read_info_record_t.special_feature[p].featrue & 16);
            uint Dpad_Filp = (SN30PlusAdvance.Instance.read_info_record_t.special_feature[p].featrue & 256);
            uint RS_TRigger_Filp = (SN30PlusAdvance.Instance.read_info_record_t.special_feature[p].featrue & 1024);
            uint DEADZORE_Filp = (SN30PlusAdvance.Instance.read_info_record_t.special_feature[p].featrue & 4096);
            uint Four_Filp = (SN30PlusAdvance.Instance.read_info_record_t.special_feature[p].featrue & 8192);


            WritePrivateProfileString(name, "L_Start", start_value.ToString(), lpFileName);
             WritePrivateProfileString(name, "L_End", end_value.ToString(), lpFileName);
            WritePrivateProfileString(name, "L_X_Flip", L_X_Filp > 0 ? "1" : "0", lpFileName);
            WritePrivateProfileString(name, "L_Y_Flip", L_Y_Filp > 0 ? "1" : "0", lpFileName);

            WritePrivateProfileString(name, "R_Start", R_start_value.ToString(), lpFileName);
            WritePrivateProfileString(name, "R_End", R_end_value.ToString(), lpFileName);
            WritePrivateProfileString(name, "R_X_Flip", R_X_Filp > 0 ? "1" : "0", lpFileName);
            WritePrivateProfileString(name, "R_Y_Flip", R_Y_Filp > 0 ? "1" : "0", lpFileName);

            WritePrivateProfileString(name, "LR_Filp", L_R_Filp > 0 ? "1" : "0", lpFileName);
            WritePrivateProfileString(name, "Dpad_Filp", Dpad_Filp > 0 ? "1" : "0", lpFileName);
            WritePrivateProfileString(name, "RS_Trigger_Filp", RS_TRigger_Filp > 0 ? "1" : "0", lpFileName);
            WritePrivateProfileString(name, "DeadZore", DEADZORE_Filp > 0 ? "1" : "0", lpFileName);
            WritePrivateProfileString(name, "Four", Four_Filp > 0 ? "1" : "0", lpFileName);
        }
        /// <summary>
        /// Trigger ranges come from the trigger array of the same slot, and the LR flip from bit
        /// 128 of the shared feature word.
        /// </summary>
        private static void saveTriggerNew(string lpFileName, string name, int index)
        {
            int p = index;
            byte start_value = SN30PlusAdvance.Instance.read_info_record_t.trigger[p].range[0].start_value;

            byte end_value = SN30PlusAdvance.Instance.read_info_record_t.trigger[p].range[0].end_value;


            byte R_start_value = SN30PlusAdvance.Instance.read_info_record_t.trigger[p].range[1].start_value;


            byte R_end_value = SN30PlusAdvance.Instance.read_info_record_t.trigger[p].range[1].end_value;
            uint L_R_Filp = (SN30PlusAdvance.Instance.read_info_record_t.special_feature[p].featrue & 128);

            WritePrivateProfileString(name, "L_Start", start_value.ToString(), lpFileName);
            WritePrivateProfileString(name, "L_End", end_value.ToString(), lpFileName);



            WritePrivateProfileString(name, "R_Start", R_start_value.ToString(), lpFileName);
            WritePrivateProfileString(name, "R_End", R_end_value.ToString(), lpFileName);
          
            WritePrivateProfileString(name, "LR_Filp", L_R_Filp > 0 ? "1" : "0", lpFileName);
        }
        /// <summary>
        /// The device stores each rumble strength as a float in zoom_out.
        /// BasicAdvanceUIData.skakeLvWithFloat turns it into the level saved here, and
        /// readVibrationNew converts levels back through
        /// SN30PlusAdvanceUI.Instance.skakeFloatWithLv.
        /// </summary>
        private static void saveVibrationNew(string lpFileName, string name, int index)
        {
            int p = index;
            float float_Left = (SN30PlusAdvance.Instance.read_info_record_t.rumble[p].zoom_out[0]);
            int left = BasicAdvanceUIData.skakeLvWithFloat(float_Left);
            float float_Right = SN30PlusAdvance.Instance.read_info_record_t.rumble[p].zoom_out[1];
            int right = BasicAdvanceUIData.skakeLvWithFloat(float_Right);





            WritePrivateProfileString(name, "L_LV", left.ToString(), lpFileName);
            WritePrivateProfileString(name, "R_LV", right.ToString(), lpFileName);
            // Bit 2048 of the feature word is stored in the vibration section, where
            // readVibrationNew reads it back.
            uint isEnhancedMotion = (SN30PlusAdvance.Instance.read_info_record_t.special_feature[p].featrue & 2048);

            WritePrivateProfileString(name, "isEnhancedMotion", isEnhancedMotion > 0 ? "1" : "0", lpFileName);





        }
        /// <summary>
        /// Platform slots 0 and 1 take their macros from macro_fun[0] and [1], and slots 2 and 3
        /// from other_macro_fun[0] and [1]. Any other index leaves the list empty and writes no
        /// macro sections. Section names follow saveMacros, with name in place of Macros.
        /// </summary>
        private static void saveMacrosNew(string lpFileName, string name, int index)
        {
            int p = index;
            string  section;
            List<S_DefineData> define = new List<S_DefineData>(); ;

            if (p == 2)
            {
                define = SN30PlusAdvanceUI.Instance.switchdefinesData(SN30PlusAdvance.Instance.read_info_record_t.other_macro_fun[0]);
            }
            if (p == 3)
            {
                define = SN30PlusAdvanceUI.Instance.switchdefinesData(SN30PlusAdvance.Instance.read_info_record_t.other_macro_fun[1]);
            }
            if (p < 2)
            {
                if (p == 0)
                {
                    define = SN30PlusAdvanceUI.Instance.switchdefinesData(SN30PlusAdvance.Instance.read_info_record_t.macro_fun[0]);
                }
                if (p == 1)
                {
                    define = SN30PlusAdvanceUI.Instance.switchdefinesData(SN30PlusAdvance.Instance.read_info_record_t.macro_fun[1]);
                }
            }
            //保存宏
            for (int i = 0; i < define.Count; i++)
            {
                section = name + " " + i.ToString();
                WritePrivateProfileString(section, "HotKey", define[i].defineKey.ToString(), lpFileName);

                WritePrivateProfileString(section, "index", define[i].defineMapKeys.Count.ToString(), lpFileName);



                for (int k = 0; k < define[i].defineMapKeys.Count; k++)
                {
                    WritePrivateProfileString(section, "index_" + k.ToString(), define[i].defineMapKeys[k].ToString(), lpFileName);
                }
                WritePrivateProfileString(section, "timer", S_Define.DefineDatas[i].timer.Count.ToString(), lpFileName);
                for (int k = 0; k < define[i].timer.Count; k++)
                {
                    WritePrivateProfileString(section, "timer_" + k.ToString(), S_Define.DefineDatas[i].timer[k].ToString(), lpFileName);
                }

                writeFile(lpFileName, "");
            }
        }
        /// <summary>
        /// Writes Version to [Config]. saveConfigForXcloud and saveConfigNew store 1 there, and
        /// readConfigVersion reads it back.
        /// </summary>
        private static void saveConfigVersion(string lpFileName,string version)
        {
            WritePrivateProfileString("Config", "Version", version, lpFileName);
        }
        private static void saveConfigPlatform(string lpFileName, int platform)
        {
            WritePrivateProfileString("Config", "Platform", platform.ToString(), lpFileName);
        }
        /// <summary>
        /// The PID is stored as decimal text, and readConfigPID returns that text unconverted.
        /// </summary>
        private static void saveConfigGamepad(string lpFileName, int PID)
        {
            WritePrivateProfileString("Config", "PID", PID.ToString(), lpFileName);
        }
        /// <summary>
        /// 读取 config ini 内的version
        /// </summary>
        /// <param name="version">传出的version</param>
        /// <param name="filePath">ini全路径</param>
        /// <returns></returns>
        public static bool readConfigVersion(ref string version, string filePath)
        {
            bool likeOk = true;
            string ss1 = ""; ;
            // Version, PID and Platform are all optional: a missing or empty key returns false and
            // leaves the caller's string as it was.
            likeOk = IniReadMacrosValue("Config", "Version", filePath, ref ss1);
            if (!likeOk)
            {

                return false;
            }

            version = ss1;
            return likeOk;
        }

        /// <summary>
        /// 读取config ini 内的PID
        /// </summary>
        /// <param name="PID"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static bool readConfigPID(ref string PID, string filePath)
        {
            bool likeOk = true;
            string ss1 = ""; ;
            likeOk = IniReadMacrosValue("Config", "PID", filePath, ref ss1);
            if (!likeOk)
            {

                return false;
            }

            PID = ss1;
            return likeOk;
        }
        public static bool readConfigPlatform(ref string Platform, string filePath)
        {
            bool likeOk = true;
            string ss1 = ""; ;
            // Platform holds the integer written by saveConfigPlatform, returned still as text.
            likeOk = IniReadMacrosValue("Config", "Platform", filePath, ref ss1);
            if (!likeOk)
            {

                return false;
            }

            Platform = ss1;
            return likeOk;
        }
        public static bool readConfigNew(string fileName)
        {
            string iniFileName = fileName;
            emtpyData();
            // Works on a deep copy, so a section that fails part way through has changed only the
            // copy, never the device record.
            read_info_record_t_ini = Tools.DeepCopyByXml(SN30PlusAdvance.Instance.read_info_record_t);

            bool isOK = true;
            //讀取各種config
            int index = (int)SN30PlusAdvanceUI.Instance.platform;


            //讀取映射
            isOK = readMappingsConfigNew(iniFileName,"Mappings", index);
            if (!isOK)
            {
                return false;
            }

            //讀取sticks
            isOK = readSticksNew(iniFileName, "Sticks", index);

            if (!isOK)
            {
                return false;
            }


            //讀取按鍵
            isOK = readTriggersNew(iniFileName, "Triggers", index);


            if (!isOK)
            {
                return false;
            }

            //讀取震動
            isOK = readVibrationNew(iniFileName, "Vibration", index);



            if (!isOK)
            {
                return false;
            }
            //讀取宏
            readMacrosNew(iniFileName, "Macros", index);

            S_AdvanceName.unicodeFileName(System.IO.Path.GetFileNameWithoutExtension(fileName));

            // The file's name, as converted by S_AdvanceName, becomes the slot's stored name.
            read_info_record_t_ini.file_name[index].name = Tools.DeepCopyByXml(S_AdvanceName.file_name);

            // Written back only after every section has read, and stamped as filled, so
            // readInfo_recordData keeps it.
            SN30PlusAdvance.Instance.read_info_record_t = Tools.DeepCopyByXml(read_info_record_t_ini);
            SN30PlusAdvanceUI.Instance.writeFlagEnable();


            return isOK;
        }
        /// <summary>
        /// 讀取映射
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="name"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private static bool readMappingsConfigNew(string filePath, string name, int index)
        {
            //scommon/xintput
            int p = index;
            // The list passed to readMappingsConfig comes from S_KeyMappingsTools.empty; its
            // entries' Type names decide which keys are looked up.
            List<S_KeyMapping> keyMappings = S_KeyMappingsTools.empty(switchS_KeyMapping, false);
            bool isOk = true;

            isOk = readMappingsConfig(name, filePath, keyMappings);
            
            if (!isOk)
            {
                return false;
            }
            else
            {
                // On success, readkey_map converts the parsed list to the device's key map form
                // and the result is stored in the slot. On failure, the slot is untouched.
                read_info_record_t_ini.map_key[p].mode.key = Tools.DeepCopyByXml(SN30PlusAdvanceUI.Instance.readkey_map(keyMappings));
                return isOk;
            }
           
        }
        /// <summary>
        /// 讀取遥感
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private static bool readSticksNew(string filePath, string name, int index)
        {

            // Same checks as readSticks, plus four more keys: Dpad_Filp, RS_Trigger_Filp, DeadZore
            // and Four.
            int p = index;
            bool isOk = true;

            string section = name;

            isOk = Sticks(section, "L_Start", filePath, ref STICKS_Left_Start,128);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "L_End", filePath, ref STICKS_Left_End, 128);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "R_Start", filePath, ref STICKS_Right_Start, 128);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "R_End", filePath, ref STICKS_Right_End, 128);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "L_X_Flip", filePath, ref STICKS_isLeftX_Flip, 128);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "L_Y_Flip", filePath, ref STICKS_isLeftY_Flip, 128);
            if (!isOk)
            {
                return false;
            }

            


            isOk = Sticks(section, "R_X_Flip", filePath, ref STICKS_isRightX_Flip, 128);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "R_Y_Flip", filePath, ref STICKS_isRightY_Flip, 128);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "LR_Filp", filePath, ref STICKS_isLR_Filp, 128);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "Dpad_Filp", filePath, ref STICKS_isDpad_Filp, 128);
            if (!isOk)
            {
                return false;
            }
            isOk = Sticks(section, "RS_Trigger_Filp", filePath, ref STICK_isRS_Trigger, 128);
            if (!isOk)
            {
                return false;
            }
            isOk = Sticks(section, "DeadZore", filePath, ref STICKS_isDEADZORE, 128);
            if (!isOk)
            {
                return false;
            }
            isOk = Sticks(section, "Four", filePath, ref STICKS_isFour, 128);
            if (!isOk)
            {
                return false;
            }
            
            if (STICKS_Left_Start > STICKS_Left_End)
            {
                Errors.Error("Error:  [" + section + "]   L_Start.value > L_End.value " + STICKS_Left_Start.ToString() + ">" + STICKS_Left_End.ToString());
                return false;
            }

            if (STICKS_Right_Start > STICKS_Right_End)
            {
                Errors.Error("Error:  [" + section + "]   R_Start.value > R_End.value " + STICKS_Right_Start.ToString() + ">" + STICKS_Right_End.ToString());
                return false;
            }
           
            // Each range value passed the 0 to 128 check, so the byte casts keep it exact.
            read_info_record_t_ini.joystick[p].range[0].start_value = (byte)STICKS_Left_Start;
            read_info_record_t_ini.joystick[p].range[0].end_value = (byte)STICKS_Left_End;

            read_info_record_t_ini.joystick[p].range[1].start_value = (byte)STICKS_Right_Start;
            read_info_record_t_ini.joystick[p].range[1].end_value = (byte)STICKS_Right_End;

            

            // These are the bits saveStaicksNew tests, so stick flags round-trip. For example,
            // L_X_Flip=1 with Four=1 gives featureBits 1|8192 = 8193.
            int featureBits = 0;
            featureBits |= (STICKS_isLeftX_Flip > 0 ? 1 : 0);
            featureBits |= (STICKS_isLeftY_Flip > 0 ? 2 : 0);
            featureBits |= (STICKS_isRightX_Flip > 0 ? 4 : 0);
            featureBits |= (STICKS_isRightY_Flip > 0 ? 8 : 0);
            featureBits |= (STICKS_isLR_Filp > 0 ? 16 : 0);
            featureBits |= (STICKS_isDpad_Filp > 0 ? 256 : 0);
            featureBits |= (STICK_isRS_Trigger > 0 ? 1024 : 0);
            featureBits |= (STICKS_isDEADZORE > 0 ? 4096 : 0);
            featureBits |= (STICKS_isFour > 0 ? 8192 : 0);


            // Plain assignment clears every bit not built above, including 128, 512 and 2048,
            // which the trigger and vibration readers set afterwards.
            read_info_record_t_ini.special_feature[p].featrue = (uint)featureBits;

            return isOk;
        }
        /// <summary>
        /// 读取扳机
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private static bool readTriggersNew(string filePath, string name, int index)
        {

            int p = index;
            bool isOk = true;

            string section = name;

            isOk = Sticks(section, "L_Start", filePath, ref TRIGGER_Left_Start, 255);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "L_End", filePath, ref TRIGGER_Left_End, 255);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "R_Start", filePath, ref TRIGGER_Right_Start, 255);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "R_End", filePath, ref TRIGGER_Right_End, 255);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "LR_Filp", filePath, ref TRIGGER_isLR_Filp, 255);
            if (!isOk)
            {
                return false;
            }

            if (TRIGGER_Left_Start > TRIGGER_Left_End)
            {
                Errors.Error("Error:  [" + section + "]   L_Start.value > L_End.value " + TRIGGER_Left_Start.ToString() + ">" + TRIGGER_Left_End.ToString());
                return false;
            }

            if (TRIGGER_Right_Start > TRIGGER_Right_End)
            {
                Errors.Error("Error:  [" + section + "]   R_Start.value > R_End.value " + TRIGGER_Right_Start.ToString() + ">" + TRIGGER_Right_End.ToString());
                return false;
            }
            // Values passed the 0 to 255 check, so the byte casts keep them exact.
            read_info_record_t_ini.trigger[p].range[0].start_value = (byte)TRIGGER_Left_Start;
            read_info_record_t_ini.trigger[p].range[0].end_value = (byte)TRIGGER_Left_End;

            read_info_record_t_ini.trigger[p].range[1].start_value = (byte)TRIGGER_Right_Start;
            read_info_record_t_ini.trigger[p].range[1].end_value = (byte)TRIGGER_Right_End;



            // With both flags set, featureBits is 128|512 = 640.
            int featureBits = 0;
            featureBits |= (TRIGGER_isLR_Filp > 0 ? 128 : 0);
            featureBits |= (TRIGGER_andoird > 0 ? 512 : 0);
            read_info_record_t_ini.special_feature[p].featrue |= (uint)featureBits;
            return isOk;
        }
        /// <summary>
        /// 读取震动
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private static bool readVibrationNew(string filePath,string name,int index)
        {
            bool isOk = true;
            int p = index;
            string section = name;

            isOk = Sticks(section, "L_LV", filePath, ref SHAKE_left_lv_value, 5);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "R_LV", filePath, ref SHAKE_right_lv_value, 5);
            if (!isOk)
            {
                return false;
            }
            // isEnhancedMotion is checked against 0 to 5 like the levels, and any value above 0
            // sets the bit.
            isOk = Sticks(section, "isEnhancedMotion", filePath, ref STICK_isEnhanceMotion, 5);
            if (!isOk)
            {
                return false;
            }
            // Bit 2048 is ORed into the word readSticksNew assigned, as readTriggersNew does.
            read_info_record_t_ini.special_feature[p].featrue |= (uint)(STICK_isEnhanceMotion > 0 ? 2048 : 0);

            // Levels are turned back into the float strengths that the device record stores.
            read_info_record_t_ini.rumble[p].zoom_out[0] = SN30PlusAdvanceUI.Instance.skakeFloatWithLv(SHAKE_left_lv_value);
            read_info_record_t_ini.rumble[p].zoom_out[1] = SN30PlusAdvanceUI.Instance.skakeFloatWithLv(SHAKE_right_lv_value);

            return isOk;
        }
        /// <summary>
        /// Reads up to four macro sections under name and stores them in the slot's macro record:
        /// slots 0 and 1 use macro_fun, and 2 and 3 other_macro_fun, matching saveMacrosNew.
        /// total_cnt is the number of sections that passed, 0 to 4, because readMacros leaves out
        /// any that fail. Any other index stores nothing.
        /// </summary>
        private static void readMacrosNew(string filePath,string name, int index)
        {
            // The list is reset here as well, so only macros from this file reach the record.
            m_readDefineData = new List<S_DefineData>();
            readMacros(name + " 0", filePath);
            readMacros(name + " 1", filePath);
            readMacros(name + " 2", filePath);
            readMacros(name + " 3", filePath);
            int p = index;
            if (p == 0)
            {
                read_info_record_t_ini.macro_fun[0].record = Tools.DeepCopyByXml(SN30PlusAdvanceUI.Instance.Handle_MARCRO_KEY1_1WithS_DefineData(m_readDefineData));
                read_info_record_t_ini.macro_fun[0].total_cnt = (byte)m_readDefineData.Count;



            }
            if (p == 1)
            {
                read_info_record_t_ini.macro_fun[1].record = Tools.DeepCopyByXml(SN30PlusAdvanceUI.Instance.Handle_MARCRO_KEY1_1WithS_DefineData(m_readDefineData));
                read_info_record_t_ini.macro_fun[1].total_cnt = (byte)m_readDefineData.Count;

            }
            if (p == 2)
            {
                read_info_record_t_ini.other_macro_fun[0].record = Tools.DeepCopyByXml(SN30PlusAdvanceUI.Instance.Handle_MARCRO_KEY1_1WithS_DefineData(m_readDefineData));
                read_info_record_t_ini.other_macro_fun[0].total_cnt = (byte)m_readDefineData.Count;

            }
            if (p == 3)
            {
                read_info_record_t_ini.other_macro_fun[1].record = Tools.DeepCopyByXml(SN30PlusAdvanceUI.Instance.Handle_MARCRO_KEY1_1WithS_DefineData(m_readDefineData));
                read_info_record_t_ini.other_macro_fun[1].total_cnt = (byte)m_readDefineData.Count;

            }



        }


        #region Xcloud
        /// <summary>
        /// Parses the single [Mappings] table used by Xcloud and ArcadeStick files, and keeps it in
        /// xcloud_KeyMapping only when every key is valid. readConfig later passes it through
        /// Tools.DeepCopyByXml into the live mappings.
        /// </summary>
        private static bool readMappingsForXcloud(string filePath, string name)
        {
            //scommon/xintput
            List<S_KeyMapping> keyMappings = S_KeyMappingsTools.empty(switchS_KeyMapping, false);
            bool isOk = true;

            isOk = readMappingsConfig(name, filePath, keyMappings);

            if (!isOk)
            {
                return false;
            }
            else
            {
                xcloud_KeyMapping = keyMappings;
                return isOk;
            }
        }
        private static bool readStickForXcloud(string filePath, string name)
        {

          
            bool isOk = true;

            string section = name;

            isOk = Sticks(section, "L_Start", filePath, ref STICKS_Left_Start, 128);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "L_End", filePath, ref STICKS_Left_End, 128);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "R_Start", filePath, ref STICKS_Right_Start, 128);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "R_End", filePath, ref STICKS_Right_End, 128);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "L_X_Flip", filePath, ref STICKS_isLeftX_Flip, 128);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "L_Y_Flip", filePath, ref STICKS_isLeftY_Flip, 128);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "R_X_Flip", filePath, ref STICKS_isRightX_Flip, 128);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "R_Y_Flip", filePath, ref STICKS_isRightY_Flip, 128);
            if (!isOk)
            {
                return false;
            }


            isOk = Sticks(section, "LR_Filp", filePath, ref STICKS_isLR_Filp, 128);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "Dpad_Filp", filePath, ref STICKS_isDpad_Filp, 128);
            if (!isOk)
            {
                return false;
            }

            isOk = Sticks(section, "Android", filePath, ref TRIGGER_andoird, 128);
            if (!isOk)
            {
                return false;
            }
            isOk = Sticks(section, "DEADZORE", filePath, ref STICKS_isDEADZORE, 128);
            if (!isOk)
            {
                return false;
            }
            isOk = Sticks(section, "Four", filePath, ref STICKS_isFour, 128);
            if (!isOk)
            {
                return false;
            }

            if (STICKS_Left_Start > STICKS_Left_End)
            {
                Errors.Error("Error:  [" + section + "]   L_Start.value > L_End.value " + STICKS_Left_Start.ToString() + ">" + STICKS_Left_End.ToString());
                return false;
            }

            if (STICKS_Right_Start > STICKS_Right_End)
            {
                Errors.Error("Error:  [" + section + "]   R_Start.value > R_End.value " + STICKS_Right_Start.ToString() + ">" + STICKS_Right_End.ToString());
                return false;
            }

            
            return isOk;
        }

        #endregion
        #region SN30PlusAdvance

        /// <summary>
        /// Writes the bytes that SBytes.StructureToByte produces for the structure to the file,
        /// opened with OpenOrCreate.
        /// </summary>
        private static void saveBytesFile<T>(string fileName,T structure)
        {
            Stream  myStream = new FileStream(fileName, System.IO.FileMode.OpenOrCreate);
            
            BinaryWriter writer = new BinaryWriter(myStream);
            writer.Write(SBytes.StructureToByte(structure));
            writer.Close();

            myStream.Close();
        }

        /// <summary>
        /// Reads exactly as many bytes as the structure's marshalled size; the structure argument
        /// is used only to measure that size. OpenOrCreate creates a missing file empty, and the
        /// count Read returns is not checked, so a short file leaves the remaining bytes zero.
        /// </summary>
        private static byte[] readBytesFile<T>(string fileName, T structure)
        {
            Stream myStream = new FileStream(fileName, System.IO.FileMode.OpenOrCreate);
            BinaryReader reader = new BinaryReader(myStream);
            

            int byteNumber = Marshal.SizeOf((object)structure);
            byte[] b = new byte[byteNumber];
            reader.Read(b,0,byteNumber);
            reader.Close();
            myStream.Close();

            return b;
        }
        /// <summary>
        /// 保存USB的config
        /// </summary>
        /// <param name="fileName"></param>
        public static void saveUSBConfig(string fileName)
        {
            // UltmateAdvanceUI.Instance.saveConfig runs before the record is serialised. The file
            // then holds only the raw structure bytes, with no INI sections.
            UltmateAdvanceUI.Instance.saveConfig();
            saveBytesFile(fileName, UltmateAdvance.Instance.read_info_record_t);
        }

        /// <summary>
        /// Replaces the adapter's whole record with the structure rebuilt from the file. It then
        /// overwrites the record's stored file name with the loaded file's name, as converted by
        /// S_AdvanceName.
        /// </summary>
        public static void readUSBConfig(string fileName)
        {
            byte[] b = readBytesFile(fileName, UltmateAdvance.Instance.read_info_record_t);
            UltmateAdvance.Instance.read_info_record_t = SBytes.ByteToStructure<UltmateAdvance.ultimate_adator_info_record_t_new>(b);
            S_AdvanceName.unicodeFileName(System.IO.Path.GetFileNameWithoutExtension(fileName));
            UltmateAdvance.Instance.read_info_record_t.record.file_name = Tools.DeepCopyByXml(S_AdvanceName.file_name);


        }
        #endregion
        #endregion


    }
}
