/*
 * Keeps a snapshot of a controller's advanced settings and compares the live settings against that
 * snapshot or against factory defaults. The settings are the Switch and XInput key mappings, stick
 * and trigger ranges and flips, vibration levels, define entries and the name bytes.
 * saveAdvanceConfigure copies the live values from S_STICKS, S_TRIGGER, S_SHAKE, S_Define,
 * S_AdvanceName and the key-mapping store into private static fields. The compare and undo methods
 * then read those fields, so the snapshot must be taken first. Only an SN30Plus on the old HID is
 * handled here; every other device is passed to AdvanceManage.Instance.
 */
using Advance.AdvancesManage;
using Advance.AdvancesUI;
using Advance.ConfidentialData;
using Advance.Data;
using Advance.Hid;
using System;
using System.Collections.Generic;
using System.IO;
namespace Advance.Tools
{
    public static class AdvanceConfigure
    {
        /// <summary>
        /// Snapshot of the stick range ends, filled by saveAdvanceConfigure and read back by the
        /// compare and undo methods.
        /// </summary>
        private static int STICKS_Left_Start = 0;
        private static int STICKS_Left_End = 0;
        private static int STICKS_Right_Start = 0;
        private static int STICKS_Right_End = 0;
        /// <summary>
        /// Snapshot of the stick axis flips, left/right swap, dead-zone and four flags.
        /// </summary>
        private static bool STICKS_isLeftX_Flip = false;
        private static bool STICKS_isLeftY_Flip = false;
        private static bool STICKS_isRightX_Flip = false;
        private static bool STICKS_isRightY_Flip = false;
        private static bool STICKS_isLR_Filp = false;
        private static bool STICKS_isDeadZore = false;
        private static bool STICKS_isFour = false;

        //new_add
        private static int TRIGGER_Left_Start = 0;
        /// <summary>
        /// Snapshot of the trigger ranges and swap flag, and of the vibration levels, which start
        /// at 5, the default level.
        /// </summary>
        private static int TRIGGER_Left_End = 0;
        private static int TRIGGER_Right_Start = 0;
        private static int TRIGGER_Right_End = 0;
        private static bool TRIGGER_isLR_Filp = false;
        private static int SHAKE_left_lv_value = 5;
        private static int SHAKE_right_lv_value = 5;
        /// <summary>
        /// Number of define entries at snapshot time, checked before the entry-by-entry compare.
        /// </summary>
        static int define_total_cnt = 0;

        /// <summary>
        /// Cleared on every snapshot; nothing in this class reads it.
        /// </summary>
        public static bool define_is_delete = false;

