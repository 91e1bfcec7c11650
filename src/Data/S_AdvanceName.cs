/*
 * Keeps a shared, static profile-name buffer of AdvanceName_LengthMax bytes in Encoding.Unicode
 * (UTF-16LE) and converts between it and strings. unicodeFileName encodes a string into file_name,
 * cut at the buffer size and zero-padded. getFile_name_String reads it back, taking a slot index
 * from whichever device PID is current, and getFile_name_StringWithFileName decodes it, returning
 * a default or numbered profile name when the buffer matches the all-zero or all-0xFF sentinel.
 * The singleton instance only serves RefreshUI, which calls each callback in the static
 * ListsDelegate list.
 */
using Advance.AdvancesUI;
using Advance.GamePad;
using Advance.Hid;
using Advance.Tools;
using System;
using System.Collections.Generic;
using System.Text;
using Advance.Strings;


namespace Advance.Data
{
    /// <summary>
    /// 单例-静态ConfigParame初始化
    /// </summary>
    public class S_AdvanceName
    {
        public static string S_AdvanceNamePath = "./Config";
         public static string S_AdvanceDefaultName = "Default Profile.ini";
        /// <summary>
        /// Returned by getFile_name_StringWithFileName for an empty buffer on devices without
        /// numbered profile names.
        /// </summary>
        public static string S_AdvanceDefaultNameNOINI = "Default Profile";
         public static string S_AdvanceFirmwareBetaPath = "./FirmwareBetaVersion";
        public static string Desc = "";

        /// <summary>
        /// Static initializers run in text order, so this must stay above the fields that read it;
        /// placed below them, they would see 0.
        /// </summary>
        public static int AdvanceName_LengthMax = 32;
        /// <summary>
        /// 32 - 2 = 30 bytes, leaving room for one zero UTF-16 code unit after the name.
        /// </summary>
        public static int AdvanceName_createStringLengthMax = (AdvanceName_LengthMax) - 2;
        /// <summary>
        /// 文件描述
        /// </summary>
        public static byte[] file_name = new byte[AdvanceName_LengthMax];
       
       
        public static byte[] file_name_Empty = new byte[AdvanceName_LengthMax];
        /// <summary>
        /// Filled with 0xFF; a buffer that matches this counts as having no name, like the all-zero
        /// one.
        /// </summary>
        public static byte[] file_namePro2_Empty = new byte[] { 0xFF, 0XFF, 0XFF, 0xFF, 0XFF, 0XFF, 0xFF, 0xFF, 0xFF, 0XFF, 0XFF, 0xFF, 0xFF, 0xFF, 0XFF, 0XFF, 0xFF, 0xFF, 0xFF, 0XFF, 0XFF, 0xFF, 0xFF, 0xFF, 0XFF, 0XFF, 0xFF, 0xFF, 0xFF, 0XFF, 0XFF, 0xFF };
       

