/*
 * Runs helper executables from this assembly's folder during installer commit and before
 * uninstall, waiting for each to exit and swallowing any error. After commit it runs the server
 * with install, then the bitness tool with init. Before uninstall it asks whether to remove the
 * service completely: yes runs uninstall, no runs stop.
 */
using CalreTo.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;


namespace CalreTo.Shared
{
    [RunInstaller(true)]
    public class InstallerClass : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Stays empty if the constructor cannot resolve the folder, so the executables are then
        /// looked up relative to the working directory.
        /// </summary>
        readonly string akt_path = "";

        public InstallerClass()
        {
            try
            {
                akt_path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location).TrimEnd('\\');
            }
            catch (Exception) { }
        }

        protected override void OnCommitted(System.Collections.IDictionary savedState)
        {
            base.OnCommitted(savedState);

            try
            {
                Process.Start(Path.Combine(akt_path, "CalreTo.Server.exe"), "install").WaitForExit();

                // Starts only after the server exits, and is skipped if the server fails to start.
                Process.Start(Path.Combine(akt_path, "CalreTo.Tools.ChangeBitness.exe"), "init").WaitForExit();
            }
            catch (Exception) { }
        }

        protected override void OnBeforeUninstall(System.Collections.IDictionary savedState)
        {
            base.OnBeforeUninstall(savedState);

            try
            {
                // A hidden topmost form owns the message box so the question appears in front.
                Form frm = new Form { TopMost = true, Visible = false };
                frm.FormToFront();

                if (MessageBox.Show(frm, "Soll der CalreTo-Dienst vollständig entfernt werden?", "Frage?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Process.Start(Path.Combine(akt_path, "CalreTo.Server.exe"), "uninstall").WaitForExit();
                }
                else
                {
                    Process.Start(Path.Combine(akt_path, "CalreTo.Server.exe"), "stop").WaitForExit();
                }
            }
            catch (Exception) { }
        }
    }
}