        /// <summary>
        /// Snapshot of S_AdvanceName.file_name, replaced by a deep copy in saveAdvanceConfigure and
        /// compared byte by byte in sn30plusOldIsSync.
        /// </summary>
        static byte[] m_read_file_name = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        /// <summary>
        ///  保存配置
        /// </summary>
        public static void setAdvanceConfigureINI()
        {

            // The default name with no INI file means nothing is written.
            String fName = S_AdvanceName.getFile_name_String();
            if (fName.Equals(S_AdvanceName.S_AdvanceDefaultNameNOINI))//noINIdefault
                return;
            // The file is named after the current advance name inside the gamepad-type folder. It
            // is only rewritten when it already exists, so this method never creates a file.
            String temp_path = S_File.getGamePadTypePath() + "/" + fName + ".ini";
            if (S_File.S_File_FileNameExists(temp_path))
            {
                S_INI.saveConfig(temp_path, S_AdvanceName.Desc);
            }
        }
        /// <summary>
        ///  保存配置
        /// </summary>
        public static void setAdvanceConfigureININew()
        {

            // Same early exit as setAdvanceConfigureINI, but the file does not need to exist
            // beforehand.
            String fName = S_AdvanceName.getFile_name_String();
            if (fName.Equals(S_AdvanceName.S_AdvanceDefaultNameNOINI))//noINIdefault
                return;
            String temp_path = S_File.getGamePadTypePath() + "/" + fName + ".ini";
            // The writer is chosen by the connected product ID. Xcloud and ArcadeStick share one
            // writer that takes the PID as an argument. Any other PID writes nothing.
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
                S_INI.saveConfigNew(temp_path, Data.S_AdvanceName.Desc);

            if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
                S_INI.saveConfigForXcloud(temp_path, Data.S_AdvanceName.Desc, VIDPID.PID_Xcloud);

            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
                S_INI.saveConfigForXcloud(temp_path, Data.S_AdvanceName.Desc, VIDPID.PID_ArcadeStick);
        }
        /// <summary>
        /// Deep copies of both key-mapping sets and the define list from the last snapshot. They
        /// stay null until saveAdvanceConfigure runs.
        /// </summary>
        static List<S_KeyMapping> m_Readswitch_KeyMapping;
        static List<S_KeyMapping> m_Readxinput_KeyMapping;
        static List<S_DefineData> m_readDefineData;
        /// <summary>
        /// Takes the snapshot. XML deep copies are used so that later edits to the live lists and
        /// name buffer do not change the saved copies.
        /// </summary>
        public static void saveAdvanceConfigure()
        {
            // Both the Switch and XInput sets are saved, whichever controller mode is active, so a
            // change in either mode is detected.
            m_Readswitch_KeyMapping = Tools.DeepCopyByXml(S_KeyMappingsTools.getSwitchModeS_KeyMappings());
            m_Readxinput_KeyMapping = Tools.DeepCopyByXml(S_KeyMappingsTools.getXinputModeS_KeyMappings());

            STICKS_Left_Start = S_STICKS.LeftStart_value;
            STICKS_Left_End = S_STICKS.LeftEnd_value;
            STICKS_Right_Start = S_STICKS.RightStart_value;
            STICKS_Right_End = S_STICKS.RightEnd_value;
            //new_add
            TRIGGER_Left_Start = S_TRIGGER.LeftStart_value;
            TRIGGER_Left_End = S_TRIGGER.LeftEnd_value;
            TRIGGER_Right_Start = S_TRIGGER.RightStart_value;
            TRIGGER_Right_End = S_TRIGGER.RightEnd_value;
            SHAKE_left_lv_value = S_SHAKE.Left_lv_value;
            SHAKE_right_lv_value = S_SHAKE.Right_lv_value;
            // Only the count is stored here; the full define list is copied at the end of the
            // method.
            define_total_cnt = S_Define.DefineDatas.Count;
            define_is_delete = false;

            STICKS_isLeftX_Flip = S_STICKS.isLeftX_Flip;
            STICKS_isLeftY_Flip = S_STICKS.isLeftY_Flip;
            STICKS_isRightX_Flip = S_STICKS.isRightX_Flip;
            STICKS_isRightY_Flip = S_STICKS.isRightY_Flip;
            STICKS_isLR_Filp = S_STICKS.isLR_Filp;
            STICKS_isDeadZore = S_STICKS.isDEADZORE;
            STICKS_isFour = S_STICKS.isFour;
            //new_add
            TRIGGER_isLR_Filp = S_TRIGGER.isLR_Filp;

            m_readDefineData = Tools.DeepCopyByXml(S_Define.DefineDatas);
            m_read_file_name = Tools.DeepCopyByXml(S_AdvanceName.file_name);
        }
        /// <summary>
        /// 检测是不是和现在的一样，true为不一样
        /// </summary>
        /// <returns></returns>
        public static bool ConfigureCompare()
        {
            // Only an SN30Plus on the old HID is compared locally; the new-HID SN30Plus and all
            // other devices use AdvanceManage's own state.
            if (Advance.Hid.VIDPID.PID_Current == Advance.Hid.VIDPID.PID_SN30Plus)
            {
                if (Advance.Hid.HIDManage.isSN30PlusOldHid())
                {
                    return sn30plusOldIsSync();
                }
                else
                {
                    return AdvanceManage.Instance.isSync();
                }
            }
            else
            {
                return AdvanceManage.Instance.isSync();
            }

        }
        /// <summary>
        /// Checks one group after another and returns true at the first difference. Order is key
        /// mappings, sticks, triggers, vibration, defines, flips, then the name bytes. Returns
        /// false only when every group matches.
        /// </summary>
        public static bool sn30plusOldIsSync()
        {
            // compare1KeyMapping returns false when either list is null. A missing snapshot
            // therefore counts as a difference.
            if (!compare1KeyMapping(m_Readswitch_KeyMapping, S_KeyMappingsTools.getSwitchModeS_KeyMappings()))
                return true;
            if (!compare1KeyMapping(m_Readxinput_KeyMapping, S_KeyMappingsTools.getXinputModeS_KeyMappings()))
                return true;


            if (!(STICKS_Left_Start == S_STICKS.LeftStart_value && STICKS_Left_End == S_STICKS.LeftEnd_value &&
                STICKS_Right_Start == S_STICKS.RightStart_value && STICKS_Right_End == S_STICKS.RightEnd_value &&
                STICKS_isLeftX_Flip == S_STICKS.isLeftX_Flip && STICKS_isLeftY_Flip == S_STICKS.isLeftY_Flip
                && STICKS_isRightX_Flip == S_STICKS.isRightX_Flip && STICKS_isRightY_Flip == S_STICKS.isRightY_Flip
                && STICKS_isLR_Filp == S_STICKS.isLR_Filp
                && STICKS_isDeadZore == S_STICKS.isDEADZORE && STICKS_isFour == S_STICKS.isFour))
                return true;
            //new_add
            if (!(TRIGGER_Left_Start == S_TRIGGER.LeftStart_value && TRIGGER_Left_End == S_TRIGGER.LeftEnd_value &&
                TRIGGER_Right_Start == S_TRIGGER.RightStart_value && TRIGGER_Right_End == S_TRIGGER.RightEnd_value
                && TRIGGER_isLR_Filp == S_TRIGGER.isLR_Filp))
                return true;
            //new_add
            if (!(SHAKE_left_lv_value == S_SHAKE.Left_lv_value && SHAKE_right_lv_value == S_SHAKE.Right_lv_value))
                return true;
            // The count check comes first. For example, 3 saved entries against 4 live ones
            // returns true before isCompareDefine is even called.
            if (!(define_total_cnt == S_Define.DefineDatas.Count && isCompareDefine()))
                return true;


            if (!(STICKS_isLeftX_Flip == S_STICKS.isLeftX_Flip && STICKS_isLeftY_Flip == S_STICKS.isLeftY_Flip
                            && STICKS_isRightX_Flip == S_STICKS.isRightX_Flip && STICKS_isRightY_Flip == S_STICKS.isRightY_Flip
                            && STICKS_isLR_Filp == S_STICKS.isLR_Filp) || !(TRIGGER_isLR_Filp == S_TRIGGER.isLR_Filp))
                return true;
            // Compares exactly AdvanceName_LengthMax bytes. Both the snapshot and the live name
            // buffer must be at least that long.
            if (!UINTCompare(m_read_file_name, S_AdvanceName.file_name, S_AdvanceName.AdvanceName_LengthMax))
                return true;

            return false;
        }

