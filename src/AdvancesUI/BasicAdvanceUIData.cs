/*
 * Converts between the controller's packed key-map words and the UI's enum-based models, for
 * button remaps, macro records, feature flags, vibration levels and platform mode. Read-side
 * methods (swtichData, switchdefinesData, switchdefineData_Pro2, switchSpecial_feature) decode
 * device data into UI lists and static flags. Write-side methods (readkey_map, Handle_Macros,
 * Handle_Macros_Pro2, HandleSpecial_feature) encode them back. Both sides read the same
 * per-instance bit fields, which AutoR2AndHome can rearrange, so it has to run before any
 * conversion. Macro steps travel as flat enum lists: keys, then an End marker per step, with Timer
 * markers tying steps to delays.
 */
using Advance.Advances;
using Advance.ConfidentialData;
using Advance.Data;
using Advance.Hid;
using System;
using System.Collections.Generic;

namespace Advance.AdvancesUI
{
    /// <summary>
    /// Derived classes override the empty virtual hooks. The conversion helpers are inherited as
    /// they are, because none of them is virtual.
    /// </summary>
    public abstract class BasicAdvanceUIData
    {

        public uint UNVALID_KEY_FLAG = 0xFFFFFFFF;
        public uint ENABLE_MODIFY_FLAG = 0x20190715;
        public uint NEW_ENABLE_MODIFY_FLAG = 0x20201102;
        public uint NEW_ENABLE_MODIFY_FLAG_USB = 0x20191212;
        public uint DISABLE_FUN_FLAG = 0x20190000;

        /// <summary>
        /// Single-bit masks, one button each, in the 32-bit key-map word. They are instance fields
        /// rather than constants because changeKey and originalKey reassign KEY_R2_MAP and
        /// KEY_HOME_MAP. Every encoder and decoder below compares against the current field values.
        /// </summary>
        public uint DIR_UP_MAP = (1 << 9);
        public uint DIR_DOWN_MAP = (1 << 8);
        public uint DIR_LEFT_MAP = (1 << 7);
        public uint DIR_RIGHT_MAP = (1 << 6);
        public uint KEY_A_MAP = (1 << 13);
        public uint KEY_B_MAP = (1 << 12);
        public uint KEY_X_MAP = (1 << 4);
        public uint KEY_Y_MAP = (1 << 5);
        public uint KEY_L1_MAP = (1 << 10);
        public uint KEY_R1_MAP = (1 << 11);
        public uint KEY_L2_MAP = (1 << 14);
        public uint KEY_R2_MAP = (1 << 17);
        public uint KEY_L3_MAP = (1 << 1);
        public uint KEY_R3_MAP = (1 << 2);
        public uint KEY_SELECT_MAP = (1 << 3);
        public uint KEY_START_MAP = (1 << 0);
        public uint KEY_HOME_MAP = (1 << 15);
        public uint KEY_MENU_MAP = (1 << 16);
        public uint KEY_BT_CON_MAP = (1 << 18);
        public uint KEY_SCREENSHOT_MAP = (1 << 22);
        public uint KEY_TURBO_SINGLE_MAP = (1 << 23);
        public uint KEY_TURBO_AUTO_MAP = (1 << 24);
        public uint KEY_P1_MAP = (1 << 25);
        public uint KEY_P2_MAP = (1 << 26);
        public uint KEY_SWAP_MAP = (1 << 27);
        /// <summary>
        /// Zero means no button. keyMapWith returns it for any mapping it does not list.
        /// dataWithMapKey turns 0 into N, because no single-bit mask equals zero.
        /// </summary>
        public uint KEY_NULL_MAP = 0;


        /// <summary>
        /// Selects which settings group isUndo and setUndo act on. The base implementations ignore
        /// it.
        /// </summary>
        public enum UNDOType
        {
            UNDOTypeNone,
            UNDOTypeMappings,
            UNDOTypeSticks,
            UNDOTypeTrigger,
            UNDOTypeShake,
            UNDOTypeDefine,
            UNDOTypePS4LED,
        }


        /// <summary>
        /// Kept in step with S_ChangeModeTools.changeModeType by setAutoPlatform (reads the mode
        /// number) and setChangePlatform (writes it).
        /// </summary>
        public GAMEPAD_MODE platform;

        /// <summary>
        /// Empty hook here. A derived class supplies the work done before its UI is refreshed.
        /// </summary>
        public virtual void PrepareRefreshUI()
        {

        }

        public virtual void otherPrepare()
        {

        }
        public virtual void PrepareWriteConfig()
        {

        }

        public virtual void ClearUIConfiguration()
        {

        }

        public virtual void OverlayINI()
        {
        }

        /// <summary>
        /// The base class reports not synchronised. Only an override can return true.
        /// </summary>
        public virtual bool isSync()
        {
            return false;
        }

        public virtual void saveConfig()
        {
        }

        /// <summary>
        /// The base class never reports an undo state for any group. setUndo below likewise does
        /// nothing until overridden.
        /// </summary>
        public virtual bool isUndo(UNDOType type)
        {
            return false;
        }

        public virtual void setUndo(UNDOType type)
        {

        }

