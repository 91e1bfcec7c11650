/*
 * Keeps the active profile name as a fixed 32-byte UTF-16LE buffer. Static helpers encode a string
 * into that buffer or into a macro_fun slot of the adapter info, and decode a buffer back to text.
 * getFile_name_String decodes the shared file_name for the adapter's cur_record_index.
 * unicodeFileNameWithUSBUltimate refreshes file_name whenever it writes that current slot, which
 * keeps the two in step. RefreshUI, on the lazily created singleton, runs the listeners in
 * ListsDelegate.
 */
using System.Collections.Generic;
using System.Text;
using Advance.GamePad;
using Advance.Hid;
using Advance.Tools;

namespace Advance.Data
{
    public class S_AdvanceName
    {
        // Data path
        public static string S_AdvanceNamePath = "./Config";
        /// <summary>
        /// File name with its extension. S_AdvanceDefaultNameNOINI is the same text without the
        /// extension, and decoding falls back to it.
        /// </summary>
        public static string S_AdvanceDefaultName = "Default Profile.ini";
        public static string S_AdvanceDefaultNameNOINI = "Default Profile";
        public static string S_AdvanceFirmwareBetaPath = "./FirmwareBetaVersion";
        public static string Desc = "";
        // Data
        public static int AdvanceName_LengthMax = 32;
        public static int AdvanceName_createStringLengthMax = AdvanceName_LengthMax - 2;  // -2 bit end 0x00, 0x00
        /// <summary>
        /// Shared buffer for the current name. Each encode helper clears all 32 bytes before
        /// copying, so no bytes of a longer earlier name stay behind.
        /// </summary>
        public static byte[] file_name = new byte[AdvanceName_LengthMax];
        public static byte[] file_name_Empty = new byte[AdvanceName_LengthMax];
        /**
        * Event
        */
        public delegate void S_AdvanceNameDelegate();

        public static List<S_AdvanceNameDelegate> ListsDelegate { get => listsDelegate; set => listsDelegate = value; }
        /****************** static method *****************/
        public static int getFile_name_length(string name)
        {
            byte[] file_nametmp;
            // Encoding.Unicode is UTF-16 little-endian, giving two bytes per basic-plane
            // character: "Pad" gives 6.
            file_nametmp = System.Text.Encoding.Unicode.GetBytes(name);
            return file_nametmp.Length;
        }
        public static string getFile_name_String()
        {
            return getFile_name_StringWithFileName(file_name,USBUltmate.ultimate_adator_info.cur_record_index);
        }

        /// <summary>
        /// A buffer equal to file_name_Empty decodes to a direction label when PID_Current is
        /// PID_USB_Ultimate, and to the default profile name otherwise. Index 1, 2 and 3 give
        /// Right, Down and Left; index 0 or any other index gives Up.
        /// </summary>
        public static string getFile_name_StringWithFileName(byte[] file_nametmp ,byte UltimateIndex) {
            string file_name_tmpStr = S_AdvanceDefaultNameNOINI;
            if (AdvanceConfigure.UINTCompare(file_nametmp, S_AdvanceName.file_name_Empty, AdvanceName_LengthMax))
            {
                if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate) {
                    string name = "Up";
                    if (UltimateIndex == 1)
                    {
                        name = "Right";
                    }
                    if (UltimateIndex == 2)
                    {
                        name = "Down";
                    }
                    if (UltimateIndex == 3)
                    {
                        name = "Left";
                    }
                    return name; 
                }
                return file_name_tmpStr;
            }
            else
            {
                // The length is cut at the first pair of consecutive zero bytes; if no such pair
                // exists, all 32 bytes are decoded. Example: for 41 00 42 00 00 00, a zero is
                // flagged at 1, cleared at 2, flagged at 3, and the pair ends at 4, giving "AB".
                int length_tmp = file_nametmp.Length;
                bool isCheckend = false;
                for (int i = 0; i < file_nametmp.Length; i++)
                {
                    uint temp = (uint)file_nametmp[i];
                    if (isCheckend == true && temp == 0x00)
                    {
                        length_tmp = i;
                        break;
                    }
                    if (temp == 0x00)
                    {
                        isCheckend = true;
                    }
                    else
                    {
                        isCheckend = false;
                    }
                }

                // Decoding needs whole two-byte units. Bytes 00 01 00 00 stop at index 3, which
                // drops to 2 and yields one character.
                if (length_tmp % 2 != 0)
                {
                    length_tmp--;
                }

                byte[] temporary = new byte[length_tmp];
                for (int i = 0; i < length_tmp; i++)
                {
                    temporary[i] = file_nametmp[i];
                }

                file_name_tmpStr = System.Text.Encoding.Unicode.GetString(temporary);
            }

            return file_name_tmpStr;
        }

        /// <summary>
        /// Names longer than 32 bytes are cut. A 20-character name (40 bytes) keeps its first 16
        /// characters and fills the whole buffer, which the decoder then reads in full.
        /// </summary>
        public static void unicodeFileName(string filename)
        {
            byte[] bytes = System.Text.Encoding.Unicode.GetBytes(filename);
            int bytes_lenth = bytes.Length;
            if (bytes_lenth > AdvanceName_LengthMax)
                bytes_lenth = AdvanceName_LengthMax;
            for (int i = 0; i < AdvanceName_LengthMax; i++)
                file_name[i] = 0;
            for (int i = 0; i < bytes_lenth; i++)
            {
                file_name[i] = bytes[i];
            }
        }

        /// <summary>
        /// Uses the same encoding, but writes into macro_fun[index]; that slot must exist. When
        /// index is the current record, file_name is replaced with Tools.DeepCopyByXml of the slot,
        /// so getFile_name_String shows the new name.
        /// </summary>
        public static void unicodeFileNameWithUSBUltimate(string filename , byte index) {
            byte[] bytes = System.Text.Encoding.Unicode.GetBytes(filename);
            int bytes_lenth = bytes.Length;
            if (bytes_lenth > AdvanceName_LengthMax)
                bytes_lenth = AdvanceName_LengthMax;
            for (int i = 0; i < AdvanceName_LengthMax; i++)
                USBUltmate.ultimate_adator_info.macro_fun[index].file_name[i] = 0;
            for (int i = 0; i < bytes_lenth; i++)
            {
                USBUltmate.ultimate_adator_info.macro_fun[index].file_name[i] = bytes[i];
            }
            if (index == USBUltmate.ultimate_adator_info.cur_record_index)
            {
                file_name = Tools.Tools.DeepCopyByXml(USBUltmate.ultimate_adator_info.macro_fun[index].file_name);
            }
        }

        private static S_AdvanceName instance = null;
        private static readonly object padlock = new object();
        private static List<S_AdvanceNameDelegate> listsDelegate = new List<S_AdvanceNameDelegate>();
        //******************static instance*********************
        private S_AdvanceName()
        {

        }

        public static S_AdvanceName Instance
        {
            get
            {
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

        public void RefreshUI()
        {
            // Count is read on every pass, so a listener added during the refresh is also called
            // in this same pass.
            for (int i = 0; i < listsDelegate.Count; i++ )
            {
                listsDelegate[i]();
            }
        }
    }
}
