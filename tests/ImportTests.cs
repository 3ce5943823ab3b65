/*
 * Runs the service's import end to end and checks the result in the store. Each test writes source
 * files: a CSV with its sidecar, plain files, an XML order with its documents, or mails on a local
 * IMAP server. It then adds an Import profile over remoting, waits until the run's history reports
 * the end, and reads the store's document folders. It checks index values, stored file names and
 * which source files were removed. All tests share one store, so Docs filters by a value only that
 * test writes, and each Run call uses a new guid so only its own history section is read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading;
using System.Xml.Linq;
using CalreTo.Remoting;
using Xunit;

namespace CalreTo.Tests
{
    /// <summary>
    /// Import profiles run by the service's ImportWorker with the plug-ins 005-008, into a store of the document-server stand-in.
    /// </summary>
    [Collection("Server")]
    public class ImportTests
    {
        private readonly IRemoting remoting;
        private readonly string dir;
        // One store for all: the service keeps its connection (and the cabinet list) for a while after a run
        private string Store => Path.Combine(dir, "store");

        /// <summary>
        /// The store is built only by the first instance whose fixture directory lacks it. Later
        /// test instances reuse it together with the documents earlier tests left there.
        /// </summary>
        public ImportTests(ServerFixture fixture)
        {
            remoting = fixture.Remoting;
            dir = fixture.Server.Dir;
            if (Directory.Exists(Store))
                return;
            Directory.CreateDirectory(Store);
            // Run logs in with the organization name and the single user written here.
            File.WriteAllText(Path.Combine(Store, "organization.xml"), "<Organization Name=\"Test\"><User Id=\"U1\" Name=\"admin\" Password=\"geheim\" /></Organization>");
            // Each entry is split on its space into field name and type, so "BETRAG Decimal" gives
            // DBFieldName BETRAG with DWFieldType Decimal, all with Length 60.
            string felder = string.Concat(new[] { "NAME Text", "BETREFF Text", "EINGANG Text", "EBENE Text", "STICHWORTE Keyword", "BETRAG Decimal", "DATUM Date", "ZEIT DateTime" }
                .Select(f => $"<Field DBFieldName=\"{f.Split(' ')[0]}\" DWFieldType=\"{f.Split(' ')[1]}\" Length=\"60\" />"));
            Directory.CreateDirectory(Path.Combine(Store, "cabinets", "archiv"));
            // Only this cabinet carries index fields; every test that names "archiv" stores into
            // it.
            File.WriteAllText(Path.Combine(Store, "cabinets", "archiv", "cabinet.xml"), "<FileCabinet Name=\"Archiv\">" + felder + "</FileCabinet>");
            Directory.CreateDirectory(Path.Combine(Store, "cabinets", "eingang"));
            // A basket marked default with no fields, which receives documents when a profile
            // names no archive, as in the basket test below.
            File.WriteAllText(Path.Combine(Store, "cabinets", "eingang", "cabinet.xml"), "<FileCabinet Name=\"Eingang\" IsBasket=\"true\" Default=\"true\" />");
        }

        private string NewDir(string name)
        {
            // The guid suffix gives every call a fresh, empty source folder inside the shared
            // directory, so files from other tests or earlier runs are never picked up.
            return Directory.CreateDirectory(Path.Combine(dir, name + "_" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// The plug-in's config XML from name/value pairs (a value starting with '&lt;' is taken as XML).
        /// </summary>
        private static string Cfg(params string[] pairs)
        {
            // Arguments are read as name at even and value at odd index, so an odd count throws at
            // pairs[i + 1].
            string xml = "";
            for (int i = 0; i < pairs.Length; i += 2)
                xml += "<" + pairs[i] + ">" + (pairs[i + 1].StartsWith("<") ? pairs[i + 1] : SecurityElement.Escape(pairs[i + 1])) + "</" + pairs[i] + ">";
            return "<CONFIG>" + xml + "</CONFIG>";
        }

        /// <summary>
        /// wert defaults to empty for assignment kinds such as tagesdatum or zeitstempel that take
        /// no value.
        /// </summary>
        private static Zuweisung Z(string feld, Feld_Zuweisungsart art, string wert = "") => new Zuweisung { dbfieldname = feld, zuweisungsart = art, wert = wert };

        /// <summary>
        /// Adds an Import profile through SetConfig, starts it and returns the history of its run.
        /// </summary>
        private string Run(string connector, string config, string archiv, params Zuweisung[] zuweisungen)
        {
            // Starts from the service's current config and appends, so profiles added by earlier
            // calls stay in the list.
            Config c = remoting.GetConfig();
            c.docuware_login_ps_baseurl = "file://" + Store;
            c.docuware_login_org = "Test";
            c.docuware_login_username = "admin";
            c.docuware_login_password = "geheim";
            // The new guid names the profile, which is how its section is found in the history
            // afterwards.
            int guid = remoting.GetNextGuid();
            c.import_profile.Add(new ImportProfil { guid = guid, aktiv = true, profilname = "Import-" + guid, ext_im_connector = "CalreTo.Data.Import." + connector, ext_im_connector_config = config, archiv_guid = archiv, zuweisungen = zuweisungen.ToList() });
            Assert.True(remoting.SetConfig(c));
            // The profile is read back from the service after SetConfig and passed to StartImport
            // in that form.
            Assert.True(remoting.StartImport(remoting.GetConfig().import_profile.Where(p => p.guid == guid).ToList()));
            string run = "";
            // Polls at most 240 times with a 250 ms sleep after each check, about a minute in all,
            // until the run's section contains the end message.
            for (int i = 0; i < 240 && !run.Contains("Import wurde beendet."); i++, Thread.Sleep(250))
            {
                string history = RemotingTests.History(remoting);
                // LastIndexOf picks the latest section of this profile, and the substring runs to
                // the end of the history.
                int start = history.LastIndexOf("Aktives Profil: Import-" + guid);
                run = start < 0 ? "" : history.Substring(start);
            }
            // If the end message never appeared within the polling window, the test fails here.
            Assert.Contains("Import wurde beendet.", run);
            return run;
        }

        /// <summary>
        /// The index values of the documents in a cabinet of the store whose field has the value.
        /// </summary>
        private List<Dictionary<string, string>> Docs(string cabinet, string feld, string wert)
        {
            // Each fields.xml under the cabinet becomes a map from FieldName to the values of its
            // leaf descendants joined by "|", so a keyword field with two entries reads
            // "rot|blau". Only documents whose field equals the value exactly are returned; a
            // repeated FieldName in one file would make ToDictionary throw.
            return Directory.GetFiles(Path.Combine(Store, "cabinets", cabinet), "fields.xml", SearchOption.AllDirectories)
                .Select(f => XDocument.Load(f).Root.Elements("Field").ToDictionary(e => (string)e.Attribute("FieldName"), e => string.Join("|", e.Descendants().Where(d => !d.HasElements).Select(d => d.Value))))
                .Where(d => d.TryGetValue(feld, out string v) && v == wert).ToList();
        }

        private string[] Files(Dictionary<string, string> doc, string cabinet)
        {
            // The document folder is named by the DWDOCID field; its files other than fields.xml
            // are sorted so they can be compared with an expected array such as "1_a.pdf".
            return Directory.GetFiles(Path.Combine(Store, "cabinets", cabinet, doc["DWDOCID"])).Select(Path.GetFileName).Where(f => f != "fields.xml").OrderBy(f => f).ToArray();
        }

        [Fact]
        public void CSV_DocumentWithItsSidecar_GetsTheCsvValues_AndBothFilesAreDeleted()
        {
            string csv = NewDir("csv");
            // a.pdf pairs with a.csv by base name, while b.pdf has no sidecar and must remain
            // untouched.
            File.WriteAllText(Path.Combine(csv, "a.pdf"), "%PDF-1.4 a");
            // A header row and two rows with the same name; the two keyword values are expected to
            // end up as one document's keywords.
            File.WriteAllText(Path.Combine(csv, "a.csv"), "Name;Betrag;Stichwort\nMüller GmbH;12,50;rot\nMüller GmbH;3;blau\n");
            File.WriteAllText(Path.Combine(csv, "b.pdf"), "%PDF-1.4 b, ohne CSV");
            string config = Cfg("Pfad", csv, "Erweiterung_Datei", "pdf", "Erweiterung_CSV", "csv", "SubDir_Ebenen", "0", "Stichwort_Trennzeichen", "0", "Zeichenkodierung_CodePage", "65001",
                "File_CreateTime_Enabled", "False", "File_CreateTime", "1", "File_WriteTime_Enabled", "False", "File_WriteTime", "1",
                "Aufbau_CSV_Trennzeichen", "59", "Aufbau_CSV_Anführungszeichen", "-1", "Aufbau_CSV_Escapezeichen", "-1", "Aufbau_CSV_Mit_Überschrift", "True",
                "Aufbau_CSV_Spalten", "<Spalte><Id>0</Id><Bezeichnung>Name</Bezeichnung></Spalte><Spalte><Id>1</Id><Bezeichnung>Betrag</Bezeichnung></Spalte><Spalte><Id>2</Id><Bezeichnung>Stichwort</Bezeichnung></Spalte>");
            // One second earlier as the lower bound for the ZEIT timestamp, leaving room for time
            // rounding.
            DateTime start = DateTime.Now.AddSeconds(-1);

            string run = Run("CSV", config, "archiv", Z("NAME", Feld_Zuweisungsart.db_feld, "Name"), Z("BETRAG", Feld_Zuweisungsart.db_feld, "Betrag"), Z("STICHWORTE", Feld_Zuweisungsart.db_feld, "Stichwort"),
                Z("BETREFF", Feld_Zuweisungsart.fester_wert, "CSV-Import"), Z("EINGANG", Feld_Zuweisungsart.tagesdatum), Z("ZEIT", Feld_Zuweisungsart.zeitstempel));

            Assert.Contains("Importstatus: \"erfolgreich\"", run);
            var doc = Docs("archiv", "BETREFF", "CSV-Import").Single();
            // The amount "12,50" from the CSV is expected as "12.50" in the store, and EINGANG as
            // today's date in the current culture's short format.
            Assert.Equal(new[] { "Müller GmbH", "12.50", "rot|blau", DateTime.Now.ToString("d") }, new[] { doc["NAME"], doc["BETRAG"], doc["STICHWORTE"], doc["EINGANG"] });
            // The stored timestamp is converted to local time and must lie between the test start
            // and now.
            Assert.InRange(DateTime.Parse(doc["ZEIT"]).ToLocalTime(), start, DateTime.Now);
            // Only the PDF is stored, with the number prefix; the CSV sidecar is not stored as a
            // file.
            Assert.Equal(new[] { "1_a.pdf" }, Files(doc, "archiv"));
            // The imported PDF and its CSV were deleted from the source folder, while b.pdf was
            // left.
            Assert.Equal(new[] { "b.pdf" }, Directory.GetFiles(csv).Select(Path.GetFileName));
        }

        /// <summary>
        /// Filters for this config: .PDF extension, size 1 to 10 KB, a name starting with
        /// "Rechnung_", and a minimum age since the last write. RegEx #1 takes group 1 of _(\d+)\.,
        /// so "Rechnung_4711.pdf" gives "4711". Subfolders are searched two levels deep.
        /// </summary>
        private string FilesOnlyConfig(string pfad) => Cfg("Pfad", pfad, "SubDir_Ebenen", "2", "Stichwort_Trennzeichen", "0", "File_Extension_Enabled", "True", "File_Extension", ".PDF",
            "File_CreateTime_Enabled", "False", "File_CreateTime", "1", "File_WriteTime_Enabled", "True", "File_WriteTime", "60", "File_MinSize_Enabled", "True", "File_MinSize", "1",
            "File_MaxSize_Enabled", "True", "File_MaxSize", "10", "File_Name_Split_1_Enabled", "True", "File_Name_Split_1_Regex", @"_(\d+)\.", "File_Name_Split_1_Group", "1",
            "File_Name_Split_2_Enabled", "False", "File_Name_Split_2_Regex", "", "File_Name_Split_2_Group", "0", "File_Name_Split_3_Enabled", "False", "File_Name_Split_3_Regex", "", "File_Name_Split_3_Group", "0",
            "File_Name_Regex_Enabled", "True", "File_Name_Regex", "^Rechnung_");

        private string Datei(string pfad, int kb, DateTime? geaendert = null)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(pfad));
            // Writes kb KB plus 10 bytes, so 2 gives 2058 bytes, just above 2 KB, and 0 gives 10
            // bytes, below the 1 KB minimum.
            File.WriteAllBytes(pfad, new byte[kb * 1024 + 10]);
            // Without a given time the file is dated one hour back, old enough to pass the
            // write-time filter.
            File.SetLastWriteTime(pfad, geaendert ?? DateTime.Now.AddHours(-1));
            return pfad;
        }

        [Fact]
        public void FilesOnly_FilesPassingTheFilters_BecomeDocumentsWithTheirFileValues()
        {
            string root = NewDir("files");
            // The only file that passes every filter; its write time is set explicitly so DATUM
            // can be checked.
            string rechnung = Datei(Path.Combine(root, "A", "Rechnung_4711.pdf"), 2, new DateTime(2026, 1, 5, 10, 0, 0));
            // Each of these fails one filter: the .txt extension, 0 KB under the minimum, 11 KB
            // over the maximum, a name not starting with "Rechnung_", and a write time of just
            // now.
            string[] bleiben = { Datei(Path.Combine(root, "A", "Rechnung_1.txt"), 2), Datei(Path.Combine(root, "A", "B", "Rechnung_2.pdf"), 0), Datei(Path.Combine(root, "Rechnung_3.pdf"), 11),
                Datei(Path.Combine(root, "Angebot_4.pdf"), 2), Datei(Path.Combine(root, "Rechnung_5.pdf"), 2, DateTime.Now) };

            // The path is given with a trailing slash here; the basket test passes it without one.
            string run = Run("FilesOnly", FilesOnlyConfig(root + "/"), "archiv", Z("NAME", Feld_Zuweisungsart.db_feld, "Dateiname"), Z("EBENE", Feld_Zuweisungsart.db_feld, "Unterordner - Ebene 1"),
                Z("BETRAG", Feld_Zuweisungsart.db_feld, "RegEx #1"), Z("DATUM", Feld_Zuweisungsart.db_feld, "Änderungsdatum"), Z("EINGANG", Feld_Zuweisungsart.db_feld, "Besitzer ohne Domain"),
                Z("STICHWORTE", Feld_Zuweisungsart.db_feld, "Dateinamenerweiterung"), Z("BETREFF", Feld_Zuweisungsart.fester_wert, "Dateien"));

            Assert.Contains("Es wurden 1 Dokumente ermittelt.", run);
            var doc = Docs("archiv", "NAME", "Rechnung_4711.pdf").Single();
            // EBENE is "A" from the first subfolder level, BETRAG the regex group, the owner the
            // current user name and the extension "pdf" without its dot.
            Assert.Equal(new[] { "A", "4711", "2026-01-05", Environment.UserName, "pdf", "Dateien" }, new[] { doc["EBENE"], doc["BETRAG"], doc["DATUM"], doc["EINGANG"], doc["STICHWORTE"], doc["BETREFF"] });
            // The imported file is removed from the source; the filtered ones stay.
            Assert.False(File.Exists(rechnung));
            Assert.All(bleiben, f => Assert.True(File.Exists(f), f));
        }

        /// <summary>
        /// The XPaths use the prefix a, which the Namespace setting binds to urn:auftrag, the
        /// default namespace of the order XML. Kunde is trimmed, the Pos values are merged into one
        /// value, and Betrag is read from an attribute. Every Dokument element names a PDF relative
        /// to the XML.
        /// </summary>
        private string XmlConfig(string pfad) => Cfg("Pfad", pfad, "Erweiterung_Datei", "xml", "SubDir_Ebenen", "0", "Stichwort_Trennzeichen", "1", "File_CreateTime_Enabled", "False", "File_CreateTime", "1",
            "File_WriteTime_Enabled", "False", "File_WriteTime", "1", "DokEinstellungen_Typ", "2", "DokEinstellungen_Erweiterung", "pdf", "DokEinstellungen_Pfadangabe", "0", "DokEinstellungen_XPath", "/a:Auftrag/a:Dokument",
            "Aufbau", "<Zeile><Name>Kunde</Name><XPath>/a:Auftrag/a:Kunde</XPath><Flag_Trim>True</Flag_Trim><Flag_Merge>False</Flag_Merge></Zeile>"
                + "<Zeile><Name>Positionen</Name><XPath>/a:Auftrag/a:Pos</XPath><Flag_Trim>False</Flag_Trim><Flag_Merge>True</Flag_Merge></Zeile>"
                + "<Zeile><Name>Betrag</Name><XPath>/a:Auftrag/@betrag</XPath><Flag_Trim>False</Flag_Trim><Flag_Merge>False</Flag_Merge></Zeile>",
            "Namespace", "<Zeile><Prefix>a</Prefix><URI>urn:auftrag</URI></Zeile>");

        /// <summary>
        /// Spaces around the customer name test trimming; the two Pos elements test merging.
        /// </summary>
        private static string Auftrag(string kunde, params string[] dokumente) => "<Auftrag xmlns=\"urn:auftrag\" betrag=\"99.95\"><Kunde>  " + kunde + " </Kunde><Pos>Tisch</Pos><Pos>Stuhl</Pos>"
            + string.Concat(dokumente.Select(d => "<Dokument>" + d + "</Dokument>")) + "</Auftrag>";

        [Fact]
        public void XML_XPathsGiveTheValuesAndTheDocuments_AndTheXmlWithItsDocumentsIsDeleted()
        {
            string xml = NewDir("xml");
            // The XML and both documents it names, one of them in a subfolder, are expected to be
            // gone after the import.
            string[] dateien = { Datei(Path.Combine(xml, "auftrag.pdf"), 0), Datei(Path.Combine(xml, "anlagen", "anlage.pdf"), 0), Path.Combine(xml, "auftrag.xml") };
            File.WriteAllText(dateien[2], Auftrag("ACME AG", "auftrag.pdf", "anlagen/anlage.pdf"));

            // Only the XML extension is configured as the source; the PDFs come in solely through
            // the Dokument paths.
            string run = Run("XML", XmlConfig(xml), "archiv", Z("NAME", Feld_Zuweisungsart.db_feld, "Kunde"), Z("STICHWORTE", Feld_Zuweisungsart.db_feld, "Positionen"), Z("BETRAG", Feld_Zuweisungsart.db_feld, "Betrag"));

            Assert.Contains("Importstatus: \"erfolgreich\"", run);
            var doc = Docs("archiv", "NAME", "ACME AG").Single();
            // The merged positions read as "Tisch|Stuhl" because Docs joins the leaf values with
            // "|".
            Assert.Equal(new[] { "Tisch|Stuhl", "99.95" }, new[] { doc["STICHWORTE"], doc["BETRAG"] });
            // The stored files are numbered in the order of the Dokument elements.
            Assert.Equal(new[] { "1_auftrag.pdf", "2_anlage.pdf" }, Files(doc, "archiv"));
            Assert.All(dateien, f => Assert.False(File.Exists(f), f));
        }

        [Fact]
        public void DocumentThatFails_KeepsItsSource()
        {
            string xml = NewDir("xml_fehler");
            // The order names a PDF that does not exist, so the document cannot be built.
            File.WriteAllText(Path.Combine(xml, "auftrag.xml"), Auftrag("Fehlt GmbH", "fehlt.pdf"));

            string run = Run("XML", XmlConfig(xml), "archiv", Z("NAME", Feld_Zuweisungsart.db_feld, "Kunde"));

            Assert.Contains("fehlt.pdf\" wurde nicht gefunden.", run);
            Assert.Contains("Importstatus: \"kritischer_fehler\"", run);
            Assert.Empty(Docs("archiv", "NAME", "Fehlt GmbH"));
            // The failed document leaves its XML in place, and nothing was stored under its
            // customer name.
            Assert.True(File.Exists(Path.Combine(xml, "auftrag.xml")));
        }

        [Fact]
        public void ProfileWithoutArchiveOrBasket_GoesToTheDefaultBasket_WithErrors()
        {
            string root = NewDir("files_eingang");
            string datei = Datei(Path.Combine(root, "Rechnung_77.pdf"), 2);

            // An empty archive guid, so the document goes to the default basket and the run
            // reports errors.
            string run = Run("FilesOnly", FilesOnlyConfig(root), "", Z("NAME", Feld_Zuweisungsart.db_feld, "Dateiname"));

            Assert.Contains("Importstatus: \"erfolgreich_mit_fehlern\"", run);
            // The basket's document folder is not known here, so all its files are searched for
            // the stored name.
            Assert.Contains(Directory.GetFiles(Path.Combine(Store, "cabinets", "eingang"), "*", SearchOption.AllDirectories), f => f.EndsWith("1_Rechnung_77.pdf"));
            Assert.False(File.Exists(datei));
        }

        private static string Exec(string exe, string args, string input = "")
        {
            var psi = new System.Diagnostics.ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            using (var p = System.Diagnostics.Process.Start(psi))
            {
                // Input is written and stdin closed so the child sees the end of its input before
                // stdout is read.
                p.StandardInput.Write(input);
                p.StandardInput.Close();
                // Stdout is read to the end before WaitForExit, so a full output pipe cannot block
                // the child.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// A multipart mail with a text part and a PDF attachment.
        /// </summary>
        private const string Mail1 = "From: Max Muster <max@example.org>\r\nTo: eingang@example.org\r\nSubject: Rechnung 1\r\nDate: Mon, 05 Jan 2026 10:00:00 +0000\r\nMessage-ID: <m1@example.org>\r\n"
            + "MIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"b\"\r\n\r\n--b\r\nContent-Type: text/plain\r\n\r\nAnbei.\r\n--b\r\nContent-Type: application/pdf; name=\"r1.pdf\"\r\n"
            + "Content-Disposition: attachment; filename=\"r1.pdf\"\r\nContent-Transfer-Encoding: base64\r\n\r\nJVBERi0xLjQgcjE=\r\n--b--\r\n";
        /// <summary>
        /// A plain text mail without attachments.
        /// </summary>
        private const string Mail2 = "From: erika@example.org\r\nTo: eingang@example.org\r\nSubject: Hallo\r\nDate: Tue, 06 Jan 2026 11:00:00 +0000\r\nMessage-ID: <m2@example.org>\r\n\r\nNur Text.\r\n";

        [Fact]
        public void IMAP_MailsOfTheInbox_BecomeDocumentsWithSenderSubjectDate_AndMoveToTheTargetFolder()
        {
            // a dovecot of its own on loopback, password login (short paths: its sockets lie there); its mail folder lies where its own user may create it
            string imap = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "calreto_imap_" + Guid.NewGuid().ToString("N").Substring(0, 8))).FullName;
            // The mail folder sits next to the server directory rather than inside it, and both
            // are deleted at the end.
            string conf = Path.Combine(imap, "dovecot.conf"), mail = imap + "_mail";
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 lets the system pick a free loopback port, which is released again and handed
            // to the IMAP server.
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // When running as root, the server's internal and login user is set to another
            // account.
            string user = Environment.UserName == "root" ? "dovecot" : Environment.UserName;
            // A password file with the single user "test", whose credentials the profile config
            // uses below.
            File.WriteAllText(Path.Combine(imap, "passwd"), "test:{PLAIN}geheim\n");
            File.WriteAllText(conf, $"base_dir = {imap}/run\nstate_dir = {imap}/state\nlog_path = {imap}/log\nprotocols = imap\nlisten = 127.0.0.1\nssl = no\ndisable_plaintext_auth = no\nfirst_valid_uid = 1\n"
                + $"default_internal_user = {user}\ndefault_login_user = {user}\nmail_location = maildir:{mail}\npassdb {{\n driver = passwd-file\n args = {imap}/passwd\n}}\n"
                + $"userdb {{\n driver = static\n args = uid={user} gid={user} home={mail}\n}}\nservice imap-login {{\n chroot =\n inet_listener imap {{\n port = {port}\n }}\n inet_listener imaps {{\n port = 0\n }}\n}}\n"
                + "service anvil {\n chroot =\n}\n");
            // -F keeps the server in the foreground, so this process handle can be waited on after
            // the stop command.
            var dovecot = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("dovecot", "-F -c " + conf) { UseShellExecute = false });
            try
            {
                // Waits up to 10 seconds for the auth-userdb socket, taken as the sign that the
                // server is ready.
                for (int i = 0; i < 100 && !File.Exists(Path.Combine(imap, "run", "auth-userdb")); i++)
                    Thread.Sleep(100);
                // The target and error folders must exist before a run can move mails into them.
                Exec("doveadm", $"-c {conf} mailbox create -u test Erledigt Fehler");
                Exec("doveadm", $"-c {conf} save -u test -m INBOX", Mail1);
                Exec("doveadm", $"-c {conf} save -u test -m INBOX", Mail2);
                // Builds the IMAP config for a given auth mode; everything else stays the same
                // between the two runs.
                Func<string, string> config = auth => Cfg("Server_Host", "127.0.0.1", "Server_Port", port.ToString(), "Server_Benutzername", "test", "Server_Passwort", "geheim", "Server_Auth_Mode", auth,
                    "Server_OAuth2_Tenant_Id", "t", "Server_OAuth2_Client_Id", "c", "Server_OAuth2_Client_Secret", "s", "Server_Verschluesselung", "1", "Server_Zertifikat_vertrauen", "False",
                    "Ordner_Quelle", "INBOX", "Ordner_Ziel", "Erledigt", "Ordner_Fehler", "Fehler", "WO_Email_speichern", "True", "WO_Anhaenge_speichern", "True", "WO_Bilder_speichern", "False",
                    "WO_Reihenfolge", "1", "WO_Trennzeichen", "1", "Filter_Aktiv", "False", "Filter_Modus", "0", "Filter_Dateiname", "", "Filter_Erweiterungen", "", "Filter_Fehlermodus_Anhang", "0",
                    "Filter_Anhaenge_Anzahl_von", "0", "Filter_Anhaenge_Anzahl_bis", "100", "Filter_Erweiterungen_ignorieren", "");
                Zuweisung[] zuweisungen = { Z("NAME", Feld_Zuweisungsart.db_feld, "From - E-Mail Adresse"), Z("BETREFF", Feld_Zuweisungsart.db_feld, "Betreff"), Z("DATUM", Feld_Zuweisungsart.db_feld, "Datum") };

                // OAuth2 (Exchange Online): its login server cannot be reached, so the profile stops before any mail is touched
                Assert.Contains("Beim Initalisieren des Konnektors ist ein Fehler aufgetreten.", Run("IMAP", config("1"), "archiv", zuweisungen));
                // Both mails are still in INBOX after the failed run.
                Assert.Contains("INBOX messages=2", Exec("doveadm", $"-c {conf} mailbox status -u test messages INBOX"));

                // Auth mode "0" logs in with the password, and both mails become documents.
                Assert.Contains("Es wurden 2 Dokumente ermittelt.", Run("IMAP", config("0"), "archiv", zuweisungen));
                var rechnung = Docs("archiv", "BETREFF", "Rechnung 1").Single();
                Assert.Equal(new[] { "max@example.org", "2026-01-05" }, new[] { rechnung["NAME"], rechnung["DATUM"] });
                // A mail with an attachment stores the attachment first and the mail itself as
                // email.eml.
                Assert.Equal(new[] { "1_r1.pdf", "2_email.eml" }, Files(rechnung, "archiv"));
                var hallo = Docs("archiv", "BETREFF", "Hallo").Single();
                Assert.Equal(new[] { "erika@example.org", "2026-01-06" }, new[] { hallo["NAME"], hallo["DATUM"] });
                // A mail without attachments stores only email.eml.
                Assert.Equal(new[] { "1_email.eml" }, Files(hallo, "archiv"));
                // After the import INBOX is empty and both mails sit in the target folder.
                string status = Exec("doveadm", $"-c {conf} -f flow mailbox status -u test messages INBOX Erledigt");
                Assert.Contains("INBOX messages=0", status);
                Assert.Contains("Erledigt messages=2", status);
            }
            finally
            {
                // The server is stopped through doveadm and given 10 seconds to exit before its
                // directories are deleted.
                Exec("doveadm", $"-c {conf} stop");
                dovecot.WaitForExit(10000);
                foreach (string d in new[] { imap, mail }.Where(Directory.Exists))
                    Directory.Delete(d, true);
            }
        }
    }
}
