/*
 * Reads the server's XML configuration into a fresh Config object, makes it the shared Config.me,
 * and writes it back in the same element layout. When the default file is missing, it creates a
 * new file that carries a generated demo licence. Load fills a temporary instance and assigns
 * Config.me only after the whole document has parsed, so a failed load leaves the previous
 * configuration in place. Optional elements are read inside their own try blocks; a missing or
 * unreadable one keeps a fallback and sets a flag that makes Load call Save at the end, which
 * rewrites the file with every element and the running version. GetLicenseInfos decodes the stored
 * licence text and recomputes its validity; Load uses it only to print a licence summary.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using CalreTo.Remoting;
using CalreTo.Shared;
using CalreTo.Shared.TesseractOCR;

namespace CalreTo.Server
{
    /// <summary>
    /// Server-side configuration that adds file loading, saving and licence decoding to the
    /// remoting Config base type. The static Config.me holds the active instance. Load replaces it,
    /// and Save always writes whatever Config.me holds at the time of the call, not the instance
    /// Save is called on.
    /// </summary>
    [Serializable]
    class Config : CalreTo.Remoting.Config
    {
        /// <summary>
        /// Counter read from Next_Guid and written back by Save. It is static, so it lives outside
        /// tmp_config and is assigned as soon as its element parses. It keeps the file's value even
        /// when a later step fails the load and Config.me stays unchanged.
        /// </summary>
        internal static int next_guid;

        /// <summary>
        /// File used whenever Load or Save gets no path: the name is joined with a backslash to the
        /// folder returned by Shared_Tools.GetProgPath.
        /// </summary>
        string default_config_path = $"{Shared_Tools.GetProgPath()}\\Config.xml";

        /// <summary>
        /// Creates an empty Config as Config.me before loading, so the missing-file branch of Load
        /// has an instance to attach the demo licence to and Save has something to write. After a
        /// successful read Config.me is replaced by the parsed instance, so the object created here
        /// stays active only when the file is missing or the load fails.
        /// </summary>
        public static Load_Status Init()
        {
            Config.me = new Config();
            return Config.me.Load();
        }

        /// <summary>
        /// Returns ok after a complete read and new_config when the default file was missing and a
        /// demo file was written. It returns file_not_found for a missing explicit path,
        /// unsupported_version or unsupported_file for a rejected root, and unknown_exception for
        /// anything else. A required element that is absent makes the XmlNode indexer return null,
        /// so the following InnerText throws and the whole load ends in unknown_exception.
        /// </summary>
        internal override Load_Status Load(string config_path = null)
        {
            Load_Status result = Load_Status.ok;
            // A null path means the default file. Only in that case does a missing file lead to a
            // newly created configuration instead of file_not_found.
            bool config_path_default = (config_path == null);
            if (config_path_default)
            {
                config_path = default_config_path;
            }
            Console.WriteLine($"[{DateTime.Now.ToString()}]: Konfiguration wird gelesen.");
            try
            {
                bool config_update_oldver_required = false;

                // Loading an explicit path always ends in a save, and that Save is called without
                // a path. So a successfully read file from elsewhere is written over the default
                // configuration file.
                if (!config_path_default)
                {
                    config_update_oldver_required = true;
                }

                // Starts from the values a new Config gets, and every optional element keeps that
                // value when its try block fails before assigning it.
                Config tmp_config = new Config();
                XmlDocument xmlConf = new XmlDocument();
                // These counters only feed the console summary printed after all sections are
                // parsed.
                int profiles = 0;
                int profiles_import = 0;
                int profiles_barcode = 0;
                int profiles_autoindex = 0;
                int profiles_quickfinder = 0;

                // A missing file raises FileNotFoundException, handled in its own catch below.
                // Malformed XML or a missing directory raises other exception types, which end in
                // the general catch as unknown_exception.
                xmlConf.Load(config_path);
                XmlElement xmlRoot = xmlConf.DocumentElement;

                // A root element without a Version attribute is rejected before any other element
                // is read, so such a file is never upgraded.
                if (xmlRoot.Attributes["Version"] != null)
                {
                    System.Version minVer = System.Version.Parse("4.0.0.0");
                    // The upper bound is the running program's version, so a file stamped by a
                    // newer build is refused. If it were read, Save would write back only the
                    // elements this code knows.
                    System.Version maxVer = Shared_Tools.GetVersion().version;
                    // Version.Parse throws on text that is not a version; that exception lands in
                    // the general catch as unknown_exception.
                    System.Version conVer = System.Version.Parse(xmlRoot.Attributes["Version"].InnerText);

                    if ((conVer < minVer) || (conVer > maxVer))
                    {
                        Console.WriteLine("-> Die Version der Konfigurationsdatei ist mit der aktuellen Version von CalreTo nicht kompatibel.");
                        Console.WriteLine("");
                        Console.WriteLine("   ------------------------");
                        Console.WriteLine("    akt. Version: " + conVer.ToString());
                        Console.WriteLine("    min. Version: " + minVer.ToString());
                        Console.WriteLine("    max. Version: " + maxVer.ToString());
                        Console.WriteLine("   ------------------------");
                        Console.WriteLine("   -> Die Version der Konfigurationsdatei ist zu " + ((conVer < minVer) ? "alt" : "neu") + ".");
                        return Load_Status.unsupported_version;
                    }
                    else if (conVer < maxVer)
                    {
                        // An older but supported file is always rewritten, and Save stamps the
                        // running version into its Version attribute. A later load of that file
                        // then triggers no upgrade unless an element is still missing.
                        config_update_oldver_required = true;
                        Console.WriteLine("-> Upgrade wird durchgeführt: " + conVer.ToString() + " -> " + maxVer.ToString());
                    }
                }
                else
                {
                    Console.WriteLine("-> ungültige Konfigurationsdatei!");
                    return Load_Status.unsupported_file;
                }

                // Next_Guid and the five login and licence elements after it have no fallback. If
                // any is missing or unparsable, the load fails with Config.me unchanged, though
                // next_guid has already been overwritten once this line succeeds.
                next_guid = int.Parse(xmlRoot["Next_Guid"].InnerText);

                tmp_config.docuware_login_ps_baseurl = xmlRoot["DocuWare_Login_PS_BaseURL"].InnerText;
                tmp_config.docuware_login_org = xmlRoot["DocuWare_Login_Org"].InnerText;
                tmp_config.docuware_login_username = xmlRoot["DocuWare_Login_Benutzername"].InnerText;
                // Save writes this field through cryptString with ENCRYPT, while here the same
                // helper is called without a method argument. The in-memory field therefore holds
                // the result of that default call, and Save turns it back with ENCRYPT.
                tmp_config.docuware_login_password = Shared_Tools.cryptString(xmlRoot["DocuWare_Login_Passwort"].InnerText);
                // The licence text is kept exactly as stored. Save writes it back unchanged, and
                // GetLicenseInfos decodes it again on each call.
                tmp_config.lizenz = xmlRoot["Lizenz"].InnerText;
                
                try
                {
                    // short.Parse throws for a missing element, non-numeric text or a value
                    // outside -32768..32767. In each case the new-instance value stays and the
                    // file is marked for rewriting.
                    tmp_config.profile_ausfuehrungsoffset = short.Parse(xmlRoot["Profile_Ausfuehrungsoffset"].InnerText);
                }
                catch (Exception)
                {
                    config_update_oldver_required = true;
                }

                try
                {
                    // Uses the same pairing as the login password: read through the default
                    // cryptString call here, and written by Save with ENCRYPT.
                    tmp_config.admin_kennwort = Shared_Tools.cryptString(xmlRoot["Admin_Kennwort"].InnerText);
                }
                catch (Exception)
                {
                    config_update_oldver_required = true;
                }

                try
                {
                    tmp_config.barcode_max_threads = short.Parse(xmlRoot["Barcode_Max_Threads"].InnerText);
                }
                catch (Exception)
                {
                    // Unlike most fallbacks, this one sets an explicit value, so a file without a
                    // readable element is saved back with -1.
                    tmp_config.barcode_max_threads = -1;
                    config_update_oldver_required = true;
                }

                // The nine socket values share one try. If one element fails, it and every later
                // element in this block keep their new-instance values, while those read before it
                // keep the parsed values.
                try
                {
                    // A boolean element is true only for the exact text "True", which is what
                    // bool.ToString produces in Save. Texts such as "true", "1" or an empty
                    // element read as false.
                    tmp_config.servicesocket.socket_enabled = xmlRoot["ServiceSocket"]["Socket_Enabled"].InnerText.Equals("True");
                    tmp_config.servicesocket.socket_port = int.Parse(xmlRoot["ServiceSocket"]["Socket_Port"].InnerText);
                    // uint.Parse rejects a negative number, so a value like "-5" here throws. That
                    // leaves this and the remaining socket values at their defaults.
                    tmp_config.servicesocket.socket_timeout_seconds = uint.Parse(xmlRoot["ServiceSocket"]["Socket_Timeout"].InnerText);
                    tmp_config.servicesocket.ipv4_enabled = xmlRoot["ServiceSocket"]["IPv4_Enabled"].InnerText.Equals("True");
                    tmp_config.servicesocket.ipv6_enabled = xmlRoot["ServiceSocket"]["IPv6_Enabled"].InnerText.Equals("True");
                    tmp_config.servicesocket.encryption_enabled = xmlRoot["ServiceSocket"]["Encryption_Enabled"].InnerText.Equals("True");
                    tmp_config.servicesocket.fail2ban_enabled = xmlRoot["ServiceSocket"]["Fail2Ban_Enabled"].InnerText.Equals("True");
                    tmp_config.servicesocket.fail2ban_schwelle = uint.Parse(xmlRoot["ServiceSocket"]["Fail2Ban_Schwelle"].InnerText);
                    tmp_config.servicesocket.fail2ban_ban_minutes = uint.Parse(xmlRoot["ServiceSocket"]["Fail2Ban_Ban_Minutes"].InnerText);
                }
                catch (Exception)
                {
                    config_update_oldver_required = true;
                }

                // The enabled flag of the Tesseract-OCR section is read in the next block. A file
                // lacking only that flag still keeps the path, language and numeric settings read
                // here.
                try
                {
                    tmp_config.external_tools.tesseract_ocr.path = xmlRoot["External-Tools"]["Tesseract-OCR"]["Path"].InnerText;
                    tmp_config.external_tools.tesseract_ocr.lang = xmlRoot["External-Tools"]["Tesseract-OCR"]["Lang"].InnerText;
                    tmp_config.external_tools.tesseract_ocr.timeout = int.Parse(xmlRoot["External-Tools"]["Tesseract-OCR"]["Timeout"].InnerText);
                    tmp_config.external_tools.tesseract_ocr.psm = uint.Parse(xmlRoot["External-Tools"]["Tesseract-OCR"]["PSM"].InnerText);
                    tmp_config.external_tools.tesseract_ocr.oem = uint.Parse(xmlRoot["External-Tools"]["Tesseract-OCR"]["OEM"].InnerText);
                    tmp_config.external_tools.tesseract_ocr.max_threads = int.Parse(xmlRoot["External-Tools"]["Tesseract-OCR"]["Max_Threads"].InnerText);
                }
                catch (Exception)
                {
                    config_update_oldver_required = true;
                }

                // Seven values from four tool sections share this block, and a failure stops it at
                // that element. For example, a missing ImageMagick section leaves both Email flags
                // at their defaults, while the LibreOffice values read before it stay.
                try
                {
                    tmp_config.external_tools.tesseract_ocr.enabled = xmlRoot["External-Tools"]["Tesseract-OCR"]["Enabled"].InnerText.Equals("True");
                    tmp_config.external_tools.libreoffice.enabled = xmlRoot["External-Tools"]["LibreOffice"]["Enabled"].InnerText.Equals("True");
                    tmp_config.external_tools.libreoffice.path = xmlRoot["External-Tools"]["LibreOffice"]["Path"].InnerText;
                    tmp_config.external_tools.libreoffice.timeout = int.Parse(xmlRoot["External-Tools"]["LibreOffice"]["Timeout"].InnerText);
                    tmp_config.external_tools.imagemagick.enabled = xmlRoot["External-Tools"]["ImageMagick"]["Enabled"].InnerText.Equals("True");
                    tmp_config.external_tools.email.enabled = xmlRoot["External-Tools"]["Email"]["Enabled"].InnerText.Equals("True");
                    tmp_config.external_tools.email.download_external_content = xmlRoot["External-Tools"]["Email"]["Download_External_Content"].InnerText.Equals("True");
                }
                catch (Exception)
                {
                    config_update_oldver_required = true;
                }

                try
                {
                    // Because this element has its own try, its absence cannot undo the
                    // LibreOffice values already read in the block above.
                    tmp_config.external_tools.libreoffice.allow_html_conversion = xmlRoot["External-Tools"]["LibreOffice"]["Allow_HTML_Conversion"].InnerText.Equals("True");
                }
                catch (Exception)
                {
                    config_update_oldver_required = true;
                }

                try
                {
                    // Each child node of Import-Profile is read as one profile whatever its
                    // element name, so the section must contain only profile elements; Save writes
                    // them as Profil.
                    for (int i = 0; i < xmlRoot["Import-Profile"].ChildNodes.Count; i++)
                    {
                        XmlNode xmlImportProfile = xmlRoot["Import-Profile"].ChildNodes[i];
                        ImportProfil importprofile = new ImportProfil();

                        // No element inside a profile is optional. A bad field throws out of the
                        // loop, and because the section itself exists, the exception passes the
                        // filtered catch and fails the load.
                        importprofile.guid = int.Parse(xmlImportProfile["Guid"].InnerText);
                        importprofile.aktiv = xmlImportProfile["Aktiv"].InnerText.Equals("True");
                        importprofile.profilname = xmlImportProfile["Profilname"].InnerText;
                        importprofile.manuell_startbar = xmlImportProfile["Manuell_startbar"].InnerText.Equals("True");
                        // The enum casts accept any integer without a range check. An out-of-range
                        // number in the file becomes an unnamed enum value, not an error.
                        importprofile.autostart_modus = (AutoStart_Modis)int.Parse(xmlImportProfile["Autostart_Modus"].InnerText);
                        importprofile.ext_im_connector = xmlImportProfile["Ext_IM_Connector"].InnerText;
                        // The connector configuration is paired with Save like the passwords: read
                        // through the default cryptString call and written with ENCRYPT.
                        importprofile.ext_im_connector_config = Shared_Tools.cryptString(xmlImportProfile["Ext_IM_Connector_Config"].InnerText);
                        importprofile.archiv_guid = xmlImportProfile["Archiv_Guid"].InnerText;
                        importprofile.basket_guid = xmlImportProfile["Basket_Guid"].InnerText;

                        // Assignments are appended in document order and Save writes them back in
                        // list order, so their order survives a load-and-save cycle.
                        for (int j2 = 0; j2 < xmlImportProfile["Zuweisungen"].ChildNodes.Count; j2++)
                        {
                            XmlNode xmlZuw = xmlImportProfile["Zuweisungen"].ChildNodes[j2];
                            Zuweisung zuweisung = new Zuweisung();

                            zuweisung.dbfieldname = xmlZuw["DBFieldName"].InnerText;
                            zuweisung.zuweisungsart = (Feld_Zuweisungsart)int.Parse(xmlZuw["Zuweisungsart"].InnerText);
                            zuweisung.wert = xmlZuw["Wert"].InnerText;
                            importprofile.zuweisungen.Add(zuweisung);
                        }
                        tmp_config.import_profile.Add(importprofile);
                    }
                }
                // Only a file without this section is upgraded; a damaged profile fails the load.
                catch (Exception) when (xmlRoot["Import-Profile"] == null)
                {
                    config_update_oldver_required = true;
                }

                // Barcode-Profile:
                for (int i = 0; i < xmlRoot["Barcode-Profile"].ChildNodes.Count; i++)
                {
                    // Barcode-Profile is read without a surrounding try. A file without this
                    // section therefore cannot be upgraded and fails with unknown_exception.
                    XmlNode xmlBarcodeProfile = xmlRoot["Barcode-Profile"].ChildNodes[i];
                    BarcodeProfil barcodeprofile = new BarcodeProfil();

                    barcodeprofile.guid = int.Parse(xmlBarcodeProfile["Guid"].InnerText);
                    barcodeprofile.aktiv = xmlBarcodeProfile["Aktiv"].InnerText.Equals("True");
                    barcodeprofile.profilname = xmlBarcodeProfile["Profilname"].InnerText;
                    barcodeprofile.archiv_guid = xmlBarcodeProfile["Archiv_Guid"].InnerText;
                    barcodeprofile.ablage_in_archiv = xmlBarcodeProfile["Ablage_in_Archiv"].InnerText.Equals("True");
                    barcodeprofile.quellbriefkorb_guid = xmlBarcodeProfile["Quellbriefkorb_Guid"].InnerText;
                    barcodeprofile.zielbriefkorb_guid = xmlBarcodeProfile["Zielbriefkorb_Guid"].InnerText;
                    barcodeprofile.manuell_startbar = xmlBarcodeProfile["Manuell_startbar"].InnerText.Equals("True");
                    barcodeprofile.dokumente_trennen = xmlBarcodeProfile["Dokumente_trennen"].InnerText.Equals("True");
                    barcodeprofile.unerkannte_dokumente_verschieben = xmlBarcodeProfile["Unerkannte_Dokumente_verschieben"].InnerText.Equals("True");
                    barcodeprofile.autostart_modus = (AutoStart_Modis)int.Parse(xmlBarcodeProfile["Autostart_Modus"].InnerText);
                    barcodeprofile.beispieldokument_seite = int.Parse(xmlBarcodeProfile["Beispieldokument_Seite"].InnerText);
                    // Convert.FromBase64String turns an empty element into an empty array and
                    // throws on text that is not Base64. On save, this array must not be null,
                    // since Convert.ToBase64String throws on null and the whole save returns
                    // unknown_exception.
                    barcodeprofile.beispieldokument_pdf = Convert.FromBase64String(xmlBarcodeProfile["Beispieldokument_PDF"].InnerText);

                    // A fresh settings object is created per profile. Each block below either
                    // overwrites its fields or, on failure, sets some of them and marks the file
                    // for rewriting.
                    barcodeprofile.experteneinstellungen = new BarcodeProfil_Experteneinstellungen();
                    try
                    {
                        // Both values share one try, and the catch resets both. A file that holds
                        // only the first element still ends up with true and 300 here.
                        barcodeprofile.experteneinstellungen.import_bild_zu_pdf_uebersteuern = xmlBarcodeProfile["Experteneinstellungen"]["Import_Bild_zu_PDF_Uebersteuern"].InnerText.Equals("True");
                        barcodeprofile.experteneinstellungen.import_bild_zu_pdf_aufloesung = int.Parse(xmlBarcodeProfile["Experteneinstellungen"]["Import_Bild_zu_PDF_Aufloesung"].InnerText);
                    }
                    catch (Exception)
                    {
                        barcodeprofile.experteneinstellungen.import_bild_zu_pdf_uebersteuern = true;
                        barcodeprofile.experteneinstellungen.import_bild_zu_pdf_aufloesung = 300;
                        config_update_oldver_required = true;
                    }
                    try
                    {
                        // This catch assigns nothing. After a failure, the element that threw and
                        // any after it keep the values a new BarcodeProfil_Experteneinstellungen
                        // has, while the ones before it keep the parsed values.
                        barcodeprofile.experteneinstellungen.pdf_text_zu_bild_konvertieren = xmlBarcodeProfile["Experteneinstellungen"]["PDF_Text_zu_Bild_konvertieren"].InnerText.Equals("True");
                        barcodeprofile.experteneinstellungen.pdf_text_zu_bild_aufloesung = int.Parse(xmlBarcodeProfile["Experteneinstellungen"]["PDF_Text_zu_Bild_Aufloesung"].InnerText);
                        barcodeprofile.experteneinstellungen.barcode_erkennung_aufloesung = int.Parse(xmlBarcodeProfile["Experteneinstellungen"]["Barcodeerkennung_Aufloesung"].InnerText);
                    }
                    catch (Exception)
                    {
                        config_update_oldver_required = true;
                    }

                    try
                    {
                        // Only the merge flag is reset in the catch. The two quality values keep
                        // what was parsed before the failure, or their new-object values.
                        barcodeprofile.experteneinstellungen.import_bild_zu_pdf_qualitaet = int.Parse(xmlBarcodeProfile["Experteneinstellungen"]["Import_Bild_zu_PDF_Qualitaet"].InnerText);
                        barcodeprofile.experteneinstellungen.pdf_text_zu_bild_qualitaet = int.Parse(xmlBarcodeProfile["Experteneinstellungen"]["PDF_Text_zu_Bild_Qualitaet"].InnerText);
                        barcodeprofile.experteneinstellungen.anmerkungsebenen_verschmelzen = xmlBarcodeProfile["Experteneinstellungen"]["Anmerkungsebenen_verschmelzen"].InnerText.Equals("True");
                    }
                    catch (Exception)
                    {
                        barcodeprofile.experteneinstellungen.anmerkungsebenen_verschmelzen = false;
                        config_update_oldver_required = true;
                    }

                    try
                    {
                        // Each flag from here on has its own try with an explicit fallback, so a
                        // missing element affects only its own flag.
                        barcodeprofile.experteneinstellungen.identische_barcodes_ignorieren = xmlBarcodeProfile["Experteneinstellungen"]["Identische_Barcodes_ignorieren"].InnerText.Equals("True");
                    }
                    catch (Exception)
                    {
                        barcodeprofile.experteneinstellungen.identische_barcodes_ignorieren = false;
                        config_update_oldver_required = true;
                    }

                    try
                    {
                        barcodeprofile.experteneinstellungen.werte_indexfelder_uebernehmen = xmlBarcodeProfile["Experteneinstellungen"]["Werte_Indexfelder_uebernehmen"].InnerText.Equals("True");
                    }
                    catch (Exception)
                    {
                        barcodeprofile.experteneinstellungen.werte_indexfelder_uebernehmen = false;
                        config_update_oldver_required = true;
                    }

                    try
                    {
                        barcodeprofile.experteneinstellungen.bereits_verarbeitete_doks_ueberspringen = xmlBarcodeProfile["Experteneinstellungen"]["Bereits_verarbeitete_Doks_ueberspringen"].InnerText.Equals("True");
                    }
                    catch (Exception)
                    {
                        barcodeprofile.experteneinstellungen.bereits_verarbeitete_doks_ueberspringen = false;
                        config_update_oldver_required = true;
                    }

                    try
                    {
                        // Falls back to true, unlike the neighbouring flags in this section, which
                        // fall back to false.
                        barcodeprofile.experteneinstellungen.barcode_erkennung_aktiv = xmlBarcodeProfile["Experteneinstellungen"]["Barcodeerkennung_aktiv"].InnerText.Equals("True");
                    }
                    catch (Exception)
                    {
                        barcodeprofile.experteneinstellungen.barcode_erkennung_aktiv = true;
                        config_update_oldver_required = true;
                    }

                    try
                    {
                        barcodeprofile.experteneinstellungen.doks_in_papierkorb_behalten = xmlBarcodeProfile["Experteneinstellungen"]["Doks_in_Papierkorb_behalten"].InnerText.Equals("True");
                    }
                    catch (Exception)
                    {
                        barcodeprofile.experteneinstellungen.doks_in_papierkorb_behalten = false;
                        config_update_oldver_required = true;
                    }

                    // Erkennungsschemen is required in every barcode profile. Each child node
                    // becomes one scheme, appended in file order.
                    for (int j = 0; j < xmlBarcodeProfile["Erkennungsschemen"].ChildNodes.Count; j++)
                    {
                        XmlNode xmlCodeSchema = xmlBarcodeProfile["Erkennungsschemen"].ChildNodes[j];
                        BarcodeProfil_Erkennungsschema codeschema = new BarcodeProfil_Erkennungsschema();

                        // Rahmen is created before parsing because the four coordinates below are
                        // assigned into it.
                        codeschema.rahmen = new Rahmen();
                        codeschema.bezeichnung = xmlCodeSchema["Bezeichnung"].InnerText;
                        // float.Parse uses the current culture, and Save writes these values with
                        // the "R" format, also in the current culture. So a file reads back
                        // correctly only under a culture with the same decimal separator: 0.25
                        // written as "0,25" under a comma culture parses as 25 under a dot
                        // culture.
                        codeschema.rahmen.links = float.Parse(xmlCodeSchema["Rahmen_links"].InnerText);
                        codeschema.rahmen.oben = float.Parse(xmlCodeSchema["Rahmen_oben"].InnerText);
                        codeschema.rahmen.breite = float.Parse(xmlCodeSchema["Rahmen_breite"].InnerText);
                        codeschema.rahmen.hoehe = float.Parse(xmlCodeSchema["Rahmen_hoehe"].InnerText);
                        codeschema.barcode_typ = (Barcode_Typ)int.Parse(xmlCodeSchema["Barcode_Typ"].InnerText);
                        codeschema.checksumme_pruefen = xmlCodeSchema["Checksumme_pruefen"].InnerText.Equals("True");
                        codeschema.erkennungsschema_regex = xmlCodeSchema["Erkennungsschema_RegEx"].InnerText;
                        // Both bounds are parsed as short, so a value outside -32768..32767 throws
                        // and fails the whole load.
                        codeschema.auslesebereich_von = short.Parse(xmlCodeSchema["Auslesebereich_von"].InnerText);
                        codeschema.auslesebereich_bis = short.Parse(xmlCodeSchema["Auslesebereich_bis"].InnerText);
                        codeschema.prefix = xmlCodeSchema["Prefix"].InnerText;
                        codeschema.suffix = xmlCodeSchema["Suffix"].InnerText;
                        // Save writes this three-state field with Tools.NullableBooleanToText, so
                        // the two helpers must produce and accept the same text for each state.
                        codeschema.uebersteuern_ablage_in_archiv = Tools.TextToNullableBoolean(xmlCodeSchema["Uebersteuern_Ablage_in_Archiv"].InnerText);
                        codeschema.uebersteuern_zielbriefkorb_guid = xmlCodeSchema["Uebersteuern_Zielbriefkorb_Guid"].InnerText;
                        codeschema.anzuhaengendes_dokument_pdf = Convert.FromBase64String(xmlCodeSchema["Anzuhaengendes_Dokument_PDF"].InnerText);
                        codeschema.barcode_ist_trenner = xmlCodeSchema["Barcode_ist_Trenner"].InnerText.Equals("True");

                        // Uebersteuern_Dateiname and the next element have catches that set no
                        // value. When they are missing, the fields keep what a new scheme object
                        // holds.
                        try
                        {
                            codeschema.uebersteuern_dateiname = xmlCodeSchema["Uebersteuern_Dateiname"].InnerText;
                        }
                        catch (Exception)
                        {
                            config_update_oldver_required = true;
                        }
                        try
                        {
                            codeschema.uebersteuern_identische_barcodes_ignorieren = Tools.TextToNullableBoolean(xmlCodeSchema["Uebersteuern_Identische_Barcodes_ignorieren"].InnerText);
                        }
                        catch (Exception)
                        {
                            config_update_oldver_required = true;
                        }
                        try
                        {
                            // Both fallback values are reset together, even when only
                            // Fallback_Barcode is missing and Fallback was already parsed.
                            codeschema.fallback = xmlCodeSchema["Fallback"].InnerText.Equals("True");
                            codeschema.fallback_barcode = xmlCodeSchema["Fallback_Barcode"].InnerText;
                        }
                        catch (Exception)
                        {
                            codeschema.fallback = false;
                            codeschema.fallback_barcode = "";
                            config_update_oldver_required = true;
                        }

                        try
                        {
                            codeschema.aktiv = xmlCodeSchema["Aktiv"].InnerText.Equals("True");
                        }
                        catch (Exception)
                        {
                            codeschema.aktiv = true;
                            config_update_oldver_required = true;
                        }

                        // Empty text becomes null for these two fields, so a file with an empty
                        // element and a field that was null read back the same way.
                        if (codeschema.uebersteuern_zielbriefkorb_guid != null)
                        {
                            if (codeschema.uebersteuern_zielbriefkorb_guid.Equals(""))
                            {
                                codeschema.uebersteuern_zielbriefkorb_guid = null;
                            }
                        }
                        if (codeschema.uebersteuern_dateiname != null)
                        {
                            if (codeschema.uebersteuern_dateiname.Equals(""))
                            {
                                codeschema.uebersteuern_dateiname = null;
                            }
                        }

                        // Each scheme's Zuweisungen list is required, and its entries are parsed
                        // exactly like the import-profile assignments.
                        for (int k = 0; k < xmlCodeSchema["Zuweisungen"].ChildNodes.Count; k++)
                        {
                            XmlNode xmlZuw = xmlCodeSchema["Zuweisungen"].ChildNodes[k];
                            Zuweisung zuweisung = new Zuweisung();

                            zuweisung.dbfieldname = xmlZuw["DBFieldName"].InnerText;
                            zuweisung.zuweisungsart = (Feld_Zuweisungsart)int.Parse(xmlZuw["Zuweisungsart"].InnerText);
                            zuweisung.wert = xmlZuw["Wert"].InnerText;
                            codeschema.zuweisungen.Add(zuweisung);
                        }
                        barcodeprofile.erkennungsschemen.Add(codeschema);
                    }

                    tmp_config.barcode_profile.Add(barcodeprofile);
                }
                // AutoIndex-Profile:
                for (int i = 0; i < xmlRoot["AutoIndex-Profile"].ChildNodes.Count; i++)
                {
                    // AutoIndex-Profile also has no surrounding try, so a file without this
                    // section fails the load.
                    XmlNode xmlAutoIndexProfile = xmlRoot["AutoIndex-Profile"].ChildNodes[i];
                    AutoIndexProfil autoindexprofile = new AutoIndexProfil();

                    // Every element up to RunApp_Post_Timeout is required. Only the four elements
                    // read after that have fallbacks.
                    autoindexprofile.guid = int.Parse(xmlAutoIndexProfile["Guid"].InnerText);
                    autoindexprofile.aktiv = xmlAutoIndexProfile["Aktiv"].InnerText.Equals("True");
                    autoindexprofile.profilname = xmlAutoIndexProfile["Profilname"].InnerText;
                    autoindexprofile.archiv_guid = xmlAutoIndexProfile["Archiv_Guid"].InnerText;
                    autoindexprofile.manuell_startbar = xmlAutoIndexProfile["Manuell_startbar"].InnerText.Equals("True");
                    autoindexprofile.autostart_modus = (AutoStart_Modis)int.Parse(xmlAutoIndexProfile["Autostart_Modus"].InnerText);
                    autoindexprofile.ext_db_connector = xmlAutoIndexProfile["Ext_DB_Connector"].InnerText;
                    // The DB connector configuration and the run-as password below follow the same
                    // cryptString pairing with Save as the other secrets.
                    autoindexprofile.ext_db_connector_config = Shared_Tools.cryptString(xmlAutoIndexProfile["Ext_DB_Connector_Config"].InnerText);
                    autoindexprofile.ext_db_database_name = xmlAutoIndexProfile["Ext_DB_Database_Name"].InnerText;
                    autoindexprofile.ext_db_table_name = xmlAutoIndexProfile["Ext_DB_Table_Name"].InnerText;
                    autoindexprofile.runapp_runas_enabled = xmlAutoIndexProfile["RunApp_RunAs_Enabled"].InnerText.Equals("True");
                    autoindexprofile.runapp_runas_domain = xmlAutoIndexProfile["RunApp_RunAs_Domain"].InnerText;
                    autoindexprofile.runapp_runas_username = xmlAutoIndexProfile["RunApp_RunAs_Username"].InnerText;
                    autoindexprofile.runapp_runas_password = Shared_Tools.cryptString(xmlAutoIndexProfile["RunApp_RunAs_Password"].InnerText);
                    autoindexprofile.runapp_pre_filename = xmlAutoIndexProfile["RunApp_Pre_Filename"].InnerText;
                    autoindexprofile.runapp_pre_args = xmlAutoIndexProfile["RunApp_Pre_Arguments"].InnerText;
                    // Both timeouts are parsed as int without a range check, so negative values
                    // are accepted here.
                    autoindexprofile.runapp_pre_timeout = int.Parse(xmlAutoIndexProfile["RunApp_Pre_Timeout"].InnerText);
                    autoindexprofile.runapp_post_filename = xmlAutoIndexProfile["RunApp_Post_Filename"].InnerText;
                    autoindexprofile.runapp_post_args = xmlAutoIndexProfile["RunApp_Post_Arguments"].InnerText;
                    autoindexprofile.runapp_post_timeout = int.Parse(xmlAutoIndexProfile["RunApp_Post_Timeout"].InnerText);

                    try
                    {
                        // An absent or unparsable element falls back to kein_trennzeichen. Any
                        // other integer is cast without checking.
                        autoindexprofile.trennzeichen = (Trennzeichen)int.Parse(xmlAutoIndexProfile["Trennzeichen_Stichwortfelder"].InnerText);
                    }
                    catch (Exception)
                    {
                        autoindexprofile.trennzeichen = Trennzeichen.kein_trennzeichen;
                        config_update_oldver_required = true;
                    }
                    try
                    {
                        autoindexprofile.ext_db_schema_name = xmlAutoIndexProfile["Ext_DB_Schema_Name"].InnerText;
                    }
                    catch (Exception)
                    {
                        // A missing schema name falls back to "*", which the upgrade save then
                        // writes into the file.
                        autoindexprofile.ext_db_schema_name = "*";
                        config_update_oldver_required = true;
                    }
                    try
                    {
                        // The two move-target elements set no fallback in their catch, so the
                        // fields keep the new profile object's values.
                        autoindexprofile.erfolg_verschieben_in_briefkorb_guid = xmlAutoIndexProfile["Erfolg_Verschieben_in_Briefkorb_Guid"].InnerText;
                    }
                    catch (Exception)
                    {
                        config_update_oldver_required = true;
                    }
                    try
                    {
                        autoindexprofile.misserfolg_verschieben_in_briefkorb_guid = xmlAutoIndexProfile["Misserfolg_Verschieben_in_Briefkorb_Guid"].InnerText;
                    }
                    catch (Exception)
                    {
                        config_update_oldver_required = true;
                    }

                    // The four assignment lists are each required, and Save writes them back under
                    // the same element names.
                    for (int j = 0; j < xmlAutoIndexProfile["Suche_Zuweisungen"].ChildNodes.Count; j++)
                    {
                        XmlNode xmlZuw = xmlAutoIndexProfile["Suche_Zuweisungen"].ChildNodes[j];
                        Zuweisung zuweisung = new Zuweisung();

                        zuweisung.dbfieldname = xmlZuw["DBFieldName"].InnerText;
                        zuweisung.zuweisungsart = (Feld_Zuweisungsart)int.Parse(xmlZuw["Zuweisungsart"].InnerText);
                        zuweisung.wert = xmlZuw["Wert"].InnerText;
                        autoindexprofile.suche_zuweisungen.Add(zuweisung);
                    }

                    for (int j = 0; j < xmlAutoIndexProfile["Verknuepfung_Zuweisungen"].ChildNodes.Count; j++)
                    {
                        XmlNode xmlZuw = xmlAutoIndexProfile["Verknuepfung_Zuweisungen"].ChildNodes[j];
                        Zuweisung zuweisung = new Zuweisung();

                        zuweisung.dbfieldname = xmlZuw["DBFieldName"].InnerText;
                        zuweisung.zuweisungsart = (Feld_Zuweisungsart)int.Parse(xmlZuw["Zuweisungsart"].InnerText);
                        zuweisung.wert = xmlZuw["Wert"].InnerText;
                        autoindexprofile.verknuepfung_zuweisungen.Add(zuweisung);
                    }

                    for (int j = 0; j < xmlAutoIndexProfile["Zuweisung_Erfolg_Zuweisungen"].ChildNodes.Count; j++)
                    {
                        XmlNode xmlZuw = xmlAutoIndexProfile["Zuweisung_Erfolg_Zuweisungen"].ChildNodes[j];
                        Zuweisung zuweisung = new Zuweisung();

                        zuweisung.dbfieldname = xmlZuw["DBFieldName"].InnerText;
                        zuweisung.zuweisungsart = (Feld_Zuweisungsart)int.Parse(xmlZuw["Zuweisungsart"].InnerText);
                        zuweisung.wert = xmlZuw["Wert"].InnerText;
                        autoindexprofile.zuweisung_erfolg_zuweisungen.Add(zuweisung);
                    }

                    for (int j = 0; j < xmlAutoIndexProfile["Zuweisung_Misserfolg_Zuweisungen"].ChildNodes.Count; j++)
                    {
                        XmlNode xmlZuw = xmlAutoIndexProfile["Zuweisung_Misserfolg_Zuweisungen"].ChildNodes[j];
                        Zuweisung zuweisung = new Zuweisung();

                        zuweisung.dbfieldname = xmlZuw["DBFieldName"].InnerText;
                        zuweisung.zuweisungsart = (Feld_Zuweisungsart)int.Parse(xmlZuw["Zuweisungsart"].InnerText);
                        zuweisung.wert = xmlZuw["Wert"].InnerText;
                        autoindexprofile.zuweisung_misserfolg_zuweisungen.Add(zuweisung);
                    }

                    tmp_config.autoindex_profile.Add(autoindexprofile);
                }
                // QuickFinder-Profile:
                try
                {
                    // QuickFinder-Profile is wrapped the same way as Import-Profile, so only a
                    // file lacking the whole section reaches the upgrade path.
                    for (int i = 0; i < xmlRoot["QuickFinder-Profile"].ChildNodes.Count; i++)
                    {
                        XmlNode xmlQuickFinderProfile = xmlRoot["QuickFinder-Profile"].ChildNodes[i];
                        QuickFinderProfil quickfinderprofile = new QuickFinderProfil();

                        quickfinderprofile.guid = int.Parse(xmlQuickFinderProfile["Guid"].InnerText);
                        quickfinderprofile.aktiv = xmlQuickFinderProfile["Aktiv"].InnerText.Equals("True");
                        quickfinderprofile.profilname = xmlQuickFinderProfile["Profilname"].InnerText;
                        quickfinderprofile.archiv_guid = xmlQuickFinderProfile["Archiv_Guid"].InnerText;
                        quickfinderprofile.zeige_dok_wenn_ein_treffer = xmlQuickFinderProfile["Zeige_Dok_wenn_ein_Treffer"].InnerText.Equals("True");
                        quickfinderprofile.abfrage_in_invariantculture = xmlQuickFinderProfile["Abfrage_in_InvariantCulture"].InnerText.Equals("True");
                        quickfinderprofile.suchmaske_guid = xmlQuickFinderProfile["Suchmaske_Guid"].InnerText;
                        // Everything above Feld_Verknuepfung in a QuickFinder profile is required.
                        quickfinderprofile.suchmodus = (QuickFinder_Suchmodus)int.Parse(xmlQuickFinderProfile["Suchmodus"].InnerText);

                        try
                        {
                            // Falls back to und when the element is missing, so files without it
                            // load with that link mode.
                            quickfinderprofile.feld_verknuepfung = (Logische_Verknuepfung)int.Parse(xmlQuickFinderProfile["Feld_Verknuepfung"].InnerText);
                        }
                        catch (Exception)
                        {
                            quickfinderprofile.feld_verknuepfung = Logische_Verknuepfung.und;
                            config_update_oldver_required = true;
                        }

                        for (int j = 0; j < xmlQuickFinderProfile["Suche_Zuweisungen"].ChildNodes.Count; j++)
                        {
                            XmlNode xmlZuw = xmlQuickFinderProfile["Suche_Zuweisungen"].ChildNodes[j];
                            Zuweisung zuweisung = new Zuweisung();

                            zuweisung.dbfieldname = xmlZuw["DBFieldName"].InnerText;
                            zuweisung.zuweisungsart = (Feld_Zuweisungsart)int.Parse(xmlZuw["Zuweisungsart"].InnerText);
                            zuweisung.wert = xmlZuw["Wert"].InnerText;
                            quickfinderprofile.zuweisungen.Add(zuweisung);
                        }

                        // Hotkey is required. Without the element this variable is null, and the
                        // next line throws, which fails the load.
                        XmlNode hotkey = xmlQuickFinderProfile["Hotkey"];
                        quickfinderprofile.hotkey.aktiv = hotkey["Aktiv"].InnerText.Equals("True");
                        quickfinderprofile.hotkey.scancode = int.Parse(hotkey["Scancode"].InnerText);
                        quickfinderprofile.hotkey.mod_alt = hotkey["Mod_Alt"].InnerText.Equals("True");
                        quickfinderprofile.hotkey.mod_altgr = hotkey["Mod_AltGr"].InnerText.Equals("True");
                        quickfinderprofile.hotkey.mod_strg = hotkey["Mod_Strg"].InnerText.Equals("True");
                        quickfinderprofile.hotkey.mod_shift = hotkey["Mod_Shift"].InnerText.Equals("True");

                        // Each permission keeps its GUID as plain text, and its kind is an
                        // unchecked enum cast like the others.
                        for (int j = 0; j < xmlQuickFinderProfile["Berechtigungen"].ChildNodes.Count; j++)
                        {
                            XmlNode xmlBer = xmlQuickFinderProfile["Berechtigungen"].ChildNodes[j];
                            Berechtigung berechtigung = new Berechtigung();

                            berechtigung.berechtigungsart = (Berechtigungsart)int.Parse(xmlBer["Berechtigungsart"].InnerText);
                            berechtigung.guid = xmlBer["Guid"].InnerText;
                            quickfinderprofile.berechtigungen.Add(berechtigung);
                        }

                        tmp_config.quickfinder_profile.Add(quickfinderprofile);
                    }
                }
                // Only a file without this section is upgraded; a damaged profile fails the load.
                catch (Exception) when (xmlRoot["QuickFinder-Profile"] == null)
                {
                    config_update_oldver_required = true;
                }


                // Example: 2 import, 3 barcode, 0 AutoIndex and 1 QuickFinder profiles print a
                // total of 6.
                profiles_import = tmp_config.import_profile.Count;
                profiles_barcode = tmp_config.barcode_profile.Count;
                profiles_autoindex = tmp_config.autoindex_profile.Count;
                profiles_quickfinder = tmp_config.quickfinder_profile.Count;
                profiles = profiles_import + profiles_barcode + profiles_autoindex + profiles_quickfinder;
                Console.WriteLine("-> Profile gesamt: {0}; Import: {1}; Barcode: {2}; AutoIndex: {3}; QuickFinder: {4}", profiles, profiles_import, profiles_barcode, profiles_autoindex, profiles_quickfinder);

                // Konfiguration übernehmen:
                Config.me = tmp_config;
                // Config.me is replaced just before this, and that order matters: Save serializes
                // Config.me, so saving first would write the previous configuration.
                if (config_update_oldver_required)
                {
                    // Save's returned status is not checked. A failed write is reported only on
                    // the console, and the load still returns ok.
                    Save();
                }

                result = Load_Status.ok;
            }
            catch (System.IO.FileNotFoundException)
            {
                try
                {
                    // Only the default path gets a new file. A missing explicit path returns
                    // file_not_found without writing anything.
                    if (config_path_default)
                    {
                        CalreTo.Remoting.Version version = Shared_Tools.GetVersion();
                        Console.WriteLine("-> neue Konfiguration wird angelegt... OK!");
                        Console.Write("-> Demolizenz wird erzeugt... ");
                        // Builds a demo licence that includes every module, with both level fields
                        // set to 32767.
                        LicenseInfos infos = new LicenseInfos();
                        infos.license_typ = "Demo License";
                        infos.license_owner = "DorleZa Systemhaus GmbH";
                        // Uses the same format string that GetLicenseInfos compares against, so
                        // the licence stays valid only while the running version formats to the
                        // same text.
                        infos.license_validfor = version.ToString(@"CalreTo V{M}.{m}");
                        // The expiry is the date part 31 days ahead. A licence created at any time
                        // during day D stays valid through all of day D+31, because
                        // GetLicenseInfos compares with today's date using >=.
                        infos.license_validto = DateTime.Now.AddDays(31).Date;
                        infos.license_contains_import = true;
                        infos.license_contains_barcode = true;
                        infos.license_contains_autoindex = true;
                        infos.license_contains_quickfinder = true;
                        // GetLicenseInfos recomputes this flag, so the stored true does not by
                        // itself make the licence valid.
                        infos.license_is_valid = true;
                        infos.license_level_autoindex = 32767;
                        infos.license_level_import = 32767;

                        // Serializes the licence, turns the bytes into text with the ANSI
                        // encoding, then encrypts the text. GetLicenseInfos reverses these steps
                        // with the same encoding, so a change on either side breaks the other.
                        byte[] _ser = Shared_Tools.Serialize(infos);
                        string _str = Const.Encoding_ANSI.GetString(_ser);
                        // tmp_config was never assigned here, so this writes into the instance
                        // Config.me already held, such as the empty one from Init. If Config.me
                        // were null, the inner catch would return unknown_exception.
                        Config.me.lizenz = Shared_Tools.cryptString(_str, Shared_Tools.cryptString_CryptMethod.ENCRYPT);
                        Console.WriteLine("OK!");
                        Save();
                        // new_config still goes through the licence printout below, like a normal
                        // successful load.
                        result = Load_Status.new_config;
                    }
                    else
                    {
                        Console.WriteLine("-> die Datei wurde nicht gefunden.");
                        result = Load_Status.file_not_found;
                    }
                }
                catch (Exception fx)
                {
                    Console.WriteLine($"-> {fx.Message}");
                    result = Load_Status.unknown_exception;
                }
            }
            catch (Exception fx)
            {
                // Reached for XML, parsing, version and missing-element failures. In all of them
                // Config.me keeps the value it had before Load.
                Console.WriteLine($"-> {fx.Message}");
                result = Load_Status.unknown_exception;
            }


            // Lizenz validieren
            try
            {
                // The printout runs only for ok and new_config. The unsupported_version and
                // unsupported_file returns have already left the method.
                if ((result == Load_Status.ok) || (result == Load_Status.new_config))
                {
                    // GetLicenseInfos handles decoding errors itself and returns blank fields.
                    // Only a failure outside that, such as in its version lookup, reaches this
                    // catch.
                    LicenseInfos lic_infos = GetLicenseInfos();
                    Console.WriteLine();
                    Console.WriteLine("Lizenzinfos:");
                    Console.WriteLine("---------------------------------------------------------");
                    Console.WriteLine("              Typ : " + lic_infos.license_typ);
                    Console.WriteLine("            Owner : " + lic_infos.license_owner);
                    Console.WriteLine("        Valid for : " + lic_infos.license_validfor);
                    // The expiry date is printed with Const.DateTime_Format_Date_deDE, and the
                    // other fields are printed as plain text.
                    Console.WriteLine("         Valid to : " + lic_infos.license_validto.ToString(Const.DateTime_Format_Date_deDE));
                    // The Import and AutoIndex lines append their level after "L:" only when that
                    // module is included.
                    Console.WriteLine("      with Import : " + lic_infos.license_contains_import + ((lic_infos.license_contains_import) ? (" -> L:" + lic_infos.license_level_import) : ""));
                    Console.WriteLine("     with Barcode : " + lic_infos.license_contains_barcode);
                    Console.WriteLine("   with AutoIndex : " + lic_infos.license_contains_autoindex + ((lic_infos.license_contains_autoindex) ? (" -> L:" + lic_infos.license_level_autoindex) : ""));
                    Console.WriteLine(" with QuickFinder : " + lic_infos.license_contains_quickfinder);
                    // Validity is only printed. An expired or mismatched licence still leaves
                    // result as ok or new_config.
                    Console.WriteLine("            Valid : " + lic_infos.license_is_valid);
                    Console.WriteLine("---------------------------------------------------------");
                    Console.WriteLine();
                }
            }
            catch (Exception fx)
            {
                Console.WriteLine($"-> {fx.Message}");
                // An exception here turns a completed load into unknown_exception, even though
                // Config.me has already been replaced and possibly saved.
                result = Load_Status.unknown_exception;
            }

            return result;
        }

        /// <summary>
        /// Writes the current configuration (Config.me) the way Load reads it; passwords, licence and
        /// connector configurations encrypted.
        /// </summary>
        internal override Save_Status Save(string config_path = null)
        {
            // The cast runs before the try. A Config.me of another type throws to the caller
            // instead of returning unknown_exception, while a null Config.me passes the cast and
            // fails inside the try.
            Config config = (Config)Config.me;
            if (config_path == null)
            {
                config_path = default_config_path;
            }
            // Write without a line break; the "OK!" or "Error!" below finishes the console line.
            Console.Write($"[{DateTime.Now.ToString()}]: Konfiguration wird gespeichert... ");
            try
            {
                XmlDocument xmlConf = new XmlDocument();
                xmlConf.AppendChild(xmlConf.CreateXmlDeclaration("1.0", "utf-8", null));
                XmlElement xmlRoot = xmlConf.CreateElement("CalreTo");
                // The attribute always gets the running version. This is what stops the next Load
                // from upgrading again once every element has been written.
                xmlRoot.SetAttribute("Version", Shared_Tools.GetVersion().version.ToString());
                xmlConf.AppendChild(xmlRoot);

                // Helper functions: append an element with text / append an assignment list
                XmlElement Add(XmlNode parent, string name, object value)
                {
                    // A null value is passed on as null text, and sections are built by calling
                    // Add(parent, name, null) and then appending children. Bools become "True" or
                    // "False" and numbers their decimal text, the forms Load parses.
                    return (XmlElement)parent.AppendChild(Shared_Tools.getXmlElement(xmlConf, name, value?.ToString()));
                }
                // Writes the list under the given name with one Zuweisung child per entry. Each
                // entry's kind is stored as its integer value so Load's int.Parse reads it back.
                void AddZuweisungen(XmlNode parent, string name, System.Collections.Generic.List<Zuweisung> zuweisungen)
                {
                    XmlElement xmlZuweisungen = Add(parent, name, null);
                    foreach (Zuweisung zuweisung in zuweisungen)
                    {
                        XmlElement xmlZuw = Add(xmlZuweisungen, "Zuweisung", null);
                        Add(xmlZuw, "DBFieldName", zuweisung.dbfieldname);
                        Add(xmlZuw, "Zuweisungsart", (int)zuweisung.zuweisungsart);
                        Add(xmlZuw, "Wert", zuweisung.wert);
                    }
                }

                // Load looks every element up by name, so the order here need not match Load's
                // order. For example, Ext_DB_Schema_Name is written before Ext_DB_Table_Name,
                // though Load reads it later.
                Add(xmlRoot, "Next_Guid", next_guid);
                Add(xmlRoot, "DocuWare_Login_PS_BaseURL", config.docuware_login_ps_baseurl);
                Add(xmlRoot, "DocuWare_Login_Org", config.docuware_login_org);
                Add(xmlRoot, "DocuWare_Login_Benutzername", config.docuware_login_username);
                // Secrets go through cryptString with ENCRYPT on the way out, mirroring the
                // default cryptString call Load makes on the way in.
                Add(xmlRoot, "DocuWare_Login_Passwort", Shared_Tools.cryptString(config.docuware_login_password, Shared_Tools.cryptString_CryptMethod.ENCRYPT));
                // The licence is written exactly as held in memory; no encryption is applied here.
                Add(xmlRoot, "Lizenz", config.lizenz);
                Add(xmlRoot, "Profile_Ausfuehrungsoffset", config.profile_ausfuehrungsoffset);
                Add(xmlRoot, "Admin_Kennwort", Shared_Tools.cryptString(config.admin_kennwort, Shared_Tools.cryptString_CryptMethod.ENCRYPT));
                Add(xmlRoot, "Barcode_Max_Threads", config.barcode_max_threads);

                XmlElement xmlSocket = Add(xmlRoot, "ServiceSocket", null);
                Add(xmlSocket, "Socket_Enabled", config.servicesocket.socket_enabled);
                Add(xmlSocket, "Socket_Port", config.servicesocket.socket_port);
                Add(xmlSocket, "Socket_Timeout", config.servicesocket.socket_timeout_seconds);
                Add(xmlSocket, "IPv4_Enabled", config.servicesocket.ipv4_enabled);
                Add(xmlSocket, "IPv6_Enabled", config.servicesocket.ipv6_enabled);
                Add(xmlSocket, "Encryption_Enabled", config.servicesocket.encryption_enabled);
                Add(xmlSocket, "Fail2Ban_Enabled", config.servicesocket.fail2ban_enabled);
                Add(xmlSocket, "Fail2Ban_Schwelle", config.servicesocket.fail2ban_schwelle);
                Add(xmlSocket, "Fail2Ban_Ban_Minutes", config.servicesocket.fail2ban_ban_minutes);

                XmlElement xmlTools = Add(xmlRoot, "External-Tools", null);
                XmlElement xmlTesseract = Add(xmlTools, "Tesseract-OCR", null);
                // This flag is written inside its own section, though Load reads it in a later try
                // block; both use the same element path.
                Add(xmlTesseract, "Enabled", config.external_tools.tesseract_ocr.enabled);
                Add(xmlTesseract, "Path", config.external_tools.tesseract_ocr.path);
                Add(xmlTesseract, "Lang", config.external_tools.tesseract_ocr.lang);
                Add(xmlTesseract, "Timeout", config.external_tools.tesseract_ocr.timeout);
                Add(xmlTesseract, "PSM", config.external_tools.tesseract_ocr.psm);
                Add(xmlTesseract, "OEM", config.external_tools.tesseract_ocr.oem);
                Add(xmlTesseract, "Max_Threads", config.external_tools.tesseract_ocr.max_threads);
                XmlElement xmlLibreOffice = Add(xmlTools, "LibreOffice", null);
                Add(xmlLibreOffice, "Enabled", config.external_tools.libreoffice.enabled);
                Add(xmlLibreOffice, "Path", config.external_tools.libreoffice.path);
                Add(xmlLibreOffice, "Timeout", config.external_tools.libreoffice.timeout);
                Add(xmlLibreOffice, "Allow_HTML_Conversion", config.external_tools.libreoffice.allow_html_conversion);
                // The nested Add creates the ImageMagick section and places its only element,
                // Enabled, inside it.
                Add(Add(xmlTools, "ImageMagick", null), "Enabled", config.external_tools.imagemagick.enabled);
                XmlElement xmlEmail = Add(xmlTools, "Email", null);
                Add(xmlEmail, "Enabled", config.external_tools.email.enabled);
                Add(xmlEmail, "Download_External_Content", config.external_tools.email.download_external_content);

                XmlElement xmlImport = Add(xmlRoot, "Import-Profile", null);
                foreach (ImportProfil profil in config.import_profile)
                {
                    XmlElement xmlProfil = Add(xmlImport, "Profil", null);
                    Add(xmlProfil, "Guid", profil.guid);
                    Add(xmlProfil, "Aktiv", profil.aktiv);
                    Add(xmlProfil, "Profilname", profil.profilname);
                    Add(xmlProfil, "Manuell_startbar", profil.manuell_startbar);
                    Add(xmlProfil, "Autostart_Modus", (int)profil.autostart_modus);
                    Add(xmlProfil, "Ext_IM_Connector", profil.ext_im_connector);
                    Add(xmlProfil, "Ext_IM_Connector_Config", Shared_Tools.cryptString(profil.ext_im_connector_config, Shared_Tools.cryptString_CryptMethod.ENCRYPT));
                    Add(xmlProfil, "Archiv_Guid", profil.archiv_guid);
                    Add(xmlProfil, "Basket_Guid", profil.basket_guid);
                    AddZuweisungen(xmlProfil, "Zuweisungen", profil.zuweisungen);
                }

                XmlElement xmlBarcode = Add(xmlRoot, "Barcode-Profile", null);
                foreach (BarcodeProfil profil in config.barcode_profile)
                {
                    XmlElement xmlProfil = Add(xmlBarcode, "Profil", null);
                    Add(xmlProfil, "Guid", profil.guid);
                    Add(xmlProfil, "Aktiv", profil.aktiv);
                    Add(xmlProfil, "Profilname", profil.profilname);
                    Add(xmlProfil, "Archiv_Guid", profil.archiv_guid);
                    Add(xmlProfil, "Ablage_in_Archiv", profil.ablage_in_archiv);
                    Add(xmlProfil, "Quellbriefkorb_Guid", profil.quellbriefkorb_guid);
                    Add(xmlProfil, "Zielbriefkorb_Guid", profil.zielbriefkorb_guid);
                    Add(xmlProfil, "Manuell_startbar", profil.manuell_startbar);
                    Add(xmlProfil, "Dokumente_trennen", profil.dokumente_trennen);
                    Add(xmlProfil, "Unerkannte_Dokumente_verschieben", profil.unerkannte_dokumente_verschieben);
                    Add(xmlProfil, "Autostart_Modus", (int)profil.autostart_modus);
                    Add(xmlProfil, "Beispieldokument_Seite", profil.beispieldokument_seite);
                    // Convert.ToBase64String throws on a null array, which would end the whole
                    // save in unknown_exception before anything is written.
                    Add(xmlProfil, "Beispieldokument_PDF", Convert.ToBase64String(profil.beispieldokument_pdf));

                    BarcodeProfil_Experteneinstellungen experte = profil.experteneinstellungen;
                    XmlElement xmlExperte = Add(xmlProfil, "Experteneinstellungen", null);
                    Add(xmlExperte, "Import_Bild_zu_PDF_Uebersteuern", experte.import_bild_zu_pdf_uebersteuern);
                    Add(xmlExperte, "Import_Bild_zu_PDF_Aufloesung", experte.import_bild_zu_pdf_aufloesung);
                    Add(xmlExperte, "Import_Bild_zu_PDF_Qualitaet", experte.import_bild_zu_pdf_qualitaet);
                    Add(xmlExperte, "PDF_Text_zu_Bild_konvertieren", experte.pdf_text_zu_bild_konvertieren);
                    Add(xmlExperte, "PDF_Text_zu_Bild_Aufloesung", experte.pdf_text_zu_bild_aufloesung);
                    Add(xmlExperte, "PDF_Text_zu_Bild_Qualitaet", experte.pdf_text_zu_bild_qualitaet);
                    Add(xmlExperte, "Barcodeerkennung_Aufloesung", experte.barcode_erkennung_aufloesung);
                    Add(xmlExperte, "Anmerkungsebenen_verschmelzen", experte.anmerkungsebenen_verschmelzen);
                    Add(xmlExperte, "Identische_Barcodes_ignorieren", experte.identische_barcodes_ignorieren);
                    Add(xmlExperte, "Werte_Indexfelder_uebernehmen", experte.werte_indexfelder_uebernehmen);
                    Add(xmlExperte, "Bereits_verarbeitete_Doks_ueberspringen", experte.bereits_verarbeitete_doks_ueberspringen);
                    Add(xmlExperte, "Barcodeerkennung_aktiv", experte.barcode_erkennung_aktiv);
                    Add(xmlExperte, "Doks_in_Papierkorb_behalten", experte.doks_in_papierkorb_behalten);

                    XmlElement xmlSchemen = Add(xmlProfil, "Erkennungsschemen", null);
                    foreach (BarcodeProfil_Erkennungsschema codeschema in profil.erkennungsschemen)
                    {
                        XmlElement xmlCodeSchema = Add(xmlSchemen, "Erkennungsschema", null);
                        Add(xmlCodeSchema, "Bezeichnung", codeschema.bezeichnung);
                        // The "R" format writes each float so that float.Parse in Load gets the
                        // same value back under the same culture.
                        Add(xmlCodeSchema, "Rahmen_links", codeschema.rahmen.links.ToString("R"));
                        Add(xmlCodeSchema, "Rahmen_oben", codeschema.rahmen.oben.ToString("R"));
                        Add(xmlCodeSchema, "Rahmen_breite", codeschema.rahmen.breite.ToString("R"));
                        Add(xmlCodeSchema, "Rahmen_hoehe", codeschema.rahmen.hoehe.ToString("R"));
                        Add(xmlCodeSchema, "Barcode_Typ", (int)codeschema.barcode_typ);
                        Add(xmlCodeSchema, "Checksumme_pruefen", codeschema.checksumme_pruefen);
                        Add(xmlCodeSchema, "Erkennungsschema_RegEx", codeschema.erkennungsschema_regex);
                        Add(xmlCodeSchema, "Auslesebereich_von", codeschema.auslesebereich_von);
                        Add(xmlCodeSchema, "Auslesebereich_bis", codeschema.auslesebereich_bis);
                        Add(xmlCodeSchema, "Prefix", codeschema.prefix);
                        Add(xmlCodeSchema, "Suffix", codeschema.suffix);
                        // The three-state fields go through NullableBooleanToText so that Load's
                        // TextToNullableBoolean can restore them.
                        Add(xmlCodeSchema, "Uebersteuern_Ablage_in_Archiv", Tools.NullableBooleanToText(codeschema.uebersteuern_ablage_in_archiv));
                        // A null GUID or file name reaches Add as null text, and Load turns an
                        // empty element back into null.
                        Add(xmlCodeSchema, "Uebersteuern_Zielbriefkorb_Guid", codeschema.uebersteuern_zielbriefkorb_guid);
                        Add(xmlCodeSchema, "Anzuhaengendes_Dokument_PDF", Convert.ToBase64String(codeschema.anzuhaengendes_dokument_pdf));
                        Add(xmlCodeSchema, "Barcode_ist_Trenner", codeschema.barcode_ist_trenner);
                        Add(xmlCodeSchema, "Uebersteuern_Dateiname", codeschema.uebersteuern_dateiname);
                        Add(xmlCodeSchema, "Uebersteuern_Identische_Barcodes_ignorieren", Tools.NullableBooleanToText(codeschema.uebersteuern_identische_barcodes_ignorieren));
                        Add(xmlCodeSchema, "Fallback", codeschema.fallback);
                        Add(xmlCodeSchema, "Fallback_Barcode", codeschema.fallback_barcode);
                        Add(xmlCodeSchema, "Aktiv", codeschema.aktiv);
                        AddZuweisungen(xmlCodeSchema, "Zuweisungen", codeschema.zuweisungen);
                    }
                }

                XmlElement xmlAutoIndex = Add(xmlRoot, "AutoIndex-Profile", null);
                foreach (AutoIndexProfil profil in config.autoindex_profile)
                {
                    XmlElement xmlProfil = Add(xmlAutoIndex, "Profil", null);
                    Add(xmlProfil, "Guid", profil.guid);
                    Add(xmlProfil, "Aktiv", profil.aktiv);
                    Add(xmlProfil, "Profilname", profil.profilname);
                    Add(xmlProfil, "Archiv_Guid", profil.archiv_guid);
                    Add(xmlProfil, "Manuell_startbar", profil.manuell_startbar);
                    Add(xmlProfil, "Autostart_Modus", (int)profil.autostart_modus);
                    Add(xmlProfil, "Ext_DB_Connector", profil.ext_db_connector);
                    Add(xmlProfil, "Ext_DB_Connector_Config", Shared_Tools.cryptString(profil.ext_db_connector_config, Shared_Tools.cryptString_CryptMethod.ENCRYPT));
                    Add(xmlProfil, "Ext_DB_Database_Name", profil.ext_db_database_name);
                    Add(xmlProfil, "Ext_DB_Schema_Name", profil.ext_db_schema_name);
                    Add(xmlProfil, "Ext_DB_Table_Name", profil.ext_db_table_name);
                    Add(xmlProfil, "RunApp_RunAs_Enabled", profil.runapp_runas_enabled);
                    Add(xmlProfil, "RunApp_RunAs_Domain", profil.runapp_runas_domain);
                    Add(xmlProfil, "RunApp_RunAs_Username", profil.runapp_runas_username);
                    Add(xmlProfil, "RunApp_RunAs_Password", Shared_Tools.cryptString(profil.runapp_runas_password, Shared_Tools.cryptString_CryptMethod.ENCRYPT));
                    Add(xmlProfil, "RunApp_Pre_Filename", profil.runapp_pre_filename);
                    Add(xmlProfil, "RunApp_Pre_Arguments", profil.runapp_pre_args);
                    Add(xmlProfil, "RunApp_Pre_Timeout", profil.runapp_pre_timeout);
                    Add(xmlProfil, "RunApp_Post_Filename", profil.runapp_post_filename);
                    Add(xmlProfil, "RunApp_Post_Arguments", profil.runapp_post_args);
                    Add(xmlProfil, "RunApp_Post_Timeout", profil.runapp_post_timeout);
                    // Enum fields are written as their integer values, matching the int.Parse and
                    // cast in Load.
                    Add(xmlProfil, "Trennzeichen_Stichwortfelder", (int)profil.trennzeichen);
                    Add(xmlProfil, "Erfolg_Verschieben_in_Briefkorb_Guid", profil.erfolg_verschieben_in_briefkorb_guid);
                    Add(xmlProfil, "Misserfolg_Verschieben_in_Briefkorb_Guid", profil.misserfolg_verschieben_in_briefkorb_guid);
                    AddZuweisungen(xmlProfil, "Suche_Zuweisungen", profil.suche_zuweisungen);
                    AddZuweisungen(xmlProfil, "Verknuepfung_Zuweisungen", profil.verknuepfung_zuweisungen);
                    AddZuweisungen(xmlProfil, "Zuweisung_Erfolg_Zuweisungen", profil.zuweisung_erfolg_zuweisungen);
                    AddZuweisungen(xmlProfil, "Zuweisung_Misserfolg_Zuweisungen", profil.zuweisung_misserfolg_zuweisungen);
                }

                XmlElement xmlQuickFinder = Add(xmlRoot, "QuickFinder-Profile", null);
                foreach (QuickFinderProfil profil in config.quickfinder_profile)
                {
                    XmlElement xmlProfil = Add(xmlQuickFinder, "Profil", null);
                    Add(xmlProfil, "Guid", profil.guid);
                    Add(xmlProfil, "Aktiv", profil.aktiv);
                    Add(xmlProfil, "Profilname", profil.profilname);
                    Add(xmlProfil, "Archiv_Guid", profil.archiv_guid);
                    Add(xmlProfil, "Zeige_Dok_wenn_ein_Treffer", profil.zeige_dok_wenn_ein_treffer);
                    Add(xmlProfil, "Abfrage_in_InvariantCulture", profil.abfrage_in_invariantculture);
                    Add(xmlProfil, "Suchmaske_Guid", profil.suchmaske_guid);
                    Add(xmlProfil, "Suchmodus", (int)profil.suchmodus);
                    Add(xmlProfil, "Feld_Verknuepfung", (int)profil.feld_verknuepfung);
                    // Written under Suche_Zuweisungen, the name Load reads back into this
                    // profile's zuweisungen list.
                    AddZuweisungen(xmlProfil, "Suche_Zuweisungen", profil.zuweisungen);

                    XmlElement xmlHotkey = Add(xmlProfil, "Hotkey", null);
                    Add(xmlHotkey, "Aktiv", profil.hotkey.aktiv);
                    Add(xmlHotkey, "Scancode", profil.hotkey.scancode);
                    Add(xmlHotkey, "Mod_Alt", profil.hotkey.mod_alt);
                    Add(xmlHotkey, "Mod_AltGr", profil.hotkey.mod_altgr);
                    Add(xmlHotkey, "Mod_Strg", profil.hotkey.mod_strg);
                    Add(xmlHotkey, "Mod_Shift", profil.hotkey.mod_shift);

                    XmlElement xmlBerechtigungen = Add(xmlProfil, "Berechtigungen", null);
                    foreach (Berechtigung berechtigung in profil.berechtigungen)
                    {
                        XmlElement xmlBer = Add(xmlBerechtigungen, "Berechtigung", null);
                        Add(xmlBer, "Berechtigungsart", (int)berechtigung.berechtigungsart);
                        Add(xmlBer, "Guid", berechtigung.guid);
                    }
                }

                // XmlDocument.Save overwrites any existing file at the path. Nothing touches the
                // file before this call, so an exception while building the document leaves the
                // old file intact.
                xmlConf.Save(config_path);
                Console.WriteLine("OK!");
                return Save_Status.ok;
            }
            catch (Exception fx)
            {
                // Every failure, including a bad path or a null field, is reported on the console
                // and returned as unknown_exception.
                Console.WriteLine($"Error!\r\n-> {fx.Message}");
                return Save_Status.unknown_exception;
            }
        }

        /// <summary>
        /// Decodes Config.me.lizenz and sets license_is_valid from two checks only: the stored
        /// validfor text must equal the formatted running version, and validto must not be before
        /// today.
        /// </summary>
        internal override LicenseInfos GetLicenseInfos()
        {
            LicenseInfos infos = new LicenseInfos();
            CalreTo.Remoting.Version version = Shared_Tools.GetVersion();

            try
            {
                // Reverses the steps of the demo-licence creation: cryptString with its default
                // method, bytes through the same ANSI encoding, then deserialize.
                infos = (LicenseInfos)Shared_Tools.Deserialize(Const.Encoding_ANSI.GetBytes(Shared_Tools.cryptString(Config.me.lizenz)));

                // Starts at true, and each &= can only clear it. A licence whose validto was
                // yesterday is invalid even when validfor matches.
                infos.license_is_valid = true;
                infos.license_is_valid &= infos.license_validfor.Equals(version.ToString(@"CalreTo V{M}.{m}"));
                infos.license_is_valid &= infos.license_validto >= DateTime.Now.Date;
            }
            catch (Exception fx)
            {
                // On any decoding failure, a new object with empty texts is returned.
                // license_is_valid and the module flags keep the values a new LicenseInfos has,
                // and Load prints those.
                infos = new LicenseInfos();
                infos.license_owner = "";
                infos.license_typ = "";
                infos.license_validfor = "";
                Console.WriteLine("[" + DateTime.Now.ToString() + "]: Bei der Auflösung der Lizenz ist ein Fehler aufgetreten.\r\n-> " + fx.Message);
            }
            return infos;
        }
    }
}
