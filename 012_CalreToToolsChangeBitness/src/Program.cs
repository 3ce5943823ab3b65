/*
 * Switches two executables between 32-bit-preferred and 64-bit mode, either from a keypress menu
 * or, with the argument "init", from a saved settings file. Main prints a version banner, picks
 * the mode and hands it to SetBitness. SetBitness ends the client process and stops the running
 * service. It then patches the CLR header flags of CalreTo.Client.exe and CalreTo.Server.exe
 * through Tools.SetCorFlags, saves the choice only when both patches succeed, and starts the
 * service again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;

using CalreTo.Remoting;
using CalreTo.Shared;


namespace CalreTo.Tools.ChangeBitness
{
    internal class Program
    {
        /// <summary>
        /// Directory shared by Main and SetBitness; each file path is formed as akt_pfad + "\\" +
        /// file name.
        /// </summary>
        static readonly string akt_pfad = Shared_Tools.GetProgPath();

        internal static void Main(string[] args)
        {
            CalreTo.Remoting.Version version = Shared_Tools.GetVersion();

            Console.ForegroundColor = ConsoleColor.White;

            string output = "";
            output += version.ToString("CalreTo.Tools.ChangeBitness (Version {M}.{m}.{b}");

            string version_suffix = version.version_suffix;

            version_suffix = version_suffix.Length > 0 ? " " + version_suffix : "";

            // l splits the banner: characters before l print white, the next version_suffix.Length
            // characters print red, and the rest prints white again. For example, suffix "beta"
            // becomes " beta", so five characters are red; an empty suffix makes the red part
            // empty.
            int l = output.Length;

            output += version.ToString("{S}) - {B}Bit");

            if (Const.Encoding_OS.Equals(Const.Encoding_ANSI) == false)
                output += version.ToString(" / {e}");

            // The dash line has exactly the banner's length, so it frames the banner above and
            // below.
            for (int i = 0; i < output.Length; i++)
                Console.Write("-");
            Console.WriteLine();

            Console.Write(output.Substring(0, l));
            Console.ForegroundColor = ConsoleColor.Red;
            Console.Write(output.Substring(l, version_suffix.Length));
            Console.ForegroundColor = ConsoleColor.White;
            Console.WriteLine(output.Substring(l + version_suffix.Length));

            for (int i = 0; i < output.Length; i++)
                Console.Write("-");
            Console.WriteLine();


            // With "init" (any case) the mode comes from the settings file without prompting. A
            // missing file means 64-bit; otherwise the whole text must equal "bitness=64" ignoring
            // case. SetBitness's own "Bitness=64" matches, while anything else, even with a
            // trailing newline, selects 32-bit.
            if (args.Length > 0 && args[0].Equals("init", StringComparison.InvariantCultureIgnoreCase))
            {
                bool is64bit = true;
                if (File.Exists(akt_pfad + "\\" + Const.File_Name_Bitness_Settings))
                {
                    is64bit = File.ReadAllText(akt_pfad + "\\" + Const.File_Name_Bitness_Settings, Const.Encoding_ANSI).Equals("bitness=64", StringComparison.InvariantCultureIgnoreCase);
                }

                SetBitness(is64bit);

                Console.ForegroundColor = ConsoleColor.Gray;

                return;
            }

            Console.WriteLine();
            Console.WriteLine("Optionen:");
            Console.WriteLine("-----------------------------------------------------------");
            Console.WriteLine("Taste '1' -> CalreTo bevorzugt im 32Bit-Modus ausführen");
            Console.WriteLine("Taste '2' -> CalreTo bevorzugt im 64Bit-Modus ausführen");
            Console.WriteLine("Taste '9' -> Programm beenden");
            Console.WriteLine("-----------------------------------------------------------");
            Console.WriteLine();
            Console.Write("Bitte wählen Sie eine Funktion: ");

            bool abbruch = false;

            // Keys other than 1, 2 and 9 (top row or numpad) are ignored, and the loop waits for
            // another key.
            do
            {
                ConsoleKeyInfo ki = Console.ReadKey(true);

                switch (ki.Key)
                {
                    case ConsoleKey.D1:
                    case ConsoleKey.NumPad1:
                    case ConsoleKey.D2:
                    case ConsoleKey.NumPad2:
                        // Only key 2 selects 64-bit; key 1 reaches the same branch with false.
                        bool is64bit = ki.Key == ConsoleKey.D2 || ki.Key == ConsoleKey.NumPad2;

                        Console.WriteLine(ki.KeyChar);

                        SetBitness(is64bit);

                        abbruch = true;

                        Console.WriteLine();
                        Console.WriteLine("Zum Beenden <ENTER> drücken. ");
                        Console.ReadLine();
                        break;

                    case ConsoleKey.D9:
                    case ConsoleKey.NumPad9:
                        Console.WriteLine(ki.KeyChar);
                        abbruch = true;
                        break;
                }
            }
            while (abbruch == false);

            Console.ForegroundColor = ConsoleColor.Gray;
        }


        private static void SetBitness(bool is64bitmode)
        {
            Console.WriteLine();

            // Ending the client and stopping the service first lets SetCorFlags open both
            // executables with FileShare.None.
            if (Process.GetProcessesByName(Const.Process_Name_Client).Length > 0)
            {
                Console.Write("\"" + Const.Process_Name_Client + "\" wird beendet... ");

                bool success = Shared_Tools.KillProcess(Const.Process_Name_Client);

                Console.WriteLine(success ? "OK!" : "Error!");
            }

            ServiceController sc = new ServiceController(Const.Service_Name_Server);

            // Status throws when the service is not installed (and always under Mono): then it is not running.
            bool running = false;
            try { running = sc.Status == ServiceControllerStatus.Running; } catch (Exception) { }

            if (running)
            {
                Console.Write("CalreTo-Dienst wird beendet... ");

                bool success = Shared_Tools.StopService(Const.Service_Name_Server);

                Console.WriteLine(success ? "OK!" : "Error!");
            }

            Console.Write((is64bitmode ? "64" : "32") + "Bit-Modus wird gesetzt... ");
            try
            {
                bool patched = Tools.SetCorFlags(akt_pfad + "\\CalreTo.Client.exe", !is64bitmode);
                // &= still runs the second patch when the first fails, so both files are
                // attempted; patched is true only if both calls returned true.
                patched &= Tools.SetCorFlags(akt_pfad + "\\CalreTo.Server.exe", !is64bitmode);

                // The choice is saved only after both patch calls succeed, so "init" can reapply it
                // later.
                if (patched)
                {
                    File.WriteAllText(akt_pfad + "\\" + Const.File_Name_Bitness_Settings, ("Bitness=" + (is64bitmode ? "64" : "32")), Const.Encoding_ANSI);

                    Console.WriteLine("OK!");
                }
                else
                    Console.WriteLine("Error!");
            }
            catch (Exception)
            {
                Console.WriteLine("Error!");
            }

            // The service is started whatever the patch result, including when it was not running
            // before.
            Console.Write("CalreTo-Dienst wird gestartet... ");

            bool success2 = Shared_Tools.StartService(Const.Service_Name_Server);

            Console.WriteLine(success2 ? "OK!" : "Error!");
        }
    }
}
