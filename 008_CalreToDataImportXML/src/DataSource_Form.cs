/*
 * A settings form that collects what an XML import needs: a folder, input file extension,
 * subdirectory depth, separator, age and write-time filters, where the related document comes
 * from, a grid of name/XPath/trim/merge rows and a grid of namespace prefix/URI rows. The
 * constructor fills both combo boxes and sets the initial selections, which fires the change
 * handlers. Those handlers keep dependent inputs enabled or reset and toggle the merge warning.
 * The controls are declared internal, and the form itself starts with Enabled set to false.
 */
using static CalreTo.Data.SDK.IImportDataSource;
using CalreTo.Shared;
using System;
using System.Windows.Forms;

namespace CalreTo.Data.Import.XML
{
    internal partial class DataSource_Form : Form
    {
        /// <summary>
        /// Shown in quelle_xpath_angabe_comboBox; index 0 is Relativ, which the radio handler
        /// restores whenever the XPath option is not chosen.
        /// </summary>
        internal enum Pfadangabe
        {
            Relativ,
            Absolut
        }

        /// <summary>
        /// The explicit values pin each setting's integer, so reordering the members does not
        /// change them.
        /// </summary>
        internal enum Dokumenteinstellung
        {
            Kein_Dokument = 0,
            Pfad_Basisdateiname = 1,
            Pfad_XML = 2,
            XML_Dokument = 3
        }

        /// <summary>
        /// Indexes into a row array; the order must match the column order added to
        /// xml_aufbau_dataGridView: Name, XPath, Trim, Merge.
        /// </summary>
        internal enum Xml_Aufbau_DGV
        {
            Name = 0, XPath = 1, Flag_Trim = 2, Flag_Merge = 3
        }

        /// <summary>
        /// Indexes for xml_namespace_dataGridView rows, matching its column order of Prefix, then
        /// URI.
        /// </summary>
        internal enum Xml_Namespace_DGV
        {
            Prefix = 0, Uri = 1
        }

        public DataSource_Form()
        {
            InitializeComponent();

            trennzeichen_comboBox.Items.Add(new DataWrapper("kein Trennzeichen", null, Trennzeichen.kein_trennzeichen));
            trennzeichen_comboBox.Items.Add(new DataWrapper("Semikolon", null, Trennzeichen.semikolon));
            trennzeichen_comboBox.Items.Add(new DataWrapper("Komma", null, Trennzeichen.komma));
            trennzeichen_comboBox.Items.Add(new DataWrapper("Tabulator", null, Trennzeichen.tabulator));
            trennzeichen_comboBox.Items.Add(new DataWrapper("Pipe", null, Trennzeichen.pipe));

            // The display text is the enum member name with any underscores turned into spaces, so
            // Relativ shows as "Relativ".
            quelle_xpath_angabe_comboBox.Items.Add(new DataWrapper(Pfadangabe.Relativ.GetType().GetEnumName((int)Pfadangabe.Relativ).Replace('_', ' '), null, Pfadangabe.Relativ));
            quelle_xpath_angabe_comboBox.Items.Add(new DataWrapper(Pfadangabe.Absolut.GetType().GetEnumName((int)Pfadangabe.Absolut).Replace('_', ' '), null, Pfadangabe.Absolut));

            // Setting the index fires the SelectedIndexChanged handler, which casts SelectedItem,
            // so the items must be added first. Index 0 is Trennzeichen.kein_trennzeichen, so the merge warning
            // starts visible.
            trennzeichen_comboBox.SelectedIndex = 0;
            quelle_xpath_angabe_comboBox.SelectedIndex = 0;
            // This fires all_radioButton_CheckedChanged, which disables the extension and XPath
            // inputs because neither of their radio buttons is checked.
            quelle_kein_dokument_radioButton.Checked = true;
        }

        private void pfad_button_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            var result = fbd.ShowDialog();

            // On cancel, the previous path text is left unchanged.
            if (result == DialogResult.OK)
            {
                pfad_textBox.Text = fbd.SelectedPath;
            }
        }

        private void trennzeichen_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This cast relies on every item being a DataWrapper carrying a Trennzeichen, as added
            // in the constructor.
            Trennzeichen t = (Trennzeichen)((DataWrapper)trennzeichen_comboBox.SelectedItem).data;

            merge_label.Visible = t == Trennzeichen.kein_trennzeichen;
        }

        private void all_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Both checkboxes route CheckedChanged and CheckStateChanged here, and each call
            // recomputes both states.
            file_createtime_numericUpDown.Enabled = file_createtime_checkBox.Checked;
            file_writetime_numericUpDown.Enabled = file_writetime_checkBox.Checked;
        }

        /// <summary>
        /// All four radio buttons share this handler. It re-enables everything, then resets and
        /// disables the inputs of the options that are not checked. For example, choosing "Kein
        /// Dokument" sets the extension back to "pdf", the path type to Relativ and clears the
        /// XPath.
        /// </summary>
        private void all_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            bool basisdateiname = quelle_basisdateiname_radioButton.Checked;

            bool path = quelle_xpath_radioButton.Checked;

            quelle_basisdateiname_textBox.Enabled = true;
            quelle_xpath_angabe_comboBox.Enabled = true;
            quelle_xpath_textBox.Enabled = true;

            if (!basisdateiname)
            {
               quelle_basisdateiname_textBox.Text = "pdf";
               quelle_basisdateiname_textBox.Enabled = false;
            }

            if (!path)
            {
                quelle_xpath_angabe_comboBox.SelectedIndex = 0;
                quelle_xpath_textBox.Text = "";

                quelle_xpath_angabe_comboBox.Enabled = false;
                quelle_xpath_textBox.Enabled = false;
            }
        }

        private void xml_aufbau_add_row_button_Click(object sender, EventArgs e)
        {
            // The row is sized from ColumnCount, and the checkbox cells start as false rather than
            // null.
            object[] row = new object[xml_aufbau_dataGridView.ColumnCount];
            row[(int)Xml_Aufbau_DGV.Name] = "";
            row[(int)Xml_Aufbau_DGV.XPath] = "";
            row[(int)Xml_Aufbau_DGV.Flag_Trim] = false;
            row[(int)Xml_Aufbau_DGV.Flag_Merge] = false;

            xml_aufbau_dataGridView.Rows.Add(row);
        }

        private void xml_aufbau_del_row_button_Click(object sender, EventArgs e)
        {
            // This removes the last row, not the selected one, and does nothing when the grid is
            // empty.
            if (xml_aufbau_dataGridView.Rows.Count > 0)
            {
                xml_aufbau_dataGridView.Rows.RemoveAt(xml_aufbau_dataGridView.Rows.Count - 1);
            }
        }
        private void xml_namespace_add_row_button_Click(object sender, EventArgs e)
        {
            object[] row = new object[xml_namespace_dataGridView.ColumnCount];
            row[(int)Xml_Namespace_DGV.Prefix] = "";
            row[(int)Xml_Namespace_DGV.Uri] = "";

            xml_namespace_dataGridView.Rows.Add(row);
        }

        private void xml_namespace_del_row_button_Click(object sender, EventArgs e)
        {
            // As with the structure grid, the last row is removed whatever cell is selected.
            if (xml_namespace_dataGridView.Rows.Count > 0)
            {
                xml_namespace_dataGridView.Rows.RemoveAt(xml_namespace_dataGridView.Rows.Count - 1);
            }
        }
    }
}
