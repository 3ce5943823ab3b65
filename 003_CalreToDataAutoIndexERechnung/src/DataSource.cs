/*
 * Connects to a DocuWare Platform Service and exposes it as an auto-index data source that reads
 * e-invoice data. File cabinets become tables and their fields become lookup fields, while the XML
 * field definitions are added as result fields. A lookup runs in the order StartReader, Read, then
 * GetData or IsDBNull, then EndReader. StartReader finds the newest matching document, and Read
 * downloads it and pulls out an XML invoice, either standalone or embedded in a PDF. GetData then
 * evaluates each field's XPath against that XML. All settings live on the shared configuration
 * form, which GetConfig and SetConfig turn to and from an XML string.
 */
using CalreTo.Data.SDK;
using CalreTo.Remoting;
using CalreTo.Shared;
using CalreTo.Shared.Extensions;
using DocuWare.Platform.ServerClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using static CalreTo.Data.AutoIndex.ERechnung.Tools;
using static CalreTo.Data.AutoIndex.ERechnung.XML_Definitions;

namespace CalreTo.Data.AutoIndex.ERechnung
{
    internal sealed class DataSource : IAutoIndexDataSource
    {
        /// <summary>
        /// Built once per process from this assembly's version. GetModuleVersion formats it, and
        /// OpenConnection sends its UserAgent with every request.
        /// </summary>
        static readonly CalreTo.Remoting.Version version = Shared_Tools.GetVersion("CalreTo.Data.AutoIndex.ERechnung", Assembly.GetExecutingAssembly().GetName().Version);
        /// <summary>
        /// Shared table of supported XML types: root local names, namespaces and per-type XPaths.
        /// ReadXML and GetData index it by the integer value of XML_Type.
        /// </summary>
        static readonly XML_Definition xml_definition = XML_Definitions.xml_definition;

        #region Getter & Setter

        public override short[] LicenseLevels
        {
            get
            {
                return new short[] { 5, 10, 32767 };
            }
        }

        #endregion

        #region Config

        /// <summary>
        /// Supplied by Init. Read uses its temp_pfad as the working folder for downloads and
        /// unzipped files.
        /// </summary>
        private IAutoIndexDataSource.Settings settings;
        /// <summary>
        /// Serves as both the settings dialog and the only store of connection data, separator and
        /// document-type rules, so every method reads its values directly from the controls.
        /// </summary>
        private DataSource_Form config_form = new DataSource_Form();

        #endregion

        #region Member Variables


        /// <summary>
        /// Null whenever no connection is open. GetTables and GetFields return null in that state
        /// instead of an empty list.
        /// </summary>
        private ServiceConnection connection = null;

        /// <summary>
        /// Set by StartReader to the single matched document and cleared by Read after one
        /// download, so each StartReader produces at most one row.
        /// </summary>
        private Document document = null;

        /// <summary>
        /// Both the parsed invoice XML and its namespace manager must be set, together with a known
        /// xml_type, before GetData returns anything.
        /// </summary>
        private XmlDocument xml = null;
        private XmlNamespaceManager xml_nsmgr = null;
        /// <summary>
        /// Captured as a side effect of GetFields. Read uses it to fetch the document code, so
        /// GetFields must have run before Read can resolve a document type.
        /// </summary>
        private IAutoIndexDataSource.Field belegcode_field = null;
        /// <summary>
        /// Recomputed after every Read from belegcode and the configured rules. GetData returns it
        /// directly for the belegart special field, and passes the invert flag to Tools.GetValue
        /// for every other value.
        /// </summary>
        private string akt_belegart = null;
        private bool akt_betraege_invertieren = false;

        /// <summary>
        /// Also used as an index into the XPath and Namespaces arrays, so it must match the order
        /// of xml_definition.Types.
        /// </summary>
        private XML_Type xml_type = XML_Type.unknown;

        #endregion

        #region Base Implementation

