/*
 * Copies everything written to Console.Out and Console.Error into up to three sinks: the original
 * console writer, an in-memory ring of recent lines with a colour for each character, and
 * optionally a log file. Start installs a fan-out writer through Console.SetOut and SetError. Stop
 * puts the captured writer back and closes the extra sinks. While the memory sink exists, the
 * colour properties record the current colour into it, and each stored character takes that
 * colour. History renders those lines back with colour markers. All state here is static and
 * shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using CalreTo.Remoting;
using CalreTo.Shared;

namespace CalreTo.Server
{
    internal static class ConsoleRedirector
    {
        /// <summary>
        /// Builds a new snapshot on every read. With the memory sink it carries the sink's line
        /// limit and coloured text; otherwise it is marked disabled, with zero lines and a fixed
        /// notice.
        /// </summary>
        internal static History History
        {
            get
            {
                History history;
                if(memory_writer != null)
                    history = new History() {enabled = true, max_lines = memory_writer.Max_Lines, formatted_text = memory_writer.FormattedText};
                else
                    history = new History() {enabled = false, max_lines = 0, formatted_text = "Das Protokoll wurde deaktiviert."};
                return history;
            }
        }
        /// <summary>
        /// Reads 0 and ignores writes when there is no memory sink; the sink itself also ignores
        /// values below 1.
        /// </summary>
        internal static int History_Max_Lines
        {
            get { return (memory_writer == null ? 0 : memory_writer.Max_Lines); }
            set { if(memory_writer != null) memory_writer.Max_Lines = value; }
        }

        /// <summary>
        /// Colour is packed into one char as background &lt;&lt; 4 | foreground, e.g. Yellow (14)
        /// on Blue (1) gives 0x1E, and the getter takes the low nibble. Without the memory sink,
        /// both the getter and the setter use only the real console colour.
        /// </summary>
        internal static ConsoleColor ForegroundColor
        {
            get { return memory_writer != null ? (ConsoleColor)(memory_writer.farbe & 0x0F) : Console.ForegroundColor; }
            set
            {
                if(memory_writer != null)
                    memory_writer.farbe = (char)(((byte)BackgroundColor << 4) | (byte)value);
                Console.ForegroundColor = value;
            }
        }
        /// <summary>
        /// The setter reads ForegroundColor back from the packed value and puts the new background
        /// in the high nibble, so changing one colour keeps the other.
        /// </summary>
        internal static ConsoleColor BackgroundColor
        {
            get { return memory_writer != null ? (ConsoleColor)(memory_writer.farbe >> 4) : Console.BackgroundColor; }
            set
            {
                if(memory_writer != null)
                    memory_writer.farbe = (char)(((byte)value << 4) | (byte)ForegroundColor);
                Console.BackgroundColor = value;
            }
        }


        // ###################################################

        private static bool isrunning;

        /// <summary>
        /// Holds the Console.Out that Start captured. Stop restores it, and every error message in
        /// this class is written to it directly, bypassing the fan-out writer.
        /// </summary>
        private static TextWriter console_writer;
        /// <summary>
        /// Stop closes this writer first and then the underlying stream.
        /// </summary>
        private static StreamWriter file_writer;
        private static Stream file_stream;
        /// <summary>
        /// Null while history is off or the redirector is stopped; the colour and history
        /// properties check it to decide whether to fall back.
        /// </summary>
        private static Memory_TextWriter memory_writer;

        /// <summary>
        /// Calling Start while running first runs Stop, so the previous sinks are closed before new
        /// ones are created.
        /// </summary>
        internal static void Start(bool enable_history = true, int history_max_lines = 500, bool enable_file_output = false, string file_output_path = null)
        {
            if(isrunning) Stop();

            // Captured before SetOut is called. After a Stop has restored it, a restart captures
            // the real console writer again rather than the old fan-out writer.
            console_writer = Console.Out;
            try
            {
                var textwriter_list = new List<TextWriter>() {console_writer};

                // A history_max_lines of 0 or less leaves history off even when enable_history is
                // true.
                if(enable_history && history_max_lines > 0)
                {
                    memory_writer = new Memory_TextWriter(history_max_lines);
                    textwriter_list.Add(memory_writer);
                }

                if(enable_file_output && file_output_path != null)
                {
                    // FileMode.Create truncates any existing file, and FileShare.Read lets other
                    // processes read the log while it is open.
                    file_stream = File.Open(file_output_path, FileMode.Create, FileAccess.Write, FileShare.Read);
                    file_writer = new StreamWriter(file_stream, Const.Encoding_OS);
                    // AutoFlush sends each character to the file as soon as it is written, because
                    // the fan-out writer forwards characters one at a time.
                    file_writer.AutoFlush = true;
                    textwriter_list.Add(file_writer);
                }

                // The original console writer is always first in the array, so each character
                // reaches the console before the history and the file.
                Console.SetOut(new ConsoleRedirector_TextWriter(textwriter_list.ToArray()));
                // Error output goes through the same fan-out writer.
                Console.SetError(Console.Out);

                isrunning = true;
            }
            catch(Exception e)
            {
                // If anything throws before SetOut, output stays unredirected and isrunning stays
                // false.
                console_writer.WriteLine("[ConsoleRedirector::Start(...)]: Exception!\r\n-> " + e.Message);
            }
        }

        /// <summary>
        /// Does nothing unless Start completed.
        /// </summary>
        internal static void Stop()
        {
            if(!isrunning) return;

            try
            {
                // Console output is restored first, before any sink is closed.
                Console.SetOut(console_writer);
                Console.SetError(Console.Out);

                if(file_writer != null)
                    file_writer.Close();
                if(file_stream != null)
                    file_stream.Close();
                if(memory_writer != null)
                    memory_writer.Close();

                // Clearing these fields makes the colour properties use the console directly and
                // makes History report disabled.
                file_writer = null;
                file_stream = null;
                memory_writer = null;
            }
            catch(Exception e)
            {
                console_writer.WriteLine("[ConsoleRedirector::Stop(...)]: Exception!\r\n-> " + e.Message);
            }

            // Cleared even when closing failed, so a later Start does not call Stop again.
            isrunning = false;
        }

        // ###################################################

        private class ConsoleRedirector_TextWriter : TextWriter
        {
            /// <summary>
            /// Fixed set of sinks. A sink that throws is set to null in this array and is skipped
            /// from then on.
            /// </summary>
            private TextWriter[] textwriter;

            internal ConsoleRedirector_TextWriter(params TextWriter[] textwriter)
            {
                this.textwriter = textwriter;
            }

            /// <summary>
            /// Only Write(char) is overridden, so the base TextWriter methods pass every string,
            /// including the newline from WriteLine, through here one character at a time.
            /// </summary>
            public override void Write(char value)
            {
                for(int i = 0; i < textwriter.Length; i++)
                {
                    try
                    {
                        if(textwriter[i] != null)
                            textwriter[i].Write(value);
                    }
                    catch(Exception e)
                    {
                        // The failing sink is dropped before the message is written, so it is not
                        // tried again for later characters.
                        textwriter[i] = null;
                        console_writer.WriteLine("[ConsoleRedirector_TextWriter::Write(...)]: Exception!\r\n-> " + e.Message);
                    }
                }
            }

            /// <summary>
            /// Follows the same rule as Write: a sink that fails to flush is dropped.
            /// </summary>
            public override void Flush()
            {
                for(int i = 0; i < textwriter.Length; i++)
                {
                    try
                    {
                        if(textwriter[i] != null)
                            textwriter[i].Flush();
                    }
                    catch(Exception e)
                    {
                        textwriter[i] = null;
                        console_writer.WriteLine("[ConsoleRedirector_TextWriter::Flush(...)]: Exception!\r\n-> " + e.Message);
                    }
                }
            }

            /// <summary>
            /// Reports the OS encoding from Const instead of the base default.
            /// </summary>
            public override Encoding Encoding
            {
                get { return Const.Encoding_OS; }
            }
        }

        /// <summary>
        /// Ring buffer of the last Max_Lines console lines. Each slot holds two parallel char
        /// arrays, characters and packed colours, indexed by Datentyp. zeile_pointer is the slot
        /// being written and zeichen_pointer the next column in it.
        /// </summary>
        private class Memory_TextWriter : TextWriter
        {
            private enum Datentyp : int
            {
                Zeichen, Farbe
            }

            internal int Max_Lines
            {
                get { lock(lock_obj) return data.Length; }
                set
                {
                    lock(lock_obj)
                    {
                        // A size equal to the current one, or below 1, leaves the buffer
                        // untouched.
                        if(data.Length == value) return;
                        if(value < 1) return;

                        var old_data = data;
                        var old_zeile_pointer = zeile_pointer;

                        data = new char[value][][];
                        zeile_pointer = 0;

                        // Copies min(old, new) lines, walking backwards from the current line in
                        // both rings so the newest lines survive. For example, old size 5 with
                        // pointer 3, shrunk to 3, copies old slots 3, 2 and 1 into new slots 0, 2
                        // and 1, and slot 0 remains the line being written.
                        for(int z1 = zeile_pointer, z2 = old_zeile_pointer, i = (data.Length < old_data.Length ? data.Length : old_data.Length); i > 0; i--)
                        {
                            data[z1] = old_data[z2];

                            if(--z1 < 0) z1 = data.Length - 1;
                            if(--z2 < 0) z2 = old_data.Length - 1;
                        }
                    }
                }
            }

            /// <summary>
            /// Walks the ring starting at the slot after zeile_pointer, which is the oldest,
            /// forward to the newest finished line. The line still being written and any empty
            /// slots are left out.
            /// </summary>
            internal string FormattedText
            {
                get
                {
                    var sb = new StringBuilder();
                    lock(lock_obj)
                    {
                        for(int i = 0, z1 = zeile_pointer; i < data.Length; i++)
                        {
                            if(++z1 == data.Length)
                                z1 = 0;

                            // die aktuell beschriebene zeile_pointer-Zeile wird übersprungen
                            if(z1 == zeile_pointer || data[z1] == null) continue;

                            // Starting at '\x00' means the first character of each line gets a
                            // colour marker, unless its packed colour is 0.
                            char letzte_farbe = '\x00';
                            for(int c = 0; c < data[z1][(int)Datentyp.Zeichen].Length; c++)
                            {
                                char zeichen = data[z1][(int)Datentyp.Zeichen][c];
                                char farbe = data[z1][(int)Datentyp.Farbe][c];

                                // Zero characters are not output and do not change the colour
                                // state.
                                if(zeichen == '\x00') continue;

                                if(letzte_farbe != farbe)
                                {
                                    letzte_farbe = farbe;
                                    // The marker is the literal text ESC[ followed by the packed
                                    // colour number and m, e.g. ESC[14m for yellow on black. It is
                                    // emitted only when the colour changes.
                                    sb.Append("ESC[" + (int)farbe + "m");
                                }
                                sb.Append(zeichen);
                            }
                            sb.AppendLine();
                        }
                    }
                    return sb.ToString();
                }
            }

            // ###################################################

            private const int block_size = 250;
            /// <summary>
            /// Guards data and both pointers across Write, Max_Lines and FormattedText.
            /// </summary>
            private object lock_obj = new object();
            private char[][][] data;

            private int zeile_pointer;
            private int zeichen_pointer;

            /// <summary>
            /// Packed colour stamped on every stored character. It is written by the outer colour
            /// properties without taking lock_obj.
            /// </summary>
            internal char farbe = (char)ConsoleColor.Gray; // 7

            internal Memory_TextWriter(int max_lines)
            {
                // Always at least one slot. Only the first line's arrays are allocated here; the
                // other slots stay null until the ring reaches them.
                data = new char[max_lines > 0 ? max_lines : 1][][];
                data[0] = new char[][] {new char[block_size], new char[block_size]};
                zeile_pointer = 0;
                zeichen_pointer = 0;
            }

            /// <summary>
            /// '\r' is never stored, so CRLF and LF line endings produce the same lines.
            /// </summary>
            public override void Write(char zeichen)
            {
                lock(lock_obj)
                {
                    // Carriage Return aussortieren >> wer braucht sowas?
                    if(zeichen == '\r')
                        return;

                    // neue Line beginnen
                    if(zeichen == '\n')
                    {
                        // On newline the finished line's arrays are trimmed to the number of
                        // characters written, so FormattedText reads exactly those characters.
                        Array.Resize(ref data[zeile_pointer][(int)Datentyp.Zeichen], zeichen_pointer);
                        Array.Resize(ref data[zeile_pointer][(int)Datentyp.Farbe], zeichen_pointer);

                        // Advancing wraps to slot 0, and the new line replaces the oldest line in
                        // that slot.
                        if(++zeile_pointer == data.Length)
                            zeile_pointer = 0;

                        data[zeile_pointer] = new char[][] {new char[block_size], new char[block_size]};
                        zeichen_pointer = 0;
                        return;
                    }

                    // on the fly Block in der Länge erweitern
                    if(data[zeile_pointer][(int)Datentyp.Zeichen].Length <= zeichen_pointer)
                    {
                        // A full line grows by block_size in both arrays, e.g. writing the 251st
                        // character resizes them from 250 to 500.
                        Array.Resize(ref data[zeile_pointer][(int)Datentyp.Zeichen], data[zeile_pointer][(int)Datentyp.Zeichen].Length + block_size);
                        Array.Resize(ref data[zeile_pointer][(int)Datentyp.Farbe], data[zeile_pointer][(int)Datentyp.Farbe].Length + block_size);
                    }

                    // aktuelles Zeichen speichern
                    data[zeile_pointer][(int)Datentyp.Zeichen][zeichen_pointer] = zeichen;

                    // Farbcode 
                    data[zeile_pointer][(int)Datentyp.Farbe][zeichen_pointer] = farbe;

                    ++zeichen_pointer;
                }
            }

            public override Encoding Encoding
            {
                get { return Const.Encoding_OS; }
            }
        }
    }
}
