/*
 * Asks the user for the admin password in a small modal dialog and reports whether it matched.
 * Abfrage builds the form with the expected password, shows it modally and returns
 * kennwort_korrekt once the dialog closes. Only the Return path sets that result; Escape or
 * closing the window leaves it null. The button routes through the same key handler.
 */
using System;
using System.Windows.Forms;
using CalreTo.Shared;

namespace CalreTo.Client
{
    internal partial class Admin_Kennwort_Abfragen : Form
    {
        #region Variablen
        private readonly string kennwort;
        /// <summary>
        /// Three states: null when the dialog closed without a submit, otherwise the result of the
        /// last comparison.
        /// </summary>
        private bool? kennwort_korrekt = null;
        #endregion

        #region Konstruktor
        private Admin_Kennwort_Abfragen(string kennwort)
        {
            InitializeComponent();
            this.kennwort = kennwort;
            this.SetFormVersionText();
        }
        #endregion

        #region Methoden
        private void Admin_Kennwort_Abfragen_FormClosed(object sender, FormClosedEventArgs e)
        {
            Shared_Tools.RunGC();
        }
        private void admin_kennwort_textBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch(e.KeyCode)
            {
                case Keys.Escape:
                    Close();
                    break;
                case Keys.Return:
                    // Compares case-sensitively and exactly, so an empty entry matches only an
                    // empty stored password.
                    this.kennwort_korrekt = this.kennwort.Equals(this.admin_kennwort_textBox.Text);
                    Close();
                    break;
                default:
                    break;
            }
        }
        private void admin_kennwort_button_Click(object sender, EventArgs e)
        {
            // Keys.Enter and Keys.Return share one value, so a click takes the Return branch.
            this.admin_kennwort_textBox_KeyDown(null, new KeyEventArgs(Keys.Enter));
        }
        #endregion

        #region statische Methoden
        internal static bool? Abfrage(string kennwort)
        {
            Admin_Kennwort_Abfragen abfrage = new Admin_Kennwort_Abfragen(kennwort);
            // ShowDialog blocks until the form closes, so the field is final when read.
            abfrage.ShowDialog();

            return abfrage.kennwort_korrekt;
        }
        #endregion
    }
}
