/*
 * Drives the service's barcode recognition end to end. It builds PDFs and TIFFs with ZXing-drawn
 * barcodes, drops them into source baskets of a file-backed store, runs barcode profiles and
 * inspects the parts written to the archive or to target baskets. One static store serves all
 * tests, and the constructor points the service's login at it before each test. Profil pairs
 * source basket qN with target zN by the last character of the name. Schema builds a recognition
 * scheme with its field assignments. Run starts profiles and polls the history until they end, and
 * Documents reads back each stored document's file, page count and fields in id order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using CalreTo.Remoting;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;
using ZXing;

namespace CalreTo.Tests
{
    [Collection("Server")]
    public class BarcodeTests
    {
        // One store for all tests: the service keeps its connection and cabinet list for a while after a run
        private static readonly string Store = CreateStore();
        /// <summary>
        /// AddDocument increments it atomically, so the first document gets 9001 and ids stay
        /// unique even for tests running at once.
        /// </summary>
        private static int next_id = 9000;
        private readonly IRemoting remoting;

        public BarcodeTests(ServerFixture fixture)
        {
            remoting = fixture.Remoting;
            Config config = remoting.GetConfig();
            config.docuware_login_ps_baseurl = "file://" + Store;
            config.docuware_login_org = "Muster GmbH";
            config.docuware_login_username = "admin";
            config.docuware_login_password = "geheim";
            // The service needs LibreOffice to turn office files, such as the mail attachment,
            // into PDFs.
            config.external_tools.libreoffice.path = "/usr/bin/soffice";
            Assert.True(remoting.SetConfig(config));
        }

        private static string CreateStore()
        {
            string dir = Path.Combine(Path.GetTempPath(), "calreto_barcode_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // uploads count from 1, the test's own documents from 9001
            File.WriteAllText(Path.Combine(dir, "nextid"), "0");
            File.WriteAllText(Path.Combine(dir, "organization.xml"), "<Organization Name=\"Muster GmbH\"><User Id=\"U1\" Name=\"admin\" Password=\"geheim\" /></Organization>");
            // The archive has five text fields of length 40 plus the date DATUM, which the first
            // test fills with today's date.
            var archiv = new XElement("FileCabinet", new XAttribute("Name", "Archiv"),
                new[] { "BELEG", "NUMMER", "KENNUNG", "FIRMA", "NOTIZ" }.Select(f => new XElement("Field", new XAttribute("DBFieldName", f), new XAttribute("DWFieldType", "Text"), new XAttribute("Length", 40))),
                new XElement("Field", new XAttribute("DBFieldName", "DATUM"), new XAttribute("DWFieldType", "Date")));
            Directory.CreateDirectory(Path.Combine(dir, "cabinets", "archiv"));
            archiv.Save(Path.Combine(dir, "cabinets", "archiv", "cabinet.xml"));
            // There is no z3: the profile for basket 3 is expected to leave its document in q3.
            foreach (string basket in new[] { "q1", "z1", "q2", "z2", "q3", "q4", "z4", "q5", "z5" })
            {
                Directory.CreateDirectory(Path.Combine(dir, "cabinets", basket));
                File.WriteAllText(Path.Combine(dir, "cabinets", basket, "cabinet.xml"), "<FileCabinet Name=\"" + basket + "\" IsBasket=\"true\" />");
            }
            return dir;
        }

        /// <summary>
        /// A document in a basket of the store, with its files (name, content) and text fields.
        /// </summary>
        private static string AddDocument(string basket, Dictionary<string, byte[]> files, params (string Name, string Wert)[] felder)
        {
            string id = Interlocked.Increment(ref next_id).ToString();
            string dir = Path.Combine(Store, "cabinets", basket, id);
            Directory.CreateDirectory(dir);
            int n = 0;
            foreach (var file in files)
                File.WriteAllBytes(Path.Combine(dir, ++n + "_" + file.Key), file.Value);
            new XElement("Fields", felder.Select(f => new XElement("Field", new XAttribute("FieldName", f.Name), new XElement("String", f.Wert)))).Save(Path.Combine(dir, "fields.xml"));
            return id;
        }

        private class Dok
        {
            internal string Datei;
            internal int Seiten;
            internal Dictionary<string, string> Felder;
        }

        private static List<Dok> Documents(string cabinet)
        {
            // Ordered by the numeric folder name. Datei requires exactly one file beside
            // fields.xml, otherwise Single throws, and Seiten is 0 for a document without a PDF.
            return Directory.GetDirectories(Path.Combine(Store, "cabinets", cabinet)).OrderBy(d => int.Parse(Path.GetFileName(d))).Select(d => new Dok
            {
                Datei = Path.GetFileName(Directory.GetFiles(d).Single(f => !f.EndsWith("fields.xml"))),
                Seiten = Directory.GetFiles(d, "*.pdf").Sum(f => PdfReader.Open(f, PdfDocumentOpenMode.Import).PageCount),
                Felder = XDocument.Load(Path.Combine(d, "fields.xml")).Root.Elements().ToDictionary(f => (string)f.Attribute("FieldName"), f => f.Value)
            }).ToList();
        }

        /// <summary>
        /// A page for each text: "" empty, "128:..." a Code128, "39:..." a Code39, "EAN:..." an EAN-13.
        /// </summary>
        internal static Bitmap Page(string barcode)
        {
            // 850 × 1100 pixels at 100 dpi make an 8.5 × 11 inch page; any barcode is drawn 400 ×
            // 120 at (100, 100).
            var page = new Bitmap(850, 1100);
            page.SetResolution(100, 100);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                if (barcode.Length > 0)
                {
                    // The prefix picks the format, and the text after the first ':' is encoded.
                    // "EAN:4006381333931" writes 4006381333931; any text not starting with "EAN"
                    // or "39" becomes a Code128.
                    var writer = new BarcodeWriter { Format = barcode.StartsWith("EAN") ? BarcodeFormat.EAN_13 : barcode.StartsWith("39") ? BarcodeFormat.CODE_39 : BarcodeFormat.CODE_128 };
                    writer.Options.Width = 400;
                    writer.Options.Height = 120;
                    g.DrawImage(writer.Write(barcode.Substring(barcode.IndexOf(':') + 1)), 100, 100);
                }
            }
            return page;
        }

        internal static byte[] Pdf(params string[] barcodes)
        {
            var pdf = new PdfDocument();
            foreach (string barcode in barcodes)
            {
                var png = new MemoryStream();
                Page(barcode).Save(png, ImageFormat.Png);
                PdfPage page = pdf.AddPage();
                using (XGraphics gfx = XGraphics.FromPdfPage(page))
                using (XImage image = XImage.FromStream(png))
                    gfx.DrawImage(image, 0, 0, page.Width.Point, page.Height.Point);
            }
            var stream = new MemoryStream();
            pdf.Save(stream);
            return stream.ToArray();
        }

        internal static byte[] Tiff(params string[] barcodes)
        {
            // loads Magick's native library apart from the GLib of libgdiplus, as the service does
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CalreTo.Shared.Shared_Extensions_Tools).TypeHandle);
            using (var tiff = new ImageMagick.MagickImageCollection())
            {
                foreach (string barcode in barcodes)
                {
                    var png = new MemoryStream();
                    Page(barcode).Save(png, ImageFormat.Png);
                    tiff.Add(new ImageMagick.MagickImage(png.ToArray()));
                }
                // One TIFF frame per text, so a two-text call gives a two-page TIFF.
                return tiff.ToByteArray(ImageMagick.MagickFormat.Tiff);
            }
        }

        private static BarcodeProfil Profil(string name, params BarcodeProfil_Erkennungsschema[] schemen)
        {
            // The GUID suffix makes each run's "Aktives Profil" marker unique in the history. The
            // last character of the name picks the baskets, so "1" gives q1 and z1.
            var profil = new BarcodeProfil { aktiv = true, profilname = name + "-" + Guid.NewGuid().ToString("N"), archiv_guid = "archiv", quellbriefkorb_guid = "q" + name.Last(), zielbriefkorb_guid = "z" + name.Last() };
            profil.erkennungsschemen.AddRange(schemen);
            return profil;
        }

        private static BarcodeProfil_Erkennungsschema Schema(Barcode_Typ typ, string regex, params (string Feld, Feld_Zuweisungsart Art, string Wert)[] zuweisungen)
        {
            var schema = new BarcodeProfil_Erkennungsschema { barcode_typ = typ, erkennungsschema_regex = regex, rahmen = new Rahmen { breite = 100, hoehe = 100 } };
            schema.zuweisungen.AddRange(zuweisungen.Select(z => new Zuweisung { dbfieldname = z.Feld, zuweisungsart = z.Art, wert = z.Wert }));
            return schema;
        }

        /// <summary>
        /// Starts the profiles and waits until that run has ended.
        /// </summary>
        private void Run(params BarcodeProfil[] profile)
        {
            Assert.True(remoting.StartBarcodeerkennung(profile.ToList()));
            string history = "";
            // 720 polls, 250 ms apart, allow about 180 s.
            for (int i = 0; i < 720; i++, Thread.Sleep(250))
            {
                history = RemotingTests.History(remoting);
                int start = history.LastIndexOf("Aktives Profil: " + profile[0].profilname);
                if (start >= 0 && history.IndexOf("Barcodeerkennung wurde beendet.", start) > 0)
                    return;
            }
            Assert.Fail(history);
        }

        [Fact]
        public void PagesWithValidBarcodes_StartTheParts_StoredWithTheirSchemesValues()
        {
            // Pages: RE-1001, blank, EAN, TR-7, blank, AB-12H, AB-34.
            string id = AddDocument("q1", new Dictionary<string, byte[]> { ["scan.pdf"] = Pdf("128:RE-1001", "", "EAN:4006381333931", "128:TR-7", "", "39:AB-12H", "39:AB-34") }, ("NOTIZ", "aus Quelle"), ("FIRMA", "Alt"));
            // barcode_bereich "4;7" takes characters 4 to 7 of RE-1001, giving "1001". The regex
            // variant takes group 1 of RE-(\d), giving "1".
            var rechnung = Schema(Barcode_Typ.Code128, @"RE-\d+", ("BELEG", Feld_Zuweisungsart.barcode, null), ("NUMMER", Feld_Zuweisungsart.barcode_bereich, "4;7"),
                ("KENNUNG", Feld_Zuweisungsart.barcode_bereich_regex, @"1;RE-(\d)"), ("FIRMA", Feld_Zuweisungsart.fester_wert, "ACME"), ("DATUM", Feld_Zuweisungsart.tagesdatum, null));
            var ean = Schema(Barcode_Typ.EAN13, @"\d+", ("BELEG", Feld_Zuweisungsart.barcode, null));
            ean.prefix = "EAN-";
            // With the prefix, the first seven digits give "EAN-4006381".
            ean.auslesebereich_bis = 7;
            // This scheme's part goes to the target basket z1 instead of the archive.
            ean.uebersteuern_ablage_in_archiv = false;
            var trenner = Schema(Barcode_Typ.Code128, @"TR-\d", ("BELEG", Feld_Zuweisungsart.barcode, null));
            trenner.barcode_ist_trenner = true;
            var code39 = Schema(Barcode_Typ.Code39, "AB-.+", ("BELEG", Feld_Zuweisungsart.barcode, null));
            code39.checksumme_pruefen = true;
            BarcodeProfil profil = Profil("1", rechnung, ean, trenner, code39);
            profil.ablage_in_archiv = true;
            Run(profil);

            List<Dok> archiv = Documents("archiv");
            Dok re = archiv.Single(d => d.Felder["BELEG"] == "RE-1001");
            // The RE part covers pages 1–2, because the blank page has no barcode to start a new
            // part; the name keeps the original after the "1_" prefix.
            Assert.Equal(("scan.pdf", 2), (re.Datei.Substring(2), re.Seiten));
            // NOTIZ comes over from the source document, while FIRMA is replaced by the scheme's
            // fixed value.
            Assert.Equal(new[] { "1001", "1", "ACME", "aus Quelle" }, new[] { re.Felder["NUMMER"], re.Felder["KENNUNG"], re.Felder["FIRMA"], re.Felder["NOTIZ"] });
            Assert.Equal(DateTime.Today, DateTime.Parse(re.Felder["DATUM"]));
            // the separator sheet's page is left out
            Assert.Equal(1, archiv.Single(d => d.Felder["BELEG"] == "TR-7").Seiten);
            // with "Checksumme prüfen" a Code39 starts a part only with its check digit (H, modulo 43): AB-34 has none
            Assert.Equal(2, archiv.Single(d => d.Felder["BELEG"] == "AB-12H").Seiten);
            Dok ean_dok = Documents("z1").Single();
            // Only page 3: page 4's separator starts the next part.
            Assert.Equal(("EAN-4006381", 1), (ean_dok.Felder["BELEG"], ean_dok.Seiten));
            Assert.Empty(Documents("q1"));
            // Without doks_in_papierkorb_behalten, no copy of the source is kept in the trash.
            Assert.False(Directory.Exists(Path.Combine(Store, "trash", id)));
        }

        [Fact]
        public void WithoutValidBarcode_TheDocumentIsMovedToTheTarget_OrStaysAndIsSkippedLater()
        {
            // XY-1 does not match RE-\d+, so profile 2 finds no valid barcode.
            AddDocument("q2", new Dictionary<string, byte[]> { ["ohne.pdf"] = Pdf("128:XY-1") }, ("FIRMA", "Alt"));
            // A blank page, so even the catch-all scheme of profile 3 finds nothing.
            AddDocument("q3", new Dictionary<string, byte[]> { ["bleibt.pdf"] = Pdf("") });
            BarcodeProfil verschieben = Profil("2", Schema(Barcode_Typ.Code128, @"RE-\d+"));
            verschieben.unerkannte_dokumente_verschieben = true;
            BarcodeProfil bleiben = Profil("3", Schema(Barcode_Typ.All, ".+"));
            bleiben.experteneinstellungen.bereits_verarbeitete_doks_ueberspringen = true;
            Run(verschieben, bleiben);

            Assert.Empty(Documents("q2"));
            Dok moved = Documents("z2").Single();
            Assert.Equal(("ohne.pdf", "Alt"), (moved.Datei.Substring(2), moved.Felder["FIRMA"]));
            Assert.Single(Documents("q3"));
            // A second run over the same document must log that it is skipped.
            Run(bleiben);
            Assert.Contains("wurde bereits verarbeitet und wird übersprungen", RemotingTests.History(remoting).Substring(RemotingTests.History(remoting).LastIndexOf(bleiben.profilname)));
        }

        [Fact]
        public void IdenticalBarcodesOnFollowingPages_StayInOnePart_SchemeOverrides_AndTheOriginalIsKeptInTheTrashBin()
        {
            string id = AddDocument("q4", new Dictionary<string, byte[]> { ["a.pdf"] = Pdf("128:A-1", "128:A-1", "128:A-2") });
            BarcodeProfil profil = Profil("4", Schema(Barcode_Typ.Code128, ".+", ("BELEG", Feld_Zuweisungsart.barcode, null)));
            // Equal consecutive barcodes don't split, so A-1 covers pages 1–2 and A-2 page 3. Each
            // part then gets the appended blank page, giving 3 and 2 pages.
            profil.experteneinstellungen.identische_barcodes_ignorieren = true;
            profil.experteneinstellungen.doks_in_papierkorb_behalten = true;
            profil.erkennungsschemen[0].anzuhaengendes_dokument_pdf = Pdf("");
            profil.erkennungsschemen[0].uebersteuern_dateiname = "Teil";
            Run(profil);

            // each part with the scheme's document appended, under its file name
            Assert.Equal(new[] { "1_Teil.pdf:A-1:3", "1_Teil.pdf:A-2:2" }, Documents("z4").Select(d => d.Datei + ":" + d.Felder["BELEG"] + ":" + d.Seiten));
            // With doks_in_papierkorb_behalten, the source is kept in the trash under its id.
            Assert.True(Directory.Exists(Path.Combine(Store, "trash", id)));
        }

        [Fact]
        public void TiffImages_Mails_AndOfficeFiles_AreTurnedIntoPdfFirst()
        {
            // The TIFF's second page is blank, so it stays in TIF-1's part of two pages.
            AddDocument("q5", new Dictionary<string, byte[]> { ["scan.tif"] = Tiff("128:TIF-1", "") });
            AddDocument("q5", new Dictionary<string, byte[]> { ["Mail.eml"] = System.Text.Encoding.UTF8.GetBytes(string.Join("\r\n",
                "From: anna@example.org", "To: post@example.org", "Subject: Lieferschein", "MIME-Version: 1.0", "Content-Type: multipart/mixed; boundary=\"XX\"", "",
                "--XX", "Content-Type: text/plain; charset=utf-8", "", "Anbei der Lieferschein.",
                "--XX", "Content-Type: text/plain; name=\"anlage.txt\"", "Content-Disposition: attachment; filename=\"anlage.txt\"", "", "Lieferschein 42", "--XX--", "")) });
            var ohne = Schema(Barcode_Typ.All, ".+", ("BELEG", Feld_Zuweisungsart.barcode, null));
            // The fallback scheme gives "OHNE" to a document where no scheme found a barcode, as
            // with the mail.
            ohne.fallback = true;
            ohne.fallback_barcode = "OHNE";
            Run(Profil("5", Schema(Barcode_Typ.Code128, @"TIF-\d", ("BELEG", Feld_Zuweisungsart.barcode, null)), ohne));

            // the mail's PDF with its attachment, which LibreOffice turned into a PDF
            Assert.Equal(new[] { "1_scan.pdf:TIF-1:2", "1_Mail.pdf:OHNE:2" }, Documents("z5").Select(d => d.Datei + ":" + d.Felder["BELEG"] + ":" + d.Seiten));
            Assert.Empty(Documents("q5"));
        }
    }
}
