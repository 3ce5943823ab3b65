/*
 * Presents one CSV file as a data source with a single "database" (the file's folder), a single
 * "table" (the file name) and columns taken from the first line. All settings live in the controls
 * of config_form: OpenConnection builds a BufferedCSVReader from them, and GetConfig and SetConfig
 * turn them into XML text and back, with a second parser for an older NUL-separated format. Rows
 * are read through StartReader, then repeated Read and GetData calls, then EndReader. StartReader
 * and GetFields rewind the same shared reader, so they need a successful OpenConnection first.
 */
using CalreTo.Data.SDK;
using CalreTo.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace CalreTo.Data.AutoIndex.CSV
{
    /// <summary>
    /// Keeps the current connection, the row filter and the current row as instance state, so one
    /// instance serves one read at a time.
    /// </summary>
    internal sealed class DataSource : IAutoIndexDataSource
    {
        /// <summary>
        /// Holds every setting of this source in its controls; the instance owns it and disposes it
        /// in Dispose.
        /// </summary>
        private DataSource_Form config_form = new DataSource_Form();
        /// <summary>
        /// Stays null until OpenConnection succeeds and is set back to null when opening fails or
        /// in Dispose.
        /// </summary>
        private CSVReader csvreader;
        /// <summary>
        /// Private copy of the filter handed to StartReader; Read matches each line against it.
        /// </summary>
        private List<IAutoIndexDataSource.Value> where;
        /// <summary>
        /// The last line Read accepted; GetData takes its cells from here and returns null while it
        /// is null.
        /// </summary>
        private string[] zeile;

        public DataSource(IDataSource.PerformHeartBeat_Delegate PerformHeartBeat) : base(PerformHeartBeat) { }

        public sealed override string GetModuleName() => "Comma-separated values (CSV) - Konnektor";
        public sealed override string GetModuleVersion() => Shared_Tools.GetVersion(null, Assembly.GetExecutingAssembly().GetName().Version, null, null, null).ToString("{M}.{m}.{b}{S}");

        public sealed override void Dispose()
        {
            // Closes before disposing, and each member is set to null after disposal, so a second
            // Dispose call skips both blocks.
            this.CloseConnection();

            if (csvreader != null)
            {
                csvreader.Dispose();
                csvreader = null;
            }

            if (config_form != null)
            {
                config_form.Dispose();
                config_form = null;
            }
        }

        public sealed override bool Init(IAutoIndexDataSource.Settings settings)
        {
            // Nothing to init here!

            return true;
        }

        public sealed override bool OpenConnection()
        {
            // Get Encoding:
            Encoding encoding = (Encoding)((DataWrapper)config_form.zeichenkodierung_comboBox.SelectedItem).data;

            // The quote and escape choices are char? because a combo entry may hold null for
            // "none", but a delimiter must always be chosen; each combo needs a selected
            // DataWrapper item or the cast throws.
            csvreader = new BufferedCSVReader((char?)((DataWrapper)config_form.az_comboBox.SelectedItem).data,
                                              (char)((DataWrapper)config_form.tz_comboBox.SelectedItem).data,
                                              (char?)((DataWrapper)config_form.esc_comboBox.SelectedItem).data,
                                              encoding);

            bool result = csvreader.Open(config_form.datei_textBox.Text);

            // On failure no half-opened reader is kept, so CloseConnection then returns false.
            if (result == false)
                csvreader = null;

            return result;
        }

        public sealed override bool CloseConnection()
        {
            // Returns false when nothing is open, without touching the reader.
            return csvreader != null && csvreader.Close();
        }

        public sealed override List<IAutoIndexDataSource.Database> GetDatabases()
        {
            // Only the path text is used and the file is not opened; for example
            // "C:\data\orders.csv" gives the database name "C:\data".
            IAutoIndexDataSource.Database db = new IAutoIndexDataSource.Database(id: 0, dbname: new FileInfo(config_form.datei_textBox.Text).DirectoryName, displaytext: null, obj: null);
            return new List<IAutoIndexDataSource.Database>() { db };
        }

        public sealed override List<IAutoIndexDataSource.Table> GetTables(IAutoIndexDataSource.Database database)
        {
            // Same path as above gives the table name "orders.csv", with an empty schema and id 0.
            IAutoIndexDataSource.Table tb = new IAutoIndexDataSource.Table(id: 0, database: database, tabname: new FileInfo(config_form.datei_textBox.Text).Name, schema: "", displaytext: null, obj: null);
            return new List<IAutoIndexDataSource.Table>() { tb };
        }

        public sealed override List<IAutoIndexDataSource.Field> GetFields(IAutoIndexDataSource.Table table)
        {
            // -> Make sure the reader is at the first position inside the file!
            csvreader.SeekToBegin();

            // Read first line:
            string[] zeile = csvreader.ReadLine();

            // -> Make sure the reader is at the first position inside the file!
            csvreader.SeekToBegin();

            // The reader is rewound both before and after the first line is read, so a later
            // StartReader or Read does not begin partway through the file. The column count comes
            // from the first line alone.
            List<IAutoIndexDataSource.Field> fields = new List<IAutoIndexDataSource.Field>();

            // An empty file gives an empty field list rather than an error.
            if (zeile == null)
                return fields;

            // Field ids are column indexes starting at 0; without a header, three columns are
            // named "Spalte 1", "Spalte 2" and "Spalte 3", counting from 1. Every field gets the
            // data type "Unknown".
            for (int i = 0; i < zeile.Length; i++)
            {
                // Überschrift?
                string name = config_form.ueberschrift_checkBox.Checked ? zeile[i] : "Spalte " + (i + 1).ToString();

                IAutoIndexDataSource.Field fd = new IAutoIndexDataSource.Field(id: i, table: table, fieldname: name, datatype: "Unknown", displaytext: null, obj: null, field_usage: null);

                fields.Add(fd);
            }

            return fields;
        }

        public sealed override bool StartReader(IAutoIndexDataSource.Table table, List<IAutoIndexDataSource.Value> where)
        {
            // The filter is copied, so later changes to the caller's list have no effect on this
            // read.
            this.where = new List<IAutoIndexDataSource.Value>();
            // Clears any earlier row so GetData returns null until Read accepts a line.
            this.zeile = null;

            for (int i = 0; i < where.Count; i++)
                this.where.Add(where[i]);

            // -> Make sure the reader is at the first position inside the file!
            csvreader.SeekToBegin();

            // With the header option set, the first line is consumed here so it is never matched
            // or returned as data.
            if (config_form.ueberschrift_checkBox.Checked == true)
                csvreader.ReadLine(); // skip header

            return true;
        }

        public sealed override bool Read()
        {
            // A filter entry whose value is null makes Read return false at once without reading,
            // so such a filter never yields a row. Read also needs StartReader first, since it
            // uses the filter list.
            for (int i = 0; i < where.Count(); i++)
            {
                if (where[i].value == null)
                    return false;
            }

            // Keeps reading until a line passes every filter entry or the file ends; with an empty
            // filter the first line read is accepted.
            do
            {
                // Read next line:
                string[] ndzeile = csvreader.ReadLine();

                if (ndzeile == null) // --> EOF
                    return false;

                bool uebereinstimmung = true;

                {
                    for (int i = 0; i < where.Count && uebereinstimmung == true; i++)
                    {
                        // A line shorter than a filtered column counts as no match. For example, a
                        // filter on field id 3 rejects the line "a;b;c", which has only indexes 0
                        // to 2.
                        if (where[i].field.id >= ndzeile.Length)
                        {
                            uebereinstimmung = false;
                            break;
                        }

                        // Cells are compared as case-sensitive strings against value.ToString();
                        // both sides are trimmed, as GetData trims, so a cell with surrounding
                        // spaces still matches its trimmed value.
                        uebereinstimmung &= ndzeile[where[i].field.id].Trim().Equals(where[i].value.ToString().Trim());
                    }
                }

                // Only an accepted line is stored; rejected lines leave the earlier row in place
                // until a match replaces it.
                if (uebereinstimmung == true)
                {
                    // Store this line:
                    zeile = ndzeile;
                    return true;
                }
            }
            while (true);
        }

        public sealed override object GetData(IAutoIndexDataSource.Field field)
        {
            // Returns the cell as a trimmed string; a missing column in a short line gives null
            // instead of an exception.
            if (zeile != null && field.id < zeile.Length)
                return zeile[field.id].Trim();

            return null;
        }

        public sealed override bool IsDBNull(IAutoIndexDataSource.Field field)
        {
            // Always false; absence shows up only as null from GetData.
            return false;
        }

        public sealed override bool EndReader()
        {
            where = null;
            // After this the filter list is null, so StartReader must run again before the next
            // Read.
            zeile = null;
            return true;
        }

        public sealed override System.Windows.Forms.Form GetConfigDialog()
        {
            // Returns the same form each time, so edits made in the dialog are what OpenConnection
            // and GetConfig read later.
            return config_form;
        }

        public sealed override string GetConfig()
        {
            try
            {
                using (Stream strm = new MemoryStream())
                using (StreamReader reader = new StreamReader(strm))
                {
                    XmlDocument document = new XmlDocument();

                    // Each setting becomes a child element of CONFIG; characters are stored as
                    // integer codes, so ';' is written as "59".
                    XmlElement CONFIG = document.CreateElement("CONFIG");
                    {
                        // Dateiname
                        string Datei = config_form.datei_textBox.Text;

                        // Gewähltes Trennzeichen
                        char Trennzeichen = (char)((DataWrapper)config_form.tz_comboBox.SelectedItem).data;

                        // Gewähltes Textbegrenzungszeichen
                        char? Anfuehrungszeichen = (char?)((DataWrapper)config_form.az_comboBox.SelectedItem).data;

                        // Gewähltes Escapezeichen
                        char? Escapezeichen = (char?)((DataWrapper)config_form.esc_comboBox.SelectedItem).data;

                        // Gewählte Zeichenkodierung
                        Encoding Zeichenkodierung = (Encoding)((DataWrapper)config_form.zeichenkodierung_comboBox.SelectedItem).data;

                        // Enthält die erste Zeile Überschriften?
                        bool Mit_Überschrift = config_form.ueberschrift_checkBox.Checked;

                        // ### --- XML ---
                        CONFIG.AppendChild(Shared_Tools.getXmlElement(document, "Datei", Datei));
                        CONFIG.AppendChild(Shared_Tools.getXmlElement(document, "Trennzeichen", ((int)Trennzeichen).ToString()));
                        {
                            // A null quote character, meaning none, is written as -1; SetConfig
                            // reads any negative value back as none.
                            int tmp_quote = Anfuehrungszeichen != null ? ((char)Anfuehrungszeichen) : -1;
                            CONFIG.AppendChild(Shared_Tools.getXmlElement(document, "Anführungszeichen", tmp_quote.ToString()));

                            int tmp_escape = Escapezeichen != null ? ((char)Escapezeichen) : -1;
                            CONFIG.AppendChild(Shared_Tools.getXmlElement(document, "Escapezeichen", tmp_escape.ToString()));
                        }
                        // The encoding is kept only as its code page number.
                        CONFIG.AppendChild(Shared_Tools.getXmlElement(document, "Zeichenkodierung_CodePage", Zeichenkodierung.CodePage.ToString()));
                        CONFIG.AppendChild(Shared_Tools.getXmlElement(document, "Mit_Überschrift", Mit_Überschrift == true ? "True" : "False"));
                    }
                    document.AppendChild(CONFIG);

                    // Read to end:
                    document.Save(strm);
                    // Save leaves the stream position at its end, so it is rewound before the
                    // reader reads the XML back as text.
                    strm.Seek(0, SeekOrigin.Begin);
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[CalreTo.Data.AutoIndex.CSV.GetConfig()]: Exception!\r\n-> " + ex.Message);
            }
            // Reached only when an exception was logged; the caller then gets null instead of XML.
            return null;
        }

        public sealed override bool SetConfig(string config)
        {
            // Any non-null text not starting with "<CONFIG>" is handed to the legacy parser.
            if (config != null && config.StartsWith("<CONFIG>") == false)
            {
                Console.WriteLine("[CalreTo.Data.AutoIndex.CSV.SetConfig()]: Legacy-Konfiguration wurde erkannt.");
                return SetConfig_Legacy(config);
            }

            bool result = false;

            // Each setting is applied to the form as soon as it is read, so if a later element is
            // missing or fails to parse, the controls changed before it keep their new values and
            // the result stays false.
            try
            {
                XmlDocument XML_Document = new XmlDocument();
                XML_Document.LoadXml(config);
                XmlElement CONFIG = XML_Document.DocumentElement;

                // "Datei":
                config_form.datei_textBox.Text = CONFIG["Datei"].InnerText;

                // Get "Trennzeichen": -------------------------------------------------------------
                int tz = int.Parse(CONFIG["Trennzeichen"].InnerText);

                // Get "Anführungszeichen": --------------------------------------------------------
                int az = int.Parse(CONFIG["Anführungszeichen"].InnerText);

                // Get "Escapezeichen": ------------------------------------------------------------
                int esc = int.Parse(CONFIG["Escapezeichen"].InnerText);

                // Set Trennzeichen: --------------------
                char tz_ = (char)tz;
                {
                    // The delimiter is chosen by comparing each item's char; with no matching item
                    // the selection stays as it was.
                    for (int i = 0; i < config_form.tz_comboBox.Items.Count; i++)
                    {
                        if ((char)((DataWrapper)config_form.tz_comboBox.Items[i]).data == tz_)
                        {
                            config_form.tz_comboBox.SelectedIndex = i;
                            break;
                        }
                    }
                }

                // Set Anführungszeichen: ---------------
                char? az_ = az >= 0 ? new char?((char)az) : null;
                {
                    // Two nullable values match when both are null or both hold the same code; for
                    // example -1 gives az_ = null, which picks the item whose data is null, and 59
                    // picks the item holding ';'.
                    for (int i = 0; i < config_form.az_comboBox.Items.Count; i++)
                    {
                        int? value1 = (char?)((DataWrapper)config_form.az_comboBox.Items[i]).data;
                        int? value2 = az_;

                        if (value1.GetValueOrDefault() == value2.GetValueOrDefault() && value1.HasValue == value2.HasValue)
                        {
                            config_form.az_comboBox.SelectedIndex = i;
                            break;
                        }
                    }
                }

                // Set Escapezeichen: -------------
                char? esc_ = esc >= 0 ? new char?((char)esc) : null;
                {
                    for (int i = 0; i < config_form.esc_comboBox.Items.Count; i++)
                    {
                        int? value1 = (char?)((DataWrapper)config_form.esc_comboBox.Items[i]).data;
                        int? value2 = esc_;

                        if (value1.GetValueOrDefault() == value2.GetValueOrDefault() && value1.HasValue == value2.HasValue)
                        {
                            config_form.esc_comboBox.SelectedIndex = i;
                            break;
                        }
                    }
                }

                // Get Encoding:
                Encoding encoding = Const.Encoding_OS;
                // A missing element, an unparsable number or an unknown code page all fall back to
                // Const.Encoding_OS without failing the whole call.
                try
                {
                    encoding = Encoding.GetEncoding(int.Parse(CONFIG["Zeichenkodierung_CodePage"].InnerText));
                }
                catch (Exception) { }

                // Set Encoding:
                for (int i = 0; i < config_form.zeichenkodierung_comboBox.Items.Count; i++)
                {
                    Encoding enc1 = encoding;
                    Encoding enc2 = (Encoding)((DataWrapper)config_form.zeichenkodierung_comboBox.Items[i]).data;

                    // Entries are matched by code page only; with no match the current selection
                    // is kept.
                    if (enc1.CodePage == enc2.CodePage)
                    {
                        config_form.zeichenkodierung_comboBox.SelectedIndex = i;
                        break;
                    }
                }

                // "Mit Überschrift":
                config_form.ueberschrift_checkBox.Checked = CONFIG["Mit_Überschrift"].InnerText.Equals("True");

                // Set only after every step has run, so any exception above leaves the result
                // false.
                result = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("[CalreTo.Data.AutoIndex.CSV.SetConfig()]: Exception!\r\n-> " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Reads the older format: the fields are split on '\0' into path, delimiter, quote, escape
        /// and header flag, in that order. A quote or escape of '0' means none, and a header flag
        /// of '1' means true. This format carries no encoding, so the encoding selection is left
        /// unchanged.
        /// </summary>
        private bool SetConfig_Legacy(string config)
        {
            try
            {
                // Too few fields, or an empty one, makes an index throw, and the catch below then
                // returns false. Settings already applied before that point stay on the form.
                string[] ndconfig = config.Split(new char[] { '\0' });

                // "Datei:"
                config_form.datei_textBox.Text = ndconfig[0];

                // Get "Trennzeichen": -------------------------------------------------------------
                char tz = ndconfig[1][0];

                // Get "Anführungszeichen": --------------------------------------------------------
                char? az = ndconfig[2][0] != '0' ? ndconfig[2][0] : (char?)null;

                // Get "Escapezeichen": ------------------------------------------------------------
                char? esc = ndconfig[3][0] != '0' ? ndconfig[3][0] : (char?)null;

                // Set Trennzeichen: --------------------
                {
                    for (int i = 0; i < config_form.tz_comboBox.Items.Count; i++)
                    {
                        if ((char)((DataWrapper)config_form.tz_comboBox.Items[i]).data == tz)
                        {
                            config_form.tz_comboBox.SelectedIndex = i;
                            break;
                        }
                    }
                }

                // Set Anführungszeichen: ---------------
                {
                    for (int i = 0; i < config_form.az_comboBox.Items.Count; i++)
                    {
                        int? value1 = (char?)((DataWrapper)config_form.az_comboBox.Items[i]).data;
                        int? value2 = az;

                        if (value1.GetValueOrDefault() == value2.GetValueOrDefault() && value1.HasValue == value2.HasValue)
                        {
                            config_form.az_comboBox.SelectedIndex = i;
                            break;
                        }
                    }
                }

                // Set Escapezeichen: -------------
                {
                    for (int i = 0; i < config_form.esc_comboBox.Items.Count; i++)
                    {
                        int? value1 = (char?)((DataWrapper)config_form.esc_comboBox.Items[i]).data;
                        int? value2 = esc;

                        if (value1.GetValueOrDefault() == value2.GetValueOrDefault() && value1.HasValue == value2.HasValue)
                        {
                            config_form.esc_comboBox.SelectedIndex = i;
                            break;
                        }
                    }
                }

                // "Mit Überschrift":
                config_form.ueberschrift_checkBox.Checked = ndconfig[4][0] == '1' ? true : false;
            }
            catch (Exception ex)
            {
                Console.WriteLine("[CalreTo.Data.AutoIndex.CSV.SetConfig_Legacy()]: ERROR!\r\n-> " + ex.Message);
                return false;
            }

            // Returning true means only that all five fields could be read, not that each value
            // matched a combo item.
            return true;
        }
    }
}
