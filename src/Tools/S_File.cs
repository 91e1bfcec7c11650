using Advance.Hid;
using System.Collections.Generic;
using System.IO;

namespace Advance.Tools
{
    /// <summary>
    /// Profile files: one folder per controller type under ./Config, beside the program when it
    /// runs from its own folder. The path keeps "." only as its leading relative marker, as
    /// ProFileDetailsView expects when it builds the full path. The folder is made when first
    /// asked for, as its callers write, copy and delete in it.
    /// </summary>
    public static class S_File
    {
        public static string getGamePadTypePath()
        {
            string path = "./Config/" + getGamePadType();
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Folder name of the connected controller; models that share a record share a folder.
        /// </summary>
        static string getGamePadType()
        {
            ushort pid = VIDPID.PID_Current;
            if (pid == VIDPID.PID_SN30Plus) return "SN30Plus";
            if (pid == VIDPID.PID_Xcloud || pid == VIDPID.PID_Xcloud2) return "Xcloud";
            if (pid == VIDPID.PID_USB_Ultimate || pid == VIDPID.PID_USB_Ultimate2) return "USB_Ultimate";
            if (pid == VIDPID.PID_ArcadeStick) return "ArcadeStick";
            if (pid == VIDPID.PID_Pro2 || pid == VIDPID.PID_Pro2_CY) return "Pro2";
            if (pid == VIDPID.PID_Pro2_Wired) return "Pro2_Wired";
            if (pid == VIDPID.PID_Ultimate_PC) return "Ultimate_PC";
            if (pid == VIDPID.PID_Ultimate2_4 || pid == VIDPID.PID_Ultimate2_4RR) return "Ultimate2_4";
            if (pid == VIDPID.PID_UltimateBT || pid == VIDPID.PID_UltimateBTRR) return "UltimateBT";
            return pid.ToString("X4");
        }

        public static bool S_File_FileNameExists(string name)
        {
            return File.Exists(name);
        }

        /// <summary>
        /// Names of the profiles in path, without ".ini", in name order. A folder that does not
        /// exist yet holds no profile.
        /// </summary>
        public static List<string> S_File_LoadFile(string path)
        {
            List<string> names = new List<string>();
            if (!Directory.Exists(path))
            {
                return names;
            }
            string[] files = Directory.GetFiles(path, "*.ini");
            System.Array.Sort(files);
            for (int i = 0; i < files.Length; i++)
            {
                names.Add(Path.GetFileNameWithoutExtension(files[i]));
            }
            return names;
        }

        public static void S_FileDeleteFileName(string name)
        {
            File.Delete(name);
        }
    }
}
