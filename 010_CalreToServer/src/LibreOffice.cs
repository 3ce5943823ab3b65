using System;
using System.Diagnostics;
using System.IO;
using CalreTo.Remoting;
using CalreTo.Shared;

namespace CalreTo.Server
{
    /// <summary>
    /// Umwandlung von Office-Dokumenten in PDF über LibreOffice (soffice) mit den Einstellungen aus "External-Tools/LibreOffice".
    /// </summary>
    internal static class LibreOffice
    {
        private static External_Tools_LibreOffice Settings => CalreTo.Remoting.Config.me.external_tools.libreoffice;

        private static string version;

        internal static bool Available => File.Exists(Settings.path);

        internal static bool Enabled => Settings.enabled && Available;

        internal static string Version
        {
            get
            {
                if (version == null && Available)
                {
                    version = FileVersionInfo.GetVersionInfo(Settings.path).ProductVersion;
                    if (string.IsNullOrEmpty(version))
                    {
                        // ohne Versionsressource (z.B. ein Startskript): Ausgabe von "--version"
                        using (Process process = Process.Start(new ProcessStartInfo(Settings.path, "--version") { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true }))
                        {
                            version = process.StandardOutput.ReadLine()?.Trim();
                            process.WaitForExit(Settings.timeout);
                        }
                    }
                }
                return version;
            }
        }

        /// <summary>
        /// Wandelt "file" in eine PDF-Datei im Ordner "output_path" um und liefert deren Pfad.
        /// </summary>
        internal static string ConvertToPdf(string file, string output_path)
        {
            Shared_Tools.Assert(Enabled, "LibreOffice ist nicht verfügbar oder deaktiviert.");

            // eigenes Benutzerprofil, damit der Dienst ohne Anmeldung eines Benutzers konvertieren kann
            string profile = new Uri(Path.Combine(Path.GetTempPath(), "CalreTo_LibreOffice")).AbsoluteUri;
            string arguments = $"-env:UserInstallation={profile} --headless --norestore --convert-to pdf --outdir \"{output_path}\" \"{file}\"";

            var returncode = Tools.StartProcess(null, null, null, Settings.path, arguments, Math.Max(1, Settings.timeout / 1000), out Exception exception);
            Shared_Tools.Assert(returncode == Tools.StartProcess_ReturnCode.OK, "LibreOffice: " + Tools.ReturnCodeToString(returncode) + (exception != null ? " -> " + exception.Message : ""));

            string pdf = Path.Combine(output_path, Path.GetFileNameWithoutExtension(file) + ".pdf");
            Shared_Tools.Assert(File.Exists(pdf), "LibreOffice hat keine PDF-Datei erzeugt.");
            return pdf;
        }
    }
}
