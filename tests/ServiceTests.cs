/*
 * Starts the server process in several ways and checks its console output, exit codes and files.
 * The cases are a first console start that writes the config and a demo licence, a run under
 * mono-service stopped by a signal, the install, start, stop and uninstall verbs with the
 * installer hook, and the refusal of a configuration from a newer version. Each test owns its own
 * server or a copied install directory and removes it at the end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace CalreTo.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void ConsoleStart_FirstStartWritesConfigAndDemoLicence_EnterStops()
        {
            using (var server = new TestServer("debug log"))
            {
                server.Connect();
                // The Fail2Ban line is awaited as the sign that startup got that far, so the
                // output checked next is complete.
                server.WaitFor("-> [Socket.Fail2Ban]");

                string output = server.Output;
                Assert.Contains("CalreTo.Server (Version 4.4.0", output);
                Assert.Contains("Prüfe Dateien und Abhängigkeiten", output);
                Assert.Contains("Demolizenz wird erzeugt... OK!", output);
                Assert.Contains("Typ : Demo License", output);
                Assert.Contains("Valid : True", output);
                Assert.Contains("<Lizenz>", File.ReadAllText(Path.Combine(server.Dir, "Config.xml")));

                // Stopping must print the success message and give exit code 0; Debug.log then
                // holds the startup steps.
                server.Stop();
                Assert.Contains("CalreTo-Service wurde erfolgreich beendet.", server.Output);
                Assert.Equal(0, server.Process.ExitCode);
                Assert.Contains("Demolizenz wird erzeugt", File.ReadAllText(Path.Combine(server.Dir, "Debug.log")));
            }
        }

        [Fact]
        public void MonoService_StartsAndStopsOnItsSignal()
        {
            // A fresh lock file path for each run, handed to mono-service with -l.
            string lock_file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".lock");
            using (var server = new TestServer("CalreTo.Server.exe", null, "mono-service", "--no-daemon -l:" + lock_file + " "))
            {
                server.Connect();
                // SIGTERM sent through the kill command is the stop signal. The test then waits up
                // to a minute and shows the output if the process does not end.
                Process.Start("kill", "-TERM " + server.Process.Id).WaitForExit();

                Assert.True(server.Process.WaitForExit(60000), server.Output);
                Assert.Contains("CalreTo-Service wurde erfolgreich beendet.", server.Output);
            }
        }

        [Fact]
        public void Verbs_And_InstallerHook_ReportWhatTheServiceControlAnswered()
        {
            string dir = Path.Combine(Path.GetTempPath(), "calreto_" + Guid.NewGuid().ToString("N"));
            TestServer.CopyDirectory(TestServer.InstallDir, dir);
            try
            {
                // Each verb must report its step and an Error! answer from service control, with
                // no exception text leaking into the output.
                foreach (string verb in new[] { "install", "start", "stop", "uninstall" })
                {
                    string output = ChangeBitnessTests.RunMono(dir, "CalreTo.Server.exe", verb);
                    Assert.Contains("CalreTo-Dienst wird", output);
                    Assert.Contains("Error!", output);
                    Assert.DoesNotContain("Exception", output);
                }

                // Running installutil on the shared assembly triggers the installer hook. Install
                // is reported as failing, the start is still attempted, and the bitness tool's
                // settings file is written with 64.
                string hook = ChangeBitnessTests.RunMono(dir, "/usr/lib/mono/4.5/installutil.exe", "CalreTo.Shared.dll");
                Assert.Contains("CalreTo-Dienst wird installiert... Error!", hook);
                Assert.Contains("CalreTo-Dienst wird gestartet...", hook);
                Assert.Equal("Bitness=64", File.ReadAllText(Path.Combine(dir, "CalreTo.Tools.ChangeBitness.exe.settings")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ConfigOfANewerVersion_IsRefused()
        {
            // The prepared Config.xml claims a version above the server's own, so the server must
            // end by itself with a non-zero exit code.
            using (var server = new TestServer("debug", dir => File.WriteAllText(Path.Combine(dir, "Config.xml"), "<CalreTo Version=\"9.0.0.0\"><Next_Guid>1</Next_Guid></CalreTo>")))
            {
                Assert.True(server.Process.WaitForExit(60000), server.Output);
                Assert.Contains("Die Version der Konfigurationsdatei ist zu neu.", server.Output);
                Assert.Contains("Der Dienst wird fehlerbedingt beendet.", server.Output);
                Assert.NotEqual(0, server.Process.ExitCode);
            }
        }
    }
}
