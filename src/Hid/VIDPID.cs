/*
 * Holds the vendor ID and the product IDs this program recognises, plus PID_Current, the PID of
 * the device in use. The predicates and getCurrentControllerType read PID_Current to decide
 * features and a controller type code. For some devices they also read the mode fields of the
 * Advance singletons or HIDManage's firmware version. Every value here is static and writable.
 */
using Advance.Advances;

using System.Runtime.InteropServices;


namespace Advance.Hid
{
    public static class VIDPID
    {
        public static ushort VID = 0x2dc8;
        public static ushort PID_None = 0;
        public static ushort PID_IDLE = 0x3109;
        public static ushort PID_SN30Plus = 0x6002;
        public static ushort PID_USB_Ultimate = 0x3100;
        public static ushort PID_USB_Ultimate2 = 0x3105;
        public static ushort PID_USB_UltimateClasses = 0x3104;
        public static ushort PID_Xcloud = 0x2100;
        public static ushort PID_Xcloud2 = 0x2101;
        public static ushort PID_ArcadeStick = 0x901a;
        public static ushort PID_Pro2 = 0x6003;
        public static ushort PID_Pro2_CY = 0x6006;
        /// <summary>
        /// Has the same value as PID_Pro2, so the two can't be told apart, and 0x6003 appears twice
        /// in the supported list.
        /// </summary>
        public static ushort PID_Pro2_OLD = 0x6003;   
        public static ushort PID_Pro2_Wired = 0x3010;

        public static ushort PID_Ultimate_PC = 0x3011;
        public static ushort PID_Ultimate2_4 = 0x3012;
        public static ushort PID_Ultimate2_4RR = 0x3013;
        public static ushort PID_UltimateBT = 0x6007;
        public static ushort PID_UltimateBTRR = 0x3106;

        /// <summary>
        /// Every predicate here reads this field. HIDManage.fineDevice resets it to PID_None when
        /// the device is lost.
        /// </summary>
        public static ushort PID_Current = PID_None;


        [DllImport("dravaTixAdvance.dll",CharSet = CharSet.Unicode)]
        public static extern void setGaempadType(int gamepadType);

        /// <summary>
        /// True for Ultimate2_4 (but not Ultimate2_4RR), UltimateBT, UltimateBTRR, Ultimate_PC and
        /// Pro2 wired.
        /// </summary>
        public static bool isHasNoneMacro()
        {
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4
                        || VIDPID.PID_Current == VIDPID.PID_UltimateBT
                        || VIDPID.PID_Current == VIDPID.PID_UltimateBTRR
                        || VIDPID.PID_Current == VIDPID.PID_Ultimate_PC
                        || VIDPID.isProWired()
                        )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks its argument rather than PID_Current. Only SN30Plus and USB_Ultimate qualify.
        /// </summary>
        public static bool isUltimatePID(ushort pid)
        {
            if (pid == VIDPID.PID_SN30Plus
                    )
                return true;
            if (pid == VIDPID.PID_USB_Ultimate
              )
                return true;
            return false;
        }

        /// <summary>
        /// Builds a new array of 17 entries on each call. The size must be raised along with any
        /// added entry.
        /// </summary>
        public static ushort[] getSupportedDevicesAllPID()
        {
            ushort[] supportedDevices_PID = new ushort[17];
            supportedDevices_PID[0] = VIDPID.PID_SN30Plus;
            supportedDevices_PID[1] = VIDPID.PID_USB_Ultimate;
            supportedDevices_PID[2] = VIDPID.PID_Xcloud;
            supportedDevices_PID[3] = VIDPID.PID_ArcadeStick;
            supportedDevices_PID[4] = VIDPID.PID_Pro2;
            supportedDevices_PID[5] = VIDPID.PID_USB_UltimateClasses;
            supportedDevices_PID[6] = VIDPID.PID_Xcloud2;
            supportedDevices_PID[7] = VIDPID.PID_Pro2_Wired;
            supportedDevices_PID[8] = VIDPID.PID_Pro2_CY;
            supportedDevices_PID[9] = VIDPID.PID_Pro2_OLD;
            supportedDevices_PID[10] = VIDPID.PID_USB_Ultimate2;
            supportedDevices_PID[11] = VIDPID.PID_Ultimate2_4;
            supportedDevices_PID[12] = VIDPID.PID_Ultimate2_4RR;
            supportedDevices_PID[13] = VIDPID.PID_Ultimate_PC;
            supportedDevices_PID[14] = VIDPID.PID_UltimateBT;
            supportedDevices_PID[15] = VIDPID.PID_UltimateBTRR;
            
            supportedDevices_PID[16] = VIDPID.PID_IDLE;
            return supportedDevices_PID;
        }

