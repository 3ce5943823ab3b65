/*
 * Collects the settings for a CSV import: a source folder, file extensions, subdirectory depth, a
 * separator, a character encoding, age filters on the files, and the CSV layout with its list of
 * columns. The constructor fills the drop-downs with DataWrapper items, and each item's data
 * carries the char, null or Encoding that the handlers cast back out. The column grid is filled
 * from the first line of a chosen file through CSVReader, or grown and shrunk one row at a time.
 * Column IDs run from 1 by row position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CalreTo.Shared;
using System.Text;

namespace CalreTo.Data.Import.CSV
{
    partial class DataSource_Form : Form
    {
        internal DataSource_Form()
        {
            InitializeComponent();

            //CSV-Aufbaueinstellungen:

            //Liste Trennzeichen:
            csv_aufbau_tz_comboBox.Items.Add(new DataWrapper("Semikolon", null, ';'));
            csv_aufbau_tz_comboBox.Items.Add(new DataWrapper("Komma", null, ','));
            csv_aufbau_tz_comboBox.Items.Add(new DataWrapper("Tabulator", null, '\t'));

            // Liste Textabgrenzung:
            csv_aufbau_az_comboBox.Items.Add(new DataWrapper("{Kein}", null, null));
            csv_aufbau_az_comboBox.Items.Add(new DataWrapper("Anführungszeichen", null, '"'));
            csv_aufbau_az_comboBox.Items.Add(new DataWrapper("Hochkomma", null, '\''));

            // Liste Maskierungszeichen:
            csv_aufbau_esc_comboBox.Items.Add(new DataWrapper("{Kein}", null, null));
            csv_aufbau_esc_comboBox.Items.Add(new DataWrapper("Backslash", null, '\\'));

            // Standardeinstellungen laden:
            csv_aufbau_tz_comboBox.SelectedIndex = 0;
            // Index 0 selects the semicolon and, for the qualifier and escape lists, the "{Kein}"
            // entry whose null data later becomes a null char?, meaning none.
            csv_aufbau_az_comboBox.SelectedIndex = 0;
            csv_aufbau_esc_comboBox.SelectedIndex = 0;

            // Liste Zeichenkodierung:
            List<DataWrapper> enc_list = new List<DataWrapper>();
            foreach (EncodingInfo enc_info in System.Text.Encoding.GetEncodings())
            {
                var enc = enc_info.GetEncoding();
                enc_list.Add(new DataWrapper($"{enc.CodePage}: {enc.EncodingName}", enc.CodePage, enc));
            }
            // The list is sorted by name before it is added. Each match then selects the item just
            // added, at Count - 1, so the entry for the OS code page ends up selected. If several
            // encodings share that code page, the last one wins.
            enc_list = enc_list.OrderBy(e => ((Encoding)e.data).EncodingName).ToList();
            foreach (DataWrapper enc in enc_list)
            {
                zeichenkodierung_comboBox.Items.Add(enc);
                if (Const.Encoding_OS.CodePage == ((Encoding)enc.data).CodePage)
                {
                    zeichenkodierung_comboBox.SelectedIndex = zeichenkodierung_comboBox.Items.Count - 1;
                }
            }
        }

        private void pfad_button_Click(object sender, EventArgs e)
        {
            // Ermittle das Quellenverzeichnis
            FolderBrowserDialog folder_dialog = new FolderBrowserDialog();
            if (folder_dialog.ShowDialog() == DialogResult.OK)
            {
                pfad_textBox.Text = folder_dialog.SelectedPath;
            }
        }

        private void all_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Both checkboxes share this handler. It re-syncs both spinners, so it does not matter
            // which box fired.
            this.file_createtime_numericUpDown.Enabled = this.file_createtime_checkBox.Checked;
            this.file_writetime_numericUpDown.Enabled = this.file_writetime_checkBox.Checked;
        }

        private void csv_aufbau_button_Click(object sender, EventArgs e)
        {
            // Ermittlung der Daten:
            OpenFileDialog csv_file_dialog = new OpenFileDialog();
            string fil = "";
            // For "csv" the filter becomes "CSV-Dateien|*.csv|Alle Dateien|*.*". An empty
            // extension leaves only the catch-all entry.
            if (this.csv_extension_textBox.Text.Length > 0)
            {
                fil += ("CSV-Dateien|*." + this.csv_extension_textBox.Text);
                fil += "|";
            }
            fil += ("Alle Dateien|*.*");
            csv_file_dialog.Filter = fil;
            if (csv_file_dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The grid is cleared first, so a file that fails to read leaves it empty
                    // behind the error message.
                    this.csv_aufbau_dataGridView.Rows.Clear();
                    var tz = (char)((DataWrapper)csv_aufbau_tz_comboBox.SelectedItem).data;
                    var az = ((char?)((DataWrapper)csv_aufbau_az_comboBox.SelectedItem).data);
                    var esc = ((char?)((DataWrapper)csv_aufbau_esc_comboBox.SelectedItem).data);
                    var enc = ((Encoding)((DataWrapper)zeichenkodierung_comboBox.SelectedItem).data);
                    var header = csv_aufbau_ueberschrift_checkBox.Checked;
                    using (CSVReader csv = new CSVReader(az, tz, esc, enc))
                    {
                        csv.Open(csv_file_dialog.FileName);
                        // Only the first line is read, and its field count sets the number of
                        // columns. Without a header, three fields give rows 1 "Spalte 1" through 3
                        // "Spalte 3".
                        var line = csv.ReadLine();
                        for (int i = 0; i < line.Length; i++)
                        {
                            var z = i + 1;
                            object[] row = { z, (header ? line[i] : "Spalte " + z) };
                            csv_aufbau_dataGridView.Rows.Add(row);
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Beim Verarbeiten der Eingabedatei ist ein Fehler aufgetreten.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void csv_aufbau_add_row_button_Click(object sender, EventArgs e)
        {
            // IDs follow row position: with 3 rows this adds 4 "Spalte 4". Deleting only the last
            // row keeps the numbering free of gaps.
            var new_id = csv_aufbau_dataGridView.Rows.Count + 1;
            csv_aufbau_dataGridView.Rows.Add(new object[] { new_id, "Spalte " + new_id });
        }

        private void csv_aufbau_del_row_button_Click(object sender, EventArgs e)
        {
            // The guard skips an empty grid, where Count - 1 would be -1.
            if (csv_aufbau_dataGridView.Rows.Count > 0)
            {
                csv_aufbau_dataGridView.Rows.RemoveAt(csv_aufbau_dataGridView.Rows.Count - 1);
            }
        }
    }
}