        /// <summary>
        /// Returns true when any setting differs from the factory defaults. For an SN30Plus on the
        /// new HID, it first checks the 18 button slots read from the device. The name bytes are
        /// not part of this check.
        /// </summary>
        public static bool ConfigureEmptyCompare()
        {
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                if (!HIDManage.isSN30PlusOldHid())
                {
                    // The platform enum value is used as the index into the per-platform map_key
                    // table read from the device.
                    int platformIndex = (int)SN30PlusAdvanceUI.Instance.platform;
                    Advances.new_user_custom_info_record_t readInfo = Advances.SN30PlusAdvance.Instance.read_info_record_t;
                    // When the platform matches none of the three modes below, the expected table
                    // stays all zeros.
                    uint[] empty = new uint[18];
                    // Switch-mode defaults: 14 buttons followed by the four d-pad directions, 18
                    // entries that line up with key[0..17].
                    if (SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.SWITCH_PRO_M)
                        empty = new uint[]{
                        ConfidentialData.ConfidentialData.KEY_A_MAP
                        , ConfidentialData.ConfidentialData.KEY_B_MAP
                        , ConfidentialData.ConfidentialData.KEY_X_MAP
                        , ConfidentialData.ConfidentialData.KEY_Y_MAP
                        , ConfidentialData.ConfidentialData.KEY_L1_MAP
                        , ConfidentialData.ConfidentialData.KEY_R1_MAP
                        , ConfidentialData.ConfidentialData.KEY_L2_MAP
                        , ConfidentialData.ConfidentialData.KEY_HOME_MAP
                        , ConfidentialData.ConfidentialData.KEY_L3_MAP
                        , ConfidentialData.ConfidentialData.KEY_R3_MAP
                        , ConfidentialData.ConfidentialData.KEY_SELECT_MAP
                        , ConfidentialData.ConfidentialData.KEY_START_MAP
                        , ConfidentialData.ConfidentialData.KEY_SCREENSHOT_MAP
                        , ConfidentialData.ConfidentialData.KEY_R2_MAP
                        , ConfidentialData.ConfidentialData.DIR_UP_MAP
                        , ConfidentialData.ConfidentialData.DIR_DOWN_MAP
                        , ConfidentialData.ConfidentialData.DIR_LEFT_MAP
                        , ConfidentialData.ConfidentialData.DIR_RIGHT_MAP};
                    // The XInput table swaps A with B and X with Y relative to the Switch table,
                    // and uses MENU where Switch uses SCREENSHOT.
                    if (SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.XINPUT_M)
                        empty = new uint[]{
                        ConfidentialData.ConfidentialData.KEY_B_MAP
                        , ConfidentialData.ConfidentialData.KEY_A_MAP
                        , ConfidentialData.ConfidentialData.KEY_Y_MAP
                        , ConfidentialData.ConfidentialData.KEY_X_MAP
                        , ConfidentialData.ConfidentialData.KEY_L1_MAP
                        , ConfidentialData.ConfidentialData.KEY_R1_MAP
                        , ConfidentialData.ConfidentialData.KEY_L2_MAP
                        , ConfidentialData.ConfidentialData.KEY_HOME_MAP
                        , ConfidentialData.ConfidentialData.KEY_L3_MAP
                        , ConfidentialData.ConfidentialData.KEY_R3_MAP
                        , ConfidentialData.ConfidentialData.KEY_SELECT_MAP
                        , ConfidentialData.ConfidentialData.KEY_START_MAP
                        , ConfidentialData.ConfidentialData.KEY_MENU_MAP
                        , ConfidentialData.ConfidentialData.KEY_R2_MAP
                        , ConfidentialData.ConfidentialData.DIR_UP_MAP
                        , ConfidentialData.ConfidentialData.DIR_DOWN_MAP
                        , ConfidentialData.ConfidentialData.DIR_LEFT_MAP
                        , ConfidentialData.ConfidentialData.DIR_RIGHT_MAP};
                    // This table matches the Switch order except that slot 12 holds MENU instead
                    // of SCREENSHOT.
                    if (SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.GAMEPAD_J_M)
                        empty = new uint[]{
                        ConfidentialData.ConfidentialData.KEY_A_MAP
                        , ConfidentialData.ConfidentialData.KEY_B_MAP
                        , ConfidentialData.ConfidentialData.KEY_X_MAP
                        , ConfidentialData.ConfidentialData.KEY_Y_MAP
                        , ConfidentialData.ConfidentialData.KEY_L1_MAP
                        , ConfidentialData.ConfidentialData.KEY_R1_MAP
                        , ConfidentialData.ConfidentialData.KEY_L2_MAP
                        , ConfidentialData.ConfidentialData.KEY_HOME_MAP
                        , ConfidentialData.ConfidentialData.KEY_L3_MAP
                        , ConfidentialData.ConfidentialData.KEY_R3_MAP
                        , ConfidentialData.ConfidentialData.KEY_SELECT_MAP
                        , ConfidentialData.ConfidentialData.KEY_START_MAP
                        , ConfidentialData.ConfidentialData.KEY_MENU_MAP
                        , ConfidentialData.ConfidentialData.KEY_R2_MAP
                        , ConfidentialData.ConfidentialData.DIR_UP_MAP
                        , ConfidentialData.ConfidentialData.DIR_DOWN_MAP
                        , ConfidentialData.ConfidentialData.DIR_LEFT_MAP
                        , ConfidentialData.ConfidentialData.DIR_RIGHT_MAP};
                    // The first slot whose stored code differs from the expected default reports a
                    // non-default setup.
                    for (int i = 0; i < 18; i++)
                    {
                        if (readInfo.map_key[platformIndex].mode.key[i] != empty[i])
                            return true;
                    }
                }
            }
            //keymapping
            if (!compare1KeyMapping(getEmptyswitch_KeyMapping(), S_KeyMappingsTools.getSwitchModeS_KeyMappings()))
                return true;

