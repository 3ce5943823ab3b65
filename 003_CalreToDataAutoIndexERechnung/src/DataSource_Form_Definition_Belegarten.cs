/*
 * Modal editor for a Belegart_Definitionen object. ShowDialog wraps the caller's object, Load
 * copies it into the controls, and saving writes the controls back into that object before
 * closing. Reset swaps in a fresh default object and reloads from it. Read-only mode locks all
 * editors plus save and reset.
 */
using CalreTo.Shared;

using System;
using System.Windows.Forms;

namespace CalreTo.Data.AutoIndex.ERechnung
{
  internal partial class DataSource_Form_Definition_Belegarten : Form
  {
    private bool form_is_enabled;
    private DataSource_Form.Belegart_Definitionen belegart_definitionen;
    /// <summary>
    /// Cell indexes for reading rows. The order must match the designer's columns: Belegcode,
    /// Belegart, Beträge invertieren.
    /// </summary>
    private enum Definition_DGV_Columns
    {
      Code = 0,
      Belegart,
      Betraege_invertieren
    }
    private DataSource_Form_Definition_Belegarten(DataSource_Form.Belegart_Definitionen current_definition, bool ReadOnly)
    {
      InitializeComponent();
      form_is_enabled = !ReadOnly;
      belegart_definitionen = current_definition;
    }
    private void DataSource_Form_Definition_Belegarten_Load(object sender, EventArgs e)
    {
      standard_belegart_textBox.Text = belegart_definitionen.standard_belegart;
      standard_betraege_invertieren_checkBox.Checked = belegart_definitionen.standard_betraege_invertieren;
      definition_belegarten_aktiv_checkBox.Checked = belegart_definitionen.belegarten_definieren_enabled;
      // Clearing first stops a reload after reset from appending the defaults below the old rows.
      definition_belegarten_dataGridView.Rows.Clear();
      foreach (var item in belegart_definitionen.belegart_definitionen)
      {
        definition_belegarten_dataGridView.Rows.Add(item.code, item.belegart, item.betraege_invertieren);
      }
      // Assigning Checked its current value raises no CheckedChanged, so the handler is called
      // directly to sync the grid's enabled state and colour.
      definition_belegarten_aktiv_checkBox_CheckedChanged(sender, e);
    }
    private void DataSource_Form_Definition_Belegarten_Shown(object sender, EventArgs e)
    {
      // Abbruch stays enabled so a read-only dialog can still be closed.
      if (!form_is_enabled)
      {
        standard_belegart_textBox.ReadOnly = true;
        standard_betraege_invertieren_checkBox.Enabled = false;
        definition_belegarten_aktiv_checkBox.Enabled = false;
        definition_belegarten_dataGridView.ReadOnly = true;
        speichern_button.Enabled = false;
        reset_button.Enabled = false;
      }
    }
    private void definition_belegarten_aktiv_checkBox_CheckedChanged(object sender, EventArgs e)
    {
      definition_belegarten_dataGridView.Enabled = definition_belegarten_aktiv_checkBox.Checked;
      definition_belegarten_dataGridView.ForeColor = definition_belegarten_aktiv_checkBox.Checked ? System.Drawing.Color.Black : System.Drawing.Color.LightGray;
      definition_belegarten_dataGridView.ClearSelection();
    }
    internal static DataSource_Form.Belegart_Definitionen ShowDialog(DataSource_Form.Belegart_Definitionen current_definition, bool ReadOnly = false)
    {
      var form = new DataSource_Form_Definition_Belegarten(current_definition, ReadOnly);
      // Returns the object held at close: the caller's instance unless reset replaced it.
      form.ShowDialog(); return form.belegart_definitionen;
    }
    private void speichern_button_Click(object sender, EventArgs e)
    {
      // Commits a cell still in edit so its typed value is in Value before rows are read.
      definition_belegarten_dataGridView.EndEdit();
      // The list is rebuilt from the grid, so rows deleted there drop out of the mapping.
      belegart_definitionen.belegart_definitionen.Clear();
      belegart_definitionen.standard_belegart = standard_belegart_textBox.Text;
      belegart_definitionen.standard_betraege_invertieren = standard_betraege_invertieren_checkBox.Checked;
      belegart_definitionen.belegarten_definieren_enabled = definition_belegarten_aktiv_checkBox.Checked;
      foreach (DataGridViewRow item in definition_belegarten_dataGridView.Rows)
      {
        bool row_isnot_empty = false;
        // A row whose every cell is null is skipped.
        foreach (DataGridViewCell cell in item.Cells) { row_isnot_empty |= cell.Value != null; }
        // Missing text becomes "" and an untouched check box becomes false. For example, a row
        // with only code 999 gives code "999", belegart "", and no inversion.
        if (row_isnot_empty) belegart_definitionen.belegart_definitionen.Add(new DataSource_Form.Belegart_Definitionen.Belegart_Definition
        {
          code = item.Cells[(int)Definition_DGV_Columns.Code].Value as string ?? "",
          belegart = item.Cells[(int)Definition_DGV_Columns.Belegart].Value as string ?? "",
          betraege_invertieren = (bool)(item.Cells[(int)Definition_DGV_Columns.Betraege_invertieren].Value ?? false)
        });
      }

      Close();
    }
    private void reset_button_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Wollen sie alle Einstellungen wirklich auf die Standardwerte zurücksetzen?", "Frage?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        // Only this dialog's reference changes; the new object is what ShowDialog returns.
        belegart_definitionen = new DataSource_Form.Belegart_Definitionen();
        DataSource_Form_Definition_Belegarten_Load(sender, e);
      }
    }
    private void abbruch_button_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