        /// <summary>
        /// Turns a device key-map array into UI rows, one S_KeyMapping per physical button. Each
        /// row's Type is the button and its Mapping is decoded from that button's slot. The array
        /// needs at least 18 entries, and 20 on the ids that also carry P1/P2 slots; otherwise
        /// indexing throws.
        /// </summary>
        public List<S_KeyMapping> swtichData(uint[] key_maps)
        {
            List<S_KeyMapping> keyMappings_list = new List<S_KeyMapping>();
            // Rows are added in display order, not slot order. Slots are 0 A, 1 B, 2 X, 3 Y, 4 L1,
            // 5 R1, 6 L2, 7 R2, 8 L3, 9 R3, 10 SELECT, 11 START, 12 Share, 13 Home, 14 Up, 15
            // Down, 16 Left, 17 Right, 18 P1, 19 P2. readkey_map fills the same layout.
            S_KeyMapping L2 = dataWithMapKey(key_maps[6], S_Const.S_ButtonKeyType.L2);
            keyMappings_list.Add(L2);
            S_KeyMapping L = dataWithMapKey(key_maps[4], S_Const.S_ButtonKeyType.L);
            keyMappings_list.Add(L);
            S_KeyMapping UP = dataWithMapKey(key_maps[14], S_Const.S_ButtonKeyType.Up);
            keyMappings_list.Add(UP);
            S_KeyMapping Left = dataWithMapKey(key_maps[16], S_Const.S_ButtonKeyType.Left);
            keyMappings_list.Add(Left);
            S_KeyMapping Right = dataWithMapKey(key_maps[17], S_Const.S_ButtonKeyType.Right);
            keyMappings_list.Add(Right);
            S_KeyMapping Down = dataWithMapKey(key_maps[15], S_Const.S_ButtonKeyType.Down);
            keyMappings_list.Add(Down);
            S_KeyMapping Share = dataWithMapKey(key_maps[12], S_Const.S_ButtonKeyType.Share);
            keyMappings_list.Add(Share);
            S_KeyMapping R2 = dataWithMapKey(key_maps[7], S_Const.S_ButtonKeyType.R2);
            keyMappings_list.Add(R2);
            S_KeyMapping R = dataWithMapKey(key_maps[5], S_Const.S_ButtonKeyType.R);
            keyMappings_list.Add(R);
            // The four face buttons go into locals before being added, so the device checks below
            // can rebuild them from other slots first.
            S_KeyMapping X = dataWithMapKey(key_maps[2], S_Const.S_ButtonKeyType.X);
            S_KeyMapping A = dataWithMapKey(key_maps[0], S_Const.S_ButtonKeyType.A);
            S_KeyMapping Y = dataWithMapKey(key_maps[3], S_Const.S_ButtonKeyType.Y);
            S_KeyMapping B = dataWithMapKey(key_maps[1], S_Const.S_ButtonKeyType.B);

            // On the USB Ultimate ids with an Xbox pad attached, the A row reads slot 1, B reads
            // slot 0, X reads slot 3 and Y reads slot 2. readkey_map swaps the same slots when
            // writing, so a row written and read back on the same setup keeps its mapping.
            if (VIDPID.PID_USB_Ultimate == VIDPID.PID_Current || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER) || UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_series_CONTROLLER))
                {
                    A = dataWithMapKey(key_maps[1], S_Const.S_ButtonKeyType.A);
                    B = dataWithMapKey(key_maps[0], S_Const.S_ButtonKeyType.B);
                    X = dataWithMapKey(key_maps[3], S_Const.S_ButtonKeyType.X);
                    Y = dataWithMapKey(key_maps[2], S_Const.S_ButtonKeyType.Y);

                }
            }
            // Ultimate_PC swaps the face-button slots unconditionally, with no check of the
            // attached pad.
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
            {
                A = dataWithMapKey(key_maps[1], S_Const.S_ButtonKeyType.A);
                B = dataWithMapKey(key_maps[0], S_Const.S_ButtonKeyType.B);
                X = dataWithMapKey(key_maps[3], S_Const.S_ButtonKeyType.X);
                Y = dataWithMapKey(key_maps[2], S_Const.S_ButtonKeyType.Y);
            }
            // Face rows are added in the order X, A, Y, B, whichever slots they were read from.
            keyMappings_list.Add(X);
            keyMappings_list.Add(A);
            keyMappings_list.Add(Y);
            keyMappings_list.Add(B);
            S_KeyMapping Home = dataWithMapKey(key_maps[13], S_Const.S_ButtonKeyType.Home);
            keyMappings_list.Add(Home);
            S_KeyMapping L3 = dataWithMapKey(key_maps[8], S_Const.S_ButtonKeyType.L3);
            keyMappings_list.Add(L3);
            S_KeyMapping R3 = dataWithMapKey(key_maps[9], S_Const.S_ButtonKeyType.R3);
            keyMappings_list.Add(R3);
            S_KeyMapping SELECT = dataWithMapKey(key_maps[10], S_Const.S_ButtonKeyType.SELECT);
            keyMappings_list.Add(SELECT);
            S_KeyMapping START = dataWithMapKey(key_maps[11], S_Const.S_ButtonKeyType.START);
            keyMappings_list.Add(START);
            // Writes the current product id to the console as a trace.
            Console.WriteLine("PID:" + VIDPID.PID_Current.ToString());

            // The same id list is tested in readkey_map to size the array at 20. Both places must
            // change together, or slots 18 and 19 will be missing here or left unfilled there.
            if (VIDPID.PID_Current == VIDPID.PID_Pro2 || VIDPID.isProWired() || VIDPID.PID_Current == VIDPID.PID_Ultimate2_4 || VIDPID.PID_Current == VIDPID.PID_Ultimate_PC || VIDPID.PID_Current == VIDPID.PID_UltimateBT)
            {
                S_KeyMapping AS_P1 = dataWithMapKey(key_maps[18], S_Const.S_ButtonKeyType.AS_P1);
                keyMappings_list.Add(AS_P1);
                S_KeyMapping AS_P2 = dataWithMapKey(key_maps[19], S_Const.S_ButtonKeyType.AS_P2);
                keyMappings_list.Add(AS_P2);
            }

            return keyMappings_list;

        }

        /// <summary>
        /// Wraps the single-value decoder: the row keeps the given button type and its mapping is
        /// whatever the slot value decodes to.
        /// </summary>
        public S_KeyMapping dataWithMapKey(uint mapkey, S_Const.S_ButtonKeyType type)
        {
            S_KeyMapping keyMapping = new S_KeyMapping();
            keyMapping.Type = type;

            keyMapping.Mapping = dataWithMapKey(mapkey);
            return keyMapping;
        }


        /// <summary>
        /// Requires an exact match with one mask. A value with two bits set, 0, 0xFF (mapKeyWith's
        /// not-found value) or a bit with no case all fall through to N. Because the masks are
        /// fields, the result for bits 15 and 17 depends on whether changeKey or originalKey ran
        /// last.
        /// </summary>
        public S_Const.S_ButtonKeyType dataWithMapKey(uint mapkey)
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
                // The Home bit decodes to switchHome, not Home. keyMapWith maps Home, XinputHome
                // and switchHome all back to this bit, so the value survives a round trip even
                // though the enum differs.
                return S_Const.S_ButtonKeyType.switchHome;
            }
            else if (mapkey == KEY_MENU_MAP)
            {
                // The menu bit decodes to turbo. keyMapWith encodes both turbo and Share as this
                // bit.
                return S_Const.S_ButtonKeyType.turbo;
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
            else if (mapkey == KEY_P1_MAP)
            {
                return S_Const.S_ButtonKeyType.AS_P1;
            }
            else if (mapkey == KEY_P2_MAP)
            {
                return S_Const.S_ButtonKeyType.AS_P2;
            }
            else if (mapkey == KEY_SWAP_MAP)
            {
                return S_Const.S_ButtonKeyType.Swap;
            }
            return S_Const.S_ButtonKeyType.N;
        }


        /// <summary>
        /// Buckets a vibration strength into a level from 0 to 5 by 0.2 steps, with each later test
        /// overriding the earlier one. Example: 0.55 passes 0.2 and 0.4 but not 0.6, giving 2.
        /// Negatives and NaN give 0, and anything at or above 1.0 gives 5. The float outputs of
        /// skakeFloatWithLv convert back to the same level.
        /// </summary>
        public static int skakeLvWithFloat(float f)
        {
            int lv = 0;
            if (f >= 0.2)
            {
                lv = 1;
            }
            if (f >= 0.4)
            {
                lv = 2;
            }
            if (f >= 0.6)
            {
                lv = 3;
            }
            if (f >= 0.8)
            {
                lv = 4;
            }
            if (f >= 1.0)
            {
                lv = 5;
            }
            return lv;
        }

        /// <summary>
        /// Takes one button out of a bitmask: it returns that button's macro key and clears its
        /// bit(s) through the ref, so repeated calls walk the mask in this fixed priority order.
        /// End means stop. It is returned with the mask unchanged when no listed bit is set, and
        /// with one bit cleared for the SELECT, START, HOME, MENU, screenshot and single-turbo
        /// bits.
        /// </summary>
        S_DefineData.S_DefineMapKey DefineMapKeyWithMapKey(ref uint mapkey)
        {
            S_DefineData.S_DefineMapKey defineMapKey = S_DefineData.S_DefineMapKey.End;

            // Diagonals are tested before single directions, so Up+Left becomes one Left_Up entry
            // rather than Up followed by Left. Up pairs win over Down pairs, and Left is tried
            // before Right.
            if ((mapkey & DIR_UP_MAP) > 0 && (mapkey & DIR_LEFT_MAP) != 0)
            {
                // Subtracting equals clearing here, because the test above proves both bits are
                // set.
                mapkey -= (DIR_UP_MAP);
                mapkey -= (DIR_LEFT_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.Left_Up;
                return defineMapKey;
            }
            else if ((mapkey & DIR_UP_MAP) > 0 && (mapkey & DIR_RIGHT_MAP) != 0)
            {
                mapkey -= (DIR_UP_MAP);
                mapkey -= (DIR_RIGHT_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.Right_Up;
                return defineMapKey;
            }
            else if ((mapkey & DIR_DOWN_MAP) > 0 && (mapkey & DIR_LEFT_MAP) != 0)
            {
                mapkey -= (DIR_DOWN_MAP);
                mapkey -= (DIR_LEFT_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.Left_Down;
                return defineMapKey;
            }
            else if ((mapkey & DIR_DOWN_MAP) > 0 && (mapkey & DIR_RIGHT_MAP) != 0)
            {
                mapkey -= (DIR_DOWN_MAP);
                mapkey -= (DIR_RIGHT_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.Right_Down;
                return defineMapKey;
            }

            // Single directions and buttons follow. Each clears exactly one bit. Example: A|X
            // (bits 13 and 4) yields A first, then X on the next call, then End once the mask is
            // 0.
            if ((mapkey & DIR_UP_MAP) != 0)
            {
                mapkey -= (DIR_UP_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.Up;
                return defineMapKey;
            }
            else if ((mapkey & DIR_DOWN_MAP) != 0)
            {
                mapkey -= (DIR_DOWN_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.Down;
                return defineMapKey;
            }
            else if ((mapkey & DIR_LEFT_MAP) != 0)
            {
                mapkey -= (DIR_LEFT_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.Left;
                return defineMapKey;
            }
            else if ((mapkey & DIR_RIGHT_MAP) != 0)
            {
                mapkey -= (DIR_RIGHT_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.Right;
                return defineMapKey;
            }
            else if ((mapkey & KEY_A_MAP) != 0)
            {
                mapkey -= (KEY_A_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.A;
                return defineMapKey;
            }
            else if ((mapkey & KEY_B_MAP) != 0)
            {
                mapkey -= (KEY_B_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.B;
                return defineMapKey;
            }
            else if ((mapkey & KEY_X_MAP) != 0)
            {
                mapkey -= (KEY_X_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.X;
                return defineMapKey;
            }
            else if ((mapkey & KEY_Y_MAP) != 0)
            {
                mapkey -= (KEY_Y_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.Y;
                return defineMapKey;
            }
            else if ((mapkey & KEY_L1_MAP) != 0)
            {
                mapkey -= (KEY_L1_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.L1;
                return defineMapKey;
            }
            else if ((mapkey & KEY_R1_MAP) != 0)
            {
                mapkey -= (KEY_R1_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.R1;
                return defineMapKey;
            }
            else if ((mapkey & KEY_L2_MAP) != 0)
            {
                mapkey -= (KEY_L2_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.L2;
                return defineMapKey;
            }
            else if ((mapkey & KEY_R2_MAP) != 0)
            {
                mapkey -= (KEY_R2_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.R2;
                return defineMapKey;
            }
            else if ((mapkey & KEY_L3_MAP) != 0)
            {
                mapkey -= (KEY_L3_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.L3;
                return defineMapKey;
            }
            else if ((mapkey & KEY_R3_MAP) != 0)
            {
                mapkey -= (KEY_R3_MAP);
                defineMapKey = S_DefineData.S_DefineMapKey.R3;
                return defineMapKey;
            }
            else if ((mapkey & KEY_SELECT_MAP) != 0)
            {
                // These buttons have no macro key, so the bit is dropped and End is returned. A
                // caller's loop stops here, leaving any lower-priority bits still in the mask
                // unread.
                mapkey -= (KEY_SELECT_MAP);
                return defineMapKey;
            }
            else if ((mapkey & KEY_START_MAP) != 0)
            {
                mapkey -= (KEY_START_MAP);
                return defineMapKey;
            }
            else if ((mapkey & KEY_HOME_MAP) != 0)
            {
                mapkey -= (KEY_HOME_MAP);
                return defineMapKey;
            }
            else if ((mapkey & KEY_MENU_MAP) != 0)
            {
                mapkey -= (KEY_MENU_MAP);
                return defineMapKey;
            }
            else if ((mapkey & KEY_SCREENSHOT_MAP) != 0)
            {
                mapkey -= (KEY_SCREENSHOT_MAP);
                return defineMapKey;
            }
            else if ((mapkey & KEY_TURBO_SINGLE_MAP) != 0)
            {
                mapkey -= (KEY_TURBO_SINGLE_MAP);
                return defineMapKey;
            }
            // Reached for 0 and for bits with no case here (P1, P2, swap, auto-turbo and others).
            // The mask is returned unchanged.
            return defineMapKey;
        }


        /// <summary>
        /// Builds the display list for one classic macro: for each step, its buttons and then End,
        /// with a Timer placed before a step whose preceding delay is not the default. Example: two
        /// steps [A|B, X] with interval[0] set to a non-default value gives A, B, End, Timer, X,
        /// End. The delay after the last step gets no marker here; switchdefineData adds it.
        /// </summary>
        public List<S_DefineData.S_DefineMapKey> deineShowData(int MARCRO_KEY1_max_index, UInt16[] MARCRO_KEY1_key_index, UInt16[] interval_time_index)
        {
            List<S_DefineData.S_DefineMapKey> defineMapKeys = new List<S_DefineData.S_DefineMapKey>();
            // 0xff is treated as an empty record and gives an empty list.
            if (MARCRO_KEY1_max_index == 0xff)
            {
                return defineMapKeys;
            }

            // More than 18 steps cannot fit the 18-entry arrays, so the whole macro is shown as
            // empty rather than cut short.
            if (MARCRO_KEY1_max_index > 18)
            {
                return defineMapKeys;
            }

            for (int index = 0; index < MARCRO_KEY1_max_index; index++)
            {
                S_DefineData.S_DefineMapKey END = S_DefineData.S_DefineMapKey.End;

                uint tempkey = MARCRO_KEY1_key_index[index];

                // Step 0 has no preceding delay. For later steps the gap belongs to the step
                // before, so it is looked up at index - 1.
                if (index != 0)
                {

                    int temp_interval_value = interval_time_index[index - 1];
                    // time_index * 10 + 1 is the value Handle_Macros writes into every unused
                    // delay slot, so only delays that differ from it get a marker.
                    if (temp_interval_value != S_Define.time_index * 10 + 1)
                    {
                        defineMapKeys.Add(S_DefineData.S_DefineMapKey.Timer);
                    }
                }

                // Drains the step's mask one button at a time until DefineMapKeyWithMapKey reports
                // End.
                while (true)
                {
                    S_DefineData.S_DefineMapKey defineMapKey = DefineMapKeyWithMapKey(ref tempkey);
                    if (defineMapKey == S_DefineData.S_DefineMapKey.End)
                    {
                        break;
                    }
                    defineMapKeys.Add(defineMapKey);


                }
                // End closes each step. Handle_Macros relies on it to commit the step's
                // accumulated bits.
                defineMapKeys.Add(END);

            }
            return defineMapKeys;
        }

        /// <summary>
        /// Takes one stick direction out of a digital-stick byte and clears its bits through the
        /// ref. Bits 0 to 3 are left-stick up, down, left and right, and bits 4 to 7 are the same
        /// for the right stick, matching getJoyKey. Diagonals are tried first. Example: 0x15 (bits
        /// 0, 2, 4) gives LS_Left_Up, then RS_Up, then the byte is 0. N is returned, with nothing
        /// cleared, when no bit 0 to 7 is set.
        /// </summary>
        public S_DefineData.S_DefineMapKey getS_MacrosJoyKey(ref uint macrosJoyKey)
        {
            S_DefineData.S_DefineMapKey sDefineMapKey = S_DefineData.S_DefineMapKey.N;

            if ((macrosJoyKey & (1 << 0)) > 0 && (macrosJoyKey & (1 << 2)) != 0)
            {
                sDefineMapKey = S_DefineData.S_DefineMapKey.LS_Left_Up;
                macrosJoyKey -= (1 << 0);
                macrosJoyKey -= (1 << 2);
            }
            else if ((macrosJoyKey & (1 << 0)) > 0 && (macrosJoyKey & (1 << 3)) != 0)
            {
                sDefineMapKey = S_DefineData.S_DefineMapKey.LS_Right_Up;
                macrosJoyKey -= (1 << 0);
                macrosJoyKey -= (1 << 3);
            }
            else if ((macrosJoyKey & (1 << 1)) > 0 && (macrosJoyKey & (1 << 3)) != 0)
            {
                sDefineMapKey = S_DefineData.S_DefineMapKey.LS_Right_Down;
                macrosJoyKey -= (1 << 1);
                macrosJoyKey -= (1 << 3);
            }
            else if ((macrosJoyKey & (1 << 1)) > 0 && (macrosJoyKey & (1 << 2)) != 0)
            {
                sDefineMapKey = S_DefineData.S_DefineMapKey.LS_Left_Down;
                macrosJoyKey -= (1 << 1);
                macrosJoyKey -= (1 << 2);
            }
            else if ((macrosJoyKey & (1 << 0)) != 0)
            {
                sDefineMapKey = S_DefineData.S_DefineMapKey.LS_Up;
                macrosJoyKey -= (1 << 0);
            }
            else if ((macrosJoyKey & (1 << 1)) != 0)
            {
                sDefineMapKey = S_DefineData.S_DefineMapKey.LS_Down;
                macrosJoyKey -= (1 << 1);
            }
            else if ((macrosJoyKey & (1 << 2)) != 0)
            {
                sDefineMapKey = S_DefineData.S_DefineMapKey.LS_Left;
                macrosJoyKey -= (1 << 2);
            }
            else if ((macrosJoyKey & (1 << 3)) != 0)
            {
                sDefineMapKey = S_DefineData.S_DefineMapKey.LS_Right;
                macrosJoyKey -= (1 << 3);
            }

            else if ((macrosJoyKey & (1 << 4)) > 0 && (macrosJoyKey & (1 << 6)) != 0)
            {
                // The right-stick cases sit in the same else-if chain, so they are reached only
                // after every left-stick bit has been taken.
                sDefineMapKey = S_DefineData.S_DefineMapKey.RS_Left_Up;
                macrosJoyKey -= (1 << 4);
                macrosJoyKey -= (1 << 6);
            }
            else if ((macrosJoyKey & (1 << 4)) > 0 && (macrosJoyKey & (1 << 7)) != 0)
            {
                sDefineMapKey = S_DefineData.S_DefineMapKey.RS_Right_Up;
                macrosJoyKey -= (1 << 4);
                macrosJoyKey -= (1 << 7);
            }
            else if ((macrosJoyKey & (1 << 5)) > 0 && (macrosJoyKey & (1 << 7)) != 0)
            {
                sDefineMapKey = S_DefineData.S_DefineMapKey.RS_Right_Down;
                macrosJoyKey -= (1 << 5);
                macrosJoyKey -= (1 << 7);
            }
            else if ((macrosJoyKey & (1 << 5)) > 0 && (macrosJoyKey & (1 << 6)) != 0)
            {
                sDefineMapKey = S_DefineData.S_DefineMapKey.RS_Left_Down;
                macrosJoyKey -= (1 << 5);
                macrosJoyKey -= (1 << 6);
            }
            else if ((macrosJoyKey & (1 << 4)) != 0)
            {
                sDefineMapKey = S_DefineData.S_DefineMapKey.RS_Up;
                macrosJoyKey -= (1 << 4);
            }
            else if ((macrosJoyKey & (1 << 5)) != 0)
            {
                sDefineMapKey = S_DefineData.S_DefineMapKey.RS_Down;
                macrosJoyKey -= (1 << 5);
            }
            else if ((macrosJoyKey & (1 << 6)) != 0)
            {
                sDefineMapKey = S_DefineData.S_DefineMapKey.RS_Left;
                macrosJoyKey -= (1 << 6);
            }
            else if ((macrosJoyKey & (1 << 7)) != 0)
            {
                sDefineMapKey = S_DefineData.S_DefineMapKey.RS_Right;
                macrosJoyKey -= (1 << 7);
            }

            return sDefineMapKey;
        }

        /// <summary>
        /// Pro2 variant: each step lists its stick directions first, then its buttons, then End,
        /// and a Timer follows the step whose own delay is not the default. Unlike deineShowData,
        /// the marker comes after the step it belongs to. A step with neither stick nor button bits
        /// is shown as N, End so it still occupies a slot. The joys array must hold at least
        /// max_index entries.
        /// </summary>
        public List<S_DefineData.S_DefineMapKey> deineShowData_Pro2(int MARCRO_KEY1_max_index, UInt16[] MARCRO_KEY1_key_index, UInt16[] interval_time_index, byte[] joys)
        {
            List<S_DefineData.S_DefineMapKey> defineMapKeys = new List<S_DefineData.S_DefineMapKey>();
            if (MARCRO_KEY1_max_index == 0xff)
            {
                return defineMapKeys;
            }

            if (MARCRO_KEY1_max_index > 18)
            {
                return defineMapKeys;
            }

            for (int index = 0; index < MARCRO_KEY1_max_index; index++)
            {
                S_DefineData.S_DefineMapKey END = S_DefineData.S_DefineMapKey.End;

                // The byte is widened to uint so it can be passed by ref to getS_MacrosJoyKey.
                uint tempjoykey = joys[index];
                while (tempjoykey != 0)
                {
                    // n is an instance field used as a "this step has content" flag. Setting it
                    // here makes the button loop below skip the N placeholder when the step has
                    // stick input only.
                    n = 1;
                    S_DefineData.S_DefineMapKey defineMapJoyKey = getS_MacrosJoyKey(ref tempjoykey);
                    if (defineMapJoyKey == S_DefineData.S_DefineMapKey.N)
                    {
                        break;
                    }
                    defineMapKeys.Add(defineMapJoyKey);
                }
                uint tempkey = MARCRO_KEY1_key_index[index];
                while (true)
                {
                    //无按键的持续按摇杆
                    if (tempkey == 0 && n == 0)
                    {
                        // Only reachable on the loop's first pass. Every step's button loop ends
                        // with n back at 0, so n is 0 on entry unless the stick loop ran. A step
                        // whose stick byte and key mask are both 0 therefore gets exactly one N.
                        defineMapKeys.Add(S_DefineData.S_DefineMapKey.N);
                        break;
                    }

                    n = 1;
                    S_DefineData.S_DefineMapKey defineMapKey = DefineMapKeyWithMapKey(ref tempkey);

                    if (defineMapKey == S_DefineData.S_DefineMapKey.End)
                    {
                        // Resets the flag so the next step starts with n at 0.
                        n = 0;
                        break;
                    }
                    defineMapKeys.Add(defineMapKey);
                }
                defineMapKeys.Add(END);


                // The delay at this step's own index follows it, so Handle_Macros_Pro2 sees the
                // Timer while uc_i already counts this step and writes the value back to the same
                // index.
                int temp_interval_value = interval_time_index[index];
                if (temp_interval_value != S_Define.time_index * 10 + 1)
                {
                    defineMapKeys.Add(S_DefineData.S_DefineMapKey.Timer);
                }

            }
            return defineMapKeys;
        }

        /// <summary>
        /// Collects, in step order, the delays that are real values: the default time_index * 10 +
        /// 1, 0 and 255 are skipped. Example: [50, default, 30] for three steps gives [50, 30]. An
        /// out-of-range max_index such as 0xff is clamped to 18, so the array must hold 18 entries
        /// in that case.
        /// </summary>
        public List<int> defineTimer(int MARCRO_KEY1_max_index, UInt16[] interval_time_index)
        {
            List<int> timers = new List<int>();

            if (MARCRO_KEY1_max_index > 18)
            {
                MARCRO_KEY1_max_index = 18;
            }

            for (int index = 0; index < MARCRO_KEY1_max_index; index++)
            {
                int temp_interval_value = interval_time_index[index];

                if (temp_interval_value != S_Define.time_index * 10 + 1 && temp_interval_value != 0 && temp_interval_value != 255)
                {
                    timers.Add(temp_interval_value);

                }
            }

            return timers;
        }

        /// <summary>
        /// Decodes one classic record into a UI macro: the trigger button, its display name, the
        /// step list and the delay values.
        /// </summary>
        public S_DefineData switchdefineData(macro_key_record_t record)
        {
            S_DefineData sDefineData = new S_DefineData();
            sDefineData.defineKey = dataWithMapKey(record.key_map);
            sDefineData.defineName = S_Define.hotKeyNameWith(sDefineData.defineKey);

            sDefineData.defineMapKeys = deineShowData(record.max_index, record.key_index, record.interval_time_index);
            sDefineData.timer = defineTimer(record.max_index, record.interval_time_index);


            int count = 0;
            for (int i = 0; i < sDefineData.defineMapKeys.Count; i++)
            {
                S_DefineData.S_DefineMapKey defineMapKey = sDefineData.defineMapKeys[i];
                if (defineMapKey == S_DefineData.S_DefineMapKey.Timer)
                {
                    count += 1;
                }
            }

            // deineShowData gives no marker to the delay after the last step, while defineTimer
            // does include it. Example: two steps with delays 50 and 30 produce one Timer marker
            // but two timers, so one Timer is appended at the end. Handle_Macros then writes 30
            // back to step 1. At most one marker is ever added.
            if (count < sDefineData.timer.Count)
            {
                sDefineData.defineMapKeys.Add(S_DefineData.S_DefineMapKey.Timer);
            }

            return sDefineData;
        }

        /// <summary>
        /// Same as switchdefineData, but the Pro2 step list also carries stick directions from
        /// digtal_joy.
        /// </summary>
        public S_DefineData switchdefineData_Pro2(macro_key_record_t_Pro2 record)
        {
            S_DefineData sDefineData = new S_DefineData();
            sDefineData.defineKey = dataWithMapKey(record.key_map);
            sDefineData.defineName = S_Define.hotKeyNameWith(sDefineData.defineKey);

            sDefineData.defineMapKeys = deineShowData_Pro2(record.max_index, record.key_index, record.interval_time_index, record.digtal_joy);
            sDefineData.timer = defineTimer(record.max_index, record.interval_time_index);


            int count = 0;
            for (int i = 0; i < sDefineData.defineMapKeys.Count; i++)
            {
                S_DefineData.S_DefineMapKey defineMapKey = sDefineData.defineMapKeys[i];
                if (defineMapKey == S_DefineData.S_DefineMapKey.Timer)
                {
                    count += 1;
                }
            }

            // The Pro2 list already puts a Timer after every step, the last included, so this
            // check rarely adds one. It is kept in line with the classic version.
            if (count < sDefineData.timer.Count)
            {
                sDefineData.defineMapKeys.Add(S_DefineData.S_DefineMapKey.Timer);
            }

            return sDefineData;
        }

        /// <summary>
        /// Decodes at most the first four records. A total_cnt of 0 gives an empty list, and any
        /// count above 4 still decodes only four.
        /// </summary>
        public List<S_DefineData> switchdefinesData(macro_fun_record_t macro)
        {
            List<S_DefineData> sDatas = new List<S_DefineData>();

            if (macro.total_cnt >= 1)
            {
                sDatas.Add(switchdefineData(macro.record[0]));
            }
            if (macro.total_cnt >= 2)
            {
                sDatas.Add(switchdefineData(macro.record[1]));
            }
            if (macro.total_cnt >= 3)
            {
                sDatas.Add(switchdefineData(macro.record[2]));
            }
            if (macro.total_cnt >= 4)
            {
                sDatas.Add(switchdefineData(macro.record[3]));
            }
            return sDatas;
        }

        /// <summary>
        /// Unpacks the feature word into the static stick, trigger and motion flags.
        /// HandleSpecial_feature is its inverse. Example: 0x0103 sets left-X flip, left-Y flip and
        /// D-pad, and clears the rest.
        /// </summary>
        public void switchSpecial_feature(uint feature)
        {
            // Every flag is cleared first, so a bit absent from the word turns its flag off rather
            // than leaving an earlier value. Bits 0x0020, 0x0040 and anything above 0x2000 have no
            // flag and are lost on a round trip (f comes back as f & 0x3F9F).
            S_STICKS.isLeftX_Flip = false;
            S_STICKS.isLeftY_Flip = false;
            S_STICKS.isRightX_Flip = false;
            S_STICKS.isRightY_Flip = false;
            S_STICKS.isLR_Filp = false;
            S_TRIGGER.isLR_Filp = false;
            S_STICKS.isDpad = false;
            S_TRIGGER.isAndroid_File = false;

            S_STICKS.isRS_Triggers = false;
            S_SHAKE.isMotion_Enhance = false;
            S_STICKS.isDEADZORE = false;
            S_STICKS.isFour = false;
            if ((feature & 0x0001) != 0)
            {
                S_STICKS.isLeftX_Flip = true;
            }
            if ((feature & 0x0002) != 0)
            {
                S_STICKS.isLeftY_Flip = true;
            }
            if ((feature & 0x0004) != 0)
            {
                S_STICKS.isRightX_Flip = true;
            }
            if ((feature & 0x0008) != 0)
            {
                S_STICKS.isRightY_Flip = true;
            }
            if ((feature & 0x0010) != 0)
            {
                S_STICKS.isLR_Filp = true;
            }
            if ((feature & 0x0080) != 0)
            {
                S_TRIGGER.isLR_Filp = true;
            }
            if ((feature & 0x0100) != 0)
            {
                S_STICKS.isDpad = true;
            }
            if ((feature & 0x0200) != 0)
            {
                S_TRIGGER.isAndroid_File = true;
            }

            if ((feature & 0x0400) != 0)
            {
                S_STICKS.isRS_Triggers = true;
            }

            if ((feature & 0x0800) != 0)
            {
                S_SHAKE.isMotion_Enhance = true;
            }

            if ((feature & 0x1000) != 0)
            {
                S_STICKS.isDEADZORE = true;
            }

            if ((feature & 0x2000) != 0)
            {
                S_STICKS.isFour = true;
            }

        }

        /// <summary>
        /// Returns the encoded bit for the first row whose Type matches, using that row's Mapping.
        /// The search stops at the first match, so duplicate rows after it are ignored.
        /// </summary>
        uint mapKeyWith(MAP_KEY_E mapkey, S_Const.S_ButtonKeyType type, List<S_KeyMapping> keyMappings)
        {
            for (int i = 0, count = keyMappings.Count; i < count; i++)
            {
                S_KeyMapping keyMapping = keyMappings[i];
                if (keyMapping.Type == type)
                {

                    return keyMapWith(keyMapping.Mapping);
                }
            }
            // 0xFF means no row for this button. It is kept apart from 0 (a row whose mapping has
            // no bit), and readkey_map's Home fallback tests for 0 specifically.
            return 0xFF;
        }

        /// <summary>
        /// Inverse of dataWithMapKey: maps a UI button type to its single mask bit, reading the
        /// current field values.
        /// </summary>
        private uint keyMapWith(S_Const.S_ButtonKeyType type)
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
            else if (type == S_Const.S_ButtonKeyType.Share || type == S_Const.S_ButtonKeyType.turbo)
            {
                // Share and turbo share the menu bit, so both decode back as turbo.
                return KEY_MENU_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.Home || type == S_Const.S_ButtonKeyType.XinputHome || type == S_Const.S_ButtonKeyType.switchHome)
            {
                // All three Home variants encode to the same bit, which is why dataWithMapKey can
                // return switchHome and still round-trip.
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
            else if (type == S_Const.S_ButtonKeyType.AS_P1)
            {
                return KEY_P1_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.AS_P2)
            {
                return KEY_P2_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.screenshot)
            {
                return KEY_SCREENSHOT_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.turbo)
            {
                return KEY_MENU_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.turbo3)
            {
                return KEY_TURBO_SINGLE_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.AutoTurbo)
            {
                return KEY_TURBO_AUTO_MAP;
            }
            else if (type == S_Const.S_ButtonKeyType.Swap)
            {
                return KEY_SWAP_MAP;
            }
            // N and any type not listed, for example XinputHome's neighbours in the enum, encode
            // to 0 (no button).
            return KEY_NULL_MAP;
        }

        /// <summary>
        /// Encoder for the Share and Home slots. The screenshot and turbo-style mappings are tested
        /// by name first; anything else goes through keyMapWith. When no row has the requested Type
        /// it returns 0, not the 0xFF that mapKeyWith uses.
        /// </summary>
        uint turbo(MAP_KEY_E mapkey, S_Const.S_ButtonKeyType type, List<S_KeyMapping> keyMappings)
        {
            for (int i = 0, count = keyMappings.Count; i < count; i++)
            {
                S_KeyMapping keyMapping = keyMappings[i];
                if (keyMapping.Type == type)
                {

                    if (keyMapping.Mapping == S_Const.S_ButtonKeyType.screenshot)
                    {
                        return KEY_SCREENSHOT_MAP;
                    }
                    else if (keyMapping.Mapping == S_Const.S_ButtonKeyType.turbo)
                    {
                        return KEY_MENU_MAP;
                    }
                    else if (keyMapping.Mapping == S_Const.S_ButtonKeyType.turbo3)
                    {
                        return KEY_TURBO_SINGLE_MAP;
                    }
                    else if (keyMapping.Mapping == S_Const.S_ButtonKeyType.AutoTurbo)
                    {
                        return KEY_TURBO_AUTO_MAP;
                    }
                    else if (keyMapping.Mapping == S_Const.S_ButtonKeyType.Swap)
                    {
                        return KEY_SWAP_MAP;
                    }
                    return keyMapWith(keyMapping.Mapping);
                }
            }
            return 0;
        }

        /// <summary>
        /// Encodes the UI rows into the slot array that swtichData reads (slot layout listed
        /// there). It is 18 entries by default and 20 on ids with P1/P2 buttons. Run AutoR2AndHome
        /// first: the R2 and Home bits are taken from the fields as they stand.
        /// </summary>
        public uint[] readkey_map(List<S_KeyMapping> keyMappings)
        {
            uint[] key_maps = new uint[18];
            // Keep this id list identical to the one in swtichData, or the two ends disagree on
            // whether slots 18 and 19 exist.
            if (VIDPID.PID_Current == VIDPID.PID_Pro2 || VIDPID.isProWired() || VIDPID.PID_Current == VIDPID.PID_Ultimate2_4 || VIDPID.PID_Current == VIDPID.PID_Ultimate_PC || VIDPID.PID_Current == VIDPID.PID_UltimateBT)
            {
                key_maps = new uint[20];
            }

            key_maps[0] = mapKeyWith(MAP_KEY_E.MAP_A, S_Const.S_ButtonKeyType.A, keyMappings);
            key_maps[1] = mapKeyWith(MAP_KEY_E.MAP_B, S_Const.S_ButtonKeyType.B, keyMappings);
            key_maps[2] = mapKeyWith(MAP_KEY_E.MAP_X, S_Const.S_ButtonKeyType.X, keyMappings);
            key_maps[3] = mapKeyWith(MAP_KEY_E.MAP_Y, S_Const.S_ButtonKeyType.Y, keyMappings);
            key_maps[4] = mapKeyWith(MAP_KEY_E.MAP_L1, S_Const.S_ButtonKeyType.L, keyMappings);
            key_maps[5] = mapKeyWith(MAP_KEY_E.MAP_R1, S_Const.S_ButtonKeyType.R, keyMappings);
            key_maps[6] = mapKeyWith(MAP_KEY_E.MAP_L2, S_Const.S_ButtonKeyType.L2, keyMappings);
            key_maps[7] = mapKeyWith(MAP_KEY_E.MAP_R2, S_Const.S_ButtonKeyType.R2, keyMappings);
            key_maps[8] = mapKeyWith(MAP_KEY_E.MAP_L3, S_Const.S_ButtonKeyType.L3, keyMappings);
            key_maps[9] = mapKeyWith(MAP_KEY_E.MAP_R3, S_Const.S_ButtonKeyType.R3, keyMappings);
            key_maps[10] = mapKeyWith(MAP_KEY_E.MAP_SELECT, S_Const.S_ButtonKeyType.SELECT, keyMappings);
            key_maps[11] = mapKeyWith(MAP_KEY_E.MAP_START, S_Const.S_ButtonKeyType.START, keyMappings);
            // Slot 12 uses turbo so that a missing Share row writes 0 instead of 0xFF.
            key_maps[12] = turbo(MAP_KEY_E.MAP_STAR, S_Const.S_ButtonKeyType.Share, keyMappings);
            key_maps[13] = mapKeyWith(MAP_KEY_E.MAP_HOME, S_Const.S_ButtonKeyType.Home, keyMappings);
            // The second lookup runs only when the first produced exactly 0; a missing Home row
            // (0xFF) is left as it is.
            if (key_maps[13] == 0)
            {
                key_maps[13] = turbo(MAP_KEY_E.MAP_STAR, S_Const.S_ButtonKeyType.Home, keyMappings);
            }
            key_maps[14] = mapKeyWith(MAP_KEY_E.MAP_UP, S_Const.S_ButtonKeyType.Up, keyMappings);
            key_maps[15] = mapKeyWith(MAP_KEY_E.MAP_DN, S_Const.S_ButtonKeyType.Down, keyMappings);
            key_maps[16] = mapKeyWith(MAP_KEY_E.MAP_LF, S_Const.S_ButtonKeyType.Left, keyMappings);
            key_maps[17] = mapKeyWith(MAP_KEY_E.MAP_RT, S_Const.S_ButtonKeyType.Right, keyMappings);

            // Mirrors the read-side swap in swtichData: A and B trade slots, and so do X and Y.
            // Example: after it, slot 0 holds the B row's bit and slot 1 the A row's. temp_a and
            // temp_x keep the originals while their slots are overwritten.
            if (VIDPID.PID_USB_Ultimate == VIDPID.PID_Current || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER) || UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_series_CONTROLLER))
                {
                    uint temp_a = key_maps[0];
                    uint temp_x = key_maps[2];
                    key_maps[0] = key_maps[1];
                    key_maps[1] = temp_a;
                    key_maps[2] = key_maps[3];
                    key_maps[3] = temp_x;
                }

            }

            // Ultimate_PC swaps regardless of the attached pad, matching the read side.
            if (VIDPID.PID_Ultimate_PC == VIDPID.PID_Current)
            {
                uint temp_a = key_maps[0];
                uint temp_x = key_maps[2];
                key_maps[0] = key_maps[1];
                key_maps[1] = temp_a;
                key_maps[2] = key_maps[3];
                key_maps[3] = temp_x;
            }


            // Slots 18 and 19 exist only on the ids that sized the array at 20 above.
            if (VIDPID.PID_Current == VIDPID.PID_Pro2 || VIDPID.isProWired() || VIDPID.PID_Current == VIDPID.PID_Ultimate2_4 || VIDPID.PID_Current == VIDPID.PID_Ultimate_PC || VIDPID.PID_Current == VIDPID.PID_UltimateBT)
            {
                key_maps[18] = mapKeyWith(MAP_KEY_E.MAP_MAX, S_Const.S_ButtonKeyType.AS_P1, keyMappings);
                key_maps[19] = mapKeyWith(MAP_KEY_E.MAP_KEY2, S_Const.S_ButtonKeyType.AS_P2, keyMappings);
            }

            return key_maps;
        }

        /// <summary>
        /// Inverse of skakeLvWithFloat: level n gives n × 0.2, from 0 to 1.0. Any level outside 0
        /// to 5 returns 0.
        /// </summary>
        public float skakeFloatWithLv(int lv)
        {
            float f = 0;
            if (lv == 0)
            {
                f = 0.0f;
            }
            if (lv == 1)
            {
                f = 0.2f;
            }
            if (lv == 2)
            {
                f = 0.4f;
            }
            if (lv == 3)
            {
                f = 0.6f;
            }
            if (lv == 4)
            {
                f = 0.8f;
            }
            if (lv == 5)
            {
                f = 1.0f;
            }
            return f;
        }

        /// <summary>
        /// Encodes one macro key into button bits. Diagonals set two bits, for example Left_Up
        /// gives DIR_UP_MAP | DIR_LEFT_MAP. N, Timer, End and the stick directions give 0, so
        /// OR-ing them into a step adds nothing.
        /// </summary>
        uint defineKeymapWith(S_DefineData.S_DefineMapKey mapping)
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
            else if (mapping == S_DefineData.S_DefineMapKey.N)
            {
                return KEY_NULL_MAP;
            }
            return 0;
        }
        /// <summary>
        /// Step-content flag shared between passes of deineShowData_Pro2 (see the note there). It
        /// is public, so outside code writing it changes whether N placeholders appear.
        /// </summary>
        public int n = 0;
        /// <summary>
        /// Accumulates a step's button bits across list entries for all three macro encoders. It is
        /// cleared only at an End marker or on overflow, so bits that follow a list's last End stay
        /// here and are OR-ed into the next step any of these methods builds.
        /// </summary>
        uint Keys = 0;
        /// <summary>
        /// Encodes S_Define.DefineDatas into classic records: each End commits the OR of the keys
        /// before it as one step, and each Timer assigns the next timer value to the last committed
        /// step. Example: A, B, End, Timer, X, End, Timer with timers [50, 30] gives steps [A|B,
        /// X], delays [50, 30] and max_index 2.
        /// </summary>
        public macro_key_record_t[] Handle_Macros()
        {
            int m_max = 4;
            // The arcade stick has two macro slots instead of four. gaBackDefaulMacro_ArcadeStick
            // resets the same two.
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {
                m_max = 2;
            }

            macro_key_record_t[] key_records = new macro_key_record_t[m_max];
            // Every slot gets zero-filled arrays up front, so slots beyond the number of defined
            // macros are returned with key_map 0, max_index 0 and all-zero arrays.
            for (int i = 0; i < m_max; i++)
            {
                key_records[i].key_index = new UInt16[18];
            }
            for (int i = 0; i < m_max; i++)
            {
                key_records[i].interval_time_index = new UInt16[18];
            }

            if (S_Define.DefineDatas.Count <= 0)
            {
                return key_records;
            }

            int count = S_Define.DefineDatas.Count > m_max ? m_max : S_Define.DefineDatas.Count;
            // One struct variable is reused, but each pass assigns fresh arrays before it is
            // copied into key_records. Without that, the stored records would share the same array
            // instances.
            macro_key_record_t record = default(macro_key_record_t);
            for (int i = 0; i < count; i++)
            {
                record.key_map = keyMapWith(S_Define.DefineDatas[i].defineKey);
                record.key_index = new ushort[18];
                record.interval_time_index = new ushort[18];
                for (int j = 0; j < 18; j++)
                {
                    // Unused delay slots get the default marker value, the same value the decoders
                    // compare against to decide that a step has no delay.
                    record.interval_time_index[j] = (ushort)(S_Define.time_index * 10 + 1);
                }
                int timer_index = 0;
                byte uc_i = 0;
                for (int templatecount = 0; templatecount < S_Define.DefineDatas[i].defineMapKeys.Count; templatecount++)
                {
                    S_DefineData.S_DefineMapKey defineMapKey = S_Define.DefineDatas[i].defineMapKeys[templatecount];
                    if (defineMapKey == S_DefineData.S_DefineMapKey.End)
                    {
                        // Steps past the 18th are dropped: the pending bits are discarded and the
                        // rest of the list is not read.
                        if (uc_i >= 18)
                        {
                            Keys = 0;
                            break;
                        }
                        record.key_index[uc_i] = (UInt16)Keys;
                        Keys = 0;
                        uc_i++;
                    }
                    else
                    {
                        // A Timer seen before the first End has no step to attach to and is
                        // skipped without using a timer value. Otherwise the timer list needs one
                        // value per such marker, taken in order.
                        if (defineMapKey == S_DefineData.S_DefineMapKey.Timer)
                        {
                            if (uc_i != 0)
                            {
                                int lastStep = uc_i - 1;
                                record.interval_time_index[lastStep] = (UInt16)S_Define.DefineDatas[i].timer[timer_index];
                                timer_index++;
                            }
                        }
                        // Applies to Timer entries too, where defineKeymapWith adds 0.
                        Keys = Keys | defineKeymapWith(defineMapKey);
                    }


                }
                // max_index counts the End markers committed, at most 18.
                record.max_index = uc_i;
                key_records[i] = record;

            }
            return key_records;
        }

        /// <summary>
        /// Same encoding as Handle_Macros, but over the given list, always with four slots and no
        /// arcade-stick case.
        /// </summary>
        public macro_key_record_t[] Handle_MARCRO_KEY1_1WithS_DefineData(List<S_DefineData> DefineDatas)
        {

            macro_key_record_t[] key_records = new macro_key_record_t[4];

            for (int i = 0; i < 4; i++)
            {
                key_records[i].key_index = new UInt16[18];
            }
            for (int i = 0; i < 4; i++)
            {
                key_records[i].interval_time_index = new UInt16[18];
            }

            if (DefineDatas.Count <= 0)
            {
                return key_records;
            }

            // Only the first four macros are encoded, and any further entries are ignored.
            int count = DefineDatas.Count > 4 ? 4 : DefineDatas.Count;
            macro_key_record_t record = default(macro_key_record_t);
            for (int i = 0; i < count; i++)
            {
                record.key_map = keyMapWith(DefineDatas[i].defineKey);
                record.interval_time_index = new ushort[18];
                record.key_index = new ushort[18];
                for (int j = 0; j < 18; j++)
                {
                    record.interval_time_index[j] = (ushort)(S_Define.time_index * 10 + 1);
                }
                byte uc_i = 0;
                int timer_index = 0;
                for (int templatecount = 0; templatecount < DefineDatas[i].defineMapKeys.Count; templatecount++)
                {
                    S_DefineData.S_DefineMapKey defineMapKey = DefineDatas[i].defineMapKeys[templatecount];
                    if (defineMapKey == S_DefineData.S_DefineMapKey.End)
                    {
                        if (uc_i >= 18)
                        {
                            Keys = 0;
                            break;
                        }
                        record.key_index[uc_i] = (UInt16)Keys;
                        Keys = 0;
                        uc_i++;
                    }
                    else
                    {
                        if (defineMapKey == S_DefineData.S_DefineMapKey.Timer)
                        {
                            if (uc_i != 0)
                            {
                                int lastStep = uc_i - 1;
                                record.interval_time_index[lastStep] = (UInt16)DefineDatas[i].timer[timer_index];
                                timer_index++;
                            }
                        }
                        Keys = Keys | defineKeymapWith(defineMapKey);
                    }


                }
                record.max_index = uc_i;
                key_records[i] = record;


            }
            return key_records;
        }

        /// <summary>
        /// Encodes one stick direction into the digital-stick byte in the layout getS_MacrosJoyKey
        /// decodes: bits 0 to 3 for the left stick, 4 to 7 for the right, with diagonals setting
        /// two bits. Any key that is not a stick direction gives 0.
        /// </summary>
        public byte getJoyKey(S_DefineData.S_DefineMapKey mapKey)
        {
            byte code = 0;
            if (mapKey == S_DefineData.S_DefineMapKey.LS_Left_Up)
            {
                code |= (1 << 2);
                code |= (1 << 0);
            }
            else if (mapKey == S_DefineData.S_DefineMapKey.LS_Up)
            {
                code |= (1 << 0);
            }
            else if (mapKey == S_DefineData.S_DefineMapKey.LS_Right_Up)
            {
                code |= (1 << 3);
                code |= (1 << 0);
            }
            else if (mapKey == S_DefineData.S_DefineMapKey.LS_Left)
            {
                code |= (1 << 2);
            }
            else if (mapKey == S_DefineData.S_DefineMapKey.LS_Right)
            {
                code |= (1 << 3);
            }
            else if (mapKey == S_DefineData.S_DefineMapKey.LS_Left_Down)
            {
                code |= (1 << 2);
                code |= (1 << 1);
            }
            else if (mapKey == S_DefineData.S_DefineMapKey.LS_Down)
            {
                code |= (1 << 1);
            }
            else if (mapKey == S_DefineData.S_DefineMapKey.LS_Right_Down)
            {
                code |= (1 << 3);
                code |= (1 << 1);
            }
            else if (mapKey == S_DefineData.S_DefineMapKey.RS_Left_Up)
            {
                code |= (1 << 6);
                code |= (1 << 4);
            }
            else if (mapKey == S_DefineData.S_DefineMapKey.RS_Up)
            {
                code |= (1 << 4);
            }
            else if (mapKey == S_DefineData.S_DefineMapKey.RS_Right_Up)
            {
                code |= (1 << 7);
                code |= (1 << 4);
            }
            else if (mapKey == S_DefineData.S_DefineMapKey.RS_Left)
            {
                code |= (1 << 6);
            }
            else if (mapKey == S_DefineData.S_DefineMapKey.RS_Right)
            {
                code |= (1 << 7);
            }
            else if (mapKey == S_DefineData.S_DefineMapKey.RS_Left_Down)
            {
                code |= (1 << 6);
                code |= (1 << 5);
            }
            else if (mapKey == S_DefineData.S_DefineMapKey.RS_Down)
            {
                code |= (1 << 5);
            }
            else if (mapKey == S_DefineData.S_DefineMapKey.RS_Right_Down)
            {
                code |= (1 << 7);
                code |= (1 << 5);
            }

            return code;
        }

        /// <summary>
        /// Swaps the A/B and X/Y bits in each macro's trigger key and in every step. This is done
        /// for the Xbox layout on the USB Ultimate ids, and always on Ultimate2_4, Ultimate_PC and
        /// UltimateBT. Each element is a struct, so the copy must be written back to macros[index] for
        /// the new key_map to stay. key_index is changed in place through its array reference.
        /// </summary>
        public void handleXBOXABXY(ref macro_key_record_t_Pro2[] macros)
        {

            if (VIDPID.PID_USB_Ultimate == VIDPID.PID_Current || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER) || UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_series_CONTROLLER))
                {
                    for (int index = 0; index < macros.Length; index++)
                    {
                        macro_key_record_t_Pro2 macro_Pro2 = macros[index];
                        macro_Pro2.key_map = handleXBOXABXY_write_key(macro_Pro2.key_map);
                        for (int cindex = 0; cindex < macro_Pro2.key_index.Length; cindex++)
                        {
                            macro_Pro2.key_index[cindex] = (UInt16)handleXBOXABXY_write_key(macro_Pro2.key_index[cindex]);
                        }
                        macros[index] = macro_Pro2;
                    }
                }
            }

            if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4 || VIDPID.PID_Current == VIDPID.PID_Ultimate_PC || VIDPID.PID_Current == VIDPID.PID_UltimateBT)
            {
                for (int index = 0; index < macros.Length; index++)
                {
                    macro_key_record_t_Pro2 macro_Pro2 = macros[index];
                    macro_Pro2.key_map = handleXBOXABXY_write_key(macro_Pro2.key_map);
                    for (int cindex = 0; cindex < macro_Pro2.key_index.Length; cindex++)
                    {
                        macro_Pro2.key_index[cindex] = (UInt16)handleXBOXABXY_write_key(macro_Pro2.key_index[cindex]);
                    }
                    macros[index] = macro_Pro2;
                }

            }

        }

        /// <summary>
        /// Trades A with B and X with Y in one key word, leaving other bits untouched. Example:
        /// KEY_A_MAP | KEY_X_MAP becomes KEY_B_MAP | KEY_Y_MAP. The pairs are handled separately,
        /// so both can change in one call.
        /// </summary>
        private uint handleXBOXABXY_write_key(uint key)
        {
            if ((key & KEY_A_MAP) != 0)
            {
                key &= ~KEY_A_MAP;
                key |= KEY_B_MAP;
            }
            else if ((key & KEY_B_MAP) != 0)
            {
                key &= ~KEY_B_MAP;
                key |= KEY_A_MAP;
            }
            if ((key & KEY_X_MAP) != 0)
            {
                key &= ~KEY_X_MAP;
                key |= KEY_Y_MAP;
            }
            else if ((key & KEY_Y_MAP) != 0)
            {
                key &= ~KEY_Y_MAP;
                key |= KEY_X_MAP;
            }
            return key;
        }

        /// <summary>
        /// Pro2 encoder: like Handle_Macros, but it always uses four slots and also stores each
        /// step's stick directions in digtal_joy. The layout is the one deineShowData_Pro2 reads. A
        /// Timer attaches to the step just committed, which matches the Pro2 list placing it after
        /// that step's End.
        /// </summary>
        public macro_key_record_t_Pro2[] Handle_Macros_Pro2()
        {
            int m_max = 4;
          
            macro_key_record_t_Pro2[] key_records = new macro_key_record_t_Pro2[m_max];
            for (int i = 0; i < m_max; i++)
            {
                key_records[i].key_index = new UInt16[18];
            }
            for (int i = 0; i < m_max; i++)
            {
                key_records[i].interval_time_index = new UInt16[18];
            }
            for (int i = 0; i < m_max; i++)
            {
                // Unused slots also get a zeroed joystick array, so every record in the result has
                // all three arrays.
                key_records[i].digtal_joy = new byte[18];
            }
            if (S_Define.DefineDatas.Count <= 0)
            {
                return key_records;
            }

            int count = S_Define.DefineDatas.Count > 4 ? 4 : S_Define.DefineDatas.Count;
            macro_key_record_t_Pro2 record;
            for (int i = 0; i < count; i++)
            {
                // A fresh struct each pass, followed by fresh arrays below, so no two records
                // share array instances.
                record = new macro_key_record_t_Pro2();

                record.key_map = keyMapWith(S_Define.DefineDatas[i].defineKey);

                record.key_index = new ushort[18];
                record.interval_time_index = new ushort[18];
                record.digtal_joy = new byte[18];

                for (int j = 0; j < 18; j++)
                {
                    record.interval_time_index[j] = (ushort)(S_Define.time_index * 10 + 1);
                }
                int timer_index = 0;
                byte uc_i = 0;
                byte joyKey = 0;
                for (int templatecount = 0; templatecount < S_Define.DefineDatas[i].defineMapKeys.Count; templatecount++)
                {
                    S_DefineData.S_DefineMapKey defineMapKey = S_Define.DefineDatas[i].defineMapKeys[templatecount];
                    if (defineMapKey == S_DefineData.S_DefineMapKey.End)
                    {
                        if (uc_i >= 18)
                        {
                            Keys = 0;
                            break;
                        }
                        record.key_index[uc_i] = (UInt16)Keys;
                        // The stick byte is committed together with the button bits and reset at
                        // the same End, so each step keeps its own stick directions.
                        record.digtal_joy[uc_i] = joyKey;

                        Keys = 0;
                        joyKey = 0;
                        uc_i++;
                    }
                    else
                    {
                        if (defineMapKey == S_DefineData.S_DefineMapKey.Timer)
                        {
                            if (uc_i != 0)
                            {
                                int lastStep = uc_i - 1;

                                record.interval_time_index[lastStep] = (UInt16)S_Define.DefineDatas[i].timer[timer_index];
                                timer_index++;
                            }
                        }
                        // The enum values 18 to 33 are the ones passed to getJoyKey. Their codes
                        // are summed into joyKey, and every other key adds nothing to the stick
                        // byte.
                        if ((int)defineMapKey > 17 && (int)defineMapKey < 34)
                        {
                            joyKey += getJoyKey(defineMapKey);
                        }
                        Keys = Keys | defineKeymapWith(defineMapKey);
                    }
                }
                record.max_index = uc_i;
                key_records[i] = record;
            }
            return key_records;
        }

        /// <summary>
        /// Packs the static flags into the feature word, bit for bit the reverse of
        /// switchSpecial_feature. Example: only the left-X flip and D-pad flags set gives 0x0101.
        /// </summary>
        public static uint HandleSpecial_feature()
        {
            uint feature = 0;
            if (S_STICKS.isLeftX_Flip)
            {
                feature |= 0x0001;
            }
            if (S_STICKS.isLeftY_Flip)
            {
                feature |= 0x0002;
            }
            if (S_STICKS.isRightX_Flip)
            {
                feature |= 0x0004;
            }
            if (S_STICKS.isRightY_Flip)
            {
                feature |= 0x0008;
            }
            if (S_STICKS.isLR_Filp)
            {
                feature |= 0x0010;
            }
            if (S_TRIGGER.isLR_Filp)
            {
                feature |= 0x0080;
            }
            if (S_STICKS.isDpad)
            {
                feature |= 0x0100;
            }
            if (S_TRIGGER.isAndroid_File)
            {
                feature |= 0x0200;
            }

            if (S_STICKS.isRS_Triggers)
            {
                feature |= 0x0400;
            }

            if (S_SHAKE.isMotion_Enhance)
            {
                feature |= 0x0800;
            }

            if (S_STICKS.isDEADZORE)
            {
                feature |= 0x1000;
            }

            if (S_STICKS.isFour)
            {
                feature |= 0x2000;
            }

            return feature;
        }

        /// <summary>
        /// Maps mode numbers 1 to 4 onto platform. Any other number leaves platform as it was.
        /// </summary>
        public void setAutoPlatform()
        {
            if (S_ChangeModeTools.changeModeType == 1)
            {
                platform = GAMEPAD_MODE.GAMEPAD_J_M;
            }
            if (S_ChangeModeTools.changeModeType == 2)
            {
                platform = GAMEPAD_MODE.XINPUT_M;
            }

            if (S_ChangeModeTools.changeModeType == 3)
            {
                platform = GAMEPAD_MODE.MAC_M;
            }

            if (S_ChangeModeTools.changeModeType == 4)
            {
                platform = GAMEPAD_MODE.SWITCH_PRO_M;
            }

        }


        /// <summary>
        /// Reverse of setAutoPlatform. A platform outside those four leaves changeModeType
        /// unchanged.
        /// </summary>
        public void setChangePlatform()
        {

            if (platform == GAMEPAD_MODE.GAMEPAD_J_M)
            {
                S_ChangeModeTools.changeModeType = 1;

            }

            if (platform == GAMEPAD_MODE.XINPUT_M)
            {
                S_ChangeModeTools.changeModeType = 2;
            }

            if (platform == GAMEPAD_MODE.MAC_M)
            {
                S_ChangeModeTools.changeModeType = 3;
            }

            if (platform == GAMEPAD_MODE.SWITCH_PRO_M)
            {
                S_ChangeModeTools.changeModeType = 4;
            }
        }


        /// <summary>
        /// Resets a classic macro block: the count goes to 0 and all four records are emptied. The
        /// records are passed by ref so the resets land in the array elements themselves, not in
        /// copies.
        /// </summary>
        public void gaBackDefaulMacro(ref macro_fun_record_t mac)
        {
            mac.total_cnt = 0;
            goBackDefaulMacrorecord(ref mac.record[0]);
            goBackDefaulMacrorecord(ref mac.record[1]);
            goBackDefaulMacrorecord(ref mac.record[2]);
            goBackDefaulMacrorecord(ref mac.record[3]);

        }

        /// <summary>
        /// Arcade-stick block: only two records, matching Handle_Macros' two-slot limit for that
        /// id.
        /// </summary>
        public void gaBackDefaulMacro_ArcadeStick(ref ArcadeStickAdvance.macro_fun_record_t_ArcadeStick mac)
        {
            mac.total_cnt = 0;
            goBackDefaulMacrorecord(ref mac.record[0]);
            goBackDefaulMacrorecord(ref mac.record[1]);
        }

        /// <summary>
        /// Replaces the arrays with new zero-filled ones, so arrays still referenced by earlier
        /// copies of the record are not modified. Delays become 0, a value defineTimer skips.
        /// </summary>
        public void goBackDefaulMacrorecord(ref macro_key_record_t macro)
        {
            macro.key_index = new ushort[18];
            macro.interval_time_index = new ushort[18];
            macro.key_map = 0;
            macro.max_index = 0;
        }

        /// <summary>
        /// Empties all four Pro2 records, including their stick arrays, then clears the count and
        /// the flag word.
        /// </summary>
        public void goBackDefaulMacro_Pro2(ref macro_fun_record_t_Pro2 macro)
        {

            goBackDefaulMacrorecord_Pro2(ref macro.record[0]);
            goBackDefaulMacrorecord_Pro2(ref macro.record[1]);
            goBackDefaulMacrorecord_Pro2(ref macro.record[2]);
            goBackDefaulMacrorecord_Pro2(ref macro.record[3]);

            macro.total_cnt = 0;
            macro.flag = 0;

        }

        public void goBackDefaulMacrorecord_Pro2(ref macro_key_record_t_Pro2 macro)
        {
            macro.key_index = new ushort[18];
            macro.interval_time_index = new ushort[18];
            macro.digtal_joy = new byte[18];
            macro.key_map = 0;
            macro.max_index = 0;
        }

        /// <summary>
        /// Picks the R2/Home bit layout for this instance. changeKey applies on the Xcloud and USB
        /// Ultimate ids, or whenever HIDManage does not report the older SN30 Plus HID. Every
        /// encoder and decoder reads these two fields afterwards, so call this before converting,
        /// and redo the conversion after a device change.
        /// </summary>
        public void AutoR2AndHome()
        {
            if ((VIDPID.PID_Current == VIDPID.PID_Xcloud || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2) || !HIDManage.isSN30PlusOldHid())
            {
                changeKey();
            }
            else
            {
                originalKey();
            }
        }

        /// <summary>
        /// Sets R2 to bit 17 and Home to bit 15, the values the fields start with.
        /// </summary>
        void originalKey()
        {
            KEY_R2_MAP = (1 << 17);
            KEY_HOME_MAP = (1 << 15);
        }

        /// <summary>
        /// Exchanges the two bits. Afterwards dataWithMapKey(1 &lt;&lt; 15) decodes to R2 instead
        /// of switchHome, and keyMapWith(R2) encodes to bit 15.
        /// </summary>
        void changeKey()
        {
            KEY_R2_MAP = (1 << 15);
            KEY_HOME_MAP = (1 << 17);
        }
    }

}