            if (!compare1KeyMapping(getEmptyxinputKeyMapping(), S_KeyMappingsTools.getXinputModeS_KeyMappings()))
                return true;

            // Default stick range is 0 to 128 on both sides, as written by setEmptyConfigureNOUI.
            if (!(S_STICKS.LeftStart_value == 0 && S_STICKS.LeftEnd_value == 128 &&
                S_STICKS.RightStart_value == 0 && S_STICKS.RightEnd_value == 128))
                return true;



            // Default trigger range is the full 0 to 255 on both sides.
            if (!(S_TRIGGER.LeftStart_value == 0 && S_TRIGGER.LeftEnd_value == 255 &&
                S_TRIGGER.RightStart_value == 0 && S_TRIGGER.RightEnd_value == 255))
                return true;


            // Vibration counts as default only at level 5 on both sides with motion enhance off.
            if (!(S_SHAKE.Left_lv_value == 5 && S_SHAKE.Right_lv_value == 5) || S_SHAKE.isMotion_Enhance)
                return true;


            // Any define entry at all makes the setup non-default.
            if (!(S_Define.DefineDatas.Count == 0))
                return true;


            if (!(S_STICKS.isLeftX_Flip == false && S_STICKS.isLeftY_Flip == false
                         && S_STICKS.isRightX_Flip == false && S_STICKS.isRightY_Flip == false
                         && S_STICKS.isLR_Filp == false) || !(S_TRIGGER.isLR_Filp == false))
                return true;

