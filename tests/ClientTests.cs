/*
 * Drives the client's windows in the test process against the server fixture shared by the
 * "Server" collection. Each test first sets the configuration it relies on over the remoting
 * interface, then checks the result through the service's history text, its getters or the saved
 * Config.xml. A modal window blocks the test thread until it closes, so the replies to message
 * boxes, file dialogs and dialogs are armed first with Dialoge, Antwort and Datei, and only then
 * is the button clicked. Warten pumps the message loop until a condition holds. C finds a control
 * by name, and Feld reads a private field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Windows.Forms;
using CalreTo.Remoting;
using Xunit;

namespace CalreTo.Tests
{
    /// <summary>
    /// The client's windows in the test process (Mono, Xvfb) against the service of the "Server" collection.
    /// </summary>
    [Collection("Server")]
    public class ClientTests
    {
        /// <summary>
        /// The same fixture instance is handed to every test of the collection, so configuration
        /// changes made here stay in place for later tests.
        /// </summary>
        private readonly ServerFixture fixture;
        /// <summary>
        /// Read through the fixture on every access rather than copied once.
        /// </summary>
        private IRemoting Remoting => fixture.Remoting;

        public ClientTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        #region Hilfen
        /// <summary>
        /// Polls every 50 ms, at most sekunden * 20 times, so the default of 30 gives 600 rounds.
        /// Between polls DoEvents lets forms, timers and posted messages run. The final Assert
        /// checks the condition once more, so a timeout fails the test instead of returning
        /// quietly.
        /// </summary>
        internal static void Warten(Func<bool> bedingung, int sekunden = 30)
        {
            for (int i = 0; i < sekunden * 20 && !bedingung(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(bedingung());
        }

        /// <summary>
        /// Find with true searches all descendants. Single throws if the name is missing or appears
        /// on more than one control.
        /// </summary>
        internal static T C<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Looks only at fields declared on the runtime type; a private field of a base class is
        /// not found. A missing field gives null, and GetValue then throws.
        /// </summary>
        internal static T Feld<T>(object obj, string name) => (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);

        /// <summary>
        /// Depth-first, with each control listed before its own children.
        /// </summary>
        private static IEnumerable<Control> Alle(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Alle(c)));

        /// <summary>
        /// Operates the next newly opened modal windows (MessageBox, file dialog, dialog) in turn, one step per
        /// window. The step runs from the window's message loop, so that it can itself open modal windows
        /// again.
        /// </summary>
        internal static void Dialoge(params Action<Form>[] schritte)
        {
            // With no steps, no timer is started.
            if (schritte.Length == 0)
                return;
            var offen = new Queue<Action<Form>>(schritte);
            // Snapshot of the windows already open, so only windows opened afterwards get a step.
            var bekannt = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A Windows Forms timer ticks on the UI thread. It therefore also fires inside the
            // modal loop that the clicked button's handler enters.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Takes at most one new visible modal window per tick, the last one in OpenForms.
                Form neu = Application.OpenForms.Cast<Form>().LastOrDefault(f => !bekannt.Contains(f) && f.Visible && f.Modal);
                if (neu == null)
                    return;
                // Marked as seen so a window still open at the next tick does not take a second
                // step.
                bekannt.Add(neu);
                Action<Form> schritt = offen.Dequeue();
                // Once the last step is handed out the timer stops, so later windows are left
                // alone.
                if (offen.Count == 0)
                    timer.Stop();
                // Posting the step to the window's own queue runs it from that window's message
                // loop, after the tick has returned.
                neu.BeginInvoke(new Action(() => schritt(neu)));
            };
            timer.Start();
        }

        /// <summary>
        /// Posts a window message as X11 input reaches Mono's message queue, and lets the queue run.
        /// </summary>
        internal static void Nachricht(Control control, int msg, int wparam, int lparam = 0)
        {
            // The message number is converted to the Msg enum, which the four-parameter
            // PostMessage expects.
            Type typ = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                .Single(m => m.Name == "PostMessage" && m.GetParameters().Length == 4).Invoke(null, new object[] { control.Handle, Enum.ToObject(typ, msg), (IntPtr)wparam, (IntPtr)lparam });
            // Without this pump the posted message would still be waiting in the queue when the
            // caller checks the control.
            Application.DoEvents();
        }

        /// <summary>
        /// Types the text into the focused control as the keyboard does (WM_CHAR).
        /// </summary>
        internal static void Tippen(Control control, string text)
        {
            // One message per character, with the character code as wparam.
            foreach (char zeichen in text)
                Nachricht(control, 0x102, zeichen);
        }

        /// <summary>
        /// Reads the text field of the message box form through Feld.
        /// </summary>
        internal static string Meldung(Form messagebox) => Feld<string>(messagebox, "msgbox_text");

        /// <summary>
        /// Keeps the box's text, then sets DialogResult, which closes the modal window and becomes
        /// its result.
        /// </summary>
        internal static Action<Form> Antwort(List<string> meldungen, DialogResult antwort = DialogResult.OK) => f =>
        {
            meldungen.Add(Meldung(f));
            f.DialogResult = antwort;
        };

        internal static Action<Form> Datei(string pfad)
        {
            // Mono's file dialog opens in the folder used last (~/.mono/mwf_config); if that no longer exists, in the
            // Desktop, and then rejects every file name as long as ~/Desktop is missing
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", Path.GetDirectoryName(pfad) });
            return f =>
            {
                // The editable combo box is the file name field; it gets the whole path.
                Alle(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = pfad;
                // The button is matched by its label, so the same step serves both the open and
                // the save dialog.
                Alle(f).OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
            };
        }

        /// <summary>
        /// The guid comes from the name's hash, so equal names give equal guids within one run. The
        /// connector name is one the service cannot find, which the error test relies on.
        /// </summary>
        internal static ImportProfil Importprofil(string name, bool manuell) =>
            new ImportProfil { guid = name.GetHashCode(), profilname = name, aktiv = true, manuell_startbar = manuell, ext_im_connector = "CalreTo.Data.Import.Fehlt" };

        /// <summary>
        /// Opens the main window; every MessageBox it shows is closed and its text kept.
        /// </summary>
        private Client.MainForm Hauptfenster(List<string> meldungen)
        {
            // The client registers its own TCP channel
            foreach (IChannel channel in ChannelServices.RegisteredChannels)
                ChannelServices.UnregisterChannel(channel);
            Remoting.GetAktStatus(out _, out _, out _, out _, out _);
            var main = new Client.MainForm();
            // Starts empty, so any modal window that is open on the first tick is answered too.
            var bekannt = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // bekannt.Add returns false for windows already seen, so each window is answered
                // once. ToList fixes the set before the replies are posted.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && bekannt.Add(f)).ToList())
                    f.BeginInvoke(new Action(() => Antwort(meldungen)(f)));
            };
            // Without this the timer would keep ticking after the test and answer any later modal
            // window.
            main.FormClosed += (s, e) => timer.Stop();
            timer.Start();
            main.Show();
            // The main window counts as ready once its config button is enabled and the status
            // label has moved past the loading text.
            Warten(() => C<Button>(main, "config_button").Enabled && C<Label>(main, "status_label").Text != "Status: Loading...");
            return main;
        }

        private Client.Einstellungen Einstellungen(params Action<Form>[] dialoge)
        {
            // These two disabled buttons are what the form stores as start_button and
            // config_button; the save test checks that saving enables both.
            var einstellungen = new Client.Einstellungen(Remoting, new Button { Enabled = false }, new Button { Enabled = false });
            // Armed before Show, because showing the form can itself open a modal window, such as
            // the admin password prompt.
            Dialoge(dialoge);
            einstellungen.Show();
            // Lets the load handlers fill the controls before the caller reads them.
            Application.DoEvents();
            return einstellungen;
        }

        /// <summary>
        /// Checks what the service actually wrote to disk, not only what it returns.
        /// </summary>
        private string ConfigXml => File.ReadAllText(Path.Combine(fixture.Server.Dir, "Config.xml"));

        /// <summary>
        /// Assumes the history only grows at its end: the part after the earlier text's length is
        /// what came since.
        /// </summary>
        private string Neu(string vorher) => RemotingTests.History(Remoting).Substring(vorher.Length);
        #endregion

        [Fact]
        public void Hauptfenster_ZeigtStatusUndFortschritt_UndDenFehlerDesDienstes()
        {
            var meldungen = new List<string>();
            // Every message box is closed by Hauptfenster, and its text is collected in meldungen.
            var main = Hauptfenster(meldungen);
            Assert.StartsWith("Profil: ", C<Label>(main, "profil_label").Text);

            // Starting a profile whose connector cannot be found makes the service report an error
            // that the main window then shows.
            Remoting.StartImport(new List<ImportProfil> { Importprofil("IM-Fehler", true) });
            // "[Zeitpunkt]: Es ist ein Fehler aufgetreten.\r\n-> Text" (Mono: the text only arrives through Tools.GetAktStatus)
            Warten(() => meldungen.Any(m => m.StartsWith("[") && m.EndsWith("]: Es ist ein Fehler aufgetreten.\r\n-> Der Konnektor konnte nicht gefunden werden.")));
            Assert.Contains("(ERROR!)", C<Label>(main, "status_label").Text);
            main.Close();
        }

        [Fact]
        public void Hauptfenster_StartetAlleManuellStartbarenAktivenProfile()
        {
            Config config = Remoting.GetConfig();
            // Only the manually startable import profile may start. The AutoIndex profile is
            // startable but is left inactive by default, so it must count 0.
            config.import_profile = new List<ImportProfil> { Importprofil("IM-Manuell", true), Importprofil("IM-Auto", false) };
            config.barcode_profile = new List<BarcodeProfil>();
            config.autoindex_profile = new List<AutoIndexProfil> { new AutoIndexProfil { profilname = "AI-Inaktiv", manuell_startbar = true } };
            Assert.True(Remoting.SetConfig(config));
            var main = Hauptfenster(new List<string>());
            string vorher = RemotingTests.History(Remoting);

            C<Button>(main, "start_button").PerformClick();
            // Waits until the profile has actually run before the start lines are checked.
            RemotingTests.WaitForHistory(Remoting, "Aktives Profil: IM-Manuell");
            Assert.Contains("Import-Profile werden manuell gestartet (1 Profile)", Neu(vorher));
            Assert.Contains("Barcode-Profile werden manuell gestartet (0 Profile)", Neu(vorher));
            Assert.Contains("AutoIndex-Profile werden manuell gestartet (0 Profile)", Neu(vorher));
            Assert.DoesNotContain("IM-Auto", Neu(vorher));
            main.Close();
        }

        [Fact]
        public void Einstellungen_ZeigenDieWerteDesDienstes_UndSpeichernAenderungenUndGeloeschteProfile()
        {
            Config config = Remoting.GetConfig();
            config.docuware_login_ps_baseurl = "file:///srv/vorher";
            config.admin_kennwort = "";
            config.import_profile = new List<ImportProfil> { Importprofil("IM-Bleibt", true), Importprofil("IM-Weg", true) };
            config.quickfinder_profile = new List<QuickFinderProfil> { new QuickFinderProfil { profilname = "QF-Weg" } };
            Assert.True(Remoting.SetConfig(config));

            // Two Yes answers, taken in turn by the next two modal windows, which here are raised
            // by the two delete buttons clicked below.
            var einstellungen = Einstellungen(Antwort(new List<string>(), DialogResult.Yes), Antwort(new List<string>(), DialogResult.Yes));
            Assert.Equal("file:///srv/vorher", C<TextBox>(einstellungen, "ps_baseurl_textBox").Text);
            Assert.Equal(2, C<ComboBox>(einstellungen, "import_comboBox").Items.Count);
            C<TextBox>(einstellungen, "ps_baseurl_textBox").Text = "file:///srv/nachher";
            // A number typed over the one typed before, after the box had lost the focus, is the one saved
            var threads = C<NumericUpDown>(einstellungen, "barcode_max_threads_numericUpDown");
            // Typing 8, leaving the box, then typing 7 and leaving again must leave 7, not the
            // first value or a mix of both.
            foreach (string zahl in new[] { "8", "7" })
            {
                threads.Focus();
                // Selecting all the text makes the typed digit replace it instead of being
                // appended.
                threads.Select(0, threads.Text.Length);
                Tippen(threads, zahl);
                C<TextBox>(einstellungen, "org_textBox").Focus();
            }
            Assert.Equal("7", threads.Text);
            C<NumericUpDown>(einstellungen, "ausfuehrungsoffset_numericUpDown").Value = 30;
            // Index 1 is IM-Weg, the second profile set above; the checks on Config.xml confirm
            // that this is the one removed.
            C<ComboBox>(einstellungen, "import_comboBox").SelectedIndex = 1;
            C<Button>(einstellungen, "import_loeschen_button").PerformClick();
            C<Button>(einstellungen, "quickfinder_loeschen_button").PerformClick();
            Assert.Single(C<ComboBox>(einstellungen, "import_comboBox").Items);
            C<Button>(einstellungen, "speichern_button").PerformClick();
            // Saving closes or hides the form, so either state ends the wait.
            Warten(() => einstellungen.IsDisposed || !einstellungen.Visible);
            // Saving has enabled the two buttons passed in when the form was built.
            Assert.True(Feld<Button>(einstellungen, "start_button").Enabled && Feld<Button>(einstellungen, "config_button").Enabled);

            Assert.Contains("file:///srv/nachher", ConfigXml);
            Assert.Contains("<Barcode_Max_Threads>7</Barcode_Max_Threads>", ConfigXml);
            Assert.Contains("<Profile_Ausfuehrungsoffset>30</Profile_Ausfuehrungsoffset>", ConfigXml);
            Assert.Contains("IM-Bleibt", ConfigXml);
            Assert.DoesNotContain("IM-Weg", ConfigXml);
            Assert.DoesNotContain("QF-Weg", ConfigXml);
        }

        [Fact]
        public void Protokoll_ZeigtAktualisiertSpeichertKopiert_StartetProfile_UndSetztDieZeilenzahl()
        {
            Config config = Remoting.GetConfig();
            config.import_profile = new List<ImportProfil> { Importprofil("IM-Menue", false) };
            config.autoindex_profile = new List<AutoIndexProfil> { new AutoIndexProfil { profilname = "AI-Menue", aktiv = true } };
            Assert.True(Remoting.SetConfig(config));
            var protokoll = new Client.Protokoll(Remoting, config);
            protokoll.Show();
            var text = C<RichTextBox>(protokoll, "protokoll_richTextBox");
            // Waits for the first history line to be loaded into the box.
            Warten(() => text.Text.Contains("[REMOTING]: Client hat sich verbunden."));
            Assert.DoesNotContain("ESC[", text.Text);
            var menue = Feld<ContextMenuStrip>(protokoll, "contextmenu");
            ToolStripMenuItem Eintrag(ToolStripItemCollection items, string name) => items.OfType<ToolStripMenuItem>().Single(i => i.Text == name);

            // Highlighting: "REMOTING" of "[REMOTING]" black on white. Mono reports the text colour of a selection truthfully
            // (its background colour is only the one last set): black stands on the word and not on its brackets
            Eintrag(Eintrag(menue.Items, "Hightlighting...").DropDownItems, "an").PerformClick();
            // wort points at the R after the bracket. With REMOTING being 8 letters, wort + 7 is
            // the G and wort + 8 the closing bracket, so the expected colours are false, true,
            // true, false.
            int wort = text.Text.IndexOf("[REMOTING]") + 1;
            Assert.Equal(new[] { false, true, true, false }, new[] { wort - 1, wort, wort + 7, wort + 8 }.Select(i =>
            {
                text.Select(i, 1);
                return text.SelectionColor.ToArgb() == System.Drawing.Color.Black.ToArgb();
            }));

            // refresh, refresh automatically
            string datei1 = Path.Combine(fixture.Server.Dir, "p1_" + Guid.NewGuid() + ".xml"), datei2 = Path.Combine(fixture.Server.Dir, "p2_" + Guid.NewGuid() + ".xml");
            Remoting.CreateBackup(datei1);
            C<Button>(protokoll, "update_button").PerformClick();
            Assert.Contains(datei1, text.Text);
            // The 5-second refresh has to show the second backup within Warten's 30 seconds, with
            // no button click.
            Eintrag(Eintrag(menue.Items, "Automatische Aktualisierung...").DropDownItems, "5 Sekunden").PerformClick();
            Remoting.CreateBackup(datei2);
            Warten(() => text.Text.Contains(datei2));

            // save, copy
            string export = Path.Combine(fixture.Server.Dir, "protokoll.txt");
            var meldungen = new List<string>();
            // First the save dialog gets the path, then the success box is answered and its text
            // kept.
            Dialoge(Datei(export), Antwort(meldungen));
            C<Button>(protokoll, "save_button").PerformClick();
            Assert.Equal("Das Protokoll wurde erfolgreich exportiert.", meldungen.Single());
            Assert.Contains("<Start - Protokollausgabe>\r\n", File.ReadAllText(export));
            Assert.Contains(datei2, File.ReadAllText(export));
            Eintrag(menue.Items, "Alles auswählen").PerformClick();
            Eintrag(menue.Items, "Kopieren").PerformClick();
            // Copying the selection must put the latest history line on the clipboard.
            Assert.Contains(datei2, Clipboard.GetText());

            // start profiles: all, per kind, one
            string vorher = RemotingTests.History(Remoting);
            // The all-manual start finds no import profile, since IM-Menue is not manually
            // startable; the AutoIndex start finds one; starting IM-Menue by name gives the second
            // import line with 1.
            Eintrag(menue.Items, "Alle manuell ausführbare Profile starten").PerformClick();
            Eintrag(Eintrag(menue.Items, "AutoIndex-Profile starten...").DropDownItems, "Alle Profile starten").PerformClick();
            Eintrag(Eintrag(menue.Items, "Import-Profile starten...").DropDownItems, "IM-Menue").PerformClick();
            RemotingTests.WaitForHistory(Remoting, "Aktives Profil: IM-Menue");
            Assert.Contains("Import-Profile werden manuell gestartet (0 Profile)", Neu(vorher));
            Assert.Contains("Barcode-Profile werden manuell gestartet (0 Profile)", Neu(vorher));
            Assert.Contains("AutoIndex-Profile werden manuell gestartet (1 Profile)", Neu(vorher));
            Assert.Contains("Import-Profile werden manuell gestartet (1 Profile)", Neu(vorher));

            // settings: number of lines
            Dialoge(f => { C<NumericUpDown>(f, "max_zeilen_numericUpDown").Value = 3000; C<Button>(f, "uebernehmen_button").PerformClick(); });
            Eintrag(menue.Items, "Einstellungen").PerformClick();
            Assert.Equal(3000, Remoting.GetHistory().max_lines);
            // Sets the line count to 2500 after the check.
            Remoting.SetHistory_MaxLines(2500);
            protokoll.Close();
        }

        [Fact]
        public void Registrierung_ZeigtDieDemolizenz_UndMeldetEineDateiOhneLizenz()
        {
            var registrierung = new Client.Registrierung(Remoting.GetConfig(), Remoting);
            registrierung.Show();
            Assert.Equal("Demo License", C<Label>(registrierung, "lizenztyp_text").Text);
            Assert.Equal("gültig", C<Label>(registrierung, "status_text").Text);
            Assert.True(C<CheckBox>(registrierung, "barcode_checkBox").Checked);
            Assert.True(C<CheckBox>(registrierung, "servicesocket_checkBox").Checked);
            Assert.Equal(System.Drawing.Color.Green, C<CheckBox>(registrierung, "servicesocket_checkBox").BackColor);

            string datei = Path.Combine(fixture.Server.Dir, "keine_lizenz.xml");
            // Well-formed XML that holds no license data.
            File.WriteAllText(datei, "<Lizenz><Name>Muster</Name></Lizenz>");
            var meldungen = new List<string>();
            // File dialog first, then the error box whose text is kept.
            Dialoge(Datei(datei), Antwort(meldungen));
            C<Button>(registrierung, "load_license_button").PerformClick();
            Assert.Equal("Die Lizenzdatei konnte nicht importiert werden.", meldungen.Single());
            // A failed import leaves the demo license in place.
            Assert.Equal("Demo License", Remoting.GetLicenseInfos().license_typ);
            registrierung.Close();
        }

        [Fact]
        public void AdminKennwort_WirdGesetzt_BeimOeffnenAbgefragt_UndGeleert()
        {
            Config config = Remoting.GetConfig();
            // An empty password means opening the settings asks for none.
            config.admin_kennwort = "";
            Assert.True(Remoting.SetConfig(config));
            var meldungen = new List<string>();
            var einstellungen = Einstellungen();
            // Steps for the password change dialog and the confirmation box it shows.
            Dialoge(f =>
            {
                // A chained assignment fills both new password fields with the same text.
                C<TextBox>(f, "neues_kennwort_textBox").Text = C<TextBox>(f, "neues_kennwort_2_textBox").Text = "Admin-1";
                C<Button>(f, "kennwort_aendern_button").PerformClick();
            }, Antwort(meldungen));
            C<Button>(einstellungen, "admin_kennwort_button").PerformClick();
            einstellungen.Close();
            Assert.Equal("Admin-1", Remoting.GetConfig().admin_kennwort);

            // Answers the password prompt that the settings form shows on opening now that a
            // password is set.
            Action<Form> Kennwort(string kennwort) => f =>
            {
                C<TextBox>(f, "admin_kennwort_textBox").Text = kennwort;
                C<Button>(f, "admin_kennwort_button").PerformClick();
            };
            // A wrong password must produce the error box and leave the form closed or hidden.
            einstellungen = Einstellungen(Kennwort("falsch"), Antwort(meldungen));
            Warten(() => einstellungen.IsDisposed || !einstellungen.Visible);
            Assert.Equal("Das Admin-Kennwort ist falsch.", meldungen.Last());

            // The right password gets no further box, and the form stays visible.
            einstellungen = Einstellungen(Kennwort("Admin-1"));
            Assert.True(einstellungen.Visible);
            Dialoge(f =>
            {
                C<TextBox>(f, "altes_kennwort_textBox").Text = "Admin-1";
                // The checkbox clears the password, so no new one is typed.
                C<CheckBox>(f, "leeres_kennwort_checkBox").Checked = true;
                C<Button>(f, "kennwort_aendern_button").PerformClick();
            }, Antwort(meldungen));
            C<Button>(einstellungen, "admin_kennwort_button").PerformClick();
            einstellungen.Close();
            Assert.Equal("", Remoting.GetConfig().admin_kennwort);
        }

        [Fact]
        public void Sicherung_WirdErstellt_UndWiederhergestellt()
        {
            Config config = Remoting.GetConfig();
            config.barcode_profile = new List<BarcodeProfil> { new BarcodeProfil { guid = 4711, profilname = "BC-Gesichert" } };
            config.admin_kennwort = "";
            Assert.True(Remoting.SetConfig(config));
            string datei = Path.Combine(fixture.Server.Dir, "sicherung_" + Guid.NewGuid() + ".xml");
            var meldungen = new List<string>();
            var einstellungen = Einstellungen();
            // The save dialog receives the backup path, then the success box is answered.
            Dialoge(Datei(datei), Antwort(meldungen));
            C<Button>(einstellungen, "sicherung_button").PerformClick();
            Assert.Equal("Die Sicherung wurde erfolgreich erstellt.", meldungen.Last());
            Assert.Contains("BC-Gesichert", File.ReadAllText(datei));

            // Clears the profiles in the service, so only a working restore can bring BC-Gesichert
            // back.
            config.barcode_profile.Clear();
            Assert.True(Remoting.SetConfig(config));
            // File dialog, a question answered Yes, then the success box.
            Dialoge(Datei(datei), Antwort(meldungen, DialogResult.Yes), Antwort(meldungen));
            C<Button>(einstellungen, "wiederherstellen_button").PerformClick();
            Assert.Equal("Die Sicherung wurde erfolgreich wiederhergestellt.", meldungen.Last());
            // The restored profile must show in the open form as well as in Config.xml.
            Assert.Equal("BC-Gesichert", C<ComboBox>(einstellungen, "barcode_comboBox").Text);
            Assert.Contains("BC-Gesichert", ConfigXml);
            einstellungen.Close();
        }
    }
}
