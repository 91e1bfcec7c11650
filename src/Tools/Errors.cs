using System.Windows.Forms;

namespace Advance.Tools
{
    /// <summary>
    /// Tells the user why a profile operation failed.
    /// </summary>
    public static class Errors
    {
        public static void Error(string message)
        {
            MessageBox.Show(message);
        }
    }
}
