/*
 * Imports plain files from a folder tree as documents, using a WinForms dialog as the only store
 * of settings; GetConfig and SetConfig save that dialog to XML and load it back. Init turns the
 * dialog state into a set of regex entries, walks the folder tree to the configured depth and
 * keeps each file that passes every enabled filter. NextDocument moves a cursor through that list
 * and turns each configured assignment into a value taken from file metadata, folder names or
 * regex groups. SetImportStatus acts on the file at that same cursor, so it must follow the
 * matching NextDocument call. End drops the regex entries.
 */
using CalreTo.Data.SDK;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using CalreTo.Shared;

namespace CalreTo.Data.Import.FilesOnly
{
    /// <summary>
    /// Most settings are read from config_form controls at the moment they are used. The separator
    /// and the root path used for subfolder levels can therefore change between NextDocument calls,
    /// while the regexes stay as Init built them.
    /// </summary>
    internal sealed class DataSource : IImportDataSource
    {
        /// <summary>
        /// Members other than Dispose use this form without a null check, so no call should follow
        /// Dispose.
        /// </summary>
        private DataSource_Form config_form = new DataSource_Form();

        /// <summary>
        /// Set by Init; NextDocument reads the archive and basket GUIDs and the assignment list
        /// from it.
        /// </summary>
        private IImportDataSource.Settings settings = null;
        /// <summary>
        /// Holds one entry per regex kind, built by Init and cleared and nulled by End.
        /// </summary>
        private Dictionary<Tools.RegexCollectionEntryType, Tools.RegexCollectionEntry> regex_collection = null;

        /// <summary>
        /// Starts at -1 so that the first increment in NextDocument lands on index 0.
        /// SetImportStatus reads the same index to find the file to delete.
        /// </summary>
        private int files_idx = -1;
        /// <summary>
        /// Filled by Init with the full paths of the files that passed the filters, in directory
        /// order. GetDocumentCount returns its count.
        /// </summary>
        private readonly List<string> files = new List<string>();

        /// <summary>
        /// Each combo item carries its separator enum in DataWrapper.data. GetConfig stores that
        /// enum as an integer and SetConfig finds the item by enum value, so the display labels can
        /// change without breaking saved configs. Index 0 makes "no separator" the default.
        /// </summary>
        public DataSource(IDataSource.PerformHeartBeat_Delegate PerformHeartBeat) : base(PerformHeartBeat)
        {
            config_form.trennzeichen_comboBox.Items.Add(new DataWrapper("kein Trennzeichen", null, IImportDataSource.Trennzeichen.kein_trennzeichen));
            config_form.trennzeichen_comboBox.Items.Add(new DataWrapper("Semikolon", null, IImportDataSource.Trennzeichen.semikolon));
            config_form.trennzeichen_comboBox.Items.Add(new DataWrapper("Komma", null, IImportDataSource.Trennzeichen.komma));
            config_form.trennzeichen_comboBox.Items.Add(new DataWrapper("Tabulator", null, IImportDataSource.Trennzeichen.tabulator));
            config_form.trennzeichen_comboBox.Items.Add(new DataWrapper("Pipe", null, IImportDataSource.Trennzeichen.pipe));
            config_form.trennzeichen_comboBox.SelectedIndex = 0;
        }

        public sealed override string GetModuleName()
        {
            return "Dateien ohne Indexinformationen - Konnektor";
        }

        public sealed override string GetModuleVersion()
        {
            // Passes the executing assembly's version to the shared helper and formats the result
            // with the given pattern.
            return Shared.Shared_Tools.GetVersion((string)null, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version).ToString("{M}.{m}.{b}{S}");
        }

        public sealed override void Dispose()
        {
            if (config_form != null) { config_form.Dispose(); config_form = null; }
        }

