/*
 * Starts the application with visual styles and runs Form1 as the main window.
 */
using System;
using System.Windows.Forms;

namespace WebBro
{
    static class Program
    {
        /// <summary>
        /// WinForms, and the COM-based WebBrowser control, require a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
