/*
 * Checks that the ChangeBitness tool's "init" command, run under Mono in a throwaway folder, sets
 * or clears the 32-bit flags in the CLR headers of the client and server executables according to
 * its settings file. ReadCorFlags walks a file's PE headers to the Flags field of its CLI header,
 * and RunMono starts the tool and returns everything it printed. The test chains three runs over
 * the same folder: 32-bit, then 64-bit, then 64-bit with the server executable missing.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace CalreTo.Tests
{
    public class ChangeBitnessTests
    {
        // Flags of the CLR header: 0x2 = 32BITREQUIRED, 0x20000 = 32BITPREFERRED
        internal static uint ReadCorFlags(string file)
        {
            using (var r = new BinaryReader(File.OpenRead(file)))
            {
                r.BaseStream.Position = 0x3C;
                uint pe = r.ReadUInt32();
                r.BaseStream.Position = pe + 4 + 2;
                ushort sections = r.ReadUInt16();
                r.BaseStream.Position = pe + 4 + 16;
                ushort optional_size = r.ReadUInt16();
                long optional = pe + 24;
                r.BaseStream.Position = optional;
                // PE32+ images (magic 0x20B) have a wider optional header, which moves the CLR
                // directory entry from offset 208 to 224.
                bool pe32plus = r.ReadUInt16() == 0x20B;
                r.BaseStream.Position = optional + (pe32plus ? 224 : 208);
                uint cli_rva = r.ReadUInt32();
                for (int i = 0; i < sections; i++)
                {
                    // Section headers are 40 bytes each and follow the optional header directly;
                    // offset 12 starts VirtualAddress, SizeOfRawData and PointerToRawData, read in
                    // that order on the next line.
                    r.BaseStream.Position = optional + optional_size + i * 40 + 12;
                    uint va = r.ReadUInt32(), raw_size = r.ReadUInt32(), raw_ptr = r.ReadUInt32();
                    if (cli_rva >= va && cli_rva < va + raw_size)
                    {
                        r.BaseStream.Position = cli_rva - va + raw_ptr + 16;
                        return r.ReadUInt32();
                    }
                }
            }
            throw new InvalidDataException(file);
        }

        /// <summary>
        /// Runs the executable in dir under mono, with dir as the working directory, and returns
        /// stdout followed by stderr. Fails the test, with that output as the message, if the
        /// process has not exited within 60 seconds.
        /// </summary>
        internal static string RunMono(string dir, string exe, string args)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, exe) + "\" " + args)
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = true
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                Assert.True(p.WaitForExit(60000), output);
                return output;
            }
        }

        [Fact]
        public void Init_SetsAndClearsThe32BitFlagsOfClientAndServer()
        {
            string src = AppDomain.CurrentDomain.BaseDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "cb_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                foreach (string f in new[] { "CalreTo.Tools.ChangeBitness.exe", "CalreTo.Shared.dll", "CalreTo.Remoting.dll", "CalreTo.Data.SDK.dll" })
                    File.Copy(Path.Combine(src, f), Path.Combine(dir, f));
                foreach (string exe in new[] { "CalreTo.Client.exe", "CalreTo.Server.exe" })
                    File.Copy(Path.Combine(src, File.Exists(Path.Combine(src, exe)) ? exe : "CalreTo.Tools.ChangeBitness.exe"), Path.Combine(dir, exe));

                File.WriteAllText(Path.Combine(dir, "CalreTo.Tools.ChangeBitness.exe.settings"), "Bitness=32");
                string output = RunMono(dir, "CalreTo.Tools.ChangeBitness.exe", "init");

                Assert.Contains("32Bit-Modus wird gesetzt... OK!", output);
                // Masking with 0x20002 checks that both 32BITREQUIRED and 32BITPREFERRED are set,
                // whatever other flags the header carries.
                Assert.Equal(0x20002u, ReadCorFlags(Path.Combine(dir, "CalreTo.Client.exe")) & 0x20002u);
                Assert.Equal(0x20002u, ReadCorFlags(Path.Combine(dir, "CalreTo.Server.exe")) & 0x20002u);

                // The upper-case key must still switch the mode, and the check after the run
                // expects the file rewritten as "Bitness=64".
                File.WriteAllText(Path.Combine(dir, "CalreTo.Tools.ChangeBitness.exe.settings"), "BITNESS=64");
                RunMono(dir, "CalreTo.Tools.ChangeBitness.exe", "init");

                Assert.Equal(0u, ReadCorFlags(Path.Combine(dir, "CalreTo.Client.exe")) & 0x20002u);
                Assert.Equal(0u, ReadCorFlags(Path.Combine(dir, "CalreTo.Server.exe")) & 0x20002u);
                Assert.Equal("Bitness=64", File.ReadAllText(Path.Combine(dir, "CalreTo.Tools.ChangeBitness.exe.settings")));

                // an executable that cannot be patched: the error is shown and the choice is not saved
                File.Delete(Path.Combine(dir, "CalreTo.Tools.ChangeBitness.exe.settings"));
                File.Delete(Path.Combine(dir, "CalreTo.Server.exe"));
                // Without the server executable the patch fails; the pattern expects the progress
                // line, one line more, then "Error!".
                Assert.Matches(@"64Bit-Modus wird gesetzt\.\.\. .*\n.*\nError!", RunMono(dir, "CalreTo.Tools.ChangeBitness.exe", "init"));
                Assert.False(File.Exists(Path.Combine(dir, "CalreTo.Tools.ChangeBitness.exe.settings")));
            }
            finally
            {
                // Runs even when an assertion fails, so the copied executables and settings are
                // always removed.
                Directory.Delete(dir, true);
            }
        }
    }
}
