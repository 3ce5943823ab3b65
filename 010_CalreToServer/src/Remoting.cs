/*
 * Serves remoting clients: it reports status, version, history, features and start time, starts
 * the import, barcode and AutoIndex workers by hand, and reads, replaces, backs up and restores
 * the configuration. Every call works on one shared object, the static parent Service, so parent
 * must be assigned before the first client call. GetAktStatus and GetNextGuid lock on parent while
 * they read and change its state. SetConfig and RunRecovery set parent.force_reset_queue after
 * changing the configuration. Each Start method without arguments picks the active, manually
 * startable profiles from Config and hands them to its list overload, which logs the count and
 * calls the worker's RunOnce.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalreTo.Remoting;

namespace CalreTo.Server
{
    /// <summary>
    /// Server object of the remoting interface (singleton "Remoting", see Service.OnStart).
    /// </summary>
    internal class Remoting : MarshalByRefObject, IRemoting
    {
        /// <summary>
        /// Static, so all remoting calls share it; every method that dereferences it fails if it is
        /// still null.
        /// </summary>
        internal static Service parent;

        // the singleton must not expire after 5 minutes of idle time
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public bool? Helo()
        {
            Console.WriteLine("[" + DateTime.Now + "][REMOTING]: Client hat sich verbunden.");
            return true;
        }

        public bool? Bye()
        {
            Console.WriteLine("[" + DateTime.Now + "][REMOTING]: Client hat sich abgemeldet.");
            return true;
        }

        public CalreTo.Remoting.Version GetServerVersion()
        {
            return Service.server_version;
        }

        public bool? GetAktStatus(out short status_no, out string status_profil, out string status_text, out short status_percent, out StatusException? status_exception)
        {
            // These four values are read outside the lock, so they can come from a different
            // update than the exception read below.
            status_no = parent.status_no;
            status_profil = parent.status_profil;
            status_text = parent.status_text;
            // Clamps the percent to 0..100 before it reaches the client, e.g. 130 becomes 100 and
            // -5 becomes 0.
            status_percent = Math.Max((short)0, Math.Min((short)100, parent.status_percent));

            // an error message is delivered only once
            lock(parent)
            {
                // Reading and clearing under the same lock lets only one caller receive a given
                // exception.
                status_exception = parent.status_exception;
                parent.status_exception = null;
            }
            return true;
        }

        public bool? StartImport()
        {
            // Only profiles that are both aktiv and manuell_startbar are passed; if none qualify,
            // an empty list is still forwarded and logged as 0 profiles.
            return StartImport(Config.me.import_profile.Where(p => p.aktiv && p.manuell_startbar).ToList());
        }

        public bool? StartImport(List<ImportProfil> profile)
        {
            Console.WriteLine("[" + DateTime.Now + "][REMOTING]: Import-Profile werden manuell gestartet ({0} Profile).", profile.Count);
            // Always returns true, whatever RunOnce does with the list.
            ImportWorker.RunOnce(profile);
            return true;
        }

        public bool? StartBarcodeerkennung()
        {
            return StartBarcodeerkennung(Config.me.barcode_profile.Where(p => p.aktiv && p.manuell_startbar).ToList());
        }

        public bool? StartBarcodeerkennung(List<BarcodeProfil> profile)
        {
            Console.WriteLine("[" + DateTime.Now + "][REMOTING]: Barcode-Profile werden manuell gestartet ({0} Profile).", profile.Count);
            BarcodeWorker.RunOnce(profile);
            return true;
        }

        public bool? StartAutoIndex()
        {
            return StartAutoIndex(Config.me.autoindex_profile.Where(p => p.aktiv && p.manuell_startbar).ToList());
        }

        public bool? StartAutoIndex(List<AutoIndexProfil> profile)
        {
            Console.WriteLine("[" + DateTime.Now + "][REMOTING]: AutoIndex-Profile werden manuell gestartet ({0} Profile).", profile.Count);
            AutoIndexWorker.RunOnce(profile);
            return true;
        }

        public CalreTo.Remoting.Config GetConfig()
        {
            return CalreTo.Remoting.Config.me;
        }

        public bool? SetConfig(CalreTo.Remoting.Config config)
        {
            Console.Write("[" + DateTime.Now + "][REMOTING]: Konfiguration wird übernommen... ");
            // The new config replaces the old one before saving, so after a failed save it stays
            // in memory, the queue reset is still flagged and the call returns false.
            CalreTo.Remoting.Config.me = config;
            bool saved = config.Save() == CalreTo.Remoting.Config.Save_Status.ok;
            parent.force_reset_queue = true;
            Console.WriteLine(saved ? "OK!" : "Error!");
            return saved;
        }

        public int GetNextGuid()
        {
            lock(parent)
            {
                // Post-increment hands out the current value and keeps the next one, e.g.
                // next_guid 41 gives the caller 41 and leaves 42 to be saved; the lock stops two
                // callers from getting the same number, and the Save result is ignored.
                int guid = Config.next_guid++;
                CalreTo.Remoting.Config.me.Save();
                return guid;
            }
        }

        public LicenseInfos GetLicenseInfos()
        {
            return CalreTo.Remoting.Config.me.GetLicenseInfos();
        }

        public bool CreateBackup(string output_file)
        {
            Console.WriteLine("[" + DateTime.Now + "][REMOTING]: Sicherung wird erstellt: " + output_file);
            return CalreTo.Remoting.Config.me.Save(output_file) == CalreTo.Remoting.Config.Save_Status.ok;
        }

        public bool RunRecovery(string input_file)
        {
            Console.WriteLine("[" + DateTime.Now + "][REMOTING]: Sicherung wird wiederhergestellt: " + input_file);
            // Load with another path immediately saves the configuration read as Config.xml
            bool restored = CalreTo.Remoting.Config.me.Load(input_file) == CalreTo.Remoting.Config.Load_Status.ok;
            // Set even when the restore fails.
            parent.force_reset_queue = true;
            return restored;
        }

        public History GetHistory()
        {
            return ConsoleRedirector.History;
        }

        public bool SetHistory_MaxLines(int max_lines)
        {
            ConsoleRedirector.History_Max_Lines = max_lines;
            // Reports whether the history is enabled, not whether the new limit took effect.
            return ConsoleRedirector.History.enabled;
        }

        public Feature_Reply GetFeatures()
        {
            var config = CalreTo.Remoting.Config.me;
            // A missing socket handler counts as not available rather than throwing.
            bool socket_available = parent.sockethandler != null && parent.sockethandler.Available;
            // Entries go in a fixed order (socket, fail2ban, OCR, ImageMagick, LibreOffice,
            // email), each as configured/enabled plus available; fail2ban reuses the socket
            // availability.
            return new Feature_Reply(
                new Feature_Reply_Entry(config.servicesocket.socket_enabled, socket_available),
                new Feature_Reply_Entry(config.servicesocket.fail2ban_enabled, socket_available),
                new Feature_Reply_Entry(TesseractOCR.Enabled, TesseractOCR.Available),
                new Feature_Reply_Entry(config.external_tools.imagemagick.enabled, Usable(() => typeof(ImageMagick.MagickImage).Assembly)),
                new Feature_Reply_Entry(LibreOffice.Enabled, LibreOffice.Available),
                new Feature_Reply_Entry(config.external_tools.email.enabled, Usable(() => typeof(GemBox.Email.MailMessage).Assembly)));
        }

        // checks whether the library is present and can be loaded
        private static bool Usable(Func<object> probe)
        {
            try
            {
                // Evaluating typeof(...).Assembly forces the library to load, so a missing or
                // broken assembly throws here and is reported as false.
                return probe() != null;
            }
            catch(Exception)
            {
                return false;
            }
        }

        public DateTime GetServerStartTime()
        {
            return Service.server_start_time;
        }
    }
}
