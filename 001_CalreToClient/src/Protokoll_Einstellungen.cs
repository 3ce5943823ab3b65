/*
 * Small dialog that shows the line limit of the given History, clamped to the box range.
 * "übernehmen" sends the chosen value to the service through SetHistory_MaxLines and closes the
 * dialog.
 */
using System;
using System.Windows.Forms;
using CalreTo.Remoting;
using CalreTo.Shared;

namespace CalreTo.Client
{
    internal partial class Protokoll_Einstellungen : Form
    {
        #region Variablen
        private readonly IRemoting remoting;
        #endregion

        #region Konstruktor
        internal Protokoll_Einstellungen(History history, IRemoting remoting)
        {
            InitializeComponent();
            this.remoting = remoting;
            // The designer range is 1 to 1,000,000, so a stored 0 shows as 1 and a larger stored
            // value shows as 1,000,000.
            this.max_zeilen_numericUpDown.Value = Math.Max(this.max_zeilen_numericUpDown.Minimum, Math.Min(this.max_zeilen_numericUpDown.Maximum, history.max_lines));
            this.SetFormVersionText();
        }
        #endregion

        #region Methoden
        private void Protokoll_Einstellungen_FormClosed(object sender, FormClosedEventArgs e)
        {
            Shared_Tools.RunGC();
        }

        private void uebernehmen_button_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog closes only if the call returns without an exception. Otherwise it
                // stays open with the value kept.
                this.remoting.SetHistory_MaxLines((int)this.max_zeilen_numericUpDown.Value);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void abbruch_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
