/*
 * Reads 1D barcodes from PDF pages and turns the recognized text into index values for documents
 * in a file cabinet. RunOnce checks the license first, reports a failure through Remoting.parent
 * and the console, and otherwise hands the profile list to a Worker that runs on its own thread.
 * WorkerChild threads each render page 1 of their PDF, scan it and write the found barcodes, with
 * frames in percent of the page size, into their own slot of a shared array, releasing a semaphore
 * when done. GetValidBarcode picks a result by checking those barcodes against the recognition
 * schemes, carrying duplicate state in a GetValidBarcode_Settings object across calls. SetMetaData
 * turns that result into index fields.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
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
        /// Runs once before the class is first used and registers every key in the constant list
        /// with GdPicture's LicenseManager, so the PDF and imaging calls in Worker and WorkerChild
        /// run licensed.
        /// </summary>
        static BarcodeWorker()
        {
            LicenseManager barcode_license = new LicenseManager();
            foreach (var key in Const.License_GdPicture_NET_10)
            {
                barcode_license.RegisterKEY(key);
            }
        }
        /// <summary>
        /// Both license failure paths set status_no to 1, fill the status text and exception, log
        /// to the console and return without starting a worker. When the license is valid and
        /// includes barcode recognition, a Worker is created and started.
        /// </summary>
        internal static void RunOnce(List<BarcodeProfil> profile)
        {
            LicenseInfos lc = Config.me.GetLicenseInfos();
            if (lc.license_is_valid) {
                if (!lc.license_contains_barcode) {
                    Remoting.parent.status_no = 1;
                    Remoting.parent.status_text = "Lizenzprüfung: Barcodeerkennung (ERROR!)";
                    Remoting.parent.status_exception = new StatusException("Das Modul: \"Barcodeerkennung\" ist nicht lizenziert.");
                    Console.WriteLine("[" + DateTime.Now.ToString() + "]: Das Modul: \"Barcodeerkennung\" ist nicht lizenziert.");
                    return;
                }
            } else {
                Remoting.parent.status_no = 1;
                Remoting.parent.status_text = "Lizenzprüfung: Barcodeerkennung (ERROR!)";
                Remoting.parent.status_exception = new StatusException("Die aktuelle Lizenz ist ungültig.");
                Console.WriteLine("[" + DateTime.Now.ToString() + "]: Die aktuelle Lizenz ist ungültig.");
                return;
            }
            // Start returns as soon as the thread is launched, so RunOnce does not wait for any
            // processing.
            new Worker(profile).Start();
        }
        /// <summary>
        /// One barcode found on a page. rahmen is in percent of the rendered page width and height,
        /// as WorkerChild computes it, so it can be compared directly with a scheme's rahmen.
        /// </summary>
        private class Barcode
        {
            public string text;
            public Rahmen rahmen;
            /// <summary>
            /// Filled from Barcode1DReaderBarcodeHasChecksum and checked only by schemes that have
            /// checksumme_pruefen set.
            /// </summary>
            public bool checksumme_vorhanden;
            public Barcode1DReaderType typ;
        }
        /// <summary>
        /// Mutable state passed by reference into successive GetValidBarcode calls. Each accepted
        /// barcode overwrites last_barcode and last_erkennungsschema, and duplicate suppression
        /// compares against them.
        /// </summary>
        private class GetValidBarcode_Settings
        {
            /// <summary>
            /// Default for suppressing a repeat; a scheme's
            /// uebersteuern_identische_barcodes_ignorieren replaces it when not null.
            /// </summary>
            public bool identische_barcodes_ignorieren;
            public string last_barcode;
            public BarcodeProfil_Erkennungsschema last_erkennungsschema;
        }
        private partial class Worker
        {
            private System.Threading.Thread thread;
            private List<BarcodeProfil> profile;
            private string temp_pfad = Shared.Shared_Tools.GetProgPath() + @"\Temp\Barcode";

            internal Worker(List<BarcodeProfil> profile)
            {
                this.profile = profile;
            }

            /// <summary>
            /// Runs WorkerThread on a new thread created on each call; the Thread object is kept in
            /// the thread field.
            /// </summary>
            internal void Start()
            {
                thread = new System.Threading.Thread(WorkerThread);
                thread.Start();
            }

            /// <summary>
            /// Tries the active schemes in list order and returns true with the first result found.
            /// For each scheme it takes the first barcode, in list order, that passes the type,
            /// checksum, regex, area and duplicate checks, cuts the configured character range from
            /// it and adds the prefix and suffix. If none passes and this is page 1, a scheme with
            /// fallback set supplies its fallback text. Null schemes or barcodes simply give no
            /// match.
            /// </summary>
            private bool GetValidBarcode(List<BarcodeProfil_Erkennungsschema> schematas, List<Barcode> barcodes, GetValidBarcode_Settings settings, int seite, out string gueltiger_barcode, out BarcodeProfil_Erkennungsschema erkennungsschema)
            {
                bool valid_result_found = false;
                string _gueltiger_barcode = null;
                BarcodeProfil_Erkennungsschema _erkennungsschema = null;
                if (schematas != null)
                {
                    for (int i_s = 0; i_s < schematas.Count; i_s++)
                    {
                        if (schematas[i_s].aktiv)
                        {
                            // Built once per active scheme and reused for every barcode checked
                            // against it.
                            Regex regex = new Regex(schematas[i_s].erkennungsschema_regex);
                            if (barcodes != null)
                            {
                                for (int i_b = 0; i_b < barcodes.Count; i_b++)
                                {
                                    // Barcode_Typ.All accepts any detected type. Every other value
                                    // accepts only its matching Barcode1DReaderType, so a detected
                                    // type with no pair in this list can only match an All scheme.
                                    if (false
                                        || schematas[i_s].barcode_typ == Barcode_Typ.All
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.ADD2 && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderADD2)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.ADD5 && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderADD5)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.BcdMatrix && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderBcdMatrix)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.Code128 && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderCode128)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.Code39 && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderCode39)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.Code93 && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderCode93)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.Codeabar && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderCodabar)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.DataLogic2of5 && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderDataLogic2of5)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.EAN13 && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderEAN13)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.EAN8 && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderEAN8)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.Iata2of5 && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderIata2of5)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.Industrial2of5 && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderIndustrial2of5)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.Interleaved2of5 && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderInterleaved2of5)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.Inverted2of5 && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderInverted2of5)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.Matrix2of5 && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderMatrix2of5)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.UPCA && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderUPCA)
                                        || (schematas[i_s].barcode_typ == Barcode_Typ.UPCE && barcodes[i_b].typ == Barcode1DReaderType.Barcode1DReaderUPCE))
                                    {
                                        // When the scheme requires a checksum, barcodes read
                                        // without one are skipped.
                                        if (!schematas[i_s].checksumme_pruefen || barcodes[i_b].checksumme_vorhanden)
                                        {
                                            // The first regex match has to be as long as the whole
                                            // text, so it starts at index 0 and covers every
                                            // character. A shorter first match fails even if a
                                            // longer full match exists, e.g. pattern "a|ab" on
                                            // "ab" gives "a" and is rejected.
                                            bool did_match = regex.Match(barcodes[i_b].text).Length == barcodes[i_b].text.Length;
                                            // The barcode frame must lie entirely inside the
                                            // scheme frame, both in percent. Example: scheme oben
                                            // 0 and hoehe 20 with barcode oben 5 and hoehe 10
                                            // passes vertically because 5 >= 0 and 15 <= 20. The
                                            // non-short-circuit & still evaluates every term.
                                            bool is_in_area = true
                                                    & schematas[i_s].rahmen.oben <= barcodes[i_b].rahmen.oben
                                                    & schematas[i_s].rahmen.links <= barcodes[i_b].rahmen.links
                                                    & schematas[i_s].rahmen.oben + schematas[i_s].rahmen.hoehe >= barcodes[i_b].rahmen.oben + barcodes[i_b].rahmen.hoehe
                                                    & schematas[i_s].rahmen.links + schematas[i_s].rahmen.breite >= barcodes[i_b].rahmen.links + barcodes[i_b].rahmen.breite;
                                            if (did_match && is_in_area
                                            )
                                            {
                                                // Starts from the settings default, which the scheme
                                                // override replaces when set. It is then switched
                                                // off for separator schemes and stays on only when
                                                // both the text and the scheme instance equal the
                                                // previously accepted ones. A suppressed barcode
                                                // leaves the last values unchanged and the loop
                                                // moves on to the next barcode.
                                                bool identische_barcodes_ignorieren = false;
                                                identische_barcodes_ignorieren |= settings.identische_barcodes_ignorieren;
                                                if (schematas[i_s].uebersteuern_identische_barcodes_ignorieren != null)
                                                {
                                                    identische_barcodes_ignorieren = (bool)schematas[i_s].uebersteuern_identische_barcodes_ignorieren;
                                                }
                                                identische_barcodes_ignorieren &= !schematas[i_s].barcode_ist_trenner;
                                                identische_barcodes_ignorieren &= (settings.last_barcode != null && settings.last_barcode.Equals(barcodes[i_b].text));
                                                // Reference comparison: the same scheme object must
                                                // have produced the previous result.
                                                identische_barcodes_ignorieren &= (settings.last_erkennungsschema != null && settings.last_erkennungsschema == schematas[i_s]);
                                                if (!identische_barcodes_ignorieren)
                                                {
                                                    // Stored before the range is cut, so later duplicate
                                                    // checks compare the full raw barcode text, not the
                                                    // output with prefix and suffix.
                                                    settings.last_barcode = barcodes[i_b].text;
                                                    settings.last_erkennungsschema = schematas[i_s];
                                                    // auslesebereich_von and auslesebereich_bis are
                                                    // 1-based and inclusive, so they become 0-based
                                                    // here. The range is then clamped into the text. An
                                                    // end before the start collapses to the start, and
                                                    // values outside the text are pulled to the first or
                                                    // last character.
                                                    int auslesebereich_von = schematas[i_s].auslesebereich_von - 1;
                                                    int auslesebereich_bis = schematas[i_s].auslesebereich_bis - 1;
                                                    string text_erkannt = barcodes[i_b].text;
                                                    if (auslesebereich_bis < auslesebereich_von)
                                                    {
                                                        auslesebereich_bis = auslesebereich_von;
                                                    }
                                                    if (auslesebereich_von < 0)
                                                    {
                                                        auslesebereich_von = 0;
                                                    }
                                                    if (auslesebereich_von >= text_erkannt.Length)
                                                    {
                                                        auslesebereich_von = text_erkannt.Length - 1;
                                                    }
                                                    if (auslesebereich_bis < 0)
                                                    {
                                                        auslesebereich_bis = 0;
                                                    }
                                                    if (auslesebereich_bis >= text_erkannt.Length)
                                                    {
                                                        auslesebereich_bis = text_erkannt.Length - 1;
                                                    }
                                                    // Example: von 3, bis 5 on "ABCDEFG" gives indices 2
                                                    // to 4 and takes "CDE". Example: von 0, bis 0 gives
                                                    // -1 and -1, both clamp to 0, and the first
                                                    // character is taken.
                                                    text_erkannt = text_erkannt.Substring(auslesebereich_von, auslesebereich_bis - auslesebereich_von + 1);
                                                    text_erkannt = schematas[i_s].prefix + text_erkannt + schematas[i_s].suffix;
                                                    valid_result_found = true;
                                                    _gueltiger_barcode = text_erkannt;
                                                    _erkennungsschema = schematas[i_s];
                                                    // Leaves only the barcode loop. The fallback and
                                                    // result checks below still run for this scheme.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The fallback applies only to page 1 and only to a scheme where no
                            // barcode passed. It does not update last_barcode or
                            // last_erkennungsschema.
                            if (!valid_result_found && seite == 1 && schematas[i_s].fallback)
                            {
                                valid_result_found = true;
                                _gueltiger_barcode = schematas[i_s].fallback_barcode;
                                _erkennungsschema = schematas[i_s];
                                // An empty fallback text is replaced by the literal "Fallback", so
                                // a fallback result is never empty.
                                if (_gueltiger_barcode.Length == 0)
                                {
                                    _gueltiger_barcode = "Fallback";
                                }
                            }
                            // The first scheme that yields a result ends the search, so the order
                            // of the scheme list sets priority.
                            if (valid_result_found)
                            {
                                break;
                            }
                        }
                    }
                }
                // Both outputs stay null when the method returns false.
                gueltiger_barcode = _gueltiger_barcode;
                erkennungsschema = _erkennungsschema;
                return valid_result_found;
            }
            /// <summary>
            /// Adds one index field to document for each assignment, computing the value from the
            /// barcode text, a fixed value or today's date. It then adds the preset document_index
            /// fields whose names are not taken yet. If any assignment fails, every field on the
            /// document is cleared, including those added from document_index, and false is
            /// returned.
            /// </summary>
            private bool SetMetaData(FileCabinet archiv, Document document, List<Zuweisung> feld_zuweisung, string barcode_text, List<DocumentIndexField> document_index = null)
            {
                bool did_add_index = true;
                if (feld_zuweisung != null)
                {
                    // A null barcode is treated as empty text, so the range and regex cases below
                    // do not fail on it.
                    if (barcode_text == null)
                    {
                        barcode_text = "";
                    }
                    for (int i = 0; i < feld_zuweisung.Count; i++)
                    {
                        string index_field_value = null;
                        switch (feld_zuweisung[i].zuweisungsart)
                        {
                            case Feld_Zuweisungsart.barcode:
                                {
                                    index_field_value = barcode_text;
                                    break;
                                }
                            case Feld_Zuweisungsart.barcode_bereich:
                                {
                                    // wert has the form "start;end" with 1-based inclusive
                                    // positions, clamped the same way as the read range in
                                    // GetValidBarcode. Example: "2;4" on "ABCDE" gives "BCD".
                                    string[] split_wert = feld_zuweisung[i].wert.Split(';');
                                    int substring_start = int.Parse(split_wert[0]) - 1;
                                    int substring_ende = int.Parse(split_wert[1]) - 1;
                                    if (substring_ende < substring_start)
                                    {
                                        substring_ende = substring_start;
                                    }
                                    if (substring_start < 0)
                                    {
                                        substring_start = 0;
                                    }
                                    if (substring_start >= barcode_text.Length)
                                    {
                                        substring_start = barcode_text.Length - 1;
                                    }
                                    if (substring_ende < 0)
                                    {
                                        substring_ende = 0;
                                    }
                                    if (substring_ende >= barcode_text.Length)
                                    {
                                        substring_ende = barcode_text.Length - 1;
                                    }
                                    // For empty text the clamps leave start at -1, so the ternary
                                    // returns an empty string instead of calling Substring.
                                    index_field_value = barcode_text.Length > 0 ? barcode_text.Substring(substring_start, substring_ende - substring_start + 1) : "";
                                    break;
                                }
                            case Feld_Zuweisungsart.barcode_bereich_regex:
                                // wert has the form "group;pattern". Splitting into at most two
                                // parts keeps any ';' inside the pattern. An unparsable group
                                // number leaves 0, which is the whole match.
                                string[] split_wert_regular = feld_zuweisung[i].wert.Split(new char[] { ';' }, 2);
                                string regular_expression = split_wert_regular[1];
                                short regular_expression_capture_group = 0;
                                short.TryParse(split_wert_regular[0], out regular_expression_capture_group);
                                try
                                {
                                    Regex regex = new Regex(regular_expression);
                                    Match match = regex.Match(barcode_text);
                                    index_field_value = "";
                                    // A failed match, or a group number beyond the group count,
                                    // gives an empty value rather than a failure.
                                    if (match.Success && match.Groups.Count > regular_expression_capture_group)
                                    {
                                        index_field_value = match.Groups[regular_expression_capture_group].Value;
                                    }
                                }
                                catch (Exception)
                                {
                                    // An invalid pattern throws in the Regex constructor, so
                                    // index_field_value stays null and the null check below also
                                    // ends the loop.
                                    did_add_index = false;
                                }
                                break;
                            case Feld_Zuweisungsart.fester_wert:
                                {
                                    index_field_value = feld_zuweisung[i].wert;
                                    break;
                                }
                            case Feld_Zuweisungsart.tagesdatum:
                                {
                                    // Short date pattern of the current culture.
                                    index_field_value = DateTime.Now.ToString("d");
                                    break;
                                }
                        }
                        // A null value means an unhandled assignment type or an invalid regex. It
                        // stops processing the remaining assignments and makes the method report
                        // failure.
                        if (index_field_value == null)
                        {
                            did_add_index = false;
                            break;
                        }
                        try
                        {
                            // A failure to build or add this field marks the result as failed but
                            // the loop continues with the next assignment.
                            DocumentIndexField new_index = Tools.GetDocumentIndexField(archiv, feld_zuweisung[i].dbfieldname, index_field_value);
                            document.Fields.Add(new_index);
                        }
                        catch (Exception)
                        {
                            did_add_index = false;
                        }
                    }
                }
                if(document_index != null && document_index.Count > 0) {
                    for (int i=0; i<document_index.Count; i++) {
                        var docIndexField = document_index[i];
                        // Preset fields are added only if no field of that name exists yet,
                        // compared case-insensitively, so values from the assignments take
                        // precedence.
                        if(document.Fields.Where(f => f.FieldName.Equals(docIndexField.FieldName, StringComparison.InvariantCultureIgnoreCase)).Count() == 0) {
                            try {
                                // The returned field is discarded; only the call's success
                                // matters. If it throws, this preset field is silently skipped and
                                // the result is not marked as failed.
                                Tools.GetDocumentIndexField(archiv, docIndexField.FieldName, docIndexField.Item);
                                document.Fields.Add(docIndexField);
                            }
                            catch (Exception) {

                            }
                        }
                        
                    }
                }
                if (!did_add_index)
                {
                    document.Fields.Clear();
                }
                return did_add_index;
            }
            /// <summary>
            /// Copies one page of source to the end of destination. With convert_text_to_bitmap
            /// set, the page is rendered at dpi and added as an image page instead of being cloned.
            /// </summary>
            private void PdfClonePage(GdPicturePDF source, int source_page, GdPicturePDF destination, bool convert_text_to_bitmap = false, float dpi = 300.0f)
            {
                if (!convert_text_to_bitmap)
                {
                    destination.ClonePage(source, source_page);
                }
                else
                {
                    // Selects the page to be rendered; RenderPageToGdPictureImage works on the
                    // selected page.
                    source.SelectPage(source_page);
                    int id = source.RenderPageToGdPictureImage(dpi, false, true);
                    destination.AddImageFromGdPictureImage(id, false, true);
                    GdPictureImaging gdpiF = new GdPictureImaging();
                    // The rendered image is released once it has been added, so image handles are
                    // not kept per page.
                    gdpiF.ReleaseGdPictureImage(id);
                }
            }
        }
        /// <summary>
        /// Scans one PDF on its own thread and stores the barcodes it finds in
        /// barcode_list[barcode_list_index]. Its caller detects completion through the semaphore or
        /// HasFinished.
        /// </summary>
        private class WorkerChild
        {
            /// <summary>
            /// Released exactly once at the end of WorkerThread, whether scanning succeeds or
            /// throws.
            /// </summary>
            private System.Threading.SemaphoreSlim semaphore;
            private GdPicturePDF pdf;
            private System.Threading.Thread thread;
            private int barcode_list_index;
            /// <summary>
            /// Shared with other children; this instance writes only the slot at
            /// barcode_list_index. The slot stays null when no barcode with text is found.
            /// </summary>
            private List<Barcode>[] barcode_list;
            private int dpi;
            internal WorkerChild(System.Threading.SemaphoreSlim semaphore, GdPicturePDF pdf, int barcode_list_index, List<Barcode>[] barcode_list, int dpi)
            {
                this.semaphore = semaphore;
                this.pdf = pdf;
                this.barcode_list_index = barcode_list_index;
                this.barcode_list = barcode_list;
                this.dpi = dpi;
            }

            internal void Start()
            {
                thread = new System.Threading.Thread(WorkerThread);
                thread.Start();
            }

            /// <summary>
            /// Returns false before Start has been called, then true only once the thread has
            /// reached the Stopped state.
            /// </summary>
            internal bool HasFinished()
            {
                if (thread == null)
                {
                    return false;
                }
                return thread.ThreadState == System.Threading.ThreadState.Stopped;
            }

            /// <summary>
            /// Renders page 1 at dpi, converts it to 1 bit per pixel and scans it for 1D barcodes.
            /// Each result is turned into an axis-aligned box in percent of the image size.
            /// </summary>
            private void WorkerThread()
            {
                try
                {
                    pdf.SelectPage(1);
                    int id = pdf.RenderPageToGdPictureImageEx(dpi, false);
                    GdPictureImaging gdpiF = new GdPictureImaging();
                    gdpiF.ConvertTo1Bpp(id);
                    gdpiF.Barcode1DReaderDoScan(id);
                    int image_width = gdpiF.GetWidth(id);
                    int image_height = gdpiF.GetHeight(id);
                    // The reader's barcode indices are 1-based, so the loop runs from 1 up to and
                    // including the count.
                    for (int i = 1; i <= gdpiF.Barcode1DReaderGetBarcodeCount(); i++)
                    {
                        // The four corner points can be in any order or rotated, so the bounding
                        // box takes the minimum and maximum of the four X and four Y values.
                        float x_min = gdpiF.Barcode1DReaderGetBarcodeX1(i);
                        if (x_min > gdpiF.Barcode1DReaderGetBarcodeX2(i))
                        {
                            x_min = gdpiF.Barcode1DReaderGetBarcodeX2(i);
                        }
                        if (x_min > gdpiF.Barcode1DReaderGetBarcodeX3(i))
                        {
                            x_min = gdpiF.Barcode1DReaderGetBarcodeX3(i);
                        }
                        if (x_min > gdpiF.Barcode1DReaderGetBarcodeX4(i))
                        {
                            x_min = gdpiF.Barcode1DReaderGetBarcodeX4(i);
                        }
                        float x_max = gdpiF.Barcode1DReaderGetBarcodeX1(i);
                        if (x_max < gdpiF.Barcode1DReaderGetBarcodeX2(i))
                        {
                            x_max = gdpiF.Barcode1DReaderGetBarcodeX2(i);
                        }
                        if (x_max < gdpiF.Barcode1DReaderGetBarcodeX3(i))
                        {
                            x_max = gdpiF.Barcode1DReaderGetBarcodeX3(i);
                        }
                        if (x_max < gdpiF.Barcode1DReaderGetBarcodeX4(i))
                        {
                            x_max = gdpiF.Barcode1DReaderGetBarcodeX4(i);
                        }
                        float y_min = gdpiF.Barcode1DReaderGetBarcodeY1(i);
                        if (y_min > gdpiF.Barcode1DReaderGetBarcodeY2(i))
                        {
                            y_min = gdpiF.Barcode1DReaderGetBarcodeY2(i);
                        }
                        if (y_min > gdpiF.Barcode1DReaderGetBarcodeY3(i))
                        {
                            y_min = gdpiF.Barcode1DReaderGetBarcodeY3(i);
                        }
                        if (y_min > gdpiF.Barcode1DReaderGetBarcodeY4(i))
                        {
                            y_min = gdpiF.Barcode1DReaderGetBarcodeY4(i);
                        }
                        float y_max = gdpiF.Barcode1DReaderGetBarcodeY1(i);
                        if (y_max < gdpiF.Barcode1DReaderGetBarcodeY2(i))
                        {
                            y_max = gdpiF.Barcode1DReaderGetBarcodeY2(i);
                        }
                        if (y_max < gdpiF.Barcode1DReaderGetBarcodeY3(i))
                        {
                            y_max = gdpiF.Barcode1DReaderGetBarcodeY3(i);
                        }
                        if (y_max < gdpiF.Barcode1DReaderGetBarcodeY4(i))
                        {
                            y_max = gdpiF.Barcode1DReaderGetBarcodeY4(i);
                        }
                        // Clamps the box to the image, so the percent values below stay in the
                        // range 0 to 100.
                        if (x_min < 0)
                        {
                            x_min = 0;
                        }
                        if (x_max > image_width)
                        {
                            x_max = image_width;
                        }
                        if (y_min < 0)
                        {
                            y_min = 0;
                        }
                        if (y_max > image_height)
                        {
                            y_max = image_height;
                        }
                        // Example: with an image width of 2480 pixels, x_min 248 gives 10 and
                        // x_max 744 gives 30, so breite becomes 20.
                        x_min = (float)(100.0 * x_min / image_width);
                        x_max = (float)(100.0 * x_max / image_width);
                        y_min = (float)(100.0 * y_min / image_height);
                        y_max = (float)(100.0 * y_max / image_height);
                        Barcode barcode = new Barcode();
                        barcode.text = gdpiF.Barcode1DReaderGetBarcodeValue(i);
                        barcode.typ = gdpiF.Barcode1DReaderGetBarcodeType(i);
                        barcode.checksumme_vorhanden = gdpiF.Barcode1DReaderBarcodeHasChecksum(i);
                        barcode.rahmen = new Rahmen { links = x_min, oben = y_min, breite = x_max - x_min, hoehe = y_max - y_min };
                        // Barcodes with empty or null text are dropped. The list is created on the
                        // first barcode kept.
                        if (barcode.text != null && barcode.text.Length > 0)
                        {
                            if (barcode_list[barcode_list_index] == null)
                            {
                                barcode_list[barcode_list_index] = new List<Barcode>();
                            }
                            barcode_list[barcode_list_index].Add(barcode);
                        }
                    }
                    // Clears the reader results, releases the image and closes the PDF, which this
                    // child owns.
                    gdpiF.Barcode1DReaderClear();
                    gdpiF.ReleaseGdPictureImage(id);
                    pdf.CloseDocument();
                    pdf = null;
                }
                catch (Exception e)
                {
                    Console.WriteLine("[" + DateTime.Now.ToString() + "]: Exception!!!\r\n-> " + e.Message);
                }
                // Runs after the try/catch, so waiters are signalled even when scanning fails.
                semaphore.Release();
                // Runs after the release, so the collection does not delay the waiting thread.
                Shared.Shared_Tools.RunGC();
            }
        }
    }
}
