// Stand-in for Windows Explorer (explorer.exe), which this machine lacks; not the real Explorer.
// The profile list starts it by its bare name to show a profile in its folder
// (`explorer.exe /select,"<path>"`) or to open the Config folder (`explorer.exe <folder>`). It opens
// no window: it says which file or folder it was asked to show and whether it is there.
using System;
using System.IO;

class Explorer
{
    static int Main(string[] args)
    {
        string path = string.Join(" ", args);
        if (path.StartsWith("/select,", StringComparison.OrdinalIgnoreCase))
        {
            path = path.Substring("/select,".Length);
        }
        path = path.Trim().Trim('"');
        // The program's paths use Windows separators.
        string local = path.Replace('\\', Path.DirectorySeparatorChar);
        if (File.Exists(local))
        {
            Console.WriteLine("explorer: asked to show the file {0}; it exists", path);
        }
        else if (Directory.Exists(local))
        {
            Console.WriteLine("explorer: asked to show the folder {0}; it exists", path);
        }
        else
        {
            Console.WriteLine("explorer: asked to show {0}; it does not exist", path);
        }
        return 0;
    }
}
