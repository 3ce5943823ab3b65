/*
 * Collects pairs of files from a configured directory tree and turns each pair into one import
 * document. A pair is a data file with the configured extension and a sibling CSV file with the
 * same base name; the CSV rows supply the field values. All settings live only in the config_form
 * controls: GetConfig and SetConfig turn them into an XML string and back, and Init, NextDocument
 * and GetFields read them at run time. Init fills dokumente, each NextDocument call advances the
 * shared cursor dokumente_idx, and SetImportStatus then acts on the pair that cursor currently
 * selects.
 */
using CalreTo.Data.SDK;
using CalreTo.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Reflection;
using static CalreTo.Data.SDK.IImportDataSource;
using static CalreTo.Data.SDK.IDataSource;

namespace CalreTo.Data.Import.CSV
{
    internal sealed class DataSource : IImportDataSource
    {
        /// <summary>
        /// Captured by Init; NextDocument reads the archive and basket guids and the zuweisungen
        /// list from it, so Init must run first.
        /// </summary>
        private Settings settings;
        private DataSource_Form config_form = new DataSource_Form();
        /// <summary>
        /// Starts at -1 so that the first NextDocument increment selects entry 0; SetImportStatus
        /// works on whatever entry the latest NextDocument call selected.
        /// </summary>
        private int dokumente_idx = -1;

        /// <summary>
        /// Holds the full path of a data file (datei) and the full path of its companion CSV file
        /// (csv).
        /// </summary>
        private struct FileWrapper
        {
            internal string datei;
            internal string csv;
        }

        /// <summary>
        /// Pairs accepted by Init, in the order the directories and then their files were
        /// enumerated.
        /// </summary>
        private readonly List<FileWrapper> dokumente = new List<FileWrapper>();

        public DataSource(PerformHeartBeat_Delegate PerformHeartBeat)
            : base(PerformHeartBeat)
        {
            // Each item carries a Trennzeichen value. NextDocument passes the selected one to
            // Document, and GetConfig stores it as its integer value. Index 0 is selected by
            // default.
            config_form.trennzeichen_comboBox.Items.Add(new DataWrapper("kein Trennzeichen", data: Trennzeichen.kein_trennzeichen));
            config_form.trennzeichen_comboBox.Items.Add(new DataWrapper("Semikolon", data: Trennzeichen.semikolon));
            config_form.trennzeichen_comboBox.Items.Add(new DataWrapper("Komma", data: Trennzeichen.komma));
            config_form.trennzeichen_comboBox.Items.Add(new DataWrapper("Tabulator", data: Trennzeichen.tabulator));
            config_form.trennzeichen_comboBox.Items.Add(new DataWrapper("Pipe", data: Trennzeichen.pipe));
            config_form.trennzeichen_comboBox.SelectedIndex = 0;
        }

        public sealed override string GetModuleName()
            => "Comma-separated values (CSV) - Konnektor";

        public sealed override string GetModuleVersion()
            => Shared_Tools.GetVersion(null, Assembly.GetExecutingAssembly().GetName().Version).ToString("{M}.{m}.{b}{S}");

        public sealed override void Dispose()
        {
            // Setting the field to null makes a second Dispose call do nothing. After disposal,
            // every member that reads the form would throw.
            if (config_form != null)
            {
                config_form.Dispose();
                config_form = null;
            }
        }

        public sealed override List<string> GetFields()
        {
            // Names come from the second grid cell (index 1), in row order. The position in this
            // list is the CSV column index that NextDocument uses for db_feld assignments; the Id
            // cell is not used for this mapping. For example, rows named "Name" and "Datum" map
            // "Datum" to column 1.
            var felder = new List<string>();
            foreach (DataGridViewRow o in config_form.csv_aufbau_dataGridView.Rows)
                felder.Add(o.Cells[1].Value.ToString());
            return felder;
        }

        /// <summary>
        /// The archive guid and the assignments must be configured, while the basket guid is
        /// optional.
        /// </summary>
        public sealed override Konfigurierbarkeit Konfigurierbarkeit_Archiv_Guid()
            => Konfigurierbarkeit.muss_konfiguriert_werden;

