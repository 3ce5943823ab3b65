/*
 * Builds the settings dialog for an IMAP import source and tests the connection it describes. The
 * constructor fills each drop-down with DataWrapper entries that carry the matching enum value,
 * then selects the first entry of each. Login reads the server fields, opens an ImapClient and
 * authenticates by password or by an Azure access token. The login button uses Login to fill the
 * folder lists. The checkbox and auth-mode handlers enable or disable dependent fields and reset
 * them to defaults when they no longer apply.
 */
using CalreTo.Data.SDK;
using CalreTo.Shared;
using GemBox.Email.Imap;
using GemBox.Email.Security;
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace CalreTo.Data.Import.IMAP
{

    // Formdesign
    internal partial class DataSource_Form : Form
    {

        /// <summary>
        /// InitializeComponent must run first because it creates the controls that are filled
        /// below. The order of the Add calls matters because index 0 becomes the default: Basis,
        /// Auto, E-Mail zuerst, Semikolon, verbieten and fehlerordner.
        /// </summary>
        public DataSource_Form()
        {
            InitializeComponent();

            // Add items to lists
            server_auth_mode_comboBox.Items.Add(new DataWrapper("Basis-Authentifizierung", data: new object[] { DataSource.Server_Authentifizierung.basis }));
            server_auth_mode_comboBox.Items.Add(new DataWrapper("Microsoft Office 365 Exchange Online", data: new object[] { DataSource.Server_Authentifizierung.exo_oauth2 }));

            server_verschluesselung_comboBox.Items.Add(new DataWrapper("Auto", data: new object[] { ConnectionSecurity.Auto }));
            server_verschluesselung_comboBox.Items.Add(new DataWrapper("None", data: new object[] { ConnectionSecurity.None }));
            server_verschluesselung_comboBox.Items.Add(new DataWrapper("SSL", data: new object[] { ConnectionSecurity.Implicit }));
            server_verschluesselung_comboBox.Items.Add(new DataWrapper("StartTLS", data: new object[] { ConnectionSecurity.StartTls }));

            wo_reihenfolge_comboBox.Items.Add(new DataWrapper("E-Mail zuerst", data: new object[] { DataSource.Reihenfolge.Email_zuerst }));
            wo_reihenfolge_comboBox.Items.Add(new DataWrapper("Anhänge zuerst", data: new object[] { DataSource.Reihenfolge.Anhaege_zuerst }));

            wo_trennzeichen_comboBox.Items.Add(new DataWrapper("Semikolon", data: new object[] { IImportDataSource.Trennzeichen.semikolon }));
            wo_trennzeichen_comboBox.Items.Add(new DataWrapper("Komma", data: new object[] { IImportDataSource.Trennzeichen.komma }));

            filter_attachment_modus_comboBox.Items.Add(new DataWrapper("Dateianhang verbieten", data: new object[] { DataSource.Filtermodus.verbieten }));
            filter_attachment_modus_comboBox.Items.Add(new DataWrapper("Dateianhang erlauben", data: new object[] { DataSource.Filtermodus.erlauben }));

            filter_attachment_fehlermodus_anhang_comboBox.Items.Add(new DataWrapper("E-Mail in Fehlerordner verschieben", data: new object[] { DataSource.Fehlermodus_Anhang.fehlerordner }));
            filter_attachment_fehlermodus_anhang_comboBox.Items.Add(new DataWrapper("Anhang verwerfen, E-Mail importieren", data: new object[] { DataSource.Fehlermodus_Anhang.anhang_verwerfen }));

            // Set default selection
            server_auth_mode_comboBox.SelectedIndex = 0;
            // These defaults keep every list from being left at index -1, which Login and the
            // handlers would otherwise index or cast from. Setting the auth-mode index also fires
            // server_auth_comboBox_SelectedIndexChanged, because that handler is already wired by
            // InitializeComponent. So the field states for basic authentication are applied at
            // startup.
            server_verschluesselung_comboBox.SelectedIndex = 0;
            wo_reihenfolge_comboBox.SelectedIndex = 0;
            wo_trennzeichen_comboBox.SelectedIndex = 0;
            filter_attachment_modus_comboBox.SelectedIndex = 0;
            filter_attachment_fehlermodus_anhang_comboBox.SelectedIndex = 0;

        }

        /// <summary>
        /// Returns a client that is already connected and authenticated, and the caller must
        /// dispose it. Errors from token retrieval, Connect or Authenticate are not caught here and
        /// reach the caller.
        /// </summary>
        internal GemBox.Email.Imap.ImapClient Login()
        {

            // Get imap settings
            string imapServer = server_host_textBox.Text;
            // The NumericUpDown value is a decimal, so it is cast to the int that the ImapClient
            // constructor takes.
            int imapPort = (int)server_port_numericUpDown.Value;
            var imapSettingsAuth = (DataSource.Server_Authentifizierung)((DataWrapper)server_auth_mode_comboBox.Items[server_auth_mode_comboBox.SelectedIndex]).data;
            ConnectionSecurity imapSettingsSecurity = (ConnectionSecurity)((DataWrapper)server_verschluesselung_comboBox.SelectedItem).data;
            // The checkbox is read once into a local, so the callback captured below uses its
            // state at the time Login ran, not later changes.
            bool acceptAllCertificates = server_zertifikate_vertrauen_checkbox.Checked;

            // Set certificate validation
            System.Net.Security.RemoteCertificateValidationCallback RemoteCertificateValidation = (object obj, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors errors) => { return acceptAllCertificates || errors == System.Net.Security.SslPolicyErrors.None; };

            // Create imap connection
            var imapConnection = new ImapClient(imapServer, imapPort, imapSettingsSecurity, RemoteCertificateValidation);

            // Connect & authenticate
            switch (imapSettingsAuth)
            {
                case DataSource.Server_Authentifizierung.basis:
                    // Connect must come before Authenticate in both branches.
                    imapConnection.Connect(Shared.Const.SslProtocols_Default);
                    imapConnection.Authenticate(server_benutzername_textBox.Text, server_passwort_textBox.Text);
                    break;

                // Uses the OAuth 2.0 client-credentials flow: tenant ID, client ID and client
                // secret from the form are used to obtain a token. The scope is the Exchange
                // Online resource with ".default". GetToken is synchronous, so the UI thread waits
                // for the token request.
                case DataSource.Server_Authentifizierung.exo_oauth2:

                    // get token
                    //         https://learn.microsoft.com/de-de/entra/identity-platform/v2-oauth2-client-creds-grant-flow#second-case-access-token-request-with-a-certificate
                    //         https://learn.microsoft.com/de-de/entra/identity-platform/msal-client-credential-flows?tabs=dotnet
                    //         https://learn.microsoft.com/en-us/entra/identity-platform/v2-oauth2-client-creds-grant-flow#second-case-access-token-request-with-a-certificate
                    //         https://learn.microsoft.com/en-us/entra/identity-platform/msal-client-credential-flows?tabs=dotnet
                    var azureTokenRequestContext = new Azure.Core.TokenRequestContext(scopes: new[] { "https://outlook.office365.com/.default" });
                    var clientSecretCredential = new Azure.Identity.ClientSecretCredential(server_oauth2_tenant_id_textBox.Text, server_oauth2_client_id_textBox.Text, server_oauth2_client_secret_TextBox.Text);
                    string exo_accessToken = clientSecretCredential.GetToken(azureTokenRequestContext).Token;

                    // authenticating
                    imapConnection.Connect(Shared.Const.SslProtocols_Default);
                    // In XOAuth2 mode the user name still selects the mailbox, and the token takes
                    // the place of the password.
                    imapConnection.Authenticate(server_benutzername_textBox.Text, exo_accessToken, ImapAuthentication.XOAuth2);
                    break;
            }

            // Return connection
            return imapConnection;

        }

        private void server_auth_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each mode clears the fields that belong to the other mode. Only the credentials of
            // the active mode keep values. The user name field is left alone because both modes
            // use it.
            if ((DataSource.Server_Authentifizierung)((DataWrapper)server_auth_mode_comboBox.Items[server_auth_mode_comboBox.SelectedIndex]).data == DataSource.Server_Authentifizierung.basis)
            {
                server_oauth2_tenant_id_textBox.Text = "";
                server_oauth2_client_id_textBox.Text = "";
                server_oauth2_client_secret_TextBox.Text = "";

                server_passwort_textBox.Enabled = true;
                server_oauth2_tenant_id_textBox.Enabled = false;
                server_oauth2_client_id_textBox.Enabled = false;
                server_oauth2_client_secret_TextBox.Enabled = false;
            }
            else
            {
                server_passwort_textBox.Text = "";

                server_passwort_textBox.Enabled = false;
                server_oauth2_tenant_id_textBox.Enabled = true;
                server_oauth2_client_id_textBox.Enabled = true;
                server_oauth2_client_secret_TextBox.Enabled = true;
            }
        }

        private void server_login_button_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the client even when listing folders throws. Disconnect
                // is reached only on success.
                using (var imapConnection = Login())
                {
                    // The lists are cleared before folders are fetched, so if ListFolders fails
                    // they stay empty or partly filled.
                    ordner_quelle_comboBox.Items.Clear();

                    ordner_ziel_comboBox.Items.Clear();
                    ordner_fehler_comboBox.Items.Clear();

                    // Target and error lists first get the special destinations from
                    // DataSource.special_destination_folders. Then they get the server folders
                    // sorted by name. The source list gets only the server folders.
                    foreach (var folder in DataSource.special_destination_folders)
                    {
                        ordner_ziel_comboBox.Items.Add(folder);
                        ordner_fehler_comboBox.Items.Add(folder);
                    }

                    foreach (var folder in imapConnection.ListFolders().OrderBy(o => o.Name).ToList())
                    {
                        ordner_quelle_comboBox.Items.Add(folder.Name);

                        ordner_ziel_comboBox.Items.Add(folder.Name);
                        ordner_fehler_comboBox.Items.Add(folder.Name);
                    }

                    imapConnection.Disconnect();
                }

                MessageBox.Show("Die Verbindung konnte erfolgreich aufgebaut werden.", "Info!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Die Verbindung konnte NICHT aufgebaut werden.\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both checkboxes call this handler. The order combo only matters when both the mail and
        /// its attachments are saved. Inline images depend on saving attachments.
        /// </summary>
        private void wo_checkbox_CheckedChanged(object sender, EventArgs e)
        {
            var checkbox_emailUndAnhaenge = wo_email_speichern_checkbox.Checked && wo_anhaenge_speichern_checkBox.Checked;
            var checkbox_anhaenge = wo_anhaenge_speichern_checkBox.Checked;

            wo_reihenfolge_comboBox.Enabled = checkbox_emailUndAnhaenge;
            wo_bilder_speichern_checkBox.Enabled = checkbox_anhaenge;

            // A disabled control is reset to its default, so a hidden setting cannot keep a
            // non-default value.
            if (!checkbox_emailUndAnhaenge) { wo_reihenfolge_comboBox.SelectedIndex = 0; }
            if (!checkbox_anhaenge) { wo_bilder_speichern_checkBox.Checked = false; }
        }

        private void filter_attachment_checkbox_CheckedChanged(object sender, EventArgs e)
        {
            var checkbox = filter_attachment_checkbox.Checked;

            filter_attachment_modus_comboBox.Enabled = checkbox;
            filter_attachment_filename_regex_textBox.Enabled = checkbox;
            filter_attachment_erweiterungen_textBox.Enabled = checkbox;
            filter_attachment_fehlermodus_anhang_comboBox.Enabled = checkbox;

            // Turning the attachment filter off resets its mode, pattern, extensions and error
            // mode to their defaults, matching the startup state.
            if (!checkbox)
            {
                filter_attachment_modus_comboBox.SelectedIndex = 0;
                filter_attachment_filename_regex_textBox.Text = "";
                filter_attachment_erweiterungen_textBox.Text = "";
                filter_attachment_fehlermodus_anhang_comboBox.SelectedIndex = 0;
            }

        }
    }
}