        public static int getCurrentControllerType()
        {
            // 0x19 is the fallback for any PID that isn't listed, such as SN30Plus, Pro2_CY, the
            // USB classes PID or PID_None. Each check is separate, but the PIDs compared are
            // distinct, so at most one assigns a value; for example, Xcloud2 gives 0x1f.
            int type = 0x19;
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                type = 0x08;
            }
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud || VIDPID.PID_Current == VIDPID.PID_Xcloud2)
            {
                type = 0x1f;
            }
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {
                type = 0x22;
            }
            if (VIDPID.PID_Current == VIDPID.PID_Pro2)
            {
                type = 0x21;
            }
            if (VIDPID.PID_Current == VIDPID.PID_Pro2_Wired)
            {
                type = 0x25;
            }
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                type = 0x27;
            }
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4 || VIDPID.PID_Current == VIDPID.PID_Ultimate2_4RR)
            {
                // All the Ultimate 2.4, PC, Bluetooth and IDLE variants share 0x09f6.
                type = 0x09f6;
            }
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
            {
                type = 0x09f6;
            }

            if (VIDPID.PID_Current == VIDPID.PID_UltimateBT || VIDPID.PID_Current == VIDPID.PID_UltimateBTRR)
            {
                type = 0x09f6;
            }
            if (VIDPID.PID_Current == VIDPID.PID_IDLE)
            {
                type = 0x09f6;
            }
            

            return type;
        }

        public static bool isProWired()
        {
            if(VIDPID.PID_Current == VIDPID.PID_Pro2_Wired)
            {
                return true;
            }
            return false;
        }

        public static bool isUSB2()
        {
            if(VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads mode fields from the read_info_record_t of the device singletons, so these must
        /// hold the current device's info before this is called.
        /// </summary>
        public static bool isSupportSwitchTrigger()
        {
            // Pro2 and Pro2 wired qualify when gamepad_mode is 0. USB_Ultimate and USB_Ultimate2
            // qualify when platform is 0.
            if((VIDPID.PID_Current == VIDPID.PID_Pro2 && Pro2Advance.Instance.read_info_record_t.gamepad_mode == 0)
                || ((VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2) && UltmateAdvance.Instance.read_info_record_t.platform == 0)
                ||( VIDPID.PID_Current == VIDPID.PID_Pro2_Wired && Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == 0))
            {
                // Among USB Ultimate devices on platform 0, Ultimate2 always qualifies, but
                // USB_Ultimate needs firmware above 2. Version 2.00 returns false and 2.01 returns
                // true.
                if((VIDPID.PID_Current == VIDPID.PID_USB_Ultimate|| VIDPID.PID_Current ==VIDPID.PID_USB_Ultimate2) && UltmateAdvance.Instance.read_info_record_t.platform==0)
                {
                    if(HIDManage.gamePadVersion > 2 || VIDPID.PID_Current ==VIDPID.PID_USB_Ultimate2)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                    return true;
            }
            else if (( VIDPID.PID_Current == VIDPID.PID_UltimateBT) && UltimateBTAdvance.Instance.read_info_record_t.gamepad_mode == 0)
            {
                // Only UltimateBT with gamepad_mode 0 reaches this point. UltimateBTRR falls
                // through to false.
                return true;
            }
            return false;
        }
    }
}
