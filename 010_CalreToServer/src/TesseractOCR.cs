/*
 * Runs the Tesseract command-line program as a child process, both to read its version and to
 * recognize text in an image, and offers this to the server as a shared service with a limit on
 * concurrent runs. The server class reads its settings from the current configuration on each
 * access. It keeps the version string once a query succeeds and treats a failed query as "not
 * available". GetTextFromImage first checks that the tool is enabled, then takes a slot from a
 * semaphore sized by max_threads, pipes the image to stdin and returns stdout.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using CalreTo.Remoting;
using CalreTo.Shared;

namespace CalreTo.Shared.TesseractOCR
{
    /// <summary>
    /// Calls the Tesseract command-line program (image via stdin, text via stdout).
    /// </summary>
    internal static class Tesseract
    {
        internal static string GetVersion(string path)
        {
            string output = Run(path, "--version", null, 10000);
            // Only the first line of the output is kept, trimmed, so any further lines of the
            // --version text are dropped.
            return output.Split('\n')[0].Trim();
        }

        internal static string Recognize(string path, byte[] image, string lang, uint psm, uint oem, int timeout)
        {
            // "stdin stdout" makes Tesseract read the image from standard input and write the text
            // to standard output. lang is inserted as it stands, so it must be a single token
            // without spaces.
            return Run(path, $"stdin stdout -l {lang} --psm {psm} --oem {oem}", image, timeout);
        }

        private static string Run(string path, string arguments, byte[] input, int timeout)
        {
            var psi = new ProcessStartInfo(path, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            using (Process process = Process.Start(psi))
            {
                // Both streams are read asynchronously before the image is written. Without this,
                // a child that fills its stdout or stderr pipe while still reading input would
                // block the write, and both processes would wait forever.
                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEndAsync();
                if (input != null)
                {
                    process.StandardInput.BaseStream.Write(input, 0, input.Length);
                }
                // Closing stdin marks the end of the input. It is closed even when input is null,
                // so a --version call never waits on it.
                process.StandardInput.Close();

                // timeout is in milliseconds. When it expires, the process is killed and the
                // method throws before output.Result is ever read.
                if (!process.WaitForExit(timeout))
                {
                    process.Kill();
                    throw new TimeoutException($"Tesseract-OCR hat nicht innerhalb von {timeout}ms geantwortet.");
                }
                Shared_Tools.Assert(process.ExitCode == 0, error.Result.Trim());
                // older versions print the version on stderr
                return output.Result.Length > 0 ? output.Result : error.Result;
            }
        }
    }
}

namespace CalreTo.Server
{
    /// <summary>
    /// OCR through Tesseract with the settings from "External-Tools/Tesseract-OCR" (at most max_threads at a time).
    /// </summary>
    internal static class TesseractOCR
    {
        private static External_Tools_Tesseract_OCR Settings => CalreTo.Remoting.Config.me.external_tools.tesseract_ocr;

        /// <summary>
        /// Set only when a query succeeds; a failed query leaves it null, so the next access runs
        /// Tesseract again.
        /// </summary>
        private static string version;
        private static SemaphoreSlim threads;

        internal static bool Available => File.Exists(Settings.path) && Version != null;

        internal static bool Enabled => Settings.enabled && Available;

        internal static string Version
        {
            get
            {
                try
                {
                    return version ??= Shared.TesseractOCR.Tesseract.GetVersion(Settings.path);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        internal static string GetTextFromImage(byte[] image)
        {
            var settings = Settings;
            Shared_Tools.Assert(Enabled, "Tesseract-OCR ist nicht verfügbar oder deaktiviert.");

            // EnsureInitialized makes concurrent first calls share one semaphore. Math.Max turns a
            // max_threads of 0 or less into 1, so the semaphore always admits at least one caller.
            // Later changes to max_threads don't resize it.
            LazyInitializer.EnsureInitialized(ref threads, () => new SemaphoreSlim(Math.Max(1, settings.max_threads)));
            // The same timeout bounds both the wait for a slot and the Tesseract run, so one call
            // can take up to about twice the timeout.
            Shared_Tools.Assert(threads.Wait(settings.timeout), "Tesseract-OCR ist ausgelastet.");
            try
            {
                return Shared.TesseractOCR.Tesseract.Recognize(settings.path, image, settings.lang, settings.psm, settings.oem, settings.timeout);
            }
            finally
            {
                // Runs only after Wait succeeded and also on timeout or failure, so no slot is
                // lost.
                threads.Release();
            }
        }
    }
}