        /// <summary>
        /// 单例函数接口
        /// </summary>
        public static S_AdvanceName Instance
        {
            // Creates the instance on first access inside padlock, so concurrent first calls share
            // one object.
            get
            {
                //如果类的实例不存在则创建，否则直接返回
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new S_AdvanceName();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// 单例模式
        /// </summary>
        private static S_AdvanceName instance = null;
        /// <summary>
        /// 多线程施加锁机制
        /// </summary>
        private static readonly object padlock = new object();

        private static List<S_AdvanceNameDelegate> listsDelegate = new List<S_AdvanceNameDelegate>();

        public delegate void S_AdvanceNameDelegate();

        private S_AdvanceName()
        {

        }
        public static List<S_AdvanceNameDelegate> ListsDelegate
        {
            get
            {
                return listsDelegate;
            }

            set
            {
                listsDelegate = value;
            }
        }

        public static int getFile_name_length(String name)
        {
            // Counts bytes, not characters: two per UTF-16 code unit, so "Pad" gives 6 and a
            // character outside the BMP gives 4.
            return Encoding.Unicode.GetBytes(name).Length;
        }

        public static string getFile_name_String()
        {
            // Exact PIDs are checked before isProWired, so those devices use their own index; any
            // other device falls back to the adapter's cur_record_index. The index only affects
            // the numbered default name.
            if (VIDPID.PID_Current == VIDPID.PID_Pro2)
            {
              return  getFile_name_StringWithFileName(file_name, (byte)Pro2AdvanceUI.Instance.getPro2Index());

            }
            else if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4)
            {
                return getFile_name_StringWithFileName(file_name, (byte)Ultimate2_4AdvanceUI.Instance.getUltimate2_4Index());
            }
            else if (VIDPID.PID_Current == VIDPID.PID_UltimateBT)
            {
                return getFile_name_StringWithFileName(file_name, (byte)UltimateBT_AdvanceUI.Instance.getUltimateBTIndex());
            }
            else if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
            {
                return getFile_name_StringWithFileName(file_name, (byte)Ultimate_PC_AdvanceUI.Instance.getUltimate_PC_Index());
            }
            else if (VIDPID.isProWired())
            {
                return getFile_name_StringWithFileName(file_name, (byte)Pro2WiredAdvanceUI.Instance.getPro2Index());
            }
            else
            return getFile_name_StringWithFileName(file_name, USBUltmate.ultimate_adator_info.cur_record_index);


        }


        public static string getFile_name_StringWithFileName(byte[] file_nametmp, byte UltimateIndex)
        {
            String fileName = S_AdvanceDefaultNameNOINI;
            int lengthBytes = 0;

          
            Boolean found = false;

            byte[] nameBytes;

            if ((AdvanceConfigure.UINTCompare(file_nametmp, file_name_Empty, S_AdvanceName.AdvanceName_LengthMax))
                || AdvanceConfigure.UINTCompare(file_nametmp, file_namePro2_Empty, S_AdvanceName.AdvanceName_LengthMax))
            {
                // True for PID_Pro2, a Pro wired device, PID_Ultimate2_4, PID_Ultimate_PC or
                // PID_UltimateBT; those get the profile prefix plus the one-based index, so index
                // 0 gives prefix + "1". Every other device gets the default name.
                if (!(VIDPID.PID_Current != VIDPID.PID_Pro2 && !VIDPID.isProWired() && VIDPID.PID_Current != VIDPID.PID_Ultimate2_4 && VIDPID.PID_Current != VIDPID.PID_Ultimate_PC) || VIDPID.PID_Current == VIDPID.PID_UltimateBT)
                {
       

                    return S_Strings.getPro2Profile() + (UltimateIndex + 1);
                }

                return fileName;


            }
            
            lengthBytes = file_nametmp.Length;

            found = false;
            // The name ends at the first zero UTF-16 code unit, i.e. two zero bytes starting at an
            // even offset.
            for (int i = 0; i < file_nametmp.Length; i++)
            {
                uint d = file_nametmp[i];

                if (found)
                {
                    if (d == 0)
                    {
                        // Trace for bytes 'A',0,'B',0,0,0: the zero at 4 arms found, the zero at 5
                        // sets lengthBytes to 5, and the odd check below drops it to 4, decoding
                        // "AB".
                        lengthBytes = i;
                        break;
                    }
                }

                // A zero arms the check only at an even offset, so the zero low byte of U+0100
                // (0x00, 0x01) never ends the name.
                if (d == 0 && i % 2 == 0)
                {
                    found = true;
                }
                else
                {
                    found = false;
                }

            }
            if (lengthBytes % 2 != 0)
            {
                lengthBytes--;
            }

            nameBytes = new byte[lengthBytes];

            for (int i = 0; i < lengthBytes; i++)
            {
                nameBytes[i] = file_nametmp[i];
            }



            fileName = Encoding.Unicode.GetString(nameBytes);
           

            return fileName;
        }
        public static string getPro2ProfileName(byte[] file_nametmp,byte index)
        {
            return getFile_name_StringWithFileName(file_nametmp, index);
        }

        public static void unicodeFileName(string filename)
        {
         

            byte[] nameBuffe = Encoding.Unicode.GetBytes(filename);
            // Truncation is by bytes, so at most 16 code units are kept, and a surrogate pair at
            // the cut can be split.
            int nameLengthLimit = nameBuffe.Length;
            if (nameLengthLimit > AdvanceName_LengthMax)
            {
                nameLengthLimit = AdvanceName_LengthMax;
            }
            // Clearing first leaves no bytes of a longer previous name; a 32-byte name ends with
            // no zero unit, and the reader then decodes the whole buffer.
            for (int i = 0; i < AdvanceName_LengthMax; i++)
            {
                file_name[i] = 0;
            }

            for (int i = 0; i < nameLengthLimit; i++)
            {
                file_name[i] = nameBuffe[i];
            }




        }

        public static void unicodeFileNameWithUSBUltimate(string filename,byte index)
        {


        }
        public void RefreshUI()
        {
            // Count is re-read on each pass, so callbacks added during the loop are also called in
            // this run.
            for (int i = 0; i < listsDelegate.Count; i++)
            {
                listsDelegate[i]();


            }
        }
    }
}
