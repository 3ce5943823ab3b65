/*
 * Lets the user change or clear the admin password stored in the shared Config and sends the
 * updated config through IRemoting. The old password must match unless reset is checked, which the
 * form forces on load when no password is set. The two new entries must be equal; the "leeren" box
 * empties and locks them, so an empty password is stored. Closing always triggers a garbage
 * collection.
 */
using System;
using System.Windows.Forms;
using CalreTo.Remoting;
using CalreTo.Shared;

namespace CalreTo.Client
{
    internal partial class Admin_Kennwort_Setzen : Form
    {
        #region Variablen
        private readonly Config config;
        private readonly IRemoting remoting;
        #endregion

        #region Konstruktor
        public Admin_Kennwort_Setzen(Config config, IRemoting remoting)
        {
            InitializeComponent();
            this.config = config;
            this.remoting = remoting;
            this.SetFormVersionText();
        }

        private void Admin_Kennwort_Setzen_Load(object sender, EventArgs e)
        {
            // An empty stored password leaves nothing to verify, so reset is forced on and cannot
            // be unchecked.
            if (this.config.admin_kennwort.Length.Equals(0))
            {
                this.kennwort_zuruecksetzen_checkBox.Checked = true;
                this.kennwort_zuruecksetzen_checkBox.Enabled = false;
            }
        }
        #endregion

        #region Methoden
        private void Admin_Kennwort_Setzen_FormClosed(object sender, FormClosedEventArgs e)
        {
            Shared_Tools.RunGC();
        }

        private void kennwort_zuruecksetzen_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.altes_kennwort_textBox.Enabled = !this.kennwort_zuruecksetzen_checkBox.Checked;

            // Clearing keeps a stale old entry from lingering while the box is disabled.
            if (this.kennwort_zuruecksetzen_checkBox.Checked)
                this.altes_kennwort_textBox.Text = "";
        }

        private void leeres_kennwort_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.neues_kennwort_textBox.Enabled = !this.leeres_kennwort_checkBox.Checked;
            this.neues_kennwort_2_textBox.Enabled = !this.leeres_kennwort_checkBox.Checked;

            // Both fields become empty strings, so the equality check passes and an empty password
            // gets saved.
            if (this.leeres_kennwort_checkBox.Checked)
            {
                this.neues_kennwort_textBox.Text = "";
                this.neues_kennwort_2_textBox.Text = "";
            }
        }

        private void kennwort_aendern_button_Click(object sender, EventArgs e)
        {
            // The old password is checked only when reset is off; both comparisons are exact and
            // case-sensitive.
            if (!this.kennwort_zuruecksetzen_checkBox.Checked && !this.altes_kennwort_textBox.Text.Equals(this.config.admin_kennwort))
            {
                MessageBox.Show("Das alte Kennwort stimmt nicht überein.", "Info!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (!this.neues_kennwort_textBox.Text.Equals(this.neues_kennwort_2_textBox.Text))
            {
                MessageBox.Show("Die Kennwörter stimmen nicht überein.", "Info!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Changes the config object held by this form in place before sending it, so if
                // SetConfig throws, the new password is already in that object.
                this.config.admin_kennwort = this.neues_kennwort_textBox.Text;
                this.remoting.SetConfig(this.config);

                MessageBox.Show("Das Admin-Kennwort wurde erfolgreich geändert.", "Info!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.Close();
            }
        }

        private void abbruch_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