        public sealed override Konfigurierbarkeit Konfigurierbarkeit_Basket_Guid()
           => Konfigurierbarkeit.kann_konfiguriert_werden;

        public sealed override Konfigurierbarkeit Konfigurierbarkeit_Zuweisungen()
            => Konfigurierbarkeit.muss_konfiguriert_werden;

        public sealed override bool Init(Settings settings)
        {
            var result = false;

            try
            {
                this.settings = settings;
                var directories = new List<string>();
                // Gathers the directories to scan, starting at the configured path and limited by
                // the subdirectory level setting.
                Shared_Tools.GetDirectoryTree(directories, config_form.pfad_textBox.Text, (uint)config_form.subdir_ebenen_numericUpDown.Value);
                foreach (string d in directories)
                {
                    // The pattern is built from the extension text without its dot, so an
                    // extension of "pdf" gives "*.pdf".
                    foreach (string f in Directory.GetFiles(d, "*." + config_form.file_extension_textBox.Text))
                    {
                        var datei = new FileInfo(f);
                        // Removes as many characters from the end of the full name as the data
                        // extension has, then appends the CSV extension, so the dot is kept. For
                        // example, C:\in\a.pdf with "pdf" and "csv" gives C:\in\a.csv.
                        var csv = new FileInfo(datei.FullName.Substring(0, datei.FullName.Length - config_form.file_extension_textBox.Text.Length) + config_form.csv_extension_textBox.Text);
                        bool uebernahme = true;
                        // A data file without its companion CSV is skipped.
                        uebernahme &= csv.Exists;
                        if (uebernahme)
                        {
                            if (config_form.file_createtime_checkBox.Checked)
                            {
                                // Both files of the pair must be at least the configured number of
                                // seconds old. The age is truncated to whole seconds, so with a
                                // limit of 60 a file created 59.9 s ago counts as 59 and is
                                // skipped.
                                uebernahme &= (int)((DateTime.Now - datei.CreationTime).TotalSeconds) >= (int)config_form.file_createtime_numericUpDown.Value;
                                uebernahme &= (int)((DateTime.Now - csv.CreationTime).TotalSeconds) >= (int)config_form.file_createtime_numericUpDown.Value;
                            }
                            if (config_form.file_writetime_checkBox.Checked)
                            {
                                uebernahme &= (int)((DateTime.Now - datei.LastWriteTime).TotalSeconds) >= (int)config_form.file_writetime_numericUpDown.Value;
                                uebernahme &= (int)((DateTime.Now - csv.LastWriteTime).TotalSeconds) >= (int)config_form.file_writetime_numericUpDown.Value;
                            }
                        }
                        if (uebernahme)
                            dokumente.Add(new FileWrapper() { datei = datei.FullName, csv = csv.FullName });
                        else
                            Console.WriteLine("[CalreTo.Data.Import.CSV]: Datei \"" + datei.Name + "\" wird wegen Filterkriterien übersprungen.");
                    }                
                }
                // True even when no pair qualified. If an exception occurs, the result is false,
                // but pairs added before the exception stay in dokumente.
                result = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("[CalreTo.Data.Import.CSV]: Exception!\r\n-> " + ex.Message);
            }

            return result;
        }

        public sealed override int GetDocumentCount()
            => dokumente.Count;

