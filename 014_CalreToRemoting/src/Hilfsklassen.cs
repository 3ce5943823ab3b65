/*
 * Holds the serializable data that the remoting service exchanges and stores: status and version
 * records, feature and history replies, and the configuration tree under the abstract Config with
 * its profiles, socket, shared services and external tool settings. The profile classes form an
 * inheritance chain from Profil to RunnableProfil and on to the import, barcode and auto-index
 * profiles, while QuickFinderProfil derives directly from Profil. Profil and
 * BarcodeProfil_Erkennungsschema inherit Clone, which deep-copies an instance by a BinaryFormatter
 * round trip, so every type reachable from them must stay [Serializable]. Field initializers give
 * each new object its defaults.
 */
using System;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace CalreTo.Remoting
{
    /// <summary>
    /// Pairs an error text with the local time at which the struct was constructed. A
    /// default-constructed value instead holds DateTime.MinValue and a null text.
    /// </summary>
    [Serializable]
    internal struct StatusException
    {
        internal readonly DateTime timestamp;
        internal readonly string exception_text;


        internal StatusException(string exception_text)
        {
            timestamp = DateTime.Now;
            this.exception_text = exception_text;
        }
    }


    [Serializable]
    internal struct Version
    {
        internal readonly string name;
        internal readonly System.Version version;
        internal readonly string version_suffix;
        internal readonly bool is_64bit_process;
        internal readonly string encoding_name;


        /// <summary>
        /// Null arguments are replaced so ToString never meets null: name and suffix become empty
        /// strings, version becomes 0.0, and encoding_name becomes the name of Encoding.Default at
        /// construction time.
        /// </summary>
        internal Version(string name, System.Version version, string version_suffix, bool is_64bit_process, string encoding_name = null)
        {
            this.name = name ?? "";
            this.version = version ?? new System.Version();
            this.version_suffix = version_suffix ?? "";
            this.is_64bit_process = is_64bit_process;
            this.encoding_name = encoding_name ?? Encoding.Default.EncodingName;
        }

        internal ProductInfoHeaderValue[] UserAgent
        {
            get
            {
                return new ProductInfoHeaderValue[] { new ProductInfoHeaderValue(ToString("{n}"), ToString("{M}.{m}.{b}")) };
            }
        }

        /// <summary>
        /// Replaces each placeholder in format: {n} becomes the name, or ??? when it is empty, and
        /// {M} {m} {b} {r} become the version parts. {s} becomes the bare suffix, {S} the suffix
        /// with a leading space, {e} the encoding name and {B} either 32 or 64. Negative parts,
        /// such as the -1 that System.Version reports for an unset build or revision, are written
        /// as 0. Placeholders are case-sensitive, so {s} and {S} are distinct.
        /// </summary>
        public string ToString(string format)
        {
            return format.
                Replace("{n}", ((name.Length > 0) ? name : "???")).
                Replace("{M}", ((version.Major > 0) ? version.Major : 0).ToString()).
                Replace("{m}", ((version.Minor > 0) ? version.Minor : 0).ToString()).
                Replace("{b}", ((version.Build > 0) ? version.Build : 0).ToString()).
                Replace("{r}", ((version.Revision > 0) ? version.Revision : 0).ToString()).
                Replace("{s}", ((version_suffix.Length > 0) ? version_suffix : "")).
                Replace("{S}", ((version_suffix.Length > 0) ? " " + version_suffix : "")).
                Replace("{e}", encoding_name).
                Replace("{B}", (is_64bit_process ? "64" : "32"));
        }

        /// <summary>
        /// Example: name "Srv", version 1.2 with no build, suffix "beta" and a 64-bit process give
        /// "Srv (1.2.0 beta) - 64Bit / " followed by the encoding name.
        /// </summary>
        public override string ToString()
        {
            return ToString("{n} ({M}.{m}.{b}{S}) - {B}Bit / {e}");
        }
    }



    [Serializable]
    internal class Clone : ICloneable
    {
        /// <summary>
        /// Calls the explicit interface implementation so derived classes get a directly callable
        /// copy method. The result is an object and still needs a cast to the concrete type.
        /// </summary>
        internal object Copy()
        {
            return ((ICloneable)this).Clone();
        }

        /// <summary>
        /// Serializes the whole runtime object, so a derived instance copies all of its own fields
        /// and every object it references, then reads it back as a new, independent graph. Any
        /// exception, for example from a member that is not serializable, is swallowed and null is
        /// returned, so the result of Copy must be checked for null.
        /// </summary>
        object ICloneable.Clone()
        {
            object myobj = null;
            try
            {
                // Serialisieren, Byte-Array in den Speicher schreiben
                using (var memstream = new System.IO.MemoryStream())
                {
                    var formatter = new BinaryFormatter();
                    formatter.Serialize(memstream, this);

                    // Stream zurücksetzen, Speicher in Objekt wandeln
                    memstream.Seek(0, System.IO.SeekOrigin.Begin);
                    myobj = formatter.Deserialize(memstream);
                }
            }
            catch (Exception) { }
            return myobj;
        }
    }


    /// <summary>
    /// Result type of IRemoting.GetHistory. enabled starts as false, and max_lines and
    /// formatted_text keep their type defaults until they are set.
    /// </summary>
    [Serializable]
    internal class History
    {
        internal bool enabled = false;
        internal int max_lines;
        internal string formatted_text;
    }


    /// <summary>
    /// Result type of IRemoting.GetFeatures, with one Enabled/Available pair per optional feature.
    /// The fields are readonly and are set only through the constructor, so an entry is null if
    /// null was passed for it.
    /// </summary>
    [Serializable]
    internal class Feature_Reply
    {
        internal readonly Feature_Reply_Entry servicesocket;
        internal readonly Feature_Reply_Entry fail2ban;
        internal readonly Feature_Reply_Entry ocr;
        internal readonly Feature_Reply_Entry imagemagick;
        internal readonly Feature_Reply_Entry office;
        internal readonly Feature_Reply_Entry email;

        internal Feature_Reply(Feature_Reply_Entry servicesocket,
            Feature_Reply_Entry fail2ban,
            Feature_Reply_Entry ocr,
            Feature_Reply_Entry imagemagick,
            Feature_Reply_Entry office,
            Feature_Reply_Entry email)
        {
            this.servicesocket = servicesocket;
            this.fail2ban = fail2ban;
            this.ocr = ocr;
            this.imagemagick = imagemagick;
            this.office = office;
            this.email = email;
        }
    }


    /// <summary>
    /// Enabled and Available are kept separate, so a feature can be switched on while not
    /// available, or the reverse.
    /// </summary>
    [Serializable]
    internal class Feature_Reply_Entry
    {
        internal readonly bool Enabled;
        internal readonly bool Available;

        internal Feature_Reply_Entry(bool Enabled, bool Available)
        {
            this.Enabled = Enabled;
            this.Available = Available;
        }
    }



    
    /// <summary>
    /// Pairs a database field name with an assignment kind and a string value. The kind starts as
    /// keine_zuweisung and the strings start as null.
    /// </summary>
    [Serializable]
    internal class Zuweisung
    {
        internal string dbfieldname;
        internal Feld_Zuweisungsart zuweisungsart = Feld_Zuweisungsart.keine_zuweisung;
        internal string wert;
    }
    /// <summary>
    /// berechtigungsart tells whether guid refers to a benutzer, a rolle or a gruppe.
    /// </summary>
    [Serializable]
    internal class Berechtigung
    {
        internal Berechtigungsart berechtigungsart = Berechtigungsart.benutzer;
        internal string guid;
    }
    [Serializable]
    internal class Hotkey
    {
        internal bool aktiv = false;
        internal bool mod_alt = false;
        internal bool mod_altgr = false;
        internal bool mod_strg = false;
        internal bool mod_shift = false;
        /// <summary>
        /// The default -1 lies outside the range of real scan codes, so a hotkey with no key
        /// assigned can be recognised.
        /// </summary>
        internal int scancode = -1;
    }
    [Serializable]
    internal class ServiceSocket
    {
        internal bool socket_enabled = true;
        /// <summary>
        /// The default port 60285 sits just below the two validator ports in Shared_Services, 60286
        /// and 60287.
        /// </summary>
        internal int socket_port = 60285;
        internal uint socket_timeout_seconds = 10;

        internal bool ipv4_enabled = true;
        internal bool ipv6_enabled = true;
        
        internal bool encryption_enabled = true;

        internal bool fail2ban_enabled = true;
        internal uint fail2ban_schwelle = 3;
        internal uint fail2ban_ban_minutes = 5;
    }
    [Serializable]
    internal class Shared_Services
    {
        internal bool validator_zugferd_enabled = true;
        internal int validator_zugferd_port = 60286;
        /// <summary>
        /// The default -Xmx1024M is the JVM option for a maximum heap of 1024 MB.
        /// </summary>
        internal string validator_zugferd_additional_parameters = "-Xmx1024M";
        internal bool validator_xrechnung_enabled = true;
        internal int validator_xrechnung_port = 60287;
        internal string validator_xrechnung_additional_parameters = "-Xmx1024M";
    }
    [Serializable]
    internal class External_Tools
    {
        internal External_Tools_Tesseract_OCR tesseract_ocr = new External_Tools_Tesseract_OCR();
        internal External_Tools_LibreOffice libreoffice = new External_Tools_LibreOffice();
        internal External_Tools_ImageMagick imagemagick = new External_Tools_ImageMagick();
        internal External_Tools_Email email = new External_Tools_Email();
    }
    [Serializable]
    internal class External_Tools_Tesseract_OCR
    {
        internal bool enabled = true;
        internal string path = "C:\\Program Files\\Tesseract-OCR\\tesseract.exe";
        internal string lang = "deu";
        internal uint psm = 7;
        internal uint oem = 3;
        internal int timeout = 2500;
        internal int max_threads = 2;
    }
    [Serializable]
    internal class External_Tools_LibreOffice
    {
        internal bool enabled = true;
        internal string path = "C:\\Program Files\\LibreOffice\\program\\soffice.exe";
        internal int timeout = 30000;
        internal bool allow_html_conversion = false;

    }
    [Serializable]
    internal class External_Tools_ImageMagick
    {
        internal bool enabled = true;
    }
    [Serializable]
    internal class External_Tools_Email
    {
        internal bool enabled = true;
        internal bool download_external_content = false;
    }
    [Serializable]
    internal class Profil : Clone
    {
        internal bool aktiv = false;
        /// <summary>
        /// Unlike the string GUIDs elsewhere, guid is an int, matching the int returned by
        /// IRemoting.GetNextGuid. It starts at -1 until a value is assigned.
        /// </summary>
        internal int guid = -1;
        internal string profilname = "";
        internal string archiv_guid = "";
    }
    [Serializable]
    internal class RunnableProfil : Profil
    {
        internal bool manuell_startbar = false;
        internal AutoStart_Modis autostart_modus = AutoStart_Modis.kein_autostart;
    }
    [Serializable]
    internal class ImportProfil : RunnableProfil
    {
        internal string basket_guid = "";
        internal string ext_im_connector = "";
        internal string ext_im_connector_config = "";
        internal System.Collections.Generic.List<Zuweisung> zuweisungen = new System.Collections.Generic.List<Zuweisung>();
    }
    [Serializable]
    internal class BarcodeProfil : RunnableProfil
    {
        internal bool ablage_in_archiv = false;
        internal bool unerkannte_dokumente_verschieben = false;
        internal string quellbriefkorb_guid = "";
        internal string zielbriefkorb_guid = "";
        internal bool dokumente_trennen = true;
        internal int beispieldokument_seite = -1;
        /// <summary>
        /// Starts as an empty array rather than null, and the page number starts at -1, so a new
        /// profile holds no sample document.
        /// </summary>
        internal byte[] beispieldokument_pdf = new byte[] { };

        internal BarcodeProfil_Experteneinstellungen experteneinstellungen = new BarcodeProfil_Experteneinstellungen();
        internal System.Collections.Generic.List<BarcodeProfil_Erkennungsschema> erkennungsschemen = new System.Collections.Generic.List<BarcodeProfil_Erkennungsschema>();
    }
    [Serializable]
    internal class BarcodeProfil_Experteneinstellungen
    {
        internal bool import_bild_zu_pdf_uebersteuern = false;
        internal int import_bild_zu_pdf_aufloesung = 300;
        internal int import_bild_zu_pdf_qualitaet = 75;

        internal bool pdf_text_zu_bild_konvertieren = false;
        internal int pdf_text_zu_bild_aufloesung = 300;
        internal int pdf_text_zu_bild_qualitaet = 75;

        internal bool identische_barcodes_ignorieren = false;
        internal bool bereits_verarbeitete_doks_ueberspringen = false;
        internal bool doks_in_papierkorb_behalten = false;
        internal int barcode_erkennung_aufloesung = 244;
        internal bool werte_indexfelder_uebernehmen = true;
        internal bool anmerkungsebenen_verschmelzen = true;
        internal bool barcode_erkennung_aktiv = true;
    }
    [Serializable]
    internal class BarcodeProfil_Erkennungsschema : Clone
    {
        internal bool aktiv = true;
        internal bool fallback = false;
        internal string bezeichnung = "";

        internal string erkennungsschema_regex = ".+";
        /// <summary>
        /// Rahmen is a struct, so a new schema holds an all-zero frame rather than null.
        /// </summary>
        internal Rahmen rahmen; // Notwendig!
        internal Barcode_Typ barcode_typ;
        internal short auslesebereich_von = 1;
        internal short auslesebereich_bis = 100;
        internal string prefix = "";
        internal string suffix = "";
        internal bool checksumme_pruefen = false;
        internal string fallback_barcode = "";

        /// <summary>
        /// The uebersteuern_ fields are nullable and start as null, which keeps "not set" apart
        /// from an explicit false or empty string. Their names mirror ablage_in_archiv and
        /// zielbriefkorb_guid on BarcodeProfil and identische_barcodes_ignorieren in its expert
        /// settings.
        /// </summary>
        internal bool? uebersteuern_ablage_in_archiv = null;
        internal string uebersteuern_zielbriefkorb_guid = null;
        internal string uebersteuern_dateiname = null;
        internal bool? uebersteuern_identische_barcodes_ignorieren = null;
        internal bool barcode_ist_trenner = false;

        internal byte[] anzuhaengendes_dokument_pdf = new byte[] { };
        internal System.Collections.Generic.List<Zuweisung> zuweisungen = new System.Collections.Generic.List<Zuweisung>();
    }
    [Serializable]
    internal class AutoIndexProfil : RunnableProfil
    {
        internal bool runapp_runas_enabled = false;
        internal string ext_db_connector = "";
        internal string ext_db_connector_config = "";
        internal string ext_db_database_name = "";
        internal string ext_db_schema_name = "";
        internal string ext_db_table_name = "";

        /// <summary>
        /// These are four independent assignment lists, and each starts empty rather than null.
        /// </summary>
        internal System.Collections.Generic.List<Zuweisung> suche_zuweisungen = new System.Collections.Generic.List<Zuweisung>();
        internal System.Collections.Generic.List<Zuweisung> verknuepfung_zuweisungen = new System.Collections.Generic.List<Zuweisung>();
        internal System.Collections.Generic.List<Zuweisung> zuweisung_erfolg_zuweisungen = new System.Collections.Generic.List<Zuweisung>();
        internal System.Collections.Generic.List<Zuweisung> zuweisung_misserfolg_zuweisungen = new System.Collections.Generic.List<Zuweisung>();
        internal Trennzeichen trennzeichen = Trennzeichen.komma;
        internal string erfolg_verschieben_in_briefkorb_guid = "";
        internal string misserfolg_verschieben_in_briefkorb_guid = "";
        internal string runapp_runas_domain = "";
        internal string runapp_runas_username = "";
        internal string runapp_runas_password = "";
        internal string runapp_pre_filename = "";
        internal string runapp_pre_args = "";
        internal int runapp_pre_timeout = 60;
        internal string runapp_post_filename = "";
        internal string runapp_post_args = "";
        internal int runapp_post_timeout = 60;
    }
    [Serializable]
    internal class QuickFinderProfil : Profil
    {
        internal bool zeige_dok_wenn_ein_treffer = false;
        internal bool abfrage_in_invariantculture = false;
        internal Logische_Verknuepfung feld_verknuepfung = Logische_Verknuepfung.und;
        internal QuickFinder_Suchmodus suchmodus = QuickFinder_Suchmodus.normal;
        internal string suchmaske_guid = "";

        internal System.Collections.Generic.List<Zuweisung> zuweisungen = new System.Collections.Generic.List<Zuweisung>();
        internal Hotkey hotkey = new Hotkey();
        internal System.Collections.Generic.List<Berechtigung> berechtigungen = new System.Collections.Generic.List<Berechtigung>();
    }
    /// <summary>
    /// The class is abstract and [Serializable]: a concrete subclass supplies Load, Save and
    /// GetLicenseInfos, while the whole field set travels through IRemoting.GetConfig and
    /// SetConfig.
    /// </summary>
    [Serializable]
    internal abstract class Config
    {
        internal enum Load_Status
        {
            ok,
            new_config,

            // Nachfolgend die Fehlermeldungen
            unsupported_file,
            unsupported_version,
            file_not_found,
            unknown_exception
        }

        internal enum Save_Status
        {
            ok,
            unknown_exception
        }



        // Statische Instanz der eigenen Klasse...
        internal static Config me = null;

        /// <summary>
        /// config_path is optional, and a null value leaves the choice of file to the
        /// implementation.
        /// </summary>
        internal abstract Load_Status Load(string config_path = null);
        internal abstract Save_Status Save(string config_path = null);
        internal abstract LicenseInfos GetLicenseInfos();
        /// <summary>
        /// The base version returns unknown_exception without doing any work. Because it is static,
        /// a subclass cannot override it, only hide it with a member of the same name.
        /// </summary>
        internal static Load_Status Init()
        {
            return Load_Status.unknown_exception;
        }


        internal string docuware_login_ps_baseurl = "";
        internal string docuware_login_org = "";
        internal string docuware_login_username = "";
        internal string docuware_login_password = "";

        internal short barcode_max_threads = 4;
        internal string admin_kennwort = "";

        
        /// <summary>
        /// All profile lists and settings objects start as empty or default instances, never null.
        /// </summary>
        internal System.Collections.Generic.List<ImportProfil> import_profile = new System.Collections.Generic.List<ImportProfil>();
        internal System.Collections.Generic.List<BarcodeProfil> barcode_profile = new System.Collections.Generic.List<BarcodeProfil>();
        internal System.Collections.Generic.List<AutoIndexProfil> autoindex_profile = new System.Collections.Generic.List<AutoIndexProfil>();
        internal System.Collections.Generic.List<QuickFinderProfil> quickfinder_profile = new System.Collections.Generic.List<QuickFinderProfil>();
        internal ServiceSocket servicesocket = new ServiceSocket();
        internal Shared_Services shared_services = new Shared_Services();
        internal External_Tools external_tools = new External_Tools();
        internal string lizenz = "";

        internal short profile_ausfuehrungsoffset = 0;
    }
}
