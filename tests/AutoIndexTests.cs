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

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void SetOdbcIni() => Environment.SetEnvironmentVariable("ODBCINI", OdbcIni);

        internal readonly string Dir = Path.Combine(Path.GetTempPath(), "calreto_ai_" + Guid.NewGuid().ToString("N"));

        public AutoIndexStore()
        {
            const string text = "DWFieldType=\"Text\" Length=\"40\"", dec = "DWFieldType=\"Decimal\" Precision=\"2\"";
            Write("organization.xml", "<Organization Name=\"Muster GmbH\"><User Id=\"U1\" Name=\"admin\" Password=\"geheim\" /></Organization>");
            Write("cabinets/belege/cabinet.xml", "<FileCabinet Name=\"Belege\">"
                + string.Concat("STATUS KUNDENNR NAME ORT RECHNUNGSNR BELEGNR BELEGART".Split(' ').Select(f => $"<Field DBFieldName=\"{f}\" {text} />"))
                + $"<Field DBFieldName=\"DATUM\" DWFieldType=\"Date\" /><Field DBFieldName=\"BETRAG\" {dec} />"
                + $"<Field DBFieldName=\"POSITIONEN\" DWFieldType=\"Table\"><Column DBFieldName=\"ARTIKEL\" {text} /><Column DBFieldName=\"PREIS\" {dec} /></Field></FileCabinet>");
            Write("cabinets/rechnungen/cabinet.xml", $"<FileCabinet Name=\"Rechnungseingang\"><Field DBFieldName=\"RECHNUNGSNR\" {text} /></FileCabinet>");
            Write("cabinets/erfolg/cabinet.xml", "<FileCabinet Name=\"Erfolg\" IsBasket=\"true\" />");
            Write("cabinets/fehler/cabinet.xml", "<FileCabinet Name=\"Fehler\" IsBasket=\"true\" />");
            Write("kunden.csv", "Kundennr;Name;Ort;Preise\nK1;Müller GmbH;Bonn;\nK5;Schmidt AG;Köln;1.50,2.50\n");
            Write("programm.sh", "echo \"$@\" >> \"$(dirname \"$0\")/programme.txt\"\n");
        }

        internal string Write(string name, string text) => Write(name, Encoding.UTF8.GetBytes(text));

        internal string Write(string name, byte[] data)
        {
            string file = Path.Combine(Dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, data);
            return file;
        }

        /// <summary>
        /// A document of "belege" (or of another cabinet) with text fields, and a file.
        /// </summary>
        internal void Document(int id, string fields, string cabinet = "belege", string file = "dok.txt", byte[] data = null)
        {
            Write($"cabinets/{cabinet}/{id}/fields.xml", "<Fields>" + fields + "</Fields>");
            Write($"cabinets/{cabinet}/{id}/1_{file}", data ?? new byte[] { 0x20 });
        }

        internal static string Text(string field, string value) => $"<Field FieldName=\"{field}\"><String>{value}</String></Field>";

        /// <summary>
        /// The fields (name → text) of the document in the cabinet whose field has the value, or null.
        /// </summary>
        internal Dictionary<string, string> Fields(string cabinet, string field, string value) => Directory.GetDirectories(Path.Combine(Dir, "cabinets", cabinet))
            .Select(d => XDocument.Load(Path.Combine(d, "fields.xml")).Root.Elements("Field").ToDictionary(f => (string)f.Attribute("FieldName"), f => f.Value))
            .SingleOrDefault(f => f.TryGetValue(field, out string v) && v == value);

        public void Dispose()
        {
            Directory.Delete(Dir, true);
            File.Delete(OdbcIni);
        }
    }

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

        private static Zuweisung Z(string field, Feld_Zuweisungsart art, string wert = null) => new Zuweisung { dbfieldname = field, zuweisungsart = art, wert = wert };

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
            Config config = Remoting.GetConfig();
            config.docuware_login_ps_baseurl = "file://" + store.Dir;
            config.docuware_login_org = "Muster GmbH";
            config.docuware_login_username = "admin";
            config.docuware_login_password = "geheim";
            config.autoindex_profile.AddRange(profiles);
            Assert.True(Remoting.SetConfig(config));
            Assert.True(Remoting.StartAutoIndex(Remoting.GetConfig().autoindex_profile.Where(p => profiles.Any(q => q.guid == p.guid)).ToList()));

            string start = "Aktives Profil: " + profiles[0].profilname, history = "";
            for (int i = 0; i < 480; i++, Thread.Sleep(250))
            {
                history = RemotingTests.History(Remoting);
                int at = history.LastIndexOf(start);
                if (at >= 0 && history.IndexOf("AutoIndex wurde beendet.", at) > 0)
                    return history.Substring(at);
            }
            throw new TimeoutException(history);
        }

        [Fact]
        public void Csv_DocumentWithAMatchingRow_GetsItsColumns_AndMovesToTheSuccessBasket_BetweenThePrograms()
        {
            store.Document(101, AutoIndexStore.Text("STATUS", "CSV") + AutoIndexStore.Text("KUNDENNR", "K1") + AutoIndexStore.Text("NAME", "alt"));
            AutoIndexProfil profile = Csv("CSV", store.Dir, "kunden.csv",
                Z("NAME", Feld_Zuweisungsart.db_feld, "Name"), Z("ORT", Feld_Zuweisungsart.db_feld, "Ort"), Z("STATUS", Feld_Zuweisungsart.fester_wert, "indexiert"));
            profile.runapp_pre_filename = profile.runapp_post_filename = "/bin/sh";
            profile.runapp_pre_args = Path.Combine(store.Dir, "programm.sh") + " vorher CSV";
            profile.runapp_post_args = Path.Combine(store.Dir, "programm.sh") + " nachher CSV";

            string history = Run(profile);

            Dictionary<string, string> fields = store.Fields("erfolg", "KUNDENNR", "K1");
            Assert.True(fields != null, history);
            Assert.Equal(new[] { "Müller GmbH", "Bonn", "indexiert" }, new[] { fields["NAME"], fields["ORT"], fields["STATUS"] });
            Assert.Null(store.Fields("belege", "KUNDENNR", "K1"));
            Assert.Equal("vorher CSV\nnachher CSV\n", File.ReadAllText(Path.Combine(store.Dir, "programme.txt")));
            Assert.Contains("-> Erfolg: 1   Misserfolg: 0   Fehler: 0", history);
        }
    }
}
