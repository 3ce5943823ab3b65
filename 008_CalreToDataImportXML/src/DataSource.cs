/*
 * Imports XML files as archive documents. Init walks a configured directory tree and queues every
 * file with the configured extension that passes the optional age filters. NextDocument then moves
 * a cursor through that queue. For each file it loads the XML, finds the attached document files
 * for the chosen source mode, and runs one XPath per mapped field to build the field values.
 * SetImportStatus works on the entry NextDocument last returned: it deletes that XML and its
 * attachments unless the status is a critical error. All configuration lives in the controls of
 * the settings form, and GetConfig and SetConfig turn those controls into XML text and back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;

using CalreTo.Data.SDK;
using CalreTo.Shared;

namespace CalreTo.Data.Import.XML
{
    /// <summary>
    /// Holds no configuration of its own: every call reads the current state of config_form. Init
    /// must run before NextDocument, and SetImportStatus must follow the NextDocument call whose
    /// files it should delete.
    /// </summary>
    internal sealed class DataSource : IImportDataSource
    {
        #region Datenfelder

        /// <summary>
        /// Stored by Init. NextDocument reads the archive and basket GUIDs and the list of
        /// requested assignments from it.
        /// </summary>
        private Settings settings;

        /// <summary>
        /// The only place configuration is kept. GetConfig, SetConfig, GetFields and the import
        /// methods all read from or write to these controls.
        /// </summary>
        private DataSource_Form config_form = new DataSource_Form();

        /// <summary>
        /// One entry per XML file accepted by Init. Each entry's own list collects the attachment
        /// paths that NextDocument resolves for it.
        /// </summary>
        private readonly List<FileWrapper> dokumente = new List<FileWrapper>();
        /// <summary>
        /// Starts at -1 so the first NextDocument moves it to 0. It stays on the current entry
        /// afterwards, which is how SetImportStatus knows which files to delete.
        /// </summary>
        private int dokumente_idx = -1;

        #endregion

        #region Konstruktor, Deconstrutor

        public DataSource(PerformHeartBeat_Delegate PerformHeartBeat) : base(PerformHeartBeat)
        {
        }

        #endregion

        #region Interface/Abstrakt implementation methods

        #region Generelle Infos

        public override sealed string GetModuleName()
        {
            return "Extensible Markup Language (XML) - Konnektor";
        }

        public override sealed string GetModuleVersion()
        {
            return Shared.Shared_Tools.GetVersion(null, Assembly.GetExecutingAssembly().GetName().Version).ToString("{M}.{m}.{b}{S}");
        }

        public override sealed void Dispose()
        {
            // Nulling the form after disposing it makes a second Dispose call do nothing.
            if (config_form != null)
            {
                config_form.Dispose();
                config_form = null;
            }
        }

        #endregion

        #region Datenfelder

        public override sealed List<string> GetFields()
        {
            List<string> l = new List<string>();
            // Collects the mapping names from the Name column. Rows with an empty or null name,
            // such as the grid's blank new-row, are skipped. Duplicate names are kept here;
            // IsConfigValid rejects them.
            foreach (DataGridViewRow r in config_form.xml_aufbau_dataGridView.Rows)
            {
                string name = (r.Cells[(int)DataSource_Form.Xml_Aufbau_DGV.Name].Value ?? "").ToString();
                if (name.Length > 0) { l.Add(name); }
            }
            return l;
        }

        #endregion

        #region Feldzuweisung

        /// <summary>
        /// An archive GUID and the field assignments must be configured; a basket GUID is optional.
        /// </summary>
        public override sealed IImportDataSource.Konfigurierbarkeit Konfigurierbarkeit_Archiv_Guid()
        {
            return IImportDataSource.Konfigurierbarkeit.muss_konfiguriert_werden;
        }

        public override sealed IImportDataSource.Konfigurierbarkeit Konfigurierbarkeit_Basket_Guid()
        {
            return IImportDataSource.Konfigurierbarkeit.kann_konfiguriert_werden;
        }

        public override sealed IImportDataSource.Konfigurierbarkeit Konfigurierbarkeit_Zuweisungen()
        {
            return IImportDataSource.Konfigurierbarkeit.muss_konfiguriert_werden;
        }

        #endregion

        #region Initialisierung, Ausführung, Beendigung

        /// <summary>
        /// Returns true once every directory has been scanned. If anything throws, it calls End,
        /// logs the error and returns false; files queued before the failure stay in the list.
        /// </summary>
        public override sealed bool Init(Settings settings)
        {
            bool Result = false;

            try
            {
                this.settings = settings;

                List<string> dirs = new List<string>();
                // Fills dirs with the root path and its subdirectories, down to the depth set in
                // the form.
                Shared_Tools.GetDirectoryTree(dirs, config_form.pfad_textBox.Text, (uint)config_form.subdir_ebenen_numericUpDown.Value);
                foreach (string dir in dirs)
                {
                    // The search pattern is built from the extension box, for example "xml" gives
                    // "*.xml".
                    string[] xmls = Directory.GetFiles(dir, "*." + config_form.file_extension_textBox.Text);
                    foreach (string xml in xmls)
                    {
                        FileInfo xmlFile = new FileInfo(xml);

                        bool filter_passed = true;

                        if (config_form.file_createtime_checkBox.Checked)
                        {
                            // The file's age is cut to whole seconds and must be at least the
                            // threshold. For example, a file created 90.7 s ago counts as 90: it
                            // passes a threshold of 60 and is skipped at 120. When both filters
                            // are on, a file must pass both.
                            filter_passed = filter_passed && (int)((DateTime.Now - xmlFile.CreationTime).TotalSeconds) >= (int)(config_form.file_createtime_numericUpDown.Value);
                        }

                        if (config_form.file_writetime_checkBox.Checked)
                        {
                            filter_passed = filter_passed && (int)((DateTime.Now - xmlFile.LastWriteTime).TotalSeconds) >= (int)(config_form.file_writetime_numericUpDown.Value);
                        }

                        if (filter_passed)
                        {
                            // The attachment list starts empty; NextDocument fills it later.
                            dokumente.Add(new FileWrapper() { xml = xmlFile.FullName, dokumente = new List<string>() });
                        }
                        else
                        {
                            // Skipped files are only logged. They stay on disk and are looked at
                            // again on the next Init.
                            Console.WriteLine("[CalreTo.Data.Import.XML]: Datei \"" + xmlFile.Name + "\" wird wegen Filterkriterien übersprungen.");
                        }
                    }
                }

                Result = true;
            }
            catch (Exception e)
            {
                End();
                Console.WriteLine("[CalreTo.Data.Import.XML.Init(...)]: Exception!\r\n-> " + e.Message);
            }

            return Result;
        }

        /// <summary>
        /// Counts the files queued by Init, not the documents already returned.
        /// </summary>
        public override sealed int GetDocumentCount()
        {
            return dokumente.Count;
        }

        /// <summary>
        /// Returns null when the queue is exhausted, and also returns null when any step throws
        /// (the error is logged). The cursor has already moved on in both cases, so a failing file
        /// is not retried.
        /// </summary>
        public override sealed IImportDataSource.Document NextDocument()
        {
            IImportDataSource.Document doc = null;
            try
            {
                // The cursor moves before the bounds check, so each call past the end pushes it
                // further and keeps returning null.
                dokumente_idx++;
                if (dokumente_idx >= dokumente.Count)
                {
                    return null;
                }

                //-----

                FileInfo xmlFile = new FileInfo(dokumente[dokumente_idx].xml);

                //-----

                string archiv_guid = settings.archiv_guid;
                string basket_guid = settings.basket_guid;
                // The separator is the data of the selected combo item. With nothing selected the
                // cast throws, and the call returns null.
                IImportDataSource.Trennzeichen trennzeichen = (IImportDataSource.Trennzeichen)((DataWrapper)config_form.trennzeichen_comboBox.SelectedItem).data;
                string trennzeichen_string = Shared_Tools.TrennzeichenToString(trennzeichen);

                string dokument_datei_basis = config_form.quelle_basisdateiname_textBox.Text;

                // In relative mode, paths returned by the source XPath are resolved against the
                // XML file's own directory.
                bool dokument_path_is_relative = ((DataSource_Form.Pfadangabe)((DataWrapper)config_form.quelle_xpath_angabe_comboBox.SelectedItem).data == DataSource_Form.Pfadangabe.Relativ);

                //-----

                List<IImportDataSource.Zuweisung_Antwort> zuweisungen = new List<IImportDataSource.Zuweisung_Antwort>();

                //-----

                XPathDocument xpathXMLdoc = new XPathDocument(xmlFile.FullName, XmlSpace.Preserve);
                // Both the attachment XPath and the field XPaths are evaluated from this root
                // navigator.
                XPathNavigator xpathXMLnav = xpathXMLdoc.CreateNavigator();

                // The Ext prefix is bound first, then each grid row that has both a prefix and a
                // URI. This lets XPath expressions use those prefixes.
                CustomXsltContext context = new CustomXsltContext(new NameTable(), new XsltArgumentList());
                context.AddNamespace("Ext", "https://www.dorleza.com/xpath_extensions");
                foreach (DataGridViewRow r in config_form.xml_namespace_dataGridView.Rows)
                {
                    // Null cells, such as those in the blank new-row, become empty strings, so
                    // incomplete rows are skipped.
                    string ns_prefix = r.Cells[(int)DataSource_Form.Xml_Namespace_DGV.Prefix].Value as string ?? "";
                    string ns_uri = r.Cells[(int)DataSource_Form.Xml_Namespace_DGV.Uri].Value as string ?? "";
                    if (ns_prefix.Length > 0 && ns_uri.Length > 0)
                    {
                        context.AddNamespace(ns_prefix, ns_uri);
                    }
                }

                //-----

                // Dokument XML

                if (config_form.quelle_xml_radioButton.Checked)
                {
                    // In this mode the XML file itself is the attachment.
                    dokumente[dokumente_idx].dokumente.Add(xmlFile.FullName);
                }

                // Dokument Pfad, Basisdateiname, Extension

                if (config_form.quelle_basisdateiname_radioButton.Checked)
                {
                    // Replaces the XML file's extension with the configured one. For example,
                    // C:\in\a.xml with "pdf" or ".pdf" gives C:\in\a.pdf; TrimStart makes the
                    // leading dot optional.
                    string p = xmlFile.FullName.Substring(0, xmlFile.FullName.Length - xmlFile.Extension.Length) + "." + dokument_datei_basis.TrimStart('.');
                    Shared_Tools.Assert(File.Exists(p), "Dokumentendatei: \"" + p + "\" wurde nicht gefunden.");
                    dokumente[dokumente_idx].dokumente.Add(p);
                }

                // Dokument XPath

                if (config_form.quelle_xpath_radioButton.Checked)
                {
                    // Every node the expression selects gives one path, so one XML file can supply
                    // several attachments.
                    XPathExpression XPathExp = xpathXMLnav.Compile(config_form.quelle_xpath_textBox.Text);
                    XPathExp.SetContext(context);
                    XPathNodeIterator xpathNodes = xpathXMLnav.Select(XPathExp);
                    while (xpathNodes.MoveNext())
                    {
                        string filepath = xpathNodes.Current.Value;

                        if (dokument_path_is_relative)
                        {
                            // A separator is forced onto the end of the base directory so the
                            // prefix test works on whole folder names. For example, base C:\in\
                            // with "..\x.pdf" resolves to C:\x.pdf, which fails the StartsWith
                            // test; likewise C:\inbox\... cannot match C:\in\. Absolute mode uses
                            // the node text unchanged.
                            string basisverzeichnis = xmlFile.DirectoryName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                            filepath = Path.GetFullPath(basisverzeichnis + filepath);
                            Shared_Tools.Assert(filepath.StartsWith(basisverzeichnis, StringComparison.OrdinalIgnoreCase), "Dokumentendatei: \"" + filepath + "\" liegt außerhalb von \"" + basisverzeichnis + "\".");
                        }

                        Shared_Tools.Assert(File.Exists(filepath), "Dokumentendatei: \"" + filepath + "\" wurde nicht gefunden.");
                        dokumente[dokumente_idx].dokumente.Add(filepath);
                    }
                }

                //-----

                foreach (IImportDataSource.Zuweisung_Anfrage zuweisung_anfrage in settings.zuweisungen)
                {
                    string dbfieldname = zuweisung_anfrage.dbfieldname;
                    IImportDataSource.Zuweisung_Anfrage_Zuweisungsart zuweisungsart = zuweisung_anfrage.zuweisungsart;

                    List<object> values = new List<object> { zuweisung_anfrage.wert };

                    if (zuweisungsart == IImportDataSource.Zuweisung_Anfrage_Zuweisungsart.db_feld)
                    {
                        // Here wert names a row in the structure grid. The first row whose name
                        // matches exactly (ordinal, case-sensitive) supplies the XPath and the
                        // trim and merge flags.
                        string csv_fieldname = zuweisung_anfrage.wert.ToString();

                        string Attr_XPath = null;
                        bool Attr_Trim = false;
                        bool Attr_Merge = false;
                        values.Clear();
                        foreach (DataGridViewRow r in config_form.xml_aufbau_dataGridView.Rows)
                        {
                            string _name = r.Cells[(int)DataSource_Form.Xml_Aufbau_DGV.Name].Value.ToString();
                            if (csv_fieldname.Equals(_name))
                            {
                                Attr_XPath = r.Cells[(int)DataSource_Form.Xml_Aufbau_DGV.XPath].Value as string;
                                Attr_Trim = (bool)r.Cells[(int)DataSource_Form.Xml_Aufbau_DGV.Flag_Trim].Value;
                                Attr_Merge = (bool)r.Cells[(int)DataSource_Form.Xml_Aufbau_DGV.Flag_Merge].Value;
                                break;
                            }
                        }

                        // If no row matched, Attr_XPath stays null, no XPath runs, and the field
                        // falls through to the empty-string default below.
                        if (Attr_XPath != null)
                        {
                            XPathExpression XPathExp = xpathXMLnav.Compile(Attr_XPath);
                            XPathExp.SetContext(context);
                            XPathNodeIterator xpathNodes = xpathXMLnav.Select(XPathExp);
                            while (xpathNodes.MoveNext())
                            {
                                string value = xpathNodes.Current.Value;
                                if (Attr_Trim) { value = value.Trim(); }
                                // With merge on and a separator chosen, all node texts are folded
                                // into a single value. For example, nodes A, B and C with
                                // separator string s become "A" + s + " B" + s + " C". Without
                                // merge, or with kein_trennzeichen, each node becomes its own
                                // value.
                                if (Attr_Merge && values.Count > 0 && trennzeichen != IImportDataSource.Trennzeichen.kein_trennzeichen)
                                {
                                    string tmp = (values[0]?.ToString()) + trennzeichen_string + " " + value;
                                    values.RemoveAt(0);
                                    values.Add(tmp);
                                }
                                else
                                {
                                    values.Add(value);
                                }
                            }
                        }

                        // Guarantees at least one value per field, so a field whose XPath matches
                        // no node receives "".
                        if (values.Count <= 0) { values.Add(""); }
                    }

                    zuweisungen.Add(new IImportDataSource.Zuweisung_Antwort(dbfieldname, values));
                }

                // The attachments and the source XML are passed as separate lists. In XML_Dokument
                // mode the same path appears in both.
                doc = new IImportDataSource.Document
                (
                    archiv_guid
                    , basket_guid
                    , dokumente[dokumente_idx].dokumente
                    , zuweisungen
                    , trennzeichen
                    , new List<string> { dokumente[dokumente_idx].xml }
                );
            }
            catch (Exception e)
            {
                Console.WriteLine("[CalreTo.Data.Import.XML.NextDocument(...)]: Exception!\r\n-> " + e.Message);
            }

            return doc;
        }

        /// <summary>
        /// For every status except kritischer_fehler, deletes the current XML and all its
        /// attachments; after a critical error the files stay in place. File.Delete does not throw
        /// for a missing file, so a path listed twice is deleted without error. Called before any
        /// NextDocument, the index -1 throws and the method returns false.
        /// </summary>
        public override sealed bool SetImportStatus(IImportDataSource.ImportStatus status)
        {
            bool Result = false;

            try
            {
                if (status != IImportDataSource.ImportStatus.kritischer_fehler)
                {
                    File.Delete(dokumente[dokumente_idx].xml);
                    foreach (string path in dokumente[dokumente_idx].dokumente)
                    {
                        File.Delete(path);
                    }
                }

                Result = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("[CalreTo.Data.Import.XML.SetImportStatus(...)]: Exception!\r\n-> " + e.Message);
            }

            return Result;
        }

        /// <summary>
        /// Nothing to release here; Init calls it after a failure.
        /// </summary>
        public override sealed void End()
        {
        }

        #endregion

        #region Gui

        /// <summary>
        /// Returns the same form instance on every call, so changes made in it are what the import
        /// methods later read.
        /// </summary>
        public override sealed Form GetConfigDialog()
        {
            return config_form;
        }

        /// <summary>
        /// The grids are locked with ReadOnly instead of Enabled, so their contents stay readable
        /// while editing is off.
        /// </summary>
        public override sealed void SetConfigDialogEnabled(bool Enabled, Control Parent = null)
        {
            config_form.pfad_textBox.Enabled = Enabled;
            config_form.pfad_button.Enabled = Enabled;
            config_form.file_extension_groupBox.Enabled = Enabled;
            config_form.optionen_groupBox.Enabled = Enabled;
            config_form.filter_groupBox.Enabled = Enabled;
            config_form.quelle_dokument_groupBox.Enabled = Enabled;
            config_form.xml_aufbau_dataGridView.ReadOnly = !Enabled;
            config_form.xml_aufbau_add_row_button.Enabled = Enabled;
            config_form.xml_aufbau_del_row_button.Enabled = Enabled;
            config_form.xml_namespace_dataGridView.ReadOnly = !Enabled;
            config_form.xml_namespace_add_row_button.Enabled = Enabled;
            config_form.xml_namespace_del_row_button.Enabled = Enabled;
        }

        #endregion

        #region Config: Get, Set, isValid

        /// <summary>
        /// Builds a CONFIG element tree in an XmlDocument, saves it to memory and returns it as
        /// text. Returns null if any step throws, for example when no separator is selected.
        /// </summary>
        public override sealed string GetConfig()
        {
            string json = null;
            try
            {
                MemoryStream ms = new MemoryStream();
                // Disposing the reader also disposes the memory stream it wraps.
                using (StreamReader sr = new StreamReader(ms))
                {
                    XmlDocument xml = new XmlDocument();
                    XmlElement konfig = xml.CreateElement("CONFIG");
                    konfig.AppendChild(Shared_Tools.getXmlElement(xml, "Pfad", config_form.pfad_textBox.Text));
                    konfig.AppendChild(Shared_Tools.getXmlElement(xml, "Erweiterung_Datei", config_form.file_extension_textBox.Text));
                    konfig.AppendChild(Shared_Tools.getXmlElement(xml, "SubDir_Ebenen", ((int)(config_form.subdir_ebenen_numericUpDown.Value)).ToString()));
                    // The separator and the other enum choices are stored as integers, and
                    // SetConfig casts them back.
                    konfig.AppendChild(Shared_Tools.getXmlElement(xml, "Stichwort_Trennzeichen", ((int)((IImportDataSource.Trennzeichen)((DataWrapper)config_form.trennzeichen_comboBox.SelectedItem).data)).ToString()));
                    konfig.AppendChild(Shared_Tools.getXmlElement(xml, "File_CreateTime_Enabled", config_form.file_createtime_checkBox.Checked.ToString()));
                    konfig.AppendChild(Shared_Tools.getXmlElement(xml, "File_CreateTime", config_form.file_createtime_numericUpDown.Value.ToString()));
                    konfig.AppendChild(Shared_Tools.getXmlElement(xml, "File_WriteTime_Enabled", config_form.file_writetime_checkBox.Checked.ToString()));
                    konfig.AppendChild(Shared_Tools.getXmlElement(xml, "File_WriteTime", config_form.file_writetime_numericUpDown.Value.ToString()));

                    // Each checked radio button overwrites the value set before it, so the last
                    // checked one in this order wins; with none checked the value stays
                    // Kein_Dokument.
                    DataSource_Form.Dokumenteinstellung dokumenteinstellung = DataSource_Form.Dokumenteinstellung.Kein_Dokument;
                    if (config_form.quelle_kein_dokument_radioButton.Checked) dokumenteinstellung = DataSource_Form.Dokumenteinstellung.Kein_Dokument;
                    if (config_form.quelle_xml_radioButton.Checked) dokumenteinstellung = DataSource_Form.Dokumenteinstellung.XML_Dokument;
                    if (config_form.quelle_basisdateiname_radioButton.Checked) dokumenteinstellung = DataSource_Form.Dokumenteinstellung.Pfad_Basisdateiname;
                    if (config_form.quelle_xpath_radioButton.Checked) dokumenteinstellung = DataSource_Form.Dokumenteinstellung.Pfad_XML;
                    konfig.AppendChild(Shared_Tools.getXmlElement(xml, "DokEinstellungen_Typ", ((int)(dokumenteinstellung)).ToString()));

                    DataSource_Form.Pfadangabe pfadangabe = (DataSource_Form.Pfadangabe)((DataWrapper)config_form.quelle_xpath_angabe_comboBox.SelectedItem).data;
                    konfig.AppendChild(Shared_Tools.getXmlElement(xml, "DokEinstellungen_Erweiterung", config_form.quelle_basisdateiname_textBox.Text));
                    konfig.AppendChild(Shared_Tools.getXmlElement(xml, "DokEinstellungen_Pfadangabe", ((int)(pfadangabe)).ToString()));
                    konfig.AppendChild(Shared_Tools.getXmlElement(xml, "DokEinstellungen_XPath", config_form.quelle_xpath_textBox.Text));

                    XmlElement xmlAufbau = xml.CreateElement("Aufbau");
                    foreach (DataGridViewRow r in config_form.xml_aufbau_dataGridView.Rows)
                    {
                        // Null cells become "" or false, so even the blank new-row is written out
                        // as an empty Zeile.
                        string cell_stichwort = r.Cells[(int)DataSource_Form.Xml_Aufbau_DGV.Name].Value as string ?? "";
                        string cell_xpath = r.Cells[(int)DataSource_Form.Xml_Aufbau_DGV.XPath].Value as string ?? "";
                        bool cell_trim = (bool?)r.Cells[(int)DataSource_Form.Xml_Aufbau_DGV.Flag_Trim].Value ?? false;
                        bool cell_merge = (bool?)r.Cells[(int)DataSource_Form.Xml_Aufbau_DGV.Flag_Merge].Value ?? false;

                        XmlElement zeile = xml.CreateElement("Zeile");
                        zeile.AppendChild(Shared_Tools.getXmlElement(xml, "Name", cell_stichwort));
                        zeile.AppendChild(Shared_Tools.getXmlElement(xml, "XPath", cell_xpath));
                        zeile.AppendChild(Shared_Tools.getXmlElement(xml, "Flag_Trim", ((cell_trim) ? "True" : "False")));
                        zeile.AppendChild(Shared_Tools.getXmlElement(xml, "Flag_Merge", ((cell_merge) ? "True" : "False")));
                        xmlAufbau.AppendChild(zeile);
                    }
                    konfig.AppendChild(xmlAufbau);

                    XmlElement xmlNamespace = xml.CreateElement("Namespace");
                    foreach (DataGridViewRow r in config_form.xml_namespace_dataGridView.Rows)
                    {
                        string cell_prefix = r.Cells[(int)DataSource_Form.Xml_Namespace_DGV.Prefix].Value as string ?? "";
                        string cell_uri = r.Cells[(int)DataSource_Form.Xml_Namespace_DGV.Uri].Value as string ?? "";

                        XmlElement zeile = xml.CreateElement("Zeile");
                        zeile.AppendChild(Shared_Tools.getXmlElement(xml, "Prefix", cell_prefix));
                        zeile.AppendChild(Shared_Tools.getXmlElement(xml, "URI", cell_uri));
                        xmlNamespace.AppendChild(zeile);
                    }
                    konfig.AppendChild(xmlNamespace);

                    xml.AppendChild(konfig);

                    xml.Save(ms);
                    // The stream must be rewound after Save; otherwise ReadToEnd starts at the end
                    // and returns an empty string.
                    ms.Seek(0, SeekOrigin.Begin);
                    json = sr.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[CalreTo.Data.Import.XML.GetConfig()]: Exception!\r\n-> " + e.Message);
            }
            return json;
        }

        /// <summary>
        /// Expects exactly the element names that GetConfig writes. A missing element or an
        /// unparsable number throws, and the method returns false; controls filled before the
        /// failing element keep their new values.
        /// </summary>
        public override sealed bool SetConfig(string config)
        {
            bool Result = false;
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(config);
                XmlElement konfig = xml.DocumentElement;

                config_form.pfad_textBox.Text = konfig["Pfad"].InnerText;
                config_form.file_extension_textBox.Text = konfig["Erweiterung_Datei"].InnerText;
                // A NumericUpDown throws if the parsed value lies outside its Minimum and Maximum,
                // and that also makes this method return false.
                config_form.subdir_ebenen_numericUpDown.Value = int.Parse(konfig["SubDir_Ebenen"].InnerText);
                // Compares against "True", the text that bool.ToString produces in GetConfig.
                config_form.file_createtime_checkBox.Checked = konfig["File_CreateTime_Enabled"].InnerText.Equals("True");
                config_form.file_createtime_numericUpDown.Value = decimal.Parse(konfig["File_CreateTime"].InnerText);
                config_form.file_writetime_checkBox.Checked = konfig["File_WriteTime_Enabled"].InnerText.Equals("True");
                config_form.file_writetime_numericUpDown.Value = decimal.Parse(konfig["File_WriteTime"].InnerText);
                config_form.quelle_basisdateiname_textBox.Text = konfig["DokEinstellungen_Erweiterung"].InnerText;
                config_form.quelle_xpath_textBox.Text = konfig["DokEinstellungen_XPath"].InnerText;

                IImportDataSource.Trennzeichen konfig_trennzeichen = (IImportDataSource.Trennzeichen)int.Parse(konfig["Stichwort_Trennzeichen"].InnerText);
                // Selects the combo item whose data equals the stored value. If none matches, the
                // previous selection stays.
                foreach (DataWrapper t in config_form.trennzeichen_comboBox.Items)
                {
                    IImportDataSource.Trennzeichen t_trennzeichen = (IImportDataSource.Trennzeichen)(t.data);
                    if (t_trennzeichen == konfig_trennzeichen)
                    {
                        config_form.trennzeichen_comboBox.SelectedItem = t;
                        break;
                    }
                }

                DataSource_Form.Pfadangabe konfig_pfadangabe = (DataSource_Form.Pfadangabe)int.Parse(konfig["DokEinstellungen_Pfadangabe"].InnerText);
                foreach (DataWrapper t in config_form.quelle_xpath_angabe_comboBox.Items)
                {
                    DataSource_Form.Pfadangabe t_pfadangabe = (DataSource_Form.Pfadangabe)(t.data);
                    if (t_pfadangabe == konfig_pfadangabe)
                    {
                        config_form.quelle_xpath_angabe_comboBox.SelectedItem = t;
                        break;
                    }
                }

                DataSource_Form.Dokumenteinstellung konfig_dokeinstellung = (DataSource_Form.Dokumenteinstellung)int.Parse(konfig["DokEinstellungen_Typ"].InnerText);
                // An unknown stored value changes no radio button.
                switch (konfig_dokeinstellung)
                {
                    case DataSource_Form.Dokumenteinstellung.Kein_Dokument:
                        config_form.quelle_kein_dokument_radioButton.Checked = true;
                        break;

                    case DataSource_Form.Dokumenteinstellung.XML_Dokument:
                        config_form.quelle_xml_radioButton.Checked = true;
                        break;

                    case DataSource_Form.Dokumenteinstellung.Pfad_Basisdateiname:
                        config_form.quelle_basisdateiname_radioButton.Checked = true;
                        break;

                    case DataSource_Form.Dokumenteinstellung.Pfad_XML:
                        config_form.quelle_xpath_radioButton.Checked = true;
                        break;
                }

                // The grid is cleared first, so the saved rows replace the old ones rather than
                // being added to them, keeping their saved order.
                config_form.xml_aufbau_dataGridView.Rows.Clear();
                foreach (XmlNode zeile in konfig["Aufbau"].ChildNodes)
                {
                    string cell_stichwort = zeile["Name"].InnerText;
                    string cell_xpath = zeile["XPath"].InnerText;
                    bool cell_trim = zeile["Flag_Trim"].InnerText.Equals("True");
                    bool cell_merge = zeile["Flag_Merge"].InnerText.Equals("True");
                    config_form.xml_aufbau_dataGridView.Rows.Add(cell_stichwort, cell_xpath, cell_trim, cell_merge);
                }

                config_form.xml_namespace_dataGridView.Rows.Clear();
                foreach (XmlNode zeile in konfig["Namespace"].ChildNodes)
                {
                    string cell_prefix = zeile["Prefix"].InnerText;
                    string cell_uri = zeile["URI"].InnerText;
                    config_form.xml_namespace_dataGridView.Rows.Add(cell_prefix, cell_uri);
                }

                Result = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("[CalreTo.Data.Import.XML.SetConfig()]: Exception!\r\n-> " + e.Message);
            }

            return Result;
        }

        /// <summary>
        /// Valid only if the path names an existing directory, an extension is set, a base
        /// extension is set when that mode is selected, and field names are unique ignoring case.
        /// For example, "Titel" and "titel" together make the result false.
        /// </summary>
        public override sealed bool IsConfigValid()
        {
            List<string> datenfelder = GetFields();

            bool Result = true;

            Result &= ((config_form.pfad_textBox.Text.Length > 0) && Directory.Exists(config_form.pfad_textBox.Text));
            Result &= ((config_form.file_extension_textBox.Text.Length > 0));
            Result &= (((!config_form.quelle_basisdateiname_radioButton.Checked) || (config_form.quelle_basisdateiname_textBox.Text.Length > 0)));

            // Takes each name off the front and checks it against the names that remain, so each
            // pair is compared once.
            while (datenfelder.Count > 0)
            {
                string field = datenfelder[0];
                datenfelder.RemoveAt(0);
                Result &= (!datenfelder.Contains(field, StringComparer.InvariantCultureIgnoreCase));
            }

            return Result;
        }

        #endregion

        #endregion

        #region interne Bereinigungsfunktionen
        /// <summary>
        /// Being a struct, dokumente[i] returns a copy of the entry. The copy shares the same List
        /// object, so calling Add through it changes the stored entry, while assigning a new list
        /// to the field would not.
        /// </summary>
        private struct FileWrapper
        {
            internal string xml;
            internal List<string> dokumente;
        }
        #endregion
    }
}