        /// <summary>
        /// The names returned here are the exact strings that NextDocument compares against, so
        /// renaming one here also requires the matching change there.
        /// </summary>
        public sealed override List<string> GetFields()
        {
            var liste = new List<string>();

            liste.Add("Besitzer");
            liste.Add("Besitzer ohne Domain");
            liste.Add("Dateiname");
            liste.Add("Dateiname ohne Erweiterung");
            liste.Add("Dateinamenerweiterung");
            liste.Add("Erstelldatum");
            liste.Add("Änderungsdatum");

            // The loop bound is inclusive: a depth of 2 yields levels 0, 1 and 2, which matches
            // the level numbers NextDocument can resolve under the scanned root.
            for (int n = 0; n <= (int)config_form.subdir_ebenen_numericUpDown.Value; n++)
            {
                liste.Add($"Unterordner - Ebene {n}");
            }

            // A regex field is offered only while its split checkbox is ticked. Its number 1–4 is
            // what NextDocument parses back and uses to look up the regex entry.
            if (config_form.file_name_split_1_enabled_checkBox.Checked) { liste.Add($"RegEx #1"); }
            if (config_form.file_name_split_2_enabled_checkBox.Checked) { liste.Add($"RegEx #2"); }
            if (config_form.file_name_split_3_enabled_checkBox.Checked) { liste.Add($"RegEx #3"); }
            if (config_form.file_name_split_4_enabled_checkBox.Checked) { liste.Add($"RegEx #4"); }

            return liste;
        }

        public sealed override IImportDataSource.Konfigurierbarkeit Konfigurierbarkeit_Archiv_Guid()
        {
            return IImportDataSource.Konfigurierbarkeit.kann_konfiguriert_werden;
        }

        public sealed override IImportDataSource.Konfigurierbarkeit Konfigurierbarkeit_Basket_Guid()
        {
            return IImportDataSource.Konfigurierbarkeit.kann_konfiguriert_werden;
        }

        /// <summary>
        /// Field assignments are required for this source, while the archive and basket GUIDs are
        /// only optional.
        /// </summary>
        public sealed override IImportDataSource.Konfigurierbarkeit Konfigurierbarkeit_Zuweisungen()
        {
            return IImportDataSource.Konfigurierbarkeit.muss_konfiguriert_werden;
        }

