/*
 * Detects whether any of five hard-coded VID/PID pairs is present as a HID device, and passes the
 * boot version query on to SHid.
 */
namespace Advance.Hid
{
    public static class S_Boot
    {
        public static bool isUpdateing = false;
        
        private static int[,] bootVidPID = new int[,] { {11720,22352}, { 1155, 22352 }, { 1155, 20481 }, { 1155, 22368 } ,{11720,12808 } };
        public static bool findBootUpdate()
        {
            // The bound of 5 matches the number of rows in bootVidPID, so adding a pair means
            // changing both.
            for (int i = 0; i < 5; i++)
            {
                if(SHid.findHid((ushort)bootVidPID[i,0],(ushort)bootVidPID[i,1])==true)
                {
                    return true;
                }
            }
            return false;
        }
        public static float getBootVersion()
        {
            return SHid.getBootVersion();
        }
    }
}
