/*
 * Collects the settings for this data source: platform URL, organisation, user name, password, a
 * separator for keyword and table fields, and a flag for showing system fields. The document-type
 * mapping sits in a Belegart_Definitionen object, which the button passes to the Belegarten dialog
 * and then replaces with whatever the dialog returns. ReadOnly locks the input controls but leaves
 * that button active, so the mapping can still be opened for viewing.
 */
#pragma warning disable CS0169 // Remove unused private members

using CalreTo.Shared;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalreTo.Data.AutoIndex.ERechnung
{
  internal partial class DataSource_Form : Form
  {
    /// <summary>
    /// Setting true disables the six input controls. The getter only inverts form_is_enabled, so
    /// flag and controls stay in step only when changed through this property.
    /// </summary>
    internal bool ReadOnly { get { return !form_is_enabled; } set { form_is_enabled = !value; psurl_textbox.Enabled = form_is_enabled; org_textbox.Enabled = form_is_enabled; benutzername_textbox.Enabled = form_is_enabled; password_textbox.Enabled = form_is_enabled; trennzeichen_comboBox.Enabled = form_is_enabled; systemfelder_anzeigen_checkBox.Enabled = form_is_enabled; } }
    bool form_is_enabled = true;
    /// <summary>
    /// Starts with the built-in default mapping and is reassigned after each dialog call.
    /// </summary>
    internal Belegart_Definitionen belegart_definitionen = new Belegart_Definitionen();
    internal DataSource_Form()
    {
      InitializeComponent();
      trennzeichen_comboBox.Items.Add(new DataWrapper("Semikolon", null, new object[] { ';' }));
      trennzeichen_comboBox.Items.Add(new DataWrapper("Komma", null, new object[] { ',' }));
      trennzeichen_comboBox.Items.Add(new DataWrapper("Tabulator", null, new object[] { '\t' }));
      trennzeichen_comboBox.Items.Add(new DataWrapper("Nullzeichen", null, new object[] { '\0' }));
      trennzeichen_comboBox.Items.Add(new DataWrapper("Pipe", null, new object[] { '|' }));
      // Index 1 is the second item, Komma, so a comma is the separator until another is chosen.
      trennzeichen_comboBox.SelectedIndex = 1;
    }
    private void definition_belegarten_button_Click(object sender, EventArgs e)
    {
      // The dialog may edit this object in place or return a different one, so the field is
      // reassigned every time.
      belegart_definitionen = DataSource_Form_Definition_Belegarten.ShowDialog(belegart_definitionen, ReadOnly);
    }
    /// <summary>
    /// Maps a code to a document type name and an invert flag. It also holds a standard type, a
    /// standard invert flag and a switch for the list.
    /// </summary>
    internal class Belegart_Definitionen
    {
      internal struct Belegart_Definition
      {
        public string code;
        public string belegart;
        public bool betraege_invertieren;
      }
      public string standard_belegart = "Handelsrechnung";
      public bool standard_betraege_invertieren = false;
      public bool belegarten_definieren_enabled = true;
      public List<Belegart_Definition> belegart_definitionen;
      public Belegart_Definitionen()
      {
        // Twelve default rows, none inverting amounts. Some codes share a type: for example, 875
        // and 876 both map to Teilrechnung.
        belegart_definitionen = new List<Belegart_Definition>
        {
          new Belegart_Definition { code = "204", belegart = "Abschlagsrechnung",    betraege_invertieren = false },
          new Belegart_Definition { code = "326", belegart = "Abschlagsrechnung",    betraege_invertieren = false },
          new Belegart_Definition { code = "380", belegart = "Handelsrechnung",      betraege_invertieren = false },
          new Belegart_Definition { code = "381", belegart = "Gutschrift",           betraege_invertieren = false },
          new Belegart_Definition { code = "384", belegart = "Korrekturrechnung",    betraege_invertieren = false },
          new Belegart_Definition { code = "387", belegart = "Mietrechnung",         betraege_invertieren = false },
          new Belegart_Definition { code = "389", belegart = "VK-Gutschriftverfahren", betraege_invertieren = false },
          new Belegart_Definition { code = "575", belegart = "Versicherungsrechnung", betraege_invertieren = false },
          new Belegart_Definition { code = "751", belegart = "Buchungshilfe",        betraege_invertieren = false },
          new Belegart_Definition { code = "875", belegart = "Teilrechnung",         betraege_invertieren = false },
          new Belegart_Definition { code = "876", belegart = "Teilrechnung",         betraege_invertieren = false },
          new Belegart_Definition { code = "877", belegart = "Schlussrechnung",      betraege_invertieren = false },
        };
      }
    }
  }
}

#pragma warning restore CS0169 // Remove unused private members
