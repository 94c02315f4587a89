using System;
using System.Windows.Forms;

namespace USB_2000_Utility
{
    static class Program
    {
        /// <summary>
        /// Opens the module given on the command line: device ID, then board ID.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormUSBDevice(ushort.Parse(args[0]), byte.Parse(args[1])));
        }
    }
}