            // These three stick flags, plus the flips above, are all reset by
            // setEmptyConfigureNOUI.
            if (S_STICKS.isRS_Triggers != false || S_STICKS.isDEADZORE != false || S_STICKS.isFour != false)
                return true;
            return false;
        }

        /// <summary>
        /// Resets to defaults and then repaints every settings panel, so the UI shows the new
        /// values.
        /// </summary>
        public static void setEmptyConfigure()
        {
            setEmptyConfigureNOUI();
            AdvanceConfigureUI.AdvanceConfigureUIRefresh();
        }
        /// <summary>
        /// Writes the defaults into the live stores without touching the UI. The values match what
        /// ConfigureEmptyCompare accepts as default, so that method returns false right after this
        /// one for the local checks.
        /// </summary>
        public static void setEmptyConfigureNOUI()
        {
            // The cached default lists are deep-copied before saving, so the stored mappings never
            // share objects with the cache that later comparisons use.
            List<S_KeyMapping> switchMappings = Tools.DeepCopyByXml(getEmptyswitch_KeyMapping());
            S_KeyMappingsTools.saveSwitchModeKeyMapping(switchMappings);

            List<S_KeyMapping> xinputMappings = Tools.DeepCopyByXml(getEmptyxinputKeyMapping());
            S_KeyMappingsTools.saveXinputModeKeyMapping(xinputMappings);

            // The active Keymappings list is reloaded from the mode that is currently selected.
            // Only the Xinput and Switch modes are handled.
            if (S_KeyMappings.Instance.ControllerMode == S_Const.E_ControllerMode.Xinput)
            {
                S_KeyMappings.Instance.Keymappings = S_KeyMappingsTools.getXinputModeS_KeyMappings();
            }
            if (S_KeyMappings.Instance.ControllerMode == S_Const.E_ControllerMode.Switch)
            {
                S_KeyMappings.Instance.Keymappings = S_KeyMappingsTools.getSwitchModeS_KeyMappings();
            }

            S_STICKS.LeftStart_value = 0;
            S_STICKS.LeftEnd_value = 128;
            S_STICKS.RightStart_value = 0;
            S_STICKS.RightEnd_value = 128;

            //new_add
            S_TRIGGER.LeftStart_value = 0;
            S_TRIGGER.LeftEnd_value = 255;
            S_TRIGGER.RightStart_value = 0;
            S_TRIGGER.RightEnd_value = 255;

            S_SHAKE.Left_lv_value = 5;
            S_SHAKE.Right_lv_value = 5;
            // A new empty list replaces the defines instead of clearing the old one, so any held
            // reference to the old list keeps its entries.
            S_Define.DefineDatas = new List<S_DefineData>();
            S_STICKS.isLeftX_Flip = false;
            S_STICKS.isLeftY_Flip = false;
            S_STICKS.isRightX_Flip = false;
            S_STICKS.isRightY_Flip = false;
            S_STICKS.isLR_Filp = false;
            S_STICKS.isDpad = false;
            S_STICKS.isDEADZORE = false;
            S_STICKS.isFour = false;
            S_STICKS.isRS_Triggers = false;
            S_SHAKE.isMotion_Enhance = false;
            //new_add
            S_TRIGGER.isLR_Filp = false;

            // The name becomes a fresh zero-filled buffer of the maximum length, which keeps
            // UINTCompare's fixed-length loop within bounds.
            S_AdvanceName.file_name = new byte[S_AdvanceName.AdvanceName_LengthMax];
        }

