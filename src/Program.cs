using System;
using System.Windows.Forms;
using Advance.Strings;

namespace Advance
{
    /// <summary>
    /// The start: sets the interface language, then runs the main window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            S_Strings.start();
            Application.Run(new HomeController());
        }
    }
}