        public DataSource(IDataSource.PerformHeartBeat_Delegate PerformHeartBeat) : base(PerformHeartBeat)
        {
        }

        public override sealed string GetModuleName()
        {
            return "DocuWare Platform Service - ZUGFeRD / XRechnung - Konnektor";
        }

        public override sealed string GetModuleVersion()
        {
            return version.ToString("{M}.{m}.{b}{S}");
        }

        public override sealed void Dispose()
        {
            CloseConnection();
            if (connection != null)
            {
                connection.Disconnect();
            }
            if (config_form != null)
            {
                config_form.Dispose();
                config_form = null;
            }
        }

        /// <summary>
        /// Only stores the settings. The connection is opened separately through OpenConnection.
        /// </summary>
        public override sealed bool Init(IAutoIndexDataSource.Settings settings)
        {
            this.settings = settings;
            return true;
        }

        public override sealed bool OpenConnection()
        {
            bool rv = true;
            try
            {
                // Trailing slashes are trimmed so the platform path is not doubled: a base of
                // host/ becomes host/docuware/platform.
                string psurl = config_form.psurl_textbox.Text.TrimEnd('/') + "/docuware/platform";
                connection = Shared_Extensions_Tools.ServiceConnection_Create(new Uri(psurl), 
                                                                   config_form.benutzername_textbox.Text,
                                                                   config_form.password_textbox.Text,
                                                                   config_form.org_textbox.Text,
                                                                   null,
                                                                   HttpMessageRetryHandler.Create(),
                                                                   version.UserAgent);
            }
            catch (Exception e)
            {
                // On any failure, such as a malformed URL or a rejected login, the connection
                // stays null and false is returned, so later calls behave as if not connected.
                rv = false;
                connection = null;
                Console.WriteLine($"[CalreTo.Data.AutoIndex.ERechnung.DataSource.OpenConnection()]: Exception!\r\n-> {e.Message}");
            }
            return rv;
        }

        public override sealed bool CloseConnection()
        {
            bool rv = true;
            try
            {
                if (connection != null)
                {
                    connection.Disconnect();
                }
            }
            catch (Exception e)
            {
                rv = false;
                Console.WriteLine($"[CalreTo.Data.AutoIndex.ERechnung.DataSource.CloseConnection()]: Exception!\r\n-> {e.Message}");
            }
            // Cleared even when Disconnect throws, so the instance always ends up in the
            // not-connected state.
            connection = null;
            document = null;
            return rv;
        }

        public override sealed List<IAutoIndexDataSource.Database> GetDatabases()
        {
            // Exposes a single fixed database with id 0. All tables hang under it.
            return new List<IAutoIndexDataSource.Database> { new IAutoIndexDataSource.Database(0, "DocuWare") };
        }

        public override sealed List<IAutoIndexDataSource.Table> GetTables(IAutoIndexDataSource.Database database)
        {
            if (connection == null)
            {
                return null;
            }
            List<IAutoIndexDataSource.Table> rv = new List<IAutoIndexDataSource.Table>();
            try
            {
                // Only the first organization of the connection is used. Basket cabinets are
                // dropped, and the rest are sorted by name, so the table ids follow alphabetical
                // order.
                List<FileCabinet> fileCabinets = connection.Organizations[0].GetFileCabinetsFromFilecabinetsRelation().FileCabinet;
                fileCabinets = fileCabinets.Where(a => !a.IsBasket)
                                           .OrderBy(a => a.Name)
                                           .ToList();

                for (int i = 0; i < fileCabinets.Count(); i++)
                {
                    // Each cabinet is loaded again through its self relation to get the complete
                    // object. That object is stored in table.obj, where GetFields and StartReader
                    // cast it back to FileCabinet.
                    FileCabinet fileCabinet = fileCabinets[i].GetFileCabinetFromSelfRelation();
                    IAutoIndexDataSource.Table table = new IAutoIndexDataSource.Table(i, database, fileCabinet.Id, "", fileCabinet.Name, fileCabinet);
                    rv.Add(table);
                }
            }
            catch (Exception e)
            {
                // Errors are only logged, so a partial or empty list can be returned.
                Console.WriteLine($"[CalreTo.Data.AutoIndex.ERechnung.DataSource.GetTables()]: Exception!\r\n-> {e.Message}");
            }
            return rv;
        }

