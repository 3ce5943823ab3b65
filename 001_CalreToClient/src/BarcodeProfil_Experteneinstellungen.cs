/*
 * A dialog that edits one profile's expert settings object in place. The constructor keeps a
 * reference to the caller's object. Load copies its values into the controls through
 * Einstellungen_Laden, and the save button writes the controls back into that same object through
 * Einstellungen_Speichern before closing, so the caller sees the change on its own instance.
 * Cancel closes without writing. Restoring defaults only refills the controls from a new instance,
 * and nothing reaches the caller's object until save is pressed.
 */
using CalreTo.Remoting;
using CalreTo.Shared;
using System;
using static CalreTo.Shared.Debug.Logger;

namespace CalreTo.Client
{
    internal partial class BarcodeProfil_Experteneinstellungen : System.Windows.Forms.Form
    {
        /// <summary>
        /// The caller's settings instance. It is read on Load and overwritten property by property
        /// on save, but never replaced.
        /// </summary>
        Remoting.BarcodeProfil_Experteneinstellungen einstellungen;


        /// <summary>
        /// The constructor only builds the controls and keeps the reference; values are copied into
        /// the controls later, in Load.
        /// </summary>
        internal BarcodeProfil_Experteneinstellungen(Remoting.BarcodeProfil_Experteneinstellungen einstellungen)
        {
            InitializeComponent();
            Shared.Shared_Tools.SetFormVersionText(this);

            this.einstellungen = einstellungen;
        }



        private void BarcodeProfil_Experteneinstellungen_Load(object sender, EventArgs e)
        {
            Einstellungen_Laden(einstellungen);
        }

        private void BarcodeProfil_Experteneinstellungen_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Shared_Tools.RunGC();
        }

        /// <summary>
        /// Writes into the shared object first and then closes; closing also raises FormClosed.
        /// </summary>
        private void speichern_button_Click(object sender, EventArgs e)
        {
            Einstellungen_Speichern(einstellungen);
            this.Close();
        }

