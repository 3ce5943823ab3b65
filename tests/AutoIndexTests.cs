/*
 * Runs the AutoIndex service end to end against a file-based document store. AutoIndexStore writes
 * an organization, cabinets, a customer CSV file and a shell script into a temporary folder, and
 * each test adds documents. Each test then builds profiles that read a CSV file, a PostgreSQL
 * table over ODBC or invoice documents, and hands them to the service through IRemoting. Run saves
 * and starts the profiles, then polls the service history until the run ends. The tests read the
 * moved documents' fields.xml back from the success or failure basket. One store serves every test
 * of the class, so each test uses its own document tags and its own STATUS search value.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using CalreTo.Remoting;
using Xunit;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The C# compiler recognises a module initializer by this attribute's full name, so declaring
    /// it in the test assembly gives the compiler the type it looks for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace CalreTo.Tests
{
    /// <summary>
    /// The stand-in's store for the AutoIndex jobs: archive "belege" (the documents to index), baskets "erfolg" and
    /// "fehler", invoice cabinet "rechnungen". All cabinets exist before the first run (the service loads the cabinet
    /// list once per connection).
    /// </summary>
    public sealed class AutoIndexStore : IDisposable
    {
        // unixODBC reads the DSNs of $ODBCINI; set before the "Server" fixture starts, so the service inherits it
        internal static readonly string OdbcIni = Path.Combine(Path.GetTempPath(), "calreto_odbc_" + Process.GetCurrentProcess().Id + ".ini");

        /// <summary>
        /// Runs once when the module is loaded, before any fixture or test. ODBCINI therefore
        /// already points at the file when the Server fixture starts the service, and when the ODBC
        /// tests open a connection in this process. The file itself is written later, by the ODBC
        /// tests.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void SetOdbcIni() => Environment.SetEnvironmentVariable("ODBCINI", OdbcIni);

        /// <summary>
        /// Each store instance works in a folder of its own, named with a fresh GUID; Dispose
        /// deletes it.
        /// </summary>
        internal readonly string Dir = Path.Combine(Path.GetTempPath(), "calreto_ai_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Writes everything the service reads before its first run: the organization with the
        /// login user, the four cabinets with their field definitions, the CSV source and the
        /// script that the pre and post programs call.
        /// </summary>
        public AutoIndexStore()
        {
            // Attribute fragments shared by the field definitions: text fields are 40 long and
            // decimal fields have two decimals, which is why a stored amount reads as 1234.50.
            const string text = "DWFieldType=\"Text\" Length=\"40\"", dec = "DWFieldType=\"Decimal\" Precision=\"2\"";
            Write("organization.xml", "<Organization Name=\"Muster GmbH\"><User Id=\"U1\" Name=\"admin\" Password=\"geheim\" /></Organization>");
            // The archive gets the eight text fields from the split list, a date DATUM, a decimal
            // BETRAG and the table field POSITIONEN with columns ARTIKEL and PREIS; the profiles
            // below refer to these.
            Write("cabinets/belege/cabinet.xml", "<FileCabinet Name=\"Belege\">"
                + string.Concat("TAG STATUS KUNDENNR NAME ORT RECHNUNGSNR BELEGNR BELEGART".Split(' ').Select(f => $"<Field DBFieldName=\"{f}\" {text} />"))
                + $"<Field DBFieldName=\"DATUM\" DWFieldType=\"Date\" /><Field DBFieldName=\"BETRAG\" {dec} />"
                + $"<Field DBFieldName=\"POSITIONEN\" DWFieldType=\"Table\"><Column DBFieldName=\"ARTIKEL\" {text} /><Column DBFieldName=\"PREIS\" {dec} /></Field></FileCabinet>");
            Write("cabinets/rechnungen/cabinet.xml", $"<FileCabinet Name=\"Rechnungseingang\"><Field DBFieldName=\"RECHNUNGSNR\" {text} /></FileCabinet>");
            // The two basket cabinets are the ones the profiles name for success and failure.
            Write("cabinets/erfolg/cabinet.xml", "<FileCabinet Name=\"Erfolg\" IsBasket=\"true\" />");
            Write("cabinets/fehler/cabinet.xml", "<FileCabinet Name=\"Fehler\" IsBasket=\"true\" />");
            // Semicolon-separated with a header row. K5's Preise cell holds two comma-separated
            // prices for the table column test, and the K7 key is quoted with spaces inside the
            // quotes for the quoted-profile case.
            Write("kunden.csv", "Kundennr;Name;Ort;Preise\nK1;Müller GmbH;Bonn;\nK5;Schmidt AG;Köln;1.50,2.50\n\" K7 \";Schulz OHG;Essen;\n");
            // Each call appends its arguments as one line to programme.txt beside the script, so
            // the pre and post runs leave "vorher CSV" and "nachher CSV" in call order.
            Write("programm.sh", "echo \"$@\" >> \"$(dirname \"$0\")/programme.txt\"\n");
        }

        /// <summary>
        /// GetBytes adds no byte order mark, so the text is plain UTF-8, matching code page 65001
        /// in the CSV profile.
        /// </summary>
        internal string Write(string name, string text) => Write(name, Encoding.UTF8.GetBytes(text));

        /// <summary>
        /// Creates any missing folders of the relative path, overwrites an existing file and
        /// returns the full path.
        /// </summary>
        internal string Write(string name, byte[] data)
        {
            string file = Path.Combine(Dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, data);
            return file;
        }

        /// <summary>
        /// A document with text fields (TAG = its id, STATUS = the search value of its profile) and a file.
        /// </summary>
        internal void Document(int id, string status, string fields = "", string cabinet = "belege", string file = "dok.txt", byte[] data = null)
        {
            // TAG is written first and STATUS second. A null status interpolates to an empty
            // String element, so such a document carries no profile name in STATUS.
            Write($"cabinets/{cabinet}/{id}/fields.xml", "<Fields>" + Text("TAG", id.ToString()) + Text("STATUS", status) + fields + "</Fields>");
            // The file name gets the prefix 1_. Without data the file holds a single space byte,
            // so it is not empty.
            Write($"cabinets/{cabinet}/{id}/1_{file}", data ?? new byte[] { 0x20 });
        }

        /// <summary>
        /// The value is inserted without XML escaping, so it must not contain markup characters.
        /// </summary>
        internal static string Text(string field, string value) => $"<Field FieldName=\"{field}\"><String>{value}</String></Field>";

        /// <summary>
        /// The fields (name → text) of the document with the TAG in the cabinet, or null.
        /// </summary>
        internal Dictionary<string, string> Fields(string cabinet, int tag) => Directory.GetDirectories(Path.Combine(Dir, "cabinets", cabinet))
            .Select(d => XDocument.Load(Path.Combine(d, "fields.xml")).Root.Elements("Field").ToDictionary(f => (string)f.Attribute("FieldName"), f => f.Value))
            .SingleOrDefault(f => f["TAG"] == tag.ToString());

        /// <summary>
        /// Removes the whole store folder and the ODBC ini. The ini path is static and per process,
        /// so this also deletes the file ClientDialogTests write to the same path.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(Dir, true);
            File.Delete(OdbcIni);
        }
    }

    /// <summary>
    /// Shares the Server fixture's service with the other tests of that collection, which xUnit
    /// runs one after another. It gets one AutoIndexStore for all tests of this class, so documents
    /// and saved profiles pile up from test to test.
    /// </summary>
    [Collection("Server")]
    public class AutoIndexTests : IClassFixture<AutoIndexStore>
    {
        private readonly IRemoting Remoting;
        private readonly AutoIndexStore store;

        public AutoIndexTests(ServerFixture fixture, AutoIndexStore store)
        {
            Remoting = fixture.Remoting;
            this.store = store;
        }

        /// <summary>
        /// Builds one assignment: the field it names, how its value is found and, for a fixed value
        /// or a source column, wert.
        /// </summary>
        private static Zuweisung Z(string field, Feld_Zuweisungsart art, string wert = null) => new Zuweisung { dbfieldname = field, zuweisungsart = art, wert = wert };

        /// <summary>
        /// Every profile searches the archive for documents whose STATUS equals the profile name
        /// and writes the given success assignments. On failure it sets STATUS to "unbekannt". Hits
        /// go to the erfolg basket and misses to fehler. Example: profile "KEIN" picks documents
        /// 111 to 113, and 111 ends in fehler with STATUS "unbekannt".
        /// </summary>
        private AutoIndexProfil Profile(string name, string connector, string config, string database, string schema, string table, params Zuweisung[] erfolg)
        {
            var profile = new AutoIndexProfil
            {
                guid = Remoting.GetNextGuid(), aktiv = true, profilname = name, archiv_guid = "belege", ext_db_connector = "CalreTo.Data.AutoIndex." + connector,
                ext_db_connector_config = config, ext_db_database_name = database, ext_db_schema_name = schema, ext_db_table_name = table,
                erfolg_verschieben_in_briefkorb_guid = "erfolg", misserfolg_verschieben_in_briefkorb_guid = "fehler"
            };
            profile.suche_zuweisungen.Add(Z("STATUS", Feld_Zuweisungsart.fester_wert, name));
            profile.zuweisung_erfolg_zuweisungen.AddRange(erfolg);
            profile.zuweisung_misserfolg_zuweisungen.Add(Z("STATUS", Feld_Zuweisungsart.fester_wert, "unbekannt"));
            return profile;
        }

        /// <summary>
        /// A CSV profile on kunden.csv: code page 65001, a header row, and the quote and escape
        /// settings at -1. The link assignment matches the file's Kundennr column against the
        /// document's KUNDENNR field.
        /// </summary>
        private AutoIndexProfil Csv(string name, string database, string table, params Zuweisung[] erfolg)
        {
            var profile = Profile(name, "CSV", "<CONFIG><Datei>" + Path.Combine(store.Dir, "kunden.csv") + "</Datei><Trennzeichen>59</Trennzeichen><Anführungszeichen>-1</Anführungszeichen>"
                + "<Escapezeichen>-1</Escapezeichen><Zeichenkodierung_CodePage>65001</Zeichenkodierung_CodePage><Mit_Überschrift>True</Mit_Überschrift></CONFIG>", database, "", table, erfolg);
            profile.verknuepfung_zuweisungen.Add(Z("Kundennr", Feld_Zuweisungsart.db_feld, "KUNDENNR"));
            return profile;
        }

        /// <summary>
        /// Saves the profiles in the service's configuration, starts them and returns the history of the run.
        /// </summary>
        private string Run(params AutoIndexProfil[] profiles)
        {
            // Starts from the current configuration, so profiles saved by earlier tests stay in
            // it; only the given ones are started.
            Config config = Remoting.GetConfig();
            // The login points the service at the store folder through a file URL, with the user
            // written in organization.xml.
            config.docuware_login_ps_baseurl = "file://" + store.Dir;
            config.docuware_login_org = "Muster GmbH";
            config.docuware_login_username = "admin";
            config.docuware_login_password = "geheim";
            config.autoindex_profile.AddRange(profiles);
            Assert.True(Remoting.SetConfig(config));
            // Starts the profiles as read back from the saved configuration, matched by guid,
            // rather than the local objects.
            Assert.True(Remoting.StartAutoIndex(Remoting.GetConfig().autoindex_profile.Where(p => profiles.Any(q => q.guid == p.guid)).ToList()));

            // The history of one run begins with the first profile's "Aktives Profil" line.
            string start = "Aktives Profil: " + profiles[0].profilname, history = "";
            // Polls up to 480 times with 250 ms pauses, about two minutes. The sleep sits in the
            // loop's increment, so the first check comes at once.
            for (int i = 0; i < 480; i++, Thread.Sleep(250))
            {
                history = RemotingTests.History(Remoting);
                // LastIndexOf skips runs of earlier tests that had the same first profile name,
                // and the end marker must follow that start. The substring from there is what the
                // assertions search.
                int at = history.LastIndexOf(start);
                if (at >= 0 && history.IndexOf("AutoIndex wurde beendet.", at) > 0)
                    return history.Substring(at);
            }
            // The history gathered so far becomes the exception message, showing how far the run
            // got.
            throw new TimeoutException(history);
        }

        /// <summary>
        /// Document 101 (KUNDENNR K1) gets Name and Ort from the K1 row and STATUS "indexiert", and
        /// leaves belege for erfolg; the shell script runs before and after. The second profile has
        /// quote setting 34, and document 102 must still match the row whose key is " K7 ".
        /// </summary>
        [Fact]
        public void Csv_DocumentWithAMatchingRow_GetsItsColumns_AndMovesToTheSuccessBasket_BetweenThePrograms()
        {
            store.Document(101, "CSV", AutoIndexStore.Text("KUNDENNR", "K1") + AutoIndexStore.Text("NAME", "alt"));
            AutoIndexProfil profile = Csv("CSV", store.Dir, "kunden.csv",
                Z("NAME", Feld_Zuweisungsart.db_feld, "Name"), Z("ORT", Feld_Zuweisungsart.db_feld, "Ort"), Z("STATUS", Feld_Zuweisungsart.fester_wert, "indexiert"));
            // Both programs are /bin/sh with the script as first argument; the trailing words are
            // what the script appends to programme.txt.
            profile.runapp_pre_filename = profile.runapp_post_filename = "/bin/sh";
            profile.runapp_pre_args = Path.Combine(store.Dir, "programm.sh") + " vorher CSV";
            profile.runapp_post_args = Path.Combine(store.Dir, "programm.sh") + " nachher CSV";
            // the quoted key cell of this row has spaces inside the quotes
            store.Document(102, "ANGEFUEHRT", AutoIndexStore.Text("KUNDENNR", "K7"));
            AutoIndexProfil quoted = Csv("ANGEFUEHRT", store.Dir, "kunden.csv", Z("NAME", Feld_Zuweisungsart.db_feld, "Name"));
            quoted.ext_db_connector_config = quoted.ext_db_connector_config.Replace("<Anführungszeichen>-1", "<Anführungszeichen>34");

            // The history starts at profile CSV, so the summary line asserted below belongs to the
            // run that began with it.
            string history = Run(profile, quoted);

            Dictionary<string, string> fields = store.Fields("erfolg", 101);
            Assert.True(fields != null, history);
            Assert.Equal(new[] { "Müller GmbH", "Bonn", "indexiert" }, new[] { fields["NAME"], fields["ORT"], fields["STATUS"] });
            Assert.Null(store.Fields("belege", 101));
            // Two lines in this order show that the pre program ran before the post program.
            Assert.Equal("vorher CSV\nnachher CSV\n", File.ReadAllText(Path.Combine(store.Dir, "programme.txt")));
            Assert.Contains("-> Erfolg: 1   Misserfolg: 0   Fehler: 0", history);
            Assert.True(store.Fields("erfolg", 102)?["NAME"] == "Schulz OHG", history);
        }

        /// <summary>
        /// Three ways to fail. 111 has no matching row (K9), and 112 has no KUNDENNR, so there is
        /// no search value. 113 matches K1, but its NAME is read-only, so writing the index fails.
        /// All three end in fehler with the failure values.
        /// </summary>
        [Fact]
        public void NoMatchingRow_GivesTheFailureValues_AndMovesToTheFailureBasket()
        {
            store.Document(111, "KEIN", AutoIndexStore.Text("KUNDENNR", "K9") + AutoIndexStore.Text("NAME", "alt"));
            // no search value without the document's field; a matching row whose index patch fails (read-only field)
            store.Document(112, "KEIN");
            store.Document(113, "KEIN", AutoIndexStore.Text("KUNDENNR", "K1") + "<Field FieldName=\"NAME\" ReadOnly=\"true\"><String>alt</String></Field>");
            AutoIndexProfil profile = Csv("KEIN", store.Dir, "kunden.csv", Z("NAME", Feld_Zuweisungsart.db_feld, "Name"));
            // Leer clears NAME, so 111's NAME goes from "alt" to an empty string.
            profile.zuweisung_misserfolg_zuweisungen.Add(Z("NAME", Feld_Zuweisungsart.leer));
            // a field the archive lacks is only logged, the other values are still written
            profile.zuweisung_misserfolg_zuweisungen.Add(Z("GELOESCHT", Feld_Zuweisungsart.leer));

            string history = Run(profile);

            Dictionary<string, string> fields = store.Fields("fehler", 111);
            Assert.True(fields != null, history);
            Assert.Equal(new[] { "unbekannt", "" }, new[] { fields["STATUS"], fields["NAME"] });
            // 112 has no NAME field, so only its STATUS is checked; 113 only has to reach fehler.
            Assert.True(store.Fields("fehler", 112)?["STATUS"] == "unbekannt" && store.Fields("fehler", 113) != null, history);
        }

        /// <summary>
        /// Document 121 links to row K5, whose Preise cell "1.50,2.50" fills PREIS of the table's
        /// two rows in order, while ARTIKEL stays. Fields concatenates the text of all row values,
        /// giving "Schraube1.50Mutter2.50" where each PREIS was 9 before.
        /// </summary>
        [Fact]
        public void TableColumn_IsMergedWithTheDocumentsRows()
        {
            // Two rows, each with an ARTIKEL and a PREIS of 9.
            string rows = string.Concat(new[] { "Schraube", "Mutter" }.Select(a => $"<Row><ColumnValue FieldName=\"ARTIKEL\"><String>{a}</String></ColumnValue><ColumnValue FieldName=\"PREIS\"><Decimal>9</Decimal></ColumnValue></Row>"));
            store.Document(121, "TABELLE", AutoIndexStore.Text("KUNDENNR", "K5") + "<Field FieldName=\"POSITIONEN\"><Table>" + rows + "</Table></Field>");

            // POSITIONEN[PREIS] addresses the PREIS column of the table field POSITIONEN.
            string history = Run(Csv("TABELLE", store.Dir, "kunden.csv", Z("POSITIONEN[PREIS]", Feld_Zuweisungsart.db_feld, "Preise")));

            Dictionary<string, string> fields = store.Fields("erfolg", 121);
            Assert.True(fields != null, history);
            Assert.Equal("Schraube1.50Mutter2.50", fields["POSITIONEN"]);
        }

        /// <summary>
        /// The first profile points at a missing folder as database, the second at a missing file
        /// as table. Both are logged as errors, the run goes on to the second profile, and both
        /// documents stay in belege with their STATUS.
        /// </summary>
        [Fact]
        public void ProfileWithoutItsDatabaseOrTable_IsReportedAndLeavesItsDocuments_AndTheNextProfileRuns()
        {
            store.Document(131, "OHNE-DB", AutoIndexStore.Text("KUNDENNR", "K1"));
            store.Document(132, "OHNE-TAB", AutoIndexStore.Text("KUNDENNR", "K1"));

            string history = Run(Csv("OHNE-DB", Path.Combine(store.Dir, "fehlt"), "kunden.csv"), Csv("OHNE-TAB", store.Dir, "fehlt.csv"));

            Assert.Contains("-> Datenbank: ERROR!", history);
            Assert.Contains("Aktives Profil: OHNE-TAB", history);
            Assert.Contains("-> Tabelle: ERROR!", history);
            Assert.Equal("OHNE-DB", store.Fields("belege", 131)["STATUS"]);
            Assert.Equal("OHNE-TAB", store.Fields("belege", 132)["STATUS"]);
        }

        /// <summary>
        /// Sets up a PostgreSQL table through the DSN in the ini file that ODBCINI names. Then it
        /// runs one profile on the table itself and one on an SQL query with a condition.
        /// </summary>
        [Fact]
        public void Odbc_TableAndSqlQuery_InPostgreSql_GiveTheirColumns()
        {
            // Overwrites the ini with one DSN; the service reads the same file through the
            // inherited ODBCINI variable.
            File.WriteAllText(AutoIndexStore.OdbcIni, "[calreto_ai]\nDriver=PostgreSQL Unicode\nServername=/var/run/postgresql\nDatabase=calreto\n");
            using (var connection = new OdbcConnection("DSN=calreto_ai;Uid=calreto;Pwd=calreto"))
            {
                connection.Open();
                // Dropping first lets the test run again on a database that still holds the table.
                new OdbcCommand("DROP TABLE IF EXISTS \"AI_Kunden\"", connection).ExecuteNonQuery();
                // The quoted names keep their mixed case in PostgreSQL, so AI_Kunden and Name must
                // be quoted wherever they are used; nr, ort and umsatz are lower case.
                new OdbcCommand("CREATE TABLE \"AI_Kunden\" (nr varchar(10), \"Name\" varchar(40), ort varchar(40), umsatz numeric(10,2))", connection).ExecuteNonQuery();
                foreach (object[] row in new[] { new object[] { "K2", "Weber KG", "Bonn", 1234.5m }, new object[] { "K3", "Alt GmbH", "Nirgendwo", 1m } })
                {
                    // ODBC parameters are positional: each ? takes the next added parameter. The
                    // values therefore go in column order, and the repeated name @p does not
                    // matter.
                    var insert = new OdbcCommand("INSERT INTO \"AI_Kunden\" VALUES (?, ?, ?, ?)", connection);
                    foreach (object value in row)
                        insert.Parameters.AddWithValue("@p", value);
                    insert.ExecuteNonQuery();
                }
            }
            // Config(0, ...) serves the table profile and Config(1, ...) the query profile. In the
            // condition, &lt;&gt; escapes the comparison for the XML configuration.
            string Config(int typ, string sql, string bedingung) => $"<CONFIG><DSN>calreto_ai</DSN><UID>calreto</UID><PWD>calreto</PWD><Abfragetyp>{typ}</Abfragetyp><SQL-Abfrage>{sql}</SQL-Abfrage><SQL-Bedingung>{bedingung}</SQL-Bedingung></CONFIG>";
            AutoIndexProfil table = Profile("ODBC-T", "ODBC", Config(0, "", ""), "calreto", "public", "AI_Kunden", Z("NAME", Feld_Zuweisungsart.db_feld, "Name"), Z("BETRAG", Feld_Zuweisungsart.db_feld, "umsatz"));
            // Schema * and table SQL-Statement go with the query. The condition leaves out K3,
            // whose ort is Nirgendwo.
            AutoIndexProfil query = Profile("ODBC-S", "ODBC", Config(1, "SELECT nr, \"Name\" AS kunde, ort FROM \"AI_Kunden\"", "ort &lt;&gt; 'Nirgendwo'"), "calreto", "*", "SQL-Statement", Z("ORT", Feld_Zuweisungsart.db_feld, "ort"));
            // Both profiles link column nr to the document's KUNDENNR.
            foreach (AutoIndexProfil profile in new[] { table, query })
                profile.verknuepfung_zuweisungen.Add(Z("nr", Feld_Zuweisungsart.db_feld, "KUNDENNR"));
            store.Document(141, "ODBC-T", AutoIndexStore.Text("KUNDENNR", "K2"));
            store.Document(142, "ODBC-S", AutoIndexStore.Text("KUNDENNR", "K2"));
            store.Document(143, "ODBC-S", AutoIndexStore.Text("KUNDENNR", "K3"));

            string history = Run(table, query);

            Assert.True(store.Fields("erfolg", 141) != null, history);
            // umsatz 1234.5 is written to BETRAG with the field's two decimals, as 1234.50.
            Assert.Equal(new[] { "Weber KG", "1234.50" }, new[] { store.Fields("erfolg", 141)["NAME"], store.Fields("erfolg", 141)["BETRAG"] });
            Assert.Equal("Bonn", store.Fields("erfolg", 142)["ORT"]);
            // 143 (K3) finds no row because the condition excludes it, so it ends in fehler.
            Assert.Equal("unbekannt", store.Fields("fehler", 143)["STATUS"]);
        }

        /// <summary>
        /// A PDF (uncompressed, one blank page) with the XML as embedded file, as ZUGFeRD / Factur-X carry the invoice.
        /// </summary>
        private static byte[] Pdf(string name, string xml)
        {
            // Objects 1 to 5 in order: the catalog with the EmbeddedFiles name tree, the page
            // tree, one page, the file specification, and the embedded stream. The stream's Length
            // counts characters, which equals bytes only while xml is ASCII.
            string[] objects = { "<< /Type /Catalog /Pages 2 0 R /Names << /EmbeddedFiles << /Names [(" + name + ") 4 0 R] >> >> >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] >>", "<< /Type /Filespec /F (" + name + ") /EF << /F 5 0 R >> >>",
                $"<< /Type /EmbeddedFile /Subtype /text#2Fxml /Length {xml.Length} >>\nstream\n{xml}\nendstream" };
            var pdf = new StringBuilder("%PDF-1.7\n");
            var offsets = new List<int>();
            // Each object's offset is taken before it is appended. Since the whole file is ASCII,
            // that is its byte offset.
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            // startxref must give the offset of the xref keyword, so it is taken before the table
            // is appended.
            int xref = pdf.Length;
            // The table has objects.Length + 1 entries: the free entry for object 0, then one
            // in-use entry per object with a ten-digit offset. Each line is 20 bytes long.
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n" + string.Concat(offsets.Select(o => $"{o:D10} 00000 n \n")));
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            // Characters outside ASCII in name or xml would turn into '?' here.
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        /// <summary>
        /// Appends an incremental update whose cross-reference stream (W [1 4 1]) lists only itself and points back to the first revision with Prev.
        /// </summary>
        private static byte[] Nachtrag(byte[] pdf)
        {
            // Prev is the offset of the first revision's xref keyword, one past the newline found.
            // The new object 6 starts at the old end of the file, stm.
            int xref = Encoding.ASCII.GetString(pdf).IndexOf("\nxref\n") + 1, stm = pdf.Length;
            // The stream holds one 6-byte entry per W [1 4 1]: type 1, a four-byte offset and
            // generation 0. The two upper offset bytes are written as zero, so stm must be below
            // 65536. For a 1000-byte input the entry is 1, 0, 0, 3, 232, 0, pointing at the XRef
            // object itself, and startxref points there too.
            return pdf.Concat(Encoding.ASCII.GetBytes($"6 0 obj\n<< /Type /XRef /Size 7 /W [1 4 1] /Index [6 1] /Prev {xref} /Root 1 0 R /Length 6 >>\nstream\n"))
                .Concat(new byte[] { 1, 0, 0, (byte)(stm >> 8), (byte)stm, 0 }).Concat(Encoding.ASCII.GetBytes($"\nendstream\nendobj\nstartxref\n{stm}\n%%EOF\n")).ToArray();
        }

        /// <summary>
        /// Three invoices in the rechnungen cabinet are found by RECHNUNGSNR: R-100 as a PDF with
        /// embedded CII XML, R-200 as plain UBL XML, and R-300 as a PDF with an incremental update.
        /// The type-code table maps 381 to Gutschrift with inverted amounts. 380 is not listed, so
        /// R-100 gets the default Handelsrechnung and keeps its sign.
        /// </summary>
        [Fact]
        public void ERechnung_InvoiceOfTheSecondCabinet_GivesNumberDateAndAmounts_NegatedForACreditNote()
        {
            // CII: number R-100, type 380, date 20240315 in format 102, amount due 119.00.
            string cii = "<rsm:CrossIndustryInvoice xmlns:rsm=\"urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100\" xmlns:ram=\"urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100\" "
                + "xmlns:udt=\"urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100\"><rsm:ExchangedDocument><ram:ID>R-100</ram:ID><ram:TypeCode>380</ram:TypeCode>"
                + "<ram:IssueDateTime><udt:DateTimeString format=\"102\">20240315</udt:DateTimeString></ram:IssueDateTime></rsm:ExchangedDocument><rsm:SupplyChainTradeTransaction>"
                + "<ram:ApplicableHeaderTradeSettlement><ram:SpecifiedTradeSettlementHeaderMonetarySummation><ram:DuePayableAmount>119.00</ram:DuePayableAmount>"
                + "</ram:SpecifiedTradeSettlementHeaderMonetarySummation></ram:ApplicableHeaderTradeSettlement></rsm:SupplyChainTradeTransaction></rsm:CrossIndustryInvoice>";
            // UBL: number R-200, date 2024-03-20, type 381, gross amount 59.50, which the
            // configuration turns into -59.50 with Belegart Gutschrift.
            string ubl = "<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\" "
                + "xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\"><cbc:ID>R-200</cbc:ID><cbc:IssueDate>2024-03-20</cbc:IssueDate>"
                + "<cbc:InvoiceTypeCode>381</cbc:InvoiceTypeCode><cac:LegalMonetaryTotal><cbc:TaxInclusiveAmount currencyID=\"EUR\">59.50</cbc:TaxInclusiveAmount></cac:LegalMonetaryTotal></Invoice>";
            // The invoices lie in the rechnungen cabinet, which the profile reads as its table,
            // not in the archive it indexes.
            store.Document(351, null, AutoIndexStore.Text("RECHNUNGSNR", "R-100"), "rechnungen", "rechnung.pdf", Pdf("factur-x.xml", cii));
            store.Document(352, null, AutoIndexStore.Text("RECHNUNGSNR", "R-200"), "rechnungen", "rechnung.xml", Encoding.UTF8.GetBytes(ubl));
            store.Document(151, "ER", AutoIndexStore.Text("RECHNUNGSNR", "R-100"));
            store.Document(152, "ER", AutoIndexStore.Text("RECHNUNGSNR", "R-200"));
            // R-300 is the CII invoice with a new number, packed as zugferd-invoice.xml in a PDF
            // with an appended cross-reference stream.
            store.Document(353, null, AutoIndexStore.Text("RECHNUNGSNR", "R-300"), "rechnungen", "nachtrag.pdf", Nachtrag(Pdf("zugferd-invoice.xml", cii.Replace("R-100", "R-300"))));
            store.Document(153, "ER", AutoIndexStore.Text("RECHNUNGSNR", "R-300"));
            // Belegarten: the default is Handelsrechnung without inversion, with one row for code
            // 381.
            string config = "<CONFIG><PS_URL>file://" + store.Dir + "</PS_URL><Organisation>Muster GmbH</Organisation><Benutzername>admin</Benutzername><Passwort>geheim</Passwort>"
                + "<Stichwort_Trennzeichen>,</Stichwort_Trennzeichen><Systemfelder_anzeigen>False</Systemfelder_anzeigen><Belegarten_Definition><Standard_Belegart>Handelsrechnung</Standard_Belegart>"
                + "<Standard_Betraege_invertieren>False</Standard_Betraege_invertieren><Belegarten_definieren_Enabled>True</Belegarten_definieren_Enabled>"
                + "<Definition><Zeile><Code>381</Code><Belegart>Gutschrift</Belegart><Betraege_invertieren>True</Betraege_invertieren></Zeile></Definition></Belegarten_Definition></CONFIG>";
            // Table rechnungen is the cabinet id; the XML_ columns are read from the invoice found
            // through the link.
            AutoIndexProfil profile = Profile("ER", "ERechnung", config, "DocuWare", "", "rechnungen", Z("BELEGNR", Feld_Zuweisungsart.db_feld, "XML_Belegnummer"),
                Z("DATUM", Feld_Zuweisungsart.db_feld, "XML_Belegdatum"), Z("BETRAG", Feld_Zuweisungsart.db_feld, "XML_Bruttobetrag"), Z("BELEGART", Feld_Zuweisungsart.db_feld, "XML_Belegart"));
            // Links the invoice's RECHNUNGSNR to the document's RECHNUNGSNR.
            profile.verknuepfung_zuweisungen.Add(Z("RECHNUNGSNR", Feld_Zuweisungsart.db_feld, "RECHNUNGSNR"));

            string history = Run(profile);

            Dictionary<string, string> pdf = store.Fields("erfolg", 151), xml = store.Fields("erfolg", 152);
            Assert.True(pdf != null && xml != null, history);
            // Dates come out as yyyy-MM-dd: 20240315 becomes 2024-03-15.
            Assert.Equal(new[] { "R-100", "2024-03-15", "119.00", "Handelsrechnung" }, new[] { pdf["BELEGNR"], pdf["DATUM"], pdf["BETRAG"], pdf["BELEGART"] });
            Assert.Equal(new[] { "R-200", "2024-03-20", "-59.50", "Gutschrift" }, new[] { xml["BELEGNR"], xml["DATUM"], xml["BETRAG"], xml["BELEGART"] });
            // an invoice PDF updated incrementally with a cross-reference stream still gives its embedded XML
            Assert.True(store.Fields("erfolg", 153)?["BELEGNR"] == "R-300", history);
        }
    }
}
