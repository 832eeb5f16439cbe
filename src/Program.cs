using System;
using System.Windows.Forms;

namespace DocExp
{
    static class Program
    {
        /// <summary>
        /// Opens the main window on the folder given, or on the current directory.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new frmMain(args.Length > 0 ? args[0] : Environment.CurrentDirectory));
        }
    }
}
