using CalreTo.Shared;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CalreTo.Client
{
    internal partial class BarcodeProfil_RegExAssist : Form
    {
        /// <summary>
        /// Referenz auf das Textfeld, in dem das Regex-Muster gespeichert ist, das auf dem
        /// Barcodes angewendet wird.
        /// </summary>
        private readonly TextBox regex_tb;

        /// <summary>
        /// Form-Konstruktor.
        /// </summary>
        ///
        /// <param name="regex_tb">Referenz auf das Textfeld, in dem das Regex-Muster gespeichert ist,
        /// das auf dem Barcodes angewendet wird.</param>
        internal BarcodeProfil_RegExAssist(TextBox regex_tb)
        {
            InitializeComponent();
            this.regex_tb = regex_tb;

            Shared_Tools.SetFormVersionText(this);
        }

        private void BarcodeProfil_RegExAssist_Load(object sender, EventArgs e)
        {
            // Edits stay in this dialog until "übernehmen" writes them back.
            regex_textBox.Text = regex_tb.Text;
            // The copied pattern gets the same colouring and test result as typed input.
            regex_textBox_KeyUp(null, new KeyEventArgs(Keys.None));
        }

        /// <summary>
        /// Form-Event, sofern Form geschlossen wird.
        /// </summary>
        ///
        /// <param name="sender">Standard .Net-Eventhandler.</param>
        /// <param name="e">           Standard .Net-Eventhandler.</param>
        private void BarcodeProfil_RegExAssist_FormClosed(object sender, FormClosedEventArgs e)
        {
            Shared_Tools.RunGC();
        }

        /// <summary>
        /// Schaltet das Texteingabefeld für zusätzliche Ziffern ein oder aus, je nachdem ob die
        /// Checkbox "Weitere Zeichen ..." gesetzt bzw. nicht gesetzt ist.
        /// </summary>
        ///
        /// <param name="sender">Standard .Net-Eventhandler.</param>
        /// <param name="e">     Standard .Net-Eventhandler.</param>
        private void weitere_zeichen_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            weitere_zeichen_textBox.Enabled = weitere_zeichen_checkBox.Checked;
            // Each toggle clears the extra characters, so old input does not come back on
            // re-check.
            weitere_zeichen_textBox.Text = "";
        }

        /// <summary>
        /// Schaltet das Texteingabefeld für die Barcodelänge ein oder aus, je nachdem ob die
        /// Checkbox "Länge" gesetzt bzw. nicht gesetzt ist.
        /// </summary>
        ///
        /// <param name="sender">Standard .Net-Eventhandler.</param>
        /// <param name="e">     Standard .Net-Eventhandler.</param>
        private void laenge_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            laenge_numericUpDown.Enabled = laenge_checkBox.Checked;
            // 1 is the control's minimum, so each toggle starts from the smallest valid length.
            laenge_numericUpDown.Value = 1;
        }

        /// <summary>
        /// Erzeugt einen Regex-Ausdruck passend zu den im Generator ausgewählten Inhalten.
        /// Überschreibt das Regex-Textfeld.
        /// </summary>
        ///
        /// <param name="sender">Standard .Net-Eventhandler.</param>
        /// <param name="e">     Standard .Net-Eventhandler.</param>
        private void generator_button_Click(object sender, EventArgs e)
        {
            String complete = "";

            String weitere_zeichen = weitere_zeichen_textBox.Text;
            weitere_zeichen = Regex.Escape(weitere_zeichen);
            // Wichtige Escapings (werden von Microsoft anscheinend nicht in den Regex.Escape-Namespace aufgenommen:
            weitere_zeichen = weitere_zeichen.Replace("]", "\\]");
            // Inside the character class "]" would close it early and "-" would form a range. This
            // runs after Regex.Escape so the added backslashes are not escaped a second time.
            weitere_zeichen = weitere_zeichen.Replace("-", "\\-");

            complete += Regex.Escape(prefix_textBox.Text);

            String zeichen_gruppe = "";
            zeichen_gruppe += ziffern_checkBox.Checked ? "0-9" : "";
            zeichen_gruppe += grossbuchstaben_checkBox.Checked ? "A-Z" : "";
            zeichen_gruppe += kleinbuchstaben_checkBox.Checked ? "a-z" : "";
            zeichen_gruppe += weitere_zeichen_checkBox.Checked ? weitere_zeichen : "";

            // If no character class is chosen, the pattern is just prefix + suffix and the length
            // setting is ignored.
            if (zeichen_gruppe.Length > 0)
            {
                complete += "[" + zeichen_gruppe + "]";

                if (laenge_checkBox.Checked)
                {
                    // Exact count for the class only, without prefix and suffix. Example: digits,
                    // length 8, prefix "AB" gives "AB[0-9]{8}".
                    complete += "{" + ((int)laenge_numericUpDown.Value).ToString() + "}";
                }
                else
                {
                    // Without a length, the class must occur at least once.
                    complete += "+";
                }
            }

            complete += Regex.Escape(suffix_textBox.Text);

            // Textfeld überschreiben:
            regex_textBox.Text = complete;
            // Setting Text in code raises no KeyUp, so colouring and test result are refreshed by
            // hand.
            regex_textBox_KeyUp(null, new KeyEventArgs(Keys.None));
            test_textBox_KeyUp(null, new KeyEventArgs(Keys.None));
        }

        /// <summary>
        /// 1. Prüft die Validität des Regex-Muster-Textfeldes, färbt ggf. die Schrift rot wie ein
        /// Syntaxhighlighter. 2. Aktualisiert das Testergebnis.
        /// </summary>
        ///
        /// <param name="sender">Standard .Net-Eventhandler.</param>
        /// <param name="e">     Standard .Net-Eventhandler.</param>
        private void regex_textBox_KeyUp(object sender, KeyEventArgs e)
        {
            // 1.
            try
            {
                // Built only to check that the pattern compiles.
                Regex regex = new Regex(regex_textBox.Text);
                regex_textBox.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            catch (Exception)
            {
                regex_textBox.ForeColor = System.Drawing.Color.Red;
            }

            // 2.
            test_textBox_KeyUp(null, new KeyEventArgs(Keys.None));
        }

        /// <summary>
        /// 1. Prüft auf Leerfelder in den beiden Textfeldern. 2. Wertet Übereinstimmung des
        /// Regex-Musters (und dessen Validität) auf Test-Zeichenkette aus.
        /// </summary>
        ///
        /// <param name="sender">Standard .Net-Eventhandler.</param>
        /// <param name="e">     Standard .Net-Eventhandler.</param>
        private void test_textBox_KeyUp(object sender, KeyEventArgs e)
        {
            // With either field empty, show the neutral "???" instead of judging, even if the
            // pattern is invalid.
            if (regex_textBox.Text.Length == 0 || test_textBox.Text.Length == 0)
            {
                ergebnis_label.Text = "???";
                ergebnis_label.ForeColor = System.Drawing.SystemColors.ControlText;
                return;
            }

            // Three states: true = full match, false = no full match, null = the pattern does not
            // compile ("RegEx fehlerhaft!").
            bool? matches = false;
            try
            {
                Regex regex = new Regex(regex_textBox.Text);
                // A match counts only if it covers the whole test string. A match as long as the
                // text must start at 0 and reach the end. Example: "[0-9]+" on "12a" yields "12",
                // 2 ≠ 3, so "Passt nicht!".
                matches = regex.Match(test_textBox.Text).Length == test_textBox.Text.Length;
            }
            catch (Exception)
            {
                matches = null;
            }

            if (matches != null)
            {
                if ((bool)matches)
                {
                    ergebnis_label.Text = "OK!";
                    ergebnis_label.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    ergebnis_label.Text = "Passt nicht!";
                    ergebnis_label.ForeColor = System.Drawing.Color.DarkOrange;
                }
            }
            else
            {
                ergebnis_label.Text = "RegEx fehlerhaft!";
                ergebnis_label.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Überschreibt das Eingabefeld für das Regex-Muster mit dem generierten Muster und schließt
        /// den Assistenten.
        /// </summary>
        ///
        /// <param name="sender">Standard .Net-Eventhandler.</param>
        /// <param name="e">     Standard .Net-Eventhandler.</param>
        private void uebernahme_button_Click(object sender, EventArgs e)
        {
            // The only place the caller's text box is written. Closing any other way discards the
            // pattern.
            regex_tb.Text = regex_textBox.Text;
            Close();
        }
    }
}
