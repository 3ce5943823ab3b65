/*
 * Entry point that either runs one service-control action, hands the service to the Windows
 * service manager, or, given "debug", runs it directly as a console program until Enter is
 * pressed.
 */
using System.ServiceProcess;

namespace CalreTo.Server
{
    internal static class Program
    {
        internal static void Main(string[] args)
        {
            // protokolliert wird auf der Konsole und mit dem Argument "log"
            // zusätzlich in der Datei <Executable_Path>\Debug.log
            bool debug_mode = false;
            for(int i = 0; i < args.Length; i++)
            {
                // Arguments are checked in order. The first of start, stop, install or uninstall
                // runs its ServiceControl action and ends Main at once, while debug only sets the
                // flag.
                switch(args[i].ToLower())
                {
                    case "start":       ServiceControl.Start(true); return;
                    case "stop":        ServiceControl.Stop(true); return;
                    case "install":     ServiceControl.Install(true); return;
                    case "uninstall":   ServiceControl.Uninstall(true); return;
                    case "debug":       debug_mode = true; break;
                }
            }

            // der Service wird als normaler WindowsService gestartet
            if(debug_mode == false)
            {
                ServiceBase[] ServicesToRun = new ServiceBase[] {new Service()};
                ServiceBase.Run(ServicesToRun);
            }
            else
            {
                // der Service wird direkt ausgeführt
                var service = new Service();
                // All arguments are passed on, so "log" given next to "debug" also turns on the
                // Debug.log file in OnStart.
                service.Debug_Start(args);

                // warten, um den Service vor dem Beendigen zu bewahren
                // (without input, e.g. in the background, until it is cancelled)
                if(System.Console.ReadLine() == null) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);

                // Reached after Enter. If ReadLine returned null because input has ended, the
                // infinite sleep above keeps this line from ever running.
                service.Debug_Stop();
                // Runs after Close has stopped the redirector, so this only resets the real
                // console colour left by the service's output.
                ConsoleRedirector.ForegroundColor = System.ConsoleColor.Gray;
            }
        }
    }
}
