// Stand-in for the maker's updater data\Autoupdate.exe (README, "Stand-ins"); not the real
// updater. HomeController.checkToolUpdate starts it in the data folder when the update server lists
// a newer program. It reads the installed version the program wrote to versions.txt, asks the
// update server (its first argument, else the program's release server; http_proxy is honoured)
// with the same POST, and says which version the server offers. It downloads and installs nothing.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

class Autoupdate
{
    static int Main(string[] args)
    {
        string server = args.Length > 0 ? args[0] : "http://dl.updates.example:8080";
        int installed = 130;
        if (File.Exists("versions.txt"))
        {
            installed = BitConverter.ToInt32(File.ReadAllBytes("versions.txt"), 0);
        }
        string body;
        try
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                body = client.UploadString(server + "/firmware/loadNewToolUpdateVersion", "type=2&version=" + installed);
            }
        }
        catch (WebException e)
        {
            Console.WriteLine("Autoupdate: the update server can't be reached ({0})", e.Message);
            return 1;
        }
        // The list comes newest first, so the first version and file name belong together.
        Match match = Regex.Match(body, "\"version\":\\s*([0-9.]+)");
        Match file = Regex.Match(body, "\"fileName\":\\s*\"([^\"]*)\"");
        if (!match.Success)
        {
            Console.WriteLine("Autoupdate: version {0:0.00} is the newest", installed / 100.0);
            return 0;
        }
        Console.WriteLine("Autoupdate: version {0:0.00} is installed, the server offers version {1:0.00} ({2})",
            installed / 100.0, double.Parse(match.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture) / 100.0, file.Groups[1].Value);
        return 0;
    }
}