        /// <summary>
        /// Returns true only after the whole scan has finished. Any exception, such as a missing
        /// root directory or an unreadable folder, is logged and returns false, and files may then
        /// hold a partial list.
        /// </summary>
        public sealed override bool Init(IImportDataSource.Settings settings)
        {
            var result = false;

            try
            {
                this.settings = settings;

                #region RegEx Sammlung
                // A Regex is built only when its checkbox is ticked; otherwise it stays null and
                // Group is -1. Code that reads an entry checks Enabled before it touches Regex.
                // The file_name entry is used as a filter and has no group.
                regex_collection = new Dictionary<Tools.RegexCollectionEntryType, Tools.RegexCollectionEntry>()
                {
                    {
                        Tools.RegexCollectionEntryType.file_name,
                        new Tools.RegexCollectionEntry() {
                            Type = Tools.RegexCollectionEntryType.file_name,
                            Enabled = config_form.file_name_regex_checkBox.Checked,
                            Regex = config_form.file_name_regex_checkBox.Checked ? Tools.CreateRegex(config_form.file_name_regex_textBox.Text) : null
                        }
                    },
                    {
                        Tools.RegexCollectionEntryType.file_name_split_1,
                        new Tools.RegexCollectionEntry() {
                            Type = Tools.RegexCollectionEntryType.file_name_split_1,
                            Enabled = config_form.file_name_split_1_enabled_checkBox.Checked,
                            Regex = config_form.file_name_split_1_enabled_checkBox.Checked ? Tools.CreateRegex(config_form.file_name_split_1_regex_textBox.Text) : null,
                            Group = config_form.file_name_split_1_enabled_checkBox.Checked ? (int)config_form.file_name_split_1_group_numericUpDown.Value : -1
                        }
                    },
                    {
                        Tools.RegexCollectionEntryType.file_name_split_2,
                        new Tools.RegexCollectionEntry() {
                            Type = Tools.RegexCollectionEntryType.file_name_split_2,
                            Enabled = config_form.file_name_split_2_enabled_checkBox.Checked,
                            Regex = config_form.file_name_split_2_enabled_checkBox.Checked ? Tools.CreateRegex(config_form.file_name_split_2_regex_textBox.Text) : null,
                            Group = config_form.file_name_split_2_enabled_checkBox.Checked ? (int)config_form.file_name_split_2_group_numericUpDown.Value : -1
                        }
                    },
                    {
                        Tools.RegexCollectionEntryType.file_name_split_3,
                        new Tools.RegexCollectionEntry() {
                            Type = Tools.RegexCollectionEntryType.file_name_split_3,
                            Enabled = config_form.file_name_split_3_enabled_checkBox.Checked,
                            Regex = config_form.file_name_split_3_enabled_checkBox.Checked ? Tools.CreateRegex(config_form.file_name_split_3_regex_textBox.Text) : null,
                            Group = config_form.file_name_split_3_enabled_checkBox.Checked ? (int)config_form.file_name_split_3_group_numericUpDown.Value : -1
                        }
                    },
                    {
                        Tools.RegexCollectionEntryType.file_name_split_4,
                        new Tools.RegexCollectionEntry() {
                            Type = Tools.RegexCollectionEntryType.file_name_split_4,
                            Enabled = config_form.file_name_split_4_enabled_checkBox.Checked,
                            Regex = config_form.file_name_split_4_enabled_checkBox.Checked ? Tools.CreateRegex(config_form.file_name_split_4_regex_textBox.Text) : null,
                            Group = config_form.file_name_split_4_enabled_checkBox.Checked ? (int)config_form.file_name_split_4_group_numericUpDown.Value : -1
                        }
                    }
                };
                #endregion
                #region Verzeichnisse aufsammeln
                var dirs = new List<string>();
                Tools.RegexCollectionEntry regex = null;
                
                // Collects the directories to scan from the dialog's root path and depth.
                Shared.Shared_Tools.GetDirectoryTree(dirs, config_form.pfad_textBox.Text, (uint)config_form.subdir_ebenen_numericUpDown.Value);

                // The file_name key was added just above, so the lookup always succeeds and regex
                // is non-null in the loop.
                regex_collection.TryGetValue(Tools.RegexCollectionEntryType.file_name, out regex);

                foreach (var dir in dirs)
                {
                    // Directory.GetFiles lists only the top level of dir, so the depth of the scan
                    // comes entirely from dirs.
                    foreach (var path in Directory.GetFiles(dir))
                    {
                        var fileinfo = new FileInfo(path);
                        // Starts as true, and each enabled filter ANDs its result into it. A
                        // single failing filter excludes the file; disabled filters leave it
                        // unchanged.
                        var add = true;

                        #region Filterkriterien

                        if (config_form.file_extension_checkBox.Checked)
                        {
                            var dotnet_extension = fileinfo.Extension;
                            var form_extension = config_form.file_extension_textBox.Text;

                            // Removing the dots on both sides lets "pdf" and ".pdf" both match
                            // "a.PDF", and the comparison ignores case. A file with no extension
                            // gives "" and matches only an empty filter text.
                            dotnet_extension = dotnet_extension.Replace(".", "");
                            form_extension = form_extension.Replace(".", "");

                            add &= dotnet_extension.Equals(form_extension, StringComparison.InvariantCultureIgnoreCase);
                        }

                        if (config_form.file_createtime_checkBox.Checked)
                        {
                            // The age is truncated to whole seconds in local time. A file created
                            // 90.7 s ago against a threshold of 90 gives 90 >= 90 and passes.
                            add &= ((int)(DateTime.Now - fileinfo.CreationTime).TotalSeconds) >= (int)config_form.file_createtime_numericUpDown.Value;
                        }

                        if (config_form.file_writetime_checkBox.Checked)
                        {
                            add &= ((int)(DateTime.Now - fileinfo.LastWriteTime).TotalSeconds) >= (int)config_form.file_writetime_numericUpDown.Value;
                        }

                        if (config_form.file_min_size_checkBox.Checked)
                        {
                            // Integer division floors the size to whole KiB. A 2047-byte file
                            // counts as 1, so a minimum of 2 rejects it and a maximum of 1 accepts
                            // it.
                            add &= fileinfo.Length / 1024 >= (long)config_form.file_min_size_numericUpDown.Value;
                        }

                        if (config_form.file_max_size_checkBox.Checked)
                        {
                            add &= fileinfo.Length / 1024 <= (long)config_form.file_max_size_numericUpDown.Value;
                        }
                    
                        // IsMatch succeeds when the pattern occurs anywhere in the file name,
                        // unless the pattern is anchored. An exception during matching rejects
                        // only this file and does not abort the scan.
                        if (regex.Enabled)
                        {
                            try
                            {
                                add &= regex.Regex.IsMatch(fileinfo.Name);
                            }
                            catch (Exception)
                            {
                                add = false;
                            }
                        }
                        #endregion

                        if (add)
                        {
                            files.Add(path);
                        }
                        else
                        {
                            // Rejected files are only logged; they stay in the folder and are not
                            // counted as documents.
                            Console.WriteLine($"[CalreTo.Data.Import.FilesOnly]: Datei \"{fileinfo.Name}\" wird wegen Filterkriterien übersprungen.");
                        }
                    }
                }
                #endregion

                result = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("[CalreTo.Data.Import.FilesOnly]: Exception!\r\n-> " + ex.Message);
            }

            return result;
        }

