using System;
using System.Windows.Forms;

namespace iPrayer
{
    static class Program
    {
        /// <summary>
        /// Loads the settings from the app config, then shows the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            new AppSettings();
            Application.Run(new MainForm());
        }
    }
}
