using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Windows.Forms;
using CalreTo.Remoting;
using CalreTo.Shared;

namespace CalreTo.Client
{
    internal static class Tools
    {
        // Console colours (ConsoleColor 0-15), as the service marks them in its log
        private static readonly Color[] konsolenfarben =
        {
            Color.Black, Color.Navy, Color.Green, Color.Teal, Color.Maroon, Color.Purple, Color.Olive, Color.Silver,
            Color.Gray, Color.Blue, Color.Lime, Color.Cyan, Color.Red, Color.Magenta, Color.Yellow, Color.White
        };

        /// <summary>
        /// Starts all active profiles that can be started manually (Import, barcode recognition and AutoIndex).
        /// </summary>
        internal static bool? StartProfile(IRemoting remoting)
        {
            try
            {
                return remoting.StartImport() & remoting.StartBarcodeerkennung() & remoting.StartAutoIndex();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Die Profile konnten nicht gestartet werden.\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Entry of the autostart selection; data is the mode. The mode's number gives its kind (see the
        /// service's Tools.ProfileShouldRunNow): up to one week it is an interval in minutes, then a
        /// weekly point in time, then a daily point in time.
        /// </summary>
        internal static DataWrapper GetDataWrapperFromAutostartModi(AutoStart_Modis modus)
        {
            int minuten = (int)modus;
            string text;
            if (minuten < 0)
                text = "kein Autostart";
            else if (minuten < 60)
                text = minuten == 1 ? "jede Minute" : $"alle {minuten} Minuten";
            else if (minuten < 60 * 24 * 7)
                text = minuten == 60 ? "jede Stunde" : $"alle {minuten / 60} Stunden";
            else if (minuten < 60 * 24 * 14)
                text = $"jeden {new[] { "Montag", "Dienstag", "Mittwoch", "Donnerstag", "Freitag", "Samstag", "Sonntag" }[minuten / (60 * 24) - 7]} um {minuten % (60 * 24) / 60}:00 Uhr";
            else if (minuten < 60 * 24 * 21)
                text = $"täglich um {minuten % (60 * 24) / 60}:00 Uhr";
            else
                return null;
            return new DataWrapper(text, data: modus);
        }

        /// <summary>
        /// Shortens the text at its end (with "...") until it fits the width.
        /// </summary>
        internal static string ShrinkText(Graphics graphics, Font font, string text, int max_width)
        {
            if (graphics.MeasureString(text, font).Width <= max_width)
                return text;
            for (int laenge = text.Length - 1; laenge > 0; laenge--)
            {
                string gekuerzt = text.Substring(0, laenge) + "...";
                if (graphics.MeasureString(gekuerzt, font).Width <= max_width)
                    return gekuerzt;
            }
            return "...";
        }

        internal static void Clipboard_SetText(string text)
        {
            // The clipboard may be held briefly by another program: 5 attempts, 100 ms apart
            Clipboard.SetDataObject(text, true, 5, 100);
        }

        /// <summary>
        /// Shows the service's log. The text carries colour marks "ESC[n]m" (n = background * 16 +
        /// foreground as ConsoleColor); with farben they are shown as colours, otherwise just removed.
        /// With highlighting the matches of Const.History_Highlight_Definition are coloured as well.
        /// </summary>
        internal static void FillRichTextBoxWithHistory(RichTextBox richtextbox, History history, bool highlighting, bool farben)
        {
            StringBuilder text = new StringBuilder();
            // Sections (start, length, colour) whose colours are not those of the RichTextBox
            var abschnitte = new System.Collections.Generic.List<Tuple<int, int, int>>();
            string quelle = (history.formatted_text ?? "").Replace("\r\n", "\n");
            int farbe = (int)ConsoleColor.Gray, pos = 0;
            while (pos < quelle.Length)
            {
                int marke = quelle.IndexOf("ESC[", pos, StringComparison.Ordinal);
                int ende = marke < 0 ? -1 : quelle.IndexOf('m', marke);
                string stueck = quelle.Substring(pos, (ende < 0 ? quelle.Length : marke) - pos);
                if (stueck.Length > 0 && (konsolenfarben[farbe & 0x0F] != richtextbox.ForeColor || konsolenfarben[(farbe >> 4) & 0x0F] != richtextbox.BackColor))
                    abschnitte.Add(Tuple.Create(text.Length, stueck.Length, farbe));
                text.Append(stueck);
                if (ende < 0)
                    break;
                if (!int.TryParse(quelle.Substring(marke + 4, ende - marke - 4), out farbe))
                    farbe = (int)ConsoleColor.Gray;
                pos = ende + 1;
            }

            string inhalt = text.ToString();
            richtextbox.Text = inhalt;
            if (farben)
            {
                foreach (var abschnitt in abschnitte)
                    Faerben(richtextbox, inhalt, abschnitt.Item1, abschnitt.Item2, konsolenfarben[abschnitt.Item3 & 0x0F], konsolenfarben[(abschnitt.Item3 >> 4) & 0x0F]);
            }
            if (highlighting)
            {
                foreach (Const.History_Highlight_Definition_Entry definition in Const.History_Highlight_Definition)
                {
                    foreach (System.Text.RegularExpressions.Match treffer in definition.Regex.Matches(inhalt))
                    {
                        var gruppe = definition.Regex_Group.HasValue ? treffer.Groups[definition.Regex_Group.Value] : treffer;
                        Faerben(richtextbox, inhalt, gruppe.Index, gruppe.Length,
                            definition.ForeColor.HasValue ? konsolenfarben[(int)definition.ForeColor.Value] : (Color?)null,
                            definition.BackColor.HasValue ? konsolenfarben[(int)definition.BackColor.Value] : (Color?)null);
                    }
                }
            }
            richtextbox.Select(0, 0);
        }

        // Colours line by line, leaving out the line breaks: Mono fails on a selection that ends at the start of a line
        private static void Faerben(RichTextBox richtextbox, string inhalt, int start, int laenge, Color? vordergrund, Color? hintergrund)
        {
            for (int ende = start + laenge; start < ende; start++)
            {
                int zeilenende = inhalt.IndexOf('\n', start, ende - start);
                if (zeilenende < 0)
                    zeilenende = ende;
                if (zeilenende > start)
                {
                    richtextbox.Select(start, zeilenende - start);
                    if (vordergrund.HasValue)
                        richtextbox.SelectionColor = vordergrund.Value;
                    if (hintergrund.HasValue)
                        richtextbox.SelectionBackColor = hintergrund.Value;
                }
                start = zeilenende;
            }
        }

        /// <summary>
        /// IRemoting.GetAktStatus. Mono does not carry the content of the out parameter StatusException? into
        /// the caller's variable (it arrives with HasValue set, but empty); there the call is sent as a
        /// message and the out values are read from the reply.
        /// </summary>
        internal static bool? GetAktStatus(IRemoting remoting, out short status_no, out string status_profil, out string status_text, out short status_percent, out StatusException? status_exception)
        {
            if (Type.GetType("Mono.Runtime") == null)
                return remoting.GetAktStatus(out status_no, out status_profil, out status_text, out status_percent, out status_exception);

            MethodInfo methode = typeof(IRemoting).GetMethod(nameof(IRemoting.GetAktStatus));
            IMethodReturnMessage antwort = (IMethodReturnMessage)RemotingServices.GetRealProxy(remoting).Invoke(new MethodCall(new Header[]
            {
                new Header("__MethodName", methode.Name),
                new Header("__TypeName", typeof(IRemoting).AssemblyQualifiedName),
                new Header("__MethodSignature", methode.GetParameters().Select(p => p.ParameterType).ToArray()),
                new Header("__Args", new object[5])
            }));
            if (antwort.Exception != null)
                throw antwort.Exception;
            status_no = (short)antwort.OutArgs[0];
            status_profil = (string)antwort.OutArgs[1];
            status_text = (string)antwort.OutArgs[2];
            status_percent = (short)antwort.OutArgs[3];
            status_exception = (StatusException?)antwort.OutArgs[4];
            return (bool?)antwort.ReturnValue;
        }

        /// <summary>
        /// Mono's DataGridView never raises CurrentCellDirtyStateChanged. There a choice in a combo box cell of the
        /// grids raises it from the editing control's selection change, as Windows does; the call is queued, so that the
        /// handler ends the edit only once the combo box has handled its own input (key or mouse).
        /// </summary>
        internal static void RaiseCurrentCellDirtyStateChangedOnMono(params DataGridView[] grids)
        {
            if (Type.GetType("Mono.Runtime") == null)
                return;
            MethodInfo raise = typeof(DataGridView).GetMethod("OnCurrentCellDirtyStateChanged", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (DataGridView grid in grids)
            {
                EventHandler selection_changed = (sender, e) => grid.BeginInvoke(new Action(() => raise.Invoke(grid, new object[] { EventArgs.Empty })));
                grid.EditingControlShowing += (sender, e) =>
                {
                    if (e.Control is DataGridViewComboBoxEditingControl combobox)
                    {
                        combobox.SelectedIndexChanged -= selection_changed;
                        combobox.SelectedIndexChanged += selection_changed;
                    }
                };
            }
        }
    }
}
