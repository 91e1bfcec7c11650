/*
 * Translates between the controller's packed key bitmasks and the UI's models, in both directions.
 * An 18-slot button array becomes a list of S_KeyMapping entries and back. Macro records become
 * S_DefineData lists and back. A feature bitmask becomes the static S_STICKS and S_TRIGGER flags
 * and back. Every button bit is a mutable instance field, and AutoR2AndHome swaps the R2 and Home
 * values, so decoding and encoding must see the same values. The macro encoders also share the
 * private Keys field as a running accumulator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Advance.Data;
using Advance.Hid;
using Advance.Advances;

namespace Advance.AdvancesUI
{
    public abstract partial class BasicAdvanceUIData
    {


        public uint UNVALID_KEY_FLAG = 0xffffffff;
        public uint ENABLE_MODIFY_FLAG = 0x20110b05;
        public uint NEW_ENABLE_MODIFY_FLAG = 0x20110c02;

        public uint NEW_ENABLE_MODIFY_FLAG_USB = 0x20110c12;
        public uint DISABLE_FUN_FLAG = 0x20110800;

        /// <summary>
        /// Each button is a single bit, so one macro step can OR several together (defineKeymapWith
        /// does this for diagonals) and DefineMapKeyWithMapKey can test each with a mask. These are
        /// fields, not constants, so changing one changes both decoding and encoding.
        /// </summary>
        public uint DIR_UP_MAP = 0x200;
        public uint DIR_DOWN_MAP = 0x100;
        public uint DIR_LEFT_MAP = 0x080;
        public uint DIR_RIGHT_MAP = 0x040;
        public uint KEY_A_MAP = 0x2000;
        public uint KEY_B_MAP = 0x1000;
        public uint KEY_X_MAP = 0x0010;
        public uint KEY_Y_MAP = 0x0020;
        public uint KEY_L1_MAP = 0x0400;
        public uint KEY_R1_MAP = 0x0800;
        public uint KEY_L2_MAP = 0x4000;
        /// <summary>
        /// Starts at 0x20000 while KEY_HOME_MAP starts at 0x8000. AutoR2AndHome either keeps these
        /// values or exchanges them, depending on the connected device.
        /// </summary>
        public uint KEY_R2_MAP = 0x20000;
        public uint KEY_L3_MAP = 0x0002;
        public uint KEY_R3_MAP = 0x0004;
        public uint KEY_SELECT_MAP = 0x0008;
        public uint KEY_START_MAP = 0x0001;
        /// <summary>
        /// 旧版本：KEY_HOME_MAP = 0x20000 KEY_NULL_MAP5 = 0x8000;
        /// </summary>
        public uint KEY_HOME_MAP = 0x8000;
        /// <summary>
        /// Share and turbo both encode to this bit, and it decodes back as turbo.
        /// </summary>
        public uint KEY_MENU_MAP = 0x10000;
        public uint KEY_BT_CON_MAP = 0x40000;

        /// <summary>
        /// These bits lie above 0xFFFF. The button array is uint and keeps them, but macro steps
        /// are cast to ushort, which keeps only the low 16 bits.
        /// </summary>
        public uint KEY_SCREENSHOT_MAP = 0x400000;
        public uint KEY_TURBO_SINGLE_MAP = 0x800000;
        public uint KEY_TURBO_AUTO_MAP = 0x1000000;
        public uint KEY_P1_MAP = 0x2000000;
        public uint KEY_P2_MAP = 0x4000000;

        /// <summary>
        /// 中键4默认是D，现在预留
        /// </summary>
        public uint KEY_NULL_MAP;
        /// <summary>
        /// The current gamepad mode. setAutoPlatform and setChangePlatform keep it in step with
        /// S_ChangeModeTools.changeModeType.
        /// </summary>
        public Advances.GAMEPAD_MODE platform;

        /// <summary>
        /// Holds the combined bits of the macro step being built while Handle_Macros or
        /// Handle_MARCRO_KEY1_1WithS_DefineData walks a define list, and is cleared at each End.
        /// Because it is a field, bits after a list's last End stay here and join the first step of
        /// the next macro encoded.
        /// </summary>
        private uint Keys;

        /// <summary>
        /// Categories passed to isUndo and setUndo; the base implementations ignore the value.
        /// </summary>
        public enum UNDOType
        {
            UNDOTypeNone = 0 ,
            UNDOTypeMappings,
            UNDOTypeSticks,
            UNDOTypeTrigger,
            UNDOTypeShake,
            UNDOTypeDefine,
            UNDOTypePS4LED
        }
   

        /// <summary>
        /// Empty hooks that subclasses override. In the base class they do nothing, and isSync and
        /// isUndo report false.
        /// </summary>
        public virtual void PrepareRefreshUI()
        { }

        public virtual void otherPrepare()
        { }
        public virtual void PrepareWriteConfig() { }
        public virtual void ClearUIConfiguration() { }
        public virtual void OverlayINI() { }
        public virtual bool isSync() { return false; }
        public virtual void saveConfig() { }

        public virtual bool isUndo(UNDOType type)
        {
            return false;
        }

        public virtual void setUndo(UNDOType type)
        {
        }

        #region parse data

        /// <summary>
        /// Reads the device's 18-slot array by index: 0 A, 1 B, 2 X, 3 Y, 4 L1, 5 R1, 6 L2, 7 R2, 8
        /// L3, 9 R3, 12 Share, 13 Home, 14 Up, 15 Down, 16 Left, 17 Right. Slots 10 and 11 (Select
        /// and Start) are not read. The array needs at least 18 entries. The returned 16 entries
        /// follow the fixed order added below, not index order.
        /// </summary>
        public List<S_KeyMapping> swtichData(uint[] key_maps)
        {
            List<S_KeyMapping> KeyMappings = new List<S_KeyMapping>();

            S_KeyMapping l2 = dataWithMapKey(key_maps[6], S_Const.S_ButtonKeyType.L2);
            KeyMappings.Add(l2);

            S_KeyMapping l1 = dataWithMapKey(key_maps[4], S_Const.S_ButtonKeyType.L);
            KeyMappings.Add(l1);

            S_KeyMapping up = dataWithMapKey(key_maps[14], S_Const.S_ButtonKeyType.Up);
            KeyMappings.Add(up);
            S_KeyMapping left = dataWithMapKey(key_maps[16], S_Const.S_ButtonKeyType.Left);
            KeyMappings.Add(left);
            S_KeyMapping right = dataWithMapKey(key_maps[17], S_Const.S_ButtonKeyType.Right);
            KeyMappings.Add(right);
            S_KeyMapping down = dataWithMapKey(key_maps[15], S_Const.S_ButtonKeyType.Down);
            KeyMappings.Add(down);

            //share还是WindowsKey
            S_KeyMapping share = dataWithMapKey(key_maps[12], S_Const.S_ButtonKeyType.Share);
            KeyMappings.Add(share);

            S_KeyMapping r2 = dataWithMapKey(key_maps[7], S_Const.S_ButtonKeyType.R2);
            KeyMappings.Add(r2);
            S_KeyMapping r1 = dataWithMapKey(key_maps[5], S_Const.S_ButtonKeyType.R);
            KeyMappings.Add(r1);

            //X
            S_KeyMapping xx = dataWithMapKey(key_maps[2], S_Const.S_ButtonKeyType.X);

            S_KeyMapping aa = dataWithMapKey(key_maps[0], S_Const.S_ButtonKeyType.A);

            S_KeyMapping yy = dataWithMapKey(key_maps[3], S_Const.S_ButtonKeyType.Y);

            S_KeyMapping bb = dataWithMapKey(key_maps[1], S_Const.S_ButtonKeyType.B);

            //OEM DUAL专属优化
            if (VIDPID.PID_USB_Ultimate == VIDPID.PID_Current && UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER)) {
                aa = dataWithMapKey(key_maps[1] , S_Const.S_ButtonKeyType.A);
                bb = dataWithMapKey(key_maps[0], S_Const.S_ButtonKeyType.B);
                xx = dataWithMapKey(key_maps[3], S_Const.S_ButtonKeyType.X);
                yy = dataWithMapKey(key_maps[2], S_Const.S_ButtonKeyType.Y);
            }


            // Adding after the optional swap keeps the list order X, A, Y, B in both cases.
            KeyMappings.Add(xx);

            KeyMappings.Add(aa);

            KeyMappings.Add(yy);

            KeyMappings.Add(bb);

            //Home
            S_KeyMapping home = dataWithMapKey(key_maps[13], S_Const.S_ButtonKeyType.Home);
            // Slot 13 holding KEY_HOME_MAP decodes to switchHome, not Home.
            KeyMappings.Add(home);

            S_KeyMapping l3 = dataWithMapKey(key_maps[8], S_Const.S_ButtonKeyType.L3);
            KeyMappings.Add(l3);

            S_KeyMapping r3 = dataWithMapKey(key_maps[9], S_Const.S_ButtonKeyType.R3);
            KeyMappings.Add(r3);

            return KeyMappings;
        }

        /// <summary>
        /// Pairs the physical button (type) with the target decoded from its slot value.
        /// </summary>
        public S_KeyMapping dataWithMapKey(uint mapkey, S_Const.S_ButtonKeyType type)
        {
            S_KeyMapping key = new S_KeyMapping() {
                Type = type , 
                Mapping =  dataWithMapKey(mapkey)
            };

            return key;
        }

        #region private
        /// <summary>
        /// Decodes by exact equality, so a value with two or more bits set, 0, 0xff, or a bit with
        /// no case here (such as KEY_BT_CON_MAP) falls through to N. Results depend on the current
        /// field values, including the R2 and Home pair that AutoR2AndHome may swap.
        /// </summary>
        public S_Const.S_ButtonKeyType dataWithMapKey(uint mapkey)
        {
            //Up
            if (mapkey == DIR_UP_MAP)
            {
                return S_Const.S_ButtonKeyType.Up;
            }
            //Down
            if (mapkey == DIR_DOWN_MAP)
            {
                return S_Const.S_ButtonKeyType.Down;
            }
            //Left
            if (mapkey == DIR_LEFT_MAP)
            {
                return S_Const.S_ButtonKeyType.Left;
            }
            //Right
            if (mapkey == DIR_RIGHT_MAP)
            {
                return S_Const.S_ButtonKeyType.Right;
            }
            //A
            if (mapkey == KEY_A_MAP)
            {
                return S_Const.S_ButtonKeyType.A;
            }
            //B
            if (mapkey == KEY_B_MAP)
            {
                return S_Const.S_ButtonKeyType.B;
            }
            //X
            if (mapkey == KEY_X_MAP)
            {
                return S_Const.S_ButtonKeyType.X;
            }
            //Y
            if (mapkey == KEY_Y_MAP)
            {
                return S_Const.S_ButtonKeyType.Y;
            }
            //L1
            if (mapkey == KEY_L1_MAP)
            {
                return S_Const.S_ButtonKeyType.L;
            }
            //R1
            if (mapkey == KEY_R1_MAP)
            {
                return S_Const.S_ButtonKeyType.R;
            }
            //L2
            if (mapkey == KEY_L2_MAP)
            {
                return S_Const.S_ButtonKeyType.L2;
            }
            //R2
            if (mapkey == KEY_R2_MAP)
            {
                return S_Const.S_ButtonKeyType.R2;
            }
            //L3
            if (mapkey == KEY_L3_MAP)
            {
                return S_Const.S_ButtonKeyType.L3;
            }
            //R3
            if (mapkey == KEY_R3_MAP)
            {
                return S_Const.S_ButtonKeyType.R3;
            }
            //Select
            if (mapkey == KEY_SELECT_MAP)
            {
                return S_Const.S_ButtonKeyType.SELECT;
            }
            //Start
            if (mapkey == KEY_START_MAP)
            {
                return S_Const.S_ButtonKeyType.START;
            }
            // Decodes as switchHome. keyMapWith encodes Home, XinputHome and switchHome to this
            // same bit, so a round trip always comes back as switchHome.
            if (mapkey == KEY_HOME_MAP)
            {
                return S_Const.S_ButtonKeyType.switchHome;
            }
            //Menu turbo


            if (mapkey == KEY_MENU_MAP)
            {
                // Share and turbo share this bit, so decoding cannot tell them apart and picks
                // turbo.
                return S_Const.S_ButtonKeyType.turbo;
            }

            //KEY_SCREENSHOT_MAP
            if (mapkey == KEY_SCREENSHOT_MAP)
            {
                return S_Const.S_ButtonKeyType.screenshot;
            }

            if (mapkey == KEY_TURBO_SINGLE_MAP)
            {
                return S_Const.S_ButtonKeyType.turbo3;
            }

            if (mapkey == KEY_TURBO_AUTO_MAP)
            {
                return S_Const.S_ButtonKeyType.AutoTurbo;
            }

            if (mapkey == KEY_P1_MAP)
            {
                return S_Const.S_ButtonKeyType.P1;
            }

            if (mapkey == KEY_P2_MAP)
            {
                return S_Const.S_ButtonKeyType.P2;
            }

            // Any value not matched exactly above.
            return S_Const.S_ButtonKeyType.N;
        }

        /// <summary>
        /// The thresholds are tested in rising order, and each later match overwrites lv. So 0.5
        /// gives 2, 0.19 gives 0, and anything at or above 1 gives 5. Negative values and NaN give
        /// 0, because every comparison fails.
        /// </summary>
        public static int skakeLvWithFloat(float f)
        {
            int lv = 0;
            if (f >= 0.2f)
            {
                lv = 1;
            }

            if (f >= 0.4f)
            {
                lv = 2;
            }

            if (f >= 0.6f)
            {
                lv = 3;
            }

            if (f >= 0.8f)
            {
                lv = 4;
            }

            if (f >= 1f)
            {
                lv = 5;
            }

            return lv;
        }

        /// <summary>
        /// Takes one key out of a combined step mask, clears its bit or bits in mapkey, and returns
        /// it. Subtraction works as clearing because each bit is confirmed set first. Diagonals are
        /// tested first, so Up+Left yields Left_Up rather than Up and then Left. Example: 0x2010
        /// (A+X) returns A and leaves 0x0010, then returns X and leaves 0, then returns End.
        /// </summary>
        private S_DefineData.S_DefineMapKey DefineMapKeyWithMapKey(ref uint mapkey)
        {
            S_DefineData.S_DefineMapKey Define = S_DefineData.S_DefineMapKey.End;

            //UP LEFT
            if ((mapkey & DIR_UP_MAP) > 0 && (mapkey & DIR_LEFT_MAP) > 0)
            {
                mapkey = mapkey - DIR_UP_MAP;
                mapkey = mapkey - DIR_LEFT_MAP;
                Define = S_DefineData.S_DefineMapKey.Left_Up;
                return Define;
            }

            //UP RIGHT
            if ((mapkey & DIR_UP_MAP) > 0 && (mapkey & DIR_RIGHT_MAP) > 0)
            {
                mapkey = mapkey - DIR_UP_MAP;
                mapkey = mapkey - DIR_RIGHT_MAP;
                Define = S_DefineData.S_DefineMapKey.Right_Up;
                return Define;
            }

            //DOWN LEFT
            if ((mapkey & DIR_DOWN_MAP) > 0 && (mapkey & DIR_LEFT_MAP) > 0)
            {
                mapkey = mapkey - DIR_DOWN_MAP;
                mapkey = mapkey - DIR_LEFT_MAP;
                Define = S_DefineData.S_DefineMapKey.Left_Down;
                return Define;
            }
            //DOWN RIGHT
            if ((mapkey & DIR_DOWN_MAP) > 0 && (mapkey & DIR_RIGHT_MAP) > 0)
            {
                mapkey = mapkey - DIR_DOWN_MAP;
                mapkey = mapkey - DIR_RIGHT_MAP;
                Define = S_DefineData.S_DefineMapKey.Right_Down;
                return Define;
            }

            //UP
            if ((mapkey & DIR_UP_MAP) > 0)
            {
                mapkey = mapkey - DIR_UP_MAP;
                Define = S_DefineData.S_DefineMapKey.Up;
                return Define;
            }

            //DOWN
            if ((mapkey & DIR_DOWN_MAP) > 0)
            {
                mapkey = mapkey - DIR_DOWN_MAP;
                Define = S_DefineData.S_DefineMapKey.Down;
                return Define;
            }

            //LEFT
            if ((mapkey & DIR_LEFT_MAP) > 0)
            {
                mapkey = mapkey - DIR_LEFT_MAP;
                Define = S_DefineData.S_DefineMapKey.Left;
                return Define;
            }
            //Right
            if ((mapkey & DIR_RIGHT_MAP) > 0)
            {
                mapkey = mapkey - DIR_RIGHT_MAP;
                Define = S_DefineData.S_DefineMapKey.Right;
                return Define;
            }
            //A
            if ((mapkey & KEY_A_MAP) > 0)
            {
                mapkey = mapkey - KEY_A_MAP;
                Define = S_DefineData.S_DefineMapKey.A;
                return Define;
            }
            //B
            if ((mapkey & KEY_B_MAP) > 0)
            {
                mapkey = mapkey - KEY_B_MAP;
                Define = S_DefineData.S_DefineMapKey.B;
                return Define;
            }
            //X
            if ((mapkey & KEY_X_MAP) > 0)
            {
                mapkey = mapkey - KEY_X_MAP;
                Define = S_DefineData.S_DefineMapKey.X;
                return Define;
            }
            //Y
            if ((mapkey & KEY_Y_MAP) > 0)
            {
                mapkey = mapkey - KEY_Y_MAP;
                Define = S_DefineData.S_DefineMapKey.Y;
                return Define;
            }
            //L
            if ((mapkey & KEY_L1_MAP) > 0)
            {
                mapkey = mapkey - KEY_L1_MAP;
                Define = S_DefineData.S_DefineMapKey.L1;
                return Define;
            }
            //R
            if ((mapkey & KEY_R1_MAP) > 0)
            {
                mapkey = mapkey - KEY_R1_MAP;
                Define = S_DefineData.S_DefineMapKey.R1;
                return Define;
            }
            //L2
            if ((mapkey & KEY_L2_MAP) > 0)
            {
                mapkey = mapkey - KEY_L2_MAP;
                Define = S_DefineData.S_DefineMapKey.L2;
                return Define;
            }
            //R2
            if ((mapkey & KEY_R2_MAP) > 0)
            {
                mapkey = mapkey - KEY_R2_MAP;
                Define = S_DefineData.S_DefineMapKey.R2;
                return Define;
            }
            //L3
            if ((mapkey & KEY_L3_MAP) > 0)
            {
                mapkey = mapkey - KEY_L3_MAP;
                Define = S_DefineData.S_DefineMapKey.L3;
                return Define;
            }
            //R3
            if ((mapkey & KEY_R3_MAP) > 0)
            {
                mapkey = mapkey - KEY_R3_MAP;
                Define = S_DefineData.S_DefineMapKey.R3;
                return Define;
            }
            //Select
            if ((mapkey & KEY_SELECT_MAP) > 0)
            {
                // Select through Turbo-single bits are cleared but return End, which ends the
                // caller's loop. These bits therefore never appear in the displayed sequence.
                mapkey = mapkey - KEY_SELECT_MAP;
                return Define;
            }
            //Start
            if ((mapkey & KEY_START_MAP) > 0)
            {
                mapkey = mapkey - KEY_START_MAP;
                return Define;
            }
            //Home
            if ((mapkey & KEY_HOME_MAP) > 0)
            {
                mapkey = mapkey - KEY_HOME_MAP;
                return Define;
            }

            //Menu
            if ((mapkey & KEY_MENU_MAP) > 0)
            {
                mapkey = mapkey - KEY_MENU_MAP;
                return Define;
            }

            if ((mapkey & KEY_SCREENSHOT_MAP) > 0)
            {
                mapkey = mapkey - KEY_SCREENSHOT_MAP;
                return Define;
            }

            if ((mapkey & KEY_TURBO_SINGLE_MAP) > 0)
            {
                mapkey = mapkey - KEY_TURBO_SINGLE_MAP;
                return Define;
            }

            return Define;

        }

        /// <summary>
        /// Builds the editor's display sequence for a macro. For each step it emits an optional
        /// Timer, then the step's keys, then End. Example: max_index 2, key_index {0x2000, 0x1010},
        /// interval[0] = 5 gives A, End, Timer, B, X, End. Both arrays need at least max_index
        /// entries.
        /// </summary>
        public List<S_DefineData.S_DefineMapKey> deineShowData(int MARCRO_KEY1_max_index , ushort[] MARCRO_KEY1_key_index , ushort[] interval_time_index)
        {
             List<S_DefineData.S_DefineMapKey> datas = new List<S_DefineData.S_DefineMapKey>();
            // A max_index of 0xff or anything above 18 produces an empty sequence.
            if (MARCRO_KEY1_max_index == 0xff)
            {
                return datas;
            }

            if (MARCRO_KEY1_max_index > 18)
            {
                return datas;
            }

            for (int i = 0; i < MARCRO_KEY1_max_index; i++)
            {
                S_DefineData.S_DefineMapKey define = S_DefineData.S_DefineMapKey.End;
                uint tmp = MARCRO_KEY1_key_index[i];

                if (i != 0)
                {
                   
                    // time_index*10+1 marks "no delay"; the encoders pre-fill every interval with
                    // it. interval[i-1] is the delay after step i-1, so it appears as a Timer
                    // placed before step i.
                    if (interval_time_index[i-1] != S_Define.time_index * 10 + 1)
                    {
                        datas.Add(S_DefineData.S_DefineMapKey.Timer);
                    }
                }
                while (true)
                {

                    // Pulls keys out one at a time until none remain. A step mask of 0 returns End
                    // at once, so that step adds only its End marker.
                    S_DefineData.S_DefineMapKey define2 = DefineMapKeyWithMapKey( ref tmp);
                    if (define2 == S_DefineData.S_DefineMapKey.End)
                    {
                        break;
                    }
                    datas.Add(define2);
                }

                // End closes the step. The encoders treat each End as a step boundary.
                datas.Add(define);
            }

            return datas;
        }

        /// <summary>
        /// Collects the non-sentinel delays among the first max_index intervals, in order. It also
        /// reads the interval after the last step, which deineShowData never shows as a Timer. A
        /// max_index of 0xff exceeds 18 here as well, so it also yields an empty list.
        /// </summary>
        public List<int> defineTimer(int MARCRO_KEY1_max_index, ushort[] interval_time_index)
        {
            List<int> times = new List<int>();
            if (MARCRO_KEY1_max_index > 18)
            {
                return times;
            }
            //每次间隔时间
            for (int i = 0; i < MARCRO_KEY1_max_index; i++)
            {
                int time_v = interval_time_index[i];
                if (time_v != S_Define.time_index * 10 + 1)
                {
                    times.Add(time_v);
                }
            }
            return times;
        }

        /// <summary>
        /// Decodes the trigger key by exact match and names it, then builds the key sequence and
        /// the timer list. Timer markers come from intervals 0 to max-2, while timers come from 0
        /// to max-1, so timers can exceed markers by one at most. In that case a trailing Timer is
        /// appended. Example: 2 steps, interval {sentinel, 30} gives no markers and timer [30], so
        /// a Timer is appended after the last End.
        /// </summary>
        public S_DefineData switchdefineData(macro_key_record_t record)
        {
            S_DefineData data = new S_DefineData();

            data.defineKey = dataWithMapKey(record.key_map);
            data.defineName = S_Define.hotKeyNameWith(data.defineKey);

            data.defineMapKeys = deineShowData(record.max_index, record.key_index, record.interval_time_index);
            data.timer = defineTimer(record.max_index, record.interval_time_index);

            int count = 0;
            for (int i = 0; i < data.defineMapKeys.Count; i++)
            {
                if (data.defineMapKeys[i] == S_DefineData.S_DefineMapKey.Timer)
                {
                    count += 1;
                }
            }

            if (count < data.timer.Count)
            {
                data.defineMapKeys.Add(S_DefineData.S_DefineMapKey.Timer);
            }

            return data;
        }

        /// <summary>
        /// Converts up to four records, gated by total_cnt. A count of 0 or less gives an empty
        /// list, and counts above 4 still give four. record needs as many entries as are read.
        /// </summary>
        public List<S_DefineData> switchdefinesData(macro_fun_record_t macro)
        {
            List<S_DefineData> datas = new List<S_DefineData>();

            if (macro.total_cnt >= 1)
            {
                datas.Add(switchdefineData(macro.record[0]));
            }

            if (macro.total_cnt >= 2)
            {
                datas.Add(switchdefineData(macro.record[1]));
            }

            if (macro.total_cnt >= 3)
            {
                datas.Add(switchdefineData(macro.record[2]));
            }

            if (macro.total_cnt >= 4)
            {
                datas.Add(switchdefineData(macro.record[3]));
            }

            return datas;
        }

        //00000000 00000000 00001111
        //L streak flip  LT RT switch
        public void switchSpecial_feature(uint feature)
        {
            // All seven flags are cleared first, so options whose bit is absent turn off. Bits 1,
            // 2, 4 and 8 flip left X, left Y, right X and right Y. 0x10 sets S_STICKS.isLR_Filp,
            // 0x80 sets S_TRIGGER.isLR_Filp, and 0x100 sets isDpad. Other bits are ignored.
            // HandleSpecial_feature rebuilds the same layout.
            S_STICKS.isLeftX_Flip = false;
            S_STICKS.isLeftY_Flip = false;
            S_STICKS.isRightX_Flip = false;
            S_STICKS.isRightY_Flip = false;
            S_STICKS.isLR_Filp = false;
            S_TRIGGER.isLR_Filp = false;
            S_STICKS.isDpad = false;

            if ((feature & 1) > 0)
            {
                S_STICKS.isLeftX_Flip = true;
            }
            if ((feature & 2) > 0)
            {
                S_STICKS.isLeftY_Flip = true;
            }
            if ((feature & 4) > 0)
            {
                S_STICKS.isRightX_Flip = true;
            }
            if ((feature & 8) > 0)
            {
                S_STICKS.isRightY_Flip = true;
            }
            if ((feature & 0x10) > 0)
            {
                S_STICKS.isLR_Filp = true;
            }
            if ((feature & 0x80) > 0)
            {
                S_TRIGGER.isLR_Filp = true;
            }

            if ((feature & 0x100) > 0)
            {
                S_STICKS.isDpad = true;
            }
        }
        #endregion
        #endregion

        #region trans data

        /// <summary>
        /// Select and Start always encode to their own bits, whatever the list holds; the list from
        /// swtichData has no entries for them. Otherwise the first entry with a matching Type is
        /// encoded through keyMapWith. No matching entry gives 0xff. A matching entry whose target
        /// keyMapWith does not know (N, screenshot, turbo3, AutoTurbo) gives 0.
        /// </summary>
        private uint mapKeyWith(MAP_KEY_E mapkey , S_Const.S_ButtonKeyType type , List<S_KeyMapping> keyMappings)
        {
            int count = keyMappings.Count;
            //选择
            if (S_Const.S_ButtonKeyType.SELECT == type)
            {
                return KEY_SELECT_MAP;
            }
            //开始
            if (S_Const.S_ButtonKeyType.START == type) {
                return KEY_START_MAP;
            }

            for (int i = 0; i < count; i++)
            {
                S_KeyMapping current = keyMappings[i];

                if (current.Type == type)
                {
                    return keyMapWith(current.Mapping);
                }
            }

            return 0xff;
        }

        //keyMapWith
        private uint keyMapWith(S_Const.S_ButtonKeyType type)
        {
            // Encodes a plain button target and is the reverse of dataWithMapKey for buttons.
            // Several types collapse onto one bit: Home, XinputHome and switchHome, and Share and
            // turbo. Targets not listed return 0.
            if (type == S_Const.S_ButtonKeyType.A)
            {
                return KEY_A_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.B)
            {
                return KEY_B_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.X)
            {
                return KEY_X_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.Y)
            {
                return KEY_Y_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.L)
            {
                return KEY_L1_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.R)
            {
                return KEY_R1_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.L2)
            {
                return KEY_L2_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.R2)
            {
                return KEY_R2_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.L3)
            {
                return KEY_L3_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.R3)
            {
                return KEY_R3_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.SELECT)
            {
                return KEY_SELECT_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.START)
            {
                return KEY_START_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.Home || type == S_Const.S_ButtonKeyType.XinputHome || type == S_Const.S_ButtonKeyType.switchHome)
            {
                return KEY_HOME_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.Share || type == S_Const.S_ButtonKeyType.turbo)
            {
                return KEY_MENU_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.Up)
            {
                return DIR_UP_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.Down)
            {
                return DIR_DOWN_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.Left)
            {
                return DIR_LEFT_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.Right)
            {
                return DIR_RIGHT_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.P1)
            {
                return KEY_P1_MAP;
            }

            if (type == S_Const.S_ButtonKeyType.P2)
            {
                return KEY_P2_MAP;
            }

            return 0x00;
        }

        /// <summary>
        /// Like mapKeyWith, but it first encodes the special targets (screenshot, turbo, turbo3,
        /// AutoTurbo) to their own bits before falling back to keyMapWith. A type with no entry in
        /// the list gives 0, not 0xff.
        /// </summary>
        private uint turbo(MAP_KEY_E mapkey, S_Const.S_ButtonKeyType type, List<S_KeyMapping> keyMappings)
        {
            int count = keyMappings.Count;
            for (int i = 0; i < count; i++)
            {
                S_KeyMapping current = keyMappings[i];

                if (current.Type == type)
                {
                    if (current.Mapping == S_Const.S_ButtonKeyType.screenshot)
                    {
                        return KEY_SCREENSHOT_MAP;
                    }

                    if (current.Mapping == S_Const.S_ButtonKeyType.turbo)
                    {
                        return KEY_MENU_MAP;
                    }

                    if (current.Mapping == S_Const.S_ButtonKeyType.turbo3)
                    {
                        return KEY_TURBO_SINGLE_MAP;
                    }

                    if (current.Mapping == S_Const.S_ButtonKeyType.AutoTurbo)
                    {
                        return KEY_TURBO_AUTO_MAP;
                    }

                    return keyMapWith(current.Mapping);
                }
            }

            return 0x00;
        }

        /// <summary>
        /// The reverse of swtichData: it fills the 18 slots in the device's index order. Slot 12
        /// goes through turbo, so Share may carry a special target.
        /// </summary>
        public uint[] readkey_map(List<S_KeyMapping> keyMappings)
        {
            uint[] key_map = new uint[18];
            key_map[0] = mapKeyWith(MAP_KEY_E.MAP_A, S_Const.S_ButtonKeyType.A, keyMappings);
            key_map[1] = mapKeyWith(MAP_KEY_E.MAP_B, S_Const.S_ButtonKeyType.B, keyMappings);
            key_map[2] = mapKeyWith(MAP_KEY_E.MAP_X, S_Const.S_ButtonKeyType.X, keyMappings);
            key_map[3] = mapKeyWith(MAP_KEY_E.MAP_Y, S_Const.S_ButtonKeyType.Y, keyMappings);
            key_map[4] = mapKeyWith(MAP_KEY_E.MAP_L1, S_Const.S_ButtonKeyType.L, keyMappings);
            key_map[5] = mapKeyWith(MAP_KEY_E.MAP_R1, S_Const.S_ButtonKeyType.R, keyMappings);
            key_map[6] = mapKeyWith(MAP_KEY_E.MAP_L2, S_Const.S_ButtonKeyType.L2, keyMappings);
            key_map[7] = mapKeyWith(MAP_KEY_E.MAP_R2, S_Const.S_ButtonKeyType.R2, keyMappings);
            key_map[8] = mapKeyWith(MAP_KEY_E.MAP_L3, S_Const.S_ButtonKeyType.L3, keyMappings);
            key_map[9] = mapKeyWith(MAP_KEY_E.MAP_R3, S_Const.S_ButtonKeyType.R3, keyMappings);
            key_map[10] = mapKeyWith(MAP_KEY_E.MAP_SELECT, S_Const.S_ButtonKeyType.SELECT, keyMappings);
            key_map[11] = mapKeyWith(MAP_KEY_E.MAP_START, S_Const.S_ButtonKeyType.START, keyMappings);
            key_map[12] = turbo(MAP_KEY_E.MAP_STAR, S_Const.S_ButtonKeyType.Share, keyMappings);
            key_map[13] = mapKeyWith(MAP_KEY_E.MAP_HOME, S_Const.S_ButtonKeyType.Home, keyMappings);
            // The fallback runs only when a Home entry exists but its target is not a plain
            // button. Example: Home mapped to screenshot makes mapKeyWith return 0, and turbo then
            // gives KEY_SCREENSHOT_MAP. A missing Home entry returns 0xff and skips the fallback.
            if (key_map[13] == 0x00)
            {
                key_map[13] = turbo(MAP_KEY_E.MAP_STAR, S_Const.S_ButtonKeyType.Home, keyMappings);
            }
            key_map[14] = mapKeyWith(MAP_KEY_E.MAP_UP, S_Const.S_ButtonKeyType.Up, keyMappings);
            key_map[15] = mapKeyWith(MAP_KEY_E.MAP_DN, S_Const.S_ButtonKeyType.Down, keyMappings);
            key_map[16] = mapKeyWith(MAP_KEY_E.MAP_LF, S_Const.S_ButtonKeyType.Left, keyMappings);
            key_map[17] = mapKeyWith(MAP_KEY_E.MAP_RT, S_Const.S_ButtonKeyType.Right, keyMappings);

            //OEM DUAL专属优化
            if (VIDPID.PID_USB_Ultimate == VIDPID.PID_Current && UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
            {
                // Swaps slots 0 and 1 and slots 2 and 3, mirroring the read swap in swtichData so
                // the pair round-trips.
                uint key0 = key_map[0];
                uint key2 = key_map[2];

                key_map[0] = key_map[1];
                key_map[1] = key0;

                key_map[2] = key_map[3];
                key_map[3] = key2;
            }
            return key_map;
        }

        /// <summary>
        /// Turns a shake level into a strength, the reverse of skakeLvWithFloat for levels 0 to 5.
        /// Any other level gives 0.0. Example: 3 gives 0.6, which maps back to level 3.
        /// </summary>
        public float skakeFloatWithLv(int lv)
        {
            float f = 0.0f;
            if (lv == 0)
            {
                f = 0.0f;
            }
            if (lv== 1)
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
                f = 1f;
            }
            return f;
        }

        /// <summary>
        /// Gives the bits one macro key adds to a step; diagonals return two direction bits ORed.
        /// Timer, End and unlisted keys return 0, so ORing a Timer into Keys changes nothing.
        /// </summary>
        private UInt32 defineKeymapWith(S_DefineData.S_DefineMapKey mapping)
        {
            if (mapping == S_DefineData.S_DefineMapKey.Left_Up)
            {
                return DIR_UP_MAP | DIR_LEFT_MAP;
            }

            if (mapping == S_DefineData.S_DefineMapKey.Up)
            {
                return DIR_UP_MAP;
            }

            if (mapping == S_DefineData.S_DefineMapKey.Right_Up)
            {
                return DIR_UP_MAP | DIR_RIGHT_MAP;
            }

            if (mapping == S_DefineData.S_DefineMapKey.Left)
            {
                return DIR_LEFT_MAP;
            }

            if (mapping == S_DefineData.S_DefineMapKey.Right)
            {
                return DIR_RIGHT_MAP;
            }

            if (mapping == S_DefineData.S_DefineMapKey.Left_Down)
            {
                return DIR_LEFT_MAP | DIR_DOWN_MAP;
            }

            if (mapping ==  S_DefineData.S_DefineMapKey.Down)
            {
                return DIR_DOWN_MAP;
            }

            if (mapping == S_DefineData.S_DefineMapKey.Right_Down)
            {
                return DIR_DOWN_MAP | DIR_RIGHT_MAP;
            }

            if (mapping ==  S_DefineData.S_DefineMapKey.A)
            {
                return KEY_A_MAP;
            }

            if (mapping == S_DefineData.S_DefineMapKey.B)
            {
                return KEY_B_MAP;
            }

            if (mapping == S_DefineData.S_DefineMapKey.X)
            {
                return KEY_X_MAP;
            }

            if (mapping == S_DefineData.S_DefineMapKey.Y)
            {
                return KEY_Y_MAP;
            }
            if (mapping == S_DefineData.S_DefineMapKey.L1)
            {
                return KEY_L1_MAP;
            }

            if (mapping == S_DefineData.S_DefineMapKey.L2)
            {
                return KEY_L2_MAP;
            }

            if (mapping == S_DefineData.S_DefineMapKey.L3)
            {
                return KEY_L3_MAP;
            }
            if (mapping == S_DefineData.S_DefineMapKey.R1)
            {
                return KEY_R1_MAP;
            }

            if (mapping == S_DefineData.S_DefineMapKey.R2)
            {
                return KEY_R2_MAP;
            }

            if (mapping == S_DefineData.S_DefineMapKey.R3)
            {
                return KEY_R3_MAP;
            }



            return 0x00;
        }

        #region RecordData

        /// <summary>
        /// Encodes S_Define.DefineDatas into device macro records. There are four slots, or two for
        /// the arcade stick. Slots beyond the defined macros keep zeroed 18-entry arrays with
        /// key_map 0 and max_index 0.
        /// </summary>
        public macro_key_record_t[] Handle_Macros()
        {
            int c = 4;
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {
                c = 2;
            }
            macro_key_record_t[] datas = new macro_key_record_t[c];

            //初始化Datas
            for (int i = 0; i < c; i++)
            {
                datas[i].key_index = new ushort[18];
            }

            for (int i = 0; i < c; i++)
            {
                datas[i].interval_time_index = new ushort[18];
            }

            if (S_Define.DefineDatas.Count <= 0)
            {
                return datas;
            }


            // Definitions beyond the slot count are dropped.
            int count = S_Define.DefineDatas.Count > c ? c : S_Define.DefineDatas.Count;

            for (int j = 0; j < count; j++)
            {
            
                macro_key_record_t macro = new macro_key_record_t();

                macro.key_map = keyMapWith(S_Define.DefineDatas[j].defineKey);

                macro.key_index = new ushort[18];
                
                macro.interval_time_index = new ushort[18];

                // Every interval starts as the "no delay" sentinel that deineShowData and
                // defineTimer skip, so only steps followed by a Timer get a real delay.
                for (int k = 0; k < 18; k++)
                {
                    macro.interval_time_index[k] = (ushort)(S_Define.time_index * 10 + 1);
                }

                // Counts the timer values used so far; the nth Timer that counts takes timer[n].
                // The timer list needs at least that many values.
                int timerIndex = 0;

                //按键个数
                byte index = 0;

                // Non-End entries OR their bits into Keys, and each End stores one step. Example:
                // [Up, A, End, Timer, B, End] with timer [20] gives step 0 = 0x2200, interval[0] =
                // 20, step 1 = 0x1000, and max_index 2.
                for (int i = 0; i < S_Define.DefineDatas[j].defineMapKeys.Count; i++)
                {
                    S_DefineData.S_DefineMapKey define = S_Define.DefineDatas[j].defineMapKeys[i];
                    //判断 组合按键 

                    if (define == S_DefineData.S_DefineMapKey.End)
                    {
                        // At most 18 steps are stored. A 19th End clears Keys and stops, and later
                        // entries are ignored.
                        if (index >= 18)
                        {
                            Keys = 0x00;
                            break;
                        }
                        // The ushort cast keeps only the low 16 bits of the combined mask.
                        macro.key_index[index] = (ushort)Keys;
                        Keys = 0x00;
                        index++;

                    }
                    else
                    {
                        //该是Timer按键
                        //Timer 不能is first 按键
                        if (define == S_DefineData.S_DefineMapKey.Timer )
                        {
                            // A Timer sets the delay after the step just closed (index-1). A Timer
                            // before the first End is ignored and uses no timer value. A second
                            // Timer between the same steps overwrites the first and uses the next
                            // value.
                            if (index != 0)
                            {
                                int timerIndex_00 = index - 1;
                                //设置当前timer 
                                macro.interval_time_index[timerIndex_00] = (ushort)S_Define.DefineDatas[j].timer[timerIndex];
                                timerIndex++;
                            }
                            
                        }
                        Keys |= defineKeymapWith(define); ;
                    }
                }

                // max_index is the number of Ends stored, not the length of the define list.
                macro.max_index = index;
                datas[j] = macro;
            }

            return datas;
        }

        /// <summary>
        /// Same encoding as Handle_Macros, but it reads the given list and always builds four
        /// slots, whatever the device. It shares the Keys accumulator with Handle_Macros.
        /// </summary>
        public macro_key_record_t[] Handle_MARCRO_KEY1_1WithS_DefineData(List<S_DefineData> DefineDatas)
        {
            macro_key_record_t[] datas = new macro_key_record_t[4];

            //初始化Datas
            for (int i = 0; i < 4; i++)
            {
                datas[i].key_index = new ushort[18];
            }

            for (int i = 0; i < 4; i++)
            {
                datas[i].interval_time_index = new ushort[18];
            }

            if (DefineDatas.Count <= 0)
            {
                return datas;
            }


            int count = DefineDatas.Count > 4 ? 4 : DefineDatas.Count;

            for (int j = 0; j < count; j++)
            {

                macro_key_record_t macro = new macro_key_record_t();

                macro.key_map = keyMapWith(DefineDatas[j].defineKey);

                macro.interval_time_index = new ushort[18];

                macro.key_index = new ushort[18];

                for (int k = 0; k < 18; k++)
                {
                    macro.interval_time_index[k] = (ushort)(S_Define.time_index * 10 + 1);
                }

                //按键个数
                byte index = 0;

                //Timer
                int timer = 0;


                for (int i = 0; i < DefineDatas[j].defineMapKeys.Count; i++)
                {
                    S_DefineData.S_DefineMapKey define = DefineDatas[j].defineMapKeys[i];
                    //判断 组合按键 

                    if (define == S_DefineData.S_DefineMapKey.End)
                    {
                        if (index >= 18)
                        {
                            Keys = 0x00;
                            break;
                        }
                        macro.key_index[index] = (ushort)Keys;
                        Keys = 0x00;
                        index++;

                    }
                    else
                    {
                        //该是Timer按键
                        //Timer 不能is first 按键
                        if (define == S_DefineData.S_DefineMapKey.Timer)
                        {
                            if (index != 0)
                            {
                                int timerIndex = index - 1;
                                //设置当前timer 
                                macro.interval_time_index[timerIndex] = (ushort)DefineDatas[j].timer[timer];
                                timer++;
                            }

                        }
                        Keys |= defineKeymapWith(define); ;
                    }
                }

                macro.max_index = index;
                datas[j] = macro;
            }

            return datas;
        }

        #endregion

        /// <summary>
        /// The reverse of switchSpecial_feature, built from the static flags. Example: left X flip
        /// plus D-pad gives 0x01 | 0x100 = 0x101.
        /// </summary>
        public static uint HandleSpecial_feature()
        {
            //xxx   RT LT trigger switch  L streak flip
            uint special_feature = 0x00;
            if (S_STICKS.isLeftX_Flip)
            {
                special_feature = special_feature | 0x01;
            }

            if (S_STICKS.isLeftY_Flip)
            {
                special_feature = special_feature | 0x02;
            }

            if (S_STICKS.isRightX_Flip)
            {
                special_feature = special_feature | 0x04;
            }

            if (S_STICKS.isRightY_Flip)
            {
                special_feature = special_feature | 0x08;
            }

            if (S_STICKS.isLR_Filp)
            {
                special_feature = special_feature | 0x10;
            }

            if (S_TRIGGER.isLR_Filp)
            {
                special_feature = special_feature | 0x80;
            }

            if (S_STICKS.isDpad)
            {
                special_feature = special_feature | 0x100;
            }

            return special_feature;
        }
        #endregion

        #region 公共

        /// <summary>
        /// Maps modes 1 to 4 onto platform. Any other value leaves platform unchanged.
        /// </summary>
        public void setAutoPlatform()
        {
           

            if (S_ChangeModeTools.changeModeType == 1)
            {
                //GAMEPAD
                platform = Advances.GAMEPAD_MODE.GAMEPAD_J_M;
            }

            if (S_ChangeModeTools.changeModeType == 2)
            {
                //XINPUT
                platform = Advances.GAMEPAD_MODE.XINPUT_M;
            }

            if (S_ChangeModeTools.changeModeType == 3)
            {
                //MAC
                platform = Advances.GAMEPAD_MODE.MAC_M;
            }

            if (S_ChangeModeTools.changeModeType == 4)
            {
                //Switch Pro
                platform = Advances.GAMEPAD_MODE.SWITCH_PRO_M;
            }

        }

        /// <summary>
        /// PLAY_M writes mode 4, while setAutoPlatform reads 4 back as SWITCH_PRO_M. Modes with no
        /// case here, SWITCH_PRO_M among them, leave changeModeType unchanged.
        /// </summary>
        public void setChangePlatform()
        {
            if (platform == Advances.GAMEPAD_MODE.GAMEPAD_J_M)
            {
                S_ChangeModeTools.changeModeType = 1;
            }

            if (platform == Advances.GAMEPAD_MODE.XINPUT_M)
            {
                S_ChangeModeTools.changeModeType = 2;
            }

            if (platform == Advances.GAMEPAD_MODE.MAC_M)
            {
                S_ChangeModeTools.changeModeType = 3;
            }

            if (platform == Advances.GAMEPAD_MODE.PLAY_M)
            {
                S_ChangeModeTools.changeModeType = 4;
            }

        }

        /// <summary>
        /// Resets the count and all four records through ref, so the reset reaches the caller's
        /// variable. record needs at least four entries.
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
        /// The arcade stick variant resets only two records.
        /// </summary>
        public void gaBackDefaulMacro_ArcadeStick(ref ArcadeStickAdvance.macro_fun_record_t_ArcadeStick mac)
        {
            mac.total_cnt = 0;
            goBackDefaulMacrorecord(ref mac.record[0]);
            goBackDefaulMacrorecord(ref mac.record[1]);
        }

        /// <summary>
        /// Unlike the encoders, it leaves intervals at 0 rather than the sentinel. With max_index 0
        /// the decoders read no steps or delays, and key_map 0 decodes to N.
        /// </summary>
        public void goBackDefaulMacrorecord(ref macro_key_record_t macro)
        {
            macro.key_index = new ushort[18];
            macro.interval_time_index = new ushort[18];
            macro.key_map = 0x00;
            macro.max_index = 0;
        }
        #endregion
    }
}
