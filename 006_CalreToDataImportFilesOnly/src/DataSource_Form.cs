/*
 * Code-behind for a form that collects a source folder, subdirectory depth, separator, file
 * filters and up to four filename-extraction patterns, exposing the inputs as internal fields. The
 * folder button writes a chosen path into the path box. One handler, attached to every option
 * checkbox, enables each input only while its checkbox is ticked, matching the disabled start
 * state set at construction.
 */
using System;
using System.Windows.Forms;

namespace CalreTo.Data.Import.FilesOnly
{
    internal partial class DataSource_Form : Form
    {
        #region »Methoden«

        public DataSource_Form()
        {
            InitializeComponent();
        }

        private void pfad_button_Click(object sender, EventArgs e)
        {
            var _dlg = new FolderBrowserDialog();

            // On cancel the path box keeps its current text.
            if (_dlg.ShowDialog() == DialogResult.OK)
            {
                pfad_textBox.Text = _dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Recomputes every input from all checkboxes rather than only the sender, so one handler
        /// serves them all and any call leaves the form consistent.
        /// </summary>
        private void all_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            file_name_split_1_regex_textBox.Enabled = file_name_split_1_enabled_checkBox.Checked;
            file_name_split_1_group_numericUpDown.Enabled = file_name_split_1_enabled_checkBox.Checked;

            file_name_split_2_regex_textBox.Enabled = file_name_split_2_enabled_checkBox.Checked;
            file_name_split_2_group_numericUpDown.Enabled = file_name_split_2_enabled_checkBox.Checked;

            file_name_split_3_regex_textBox.Enabled = file_name_split_3_enabled_checkBox.Checked;
            file_name_split_3_group_numericUpDown.Enabled = file_name_split_3_enabled_checkBox.Checked;

            file_name_split_4_regex_textBox.Enabled = file_name_split_4_enabled_checkBox.Checked;
            file_name_split_4_group_numericUpDown.Enabled = file_name_split_4_enabled_checkBox.Checked;


            // Disabled filter inputs keep their values.
            file_name_regex_textBox.Enabled = file_name_regex_checkBox.Checked;

            file_extension_textBox.Enabled = file_extension_checkBox.Checked;

            file_createtime_numericUpDown.Enabled = file_createtime_checkBox.Checked;
            file_writetime_numericUpDown.Enabled = file_writetime_checkBox.Checked;

            file_min_size_numericUpDown.Enabled = file_min_size_checkBox.Checked;
            file_max_size_numericUpDown.Enabled = file_max_size_checkBox.Checked;
        }

        #endregion //«Methoden«
    }
}   //ns
