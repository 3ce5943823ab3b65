/*
 * Starts the client as a Windows Forms application and runs the main form's message loop until
 * that form closes.
 */
using System;
using System.Windows.Forms;

namespace CalreTo.Client
{
    internal static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