        public sealed override int GetDocumentCount()
        {
            return files.Count;
        }

        /// <summary>
        /// Returns null both when the list is exhausted and when an exception occurs. The index is
        /// advanced first, so a document that fails is skipped rather than retried by the next
        /// call.
        /// </summary>
        public sealed override IImportDataSource.Document NextDocument()
        {
            IImportDataSource.Document result = null;

            try
            {
                files_idx++;

                #region Abbruchbedingungen
                // Each further call past the end still increments the index and returns null.
                if (files_idx >= files.Count) { return null; }
                #endregion

                var fileinfo = new FileInfo(files[files_idx]);
                var archiv_guid = settings.archiv_guid;
                var basket_guid = settings.basket_guid;

                // The separator currently selected in the dialog is passed into the document, not
                // the one that was selected at Init.
                var trenner = (IImportDataSource.Trennzeichen)((DataWrapper)config_form.trennzeichen_comboBox.SelectedItem).data;
                var zuweisung_antworten = new List<IImportDataSource.Zuweisung_Antwort>();

                #region Zuweisungen durchlaufen
                // Each assignment produces exactly one answer holding a one-element value list, in
                // the same order as settings.zuweisungen.
                foreach (var zuweisung in this.settings.zuweisungen)
                {
                    var dbfeld = zuweisung.dbfieldname;
                    var art = zuweisung.zuweisungsart;
                    // For db_feld assignments, wert starts as one of the field names from
                    // GetFields and is replaced by the resolved value. The checks below run in a
                    // fixed order (owner, subfolder, regex, file info), and once erledigt is set
                    // the later checks are skipped.
                    var wert = zuweisung.wert;

                    // Only db_feld assignments are resolved here. Any other kind passes its configured
                    // value through unchanged.
                    if (art == IImportDataSource.Zuweisung_Anfrage_Zuweisungsart.db_feld)
                    {
                        var erledigt = false;

                        #region Besitzer
                        if (!erledigt)
                        {
                            var prefix = "Besitzer";

                            // StartsWith covers both "Besitzer" and "Besitzer ohne Domain".
                            if (wert.ToString().StartsWith(prefix))
                            {
                                string owner;
                                try { owner = File.GetAccessControl(fileinfo.FullName).GetOwner(typeof(NTAccount)).ToString(); }
                                // Mono has no ACLs here: the owner is the Unix owner of the file (Mono.Posix).
                                catch (PlatformNotSupportedException) { owner = ((dynamic)Activator.CreateInstance(Type.GetType("Mono.Unix.UnixFileInfo, Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true), fileinfo.FullName)).OwnerUser.UserName; }

                                if (wert.ToString().Contains(" ohne Domain"))
                                {
                                    var x = owner.Split(new Char[] { '\\' }, 2);
                                    if (x.Length == 2) { owner = x[1]; }
                                }

                                wert = owner;
                                erledigt = true;
                            }
                        }
                        #endregion
                        #region Unterordner
                        if (!erledigt)
                        {
                            var prefix = "Unterordner - Ebene ";

                            if (wert.ToString().StartsWith(prefix))
                            {
                                // A suffix that is not a number makes int.Parse throw, and the
                                // outer catch then returns null for the whole document.
                                var i = int.Parse(wert.ToString().Substring(prefix.Length));
                                // For example, root "C:\in\" is trimmed to "C:\in", giving x =
                                // [C:, in] and z = 1. A file in "C:\in\a\b" gives y = [C:, in, a,
                                // b]. Level 0 is then "in" (the root's own name), level 1 is "a",
                                // level 2 is "b", and level 3 falls outside y and becomes "".
                                var x = config_form.pfad_textBox.Text.TrimEnd(Path.DirectorySeparatorChar).Split(new char[] { Path.DirectorySeparatorChar });
                                var y = fileinfo.DirectoryName.Split(new char[] { Path.DirectorySeparatorChar });
                                var z = x.Length - 1;

                                if ((z + i) < y.Length)
                                {
                                    wert = y[z + i];
                                }
                                else
                                {
                                    wert = "";
                                }

                                erledigt = true;
                            }
                        }
                        #endregion
                        #region RegEx
                        if (!erledigt)
                        {
                            var prefix = "RegEx #";

                            if (wert.ToString().StartsWith(prefix))
                            {
                                // The number is used directly as the enum value for the collection
                                // lookup.
                                var i = int.Parse(wert.ToString().Substring(prefix.Length));
                                // If there is no entry, the entry is disabled, or matching throws,
                                // erledigt stays false. The value then reaches the file-info
                                // switch, whose default turns it into "".
                                Tools.RegexCollectionEntry regex = null;

                                regex_collection.TryGetValue((Tools.RegexCollectionEntryType)i, out regex);

                                try
                                {
                                    // When the regex does not match or the group number does not
                                    // exist, Groups[...] returns an unsuccessful group whose Value
                                    // is "". The field is then still marked as done, with an empty
                                    // value.
                                    if (regex.Enabled) { wert = regex.Regex.Match(fileinfo.Name).Groups[regex.Group].Value; erledigt = true; }
                                }
                                catch (Exception) { }
                            }
                        }
                        #endregion
                        #region Dateiinfos
                        if (!erledigt)
                        {
                            switch (wert.ToString())
                            {
                                case "Dateiname":
                                    wert = fileinfo.Name;
                                    break;
                                case "Dateiname ohne Erweiterung":
                                    // Only the last extension is cut off: "report.v2.pdf" has
                                    // Extension ".pdf" and yields "report.v2".
                                    var d = fileinfo.Name; d = d.Substring(0, d.Length - fileinfo.Extension.Length); 
                                    wert = d;
                                    break;
                                case "Dateinamenerweiterung":
                                    // Stores the extension without its leading dot, so ".pdf"
                                    // becomes "pdf".
                                    wert = fileinfo.Extension.TrimStart(new char[] { '.' });
                                    break;
                                case "Erstelldatum":
                                    // Dates are passed on as DateTime values, not as formatted
                                    // strings.
                                    wert = fileinfo.CreationTime;
                                    break;
                                case "Änderungsdatum":
                                    wert = fileinfo.LastWriteTime;
                                    break;
                                // Any unrecognized field name, including an unresolved RegEx
                                // field, becomes an empty string.
                                default:
                                    wert = ""; 
                                    break;
                            }
                        }
                        #endregion
                    }

                    zuweisung_antworten.Add(new IImportDataSource.Zuweisung_Antwort(dbfeld, new List<object>() { wert }));
                }
                #endregion

                // Each document carries exactly one file path, namely the current file.
                result = new IImportDataSource.Document(archiv_guid, basket_guid, new List<string>() { files[files_idx] }, zuweisung_antworten, trenner);
            }
            catch (Exception ex)
            {
                Console.WriteLine("[CalreTo.Data.Import.FilesOnly.NextDocument(...)]: Exception!\r\n-> " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Returns true also when nothing was deleted. It returns false only when the delete
        /// throws, for example because the file is locked or no document is current.
        /// </summary>
        public sealed override bool SetImportStatus(IImportDataSource.ImportStatus status)
        {
            bool result = false;

            try
            {
                // Any status other than kritischer_fehler deletes the source file, erfolgreich_mit_fehlern included.
                // Only kritischer_fehler keeps it in the folder. The delete acts on the file last
                // returned by NextDocument.
                if (status != IImportDataSource.ImportStatus.kritischer_fehler) { File.Delete(files[files_idx]); }

                result = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[CalreTo.Data.Import.FilesOnly.SetImportStatus(...)]: Exception!\r\n-> " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Init rebuilds the collection, so NextDocument calls that resolve RegEx fields belong
        /// between Init and End.
        /// </summary>
        public sealed override void End()
        {
            regex_collection.Clear();
            regex_collection = null;
        }

        public sealed override Form GetConfigDialog()
        {
            return config_form;
        }

        /// <summary>
        /// Only the input controls and groups are toggled; the form itself stays enabled.
        /// </summary>
        public sealed override void SetConfigDialogEnabled(bool Enabled, Control Parent = null)
        {
            config_form.pfad_textBox.Enabled = Enabled; config_form.pfad_button.Enabled = Enabled;
            config_form.optionen_groupBox.Enabled = Enabled;
            config_form.file_name_split_groupBox.Enabled = Enabled;
            config_form.filter_groupBox.Enabled = Enabled;
        }

        /// <summary>
        /// Writes one XML element per dialog setting under a CONFIG root and returns the serialized
        /// text, or null on failure. Booleans are written as "True"/"False", which is the exact
        /// form SetConfig compares against.
        /// </summary>
        public sealed override string GetConfig()
        {
            var result = (string)null;

            try
            {
                // Disposing the StreamReader at the end of the using block also disposes this
                // stream.
                var mem = new MemoryStream();
                using (var memr = new StreamReader(mem))
                {
                    var xml_doc = new XmlDocument();
                    var xml_root = xml_doc.CreateElement("CONFIG");

                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "Pfad", config_form.pfad_textBox.Text));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "SubDir_Ebenen", ((int)config_form.subdir_ebenen_numericUpDown.Value).ToString()));
                    // The separator is stored as the integer value of its enum, not as the combo
                    // label.
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "Stichwort_Trennzeichen", ((int)(IImportDataSource.Trennzeichen)((DataWrapper)config_form.trennzeichen_comboBox.SelectedItem).data).ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Name_Regex_Enabled", config_form.file_name_regex_checkBox.Checked.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Name_Regex", config_form.file_name_regex_textBox.Text));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Name_Split_1_Enabled", config_form.file_name_split_1_enabled_checkBox.Checked.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Name_Split_1_Regex", config_form.file_name_split_1_regex_textBox.Text));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Name_Split_1_Group", config_form.file_name_split_1_group_numericUpDown.Value.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Name_Split_2_Enabled", config_form.file_name_split_2_enabled_checkBox.Checked.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Name_Split_2_Regex", config_form.file_name_split_2_regex_textBox.Text));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Name_Split_2_Group", config_form.file_name_split_2_group_numericUpDown.Value.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Name_Split_3_Enabled", config_form.file_name_split_3_enabled_checkBox.Checked.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Name_Split_3_Regex", config_form.file_name_split_3_regex_textBox.Text));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Name_Split_3_Group", config_form.file_name_split_3_group_numericUpDown.Value.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Name_Split_4_Enabled", config_form.file_name_split_4_enabled_checkBox.Checked.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Name_Split_4_Regex", config_form.file_name_split_4_regex_textBox.Text));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Name_Split_4_Group", config_form.file_name_split_4_group_numericUpDown.Value.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Extension_Enabled", config_form.file_extension_checkBox.Checked.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_Extension", config_form.file_extension_textBox.Text));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_CreateTime_Enabled", config_form.file_createtime_checkBox.Checked.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_CreateTime", config_form.file_createtime_numericUpDown.Value.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_WriteTime_Enabled", config_form.file_writetime_checkBox.Checked.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_WriteTime", config_form.file_writetime_numericUpDown.Value.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_MinSize_Enabled", config_form.file_min_size_checkBox.Checked.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_MinSize", config_form.file_min_size_numericUpDown.Value.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_MaxSize_Enabled", config_form.file_max_size_checkBox.Checked.ToString()));
                    xml_root.AppendChild(Shared.Shared_Tools.getXmlElement(xml_doc, "File_MaxSize", config_form.file_max_size_numericUpDown.Value.ToString()));

