/*
 * Starts the Windows Forms application with visual styles enabled and runs the main backup form,
 * passing it the command-line arguments, until that form closes.
 */
using System;
using System.Windows.Forms;

namespace BackupLauncher
{
    static class Program
    {
        /// <summary>
        /// Uygulamanın ana girdi noktası.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SysBackUpp.Form1(args));
        }
    }
}