        public override sealed List<IAutoIndexDataSource.Field> GetFields(IAutoIndexDataSource.Table table)
        {
            if (connection == null)
            {
                return null;
            }
            List<IAutoIndexDataSource.Field> rv = new List<IAutoIndexDataSource.Field>();
            try
            {
                List<FileCabinetField> fields = ((FileCabinet)table.obj).Fields
                                                                        .OrderBy(f => f.DisplayName)
                                                                        .ToList();
                // System-scope fields are hidden unless the configuration checkbox is ticked.
                if (!config_form.systemfelder_anzeigen_checkBox.Checked)
                {
                    fields = fields.Where(f => f.Scope != FileCabinetFieldScope.System).ToList();
                }
                // Ids are the position in the sorted list, so skipped attachment fields leave
                // gaps. The field type travels as its integer enum value in the type string.
                for (int i = 0; i < fields.Count(); i++)
                {
                    FileCabinetField field = fields[i];
                    if (field.DWFieldType != DWFieldType.Attachment)
                    {
                        // Cabinet fields get the usage flags (true, false), while XML fields below
                        // get (false, true). This separates the two kinds of field.
                        IAutoIndexDataSource.Field new_field = new IAutoIndexDataSource.Field(i, table, field.DBFieldName, ((int)field.DWFieldType).ToString(), field.DisplayName, field, new IAutoIndexDataSource.Field_Usage(true, false));
                        rv.Add(new_field);
                    }
                }

                // XML field ids start at 1000 so they do not clash with the cabinet field ids
                // above. The whole list of XML fields is added for every table.
                for (int i = 0; i < xml_definition.Fields.Count(); i++)
                {
                    XML_Field_Definition field = xml_definition.Fields[i];
                    IAutoIndexDataSource.Field new_field = new IAutoIndexDataSource.Field(1000 + i, table, field.Name, "", field.DisplayName, field, new IAutoIndexDataSource.Field_Usage(false, true));
                    // If several definitions were marked belegcode, the last one would win.
                    if (field.Sondertyp == Sondertyp.belegcode)
                    {
                        belegcode_field = new_field;
                    }
                    rv.Add(new_field);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"[CalreTo.Data.AutoIndex.ERechnung.DataSource.GetFields()]: Exception!\r\n-> {e.Message}");
            }
            return rv;
        }