                    xml_doc.AppendChild(xml_root);
                    xml_doc.Save(mem);
                    // Save leaves the stream position at the end, so it must be rewound before
                    // ReadToEnd, which would otherwise return an empty string.
                    mem.Seek(0, SeekOrigin.Begin);

                    result = memr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[CalreTo.Data.Import.FilesOnly.GetConfig()]: Exception!\r\n-> " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Returns false if the XML cannot be parsed or a required element is missing. Controls
        /// that were already set before the failure keep their new values.
        /// </summary>
        public sealed override bool SetConfig(string config)
        {
            bool result = false;

            try
            {
                var xml_doc = new XmlDocument();
                xml_doc.LoadXml(config);

                var xml_root = xml_doc.DocumentElement;

                // If an element is missing, the indexer returns null and the access throws, which
                // fails the whole call.
                config_form.pfad_textBox.Text = xml_root["Pfad"].InnerText;
                // A NumericUpDown throws when the value lies outside its Minimum and Maximum, so
                // an out-of-range stored value also fails the call.
                config_form.subdir_ebenen_numericUpDown.Value = int.Parse(xml_root["SubDir_Ebenen"].InnerText);

                // The comparison is case-sensitive and matches the output of bool.ToString()
                // written by GetConfig.
                config_form.file_extension_checkBox.Checked = xml_root["File_Extension_Enabled"].InnerText.Equals("True");
                config_form.file_extension_textBox.Text = xml_root["File_Extension"].InnerText;

                config_form.file_createtime_checkBox.Checked = xml_root["File_CreateTime_Enabled"].InnerText.Equals("True");
                config_form.file_createtime_numericUpDown.Value = decimal.Parse(xml_root["File_CreateTime"].InnerText);
                config_form.file_writetime_checkBox.Checked = xml_root["File_WriteTime_Enabled"].InnerText.Equals("True");
                config_form.file_writetime_numericUpDown.Value = decimal.Parse(xml_root["File_WriteTime"].InnerText);

                config_form.file_min_size_checkBox.Checked = xml_root["File_MinSize_Enabled"].InnerText.Equals("True");
                config_form.file_min_size_numericUpDown.Value = decimal.Parse(xml_root["File_MinSize"].InnerText);
                config_form.file_max_size_checkBox.Checked = xml_root["File_MaxSize_Enabled"].InnerText.Equals("True");
                config_form.file_max_size_numericUpDown.Value = decimal.Parse(xml_root["File_MaxSize"].InnerText);

                // Missing split or file-name-regex elements are tolerated here. A failure inside
                // this block skips the remaining assignments in it, including the file-name regex
                // settings that come after split 3.
                try
                {
                    config_form.file_name_split_1_enabled_checkBox.Checked = xml_root["File_Name_Split_1_Enabled"].InnerText.Equals("True");
                    config_form.file_name_split_1_regex_textBox.Text = xml_root["File_Name_Split_1_Regex"].InnerText;
                    config_form.file_name_split_1_group_numericUpDown.Value = decimal.Parse(xml_root["File_Name_Split_1_Group"].InnerText);

                    config_form.file_name_split_2_enabled_checkBox.Checked = xml_root["File_Name_Split_2_Enabled"].InnerText.Equals("True");
                    config_form.file_name_split_2_regex_textBox.Text = xml_root["File_Name_Split_2_Regex"].InnerText;
                    config_form.file_name_split_2_group_numericUpDown.Value = decimal.Parse(xml_root["File_Name_Split_2_Group"].InnerText);

                    config_form.file_name_split_3_enabled_checkBox.Checked = xml_root["File_Name_Split_3_Enabled"].InnerText.Equals("True");
                    config_form.file_name_split_3_regex_textBox.Text = xml_root["File_Name_Split_3_Regex"].InnerText;
                    config_form.file_name_split_3_group_numericUpDown.Value = decimal.Parse(xml_root["File_Name_Split_3_Group"].InnerText);

                    config_form.file_name_regex_checkBox.Checked = xml_root["File_Name_Regex_Enabled"].InnerText.Equals("True");
                    config_form.file_name_regex_textBox.Text = xml_root["File_Name_Regex"].InnerText;
                }
                catch (Exception) { }
                // Has its own try so that a config without the split 4 elements still loads
                // everything else.
                try
                {
                    config_form.file_name_split_4_enabled_checkBox.Checked = xml_root["File_Name_Split_4_Enabled"].InnerText.Equals("True");
                    config_form.file_name_split_4_regex_textBox.Text = xml_root["File_Name_Split_4_Regex"].InnerText;
                    config_form.file_name_split_4_group_numericUpDown.Value = decimal.Parse(xml_root["File_Name_Split_4_Group"].InnerText);
                }
                catch (Exception) { }

                // The separator is applied last. If no combo item carries the stored value, the
                // current selection stays.
                var stichwort_trenner = (IImportDataSource.Trennzeichen)int.Parse(xml_root["Stichwort_Trennzeichen"].InnerText);

                foreach (DataWrapper trennzeichen in config_form.trennzeichen_comboBox.Items)
                {
                    if ((IImportDataSource.Trennzeichen)trennzeichen.data == stichwort_trenner)
                    {
                        config_form.trennzeichen_comboBox.SelectedItem = trennzeichen;
                        break;
                    }
                }

                result = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("[CalreTo.Data.Import.FilesOnly.SetConfig()]: Exception!\r\n-> " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Checks only that the root path is set and exists; the regexes and filter values are not
        /// checked here.
        /// </summary>
        public sealed override bool IsConfigValid()
        {
            bool result = true;

            result &= config_form.pfad_textBox.Text.Length > 0 && Directory.Exists(config_form.pfad_textBox.Text);

            return result;
        }
    }
}
