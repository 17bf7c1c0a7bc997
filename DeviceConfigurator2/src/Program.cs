using System;
using System.Windows.Forms;

namespace DeviceConfigurator2
{
    /// <summary>
    /// Main program that just adds a MainForm window
    /// </summary>
    
    internal sealed class Program
    {
        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded apartment for dialogs.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault( false );
            Application.Run( new MainForm() ); // Add the MainForm
        }
    }
}
