using System;
using System.Windows.Forms;

namespace IBridge
{
    static class CMain
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any window is created, or the controls draw without visual styles.
            Application.EnableVisualStyles();
            // Throws if called after the first window exists, so it stays before Run.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new CMainWnd());
        }
    }
}