        /// <summary>
        /// Returns true when the section chosen by compareType differs from the snapshot. The
        /// values are 1 key mappings, 2 sticks, 3 triggers, 4 vibration and 5 defines. Devices are
        /// routed as in ConfigureCompare.
        /// </summary>
        public static bool UNDOCompare(int compareType)
        {
            if (Advance.Hid.VIDPID.PID_Current == Advance.Hid.VIDPID.PID_SN30Plus)
            {
                if (Advance.Hid.HIDManage.isSN30PlusOldHid())
                {
                    return sn30plusOldIsundo(compareType);
                }
                else
                {
                    return AdvanceManage.Instance.isundo(compareType);
                }
            }
            else
            {
                return AdvanceManage.Instance.isundo(compareType);
            }
        }

        /// <summary>
        /// Any compareType outside 1 to 5 returns false, meaning "no change".
        /// </summary>
        public static bool sn30plusOldIsundo(int compareType)
        {
            bool isChange = false;
            if (compareType == 1)
            {
                if (!compare1KeyMapping(m_Readswitch_KeyMapping, S_KeyMappingsTools.getSwitchModeS_KeyMappings()))
                    return true;
                if (!compare1KeyMapping(m_Readxinput_KeyMapping, S_KeyMappingsTools.getXinputModeS_KeyMappings()))
                    return true;

            }
            if (compareType == 2)
            {
                // The stick check covers the range ends, the four axis flips and the left/right
                // swap. These are the same fields that sn30plusOldSetUndo restores for type 2;
                // dead zone and the four flag are not part of it.
                if (!(STICKS_Left_Start == S_STICKS.LeftStart_value &&
                     STICKS_Left_End == S_STICKS.LeftEnd_value &&
                     STICKS_Right_Start == S_STICKS.RightStart_value &&
                     STICKS_Right_End == S_STICKS.RightEnd_value &&
                     STICKS_isLeftX_Flip == S_STICKS.isLeftX_Flip &&
                     STICKS_isLeftY_Flip == S_STICKS.isLeftY_Flip &&
                     STICKS_isRightX_Flip == S_STICKS.isRightX_Flip &&
                     STICKS_isRightY_Flip == S_STICKS.isRightY_Flip
                     )
                     || STICKS_isLR_Filp != S_STICKS.isLR_Filp)
                    return true;
            }
            //new_add
            if (compareType == 3)
            {
                if (!(TRIGGER_Left_Start == S_TRIGGER.LeftStart_value &&
                     TRIGGER_Left_End == S_TRIGGER.LeftEnd_value &&
                     TRIGGER_Right_Start == S_TRIGGER.RightStart_value &&
                     TRIGGER_Right_End == S_TRIGGER.RightEnd_value
                     && TRIGGER_isLR_Filp == S_TRIGGER.isLR_Filp))
                    return true;
            }
            //new_add
            if (compareType == 4)
            {
                if (SHAKE_left_lv_value != S_SHAKE.Left_lv_value || SHAKE_right_lv_value != S_SHAKE.Right_lv_value)
                    return true;
            }
            if (compareType == 5)
            {
                // Short-circuits on a count mismatch, so isCompareDefine only walks lists of equal
                // length.
                if (define_total_cnt != S_Define.DefineDatas.Count || !isCompareDefine())
                    return true;
            }
            return isChange;
        }

        /// <summary>
        /// Restores the section chosen by compareType from the snapshot, routed to the local code
        /// or to AdvanceManage in the same way as UNDOCompare.
        /// </summary>
        public static void SETUNDO(int compareType)
        {
            if (Advance.Hid.VIDPID.PID_Current == Advance.Hid.VIDPID.PID_SN30Plus)
            {
                if (Advance.Hid.HIDManage.isSN30PlusOldHid())
                {
                    sn30plusOldSetUndo(compareType);
                }
                else
                {
                    AdvanceManage.Instance.setUndo(compareType);
                }
            }
            else
            {
                AdvanceManage.Instance.setUndo(compareType);
            }
        }