        private void standardwerte_button_Click(object sender, EventArgs e)
        {
            string meldung = "";
            meldung += "Sollen die Standardwerte wiederhergestellt werden?\r\n";
            meldung += "\r\n";
            meldung += "Hinweis:\r\n";
            meldung += "Während eines Updates von CalreTo, werden die Einstellungen in den Profilen so angepasst, dass sich die geupdateten Profile genauso verhalten, wie in der vorherigen Version. ";
            meldung += "Dadurch können die Einstellungen von den aktuellen Standardwerten abweichen und es sind ggf. diverse Funktionen und Optimierungen in den geupdateten Profilen nicht verfügbar. ";
            meldung += "Durch das Wiederherstellen der Standardwerte, können alle Funktionen und Optimierungen auch in geupdateten Profilen genutzt werden.";

            // The controls are refilled only on Yes; No leaves the current edits as they are.
            if (System.Windows.Forms.MessageBox.Show(meldung, "Frage?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // A new instance carries the defaults set by its constructor. It is only displayed
                // here, and the profile object stays untouched until save copies the controls into
                // it.
                Remoting.BarcodeProfil_Experteneinstellungen config = new Remoting.BarcodeProfil_Experteneinstellungen();
                Einstellungen_Laden(config);
            }
        }

        /// <summary>
        /// Closes without touching the settings object, so any edits in the controls are discarded,
        /// including restored defaults.
        /// </summary>
        private void abbruch_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// Copies every setting into its control, then calls CheckBoxen_CheckedChanged once by
        /// hand. This call is needed because assigning Checked raises CheckedChanged only when the
        /// value changes, and that event fires before the numeric values are set. Example: a config
        /// with override false and resolution 200 first shows 200; the final call then disables the
        /// field and resets it to 300.
        /// </summary>
        private void Einstellungen_Laden(Remoting.BarcodeProfil_Experteneinstellungen config)
        {
            // Import: Bild-zu-PDF - Konvertierung
            this.Import_Bild_zu_PDF_Uebersteuern_checkBox.Checked = config.import_bild_zu_pdf_uebersteuern;
            // Assigning a value outside the control's Minimum..Maximum throws
            // ArgumentOutOfRangeException. Resolutions must lie in 50..1000, and the quality
            // controls keep the NumericUpDown default range of 0..100.
            this.Import_Bild_zu_PDF_Aufloesung_numericUpDown.Value = config.import_bild_zu_pdf_aufloesung;
            this.Import_Bild_zu_PDF_Qualitaet_numericUpDown.Value = config.import_bild_zu_pdf_qualitaet;

            // PDF: Text-zu-Bild - Konvertierung
            this.PDF_Text_zu_Bild_konvertieren_checkBox.Checked = config.pdf_text_zu_bild_konvertieren;
            this.PDF_Text_zu_Bild_Aufloesung_numericUpDown.Value = config.pdf_text_zu_bild_aufloesung;
            this.PDF_Text_zu_Bild_Qualitaet_numericUpDown.Value = config.pdf_text_zu_bild_qualitaet;

            // Barcodeerkennung - Auflösung
            this.Barcodeerkennung_Aufloesung_numericUpDown.Value = config.barcode_erkennung_aufloesung;

            // diverse Optionen:
            this.Werte_Indexfelder_uebernehmen_checkBox.Checked = config.werte_indexfelder_uebernehmen;
            this.Anmerkungsebenen_verschmelzen_checkBox.Checked = config.anmerkungsebenen_verschmelzen;
            this.Identische_Barcodes_auf_Folgeseiten_ignorieren_checkBox.Checked = config.identische_barcodes_ignorieren;
            this.Bereits_verarbeitete_Doks_ueberspringen_checkBox.Checked = config.bereits_verarbeitete_doks_ueberspringen;
            this.Doks_in_Papierkorb_behalten_checkBox.Checked = config.doks_in_papierkorb_behalten;

            this.Barcodeerkennung_aktiviert_checkBox.Checked = config.barcode_erkennung_aktiv;

            // Init
            CheckBoxen_CheckedChanged(null, new EventArgs());
        }

        /// <summary>
        /// Writes every control back into the given object. The (int) casts drop any fractional
        /// part of the decimal Value.
        /// </summary>
        private void Einstellungen_Speichern(Remoting.BarcodeProfil_Experteneinstellungen config)
        {
            // Import: Bild-zu-PDF - Konvertierung
            config.import_bild_zu_pdf_uebersteuern = this.Import_Bild_zu_PDF_Uebersteuern_checkBox.Checked;
            config.import_bild_zu_pdf_aufloesung = (int)this.Import_Bild_zu_PDF_Aufloesung_numericUpDown.Value;
            config.import_bild_zu_pdf_qualitaet = (int)this.Import_Bild_zu_PDF_Qualitaet_numericUpDown.Value;

            // PDF: Text-zu-Bild - Konvertierung
            config.pdf_text_zu_bild_konvertieren = this.PDF_Text_zu_Bild_konvertieren_checkBox.Checked;
            config.pdf_text_zu_bild_aufloesung = (int)this.PDF_Text_zu_Bild_Aufloesung_numericUpDown.Value;
            config.pdf_text_zu_bild_qualitaet = (int)this.PDF_Text_zu_Bild_Qualitaet_numericUpDown.Value;

            // Barcodeerkennung - Auflösung
            config.barcode_erkennung_aufloesung = (int)this.Barcodeerkennung_Aufloesung_numericUpDown.Value;

            // diverse Optionen:
            config.werte_indexfelder_uebernehmen = this.Werte_Indexfelder_uebernehmen_checkBox.Checked;
            config.anmerkungsebenen_verschmelzen = this.Anmerkungsebenen_verschmelzen_checkBox.Checked;
            config.identische_barcodes_ignorieren = this.Identische_Barcodes_auf_Folgeseiten_ignorieren_checkBox.Checked;
            config.bereits_verarbeitete_doks_ueberspringen = this.Bereits_verarbeitete_Doks_ueberspringen_checkBox.Checked;
            config.doks_in_papierkorb_behalten = this.Doks_in_Papierkorb_behalten_checkBox.Checked;

            config.barcode_erkennung_aktiv = this.Barcodeerkennung_aktiviert_checkBox.Checked;
        }
        
        /// <summary>
        /// Ties the numeric fields to the two checkboxes. An unchecked override disables the import
        /// resolution and resets it, and an unchecked conversion disables both text-to-image fields
        /// and resets them. The method runs from both checkboxes' CheckedChanged events and once at
        /// the end of loading, with a null sender.
        /// </summary>
        private void CheckBoxen_CheckedChanged(object sender, EventArgs e)
        {
            bool import_bild_zu_pdf_uebersteuern = this.Import_Bild_zu_PDF_Uebersteuern_checkBox.Checked;
            bool pdf_text_zu_bild_konvertieren = this.PDF_Text_zu_Bild_konvertieren_checkBox.Checked;

            // Only the import resolution depends on the override box; the import quality field
            // stays enabled either way.
            Import_Bild_zu_PDF_Aufloesung_numericUpDown.Enabled = import_bild_zu_pdf_uebersteuern;

            PDF_Text_zu_Bild_Aufloesung_numericUpDown.Enabled = pdf_text_zu_bild_konvertieren;
            PDF_Text_zu_Bild_Qualitaet_numericUpDown.Enabled = pdf_text_zu_bild_konvertieren;

            // wenn keine Änderungen notwendig:
            if (import_bild_zu_pdf_uebersteuern == false)
            {
                // Because of this reset, a disabled field always saves as 300, whatever the
                // profile held before. Example: saving a profile that stored 600 with override
                // unchecked changes it to 300.
                Import_Bild_zu_PDF_Aufloesung_numericUpDown.Value = 300;
            }

            if (pdf_text_zu_bild_konvertieren == false)
            {
                // The same reset for text-to-image: a disabled conversion saves resolution 300 and
                // quality 75, which match the constructor defaults of the settings class.
                PDF_Text_zu_Bild_Aufloesung_numericUpDown.Value = 300;
                PDF_Text_zu_Bild_Qualitaet_numericUpDown.Value = 75;
            }
        }
    }
}
