/*
 * Runs the server as a Windows service, or directly in debug mode through Debug_Start and
 * Debug_Stop. OnStart sets up console redirection, prints a version banner and loads the
 * configuration. It then publishes the Remoting type as a singleton over a loopback TCP remoting
 * channel, reports the external OCR and office tools, and starts the SocketHandler and finally the
 * worker thread. The worker wakes every second and, once per offset-shifted minute, queues due
 * profiles of three kinds and runs them unless the static lock_obj is held. Close stops the socket
 * handler, then the worker, then the redirector.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using CalreTo.Remoting;
using CalreTo.Shared;

namespace CalreTo.Server
{
    internal class Service : ServiceBase
    {
        /// <summary>
        /// Probed by the worker: while another thread holds this lock, queued profiles are kept and
        /// not run.
        /// </summary>
        internal static readonly object lock_obj = new object();
        /// <summary>
        /// Set once, when the Service type is first initialised, not when OnStart runs.
        /// </summary>
        internal static readonly DateTime server_start_time = DateTime.Now;
        internal static readonly CalreTo.Remoting.Version server_version = Shared_Tools.GetVersion("CalreTo.Server");

        /// <summary>
        /// SERVICE_ACCEPT_PRESHUTDOWN is OR-ed into ServiceBase's accepted commands in the
        /// constructor. The matching control code 0xf then arrives through OnCustomCommand.
        /// </summary>
        private const int SERVICE_ACCEPT_PRESHUTDOWN = 0x100;
        private const int SERVICE_CONTROL_PRESHUTDOWN = 0xf;

        private Thread worker;
        /// <summary>
        /// Set only by Close. The worker loop ends once it is true and ThreadMonitor reports no
        /// threads, and Debug_Stop checks it so Close does not run a second time.
        /// </summary>
        private bool force_exit;

        /// <summary>
        /// When true, the worker clears the pending queue on its next minute tick and resets the
        /// flag. It is internal, so other code in the assembly can set it.
        /// </summary>
        internal bool force_reset_queue;

        internal Remoting remoting;
        internal SocketHandler sockethandler;

        private System.ComponentModel.IContainer components;

        internal short status_no;
        internal short status_percent;
        /// <summary>
        /// Setting a non-null value that has exception text also writes an error entry with id 1009
        /// to the event log, using the value's own timestamp. Null, or an exception without text,
        /// is stored without logging.
        /// </summary>
        internal StatusException? status_exception
        {
            get { return _status_exception; }
            set
            {
                if(value != null)
                {
                    var status_exception = (StatusException)value;
                    if(status_exception.exception_text != null)
                        Tools.WriteToEventLog(status_exception.exception_text, EventLogEntryType.Error, 1009, server_version, status_exception.timestamp);
                }
                _status_exception = value;
            }
        }
        private StatusException? _status_exception;
        internal string status_profil = "";
        internal string status_text = "inaktiv";

        /// <summary>
        /// Sets the static key and IV on Shared_Tools before any other startup step.
        /// Remoting.parent gives the remoting singleton a path back to this instance.
        /// </summary>
        public Service()
        {
            InitializeComponent();

            Shared_Tools.private_des_key = new byte[] {0x3A, 0x91, 0x5C, 0x0E, 0xB7, 0x62, 0xD4, 0x19};
            Shared_Tools.private_des_iv = new byte[] {0x6F, 0x08, 0xE3, 0x45, 0x9B, 0x2C, 0x71, 0xA6};

            Remoting.parent = this;

            // wir möchten den PreShutDown Event empfangen,
            // also die Flag setzen:
            // (under Mono the field does not exist)
            FieldInfo serviceflags = typeof(ServiceBase).GetField("acceptedCommands", BindingFlags.NonPublic | BindingFlags.Instance);
            // ServiceBase keeps its accepted-command mask in a private field, and OR-ing in
            // SERVICE_ACCEPT_PRESHUTDOWN makes the service manager send the preshutdown control.
            // When the field is absent, GetField returns null and the service runs without that
            // flag.
            if(serviceflags != null)
                serviceflags.SetValue(this, (int)serviceflags.GetValue(this) | SERVICE_ACCEPT_PRESHUTDOWN);
        }

        // ###################################################

        internal void Debug_Start(string[] args)
        {
            OnStart(args);
        }

        internal void Debug_Stop()
        {
            // Only stops when the worker was started and Close has not yet run. After a start that
            // failed before the worker thread existed, pressing Enter does nothing here.
            if(worker != null && !force_exit)
            {
                OnStop();
            }
        }

        // ###################################################
        protected override void OnStart(string[] args)
        {
            base.OnStart(args);

            // "log" anywhere in the arguments turns on the Debug.log copy of the console output.
            bool enable_console_file = false;
            for(int i = 0; i < args.Length; i++)
            {
                switch(args[i].ToLower())
                {
                    case "log":
                        enable_console_file = true;
                        break;
                }
            }

            // The hint and the blank line after it are written before ConsoleRedirector.Start, so
            // they reach only the real console and never the history or the log file.
            ConsoleRedirector.ForegroundColor = ConsoleColor.Yellow;
            Console.WriteLine("Hinweis: zum Beenden <ENTER> drücken !!!");

            ConsoleRedirector.ForegroundColor = ConsoleColor.White;
            Console.WriteLine();

            // From here on, all console output is copied into the history ring of
            // Const.History_Max_Lines lines. With "log" it also goes into Debug.log beside the
            // program, which is recreated on each start.
            ConsoleRedirector.Start(true, Const.History_Max_Lines, enable_console_file, Shared_Tools.GetProgPath() + "\\Debug.log");

            #region EventLog-Source prüfen

            try
            {
                // Any failure to check or create the event source is swallowed, so startup
                // continues.
                if(!EventLog.SourceExists("CalreTo.Server.exe", "."))
                    EventLog.CreateEventSource("CalreTo.Server.exe", "Application");
            }
            catch(Exception) { } 
            #endregion

            #region Loging
            /*-------------------------------------------------------*\
            | Logen
            \*-------------------------------------------------------*/
            string line = "";
            line += server_version.name;
            line += " (";
            line +=     "Version " + server_version.ToString("{M}.{m}.{b}");

            string releasestatus = server_version.ToString("{S}");
            // Marks where the release-status text begins so it can be printed in red. With a
            // 20-character prefix and a status of length 2, characters 0–19 are white, 20–21 red
            // and the rest white again; this relies on {S} rendering the same in both format
            // calls.
            int releasestatus_escape_start = line.Length;
            line += server_version.ToString("{S}) - {B}Bit");

            // The encoding is added to the banner only when the OS encoding differs from the ANSI
            // one.
            if(Const.Encoding_OS.Equals(Const.Encoding_ANSI) == false)
                line += server_version.ToString(" / {e}");

            ConsoleRedirector.ForegroundColor = ConsoleColor.White;
            // The dash rules above and below the banner are exactly as long as the banner line.
            for(int i = 0; i < line.Length; i++) Console.Write("-");
            Console.WriteLine();

            Console.Write(line.Substring(0, releasestatus_escape_start));
            ConsoleRedirector.ForegroundColor = ConsoleColor.Red;
            Console.Write(line.Substring(releasestatus_escape_start, releasestatus.Length));
            ConsoleRedirector.ForegroundColor = ConsoleColor.White;
            Console.WriteLine(line.Substring(releasestatus_escape_start + releasestatus.Length));

            for(int i = 0; i < line.Length; i++) Console.Write("-");

            Console.WriteLine();
            Console.WriteLine();
            #endregion

            Tools.CheckFilesAndDependencies(server_version);

            Console.WriteLine();

            // Konfigurationsdatendatei laden
            CalreTo.Remoting.Config.Load_Status load_result = Config.Init();
            // Any load result other than ok or new_config ends the whole process with exit code
            // -1, before remoting or any worker starts.
            if(load_result != CalreTo.Remoting.Config.Load_Status.ok &&
               load_result != CalreTo.Remoting.Config.Load_Status.new_config)
            {
                Console.WriteLine("-> Der Dienst wird fehlerbedingt beendet.");
                Environment.Exit(-1);
            }

            #region Remoting-Service starten
            /*-------------------------------------------------------*\
            | Remoting registrieren                                   |
            \*-------------------------------------------------------*/
            try
            {
                var props = new Hashtable();
                // The port is fixed, and the same number appears in the failure messages below.
                props["port"] = 60284;
                // authorizedGroup limits callers to members of the INTERACTIVE group. bindTo keeps
                // the channel on the loopback address: IPv4 under Mono and IPv6 otherwise.
                props["authorizedGroup"] = "INTERACTIVE";
                props["bindTo"] = Type.GetType("Mono.Runtime") != null ? "127.0.0.1" : "[::1]"; // Mono: no IPv6 literals in tcp:// URLs

                var provider = new BinaryServerFormatterSinkProvider();

                // The second argument requests a secured channel except under Mono. Singleton mode
                // means one Remoting object serves every client call.
                ChannelServices.RegisterChannel(new TcpServerChannel(props, provider), Type.GetType("Mono.Runtime") == null); // Mono: TCP channel cannot be secured
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(Remoting), "Remoting", WellKnownObjectMode.Singleton);
            }
            catch(Exception)
            {
                // If the channel cannot be registered, the service stops and returns, so neither
                // the SocketHandler nor the worker thread is ever started.
                Console.WriteLine("[" + DateTime.Now + "]: TCP-Channel konnte nicht registriert werden.\r\n-> Möglicherweise nutzt eine andere Anwendung den Port: 60284 TCP.");
                Tools.WriteToEventLog("TCP-Channel konnte nicht registriert werden. (Port: 60284 TCP)", EventLogEntryType.Error, 1009, server_version);
                Stop();
                return;
            }
            #endregion

            #region Tesseract-OCR initialisieren
            Console.Write("[" + DateTime.Now + "]: Prüfe Verfügbarkeit von Tesseract-OCR... ");
            // Tool availability is only reported here; the settings shown in the log line are read
            // from Config.me.
            if(TesseractOCR.Available)
            {
                var tesseract_tools = CalreTo.Remoting.Config.me.external_tools.tesseract_ocr;
                Console.WriteLine("OK!");
                Console.WriteLine("-> [Tesseract-OCR]: Enabled: {0} / Version: {1} / Lang: {2} / PSM: {3} / OEM: {4} / Timeout: {5}ms / Max_Threads: {6}",
                    TesseractOCR.Enabled, TesseractOCR.Version, tesseract_tools.lang, tesseract_tools.psm, tesseract_tools.oem, tesseract_tools.timeout, tesseract_tools.max_threads);
            }
            else
            {
                Console.WriteLine("Warnung!");
                Console.WriteLine(" -> Tesseract-OCR wurde NICHT gefunden. Die OCR-Unterstützung wird deaktiviert.");
            }
            #endregion

            #region LibreOffice initialisieren
            Console.Write("[" + DateTime.Now + "]: Prüfe Verfügbarkeit von LibreOffice... ");
            if(LibreOffice.Available)
            {
                var libreoffice_tools = CalreTo.Remoting.Config.me.external_tools.libreoffice;
                Console.WriteLine("OK!");
                Console.WriteLine("-> [LibreOffice]: Enabled: {0} / Version: {1} / Timeout: {2}ms",
                    LibreOffice.Enabled, LibreOffice.Version, libreoffice_tools.timeout);
            }
            else
            {
                Console.WriteLine("Warnung!");
                Console.WriteLine(" -> LibreOffice wurde NICHT gefunden. Die Unterstützung von Office-Dokumenten wird deaktiviert.");
            }
            #endregion


            // Started before the worker thread, and stopped before it in Close.
            sockethandler = new SocketHandler();
            sockethandler.Run();

            #region WorkerThread starten
            try
            {
                worker = new Thread(WorkerThread);
                // The success entry is written only when creating and starting the thread did not
                // throw.
                worker.Start();

                Tools.WriteToEventLog("CalreTo-Service wurde erfolgreich gestartet.", EventLogEntryType.Information, 1000, server_version);
            }
            catch(Exception)
            {
                Console.WriteLine("[" + DateTime.Now + "]: Der WorkerThread konnte nicht gestartet werden.");
                Tools.WriteToEventLog("Der WorkerThread konnte nicht gestartet werden.", EventLogEntryType.Error, 1009, server_version);
                Stop();
            }
            #endregion
        }
 
        protected override void OnStop()
        {
            Close();
            base.OnStop();
        }

        /// <summary>
        /// The preshutdown code arrives only because the constructor set the accept flag. Close
        /// then runs early, and a later OnStop may run Close again.
        /// </summary>
        protected override void OnCustomCommand(int command)
        {
            if(command == SERVICE_CONTROL_PRESHUTDOWN)
            {
                Close();
            }
            base.OnCustomCommand(command);
        }

        /// <summary>
        /// The order matters. The socket handler stops first; then the worker is told to exit and
        /// is polled every 100 ms until it ends, which includes waiting for ThreadMonitor to report
        /// no threads. The redirector stops last, so the closing messages still reach the history
        /// and log file. Any exception is swallowed.
        /// </summary>
        private void Close()
        {
            try
            {
                Console.WriteLine("[" + DateTime.Now + "]: CalreTo-Service wird beendet.");

                // SocketHandler beenden
                if(sockethandler != null)
                    sockethandler.Stop();

                // auf Worker warten
                if(worker != null)
                {
                    force_exit = true;
                    while(worker.IsAlive)
                    {
                        Thread.Sleep(100);
                    }
                }

                Console.WriteLine("[" + DateTime.Now + "]: CalreTo-Service wurde erfolgreich beendet.");
                Tools.WriteToEventLog("CalreTo-Service wurde erfolgreich beendet.", EventLogEntryType.Information, 1001, server_version);

                ConsoleRedirector.Stop();
            }
            catch(Exception) { }
        }

        private void WorkerThread()
        {
            // lastProcessedMinute starts at DateTime.MinValue, whose Minute is 0, and only the
            // Minute component is compared below.
            DateTime dt = DateTime.MinValue;
            DateTime lastProcessedMinute = DateTime.MinValue;
            var ausfuehrungsoffset = CalreTo.Remoting.Config.me.profile_ausfuehrungsoffset;
            var execution_queue = new List<RunnableProfil>();

            do
            {
                // Shifting by the offset delays each tick. With an offset of 30 s, at 10:05:20 dt
                // is 10:04:50 and still counts as minute 4.
                dt = DateTime.Now.AddSeconds(-ausfuehrungsoffset);

                // The block runs once each time the minute value changes, while the loop itself
                // passes once per second.
                if(dt.Minute != lastProcessedMinute.Minute)
                {
                    lastProcessedMinute = dt;

                    var config = CalreTo.Remoting.Config.me;
                    // TryEnter is only a probe: when it succeeds, the lock is released at once.
                    // lock_belegt records whether another thread held the lock at this moment.
                    bool lock_belegt = !Monitor.TryEnter(lock_obj);
                    #region GC-Workaround: lokale Nutzung einer zusätzlichen Referenz

                    // wenn lock_belegt true ist, dann ist der Lock noch standhaft
                    // so können wir also diese Zeile ohne Monitor.Exit lassen
                    if(lock_belegt == false) Monitor.Exit(lock_obj);
                    #endregion

                    // The flag is checked only on a minute tick. The queue cleared here is rebuilt
                    // from the current configuration in the same pass.
                    if(force_reset_queue == true)
                    {
                        if(execution_queue.Count > 0)
                        {
                            Console.Write("[" + DateTime.Now + "]: Warteschlange wird wegen Konfigurationsänderungen geleert... ");
                            execution_queue.Clear();
                            Console.WriteLine("OK!");
                        }
                        force_reset_queue = false;
                    }

                    #region Profile prüfen / Profile zur Ausführung in die Warteschlange legen
                    // Each kind of profile is cast to RunnableProfil so one loop can test all of
                    // them. A profile is queued when it is active, is due this minute by its
                    // autostart mode, and is not already waiting, so a profile held over from a
                    // busy minute is never queued twice.
                    for(int i = 0; i < 3; i++)
                    {
                        List<RunnableProfil> profil_list;
                        switch(i)
                        {
                            case 0: profil_list = config.import_profile.Select(p => (RunnableProfil)p).ToList(); break;
                            case 1: profil_list = config.barcode_profile.Select(p => (RunnableProfil)p).ToList(); break;
                            case 2: profil_list = config.autoindex_profile.Select(p => (RunnableProfil)p).ToList(); break;
                            default: throw new Exception();
                        }

                        foreach(RunnableProfil p in profil_list)
                        {
                            if(p.aktiv == true &&
                               Tools.ProfileShouldRunNow(lastProcessedMinute, p.autostart_modus) == true &&
                               execution_queue.Contains(p) == false)
                            {
                                execution_queue.Add(p);
                            }
                        }
                    }
                    #endregion

                    if(execution_queue.Count > 0)
                    {
                        // While the lock is held, the queue is kept as it is and retried on a
                        // later minute tick.
                        if(lock_belegt == false)
                        {
                            #region wenn GarbageCollector inaktiv ist, werden Profile ausgeführt
                            for(int i = 0; i < 3; i++)
                            {
                                Type profil_type;
                                switch(i)
                                {
                                    case 0: profil_type = typeof(ImportProfil); break;
                                    case 1: profil_type = typeof(BarcodeProfil); break;
                                    case 2: profil_type = typeof(AutoIndexProfil); break;
                                    default: throw new Exception();
                                }

                                // For each kind, profiles are chosen by exact runtime type, sorted
                                // by profilname and handed over as one batch.
                                var executable_queue_part = execution_queue.Where(p => p.GetType() == profil_type).OrderBy(p => p.profilname).ToList();

                                if(executable_queue_part.Count > 0)
                                {
                                    switch(i)
                                    {
                                        case 0: ImportWorker.RunOnce(executable_queue_part.Cast<ImportProfil>().ToList()); break;
                                        case 1: BarcodeWorker.RunOnce(executable_queue_part.Cast<BarcodeProfil>().ToList()); break;
                                        case 2: AutoIndexWorker.RunOnce(executable_queue_part.Cast<AutoIndexProfil>().ToList()); break;
                                        default: throw new Exception();
                                    }

                                    // Only the profiles just handed to RunOnce are removed. The
                                    // 250 ms pause separates one kind from the next.
                                    foreach(RunnableProfil rp in executable_queue_part)
                                    {
                                        execution_queue.Remove(rp);
                                    }
                                    Thread.Sleep(250);
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            #region wenn GarbageCollector aktiv ist, wird eine Meldung ausgegeben
                            // The counts are only printed; nothing is removed, so the same
                            // profiles are tried again next minute.
                            int pcount_im = execution_queue.Where(p => p.GetType() == typeof(ImportProfil)).Count();
                            int pcount_bc = execution_queue.Where(p => p.GetType() == typeof(BarcodeProfil)).Count();
                            int pcount_ai = execution_queue.Where(p => p.GetType() == typeof(AutoIndexProfil)).Count();
                            Console.WriteLine("[" + DateTime.Now + "]: System ausgelastet! Profile werden später ausgeführt...\r\n" +
                                              "-> IM-Profile: " + pcount_im + "; BC-Profile: " + pcount_bc + "; AI-Profile: " + pcount_ai);
                            #endregion
                        }
                    }
                    // Runs on every minute tick, whether or not any profile ran.
                    Shared_Tools.RunGC();
                }
                // Heartbeats are sent once per one-second pass, independent of the minute tick.
                DocuWareHelper.PerformHeartBeat();
                ThreadMonitor.PerformHeartBeat();
                // The loop ends only after Close sets force_exit and ThreadMonitor reports no
                // remaining threads.
                Thread.Sleep(1000);
            } while(!(force_exit && ThreadMonitor.Count() <= 0));
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// With AutoLog off, start and stop entries come only from the service's own event log
        /// calls. The service name matches the event source created in OnStart.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoLog = false;
            this.ServiceName = "CalreTo.Server.exe";
        }
    }
}
