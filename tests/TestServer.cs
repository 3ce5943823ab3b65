/*
 * Copies the installed server folder into a fresh temp directory, starts the server there, and
 * collects its stdout and stderr into one locked buffer that tests poll. Tests then wait for text
 * in that output or connect over TCP remoting on a fixed loopback port, and finish with Stop,
 * which sends an empty line, or Dispose, which kills the process and removes the copy. The fixed
 * port and the static channel flag allow one server at a time, which fits the disabled test
 * parallelization.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Text;
using System.Threading;
using CalreTo.Remoting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalreTo.Tests
{
    /// <summary>
    /// Starts CalreTo.Server.exe from a copy of the install folder (bin/) under Mono, as the README does.
    /// </summary>
    internal sealed class TestServer : IDisposable
    {
        /// <summary>
        /// Resolved from the test assembly's base directory by climbing four levels and entering
        /// bin.
        /// </summary>
        internal static readonly string InstallDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin"));

        internal readonly string Dir;
        internal readonly Process Process;
        private readonly StringBuilder output = new StringBuilder();

        internal string Output { get { lock (output) return output.ToString(); } }

        internal TestServer(string args = "debug", Action<string> prepare = null, string exe = "mono", string exe_args = "CalreTo.Server.exe ", string dir = null)
        {
            // A supplied dir is used as is without copying, yet Dispose(true) still deletes it.
            Dir = dir ?? Path.Combine(Path.GetTempPath(), "calreto_" + Guid.NewGuid().ToString("N"));
            if (dir == null)
                CopyDirectory(InstallDir, Dir);
            // Runs after the copy and before start, so it can change files the server reads at
            // startup.
            prepare?.Invoke(Dir);
            // The trailing space in exe_args separates it from args, giving "CalreTo.Server.exe
            // debug" by default.
            Process = StartProcess(Dir, exe, exe_args + args, output);
        }

        internal static Process StartProcess(string dir, string exe, string args, StringBuilder output)
        {
            var psi = new ProcessStartInfo(exe, args)
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            var process = new Process { StartInfo = psi };
            // Null Data marks end of stream; the lock matches Output because these events arrive
            // on other threads.
            DataReceivedEventHandler append = (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
            process.OutputDataReceived += append;
            process.ErrorDataReceived += append;
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        internal static void CopyDirectory(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(source))
                CopyDirectory(dir, Path.Combine(target, Path.GetFileName(dir)));
        }

        internal void WaitFor(string text, int seconds = 60)
        {
            // Checks every 100 ms, so 60 seconds gives up to 600 checks before the assertion
            // reports the full output.
            for (int i = 0; i < seconds * 10 && !Output.Contains(text); i++)
                Thread.Sleep(100);
            Assert.True(Output.Contains(text), "missing: " + text + "\n" + Output);
        }

        /// <summary>
        /// Static so the client channel is registered once per test run rather than once per
        /// server.
        /// </summary>
        private static bool channel_registered;

        /// <summary>
        /// Connects over TCP on loopback, as the client does, and waits until the service answers.
        /// </summary>
        internal IRemoting Connect(int seconds = 60)
        {
            if (!channel_registered)
            {
                ChannelServices.RegisterChannel(new TcpClientChannel(), false);
                channel_registered = true;
            }
            var remoting = (IRemoting)Activator.GetObject(typeof(IRemoting), "tcp://127.0.0.1:60284/Remoting");
            for (int i = 0; ; i++)
            {
                try
                {
                    if (remoting.Helo() == true)
                        return remoting;
                }
                catch (Exception) when (i < seconds * 4 && !Process.HasExited)
                {
                }
                Thread.Sleep(250);
            }
        }

        internal void Stop()
        {
            // An empty input line is the server's stop signal.
            Process.StandardInput.WriteLine();
            Assert.True(Process.WaitForExit(60000), Output);
        }

        public void Dispose() => Dispose(true);

        /// <summary>
        /// Errors are swallowed so cleanup never fails a test; passing false keeps the folder for a
        /// later server started with dir.
        /// </summary>
        internal void Dispose(bool delete_dir)
        {
            try
            {
                if (!Process.HasExited)
                    Process.Kill();
                Process.WaitForExit(10000);
                if (delete_dir)
                    Directory.Delete(Dir, true);
            }
            catch (Exception) { }
        }
    }
}
