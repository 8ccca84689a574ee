/*
 * Turns on visual styles and GDI-based text rendering for controls, then runs the message loop on
 * a new Help form until it closes.
 */
using System;
using System.Windows.Forms;
using UserInterface;
using Help = UserInterface.Help;

namespace Startup
{
    internal static class AppLauncher
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Help(false));
        }
    }
}