        /// <summary>
        /// Each compareType restores exactly the fields that sn30plusOldIsundo compares for that
        /// type. Any other value changes nothing.
        /// </summary>
        public static void sn30plusOldSetUndo(int compareType)
        {
            if (compareType == 1)
            {
                // The snapshot lists are copied again before saving, so the snapshot stays intact
                // and the same undo can be repeated.
                List<S_KeyMapping> switchMappings = Tools.DeepCopyByXml(m_Readswitch_KeyMapping);
                List<S_KeyMapping> xinputMappings = Tools.DeepCopyByXml(m_Readxinput_KeyMapping);

                S_KeyMappingsTools.saveSwitchModeKeyMapping(switchMappings);
                S_KeyMappingsTools.saveXinputModeKeyMapping(xinputMappings);

                // After saving, the active Keymappings list is reloaded from the selected mode, as
                // in setEmptyConfigureNOUI.
                if (S_KeyMappings.Instance.ControllerMode == S_Const.E_ControllerMode.Xinput)
                {
                    S_KeyMappings.Instance.Keymappings = S_KeyMappingsTools.getXinputModeS_KeyMappings();
                }
                if (S_KeyMappings.Instance.ControllerMode == S_Const.E_ControllerMode.Switch)
                {
                    S_KeyMappings.Instance.Keymappings = S_KeyMappingsTools.getSwitchModeS_KeyMappings();
                }
            }
            if (compareType == 2)
            {
                S_STICKS.LeftStart_value = STICKS_Left_Start;
                S_STICKS.LeftEnd_value = STICKS_Left_End;
                S_STICKS.RightStart_value = STICKS_Right_Start;
                S_STICKS.RightEnd_value = STICKS_Right_End;
                S_STICKS.isLeftX_Flip = STICKS_isLeftX_Flip;
                S_STICKS.isLeftY_Flip = STICKS_isLeftY_Flip;
                S_STICKS.isRightX_Flip = STICKS_isRightX_Flip;
                S_STICKS.isRightY_Flip = STICKS_isRightY_Flip;
                S_STICKS.isLR_Filp = STICKS_isLR_Filp;
            }

            //new_add
            if (compareType == 3)
            {
                S_TRIGGER.LeftStart_value = TRIGGER_Left_Start;
                S_TRIGGER.LeftEnd_value = TRIGGER_Left_End;
                S_TRIGGER.RightStart_value = TRIGGER_Right_Start;
                S_TRIGGER.RightEnd_value = TRIGGER_Right_End;
                S_TRIGGER.isLR_Filp = TRIGGER_isLR_Filp;
            }

            if (compareType == 4)
            {
                S_SHAKE.Left_lv_value = SHAKE_left_lv_value;
                S_SHAKE.Right_lv_value = SHAKE_right_lv_value;
            }

            if (compareType == 5)
            {
                // A deep copy is used here too, so later edits to the live defines cannot change
                // the snapshot.
                S_Define.DefineDatas = Tools.DeepCopyByXml(m_readDefineData);
            }
        }
        /// <summary>
        /// 比较两个键位，不相同返回false，相同返回true
        /// </summary>
        /// <param name="one"></param>
        /// <param name="two"></param>
        /// <returns></returns>
        public static bool compare1KeyMapping(List<S_KeyMapping> one, List<S_KeyMapping> two)
        {
            // A null list on either side counts as "not equal". Lists are compared by position, so
            // the same entries in a different order also count as different.
            if (one == null || two == null)
                return false;
            if (!(one.Count == two.Count))
                return false;
            for (int i = 0; i < one.Count; i++)
            {
                S_KeyMapping ss = one[i];
                S_KeyMapping ss2 = two[i];
                // Two entries match only when both Type and Mapping are equal under their == and
                // != operators.
                if (ss.Type != ss2.Type || !(ss.Mapping == ss2.Mapping))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the same position-by-position Type and Mapping test as compare1KeyMapping.
        /// </summary>
        public static bool compare1NOKeyMapping(List<S_KeyMapping> one, List<S_KeyMapping> two, bool isXinput)
        {
            if (one == null || two == null)
                return false;
            if (!(one.Count == two.Count))
                return false;
            for (int i = 0; i < one.Count; i++)
            {
                S_KeyMapping ss = one[i];
                S_KeyMapping ss2 = two[i];
                if (ss.Type != ss2.Type || !(ss.Mapping == ss2.Mapping))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Default mapping lists, built on first request and then reused for the life of the
        /// process.
        /// </summary>
        static List<S_KeyMapping> m_Emptyswitch_KeyMapping;
        static List<S_KeyMapping> m_Emptyxinput_KeyMapping;
        public static List<S_KeyMapping> getEmptyswitch_KeyMapping()
        {
            if (m_Emptyswitch_KeyMapping == null)
            {
                // The field is still null here, so S_KeyMappingsTools.empty gets null as its first
                // argument. The false flag asks for the Switch set; the XInput getter below passes
                // true.
                m_Emptyswitch_KeyMapping = Tools.DeepCopyByXml(S_KeyMappingsTools.empty(m_Emptyswitch_KeyMapping, false));
            }
            return m_Emptyswitch_KeyMapping;
        }
        public static List<S_KeyMapping> getEmptyxinputKeyMapping()
        {
            if (m_Emptyxinput_KeyMapping == null)
            {
                m_Emptyxinput_KeyMapping = Tools.DeepCopyByXml(S_KeyMappingsTools.empty(m_Emptyxinput_KeyMapping, true));
            }
            return m_Emptyxinput_KeyMapping;
        }

        /// <summary>
        /// Compares the snapshot's define list with the live one entry by entry: the define key
        /// first, then the count of mapped keys, then each mapped key at the same position. It
        /// returns false at the first mismatch.
        /// </summary>
        private static bool isCompareDefine()
        {
            if (!(m_readDefineData.Count == S_Define.DefineDatas.Count))
                return false;
            for (int i = 0; i < m_readDefineData.Count; i++)
            {
                S_DefineData saved = m_readDefineData[i];
                S_DefineData current = S_Define.DefineDatas[i];
                if (!(saved.defineKey == current.defineKey))
                    return false;
                if (!(saved.defineMapKeys.Count == current.defineMapKeys.Count))
                    return false;
                for (int j = 0; j < saved.defineMapKeys.Count; j++)
                {
                    S_DefineData.S_DefineMapKey savedKey = saved.defineMapKeys[j];
                    S_DefineData.S_DefineMapKey currentKey = current.defineMapKeys[j];
                    if (!(savedKey == currentKey))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false at the first unequal byte among the first length bytes. For example, with
        /// length 4, {1,2,3,9} against {1,2,3,4} fails at index 3. A length of 0 returns true.
        /// </summary>
        public static bool UINTCompare(byte[] o1, byte[] o2, int length)
        {
            bool isEqual = true;
            for (int i = 0; i < length; i++)
            {
                if (o1[i] != o2[i])
                    return false;
            }
            return isEqual;
        }
        /// <summary>
        /// Ensures the gamepad-type folder exists, then replaces the default-name file with a
        /// freshly saved one that has an empty description.
        /// </summary>
        public static void saveDefault()
        {
            if (!Directory.Exists(S_File.getGamePadTypePath()))
                Directory.CreateDirectory(S_File.getGamePadTypePath());
            String configDefaultPath = S_File.getGamePadTypePath() + "/" + S_AdvanceName.S_AdvanceDefaultName;
            if (S_File.S_File_FileNameExists(configDefaultPath))
                S_File.S_FileDeleteFileName(configDefaultPath);
            // Re-checked after the delete: if the old file is still there, no new file is written.
            if (!S_File.S_File_FileNameExists(configDefaultPath))//文件不存在则保存一个文件
            {
                S_INI.saveConfig(configDefaultPath, "");
            }
        }
    }

    /// <summary>
    /// Repaints the settings panels from their backing stores.
    /// </summary>
    public static class AdvanceConfigureUI
    {
        public static bool isALLRefresh = false;
        /// <summary>
        /// Refreshes the key mappings, sticks, triggers, vibration, defines and name panels in that
        /// order. Sticks, triggers and vibration also get their read-back views refreshed.
        /// </summary>
        public static void AdvanceConfigureUIRefresh()
        {
            S_KeyMappings.Instance.RefreshUI();
            S_STICKS.Instance.RefreshUI();
            S_STICKS.Instance.RefreshReadUI();
            S_TRIGGER.Instance.RefreshUI();
            S_TRIGGER.Instance.RefreshReadUI();
            S_SHAKE.Instance.RefreshUI();
            S_SHAKE.Instance.RefreshReadUI();
            S_Define.Instance.RefreshUI();
            S_AdvanceName.Instance.RefreshUI();
        }
        /// <summary>
        /// isALLRefresh is true only for the length of this refresh call. Code that runs during
        /// that call can read it to tell a full refresh apart from a plain one.
        /// </summary>
        public static void AdvanceConfigureUIRefresh_ALL()
        {
            isALLRefresh = true;
            AdvanceConfigureUIRefresh();
            isALLRefresh = false;
        }
    }
}
