/*
 * Integration tests that drive a TestServer through its IRemoting connection. One ServerFixture
 * starts the server and connects once, and xUnit's "Server" collection hands that same fixture to
 * every RemotingTests test, so all tests share one server, its Config.xml and its history. Tests
 * in one collection run one after another, and changes made by one test, such as added profiles,
 * stay visible to later ones unless the test puts them back, as the history-limit and licence
 * tests do. Most checks go through IRemoting calls, and some read files in the server's directory
 * directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CalreTo.Remoting;
using Xunit;

namespace CalreTo.Tests
{
    /// <summary>
    /// Created once per collection; the field initializer starts the server before the constructor
    /// body connects, so Remoting is usable as soon as a test receives the fixture.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        internal readonly TestServer Server = new TestServer();
        internal readonly IRemoting Remoting;

        public ServerFixture()
        {
            Remoting = Server.Connect();
        }

        /// <summary>
        /// Runs after the last test of the collection and shuts down the server that all of them
        /// shared.
        /// </summary>
        public void Dispose() => Server.Dispose();
    }

    /// <summary>
    /// Binds the name used by the Collection attribute below to ServerFixture, so xUnit builds one
    /// fixture and passes it to the RemotingTests constructor.
    /// </summary>
    [CollectionDefinition("Server")]
    public class ServerCollection : ICollectionFixture<ServerFixture> { }

    [Collection("Server")]
    public class RemotingTests
    {
        private readonly ServerFixture fixture;
        private IRemoting Remoting => fixture.Remoting;

        public RemotingTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Fetches the history again on each call and returns only its formatted text.
        /// </summary>
        internal static string History(IRemoting remoting) => remoting.GetHistory().formatted_text;

        /// <summary>
        /// Polls four times a second for up to the given seconds, so the default of 60 gives at
        /// most 240 checks 250 ms apart. The loop stops early once the text appears, and the final
        /// Assert.Contains fails the test if it never does.
        /// </summary>
        internal static void WaitForHistory(IRemoting remoting, string text, int seconds = 60)
        {
            for (int i = 0; i < seconds * 4 && !History(remoting).Contains(text); i++)
                Thread.Sleep(250);
            Assert.Contains(text, History(remoting));
        }

        [Fact]
        public void Helo_Version_Status_Licence_Features_StartTime_Bye()
        {
            Assert.True(Remoting.Helo());
            Assert.Equal(new System.Version(4, 4, 0, 0), Remoting.GetServerVersion().version);
            Assert.Equal("CalreTo.Server", Remoting.GetServerVersion().name);

            // The status values are only received here; the test needs just the call to succeed
            // and the text to be non-null.
            Assert.True(Remoting.GetAktStatus(out short status_no, out string profil, out string text, out short percent, out StatusException? ex));
            Assert.NotNull(text);

            LicenseInfos licence = Remoting.GetLicenseInfos();
            Assert.True(licence.license_is_valid);
            Assert.Equal("Demo License", licence.license_typ);
            // Compared against midnight via Date, so the demo licence must end exactly 31 days
            // after today's date.
            Assert.Equal(DateTime.Now.Date.AddDays(31), licence.license_validto);

            Feature_Reply features = Remoting.GetFeatures();
            Assert.True(features.servicesocket.Enabled);
            Assert.True(features.servicesocket.Available);
            Assert.True(features.email.Available);

            // The fixture started the server, so its start time must lie within the last ten
            // minutes.
            Assert.InRange(Remoting.GetServerStartTime(), DateTime.Now.AddMinutes(-10), DateTime.Now);
            Assert.True(Remoting.Bye());
        }

        [Fact]
        public void SetConfig_IsSavedToConfigXml_WithSecretsEncrypted_AndGuidsCountOn()
        {
            Config config = Remoting.GetConfig();
            config.docuware_login_ps_baseurl = "file:///srv/calreto-store";
            config.docuware_login_password = "Geheim-123";
            config.admin_kennwort = "Admin-456";
            Assert.True(Remoting.SetConfig(config));

            // The plain URL must appear in the file but neither secret may appear there as
            // written, yet GetConfig returns the password as set.
            string xml = File.ReadAllText(Path.Combine(fixture.Server.Dir, "Config.xml"));
            Assert.Contains("file:///srv/calreto-store", xml);
            Assert.DoesNotContain("Geheim-123", xml);
            Assert.DoesNotContain("Admin-456", xml);
            Assert.Equal("Geheim-123", Remoting.GetConfig().docuware_login_password);

            // Each call hands out the counter and advances it. If the first call returns 7, the
            // second returns 8 and the file then holds 9, so the counter is written after each
            // call.
            int guid = Remoting.GetNextGuid();
            Assert.Equal(guid + 1, Remoting.GetNextGuid());
            Assert.Contains("<Next_Guid>" + (guid + 2) + "</Next_Guid>", File.ReadAllText(Path.Combine(fixture.Server.Dir, "Config.xml")));
        }

        [Fact]
        public void Backup_ThenRecovery_RestoresTheProfilesOfAllFourKinds()
        {
            Config config = Remoting.GetConfig();
            // Adds one profile of each of the four kinds, with guids 101 to 104. Each carries a
            // nested list or object, and the import and AutoIndex profiles carry values checked
            // against the backup text.
            config.import_profile.Add(new ImportProfil { guid = 101, profilname = "IM", ext_im_connector_config = "<geheim/>", zuweisungen = { new Zuweisung { dbfieldname = "NAME", zuweisungsart = Feld_Zuweisungsart.db_feld, wert = "Spalte" } } });
            var schema = new BarcodeProfil_Erkennungsschema { bezeichnung = "Rahmen", rahmen = new Rahmen { links = 12.5f, oben = 1, breite = 30, hoehe = 20 }, barcode_typ = Barcode_Typ.Code128, uebersteuern_ablage_in_archiv = true };
            config.barcode_profile.Add(new BarcodeProfil { guid = 102, profilname = "BC", erkennungsschemen = { schema } });
            config.autoindex_profile.Add(new AutoIndexProfil { guid = 103, profilname = "AI", runapp_runas_password = "RunAs-789", trennzeichen = Trennzeichen.pipe });
            config.quickfinder_profile.Add(new QuickFinderProfil { guid = 104, profilname = "QF", berechtigungen = { new Berechtigung { berechtigungsart = Berechtigungsart.gruppe, guid = "G1" } } });
            Assert.True(Remoting.SetConfig(config));

            string backup = Path.Combine(fixture.Server.Dir, "backup.xml");
            Assert.True(Remoting.CreateBackup(backup));
            string xml = File.ReadAllText(backup);
            // Written as plain text, the connector config would appear XML-escaped as &lt;geheim,
            // so both checks show these values are not stored readably.
            Assert.DoesNotContain("RunAs-789", xml);
            Assert.DoesNotContain("&lt;geheim", xml);

            // Empties all four lists and saves, so the profiles can only come back from the
            // backup.
            config.import_profile.Clear();
            config.barcode_profile.Clear();
            config.autoindex_profile.Clear();
            config.quickfinder_profile.Clear();
            Assert.True(Remoting.SetConfig(config));

            Assert.True(Remoting.RunRecovery(backup));
            Config restored = Remoting.GetConfig();
            // Each profile is looked up by guid with Single, which also fails the test if recovery
            // duplicated it.
            Assert.Equal("<geheim/>", restored.import_profile.Single(p => p.guid == 101).ext_im_connector_config);
            Assert.Equal("Spalte", restored.import_profile.Single(p => p.guid == 101).zuweisungen[0].wert);
            BarcodeProfil_Erkennungsschema restored_schema = restored.barcode_profile.Single(p => p.guid == 102).erkennungsschemen.Single();
            Assert.Equal(12.5f, restored_schema.rahmen.links);
            Assert.Equal(Barcode_Typ.Code128, restored_schema.barcode_typ);
            Assert.True(restored_schema.uebersteuern_ablage_in_archiv);
            Assert.Equal("RunAs-789", restored.autoindex_profile.Single(p => p.guid == 103).runapp_runas_password);
            Assert.Equal(Trennzeichen.pipe, restored.autoindex_profile.Single(p => p.guid == 103).trennzeichen);
            Assert.Equal("G1", restored.quickfinder_profile.Single(p => p.guid == 104).berechtigungen.Single().guid);
            // the restored configuration is the service's Config.xml again
            Assert.Contains("<Profilname>QF</Profilname>", File.ReadAllText(Path.Combine(fixture.Server.Dir, "Config.xml")));

            // a backup with a damaged import or QuickFinder profile is refused, no profile is dropped
            foreach (string element in new[] { "Basket_Guid", "Hotkey" })
            {
                // Each pass starts from the intact backup text kept in xml, so only the one named
                // element is missing. Its first occurrence is removed and the backup file is
                // overwritten before RunRecovery must return false.
                var damaged = System.Xml.Linq.XDocument.Parse(xml);
                damaged.Descendants(element).First().Remove();
                damaged.Save(backup);
                Assert.False(Remoting.RunRecovery(backup));
            }
        }

        [Fact]
        public void History_And_ItsLineLimit()
        {
            History history = Remoting.GetHistory();
            Assert.True(history.enabled);
            // Expects the shared server's history to be enabled, with the 2500-line limit, and
            // still to hold the early licence line.
            Assert.Equal(2500, history.max_lines);
            Assert.Contains("Lizenzinfos:", history.formatted_text);

            // Lowering the limit to 5 trims the existing text at once, so the early line is gone.
            // The limit is then set back to 2500 for the other tests.
            Assert.True(Remoting.SetHistory_MaxLines(5));
            Assert.Equal(5, Remoting.GetHistory().max_lines);
            Assert.DoesNotContain("Lizenzinfos:", History(Remoting));
            Assert.True(Remoting.SetHistory_MaxLines(2500));
        }

        [Fact]
        public void StartCalls_RunTheManuallyStartableOrTheGivenProfiles()
        {
            Config config = Remoting.GetConfig();
            config.import_profile.Add(new ImportProfil { guid = 201, aktiv = true, manuell_startbar = true, profilname = "Manuell-IM" });
            // Profile 202 is active but not manually startable, which tells the two forms of
            // StartImport apart.
            config.import_profile.Add(new ImportProfil { guid = 202, aktiv = true, manuell_startbar = false, profilname = "Geplant-IM" });
            config.autoindex_profile.Add(new AutoIndexProfil { guid = 203, aktiv = true, manuell_startbar = true, profilname = "Manuell-AI" });
            config.barcode_profile.Add(new BarcodeProfil { guid = 204, aktiv = true, manuell_startbar = true, profilname = "Manuell-BC" });
            Assert.True(Remoting.SetConfig(config));

            // The parameterless start runs only manually startable import profiles, and its run
            // shows up later in the history.
            Assert.True(Remoting.StartImport());
            WaitForHistory(Remoting, "Aktives Profil: Manuell-IM");
            Assert.DoesNotContain("Aktives Profil: Geplant-IM", History(Remoting));

            // Passing a list starts the given profile, here 202, even though it is not manually
            // startable.
            Assert.True(Remoting.StartImport(Remoting.GetConfig().import_profile.Where(p => p.guid == 202).ToList()));
            WaitForHistory(Remoting, "Aktives Profil: Geplant-IM");

            Assert.True(Remoting.StartAutoIndex());
            // AutoIndex is recognised by its general start line, the barcode run by the profile
            // name.
            WaitForHistory(Remoting, "AutoIndex wurde gestartet.");
            Assert.True(Remoting.StartBarcodeerkennung());
            WaitForHistory(Remoting, "Aktives Profil: Manuell-BC");
        }

        [Fact]
        public void DamagedLicence_LeavesEveryModuleUnlicensed_AndTheStartCallsRefuse()
        {
            Config config = Remoting.GetConfig();
            // Keeps the original licence so that finally can restore it even if an assertion
            // fails, which leaves the shared server licensed for later tests.
            string lizenz = config.lizenz;
            // Overwrites four characters in the middle and keeps the length. For a 100-character
            // licence, characters 0 to 49 stay, 50 to 53 become AAAA, and 54 onward follow.
            config.lizenz = lizenz.Substring(0, lizenz.Length / 2) + "AAAA" + lizenz.Substring(lizenz.Length / 2 + 4);
            Assert.True(Remoting.SetConfig(config));
            try
            {
                LicenseInfos licence = Remoting.GetLicenseInfos();
                Assert.False(licence.license_is_valid);
                Assert.False(licence.license_contains_import || licence.license_contains_barcode || licence.license_contains_autoindex || licence.license_contains_quickfinder);

                // The start call itself still returns true; the refusal shows only in the status
                // text read right after it.
                Assert.True(Remoting.StartImport());
                Remoting.GetAktStatus(out short status_no, out string profil, out string text, out short percent, out StatusException? ex);
                Assert.Equal("Lizenzprüfung: Import (ERROR!)", text);
                Assert.True(Remoting.StartBarcodeerkennung());
                Remoting.GetAktStatus(out status_no, out profil, out text, out percent, out ex);
                Assert.Equal("Lizenzprüfung: Barcodeerkennung (ERROR!)", text);
            }
            finally
            {
                config.lizenz = lizenz;
                Assert.True(Remoting.SetConfig(config));
            }
        }
    }
}