        public override sealed bool StartReader(IAutoIndexDataSource.Table table, List<IAutoIndexDataSource.Value> where)
        {
            bool rv = false;
            try
            {
                // State from any previous lookup is cleared first, so an early return false leaves
                // no stale document or XML behind.
                document = null;
                xml = null;
                xml_nsmgr = null;
                xml_type = XML_Type.unknown;
                FileCabinet fileCabinet = (FileCabinet)table.obj;
                DialogExpression expression = new DialogExpression();
                expression.Operation = DialogExpressionOperation.And;
                expression.Condition = new List<DialogExpressionCondition>();
                // Results are sorted by store time, newest first, and capped at 10000. Only the
                // first hit is used, so the newest stored matching document wins.
                expression.SortOrder = new List<SortedField> { SortedField.Create("DWSTOREDATETIME", SortDirection.Desc) };
                expression.Count = 10000;
                for (int i = 0; i < where.Count; i++)
                {
                    // A null lookup value ends the search with no result instead of querying for
                    // an empty condition.
                    if (where[i].value == null)
                    {
                        return false;
                    }
                    FileCabinetField field = (FileCabinetField)where[i].field.obj;
                    if (Shared_Tools.GetFieldDefinition(where[i].field.fieldname).is_table)
                    {
                        return false;
                    }

                    string val = where[i].value.ToString();
                    List<string> list = new List<string>();
                    // Numbers and dates are parsed leniently and rewritten in en-US form; for
                    // example, a decimal 12.5 is sent as 12.5. If parsing fails, the raw text is
                    // sent unchanged.
                    switch (field.DWFieldType)
                    {
                        case DWFieldType.StringFieldType:
                        case DWFieldType.Keywords:
                        case DWFieldType.Memo:
                            list.Add(val);
                            break;
                        case DWFieldType.Decimal:
                        case DWFieldType.Double:
                            try
                            {
                                decimal d = Shared_Tools.Decimal_ParseExt(val);
                                list.Add(d.ToString(Const.CultureInfo_enUS));
                            }
                            catch (Exception)
                            {
                                list.Add(val);
                            }
                            break;
                        case DWFieldType.Date:
                        case DWFieldType.Time:
                            try
                            {
                                DateTime d = Shared_Tools.DateTime_ParseExt(val);
                                list.Add(d.ToString(Const.CultureInfo_enUS));
                            }
                            catch (Exception)
                            {
                                list.Add(val);
                            }
                            break;
                        default:
                            // Any other field type throws. The outer catch turns this into a false
                            // result.
                            throw new Exception("Feldtyp wird nicht unterstützt.");
                    }
                    // All conditions are combined with And, and each carries a single value.
                    expression.Condition.Add(new DialogExpressionCondition { DBName = field.DBFieldName, Value = list });
                }

                var result = fileCabinet.GetDialogFromCustomSearchRelation().Query.PostToDialogExpressionRelationForDocumentsQueryResult(expression);
                var docs = result.Items;
                if (docs.Count > 0)
                {
                    document = docs[0].GetDocumentFromSelfRelation();
                    rv = true;
                }
            }
            catch (Exception e)
            {
                document = null;
                Console.WriteLine($"[CalreTo.Data.AutoIndex.ERechnung.DataSource.StartReader()]: Exception!\r\n-> {e.Message}");
            }
            return rv;
        }

