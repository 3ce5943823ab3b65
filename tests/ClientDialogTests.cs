/*
 * Drives the client's settings window and its import, AutoIndex, barcode and QuickFinder profile
 * dialogs through their controls. They run against a file-based store with one archive, two
 * baskets and an organization, and use the plug-ins copied from the install folder. Profildialog
 * opens a dialog through a settings button and runs a test step inside it. Zuweisen sets
 * assignment grid rows the way user input reaches them, and Maus and Ziehen feed mouse input to
 * the barcode viewer. Four of the tests save a profile, check what the service's configuration
 * then holds, and reopen the profile to check that it shows what was saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalreTo.Remoting;
using Xunit;
using static CalreTo.Tests.ClientTests;

namespace CalreTo.Tests
{
    /// <summary>
    /// The four profile dialogs from the client's settings, against the store of the DocuWare stand-in and the
    /// built plug-ins of the install folder.
    /// </summary>
    [Collection("Server")]
    public class ClientDialogTests
    {
        /// <summary>
        /// Created once for the class, the first time it is used, and shared by all its tests; the
        /// constructor points the service's login at it before every test.
        /// </summary>
        private static readonly string Store = CreateStore();
        private readonly IRemoting Remoting;

        /// <summary>
        /// Runs before each test, so the copy and the configuration update happen every time; files
        /// already in place are left alone unless the rule below applies.
        /// </summary>
        public ClientDialogTests(ServerFixture fixture)
        {
            Remoting = fixture.Remoting;
            // The client finds the plug-ins (and what they need) next to itself, here: next to the tests
            foreach (string datei in Directory.GetFiles(TestServer.InstallDir))
            {
                string ziel = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(datei));
                // Missing files are copied. Existing ones are overwritten only for CalreTo.Data.*
                // plug-ins that are older than the install folder's copy, so fresh plug-in builds
                // reach the client.
                if (!File.Exists(ziel) || (Path.GetFileName(datei).StartsWith("CalreTo.Data.") && File.GetLastWriteTimeUtc(ziel) < File.GetLastWriteTimeUtc(datei)))
                    File.Copy(datei, ziel, true);
            }
            // With this login the service reads cabinets, baskets and users from the store folder,
            // and the dialogs list them.
            Config config = Remoting.GetConfig();
            config.docuware_login_ps_baseurl = "file://" + Store;
            config.docuware_login_org = "Muster GmbH";
            config.docuware_login_username = "admin";
            config.docuware_login_password = "geheim";
            config.admin_kennwort = "";
            Assert.True(Remoting.SetConfig(config));
        }

        /// <summary>
        /// Writes the organization (an active user admin, an inactive user alt, a role and a
        /// group), the archive Rechnungen and the baskets Eingang and Ausgang. The archive holds a
        /// system field and text, decimal, date, datetime and table fields. It has three search
        /// dialogs: D1, the default, with NAME, DATUM and a hidden BETRAG; D2 with NUMMER; and D3
        /// with no fields.
        /// </summary>
        private static string CreateStore()
        {
            string dir = Path.Combine(Path.GetTempPath(), "calreto_dialoge_" + Guid.NewGuid().ToString("N"));
            // Creates the folders of the relative path before writing.
            void Write(string name, string text)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, name)));
                File.WriteAllText(Path.Combine(dir, name), text);
            }
            Write("organization.xml", "<Organization Name=\"Muster GmbH\"><User Id=\"U1\" Name=\"admin\" Password=\"geheim\" /><User Id=\"U2\" Name=\"alt\" Active=\"false\" />"
                + "<Role Id=\"R1\" Name=\"Buchhaltung\" Active=\"true\" /><Group Id=\"G1\" Name=\"Alle\" Active=\"true\" /></Organization>");
            Write("cabinets/archiv/cabinet.xml", "<FileCabinet Name=\"Rechnungen\">"
                + "<Field DBFieldName=\"DWDOCID\" DWFieldType=\"Int\" Scope=\"System\" /><Field DBFieldName=\"NAME\" DisplayName=\"Name\" DWFieldType=\"Text\" Length=\"40\" />"
                + "<Field DBFieldName=\"NUMMER\" DisplayName=\"Nummer\" DWFieldType=\"Text\" Length=\"40\" /><Field DBFieldName=\"BELEG\" DisplayName=\"Beleg\" DWFieldType=\"Text\" Length=\"40\" /><Field DBFieldName=\"BETRAG\" DisplayName=\"Betrag\" DWFieldType=\"Decimal\" Precision=\"2\" />"
                + "<Field DBFieldName=\"DATUM\" DisplayName=\"Datum\" DWFieldType=\"Date\" /><Field DBFieldName=\"ZEIT\" DisplayName=\"Zeit\" DWFieldType=\"DateTime\" />"
                + "<Field DBFieldName=\"POS\" DisplayName=\"Positionen\" DWFieldType=\"Table\"><Column DBFieldName=\"ARTIKEL\" DisplayName=\"Artikel\" DWFieldType=\"Text\" Length=\"40\" /></Field>"
                + "<Dialog Id=\"D1\" DisplayName=\"Suche\" Type=\"Search\" IsDefault=\"true\"><Field DBFieldName=\"NAME\" DlgLabel=\"Name\" Visible=\"true\" />"
                + "<Field DBFieldName=\"DATUM\" DlgLabel=\"Datum\" Visible=\"true\" /><Field DBFieldName=\"BETRAG\" DlgLabel=\"Betrag\" Visible=\"false\" /></Dialog>"
                + "<Dialog Id=\"D2\" DisplayName=\"Nummernsuche\" Type=\"Search\"><Field DBFieldName=\"NUMMER\" DlgLabel=\"Nummer\" Visible=\"true\" /></Dialog>"
                + "<Dialog Id=\"D3\" DisplayName=\"custom\" Type=\"Search\" /></FileCabinet>");
            Write("cabinets/eingang/cabinet.xml", "<FileCabinet Name=\"Eingang\" IsBasket=\"true\" />");
            Write("cabinets/ausgang/cabinet.xml", "<FileCabinet Name=\"Ausgang\" IsBasket=\"true\" />");
            return dir;
        }

        /// <summary>
        /// Opens the settings and there, through the button, the profile dialog; schritt operates it. If a step
        /// fails, the dialog is closed and the error is thrown here.
        /// </summary>
        private Client.Einstellungen Profildialog(string schaltflaeche, Action<Form> schritt, Client.Einstellungen einstellungen = null)
        {
            // Reuses a given settings window, so a test can edit a profile in the same window it
            // created it in.
            if (einstellungen == null)
            {
                einstellungen = new Client.Einstellungen(Remoting, new Button(), new Button());
                einstellungen.Show();
            }
            Exception fehler = null;
            // The step is registered before the click that opens the dialog.
            Dialoge(f =>
            {
                try { schritt(f); }
                catch (Exception ex)
                {
                    // The error is kept and the dialog closed, so the click below returns. Setting
                    // the private force_closing field first lets Close go through without the
                    // lost-changes question that the Fehler test answers.
                    fehler = ex;
                    f.GetType().GetField("force_closing", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(f, true);
                    f.Close();
                }
            });
            // Once the click returns, the dialog has closed. A kept error is rethrown with its
            // message and with the original as inner exception.
            C<Button>(einstellungen, schaltflaeche).PerformClick();
            if (fehler != null)
                throw new Exception(fehler.Message, fehler);
            return einstellungen;
        }

        /// <summary>
        /// Matches the DB field name in cell 1; Single fails if no row or more than one row has it.
        /// </summary>
        private static DataGridViewRow Zeile(DataGridView grid, string feld) => grid.Rows.Cast<DataGridViewRow>().Single(r => feld.Equals(r.Cells[1].Value));

        /// <summary>
        /// Matches by prefix and takes the first hit, so "Comma" picks the CSV connector entry and
        /// "Ausgang" the basket.
        /// </summary>
        private static object Eintrag(System.Collections.IList items, string text) => items.Cast<object>().First(i => i.ToString().StartsWith(text));

        private static IEnumerable<string> Texte(System.Collections.IList items) => items.Cast<object>().Select(i => i.ToString());

        /// <summary>
        /// Selects the first item of the named combo box whose text starts with text.
        /// </summary>
        private static void Waehle(Control form, string combobox, string text) => C<ComboBox>(form, combobox).SelectedItem = Eintrag(C<ComboBox>(form, combobox).Items, text);

        /// <summary>
        /// The kinds offered by the grid's combo box column, the list each of its cells chooses
        /// from.
        /// </summary>
        private static System.Collections.IList Arten(DataGridView grid, string spalte) => ((DataGridViewComboBoxColumn)grid.Columns[spalte]).Items;

        /// <summary>
        /// Chooses the kind of the field's row as a user's choice reaches the grid: through the combo box editing
        /// control of its cell; with taste, the kind below the current one is taken with the Down key, as the
        /// keyboard reaches that control. A value is then typed into the cell to its right, which only "fester Wert"
        /// unlocks.
        /// </summary>
        private static void Zuweisen(DataGridView grid, string feld, int spalte, string art, string wert = null, bool taste = false)
        {
            DataGridViewRow zeile = Zeile(grid, feld);
            // Making the kind cell current and starting its edit is what gives the grid its combo
            // box editing control.
            grid.CurrentCell = zeile.Cells[spalte];
            // BeginEdit(false) leaves the text unselected; the edit may already be running if the
            // grid opened it itself.
            Assert.True(grid.CurrentCell.IsInEditMode || grid.BeginEdit(false));
            var combobox = (ComboBox)grid.EditingControl;
            // The wanted kind is found by prefix in the editing control's own list.
            int index = Texte(combobox.Items).ToList().FindIndex(t => t.StartsWith(art));
            if (taste)
            {
                // The key path works only when the wanted kind comes right after the current one:
                // for NUMMER, the row's current kind must sit just above "fester Wert".
                Assert.Equal(index, combobox.SelectedIndex + 1);
                // Packs the click point as y in the high 16 bits and x in the low ones: half the
                // height down, and half the height in from the right edge. For a 100 × 20 box this
                // is y 10 and x 90, so (10 << 16) | 90.
                int mitte = combobox.Height / 2 << 16 | combobox.Width - combobox.Height / 2;
                // A press and release at that point must leave the list dropped down before the
                // key is sent.
                Nachricht(combobox, 0x201, 1, mitte);
                Nachricht(combobox, 0x202, 0, mitte);
                Assert.True(combobox.DroppedDown);
                // an error in the key's handling would end the client (here: Mono's error dialog)
                Exception fehler = null;
                // Catches exceptions that the key raises in the message loop while DoEvents
                // handles it; the handler is removed right after.
                System.Threading.ThreadExceptionEventHandler merken = (s, e) => fehler = e.Exception;
                Application.ThreadException += merken;
                Nachricht(combobox, 0x100, (int)Keys.Down);
                Application.DoEvents();
                Application.ThreadException -= merken;
                Assert.Null(fehler);
            }
            else
                combobox.SelectedIndex = index;
            // the grid takes the choice once the combo box has handled it
            Application.DoEvents();
            // Without a value, only the kind is set.
            if (wert == null)
                return;
            grid.CurrentCell = zeile.Cells[spalte + 1];
            // BeginEdit(true) selects the cell's text so the new text replaces it; EndEdit commits
            // the value to the cell.
            Assert.True(grid.CurrentCell.IsInEditMode || grid.BeginEdit(true));
            grid.EditingControl.Text = wert;
            grid.EndEdit();
        }

        /// <summary>
        /// Creates an import profile for files without index information on a fresh source folder,
        /// and checks that every connector refuses "übernehmen" without settings. It saves the
        /// profile with four assignments and a Monday autostart, then edits it to drop autostart
        /// and basket. Finally it runs the profile and reads the uploaded document's fields from
        /// the archive.
        /// </summary>
        [Fact]
        public void Import_NeuUndBearbeiten_MitPlugin_Zuweisungen_UndDasGespeicherteProfilLaeuft()
        {
            var meldungen = new List<string>();
            // A source folder of its own, so the run below imports just brief.pdf.
            string quelle = Directory.CreateDirectory(Path.Combine(Store, "quelle_" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(quelle, "brief.pdf"), "%PDF-1.4 brief");
            File.SetLastWriteTime(Path.Combine(quelle, "brief.pdf"), DateTime.Now.AddHours(-1));
            var einstellungen = Profildialog("import_neu_button", f =>
            {
                var treiber = C<ComboBox>(f, "treiber_comboBox");
                // The list is sorted before comparing, so the order in which the plug-ins are
                // found does not matter; "-" is the empty choice.
                Assert.Equal(new[] { "-", "Comma-separated values (CSV) - Konnektor (4.4.0)", "Dateien ohne Indexinformationen - Konnektor (4.4.0)",
                    "Extensible Markup Language (XML) - Konnektor (4.4.0)", "Internet Message Access Protocol (IMAP) - Konnektor (4.4.0)" }, Texte(treiber.Items).OrderBy(s => s));
                Assert.Equal(new[] { "-", "Rechnungen" }, Texte(C<ComboBox>(f, "archiv_comboBox").Items));
                Assert.Equal(new[] { "-", "Ausgang", "Eingang" }, Texte(C<ComboBox>(f, "briefkorb_comboBox").Items));
                // each plug-in brings its own dialog; without settings it does not accept "übernehmen"
                foreach (var plugin in new[] { ("Comma", "csv_extension_textBox"), ("Extensible", "xml_aufbau_dataGridView"), ("Internet", "server_host_textBox"), ("Dateien", "file_name_regex_textBox") })
                {
                    treiber.SelectedItem = Eintrag(treiber.Items, plugin.Item1);
                    Assert.Single(C<GroupBox>(f, "treiber_einstellungen_groupBox").Controls.Find(plugin.Item2, true));
                    Dialoge(Antwort(meldungen));
                    C<Button>(f, "treiber_uebernehmen_button").PerformClick();
                }
                // The plug-in selected last is the file connector, so the source path is set on
                // its panel and then accepted.
                C<TextBox>(f, "pfad_textBox").Text = quelle;
                C<Button>(f, "treiber_uebernehmen_button").PerformClick();
                C<ComboBox>(f, "archiv_comboBox").SelectedIndex = 1;
                // Index 2 is Eingang (items -, Ausgang, Eingang), saved as basket_guid eingang.
                C<ComboBox>(f, "briefkorb_comboBox").SelectedIndex = 2;
                var grid = C<DataGridView>(f, "zuweisungen_dataGridView");
                // Display names come sorted, with the table column shown as Positionen[Artikel];
                // the system field DWDOCID gets no row.
                Assert.Equal(new[] { "Beleg", "Betrag", "Datum", "Name", "Nummer", "Positionen[Artikel]", "Zeit" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()));
                var arten = Arten(grid, "Zuweisungsart_Column");
                Assert.Contains("Feld: Unterordner - Ebene 0", Texte(arten));
                Zuweisen(grid, "NAME", 3, "Feld: Dateiname");
                // NUMMER is set through the keyboard path, which needs "fester Wert" to follow the
                // row's current kind in the list.
                Zuweisen(grid, "NUMMER", 3, "fester Wert", "N-1", taste: true);
                Zuweisen(grid, "DATUM", 3, "Tagesdatum");
                Zuweisen(grid, "ZEIT", 3, "Zeitstempel");
                C<TextBox>(f, "profilname_textBox").Text = "IM-Dialog";
                C<CheckBox>(f, "manueller_start_checkBox").Checked = true;
                // This entry is saved as AutoStart_Modis.fix_mo_0h.
                Waehle(f, "autostart_comboBox", "jeden Montag um 0:00 Uhr");
                C<Button>(f, "speichern_button").PerformClick();
            });
            // One message per plug-in clicked without settings.
            Assert.Equal(Enumerable.Repeat("Die Einstellungen sind unvollständig oder fehlerhaft.\r\n\r\nBitte prüfen sie ihre Eingaben.", 4), meldungen);
            ImportProfil profil = Remoting.GetConfig().import_profile.Last();
            Assert.Equal(new object[] { "IM-Dialog", "CalreTo.Data.Import.FilesOnly", "archiv", "eingang", true, AutoStart_Modis.fix_mo_0h },
                new object[] { profil.profilname, profil.ext_im_connector, profil.archiv_guid, profil.basket_guid, profil.manuell_startbar, profil.autostart_modus });

            // Edit: everything as saved, without autostart and basket
            Profildialog("import_bearbeiten_button", f =>
            {
                // In edit mode the dialog is filled from the saved profile, and the connector can
                // no longer be changed.
                Assert.Equal("IM-Dialog", C<TextBox>(f, "profilname_textBox").Text);
                Assert.Equal(quelle, C<TextBox>(f, "pfad_textBox").Text);
                Assert.False(C<GroupBox>(f, "treiber_groupBox").Enabled);
                var grid = C<DataGridView>(f, "zuweisungen_dataGridView");
                Assert.Equal(new[] { "Feld: Dateiname", "fester Wert", "N-1" }, new[] { Zeile(grid, "NAME").Cells[3].Value, Zeile(grid, "NUMMER").Cells[3].Value, Zeile(grid, "NUMMER").Cells[4].Value }.Select(v => v.ToString()));
                Assert.Equal("jeden Montag um 0:00 Uhr", C<ComboBox>(f, "autostart_comboBox").Text);
                // "kein" turns autostart off and index 0 ("-") removes the basket; the reload
                // below checks only the autostart.
                Waehle(f, "autostart_comboBox", "kein");
                C<ComboBox>(f, "briefkorb_comboBox").SelectedIndex = 0;
                C<Button>(f, "speichern_button").PerformClick();
            }, einstellungen);
            einstellungen.Close();
            profil = Remoting.GetConfig().import_profile.Single(p => p.profilname == "IM-Dialog");
            Assert.Equal(AutoStart_Modis.kein_autostart, profil.autostart_modus);

            // Runs the saved profile; its assignments decide the fields of the document uploaded
            // from brief.pdf.
            Assert.True(Remoting.StartImport(new List<ImportProfil> { profil }));
            // Every fields.xml under the archive folder belongs to one uploaded document.
            Func<string[]> dokumente = () => Directory.GetFiles(Path.Combine(Store, "cabinets", "archiv"), "fields.xml", SearchOption.AllDirectories);
            // the documents are read once the run has ended (the store writes fields.xml while it uploads)
            Warten(() =>
            {
                string history = RemotingTests.History(Remoting);
                int start = history.LastIndexOf("Aktives Profil: IM-Dialog");
                // The run counts as ended when "Import wurde beendet." follows this profile's last
                // start line in the history.
                return start >= 0 && history.IndexOf("Import wurde beendet.", start) > 0;
            }, 60);
            // Single requires this run's upload to be the only document in the store's archive
            // cabinet.
            var felder = System.Xml.Linq.XDocument.Load(dokumente().Single()).Root.Elements()
                .ToDictionary(e => (string)e.Attribute("FieldName"), e => e.Value);
            // The file name goes into NAME, the fixed N-1 into NUMMER, and today's date as
            // yyyy-MM-dd into DATUM.
            Assert.Equal(new[] { "brief.pdf", "N-1", DateTime.Today.ToString("yyyy-MM-dd") }, new[] { felder["NAME"], felder["NUMMER"], felder["DATUM"] });
            // The imported file has gone from the source folder.
            Assert.False(File.Exists(Path.Combine(quelle, "brief.pdf")));
        }

        /// <summary>
        /// Opens a new AutoIndex dialog once per plug-in (ODBC, the document store connector, CSV).
        /// Each dialog refuses to connect without settings, then connects, lists its database and
        /// table, and offers that table's fields as success assignment kinds. The ODBC and store
        /// dialogs are discarded. The CSV one is filled in completely, saved, reopened and saved
        /// under a new name.
        /// </summary>
        [Fact]
        public void AutoIndex_DreiPlugins_Verbinden_ListenDatenbankenTabellenFelder_UndDasProfilWirdGespeichertUndGeladen()
        {
            var meldungen = new List<string>();
            File.WriteAllText(Path.Combine(Store, "kunden.csv"), "Kundennr;Name;Ort\nK1;Müller;Bonn\n");
            // An empty file to choose as the pre program.
            File.WriteAllText(Path.Combine(Store, "vorher.cmd"), "");
            File.WriteAllText(AutoIndexStore.OdbcIni, "[calreto_ai]\nDriver=PostgreSQL Unicode\nServername=/var/run/postgresql\nDatabase=calreto\n");
            using (var connection = new System.Data.Odbc.OdbcConnection("DSN=calreto_ai;Uid=calreto;Pwd=calreto"))
            {
                connection.Open();
                // dlg_kunden gives the ODBC plug-in the table public.dlg_kunden, whose column
                // firma the dialog must offer.
                new System.Data.Odbc.OdbcCommand("DROP TABLE IF EXISTS dlg_kunden; CREATE TABLE dlg_kunden (nr varchar(10), firma varchar(40))", connection).ExecuteNonQuery();
            }
            // Per plug-in: the entry prefix, a control of its settings panel, how to fill the
            // panel, and the database, table and field expected from it.
            var plugins = new (string Name, string Control, Action<Form> Einstellen, string Datenbank, string Tabelle, string Feld)[]
            {
                ("Open Database", "dsn_comboBox", f => { C<ComboBox>(f, "dsn_comboBox").Text = "calreto_ai"; C<TextBox>(f, "uid_textBox").Text = C<TextBox>(f, "pwd_textBox").Text = "calreto"; },
                    "calreto", "public.dlg_kunden", "firma"),
                ("DocuWare", "psurl_textbox", f => { C<TextBox>(f, "psurl_textbox").Text = "file://" + Store; C<TextBox>(f, "org_textbox").Text = "Muster GmbH";
                    C<TextBox>(f, "benutzername_textbox").Text = "admin"; C<Control>(f, "password_textbox").Text = "geheim"; }, "DocuWare", "Rechnungen", "Fußdaten - Bruttobetrag"),
                ("Comma", "datei_textBox", f => C<TextBox>(f, "datei_textBox").Text = Path.Combine(Store, "kunden.csv"), Store, "kunden.csv", "Name"),
            };
            Client.Einstellungen einstellungen = null;
            // All three dialogs open in the same settings window; the first call creates it.
            foreach (var plugin in plugins)
            {
                einstellungen = Profildialog("autoindex_neu_button", f =>
                {
                    var treiber = C<ComboBox>(f, "externe_db_treiber_comboBox");
                    // Four entries: the empty choice and three connectors.
                    Assert.Equal(4, treiber.Items.Count);
                    treiber.SelectedItem = Eintrag(treiber.Items, plugin.Name);
                    Assert.Single(C<GroupBox>(f, "externe_db_einstellungen_groupBox").Controls.Find(plugin.Control, true));
                    Dialoge(Antwort(meldungen));
                    // The first connect runs before the settings are filled and must fail with a
                    // message; the three failures are counted below.
                    C<Button>(f, "externe_db_verbinden_button").PerformClick();
                    plugin.Einstellen(f);
                    C<Button>(f, "externe_db_verbinden_button").PerformClick();
                    Waehle(f, "externe_db_dbtab_database_comboBox", plugin.Datenbank);
                    Waehle(f, "externe_db_dbtab_table_comboBox", plugin.Tabelle);
                    // The question that the OK button raises is answered Yes.
                    Dialoge(Antwort(meldungen, DialogResult.Yes));
                    C<Button>(f, "externe_db_dbtab_ok_button").PerformClick();
                    var erfolg = C<DataGridView>(f, "zuweisung_erfolg_dataGridView");
                    var erfolg_arten = Arten(erfolg, "zuweisung_erfolg_zuweisungsart_Column");
                    // A field of the chosen table appears as the kind "Feld: " followed by its
                    // name.
                    Assert.Contains("Feld: " + plugin.Feld, Texte(erfolg_arten));
                    if (plugin.Name != "Comma")
                    {
                        Dialoge(Antwort(meldungen, DialogResult.Yes));
                        // Discarding asks first; Yes drops the unsaved profile.
                        C<Button>(f, "verwerfen_button").PerformClick();
                        return;
                    }
                    var suche = C<DataGridView>(f, "suche_dataGridView");
                    // Search: NUMMER must equal "offen".
                    Zuweisen(suche, "NUMMER", 3, "fester Wert", "offen");
                    // Links CSV column Kundennr to the document field shown as Name; it is saved
                    // under the DB name NAME.
                    Zuweisen(C<DataGridView>(f, "verknuepfung_dataGridView"), "Kundennr", 3, "Feld: Name");
                    Zuweisen(erfolg, "NAME", 3, "Feld: Name");
                    Zuweisen(erfolg, "NUMMER", 3, "fester Wert", "erledigt");
                    var misserfolg = C<DataGridView>(f, "zuweisung_misserfolg_dataGridView");
                    Zuweisen(misserfolg, "NAME", 3, "Indexfeld leeren");
                    Zuweisen(misserfolg, "ZEIT", 3, "Zeitstempel");
                    // Index 1 of the separator list is saved as Trennzeichen.semikolon.
                    C<ComboBox>(f, "extras_trennzeichen_comboBox").SelectedIndex = 1;
                    Waehle(f, "extras_erfolg_verschieben_in_briefkorb_comboBox", "Ausgang");
                    Waehle(f, "extras_misserfolg_verschieben_in_briefkorb_comboBox", "Eingang");
                    // Switches to tab 5 before its open button is used.
                    C<TabControl>(f, "unten_tabControl").SelectedIndex = 5;
                    // The file choice is answered with vorher.cmd, which is saved as
                    // runapp_pre_filename.
                    Dialoge(Datei(Path.Combine(Store, "vorher.cmd")));
                    C<Button>(f, "extras_preai_filename_open_button").PerformClick();
                    C<TextBox>(f, "extras_preai_args_textBox").Text = "-x";
                    C<CheckBox>(f, "extras_benutzeranmeldung_checkBox").Checked = true;
                    C<TextBox>(f, "extras_benutzeranmeldung_username_textBox").Text = "dienst";
                    C<TextBox>(f, "profilname_textBox").Text = "AI-Dialog";
                    C<Button>(f, "speichern_button").PerformClick();
                }, einstellungen);
            }
            Assert.Equal(3, meldungen.Count(m => m == "Es konnte keine Verbindung zur Datenbank aufgebaut werden."));
            AutoIndexProfil profil = Remoting.GetConfig().autoindex_profile.Single(p => p.profilname == "AI-Dialog");
            Assert.Equal(new[] { "CalreTo.Data.AutoIndex.CSV", Store, "kunden.csv", "archiv", "ausgang", "eingang", Path.Combine(Store, "vorher.cmd"), "-x", "dienst" },
                new[] { profil.ext_db_connector, profil.ext_db_database_name, profil.ext_db_table_name, profil.archiv_guid, profil.erfolg_verschieben_in_briefkorb_guid,
                    profil.misserfolg_verschieben_in_briefkorb_guid, profil.runapp_pre_filename, profil.runapp_pre_args, profil.runapp_runas_username });
            Assert.Equal(Trennzeichen.semikolon, profil.trennzeichen);
            // Formats each assignment as field=kind:value, separated by spaces; the four lists are
            // joined with " | ". Example: NAME cleared on failure gives "NAME=leer:" because its
            // value is null.
            string Liste(List<Zuweisung> zuweisungen) => string.Join(" ", zuweisungen.Select(z => z.dbfieldname + "=" + z.zuweisungsart + ":" + z.wert));
            Assert.Equal("NUMMER=fester_wert:offen | Kundennr=db_feld:NAME | NAME=db_feld:Name NUMMER=fester_wert:erledigt | NAME=leer: ZEIT=zeitstempel:",
                string.Join(" | ", new[] { profil.suche_zuweisungen, profil.verknuepfung_zuweisungen, profil.zuweisung_erfolg_zuweisungen, profil.zuweisung_misserfolg_zuweisungen }.Select(Liste)));

            // Edit: connects by itself and shows everything as saved
            Profildialog("autoindex_bearbeiten_button", f =>
            {
                // Edit reconnects by itself: the saved table is selected without a click on
                // connect.
                Assert.Equal("kunden.csv", C<ComboBox>(f, "externe_db_dbtab_table_comboBox").Text);
                Assert.Equal("Feld: Name", Zeile(C<DataGridView>(f, "verknuepfung_dataGridView"), "Kundennr").Cells[3].Value.ToString());
                Assert.Equal("erledigt", Zeile(C<DataGridView>(f, "zuweisung_erfolg_dataGridView"), "NUMMER").Cells[4].Value);
                Assert.Equal(new[] { "Ausgang", "Eingang", "-x", "dienst" }, new[] { "extras_erfolg_verschieben_in_briefkorb_comboBox", "extras_misserfolg_verschieben_in_briefkorb_comboBox",
                    "extras_preai_args_textBox", "extras_benutzeranmeldung_username_textBox" }.Select(c => f.Controls.Find(c, true).Single().Text));
                C<TextBox>(f, "profilname_textBox").Text = "AI-Dialog-2";
                C<Button>(f, "speichern_button").PerformClick();
            }, einstellungen);
            einstellungen.Close();
            // The renamed profile keeps the success assignments of the first save.
            Assert.Equal(Liste(profil.zuweisung_erfolg_zuweisungen), Liste(Remoting.GetConfig().autoindex_profile.Single(p => p.profilname == "AI-Dialog-2").zuweisung_erfolg_zuweisungen));
        }

        /// <summary>
        /// The mouse in the viewer at the position (in percent of the page).
        /// </summary>
        private static void Maus(Control viewer, string ereignis, double x, double y)
        {
            // image_bounds is the page's rectangle in the viewer. Percent becomes pixels inside
            // it: with Left 10 and Width 200, x = 5 gives 10 + 5 * 200 / 100 = 20.
            var bild = Feld<System.Drawing.Rectangle>(viewer, "image_bounds");
            var e = new MouseEventArgs(MouseButtons.Left, 1, bild.Left + (int)(x * bild.Width / 100), bild.Top + (int)(y * bild.Height / 100), 0);
            // Calls the protected Control.OnMouseDown, OnMouseMove or OnMouseUp by reflection. The
            // call dispatches to the viewer's override, so no real mouse messages are needed.
            typeof(Control).GetMethod("OnMouse" + ereignis, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(viewer, new object[] { e });
        }

        /// <summary>
        /// One press, one move to the end point and a release there.
        /// </summary>
        private static void Ziehen(Control viewer, double x1, double y1, double x2, double y2)
        {
            Maus(viewer, "Down", x1, y1);
            Maus(viewer, "Move", x2, y2);
            Maus(viewer, "Up", x2, y2);
        }

        /// <summary>
        /// Builds a barcode profile from a sample document. It loads a PNG, a TIFF and a PDF, draws
        /// a frame over the barcode and sets it up. It copies the frame, shifts the copy and makes
        /// it the first, running the recognition test before and after. Then it deletes a third
        /// frame, saves the profile and reopens it.
        /// </summary>
        [Fact]
        public void Barcode_NeuUndBearbeiten_Beispieldokument_Rahmen_Einstellungen_UndErkennungstest()
        {
            string pdf = Path.Combine(Store, "beispiel.pdf"), tif = Path.Combine(Store, "beispiel.tif"), png = Path.Combine(Store, "beispiel.png");
            // Sample files with the Code128 value "RE-4711"; the loads below expect 1, 2 and 2
            // pages.
            File.WriteAllBytes(pdf, BarcodeTests.Pdf("128:RE-4711", ""));
            File.WriteAllBytes(tif, BarcodeTests.Tiff("", "128:RE-4711"));
            BarcodeTests.Page("128:RE-4711").Save(png);
            var tests = new List<DataGridViewRow>();
            // Collects each recognition test's result rows and closes the result dialog.
            Action<Form> Erkennungstest = g => { tests.AddRange(C<DataGridView>(g, "ergebnis_dataGridView").Rows.Cast<DataGridViewRow>()); g.Close(); };
            var einstellungen = Profildialog("barcode_neu_button", f =>
            {
                Assert.Equal(new[] { "Rechnungen" }, Texte(C<ComboBox>(f, "archiv_comboBox").Items));
                Assert.Equal(new[] { "-", "Ausgang", "Eingang" }, Texte(C<ComboBox>(f, "quellbriefkorb_comboBox").Items));
                // Source basket Eingang (index 2) and target Ausgang (index 1), saved as eingang
                // and ausgang.
                C<ComboBox>(f, "quellbriefkorb_comboBox").SelectedIndex = 2;
                C<ComboBox>(f, "zielbriefkorb_comboBox").SelectedIndex = 1;
                // The expert dialog sets resolution 200, which is checked after saving.
                Dialoge(g => { C<NumericUpDown>(g, "Barcodeerkennung_Aufloesung_numericUpDown").Value = 200; C<Button>(g, "speichern_button").PerformClick(); });
                C<Button>(f, "experten_einstellungen_button").PerformClick();
                // load a sample document through the button and page through it
                foreach (var datei in new[] { (png, 1), (tif, 2), (pdf, 2) })
                {
                    Dialoge(Datei(datei.Item1));
                    C<Button>(f, "dokument_laden_button").PerformClick();
                    Assert.Equal("Seite 1 / " + datei.Item2, C<Label>(f, "aktuelle_seite_label").Text);
                }
                C<Button>(f, "seite_vor_button").PerformClick();
                Assert.Equal("Seite 2 / 2", C<Label>(f, "aktuelle_seite_label").Text);
                C<Button>(f, "seite_zurueck_button").PerformClick();

                // drag frame 1 open and set it up
                var viewer = C<Control>(f, "viewer_pictureBox");
                // From 5 %/5 % to 70 %/30 % of the page; this draws frame 1 over the barcode.
                Ziehen(viewer, 5, 5, 70, 30);
                var rahmen = C<ComboBox>(f, "rahmen_comboBox");
                Assert.Equal("Rahmen 1", rahmen.Text);
                Waehle(f, "barcode_typ_comboBox", "Code128");
                // The regex assistant builds "RE-[0-9]+" from the prefix RE- and the digits
                // option.
                Dialoge(g => { C<TextBox>(g, "prefix_textBox").Text = "RE-"; C<CheckBox>(g, "ziffern_checkBox").Checked = true; C<Button>(g, "generator_button").PerformClick(); C<Button>(g, "uebernahme_button").PerformClick(); });
                C<Button>(f, "erkennungsschema_regex_assist_button").PerformClick();
                Assert.Equal("RE-[0-9]+", C<TextBox>(f, "erkennungsschema_textBox").Text);
                // Read range 4 to 7 of RE-4711 is 4711; with prefix # and suffix !, the test
                // result shows #4711!.
                C<NumericUpDown>(f, "auslesebereich_von_numericUpDown").Value = 4;
                C<NumericUpDown>(f, "auslesebereich_bis_numericUpDown").Value = 7;
                C<TextBox>(f, "prefix_textBox").Text = "#";
                C<TextBox>(f, "suffix_textBox").Text = "!";
                var grid = C<DataGridView>(f, "zuweisungen_dataGridView");
                Zuweisen(grid, "BELEG", 5, "Barcode - komplett");
                // Column 5 holds the kind and column 6 the value; the amount is kept as typed,
                // "12,50".
                Zuweisen(grid, "BETRAG", 5, "fester Wert", "12,50");
                Zuweisen(grid, "DATUM", 5, "Tagesdatum");
                // Each range kind is set first. Then the value cell is double-clicked through the
                // protected OnCellDoubleClick to open its range dialog, which the registered step
                // fills. NUMMER gets bis 5 and is saved as "1;5"; NAME gets the regex.
                foreach (var bereich in new[] { ("NUMMER", "Barcode - Bereich", "bis_numericUpDown", "5"), ("NAME", "Barcode - Bereich (RegEx)", "regex_textBox", "RE-([0-9]+)") })
                {
                    Zuweisen(grid, bereich.Item1, 5, bereich.Item2);
                    Dialoge(g => { C<Control>(g, bereich.Item3).Text = bereich.Item4; C<Button>(g, "ok_button").PerformClick(); });
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(6, Zeile(grid, bereich.Item1).Index) });
                }
                // Advanced settings: a PDF to attach, a target basket override, a storage option,
                // a separator sheet and the file name RE, all saved on the frame.
                Dialoge(g =>
                {
                    Dialoge(Datei(pdf));
                    C<Button>(g, "dokument_laden_button").PerformClick();
                    Assert.Equal("2 Seiten", C<Label>(g, "anzahl_seiten_label").Text);
                    Waehle(g, "zielbriefkorb_comboBox", "Eingang");
                    C<ComboBox>(g, "dokumente_ablegen_comboBox").SelectedIndex = 1;
                    C<CheckBox>(g, "barcode_trennblatt_checkBox").Checked = C<CheckBox>(g, "dateiname_checkBox").Checked = true;
                    C<TextBox>(g, "dateiname_textBox").Text = "RE";
                    C<Button>(g, "speichern_button").PerformClick();
                });
                C<Button>(f, "erweiterte_einstellungen_button").PerformClick();
                Dialoge(Erkennungstest);
                C<Button>(f, "erkennungstest_button").PerformClick();

                // copy, move (now only half over the barcode), rename, activate, fallback, move to the first position
                var menue = Feld<ContextMenuStrip>(f, "rahmen_optionen_contextMenuStrip").Items;
                // Opens the options menu through its button and clicks the item with the given
                // name.
                void Menue(string eintrag) { C<Button>(f, "rahmen_optionen_button").PerformClick(); menue.Cast<ToolStripItem>().Single(i => i.Name == eintrag).PerformClick(); }
                Menue("rahmen_kopieren_toolStripMenuItem");
                // The copy becomes frame 2, named after frame 1.
                Assert.Equal("Rahmen 2  -  Rahmen 1 - Kopie", rahmen.Text);
                // Dragging from inside the copy moves it 10 % down, which leaves the barcode only
                // half inside; the saved top edges then differ by 9.5 to 10.5.
                Maus(viewer, "Down", 40, 5);
                Maus(viewer, "Move", 40, 15);
                Maus(viewer, "Up", 40, 15);
                Dialoge(g => { C<TextBox>(g, "bezeichnung_textBox").Text = "Halb"; C<Button>(g, "ok_button").PerformClick(); });
                C<Button>(f, "bezeichnung_aendern_button").PerformClick();
                // Toggles active, marks the copy as fallback with value 0000, and moves it to
                // first place, which renumbers the frames.
                Menue("rahmen_aktivieren_deaktivieren_toolStripMenuItem");
                Menue("rahmen_fallback_toolStripMenuItem");
                C<TextBox>(f, "barcode_fallback_textBox").Text = "0000";
                Menue("rahmen_erste_pos_toolStripMenuItem");
                Assert.Equal(new[] { "Rahmen 1  -  Halb", "Rahmen 2" }, Texte(rahmen.Items));
                Dialoge(Erkennungstest);
                C<Button>(f, "erkennungstest_button").PerformClick();
                // A third frame, deleted again after the Yes answer, so two schemes are saved.
                Ziehen(viewer, 80, 80, 95, 95);
                Dialoge(Antwort(new List<string>(), DialogResult.Yes));
                C<Button>(f, "rahmen_loeschen_button").PerformClick();
                C<TextBox>(f, "profilname_textBox").Text = "BC-Dialog";
                // Index 1, the original frame, is selected before saving.
                rahmen.SelectedIndex = 1;
                C<Button>(f, "speichern_button").PerformClick();
            });
            // the whole barcode lies only in the first frame: valid with read range, prefix and suffix; in the half one not
            Assert.Equal(new[] { "Code128 RE-4711 True #4711!", "Code128 RE-4711 False #4711!" }, tests.Select(r => string.Join(" ", r.Cells[0].Value, r.Cells[1].Value, r.Cells[3].Value, r.Cells[4].Value)));

            BarcodeProfil profil = Remoting.GetConfig().barcode_profile.Single(p => p.profilname == "BC-Dialog");
            // The expert resolution, both baskets as chosen, and two schemes after the deletion.
            Assert.Equal(new object[] { "eingang", "ausgang", 2, 200 }, new object[] { profil.quellbriefkorb_guid, profil.zielbriefkorb_guid, profil.erkennungsschemen.Count, profil.experteneinstellungen.barcode_erkennung_aufloesung });
            BarcodeProfil_Erkennungsschema halb = profil.erkennungsschemen[0], ganz = profil.erkennungsschemen[1];
            Assert.Equal(new object[] { "Halb", true, true, "0000", false }, new object[] { halb.bezeichnung, halb.aktiv, halb.fallback, halb.fallback_barcode, ganz.fallback });
            Assert.InRange(halb.rahmen.oben - ganz.rahmen.oben, 9.5, 10.5);
            // The attached PDF is stored whole: its length equals the sample file's.
            Assert.Equal(new object[] { Barcode_Typ.Code128, "RE-[0-9]+", (short)4, (short)7, "#", "!", true, "eingang", true, "RE", File.ReadAllBytes(pdf).Length },
                new object[] { ganz.barcode_typ, ganz.erkennungsschema_regex, ganz.auslesebereich_von, ganz.auslesebereich_bis, ganz.prefix, ganz.suffix, ganz.barcode_ist_trenner,
                    ganz.uebersteuern_zielbriefkorb_guid, ganz.uebersteuern_ablage_in_archiv, ganz.uebersteuern_dateiname, ganz.anzuhaengendes_dokument_pdf.Length });
            // Sorted by field name; the range kinds keep their settings in wert.
            Assert.Equal("BELEG=barcode: BETRAG=fester_wert:12,50 DATUM=tagesdatum: NAME=barcode_bereich_regex:0;RE-([0-9]+) NUMMER=barcode_bereich:1;5",
                string.Join(" ", ganz.zuweisungen.OrderBy(z => z.dbfieldname).Select(z => z.dbfieldname + "=" + z.zuweisungsart + ":" + z.wert)));

            // Edit: frames, sample page and settings as saved
            Profildialog("barcode_bearbeiten_button", f =>
            {
                Assert.Equal(new[] { "Rahmen 1  -  Halb", "Rahmen 2" }, Texte(C<ComboBox>(f, "rahmen_comboBox").Items));
                // The PDF sample is saved with the profile and shown again on page 1.
                Assert.Equal("Seite 1 / 2", C<Label>(f, "aktuelle_seite_label").Text);
                C<ComboBox>(f, "rahmen_comboBox").SelectedIndex = 1;
                Assert.Equal("RE-[0-9]+", C<TextBox>(f, "erkennungsschema_textBox").Text);
                // The NUMMER range from 1 to 5 is shown in the value cell.
                Assert.Equal("von: 1; bis: 5 -> [Doppelklick zum Ändern]", Zeile(C<DataGridView>(f, "zuweisungen_dataGridView"), "NUMMER").Cells[6].Value);
                C<Button>(f, "speichern_button").PerformClick();
            }, einstellungen);
            einstellungen.Close();
            Assert.Equal(2, Remoting.GetConfig().barcode_profile.Single(p => p.profilname == "BC-Dialog").erkennungsschemen.Count);
        }

        /// <summary>
        /// Creates a QuickFinder profile on the default search dialog, with a search term and a
        /// fixed date, OR link and clipboard mode. It adds a hotkey read from a posted key and one
        /// role as permission, then edits the profile to AND.
        /// </summary>
        [Fact]
        public void QuickFinder_NeuUndBearbeiten_Suchmaske_Zuweisungen_Hotkey_UndBerechtigungen()
        {
            var einstellungen = Profildialog("quickfinder_neu_button", f =>
            {
                // D3 has no fields and is not offered; the default dialog is marked ★ and
                // preselected.
                Assert.Equal(new[] { "-", "Nummernsuche", "Suche (★)" }, Texte(C<ComboBox>(f, "suchmaske_comboBox").Items));
                Assert.Equal("Suche (★)", C<ComboBox>(f, "suchmaske_comboBox").Text);
                var grid = C<DataGridView>(f, "suchmaske_dataGridView");
                // Only visible fields of D1 become rows, because BETRAG is hidden.
                Assert.Equal(new[] { "NAME", "DATUM" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                // the current date is offered for the date field alone
                Assert.Equal(new[] { "Suchbegriff", "Tagesdatum" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Texte(((DataGridViewComboBoxCell)r.Cells[4]).Items).Last()));
                Zuweisen(grid, "NAME", 4, "Suchbegriff");
                Zuweisen(grid, "DATUM", 4, "fester Wert", "01.02.2024");
                C<RadioButton>(f, "oder_verknuepfung_radioButton").Checked = true;
                C<RadioButton>(f, "suchmodus_zwischenablage_radioButton").Checked = true;
                C<CheckBox>(f, "hotkey_aktiv_checkBox").Checked = C<CheckBox>(f, "hotkey_strg_checkBox").Checked = true;
                C<Button>(f, "hotkey_taste_lesen_button").PerformClick();
                // Q as Mono posts it from X11 (SendKeys needs a window manager): lParam bits 16-23 hold the X keycode 24
                Nachricht(f, 0x100, (int)Keys.Q, 24 << 16 | 1);
                // The label shows Q with 16, which is saved as hotkey.scancode.
                Assert.Equal("Taste:   'Q'   (16)", C<Label>(f, "hotkey_taste_lesen_label").Text);
                var verfuegbar = C<ListBox>(f, "berechtigung_verfuegbar_listBox");
                // The inactive user alt is not offered.
                Assert.Equal(new[] { "Benutzer: admin", "Gruppe: Alle", "Rolle: Buchhaltung" }, Texte(verfuegbar.Items));
                // Moves admin and the role to the right, then admin back. This leaves only "Rolle:
                // Buchhaltung", saved as rolle R1.
                verfuegbar.SetSelected(0, true);
                verfuegbar.SetSelected(2, true);
                C<Button>(f, "berechtigung_nach_rechts_button").PerformClick();
                C<ListBox>(f, "berechtigung_gewaehlt_listBox").SetSelected(0, true);
                C<Button>(f, "berechtigung_nach_links_button").PerformClick();
                C<TextBox>(f, "profilname_textBox").Text = "QF-Dialog";
                C<Button>(f, "speichern_button").PerformClick();
            });
            QuickFinderProfil profil = Remoting.GetConfig().quickfinder_profile.Single(p => p.profilname == "QF-Dialog");
            Assert.Equal(new object[] { "archiv", "D1", Logische_Verknuepfung.oder, QuickFinder_Suchmodus.zwischenablage, 16, true, true, Berechtigungsart.rolle, "R1" },
                new object[] { profil.archiv_guid, profil.suchmaske_guid, profil.feld_verknuepfung, profil.suchmodus, profil.hotkey.scancode, profil.hotkey.aktiv, profil.hotkey.mod_strg,
                    profil.berechtigungen.Single().berechtigungsart, profil.berechtigungen.Single().guid });
            Assert.Equal("NAME=suchbegriff: DATUM=fester_wert:01.02.2024", string.Join(" ", profil.zuweisungen.Select(z => z.dbfieldname + "=" + z.zuweisungsart + ":" + z.wert)));

            Profildialog("quickfinder_bearbeiten_button", f =>
            {
                Assert.Equal("Suche (★)", C<ComboBox>(f, "suchmaske_comboBox").Text);
                Assert.Equal("01.02.2024", Zeile(C<DataGridView>(f, "suchmaske_dataGridView"), "DATUM").Cells[5].Value);
                Assert.True(C<RadioButton>(f, "oder_verknuepfung_radioButton").Checked && C<RadioButton>(f, "suchmodus_zwischenablage_radioButton").Checked);
                Assert.Equal("Taste:   'Q'   (16)", C<Label>(f, "hotkey_taste_lesen_label").Text);
                Assert.Equal(new[] { "Rolle: Buchhaltung" }, Texte(C<ListBox>(f, "berechtigung_gewaehlt_listBox").Items));
                C<RadioButton>(f, "und_verknuepfung_radioButton").Checked = true;
                C<Button>(f, "speichern_button").PerformClick();
            }, einstellungen);
            einstellungen.Close();
            Assert.Equal(Logische_Verknuepfung.und, Remoting.GetConfig().quickfinder_profile.Single(p => p.profilname == "QF-Dialog").feld_verknuepfung);
        }

        /// <summary>
        /// Opens each new-profile dialog in one settings window and triggers its error. It then
        /// tries to close the dialog, answers No, and discards it with Yes. Messages are collected
        /// in order, and the configuration's profile counts must stay as before.
        /// </summary>
        [Fact]
        public void Fehler_ZeigenIhreMeldung_UndDerDialogBleibtOffen_BisErVerworfenWird()
        {
            var meldungen = new List<string>();
            Config vorher = Remoting.GetConfig();
            var einstellungen = new Client.Einstellungen(Remoting, new Button(), new Button());
            einstellungen.Show();
            var fehler = new (string Neu, Action<Form> Fehler)[]
            {
                ("import_neu_button", f => { }),
                // a click on the third tab before the settings are applied: the first page stays shown
                ("autoindex_neu_button", f =>
                {
                    var tabs = C<TabControl>(f, "unten_tabControl");
                    var reiter = tabs.GetTabRect(2);
                    // The centre of tab 2, with y in the high 16 bits and x in the low ones, for
                    // the posted press and release.
                    int mitte = reiter.Y + reiter.Height / 2 << 16 | reiter.X + reiter.Width / 2;
                    Dialoge(Antwort(meldungen));
                    Nachricht(tabs, 0x201, 1, mitte);
                    Nachricht(tabs, 0x202, 0, mitte);
                    // The click is refused: page 0 stays visible and page 2 does not.
                    Assert.Equal(new[] { true, false }, new[] { tabs.TabPages[0].Visible, tabs.TabPages[2].Visible });
                }),
                ("barcode_neu_button", f => { Ziehen(C<Control>(f, "viewer_pictureBox"), 10, 10, 50, 50); Dialoge(Antwort(meldungen)); C<Button>(f, "erkennungstest_button").PerformClick(); }),
                // search term without search mode, no permission: only marked red
                ("quickfinder_neu_button", f =>
                {
                    var grid = C<DataGridView>(f, "suchmaske_dataGridView");
                    Zuweisen(grid, "NAME", 4, "Suchbegriff");
                    C<CheckBox>(f, "hotkey_aktiv_checkBox").Checked = true;
                    // No message is shown here; the missing search mode, permission and profile
                    // name are only marked red.
                    Assert.Equal(new[] { "Red", "Red", "Red" }, new[] { "suchmodus_label", "berechtigung_label", "profilname_label" }.Select(l => C<Label>(f, l).ForeColor.Name));
                }),
            };
            foreach (var dialog in fehler)
                Profildialog(dialog.Neu, f =>
                {
                    dialog.Fehler(f);
                    // No to the lost-changes question leaves the dialog open.
                    Dialoge(Antwort(meldungen, DialogResult.No));
                    f.Close();
                    Assert.True(f.Visible);
                    Dialoge(Antwort(meldungen, DialogResult.Yes));
                    // Discard asks again; Yes closes the dialog without saving.
                    C<Button>(f, "verwerfen_button").PerformClick();
                }, einstellungen);
            einstellungen.Close();
            string schliessen = "Alle Änderungen gehen verloren.\r\n\r\nWollen sie das Fenster wirklich schließen?", verwerfen = "Wollen sie wirklich alle Änderungen verwerfen?";
            // Each dialog adds one close question and one discard question. The AutoIndex and
            // barcode dialogs add their error message before these, while import and QuickFinder
            // add none.
            Assert.Equal(new[] { schliessen, verwerfen,
                "Bevor sie mit der Konfiguration fortfahren können, müssen sie eine Datenbank-Tabelle auswählen und auf \"Einstellungen übernehmen\" drücken.", schliessen, verwerfen,
                "Bitte laden sie ein Beispieldokument.", schliessen, verwerfen, schliessen, verwerfen }, meldungen);
            Config nachher = Remoting.GetConfig();
            // Discarded dialogs save nothing: all four profile counts are unchanged.
            Assert.Equal(new[] { vorher.import_profile.Count, vorher.autoindex_profile.Count, vorher.barcode_profile.Count, vorher.quickfinder_profile.Count },
                new[] { nachher.import_profile.Count, nachher.autoindex_profile.Count, nachher.barcode_profile.Count, nachher.quickfinder_profile.Count });
        }
    }
}
