using System;
using System.Diagnostics;
using System.IO;
using CalreTo.Remoting;
using CalreTo.Shared;

namespace CalreTo.Server
{
    /// <summary>
    /// Converts office documents to PDF through LibreOffice (soffice) with the settings from "External-Tools/LibreOffice".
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
                        // no version resource (e.g. a start script): output of "--version"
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
        /// Converts "file" into a PDF file in the folder "output_path" and returns its path.
        /// </summary>
        internal static string ConvertToPdf(string file, string output_path)
        {
            Shared_Tools.Assert(Enabled, "LibreOffice ist nicht verfügbar oder deaktiviert.");

            // a user profile of its own, so the service can convert without a user being logged on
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