        public sealed override Document NextDocument()
        {
            Document result = null;

            try
            {
                // The cursor advances before the bounds check. Once the list is exhausted, null is
                // returned; null is also returned after an exception, so the caller sees the two
                // cases the same way.
                dokumente_idx++;
                if (dokumente_idx >= dokumente.Count)
                    return null;
                // The reader settings are read from the form on every call. A null quote or escape
                // character stands for "none", which SetConfig restores from a stored -1.
                char csv_trennzeichen = (char)((DataWrapper)config_form.csv_aufbau_tz_comboBox.SelectedItem).data;
                char? csv_anfuehrung = (char?)((DataWrapper)config_form.csv_aufbau_az_comboBox.SelectedItem).data;
                char? csv_escapezeichen = (char?)((DataWrapper)config_form.csv_aufbau_esc_comboBox.SelectedItem).data;
                Encoding csv_encoding = (Encoding)((DataWrapper)config_form.zeichenkodierung_comboBox.SelectedItem).data;
                using (CSVReader f = new CSVReader(csv_anfuehrung, csv_trennzeichen, csv_escapezeichen, csv_encoding))
                {
                    f.Open(dokumente[dokumente_idx].csv);
                    // When the header option is set, the first row is read and discarded, so it
                    // never becomes a value row.
                    if (config_form.csv_aufbau_ueberschrift_checkBox.Checked)
                        f.ReadLine();
                    var file = new FileInfo(dokumente[dokumente_idx].datei);
                    string archiv_guid = settings.archiv_guid;
                    string basket_guid = settings.basket_guid;                    
                    Trennzeichen trennzeichen = (Trennzeichen)((DataWrapper)config_form.trennzeichen_comboBox.SelectedItem).data;
                    var zuweisung_antworten = new List<Zuweisung_Antwort>();
                    var spaltennamen = GetFields();
                    var csv_records = new List<string[]>();
                    // All remaining rows are loaded into memory; each row is the string array of
                    // its fields.
                    while (true)
                    {
                        var li = f.ReadLine();
                        if (li == null)
                            break;
                        csv_records.Add(li);
                    }

                    foreach (Zuweisung_Anfrage za in settings.zuweisungen)
                    {
                        string feldname = za.dbfieldname;
                        var zuweisungsart = za.zuweisungsart;
                        // By default an assignment yields a single value, the literal za.wert.
                        var zuweisung_werte = new List<object>() { za.wert }; // Normalzuweisung

                        if (zuweisungsart == Zuweisung_Anfrage_Zuweisungsart.db_feld)
                        {
                            // For db_feld, za.wert names a column and is matched case-sensitively
                            // against GetFields. The literal value is then replaced by one entry
                            // per CSV row. Rows that are too short, or a column name that is not
                            // found (index -1), give "" for that row. For example, with columns
                            // Name and Datum and the rows [A, 1.1.] and [B], the value "Datum"
                            // yields ["1.1.", ""].
                            int col_idx = spaltennamen.IndexOf(za.wert.ToString());
                            zuweisung_werte.Clear();
                            foreach (var li in csv_records)
                            {
                                if ((col_idx >= 0) && (col_idx < li.Length))
                                    zuweisung_werte.Add(li[col_idx]);
                                else
                                    zuweisung_werte.Add("");
                            }
                        }
                        zuweisung_antworten.Add(new Zuweisung_Antwort(feldname, zuweisung_werte));
                    }
                    // The data file is passed as the document's file list and the CSV path as the
                    // extra list; both lists have one entry.
                    result = new Document(archiv_guid, basket_guid, new List<string>() { dokumente[dokumente_idx].datei }, zuweisung_antworten, trennzeichen, new List<string>() { dokumente[dokumente_idx].csv });
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[CalreTo.Data.Import.CSV.NextDocument(...)]: Exception!\r\n-> " + ex.Message);
            }

            return result;
        }

        public sealed override bool SetImportStatus(ImportStatus status)
        {
            var result = false;

            try
            {
                // For any status other than kritischer_fehler, both files of the current pair are
                // deleted. After a critical error they stay on disk, so a later Init finds them
                // again. The result is true even when nothing was deleted.
                if (status != ImportStatus.kritischer_fehler)
                {
                    File.Delete(dokumente[dokumente_idx].datei);
                    File.Delete(dokumente[dokumente_idx].csv);
                }
                result = true;
            }
            catch  (Exception ex)
            {
                Console.WriteLine("[CalreTo.Data.Import.CSV.SetImportStatus(...)]: Exception!\r\n-> " + ex.Message);
            }

            return result;
        }

        public sealed override void End()
        {}

        public sealed override Form GetConfigDialog()
            => config_form;

        public sealed override void SetConfigDialogEnabled(bool Enabled, Control Parent = null)
        {
            // The grid is made read-only instead of disabled, so it can still be scrolled and
            // viewed while it is locked.
            config_form.pfad_textBox.Enabled = Enabled;
            config_form.pfad_button.Enabled = Enabled;
            config_form.file_extension_groupBox.Enabled = Enabled;
            config_form.optionen_groupBox.Enabled = Enabled;
            config_form.filter_groupBox.Enabled = Enabled;
            config_form.csv_aufbau_tz_comboBox.Enabled = Enabled;
            config_form.csv_aufbau_az_comboBox.Enabled = Enabled;
            config_form.csv_aufbau_esc_comboBox.Enabled = Enabled;
            config_form.csv_aufbau_ueberschrift_checkBox.Enabled = Enabled;
            config_form.csv_aufbau_dataGridView.ReadOnly = !Enabled;
            config_form.csv_aufbau_button.Enabled = Enabled;
            config_form.csv_aufbau_add_row_button.Enabled = Enabled;
            config_form.csv_aufbau_del_row_button.Enabled = Enabled;
        }

        public sealed override string GetConfig()
        {
            string result = null;

            try
            {
                using (MemoryStream ms = new MemoryStream())
                using (StreamReader sr = new StreamReader(ms))
                {
                    XmlDocument document = new XmlDocument();
                    XmlElement eTop = document.CreateElement("CONFIG");
                    char csv_trennzeichen = (char)((DataWrapper)config_form.csv_aufbau_tz_comboBox.SelectedItem).data;
                    char? csv_anfuehrung = (char?)((DataWrapper)config_form.csv_aufbau_az_comboBox.SelectedItem).data;
                    char? csv_escapezeichen = (char?)((DataWrapper)config_form.csv_aufbau_esc_comboBox.SelectedItem).data;
                    // Characters are stored by their code, and a missing quote or escape character
                    // as -1, so SetConfig can tell "none" apart. For example, ';' becomes 59 and
                    // no quote becomes -1.
                    int tz = (int)csv_trennzeichen;
                    int az = (int?)csv_anfuehrung ?? -1;
                    int esc = (int?)csv_escapezeichen ?? -1;
                    eTop.AppendChild(Shared_Tools.getXmlElement(document, "Pfad", config_form.pfad_textBox.Text));
                    eTop.AppendChild(Shared_Tools.getXmlElement(document, "Erweiterung_Datei", config_form.file_extension_textBox.Text));
                    eTop.AppendChild(Shared_Tools.getXmlElement(document, "Erweiterung_CSV", config_form.csv_extension_textBox.Text));
                    eTop.AppendChild(Shared_Tools.getXmlElement(document, "SubDir_Ebenen", ((int)config_form.subdir_ebenen_numericUpDown.Value).ToString()));
                    eTop.AppendChild(Shared_Tools.getXmlElement(document, "Stichwort_Trennzeichen", ((int)((DataWrapper)config_form.trennzeichen_comboBox.SelectedItem).data).ToString()));
                    // The encoding is stored by its code page number and looked up again by that
                    // number in SetConfig.
                    eTop.AppendChild(Shared_Tools.getXmlElement(document, "Zeichenkodierung_CodePage", ((Encoding)((DataWrapper)config_form.zeichenkodierung_comboBox.SelectedItem).data).CodePage.ToString()));
                    eTop.AppendChild(Shared_Tools.getXmlElement(document, "File_CreateTime_Enabled", config_form.file_createtime_checkBox.Checked.ToString()));
                    eTop.AppendChild(Shared_Tools.getXmlElement(document, "File_CreateTime", config_form.file_createtime_numericUpDown.Value.ToString()));
                    eTop.AppendChild(Shared_Tools.getXmlElement(document, "File_WriteTime_Enabled", config_form.file_writetime_checkBox.Checked.ToString()));
                    eTop.AppendChild(Shared_Tools.getXmlElement(document, "File_WriteTime", config_form.file_writetime_numericUpDown.Value.ToString()));
                    eTop.AppendChild(Shared_Tools.getXmlElement(document, "Aufbau_CSV_Trennzeichen", tz.ToString()));
                    eTop.AppendChild(Shared_Tools.getXmlElement(document, "Aufbau_CSV_Anführungszeichen", az.ToString()));
                    eTop.AppendChild(Shared_Tools.getXmlElement(document, "Aufbau_CSV_Escapezeichen", esc.ToString()));
                    // Written as the exact strings "True" and "False", because SetConfig treats
                    // only "True" as checked.
                    eTop.AppendChild(Shared_Tools.getXmlElement(document, "Aufbau_CSV_Mit_Überschrift", config_form.csv_aufbau_ueberschrift_checkBox.Checked ? "True" : "False"));
                    // One Spalte element is written per grid row, in row order. That order is the
                    // column order GetFields and NextDocument rely on.
                    XmlElement eCols = document.CreateElement("Aufbau_CSV_Spalten");
                    foreach (DataGridViewRow o in config_form.csv_aufbau_dataGridView.Rows)
                    {
                        XmlElement eCol = document.CreateElement("Spalte");
                        eCol.AppendChild(Shared_Tools.getXmlElement(document, "Id", o.Cells[0].Value.ToString()));
                        eCol.AppendChild(Shared_Tools.getXmlElement(document, "Bezeichnung", o.Cells[1].Value.ToString()));
                        eCols.AppendChild(eCol);
                    }
                    eTop.AppendChild(eCols);
                    document.AppendChild(eTop);
                    // The document is saved into the memory stream, which is rewound and read back
                    // as text. On failure the method returns null.
                    document.Save(ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    result = sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[CalreTo.Data.Import.CSV.GetConfig()]: Exception!\r\n-> " + ex.Message);
            }

            return result;
        }

        public sealed override bool SetConfig(string config)
        {
            bool result = false;

            try
            {
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(config);
                XmlElement eTop = xml.DocumentElement;

                // These three values are parsed before any control changes, so a bad value here
                // leaves the form untouched. A failure further down can leave the form partly
                // updated.
                int tz = int.Parse(eTop["Aufbau_CSV_Trennzeichen"].InnerText);
                int az = int.Parse(eTop["Aufbau_CSV_Anführungszeichen"].InnerText);
                int esc = int.Parse(eTop["Aufbau_CSV_Escapezeichen"].InnerText);

                char csv_trennzeichen = (char)tz;
                char? csv_anfuehrung = az < 0 ? default(char?) : (char)az;
                char? csv_escapezeichen = esc < 0 ? default(char?) : (char)esc;

                config_form.pfad_textBox.Text = eTop["Pfad"].InnerText;
                config_form.file_extension_textBox.Text = eTop["Erweiterung_Datei"].InnerText;
                config_form.csv_extension_textBox.Text = eTop["Erweiterung_CSV"].InnerText;
                // The time values are parsed as decimal because GetConfig wrote them from the
                // decimal Value of the numericUpDown controls.
                config_form.subdir_ebenen_numericUpDown.Value = int.Parse(eTop["SubDir_Ebenen"].InnerText);
                config_form.file_createtime_checkBox.Checked = eTop["File_CreateTime_Enabled"].InnerText.Equals("True");
                config_form.file_createtime_numericUpDown.Value = decimal.Parse(eTop["File_CreateTime"].InnerText);
                config_form.file_writetime_checkBox.Checked = eTop["File_WriteTime_Enabled"].InnerText.Equals("True");
                config_form.file_writetime_numericUpDown.Value = decimal.Parse(eTop["File_WriteTime"].InnerText);
                config_form.csv_aufbau_ueberschrift_checkBox.Checked = eTop["Aufbau_CSV_Mit_Überschrift"].InnerText.Equals("True");
                Trennzeichen trennzeichen = (Trennzeichen)int.Parse(eTop["Stichwort_Trennzeichen"].InnerText);
                // If no item matches, the current selection stays as it is; the same holds for the
                // other combo box loops.
                foreach (DataWrapper o in config_form.trennzeichen_comboBox.Items)
                    if ((Trennzeichen)o.data == trennzeichen)
                    {
                        config_form.trennzeichen_comboBox.SelectedItem = o;
                        break;
                    }
                for (int i = 0; i < config_form.csv_aufbau_tz_comboBox.Items.Count; i++)
                    if ((char)((DataWrapper)config_form.csv_aufbau_tz_comboBox.Items[i]).data == csv_trennzeichen)
                    {
                        config_form.csv_aufbau_tz_comboBox.SelectedIndex = i;
                        break;
                    }
                for (int i = 0; i < config_form.csv_aufbau_az_comboBox.Items.Count; i++)
                {
                    // The comparison is lifted to int?, so a stored -1 (null here) matches the
                    // item whose data is null: null == null is true. A stored 34 matches only the
                    // item holding character 34.
                    int? dbaz = (char?)((DataWrapper)config_form.csv_aufbau_az_comboBox.Items[i]).data;
                    if (dbaz == (int?)csv_anfuehrung)
                    {
                        config_form.csv_aufbau_az_comboBox.SelectedIndex = i;
                        break;
                    }
                }
                for (int i = 0; i < config_form.csv_aufbau_esc_comboBox.Items.Count; i++)
                {
                    int? dbesc = (char?)((DataWrapper)config_form.csv_aufbau_esc_comboBox.Items[i]).data;
                    if (dbesc == (int?)csv_escapezeichen)
                    {
                        config_form.csv_aufbau_esc_comboBox.SelectedIndex = i;
                        break;
                    }
                }

                // The grid rows are rebuilt in XML order, which restores the column positions that
                // the db_feld mapping depends on.
                config_form.csv_aufbau_dataGridView.Rows.Clear();
                foreach (XmlNode x in eTop["Aufbau_CSV_Spalten"].ChildNodes)
                    config_form.csv_aufbau_dataGridView.Rows.Add(int.Parse(x["Id"].InnerText), x["Bezeichnung"].InnerText);
                // If the code page element is missing, cannot be parsed or is unknown, the
                // encoding falls back to Const.Encoding_OS before the matching combo item is
                // searched.
                Encoding zeichenkodierung_db = Const.Encoding_OS;
                try
                {
                    zeichenkodierung_db = Encoding.GetEncoding(int.Parse(eTop["Zeichenkodierung_CodePage"].InnerText));
                }
                catch (Exception)
                { }
                for (int i = 0; i < config_form.zeichenkodierung_comboBox.Items.Count; i++)
                    if (zeichenkodierung_db.CodePage == ((Encoding)((DataWrapper)config_form.zeichenkodierung_comboBox.Items[i]).data).CodePage)
                    {
                        config_form.zeichenkodierung_comboBox.SelectedIndex = i;
                        break;
                    }

                result = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("[CalreTo.Data.Import.CSV.SetConfig()]: Exception!\r\n-> " + ex.Message);
            }

            return result;
        }

        public sealed override bool IsConfigValid()
        {
            var felder = GetFields();

            var result = true;
            // The path must be non-empty and must exist when the check runs.
            result &= config_form.pfad_textBox.Text.Length > 0
                && Directory.Exists(config_form.pfad_textBox.Text);
            result &= config_form.file_extension_textBox.Text.Length > 0;
            result &= config_form.csv_extension_textBox.Text.Length > 0;
            // Each pass removes the first name and checks it against the remaining ones without
            // regard to case, so the list ["Name", "name"] fails. An empty grid passes this check.
            while (felder.Count > 0)
            {
                string feld = felder[0];
                felder.RemoveAt(0);
                result &= !felder.Contains(feld, StringComparer.InvariantCultureIgnoreCase); // Case-insensitive
            }

            return result;
        }
    }
}
