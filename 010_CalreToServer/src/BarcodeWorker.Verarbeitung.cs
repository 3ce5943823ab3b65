/*
 * Barcode processing for all active barcode profiles. WorkerThread holds Service.lock_obj, logs in
 * to DocuWare when the first active profile is reached, and passes every document of the profile's
 * source basket to DokumentVerarbeiten. That method downloads the document, merges its files into
 * one PDF through DateiAnhaengen, and fills one barcode list per page through BarcodesLesen. It
 * then splits the pages into Dokumentteil parts, uploads each part and removes the original.
 * Progress is written to the status fields of Remoting.parent. The static set of seen documents
 * lasts across runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using DocuWare.Platform.ServerClient;
using GdPicture10;

using CalreTo.Remoting;
using CalreTo.Shared;


namespace CalreTo.Server
{
    internal partial class BarcodeWorker
    {
        /// <summary>
        /// Documents a profile has read and left in its source basket, as "profile guid:basket id:document id".
        /// Later runs skip them when the profile's expert setting says so.
        /// </summary>
        private static readonly HashSet<string> verarbeitete_dokumente = new HashSet<string>();

        /// <summary>
        /// One part of a source document: its pages (from 1) and the barcode and schema that started it. A part
        /// without a schema holds the pages before the first valid barcode.
        /// </summary>
        private class Dokumentteil
        {
            /// <summary>
            /// Barcode that started the part. It stays null for the leading part without a schema.
            /// </summary>
            public string barcode;
            /// <summary>
            /// Schema matched by the barcode. It supplies the target, file name, separator flag,
            /// attached PDF and index assignments for the part.
            /// </summary>
            public BarcodeProfil_Erkennungsschema erkennungsschema;
            /// <summary>
            /// Page numbers of the merged PDF, counted from 1, in the order they are copied into
            /// the part.
            /// </summary>
            public List<int> seiten = new List<int>();
        }

        private partial class Worker
        {
            /// <summary>
            /// Returns at once when there are no profiles, before the lock is taken and before
            /// ThreadMonitor.Add runs.
            /// </summary>
            private void WorkerThread()
            {
                if (profile.Count <= 0) return;

                // Only one thread holding Service.lock_obj can run this block at a time.
                // ThreadMonitor.Add and Remove sit outside the try, so an exception during
                // processing still reaches Remove.
                lock (Service.lock_obj)
                {
                    ThreadMonitor.Add();
                    // Stays null until the first active profile needs it, so a run with no active
                    // profile never logs in or out.
                    ServiceConnection connection = null;
                    Console.WriteLine("[" + DateTime.Now.ToString() + "]: Barcodeerkennung wurde gestartet.");
                    try
                    {
                        if (!Directory.Exists(temp_pfad)) Directory.CreateDirectory(temp_pfad);

                        for (int i = 0; i < profile.Count; i++)
                        {
                            if (profile[i].aktiv)
                            {
                                ThreadMonitor.Update();
                                Console.WriteLine("[" + DateTime.Now.ToString() + "][" + i.ToString() + "]: Aktives Profil: " + profile[i].profilname);
                                Remoting.parent.status_profil = profile[i].profilname;
                                if (connection == null)
                                {
                                    Console.WriteLine("[" + DateTime.Now.ToString() + "]: DocuWare-Login.");
                                    Remoting.parent.status_no = 1;
                                    Remoting.parent.status_text = "Verbindung zu DocuWare herstellen...";
                                    Remoting.parent.status_percent = 0;
                                    connection = DocuWareHelper.Login();
                                }
                                Remoting.parent.status_no = 1;
                                Remoting.parent.status_text = "Informationen sammeln...";
                                Remoting.parent.status_percent = 0;

                                FileCabinet archiv = DocuWareHelper.GetFileCabinet(profile[i].archiv_guid, DocuWareHelper.FileCabinetInfo_Typ.Archiv);
                                FileCabinet quellbriefkorb = DocuWareHelper.GetFileCabinet(profile[i].quellbriefkorb_guid, DocuWareHelper.FileCabinetInfo_Typ.Briefkorb);
                                FileCabinet zielbriefkorb = DocuWareHelper.GetFileCabinet(profile[i].zielbriefkorb_guid, DocuWareHelper.FileCabinetInfo_Typ.Briefkorb);
                                // A missing target basket is not an error here. It is checked
                                // later, and only when a document actually needs it.
                                if (archiv == null || quellbriefkorb == null)
                                {
                                    Console.WriteLine("-> Einstellungen sind fehlerhaft!");
                                    Console.WriteLine("   -> Archiv: " + (archiv != null ? "OK" : "ERROR!"));
                                    Console.WriteLine("   -> Quellbriefkorb: " + (quellbriefkorb != null ? "OK" : "ERROR!"));
                                    Remoting.parent.status_text += " (ERROR!)";
                                    Remoting.parent.status_exception = new StatusException("Die Einstellungen von Profil: \"" + profile[i].profilname + "\" sind fehlerhaft. Bitte überprüfen sie die Profilkonfiguration!");
                                    // The profile is skipped with the error kept in the status,
                                    // and its temp folder step is not reached.
                                    continue;
                                }

                                List<Document> dokumente = quellbriefkorb.GetDocumentsQueryResultFromDocumentsRelation().Items;
                                Console.WriteLine("[" + DateTime.Now.ToString() + "][" + i.ToString() + "]: Es wurden " + dokumente.Count.ToString() + " Dokumente im Quellbriefkorb gefunden.");
                                for (int d = 0; d < dokumente.Count; d++)
                                {
                                    ThreadMonitor.Update();
                                    string position = "[" + i.ToString() + "][" + (d + 1).ToString() + "/" + dokumente.Count.ToString() + "]: ";
                                    Remoting.parent.status_text = "[" + (d + 1).ToString() + "/" + dokumente.Count.ToString() + "]: Dokument wird verarbeitet...";
                                    // The percentage is integer arithmetic on the 1-based
                                    // position. With 3 documents it reads 33, 66 and 100.
                                    Remoting.parent.status_percent = (short)(((d + 1) * 100) / dokumente.Count);

                                    // Successfully processed documents leave the basket, so only the ones
                                    // left there are found again.
                                    if (!verarbeitete_dokumente.Add(profile[i].guid.ToString() + ":" + quellbriefkorb.Id + ":" + dokumente[d].Id.ToString()) && profile[i].experteneinstellungen.bereits_verarbeitete_doks_ueberspringen)
                                    {
                                        Console.WriteLine("[" + DateTime.Now.ToString() + "]" + position + "Dokument " + dokumente[d].Id.ToString() + " wurde bereits verarbeitet und wird übersprungen.");
                                        continue;
                                    }
                                    try
                                    {
                                        // An exception here is only logged for this document, and
                                        // the loop goes on with the next one.
                                        string ergebnis = DokumentVerarbeiten(connection, profile[i], archiv, quellbriefkorb, zielbriefkorb, dokumente[d].GetDocumentFromSelfRelation(), position);
                                        Console.WriteLine("[" + DateTime.Now.ToString() + "]" + position + "Dokument " + dokumente[d].Id.ToString() + ": " + ergebnis);
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("[" + DateTime.Now.ToString() + "]" + position + "Dokument " + dokumente[d].Id.ToString() + " wurde NICHT erfolgreich verarbeitet.\r\n-> " + ex.Message);
                                    }
                                }

                                Remoting.parent.status_no = 0;
                                Remoting.parent.status_profil = "";
                                Remoting.parent.status_text = "inaktiv";
                                Remoting.parent.status_percent = 0;

                                Console.Write("[" + DateTime.Now.ToString() + "][" + i.ToString() + "]: Temp-Ordner wird geleert... ");
                                // The temp folder is emptied after each active profile, which also
                                // removes parts and downloads left behind by failed documents.
                                Console.WriteLine(Shared_Tools.TruncatePath(temp_pfad, true, true) ? "OK!" : "ERROR!");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("[" + DateTime.Now.ToString() + "]: Exception!!!\r\n-> " + ex.Message);
                        Remoting.parent.status_no = 0;
                        Remoting.parent.status_text += " (ERROR!)";
                        // An exception outside the per-document try ends the run for all remaining
                        // profiles, although logout is still tried.
                        Remoting.parent.status_exception = new StatusException(ex.Message);
                    }

                    if (connection != null)
                    {
                        Console.WriteLine("[" + DateTime.Now.ToString() + "]: DocuWare-Logout.");
                        try
                        {
                            DocuWareHelper.Logout();
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("[" + DateTime.Now.ToString() + "]: Exception!!!\r\n-> " + ex.Message);
                            Remoting.parent.status_no = 0;
                            Remoting.parent.status_text += " (ERROR!)";
                            Remoting.parent.status_exception = new StatusException(ex.Message);
                        }
                    }

                    Console.WriteLine("[" + DateTime.Now.ToString() + "]: Barcodeerkennung wurde beendet.");
                    ThreadMonitor.Remove();
                }

                Shared_Tools.RunGC();
            }

            /// <summary>
            /// Turns the document's files into one PDF, reads its pages for barcodes, stores the parts and deletes
            /// the original once nothing of it is left behind. Returns the result for the log.
            /// </summary>
            private string DokumentVerarbeiten(ServiceConnection connection, BarcodeProfil p, FileCabinet archiv, FileCabinet quellbriefkorb, FileCabinet zielbriefkorb, Document document, string position)
            {
                // A full path, as LibreOffice is handed the files' paths.
                string dok_pfad = Path.GetFullPath(temp_pfad + "\\" + document.Id.ToString());
                // The document id names a folder. The .zip, .idx and .pdf files and the .teil
                // folder are created next to it with the same base name.
                Directory.CreateDirectory(dok_pfad);

                string zip_datei = dok_pfad + ".zip";
                // The download is written to disk and then unpacked as a zip. KeepAnnotations
                // follows the profile's anmerkungsebenen_verschmelzen setting.
                using (Stream stream = document.PostToFileDownloadRelationForStream(new FileDownload() { TargetFileType = FileDownloadType.Auto, KeepAnnotations = p.experteneinstellungen.anmerkungsebenen_verschmelzen, AutoPrint = false, DirectDownload = false }))
                {
                    using (FileStream zip_stream = File.Open(zip_datei, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                    {
                        stream.CopyTo(zip_stream);
                    }
                }
                List<string> dateien = Shared_Tools.UnzipFile(zip_datei, dok_pfad).ToList();
                Shared_Tools.Assert(dateien.Count > 0, "Das Dokument enthält keine Dateien.");

                string index_datei = dok_pfad + ".idx";
                // The index values are saved before anything else changes. They are read back
                // later only if the profile takes over the original values.
                Shared_Tools.Assert(Tools.SaveDocumentIndexFields(document.Fields, index_datei), "Die Indexwerte des Dokuments konnten nicht gesichert werden.");

                // All files of the document become one PDF, which is read back to be split.
                GdPicturePDF gesamt = new GdPicturePDF();
                gesamt.NewPDF(false);
                foreach (string datei in dateien)
                {
                    DateiAnhaengen(gesamt, datei, dok_pfad, p.experteneinstellungen);
                }
                Shared_Tools.Assert(gesamt.GetPageCount() > 0, "Das Dokument enthält keine Seiten.");
                string pdf_datei = dok_pfad + ".pdf";
                using (FileStream stream = File.Create(pdf_datei))
                {
                    gesamt.SaveToStream(stream, true);
                }
                gesamt.CloseDocument();
                GdPicturePDF pdf = new GdPicturePDF();
                using (FileStream stream = File.OpenRead(pdf_datei))
                {
                    pdf.LoadFromStream(stream);
                }
                // From here on, page numbers refer to this reloaded PDF.
                int seiten = pdf.GetPageCount();

                // One slot per page, at index page minus 1. When recognition is off, every slot
                // stays null and no page yields a valid barcode.
                List<Barcode>[] barcodes = new List<Barcode>[seiten];
                if (p.experteneinstellungen.barcode_erkennung_aktiv)
                {
                    BarcodesLesen(pdf, barcodes, p.experteneinstellungen.barcode_erkennung_aufloesung);
                }

                // With splitting, each page with a valid barcode starts a new part; without, the first valid
                // barcode names the whole document.
                GetValidBarcode_Settings settings = new GetValidBarcode_Settings() { identische_barcodes_ignorieren = p.experteneinstellungen.identische_barcodes_ignorieren };
                List<Dokumentteil> teile = new List<Dokumentteil>();
                for (int seite = 1; seite <= seiten; seite++)
                {
                    // Trace with splitting on, four pages, and valid barcodes on pages 2 and 4.
                    // Page 1 opens a part without a schema, page 2 opens part b2, page 3 joins b2
                    // and page 4 opens part b4. With splitting off, page 2 names part 0 instead
                    // and every page stays in that single part.
                    bool gueltig = GetValidBarcode(p.erkennungsschemen, barcodes[seite - 1], settings, seite, out string barcode, out BarcodeProfil_Erkennungsschema erkennungsschema);
                    if (gueltig && (p.dokumente_trennen || teile.Count == 0))
                    {
                        teile.Add(new Dokumentteil() { barcode = barcode, erkennungsschema = erkennungsschema });
                    }
                    else if (gueltig && teile[0].erkennungsschema == null)
                    {
                        teile[0].barcode = barcode;
                        teile[0].erkennungsschema = erkennungsschema;
                    }
                    else if (teile.Count == 0)
                    {
                        teile.Add(new Dokumentteil());
                    }
                    // A separator sheet only divides the documents, its page is left out.
                    if (!gueltig || !erkennungsschema.barcode_ist_trenner)
                    {
                        // Short-circuit evaluation means erkennungsschema is only read when the
                        // barcode is valid.
                        teile[teile.Count - 1].seiten.Add(seite);
                    }
                }

                // If no part has a schema, no page had a valid barcode. The document then either
                // stays where it is or is moved whole.
                if (teile.All(t => t.erkennungsschema == null))
                {
                    pdf.CloseDocument();
                    if (!p.unerkannte_dokumente_verschieben)
                    {
                        return "Es wurde kein gültiger Barcode erkannt, das Dokument verbleibt im Quellbriefkorb.";
                    }
                    Shared_Tools.Assert(zielbriefkorb != null, "Es wurde kein gültiger Barcode erkannt und der Zielbriefkorb wurde nicht gefunden.");
                    DocumentsTransferInfo info = new DocumentsTransferInfo()
                    {
                        Documents = new List<Document>() { document },
                        SourceFileCabinetId = quellbriefkorb.Id,
                        KeepSource = false
                    };
                    // The transfer moves the document, because KeepSource is false. The first
                    // returned document then has its system index fields repaired.
                    Tools.RepairSystemIndexFields(zielbriefkorb.PostToTransferRelationForDocumentsQueryResult(info).Items[0]);
                    return "Es wurde kein gültiger Barcode erkannt, das Dokument wurde in den Zielbriefkorb verschoben.";
                }

                List<DocumentIndexField> originalfelder = p.experteneinstellungen.werte_indexfelder_uebernehmen ? Tools.LoadDocumentIndexFields(index_datei) : null;
                // Parts are named after the first file of the download unless their schema sets
                // uebersteuern_dateiname.
                string dateiname = Path.GetFileNameWithoutExtension(dateien[0]);
                int abgelegt = 0;
                bool vollstaendig = true;
                // Parts without pages, for example one made only of a separator sheet, are
                // skipped.
                foreach (Dokumentteil teil in teile.Where(t => t.seiten.Count > 0))
                {
                    ThreadMonitor.Update();
                    BarcodeProfil_Erkennungsschema schema = teil.erkennungsschema;
                    // Pages before the first valid barcode are stored like an unrecognised document, or keep
                    // the original in the source basket.
                    if (schema == null && !p.unerkannte_dokumente_verschieben)
                    {
                        vollstaendig = false;
                        continue;
                    }
                    FileCabinet ziel = zielbriefkorb;
                    // The schema's archive override wins when it is set. If it is null, the
                    // profile setting decides. Storing in the archive takes precedence over a
                    // schema's own target basket.
                    if (schema != null && (schema.uebersteuern_ablage_in_archiv ?? p.ablage_in_archiv))
                    {
                        ziel = archiv;
                    }
                    else if (schema != null && schema.uebersteuern_zielbriefkorb_guid != null)
                    {
                        ziel = DocuWareHelper.GetFileCabinet(schema.uebersteuern_zielbriefkorb_guid, DocuWareHelper.FileCabinetInfo_Typ.Briefkorb);
                    }
                    Shared_Tools.Assert(ziel != null, "Der Zielbriefkorb wurde nicht gefunden.");

                    GdPicturePDF teil_pdf = new GdPicturePDF();
                    teil_pdf.NewPDF(false);
                    foreach (int seite in teil.seiten)
                    {
                        PdfClonePage(pdf, seite, teil_pdf, p.experteneinstellungen.pdf_text_zu_bild_konvertieren, p.experteneinstellungen.pdf_text_zu_bild_aufloesung);
                    }
                    GdPicturePDF anhang = new GdPicturePDF();
                    // A schema can carry a PDF whose pages are appended after the part's own
                    // pages.
                    if (schema != null && schema.anzuhaengendes_dokument_pdf.Length > 0)
                    {
                        anhang.LoadFromStream(new MemoryStream(schema.anzuhaengendes_dokument_pdf));
                        for (int seite = 1; seite <= anhang.GetPageCount(); seite++)
                        {
                            PdfClonePage(anhang, seite, teil_pdf);
                        }
                    }
                    string teil_datei = Shared_Tools.CreateTempFilename(Directory.CreateDirectory(dok_pfad + ".teil").FullName, (string.IsNullOrEmpty(schema?.uebersteuern_dateiname) ? dateiname : schema.uebersteuern_dateiname) + ".pdf");
                    using (FileStream stream = File.Create(teil_datei))
                    {
                        teil_pdf.SaveToStream(stream, true);
                    }
                    teil_pdf.CloseDocument();
                    anhang.CloseDocument();

                    Document metadaten = new Document();
                    // Index values are always built from the archive's fields, even when the
                    // target is a basket. A failure here only logs a warning, and the part is
                    // uploaded anyway.
                    if (!SetMetaData(archiv, metadaten, schema?.zuweisungen, teil.barcode, originalfelder))
                    {
                        Console.WriteLine("[" + DateTime.Now.ToString() + "]" + position + "Warnung: Die Indexwerte für den Barcode: \"" + teil.barcode + "\" konnten nicht gesetzt werden.");
                    }
                    EasyFileUploadExtensions.EasyUploadDocument(ziel, new FileInfo[] { new FileInfo(teil_datei) }, metadaten.Fields.ToArray());
                    // The part file is deleted only after a successful upload. If the upload
                    // fails, the file stays until the temp folder is emptied.
                    File.Delete(teil_datei);
                    abgelegt++;
                    Console.WriteLine("[" + DateTime.Now.ToString() + "]" + position + "Barcode: \"" + teil.barcode + "\", " + teil.seiten.Count.ToString() + " Seite(n) abgelegt in: " + ziel.Name);
                }
                pdf.CloseDocument();

                // When the leading unrecognised part was not stored, the original stays in the
                // basket, even though the parts with barcodes were already uploaded.
                if (!vollstaendig)
                {
                    return abgelegt.ToString() + " Dokument(e) abgelegt, das Original verbleibt im Quellbriefkorb.";
                }
                // Deleted documents go to the trash bin; unless they are to be kept there, they are deleted from
                // it as well.
                document.DeleteSelfRelation();
                if (!p.experteneinstellungen.doks_in_papierkorb_behalten)
                {
                    // Only the first organisation's trash bin is used. If GetTrashBin returns
                    // null, the null-conditional call skips the final delete.
                    Tools.GetTrashBin(connection.Organizations[0])?.PostToBatchDeleteRelationForBatchDeleteResult(new BatchDeleteDocumentsSource() { Id = new List<int>() { document.Id } });
                }
                return abgelegt.ToString() + " Dokument(e) abgelegt, das Original wurde gelöscht.";
            }

            /// <summary>
            /// Appends the pages of one file of a document: PDFs as they are, mails through MailToPDF (with their
            /// attachments), images one page per frame, other files through LibreOffice.
            /// </summary>
            private void DateiAnhaengen(GdPicturePDF ziel, string datei, string pfad, BarcodeProfil_Experteneinstellungen experteneinstellungen)
            {
                // Later checks use the path this call returns.
                datei = FileSignature.CorrectFileExtension(datei);
                if (FileSignature.CheckSignature(datei, FileSignature.Format.PDF))
                {
                    GdPicturePDF quelle = new GdPicturePDF();
                    using (FileStream stream = File.OpenRead(datei))
                    {
                        quelle.LoadFromStream(stream);
                    }
                    for (int seite = 1; seite <= quelle.GetPageCount(); seite++)
                    {
                        PdfClonePage(quelle, seite, ziel);
                    }
                    quelle.CloseDocument();
                    return;
                }
                if (MailToPDF.IsFileSupported(datei))
                {
                    Shared_Tools.Assert(Config.me.external_tools.email.enabled, "Die Umwandlung von E-Mails ist deaktiviert.");
                    // Each file produced from the mail is fed back through this method, so the
                    // mail body and its attachments are handled like any other file.
                    Shared_Tools.Assert(MailToPDF.Convert(datei, pfad, out List<string> mail_dateien, true, true, Config.me.external_tools.email.download_external_content), "Die E-Mail konnte nicht umgewandelt werden.");
                    foreach (string mail_datei in mail_dateien)
                    {
                        DateiAnhaengen(ziel, mail_datei, pfad, experteneinstellungen);
                    }
                    return;
                }
                GdPictureImaging gdpi = new GdPictureImaging();
                int bild = gdpi.CreateGdPictureImageFromFileEx(datei, Config.me.external_tools.imagemagick.enabled);
                // A zero handle means the file could not be loaded as an image, and it then goes
                // to the LibreOffice path.
                if (bild != 0)
                {
                    // Only editable multi-page TIFFs give more than one page. Every other image
                    // gives exactly one.
                    int bild_seiten = gdpi.TiffIsEditableMultiPage(bild) ? gdpi.TiffGetPageCount(bild) : 1;
                    for (int seite = 1; seite <= bild_seiten; seite++)
                    {
                        if (bild_seiten > 1)
                        {
                            gdpi.TiffSelectPage(bild, seite);
                        }
                        if (experteneinstellungen.import_bild_zu_pdf_uebersteuern)
                        {
                            // When the expert setting overrides it, the same resolution is set on
                            // both axes of each page before it is added.
                            gdpi.SetHorizontalResolution(bild, experteneinstellungen.import_bild_zu_pdf_aufloesung);
                            gdpi.SetVerticalResolution(bild, experteneinstellungen.import_bild_zu_pdf_aufloesung);
                        }
                        ziel.AddImageFromGdPictureImage(bild, false, true);
                    }
                    gdpi.ReleaseGdPictureImage(bild);
                    return;
                }
                string endung = Path.GetExtension(datei).ToLowerInvariant();
                // HTML files are refused unless allow_html_conversion is set. All other extensions
                // are passed to LibreOffice.
                Shared_Tools.Assert(Config.me.external_tools.libreoffice.allow_html_conversion || (endung != ".htm" && endung != ".html"), "Die Umwandlung von HTML-Dateien ist nicht erlaubt.");
                // The converted PDF is appended by a recursive call, so it goes through the PDF
                // branch above.
                DateiAnhaengen(ziel, LibreOffice.ConvertToPdf(datei, pfad), pfad, experteneinstellungen);
            }

            /// <summary>
            /// Reads the barcodes of every page, each page on a WorkerChild thread of its own, with at most
            /// Barcode_Max_Threads at the same time (all processors when it is not set).
            /// </summary>
            private void BarcodesLesen(GdPicturePDF pdf, List<Barcode>[] barcodes, int dpi)
            {
                // A zero or negative setting means one thread per processor. For example, 8
                // processors allow 8 pages at a time.
                int max_threads = Config.me.barcode_max_threads > 0 ? Config.me.barcode_max_threads : Environment.ProcessorCount;
                System.Threading.SemaphoreSlim semaphore = new System.Threading.SemaphoreSlim(max_threads, max_threads);
                List<WorkerChild> children = new List<WorkerChild>();
                for (int seite = 1; seite <= barcodes.Length; seite++)
                {
                    // The loop blocks here whenever max_threads children hold a slot. The
                    // semaphore is handed to each child, so the loop goes on only once a slot is
                    // released.
                    semaphore.Wait();
                    ThreadMonitor.Update();
                    GdPicturePDF seite_pdf = new GdPicturePDF();
                    seite_pdf.NewPDF(false);
                    // Each child gets its own single-page copy, so no two threads read the same
                    // PDF object. The child writes its result into barcodes at the 0-based index.
                    PdfClonePage(pdf, seite, seite_pdf);
                    WorkerChild child = new WorkerChild(semaphore, seite_pdf, seite - 1, barcodes, dpi);
                    children.Add(child);
                    child.Start();
                }
                // Polls every 100 ms until every child has finished, calling ThreadMonitor.Update
                // on each pass.
                while (children.Any(c => !c.HasFinished()))
                {
                    ThreadMonitor.Update();
                    System.Threading.Thread.Sleep(100);
                }
            }
        }
    }
}
