/*
 * Builds the CSV source dialog: the constructor fills the lists for separator, text qualifier,
 * escape character and character encoding with Shared.DataWrapper items and sets defaults. The
 * file button writes a chosen path into the text box.
 */
namespace CalreTo.Data.AutoIndex.CSV
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Linq;

    using Shared;

    internal partial class DataSource_Form : Form
    {
        internal DataSource_Form()
        {
            InitializeComponent();
            tz_comboBox.Items.Add(new Shared.DataWrapper("Semikolon", null, new object[] { ';' }));
            tz_comboBox.Items.Add(new Shared.DataWrapper("Komma", null, new object[] { ',' }));
            tz_comboBox.Items.Add(new Shared.DataWrapper("Tabulator", null, new object[] { '\t' }));
            az_comboBox.Items.Add(new Shared.DataWrapper("{Kein}", null, null));
            az_comboBox.Items.Add(new Shared.DataWrapper("Anführungszeichen", null, new object[] { '"' }));
            az_comboBox.Items.Add(new Shared.DataWrapper("Hochkomma", null, new object[] { '\'' }));
            esc_comboBox.Items.Add(new Shared.DataWrapper("{Kein}", null, null));
            esc_comboBox.Items.Add(new Shared.DataWrapper("Backslash", null, new object[] { '\\' }));
            // Defaults are semicolon, no qualifier and no escape; these indexes rely on the order
            // of the Add calls above.
            tz_comboBox.SelectedIndex = 0;
            az_comboBox.SelectedIndex = 0;
            esc_comboBox.SelectedIndex = 0;


            List<Shared.DataWrapper> codePages = new List<Shared.DataWrapper>();
            foreach (System.Text.EncodingInfo info in System.Text.Encoding.GetEncodings())
            {
                System.Text.Encoding enc = info.GetEncoding();
                codePages.Add(new Shared.DataWrapper(enc.CodePage + ": " + enc.EncodingName, enc.CodePage, new object[] { enc }));
            }
            // The sort casts each item's data to Encoding and orders by encoding name, not by the
            // code page number shown at the start of the text.
            codePages = codePages.OrderBy(e => ((System.Text.Encoding)e.data).EncodingName).ToList();
            foreach (Shared.DataWrapper cp in codePages)
            {
                zeichenkodierung_comboBox.Items.Add(cp);
                // The entry with the same code page as Shared.Const.Encoding_OS is preselected; if
                // several match, the last one wins, and if none match, nothing is selected.
                if (Shared.Const.Encoding_OS.CodePage == ((System.Text.Encoding)cp.data).CodePage)
                    zeichenkodierung_comboBox.SelectedIndex = zeichenkodierung_comboBox.Items.Count - 1;
            }
        }

        private void datei_button_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Filter = "CSV-Datei|*.csv|Alle Dateien|*.*";
            // If the dialog is cancelled, the text box keeps its previous path.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                datei_textBox.Text = dlg.FileName;
        }
    }
}
