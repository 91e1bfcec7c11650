using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Advance.Hid
{
    /// <summary>
    /// Finds and opens the controller through dravaTixAdvance.dll, which then holds the open
    /// device for WriteHidData, ReadHidData and the record functions. Commands are 64-byte
    /// reports, 0x81 0x05 0x00 and a command byte; the reply starts 0x02 and a reply byte.
    /// </summary>
    public static class SHid
    {
        [DllImport("dravaTixAdvance.dll")]
        static extern int findHidDevice(ushort vid, ushort pid);

        [DllImport("dravaTixAdvance.dll")]
        static extern int openHidDevice(ushort vid, ushort pid);

        [DllImport("dravaTixAdvance.dll")]
        static extern UInt32 WriteHidData(
                       [In] [MarshalAs(UnmanagedType.LPArray, SizeConst = 64)] byte[] data,
                       UInt32 ucTxLength);

        [DllImport("dravaTixAdvance.dll")]
        static extern UInt32 ReadHidData(
                 [Out] [MarshalAs(UnmanagedType.LPArray, SizeConst = 64)] byte[] data,
                 UInt32 ucTxLength);

        internal static readonly byte[] versionCommand = new byte[] { 0x81, 0x05, 0x00, 0x01 };

        /// <summary>
        /// The last VID/PID that findHid found; getBootVersion asks that device.
        /// </summary>
        static ushort findVid = 0;
        static ushort findPid = 0;

        /// <summary>
        /// One exchange at a time: the poll thread and the live-input threads share the device.
        /// </summary>
        static readonly object hidLock = new object();

        public static bool findHid(ushort vid, ushort pid)
        {
            if (findHidDevice(vid, pid) != 1)
            {
                return false;
            }
            findVid = vid;
            findPid = pid;
            return true;
        }

        /// <summary>
        /// Walks the supported PIDs in VIDPID's order and takes the first one attached as
        /// VIDPID.PID_Current. PID_Current is left alone when none is attached.
        /// </summary>
        public static bool findUltimateDevice()
        {
            ushort[] pids = VIDPID.getSupportedDevicesAllPID();
            for (int i = 0; i < pids.Length; i++)
            {
                if (findHid(VIDPID.VID, pids[i]))
                {
                    VIDPID.PID_Current = pids[i];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the current device; false while no device has been found.
        /// </summary>
        public static bool open_Hid()
        {
            if (VIDPID.PID_Current == VIDPID.PID_None)
            {
                return false;
            }
            return openHidDevice(VIDPID.VID, VIDPID.PID_Current) == 1;
        }

        internal static bool open_Hid(ushort vid, ushort pid)
        {
            return openHidDevice(vid, pid) == 1;
        }

        /// <summary>
        /// The boot loader found last by findHid answers the version query with its own version,
        /// in hundredths like the firmware version. 0 when it does not answer.
        /// </summary>
        public static float getBootVersion()
        {
            if (!open_Hid(findVid, findPid))
            {
                return 0;
            }
            byte[] buf = new byte[64];
            if (!sendCommand(versionCommand, 0x01, buf))
            {
                return 0;
            }
            return (float)(buf[2] | ((buf[3] << 8) & 0xFF00)) / 100.0f;
        }

        /// <summary>
        /// Sends one command to the open device and waits up to about half a second for the report
        /// 0x02 reply, which is left in buf. Other reports are skipped.
        /// </summary>
        internal static bool sendCommand(byte[] command, byte reply, byte[] buf)
        {
            byte[] totalbuf = new byte[64];
            Buffer.BlockCopy(command, 0, totalbuf, 0, command.Length);
            lock (hidLock)
            {
                if (WriteHidData(totalbuf, 64) != 1)
                {
                    return false;
                }
                int count = 100;
                while (count > 0)
                {
                    count--;
                    if (ReadHidData(buf, 64) == 0)
                    {
                        if (buf[0] == 0x02 && buf[1] == reply)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        Thread.Sleep(5);
                    }
                }
            }
            return false;
        }
    }
}
