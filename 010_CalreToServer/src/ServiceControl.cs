/*
 * Starts, stops, installs and removes the server's Windows service. Each step runs inside Run,
 * which optionally prints a label and then "OK!" or the exception message, and never lets an
 * exception escape. Start and Stop use ServiceController and wait up to 60 seconds for the target
 * status. Install first stops and deletes any service with a legacy name, then creates the current
 * service through sc.exe. The new service points at this executable and uses delayed automatic
 * start. Uninstall stops the service and then deletes it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using CalreTo.Shared;

namespace CalreTo.Server
{
    /// <summary>
    /// Controls the Windows service for the calls "start", "stop", "install" and "uninstall".
    /// Errors (e.g. without Windows service control) are printed, and the call returns.
    /// </summary>
    internal static class ServiceControl
    {
        internal static void Start(bool ausgabe)
        {
            Run(ausgabe, "CalreTo-Dienst wird gestartet... ", () =>
            {
                using(var sc = new ServiceController(Const.Service_Name_Server))
                {
                    sc.Start();
                    // If the status is not reached within 60 seconds, WaitForStatus throws, and
                    // Run reports it as an error.
                    sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(60));
                }
            });
        }

        internal static void Stop(bool ausgabe)
        {
            Run(ausgabe, "CalreTo-Dienst wird beendet... ", () =>
            {
                using(var sc = new ServiceController(Const.Service_Name_Server))
                {
                    // Already stopped services are skipped, so stopping one is not reported as an
                    // error.
                    if(sc.Status != ServiceControllerStatus.Stopped)
                    {
                        sc.Stop();
                        sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(60));
                    }
                }
            });
        }

        internal static void Install(bool ausgabe)
        {
            // services of older versions are removed first
            Run(ausgabe, "Dienste älterer Versionen werden entfernt... ", () =>
            {
                // All legacy services share one Run, so a failed delete skips the rest of the
                // loop.
                foreach(ServiceController sc in ServiceController.GetServices().Where(s => Const.Legacy_Service_Names_Server.Contains(s.ServiceName)))
                {
                    // A null expected code ignores the exit code of stop, e.g. when the service is
                    // not running.
                    SC("stop \"" + sc.ServiceName + "\"", null);
                    SC("delete \"" + sc.ServiceName + "\"", 0);
                }
            });

            // The path is wrapped in escaped quotes inside binPath so a path with spaces stays one
            // argument; sc.exe expects the space after each "name=".
            string exe = Assembly.GetExecutingAssembly().Location;
            Run(ausgabe, "CalreTo-Dienst wird installiert... ", () =>
                SC("create " + Const.Service_Name_Server + " binPath= \"\\\"" + exe + "\\\"\" start= delayed-auto DisplayName= \"" + Const.Service_DisplayName_Server + "\"", 0));
        }

        internal static void Uninstall(bool ausgabe)
        {
            // A failed stop is only printed; the delete is attempted anyway.
            Stop(ausgabe);
            Run(ausgabe, "CalreTo-Dienst wird entfernt... ", () => SC("delete " + Const.Service_Name_Server, 0));
        }

        // runs sc.exe; an exit code other than "expected_exitcode" is an error
        private static void SC(string arguments, int? expected_exitcode)
        {
            var psi = new ProcessStartInfo("sc.exe", arguments) { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true };
            using(Process process = Process.Start(psi))
            {
                // Output is read before WaitForExit so a full pipe cannot stall the child process.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // The trimmed sc.exe output serves as the message when the check fails.
                Shared_Tools.Assert(expected_exitcode == null || process.ExitCode == expected_exitcode, output.Trim());
            }
        }

        private static void Run(bool ausgabe, string text, Action action)
        {
            if(ausgabe) Console.Write(text);
            try
            {
                action();
                if(ausgabe) Console.WriteLine("OK!");
            }
            catch(Exception ex)
            {
                // Only the message is shown; with ausgabe false, failures pass silently.
                if(ausgabe) Console.WriteLine("Error!\r\n-> " + ex.Message);
            }
        }
    }
}
