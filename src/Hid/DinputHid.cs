namespace Advance.Hid
{
    /// <summary>
    /// Commands to the controller in the D-input mode this program configures it in.
    /// </summary>
    public static class DinputHid
    {
        /// <summary>
        /// Fills buf with the version reply: bytes 2 and 3 the version in hundredths, byte 4 the
        /// beta number, byte 5 the flags (HIDManage.readGamePadNewVersion reads them).
        /// </summary>
        public static bool loadVersion(ref byte[] buf)
        {
            if (!SHid.open_Hid())
            {
                return false;
            }
            return SHid.sendCommand(SHid.versionCommand, 0x01, buf);
        }

        /// <summary>
        /// Switches the current controller to the mode S_ChangeModeTools.changeModeType names.
        /// </summary>
        public static void AutoDinput(int changeModeType)
        {
            if (!SHid.open_Hid())
            {
                return;
            }
            changeMode(changeModeType);
        }

        /// <summary>
        /// Switches the pad found under another mode's VID/PID back to D-input (mode 1), after
        /// recording that mode as the one to restore on exit.
        /// </summary>
        internal static void AutoDinput(ushort vid, ushort pid, int changeModeType)
        {
            if (!SHid.findHid(vid, pid))
            {
                return;
            }
            S_ChangeModeTools.changeModeType = changeModeType;
            if (!SHid.open_Hid(vid, pid))
            {
                return;
            }
            changeMode(1);
        }

        static bool changeMode(int changeModeType)
        {
            byte[] buf = new byte[64];
            byte[] command = new byte[] { 0x81, 0x05, 0x00, 0x30, (byte)changeModeType };
            return SHid.sendCommand(command, 0x31, buf) && buf[2] == 0x01;
        }
    }

    /// <summary>
    /// The mode the controller goes back to when the program exits: 1 D-input ("J"), 2 X-input,
    /// 3 Mac, 4 Switch, as BasicAdvanceUIData.setChangePlatform and setAutoPlatform map them. 1
    /// is the mode the program works in, so exit then leaves the pad as it is.
    /// </summary>
    public static class S_ChangeModeTools
    {
        public static int changeModeType = 1;
    }

    /// <summary>
    /// A pad in X-input mode shows up as the standard X-input controller, 045E:028E.
    /// </summary>
    public static class Xinput
    {
        public static ushort VID = 0x045e;
        public static ushort PID = 0x028e;

        public static void start(object obj)
        {
            DinputHid.AutoDinput(VID, PID, 2);
        }
    }

    /// <summary>
    /// A pad in the PS4 mode shows up as a DualShock 4, 054C:05C4.
    /// </summary>
    public static class DS4
    {
        public static ushort VID = 0x054c;
        public static ushort PID = 0x05c4;

        public static void AutoDinput()
        {
            DinputHid.AutoDinput(VID, PID, 3);
        }
    }
}

namespace Advance
{
    /// <summary>
    /// A pad in Switch mode shows up as a Switch Pro controller, 057E:2009. This class sits in
    /// namespace Advance because HomeController also imports System.Diagnostics, which has a
    /// Switch of its own.
    /// </summary>
    public static class Switch
    {
        public static ushort VID = 0x057e;
        public static ushort PID = 0x2009;

        public static void AutoDinput()
        {
            Hid.DinputHid.AutoDinput(VID, PID, 4);
        }
    }
}
