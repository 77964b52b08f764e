/*
 * Entry point that runs the Geo form on a single-threaded apartment thread, with kernel32 imports
 * for opening and releasing a console window.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace Geo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Geo());
        }
    

        public static class ShowConsole
        {
            [DllImport("kernel32.dll")]
            public static extern bool AllocConsole();

            [DllImport("kernel32.dll")]
            public static extern bool FreeConsole();
        }
    }
}
