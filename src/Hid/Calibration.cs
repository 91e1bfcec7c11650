/*
 * Sends calibration start and finish commands to the controller through a native HID library, and
 * tracks whether the device is present for the rest of the program. Each command is a 64-byte
 * report that is written up to five times, and each write is followed by up to 100 polled reads.
 * HIDManage holds static state that other code shares: the found flag, the firmware version and
 * VIDPID.PID_Current, which it clears when the device disappears.
 */
using System;
using System.Windows.Forms;

using System.Runtime.InteropServices;

using System.Threading;
using Advance.Tools;
using Advance.Data;
using Advance.Advances;

using Advance.ConfidentialData;


using System.Windows.Controls;
using System.Windows.Media;


namespace Advance.Hid
{
    public static class Calibration
    {

        /// <summary>
        /// Returns true only when a reply starts 0x02 0x37 and has 0x01 in byte 2. The same header
        /// with any other status returns false at once, with no retry. In the worst case the loops
        /// run 5 writes × 100 reads with a 5 ms sleep after each read, which is about 2.5 s plus
        /// the read time.
        /// </summary>
        public static bool sendcalibration()
        {
            byte[] totalbuf = new byte[64];
            Buffer.BlockCopy(calibration, 0, totalbuf, 0, calibration.Length);

            int count = 5;
            byte[] buf = new byte[64];

            while (count > 0)
            {
                count--;
                if (WriteHidData(totalbuf, 64) == 1)
                {
                    int count1 = 100;
                    while (count1 > 0)
                    {
                        count1--;
                        // A result of 0 is treated as a report having been read. Replies with
                        // other headers are ignored and polling goes on.
                        uint result1 = ReadHidAdvance(buf, 64);
                        Thread.Sleep(5);
                        if (result1 == 0)
                        {
                            if (buf[0] == 0x02 && buf[1] == 0x37)
                            {
                                if (buf[2] == 0x01)
                                {
                                    // On Ultimate2_4 and Ultimate2_4RR, s_swichReport(0) is called
                                    // on either outcome before returning.
                                    if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4 || VIDPID.PID_Current == VIDPID.PID_Ultimate2_4RR)
                                    {
                                        S_ReadKey.s_swichReport(0);
                                    }
                                    return true;
                                }
                                else
                                {
                                    if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4 || VIDPID.PID_Current == VIDPID.PID_Ultimate2_4RR)
                                    {
                                        S_ReadKey.s_swichReport(0);
                                    }
                                    return false;
                                }
                                    
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Waits 100 ms, then sends the finish command. No reply makes this return false: a reply
        /// that doesn't match keeps the polling going, so false means every attempt ran out.
        /// </summary>
        public static bool donecalibration()
        {

            Thread.Sleep(100);

            byte[] totalbuf = new byte[64];
            // Ultimate_PC reuses the calibration array, and every other device uses calibration1.
            if (VIDPID.PID_Current ==VIDPID.PID_Ultimate_PC)
            {
                Buffer.BlockCopy(calibration, 0, totalbuf, 0, calibration.Length);
            }
            else
            {
                Buffer.BlockCopy(calibration1, 0, totalbuf, 0, calibration1.Length);
            }
            // Byte 4 lies just past the 4-byte command, so the finish report is the chosen command
            // followed by 0x01.
            totalbuf[4] = 0x01;
            int count = 5;
            byte[] buf = new byte[64];

            while (count > 0)
            {
                count--;
                if (WriteHidData(totalbuf, 64) == 1)
                {
                    int count1 = 100;
                    while (count1 > 0)
                    {
                        count1--;
                        uint result1 = ReadHidAdvance(buf, 64);
                        Thread.Sleep(5);
                        if (result1 == 0)
                        {
                            // Ultimate_PC must answer 0x02 0x37 0x01. Other devices are accepted
                            // on 0x02 0x39, whatever byte 2 holds.
                            if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
                            {
                                if (buf[0] == 0x02 && buf[1] == 0x37 && buf[2] == 0x01)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (buf[0] == 0x02 && buf[1] == 0x39)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// These arrays are public and writable. Whatever they hold at call time is copied to the
        /// start of each 64-byte report.
        /// </summary>
        public static byte[] calibration = new byte[] { 0x81, 0x05, 0x00, 0x36 };
        public static byte[] calibration1 = new byte[] { 0x81, 0x05, 0x00, 0x38 };

        /// <summary>
        /// Callers pass 64-byte buffers with length 64, which matches SizeConst. This class treats
        /// a WriteHidData result of 1 as sent and a ReadHidAdvance result of 0 as data received.
        /// </summary>
        [DllImport("dravaTixAdvance.dll")]
        static extern UInt32 WriteHidData(
                       [In] [MarshalAs(UnmanagedType.LPArray, SizeConst = 64)] byte[] data,
                       UInt32 ucTxLength);

        [DllImport("dravaTixAdvance.dll")]
        static extern UInt32 ReadHidData(
                 [Out] [MarshalAs(UnmanagedType.LPArray, SizeConst = 64)] byte[] data,
                 UInt32 ucTxLength);

        [DllImport("dravaTixAdvance.dll")]
        static extern UInt32 ReadHidAdvance(
              [Out] [MarshalAs(UnmanagedType.LPArray, SizeConst = 64)] byte[] data,
              UInt32 ucTxLength);
    }

    public static class HIDManage
    {
        public delegate void HIDManageDelegate(HIDManageCallback callback);

        public enum HIDManageCallback
        {
            HIDManageCallbackError,
            HIDManageCallbackSuccess,
            HIDManageCallbackUSBClasses,
        }

        public static bool isFindDevice = false;
        public static float gamePadVersion = 0;
        public static int beta = 0;

        public static int betaversion = 0;
        static S_Dialogbox dialog;

        /// <summary>
        /// Meant to be called repeatedly. It reports only changes: success once when the device
        /// appears, and error when it is lost.
        /// </summary>
        public static void fineDevice(HIDManageDelegate callback)
        {
            if (SHid.findUltimateDevice() == true)
            {
                if (isFindDevice == true)
                    return;
                // When betaversion is 0, success waits until readGamePadVersion has stored a
                // nonzero version. Until then the device is not marked found.
                if (betaversion == 0)
                {
                    if(gamePadVersion == 0)
                        return;
                }

                isFindDevice = true;
                if (callback != null)
                    callback(HIDManageCallback.HIDManageCallbackSuccess);
            }
            else
            {
                // While S_Const.m_IDLE is nonzero, the reset and the error callback repeat on
                // every poll that finds no device, not only on the change.
                if (isFindDevice == false && S_Const.m_IDLE == 0)
                    return;
                isFindDevice = false;
                gamePadVersion = 0;
                VIDPID.PID_Current = VIDPID.PID_None;
                if (callback != null)
                    callback(HIDManageCallback.HIDManageCallbackError);
            }

        }

        public static void readGamePadVersion()
        {
            if (gamePadVersion != 0)
                return;
            readGamePadNewVersion();
        }

        static void readGamePadNewVersion()
        {
            int Offset = 2;
            byte[] buf = new byte[64];
            if (DinputHid.loadVersion(ref buf))
            {
                // The version is the little-endian 16-bit value in bytes 2 and 3, divided by 100.
                // For example, bytes 0x2E, 0x01 give 302, which becomes 3.02. If loadVersion
                // fails, nothing changes and the version stays 0.
                gamePadVersion = (float)((buf[Offset] | ((buf[Offset + 1] << 8) & 0xFF00))) / 100.0f;
                beta = buf[Offset + 2];

                if ((buf[Offset + 3] & 0x80) >0)
                {
                    S_Const.m_isIDLE = 1;
                }
                else
                {
                    S_Const.m_isIDLE = 0;
                }

            }
        }

        public static bool isSN30PlusOldHid()
        {
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                // The float version is compared with a double. 3.02f is slightly below the double
                // 3.02, so firmware 3.02 counts as old, and so does a version of 0 that was never
                // read.
                if (gamePadVersion <= 3.02)
                {
                    return true;
                }
            }
            return false;
        }

        public static void notSupperClasses()
        {
            // The dialog field is never cleared, so this notice is shown at most once per process,
            // even after it is closed.
            if (dialog != null)
                return;
            if (SHid.findHid(VIDPID.VID, VIDPID.PID_USB_UltimateClasses))
            {
                dialog = new S_Dialogbox();
                dialog.StartPosition = FormStartPosition.Manual;
                dialog.setMessage("USB Classes 不支持精英软件");
                IntPtr ptr = Tools.Tools.GetForegroundWindow();
                Tools.Tools.RECT win;
                win = new Tools.Tools.RECT();
                Tools.Tools.GetWindowRect(ptr, ref win);
                int win_width = win.Right - win.Left;
                int win_height = win.Bottom - win.Top;
                int win_x = win.Left;
                int win_y = win.Top;
                // Centres the dialog on the foreground window. A window with left 100 and width
                // 800 and a dialog 300 wide gives x = 100 + 250 = 350.
                dialog.Location = new System.Drawing.Point(win_x + (int)((win_width - dialog.Width) * 0.5), win_y + (int)((win_height - dialog.Height) * 0.5));

                dialog.ShowDialog();

            }
        }




    }
}
