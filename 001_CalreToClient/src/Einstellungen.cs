/*
 * Settings window that loads the configuration and licence details from the service, edits them
 * and sends the whole configuration back. Nothing is fetched in the constructor; the Load handler
 * fetches both objects, asks for the admin password if one is set and only then fills the
 * controls. Each profile action, and the Registrierung and admin password dialogs, first copies
 * the text and number boxes into the in-memory configuration, so unsaved login edits go along with
 * them. A profile action then changes the list for its kind, saves at once and rebuilds that
 * kind's combo box. Closing the form in any way re-enables the two caller buttons.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using CalreTo.Remoting;
using CalreTo.Shared;

namespace CalreTo.Client
{
    /// <summary>
    /// Settings of the service: DocuWare login, general values, the profiles of the four kinds and
    /// the dialogs Protokoll, Registrierung, admin password as well as backup and restore.
    /// </summary>
    internal partial class Einstellungen : Form
    {
        #region Variablen
        /// <summary>
        /// Service proxy. Every read and save of settings, licence, backup and recovery goes
        /// through it.
        /// </summary>
        private readonly IRemoting remoting;
        /// <summary>
        /// Buttons of the calling window. FormClosed enables them again.
        /// </summary>
        private readonly Button start_button, config_button;
        /// <summary>
        /// Working copy of the service configuration. The form edits it in place, and SetConfig
        /// always sends it as a whole.
        /// </summary>
        private Config config;
        /// <summary>
        /// Licence flags. They decide which profile group boxes are enabled, and they are passed to
        /// the Import and AutoIndex profile dialogs.
        /// </summary>
        private LicenseInfos license_infos;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Only stores the references and sets the caption. The service is first contacted in the
        /// Load handler.
        /// </summary>
        internal Einstellungen(IRemoting remoting, Button start_button, Button config_button)
        {
            InitializeComponent();
            this.remoting = remoting;
            this.start_button = start_button;
            this.config_button = config_button;
            this.SetFormVersionText();
        }

        private void Einstellungen_Load(object sender, EventArgs e)
        {
            try
            {
                // If either call throws, the form shows the error and closes before any field is
                // filled.
                this.config = this.remoting.GetConfig();
                this.license_infos = this.remoting.GetLicenseInfos();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Die Einstellungen konnten nicht geladen werden.\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The return keeps FelderLesen from running on a configuration that was never
                // loaded.
                this.Close();
                return;
            }

            // If an admin password is set, the settings open only with it (null = cancelled)
            if (this.config.admin_kennwort.Length > 0)
            {
                // The result has three states: true means the password is correct, false means it
                // is wrong, and null means the prompt was cancelled. Only false shows an error;
                // both false and null close the form.
                bool? kennwort_korrekt = Admin_Kennwort_Abfragen.Abfrage(this.config.admin_kennwort);
                if (kennwort_korrekt != true)
                {
                    if (kennwort_korrekt == false)
                        MessageBox.Show("Das Admin-Kennwort ist falsch.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }
            }

            this.FelderLesen();
        }

        /// <summary>
        /// This also runs when Load closes the form after a failure or a wrong password, so the
        /// caller's buttons always come back.
        /// </summary>
        private void Einstellungen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // MainForm disabled both buttons when it opened this form
            this.start_button.Enabled = true;
            this.config_button.Enabled = true;
            Shared_Tools.RunGC();
        }
        #endregion

        #region Felder
        /// <summary>
        /// Fills every control from config and license_infos. It is used on load and again after a
        /// recovery.
        /// </summary>
        private void FelderLesen()
        {
            this.ps_baseurl_textBox.Text = this.config.docuware_login_ps_baseurl;
            this.org_textBox.Text = this.config.docuware_login_org;
            this.username_textBox.Text = this.config.docuware_login_username;
            this.password_textBox.Text = this.config.docuware_login_password;
            // The NumericUpDown Value setter rejects numbers outside Minimum..Maximum, so the
            // stored value is clamped first. For example, with a Minimum of 1 a stored 0 is shown
            // as 1.
            this.barcode_max_threads_numericUpDown.Value = Math.Max(this.barcode_max_threads_numericUpDown.Minimum, Math.Min(this.barcode_max_threads_numericUpDown.Maximum, this.config.barcode_max_threads));
            this.ausfuehrungsoffset_numericUpDown.Value = Math.Max(this.ausfuehrungsoffset_numericUpDown.Minimum, Math.Min(this.ausfuehrungsoffset_numericUpDown.Maximum, this.config.profile_ausfuehrungsoffset));
            this.LizenzAnzeigen();
            // Kinds 0 to 3 are Import, Barcode, AutoIndex and QuickFinder, in the order used by
            // Profilliste and Profilauswahl.
            for (int art = 0; art < 4; art++)
                this.ListeFuellen(art);
        }

        /// <summary>
        /// Only copies the boxes into config and sends nothing. Callers send the configuration
        /// afterwards, either through Speichern or through a dialog that saves it.
        /// </summary>
        private void FelderSchreiben()
        {
            this.config.docuware_login_ps_baseurl = this.ps_baseurl_textBox.Text;
            this.config.docuware_login_org = this.org_textBox.Text;
            this.config.docuware_login_username = this.username_textBox.Text;
            this.config.docuware_login_password = this.password_textBox.Text;
            // Mono's NumericUpDown misses an edit typed over the text it last validated, and Value keeps the older number.
            // With UserEdit set, Value first validates the text that the box shows, as after any edit on Windows.
            foreach (NumericUpDown box in new[] { this.barcode_max_threads_numericUpDown, this.ausfuehrungsoffset_numericUpDown })
                typeof(UpDownBase).GetProperty("UserEdit", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(box, true);
            // Both numbers are stored as short. Value is read only after the UserEdit step above,
            // so the text the user typed last is the one that counts.
            this.config.barcode_max_threads = (short)this.barcode_max_threads_numericUpDown.Value;
            this.config.profile_ausfuehrungsoffset = (short)this.ausfuehrungsoffset_numericUpDown.Value;
        }

        /// <summary>
        /// Disabling a group box also disables its combo box and its new, edit and delete buttons,
        /// so unlicensed profile kinds cannot be changed.
        /// </summary>
        private void LizenzAnzeigen()
        {
            this.import_groupBox.Enabled = this.license_infos.license_contains_import;
            this.barcode_groupBox.Enabled = this.license_infos.license_contains_barcode;
            this.autoindex_groupBox.Enabled = this.license_infos.license_contains_autoindex;
            this.quickfinder_groupBox.Enabled = this.license_infos.license_contains_quickfinder;
        }

        /// <summary>
        /// Returns true only when SetConfig reports success. A false result and an exception show
        /// the same message; the exception text is added when there is one.
        /// </summary>
        private bool Speichern()
        {
            try
            {
                if (this.remoting.SetConfig(this.config) == true)
                    return true;
                MessageBox.Show("Die Einstellungen konnten nicht gespeichert werden.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Die Einstellungen konnten nicht gespeichert werden.\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }
        #endregion

        #region Profile
        // Profile kind of a button (by its GroupBox): 0 Import, 1 Barcode, 2 AutoIndex, 3 QuickFinder
        private int Profilart(object sender) => Array.IndexOf(new Control[] { this.import_groupBox, this.barcode_groupBox, this.autoindex_groupBox, this.quickfinder_groupBox }, ((Control)sender).Parent);

        /// <summary>
        /// The arrays here, in Profilauswahl and in Profilart share the order Import, Barcode,
        /// AutoIndex, QuickFinder. One index therefore links a group box, its profile list and its
        /// combo box, so all three must change together.
        /// </summary>
        private IList Profilliste(int art) => new IList[] { this.config.import_profile, this.config.barcode_profile, this.config.autoindex_profile, this.config.quickfinder_profile }[art];

        private ProfileComboBox Profilauswahl(int art) => new ProfileComboBox[] { this.import_comboBox, this.barcode_comboBox, this.autoindex_comboBox, this.quickfinder_comboBox }[art];

        /// <summary>
        /// Rebuilds one kind's combo box from its profile list. Each item wraps the list's own
        /// profile object, which edit and delete later look up by reference. An empty list leaves
        /// nothing selected.
        /// </summary>
        private void ListeFuellen(int art)
        {
            ProfileComboBox combobox = this.Profilauswahl(art);
            combobox.Items.Clear();
            foreach (Profil profil in this.Profilliste(art))
                combobox.Items.Add(new DataWrapper(profil.profilname, profil.guid, profil));
            if (combobox.Items.Count > 0)
                combobox.SelectedIndex = 0;
        }

        /// <summary>
        /// The kind comes from the group box that holds the clicked button. Current box values are
        /// written first, so the profile dialog connects with the login as it is typed, even if it
        /// was never saved.
        /// </summary>
        private void neu_button_Click(object sender, EventArgs e)
        {
            int art = this.Profilart(sender);
            this.FelderSchreiben();
            string url = this.config.docuware_login_ps_baseurl, org = this.config.docuware_login_org, user = this.config.docuware_login_username, pw = this.config.docuware_login_password;
            Profil profil;
            switch (art)
            {
                case 0: profil = ImportProfil.NeuesProfil(url, org, user, pw, this.license_infos); break;
                case 1: profil = BarcodeProfil.NeuesProfil(url, org, user, pw); break;
                case 2: profil = AutoIndexProfil.NeuesProfil(url, org, user, pw, this.license_infos); break;
                default: profil = QuickFinderProfil.NeuesProfil(url, org, user, pw); break;
            }
            // A null profile means the dialog was cancelled, and then nothing changes.
            if (profil != null)
            {
                // the profile dialogs assign no Guid
                profil.guid = this.remoting.GetNextGuid();
                this.Profilliste(art).Add(profil);
                this.Speichern();
                this.ListeFuellen(art);
                // New profiles are appended to the list, so the last item in the refilled box is
                // the one just created.
                this.Profilauswahl(art).SelectedIndex = this.Profilauswahl(art).Items.Count - 1;
            }
        }

        private void bearbeiten_button_Click(object sender, EventArgs e)
        {
            int art = this.Profilart(sender);
            // With nothing selected there is nothing to edit, and the handler returns before any
            // field is written.
            DataWrapper auswahl = (DataWrapper)this.Profilauswahl(art).SelectedItem;
            if (auswahl == null)
                return;
            this.FelderSchreiben();
            string url = this.config.docuware_login_ps_baseurl, org = this.config.docuware_login_org, user = this.config.docuware_login_username, pw = this.config.docuware_login_password;
            Profil profil;
            switch (art)
            {
                case 0: profil = ImportProfil.ProfilAendern(url, org, user, pw, (Remoting.ImportProfil)auswahl.data, this.license_infos); break;
                case 1: profil = BarcodeProfil.ProfilAendern(url, org, user, pw, (Remoting.BarcodeProfil)auswahl.data); break;
                case 2: profil = AutoIndexProfil.ProfilAendern(url, org, user, pw, (Remoting.AutoIndexProfil)auswahl.data, this.license_infos); break;
                default: profil = QuickFinderProfil.ProfilAendern(url, org, user, pw, (Remoting.QuickFinderProfil)auswahl.data); break;
            }
            if (profil != null)
            {
                IList liste = this.Profilliste(art);
                // IndexOf finds the entry by the object held in the wrapper, which is the list's
                // own instance taken by ListeFuellen. The edited profile replaces it at the same
                // position and is selected again after the refill.
                int index = liste.IndexOf(auswahl.data);
                liste[index] = profil;
                this.Speichern();
                this.ListeFuellen(art);
                this.Profilauswahl(art).SelectedIndex = index;
            }
        }

        private void loeschen_button_Click(object sender, EventArgs e)
        {
            int art = this.Profilart(sender);
            DataWrapper auswahl = (DataWrapper)this.Profilauswahl(art).SelectedItem;
            // Nothing changes unless a profile is selected and the user answers Yes. Remove then
            // deletes the list entry by the wrapped object.
            if (auswahl != null && MessageBox.Show($"Soll das Profil \"{auswahl.text}\" wirklich gelöscht werden?", "FRAGE?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.FelderSchreiben();
                this.Profilliste(art).Remove(auswahl.data);
                this.Speichern();
                this.ListeFuellen(art);
            }
        }
        #endregion

        #region Dialoge
        private void protokoll_button_Click(object sender, EventArgs e)
        {
            // Opens modally on the current in-memory configuration, which may hold edits that were
            // never saved.
            new Protokoll(this.remoting, this.config).ShowDialog();
        }

        private void registrierung_button_Click(object sender, EventArgs e)
        {
            // Registrierung sends the whole configuration after reading in a licence
            this.FelderSchreiben();
            new Registrierung(this.config, this.remoting).ShowDialog();
            // The licence may have changed, so the flags are fetched again and the group boxes
            // re-enabled or disabled to match.
            this.license_infos = this.remoting.GetLicenseInfos();
            this.LizenzAnzeigen();
        }

        private void admin_kennwort_button_Click(object sender, EventArgs e)
        {
            // Admin_Kennwort_Setzen sends the whole configuration
            this.FelderSchreiben();
            new Admin_Kennwort_Setzen(this.config, this.remoting).ShowDialog();
        }

        private void sicherung_button_Click(object sender, EventArgs e)
        {
            // The service writes the file (on the same machine)
            SaveFileDialog sfd = new SaveFileDialog() { Filter = "CalreTo Sicherung|*.xml", FileName = "CalreTo_Sicherung.xml" };
            // The chosen path is passed to the service unchanged. Success and failure are shown
            // from the boolean it returns.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (this.remoting.CreateBackup(sfd.FileName))
                    MessageBox.Show("Die Sicherung wurde erfolgreich erstellt.", "INFO!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Die Sicherung konnte nicht erstellt werden.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void wiederherstellen_button_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog() { Filter = "CalreTo Sicherung|*.xml" };
            // The recovery runs only after both a file choice and a Yes to the overwrite question.
            if (ofd.ShowDialog() == DialogResult.OK && MessageBox.Show("Sollen alle Einstellungen durch die der Sicherung ersetzt werden?", "FRAGE?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (this.remoting.RunRecovery(ofd.FileName))
                {
                    // On success the configuration and licence are reloaded from the service and
                    // every control is refilled. Any unsaved edits in the boxes are lost.
                    this.config = this.remoting.GetConfig();
                    this.license_infos = this.remoting.GetLicenseInfos();
                    this.FelderLesen();
                    MessageBox.Show("Die Sicherung wurde erfolgreich wiederhergestellt.", "INFO!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show("Die Sicherung konnte nicht wiederhergestellt werden.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void speichern_button_Click(object sender, EventArgs e)
        {
            this.FelderSchreiben();
            // The form closes only after a successful save. On failure it stays open with the
            // edits intact.
            if (this.Speichern())
                this.Close();
        }

        private void schliessen_button_Click(object sender, EventArgs e)
        {
            // Closes without writing the boxes, so unsaved login and number edits are dropped.
            // Profile changes were already saved when they were made.
            this.Close();
        }
        #endregion
    }
}