        public override sealed bool Read()
        {
            bool rv = false;
            try
            {
                // A document without sections has nothing to download, so Read returns false.
                if (document != null && document.Sections.Count() > 0)
                {
                    // The download always goes to the same fixed file name in the temp folder and
                    // is overwritten with FileMode.Create, so concurrent lookups sharing that
                    // folder would collide.
                    string temp_zip_full_filename = settings.temp_pfad + "\\input.zip";

                    using (Stream file_stream = document.PostToFileDownloadRelationForStream(new FileDownload() { TargetFileType = FileDownloadType.Auto, KeepAnnotations = false, AutoPrint = false, DirectDownload = false }))
                    {
                        using (var zip_stream = System.IO.File.Open(temp_zip_full_filename, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                        {
                            file_stream.CopyTo(zip_stream);
                        }
                    }

                    bool found = false;
                    // The download is unzipped and each extracted file is checked in order. The
                    // first usable invoice XML wins.
                    foreach (string file_name in Shared_Tools.UnzipFile(temp_zip_full_filename, settings.temp_pfad))
                    {
                        if (!found)
                        {
                            FileInfo file_info = new FileInfo(file_name);
                            if (file_info.Extension.Equals(".pdf", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Only XML files embedded in the PDF are tried. The loop stops at
                                // the first one that ReadXML accepts as a known invoice type.
                                PdfParser pdf = PdfParser.Load(file_name);
                                if (pdf != null)
                                {
                                    foreach (PdfParser.EmbeddedFile file in pdf.EmbeddedFiles)
                                    {
                                        FileInfo info = new FileInfo(file.name);
                                        if (info.Extension.Equals(".xml", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            bool r = ReadXML(file.data);
                                            if (r)
                                            {
                                                found = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // A standalone XML file from the archive is also accepted directly.
                            if (file_info.Extension.Equals(".xml", StringComparison.InvariantCultureIgnoreCase))
                            {
                                found = ReadXML(File.ReadAllBytes(file_name));
                            }
                        }
                        // Every extracted file is deleted whether or not it was used, and so is
                        // the zip afterwards.
                        File.Delete(file_name);
                    }
                    File.Delete(temp_zip_full_filename);

                    rv = found;
                }
            }
            catch (Exception e)
            {
                xml = null;
                xml_nsmgr = null;
                Console.WriteLine($"[CalreTo.Data.AutoIndex.ERechnung.DataSource.Read()]: Exception!\r\n-> {e.Message}");
            }
            // The document is dropped after one attempt, so a second Read before a new StartReader
            // returns false.
            document = null;

            // The document code is read from the freshly loaded XML through the captured belegcode
            // field. Without a hit it is null, and GetBelegartDefinition then decides the type and
            // invert flag for that case.
            string belegcode = rv ? (string)GetData(belegcode_field) : null;
            Tools.GetBelegartDefinition(config_form.belegart_definitionen, belegcode, out akt_belegart, out akt_betraege_invertieren);

            return rv;
        }

        private bool ReadXML(byte[] xml_data)
        {
            bool rv = false;
            try
            {
                using (MemoryStream ms = new MemoryStream(xml_data))
                {
                    // Parsed into a local document, so the fields are replaced only once the root
                    // has been recognised. Setting XmlResolver to null stops external DTDs and
                    // entities from being fetched.
                    XmlDocument xml = new XmlDocument();
                    xml.XmlResolver = null;
                    xml.Load(ms);
                    xml_type = XML_Type.unknown;
                    // The root element's local name is compared case-insensitively against each
                    // known type, and the first match sets xml_type.
                    for (int i = 0; i < xml_definition.Types.Length; i++)
                    {
                        if (xml.DocumentElement.LocalName.Equals(xml_definition.LocalNames[i], StringComparison.InvariantCultureIgnoreCase))
                        {
                            xml_type = xml_definition.Types[i];
                            break;
                        }
                    }
                    if (xml_type != XML_Type.unknown)
                    {
                        XmlNamespaceManager nsmgr = new XmlNamespaceManager(xml.NameTable);
                        // Only the namespaces registered for the matched type are added. The
                        // XPaths for that type depend on these prefixes.
                        foreach (string ns in xml_definition.Namespaces[(int)xml_type].Keys)
                        {
                            if (xml_definition.Namespaces[(int)xml_type].TryGetValue(ns, out string url))
                            {
                                nsmgr.AddNamespace(ns, url);
                            }
                        }
                        this.xml = xml;
                        this.xml_nsmgr = nsmgr;
                        rv = true;
                    }
                }
            }
            catch (Exception e)
            {
                // In this catch the names refer to the fields, so a parse error clears any XML
                // already loaded.
                xml = null;
                xml_nsmgr = null;
                xml_type = XML_Type.unknown;
                Console.WriteLine($"[CalreTo.Data.AutoIndex.ERechnung.DataSource.ReadXML()]: Exception!\r\n-> {e.Message}");
            }
            return rv;
        }

        public override sealed object GetData(IAutoIndexDataSource.Field field)
        {
            object rv = null;
            // Uses the first character of the configured separator. It is read before the try, so
            // an empty selection throws to the caller.
            char seperator = ((DataWrapper)config_form.trennzeichen_comboBox.SelectedItem).data.ToString()[0];
            try
            {
                if (xml != null && xml_nsmgr != null && xml_type != XML_Type.unknown)
                {
                    // The belegart special field is answered from the rule-derived value, not from
                    // the XML.
                    Sondertyp sondertyp = ((XML_Field_Definition)field.obj).Sondertyp;
                    if (sondertyp == Sondertyp.belegart)
                    {
                        return akt_belegart;
                    }
                    string xpath = ((XML_Field_Definition)field.obj).XPath[(int)xml_type];
                    // A null XPath means the field has no value for this XML type, and GetData
                    // returns null.
                    if (xpath == null)
                    {
                        return null;
                    }
                    XmlNodeList nodes = xml.SelectNodes(xpath, xml_nsmgr);
                    string value = "";
                    // Several matching nodes are joined with the separator and a space; for
                    // example, nodes A and B with ';' give "A; B". No matches gives an empty
                    // string, not null.
                    foreach (XmlNode node in nodes)
                    {
                        if (value.Length > 0)
                        {
                            value += seperator.ToString() + " ";
                        }
                        // Each node's text is converted by Tools.GetValue according to the field's
                        // special type and the current invert flag.
                        value += Tools.GetValue(node.InnerText, sondertyp, akt_betraege_invertieren);
                    }
                    rv = value;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"[CalreTo.Data.AutoIndex.ERechnung.DataSource.GetData()]: Exception!\r\n-> {e.Message}");
            }
            return rv;
        }

        public override sealed bool IsDBNull(IAutoIndexDataSource.Field field)
        {
            // True only when GetData returns null: no XML loaded, a null XPath for this type, or
            // an error. An empty match still counts as a value.
            return GetData(field) == null;
        }

        public override sealed bool EndReader()
        {
            // Reports whether a document or XML was still held, then resets all per-lookup state.
            bool rv = document != null || xml != null || xml_nsmgr != null;
            document = null;
            xml = null;
            xml_nsmgr = null;
            xml_type = XML_Type.unknown;
            return rv;
        }

        public override sealed Form GetConfigDialog()
        {
            return config_form;
        }

        public override void SetConfigDialogEnabled(bool Enabled, Control Parent = null)
        {
            config_form.ReadOnly = !Enabled;
        }

        public override sealed string GetConfig()
        {
            string rv = null;
            try
            {
                // The XmlDocument is saved into the memory stream, rewound, and then read back as
                // text through the reader that wraps the same stream.
                MemoryStream memory = new MemoryStream();
                using (StreamReader reader = new StreamReader(memory))
                {
                    XmlDocument xml = new XmlDocument();
                    XmlElement root = xml.CreateElement("CONFIG");

                    root.AppendChild(Shared_Tools.getXmlElement(xml, "PS_URL", config_form.psurl_textbox.Text));
                    root.AppendChild(Shared_Tools.getXmlElement(xml, "Organisation", config_form.org_textbox.Text));
                    root.AppendChild(Shared_Tools.getXmlElement(xml, "Benutzername", config_form.benutzername_textbox.Text));
                    root.AppendChild(Shared_Tools.getXmlElement(xml, "Passwort", config_form.password_textbox.Text));

                    // The separator is stored as the selected item's data text. SetConfig matches
                    // it against the combo box items in the same way.
                    root.AppendChild(Shared_Tools.getXmlElement(xml, "Stichwort_Trennzeichen", ((DataWrapper)config_form.trennzeichen_comboBox.SelectedItem).data.ToString()));
                    // Booleans are written as the literal strings True and False, and SetConfig
                    // compares against True exactly.
                    root.AppendChild(Shared_Tools.getXmlElement(xml, "Systemfelder_anzeigen", config_form.systemfelder_anzeigen_checkBox.Checked ? "True" : "False"));


                    XmlElement _belegart_definition = xml.CreateElement("Belegarten_Definition");

                    _belegart_definition.AppendChild(Shared_Tools.getXmlElement(xml, "Standard_Belegart", config_form.belegart_definitionen.standard_belegart));
                    _belegart_definition.AppendChild(Shared_Tools.getXmlElement(xml, "Standard_Betraege_invertieren", config_form.belegart_definitionen.standard_betraege_invertieren ? "True" : "False"));
                    _belegart_definition.AppendChild(Shared_Tools.getXmlElement(xml, "Belegarten_definieren_Enabled", config_form.belegart_definitionen.belegarten_definieren_enabled ? "True" : "False"));
                    XmlElement _definition_rows = xml.CreateElement("Definition");
                    // Each document-type rule becomes one Zeile element holding its code, type
                    // name and invert flag.
                    foreach (DataSource_Form.Belegart_Definitionen.Belegart_Definition bd in config_form.belegart_definitionen.belegart_definitionen)
                    {
                        XmlElement _row = xml.CreateElement("Zeile");
                        _row.AppendChild(Shared_Tools.getXmlElement(xml, "Code", bd.code));
                        _row.AppendChild(Shared_Tools.getXmlElement(xml, "Belegart", bd.belegart));
                        _row.AppendChild(Shared_Tools.getXmlElement(xml, "Betraege_invertieren", bd.betraege_invertieren ? "True" : "False"));
                        _definition_rows.AppendChild(_row);
                    }
                    _belegart_definition.AppendChild(_definition_rows);

                    root.AppendChild(_belegart_definition);

                    xml.AppendChild(root);
                    xml.Save(memory);

                    memory.Seek(0, SeekOrigin.Begin);

                    rv = reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"[CalreTo.Data.AutoIndex.ERechnung.DataSource.GetConfig()]: Exception!\r\n-> {e.Message}");
            }
            return rv;
        }

        public override sealed bool SetConfig(string config)
        {
            bool rv = false;
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(config);

                XmlElement root = xml.DocumentElement;
                // These elements are required. A missing one throws, so SetConfig returns false,
                // but values already copied to the form before the error are kept.
                config_form.psurl_textbox.Text = root["PS_URL"].InnerText;
                config_form.org_textbox.Text = root["Organisation"].InnerText;
                config_form.benutzername_textbox.Text = root["Benutzername"].InnerText;
                config_form.password_textbox.Text = root["Passwort"].InnerText;
                config_form.systemfelder_anzeigen_checkBox.Checked = root["Systemfelder_anzeigen"].InnerText.Equals("True");

                string tz = root["Stichwort_Trennzeichen"].InnerText;
                // A separator that matches no item leaves the current selection unchanged.
                for (int i = 0; i < config_form.trennzeichen_comboBox.Items.Count; i++)
                {
                    if (((DataWrapper)config_form.trennzeichen_comboBox.Items[i]).data.ToString().Equals(tz))
                    {
                        config_form.trennzeichen_comboBox.SelectedIndex = i;
                        break;
                    }
                }


                // The document-type block is optional. When it is present, the existing rules are
                // cleared and replaced; when it is absent, they are left as they are.
                if (root["Belegarten_Definition"] != null)
                {
                    config_form.belegart_definitionen.belegart_definitionen.Clear();
                    config_form.belegart_definitionen.standard_belegart = root["Belegarten_Definition"]["Standard_Belegart"].InnerText;
                    config_form.belegart_definitionen.standard_betraege_invertieren = root["Belegarten_Definition"]["Standard_Betraege_invertieren"].InnerText.Equals("True");
                    config_form.belegart_definitionen.belegarten_definieren_enabled = root["Belegarten_Definition"]["Belegarten_definieren_Enabled"].InnerText.Equals("True");
                    // Every child of Definition is taken as a rule row and must contain Code,
                    // Belegart and Betraege_invertieren.
                    foreach (XmlNode row in root["Belegarten_Definition"]["Definition"].ChildNodes)
                    {
                        config_form.belegart_definitionen.belegart_definitionen.Add(new DataSource_Form.Belegart_Definitionen.Belegart_Definition()
                        {
                            code = row["Code"].InnerText,
                            belegart = row["Belegart"].InnerText,
                            betraege_invertieren = row["Betraege_invertieren"].InnerText.Equals("True")
                        });
                    }
                }

                rv = true;
            }
            catch (Exception e)
            {
                Console.WriteLine($"[CalreTo.Data.AutoIndex.ERechnung.DataSource.SetConfig()]: Exception!\r\n-> {e.Message}");
            }
            return rv;
        }

        #endregion

    }
}
