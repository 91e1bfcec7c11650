using Advance.Hid;

namespace Advance.ConfidentialData
{
    /// <summary>
    /// Live input of the open controller, for the stick and trigger previews.
    /// </summary>
    public static class S_ReadKey
    {
        /// <summary>
        /// True while ConfidentialData writes a profile and reads it back; no input report is
        /// asked for meanwhile.
        /// </summary>
        public static bool isSendData = false;

        /// <summary>
        /// Selects what the controller reports: 0 while the program reads or writes its
        /// configuration, 1 for normal input.
        /// </summary>
        public static void s_swichReport(int type)
        {
            if (!SHid.open_Hid())
            {
                return;
            }
            byte[] buf = new byte[64];
            SHid.sendCommand(new byte[] { 0x81, 0x05, 0x00, 0x10, (byte)type }, 0x11, buf);
        }

        /// <summary>
        /// Fills buffer with one input report: the D-pad bytes 0 and 1, the stick bytes 4 to 7 and
        /// the trigger bytes 8 and 9. The reply carries the D-pad in bytes 2 and 3, after its
        /// 0x02 0x21 header, and the previews read it from bytes 0 and 1. False when no report came.
        /// </summary>
        public static bool readKey(byte[] buffer)
        {
            if (isSendData)
            {
                return false;
            }
            if (!SHid.open_Hid())
            {
                return false;
            }
            if (!SHid.sendCommand(new byte[] { 0x81, 0x05, 0x00, 0x20 }, 0x21, buffer))
            {
                return false;
            }
            buffer[0] = buffer[2];
            buffer[1] = buffer[3];
            return true;
        }
    }
}
