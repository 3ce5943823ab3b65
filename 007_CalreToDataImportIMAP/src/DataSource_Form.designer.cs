namespace CalreTo.Data.Import.IMAP
{
    partial class DataSource_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl einstellungen_tabControl;
        private System.Windows.Forms.TabPage servereinstellungen_tabPage;
        private System.Windows.Forms.TabPage maileinstellungen_tabPage;
        private System.Windows.Forms.Label server_host_label;
        private System.Windows.Forms.Label server_port_label;
        private System.Windows.Forms.Label server_passwort_label;
        private System.Windows.Forms.Label server_benutzername_label;
        private System.Windows.Forms.Label ordner_quelle_label;
        private System.Windows.Forms.Label ordner_ziel_label;
        private System.Windows.Forms.Label ordner_fehler_label;
        private System.Windows.Forms.Label server_verschluesselung_label;
        private System.Windows.Forms.Label wo_reihenfolge_label;
        private System.Windows.Forms.Label wo_trennzeichen_label;
        private System.Windows.Forms.TabPage filter_tabPage;
        private System.Windows.Forms.Label filter_attachment_fehlermodus_anhang_label;
        private System.Windows.Forms.Label filter_attachment_erweiterungen_label;
        private System.Windows.Forms.Label filter_attachment_modus_label;
        internal System.Windows.Forms.TextBox server_host_textBox;
        internal System.Windows.Forms.CheckBox server_zertifikate_vertrauen_checkbox;
        internal System.Windows.Forms.TextBox server_passwort_textBox;
        internal System.Windows.Forms.TextBox server_benutzername_textBox;
        internal System.Windows.Forms.ComboBox ordner_quelle_comboBox;
        internal System.Windows.Forms.ComboBox ordner_ziel_comboBox;
        internal System.Windows.Forms.ComboBox ordner_fehler_comboBox;
        internal System.Windows.Forms.ComboBox server_verschluesselung_comboBox;
        internal System.Windows.Forms.ComboBox wo_reihenfolge_comboBox;
        internal System.Windows.Forms.ComboBox wo_trennzeichen_comboBox;
        internal System.Windows.Forms.CheckBox wo_email_speichern_checkbox;
        internal System.Windows.Forms.CheckBox wo_anhaenge_speichern_checkBox;
        internal System.Windows.Forms.CheckBox filter_attachment_checkbox;
        internal System.Windows.Forms.ComboBox filter_attachment_fehlermodus_anhang_comboBox;
        internal System.Windows.Forms.ComboBox filter_attachment_modus_comboBox;
        internal System.Windows.Forms.TextBox filter_attachment_erweiterungen_textBox;
        internal System.Windows.Forms.NumericUpDown server_port_numericUpDown;
        internal System.Windows.Forms.GroupBox server_groupBox;
        internal System.Windows.Forms.Button server_login_button;
        internal System.Windows.Forms.GroupBox ordner_groupBox;
        internal System.Windows.Forms.GroupBox wo_groupBox;
        internal System.Windows.Forms.GroupBox filter_groupbox;
        private System.Windows.Forms.Label filter_anhaenge_anzahl_bis_label;
        private System.Windows.Forms.Label filter_anhaenge_anzahl_von_label;
        internal System.Windows.Forms.NumericUpDown filter_anhaenge_anzahl_bis_numericupdown;
        internal System.Windows.Forms.NumericUpDown filter_anhaenge_anzahl_von_numericupdown;
        private System.Windows.Forms.Label filter_erweiterungen_ignorieren_label;
        internal System.Windows.Forms.TextBox filter_erweiterungen_ignorieren_textBox;
        internal System.Windows.Forms.Label filter_kommagetrennt_label;
        internal System.Windows.Forms.CheckBox wo_bilder_speichern_checkBox;
        private System.Windows.Forms.GroupBox filter_attachment_groupBox;
        private System.Windows.Forms.Label filter_attachment_filename_regex_label;
        private System.Windows.Forms.Label filter_attachment_label;
        internal System.Windows.Forms.TextBox filter_attachment_filename_regex_textBox;
        private System.Windows.Forms.Label server_oauth2_tenant_id_label;
        private System.Windows.Forms.Label server_oauth2_client_secret_label;
        private System.Windows.Forms.Label server_oauth2_client_id_label;
        internal System.Windows.Forms.TextBox server_oauth2_tenant_id_textBox;
        internal System.Windows.Forms.TextBox server_oauth2_client_secret_TextBox;
        internal System.Windows.Forms.TextBox server_oauth2_client_id_textBox;
        internal System.Windows.Forms.ComboBox server_auth_mode_comboBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.einstellungen_tabControl = new System.Windows.Forms.TabControl();
            this.servereinstellungen_tabPage = new System.Windows.Forms.TabPage();
            this.server_login_button = new System.Windows.Forms.Button();
            this.server_groupBox = new System.Windows.Forms.GroupBox();
            this.server_oauth2_client_secret_TextBox = new System.Windows.Forms.TextBox();
            this.server_oauth2_client_secret_label = new System.Windows.Forms.Label();
            this.server_oauth2_client_id_textBox = new System.Windows.Forms.TextBox();
            this.server_oauth2_client_id_label = new System.Windows.Forms.Label();
            this.server_oauth2_tenant_id_textBox = new System.Windows.Forms.TextBox();
            this.server_oauth2_tenant_id_label = new System.Windows.Forms.Label();
            this.server_auth_mode_comboBox = new System.Windows.Forms.ComboBox();
            this.server_port_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.server_verschluesselung_label = new System.Windows.Forms.Label();
            this.server_verschluesselung_comboBox = new System.Windows.Forms.ComboBox();
            this.server_zertifikate_vertrauen_checkbox = new System.Windows.Forms.CheckBox();
            this.server_passwort_textBox = new System.Windows.Forms.TextBox();
            this.server_benutzername_textBox = new System.Windows.Forms.TextBox();
            this.server_passwort_label = new System.Windows.Forms.Label();
            this.server_benutzername_label = new System.Windows.Forms.Label();
            this.server_port_label = new System.Windows.Forms.Label();
            this.server_host_textBox = new System.Windows.Forms.TextBox();
            this.server_host_label = new System.Windows.Forms.Label();
            this.maileinstellungen_tabPage = new System.Windows.Forms.TabPage();
            this.wo_groupBox = new System.Windows.Forms.GroupBox();
            this.wo_bilder_speichern_checkBox = new System.Windows.Forms.CheckBox();
            this.wo_anhaenge_speichern_checkBox = new System.Windows.Forms.CheckBox();
            this.wo_reihenfolge_label = new System.Windows.Forms.Label();
            this.wo_reihenfolge_comboBox = new System.Windows.Forms.ComboBox();
            this.wo_email_speichern_checkbox = new System.Windows.Forms.CheckBox();
            this.wo_trennzeichen_label = new System.Windows.Forms.Label();
            this.wo_trennzeichen_comboBox = new System.Windows.Forms.ComboBox();
            this.ordner_groupBox = new System.Windows.Forms.GroupBox();
            this.ordner_fehler_label = new System.Windows.Forms.Label();
            this.ordner_fehler_comboBox = new System.Windows.Forms.ComboBox();
            this.ordner_ziel_label = new System.Windows.Forms.Label();
            this.ordner_ziel_comboBox = new System.Windows.Forms.ComboBox();
            this.ordner_quelle_label = new System.Windows.Forms.Label();
            this.ordner_quelle_comboBox = new System.Windows.Forms.ComboBox();
            this.filter_tabPage = new System.Windows.Forms.TabPage();
            this.filter_groupbox = new System.Windows.Forms.GroupBox();
            this.filter_attachment_groupBox = new System.Windows.Forms.GroupBox();
            this.filter_attachment_label = new System.Windows.Forms.Label();
            this.filter_attachment_filename_regex_label = new System.Windows.Forms.Label();
            this.filter_attachment_filename_regex_textBox = new System.Windows.Forms.TextBox();
            this.filter_attachment_checkbox = new System.Windows.Forms.CheckBox();
            this.filter_attachment_fehlermodus_anhang_comboBox = new System.Windows.Forms.ComboBox();
            this.filter_attachment_erweiterungen_textBox = new System.Windows.Forms.TextBox();
            this.filter_attachment_erweiterungen_label = new System.Windows.Forms.Label();
            this.filter_attachment_modus_label = new System.Windows.Forms.Label();
            this.filter_attachment_modus_comboBox = new System.Windows.Forms.ComboBox();
            this.filter_attachment_fehlermodus_anhang_label = new System.Windows.Forms.Label();
            this.filter_kommagetrennt_label = new System.Windows.Forms.Label();
            this.filter_erweiterungen_ignorieren_label = new System.Windows.Forms.Label();
            this.filter_erweiterungen_ignorieren_textBox = new System.Windows.Forms.TextBox();
            this.filter_anhaenge_anzahl_bis_label = new System.Windows.Forms.Label();
            this.filter_anhaenge_anzahl_von_label = new System.Windows.Forms.Label();
            this.filter_anhaenge_anzahl_bis_numericupdown = new System.Windows.Forms.NumericUpDown();
            this.filter_anhaenge_anzahl_von_numericupdown = new System.Windows.Forms.NumericUpDown();
            this.einstellungen_tabControl.SuspendLayout();
            this.servereinstellungen_tabPage.SuspendLayout();
            this.server_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.server_port_numericUpDown)).BeginInit();
            this.maileinstellungen_tabPage.SuspendLayout();
            this.wo_groupBox.SuspendLayout();
            this.ordner_groupBox.SuspendLayout();
            this.filter_tabPage.SuspendLayout();
            this.filter_groupbox.SuspendLayout();
            this.filter_attachment_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filter_anhaenge_anzahl_bis_numericupdown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filter_anhaenge_anzahl_von_numericupdown)).BeginInit();
            this.SuspendLayout();
            // 
            // einstellungen_tabControl
            // 
            this.einstellungen_tabControl.Controls.Add(this.servereinstellungen_tabPage);
            this.einstellungen_tabControl.Controls.Add(this.maileinstellungen_tabPage);
            this.einstellungen_tabControl.Controls.Add(this.filter_tabPage);
            this.einstellungen_tabControl.Location = new System.Drawing.Point(13, 13);
            this.einstellungen_tabControl.Name = "einstellungen_tabControl";
            this.einstellungen_tabControl.SelectedIndex = 0;
            this.einstellungen_tabControl.Size = new System.Drawing.Size(407, 307);
            this.einstellungen_tabControl.TabIndex = 0;
            // 
            // servereinstellungen_tabPage
            // 
            this.servereinstellungen_tabPage.BackColor = System.Drawing.SystemColors.Control;
            this.servereinstellungen_tabPage.Controls.Add(this.server_login_button);
            this.servereinstellungen_tabPage.Controls.Add(this.server_groupBox);
            this.servereinstellungen_tabPage.Location = new System.Drawing.Point(4, 22);
            this.servereinstellungen_tabPage.Name = "servereinstellungen_tabPage";
            this.servereinstellungen_tabPage.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.servereinstellungen_tabPage.Size = new System.Drawing.Size(399, 281);
            this.servereinstellungen_tabPage.TabIndex = 0;
            this.servereinstellungen_tabPage.Text = "Servereinstellungen";
            // 
            // server_login_button
            // 
            this.server_login_button.Location = new System.Drawing.Point(7, 250);
            this.server_login_button.Name = "server_login_button";
            this.server_login_button.Size = new System.Drawing.Size(386, 25);
            this.server_login_button.TabIndex = 1;
            this.server_login_button.Text = "Verbindung testen und Ordner laden...";
            this.server_login_button.UseVisualStyleBackColor = true;
            this.server_login_button.Click += new System.EventHandler(this.server_login_button_Click);
            // 
            // server_groupBox
            // 
            this.server_groupBox.Controls.Add(this.server_oauth2_client_secret_TextBox);
            this.server_groupBox.Controls.Add(this.server_oauth2_client_secret_label);
            this.server_groupBox.Controls.Add(this.server_oauth2_client_id_textBox);
            this.server_groupBox.Controls.Add(this.server_oauth2_client_id_label);
            this.server_groupBox.Controls.Add(this.server_oauth2_tenant_id_textBox);
            this.server_groupBox.Controls.Add(this.server_oauth2_tenant_id_label);
            this.server_groupBox.Controls.Add(this.server_auth_mode_comboBox);
            this.server_groupBox.Controls.Add(this.server_port_numericUpDown);
            this.server_groupBox.Controls.Add(this.server_verschluesselung_label);
            this.server_groupBox.Controls.Add(this.server_verschluesselung_comboBox);
            this.server_groupBox.Controls.Add(this.server_zertifikate_vertrauen_checkbox);
            this.server_groupBox.Controls.Add(this.server_passwort_textBox);
            this.server_groupBox.Controls.Add(this.server_benutzername_textBox);
            this.server_groupBox.Controls.Add(this.server_passwort_label);
            this.server_groupBox.Controls.Add(this.server_benutzername_label);
            this.server_groupBox.Controls.Add(this.server_port_label);
            this.server_groupBox.Controls.Add(this.server_host_textBox);
            this.server_groupBox.Controls.Add(this.server_host_label);
            this.server_groupBox.Location = new System.Drawing.Point(7, 6);
            this.server_groupBox.Name = "server_groupBox";
            this.server_groupBox.Size = new System.Drawing.Size(386, 238);
            this.server_groupBox.TabIndex = 0;
            this.server_groupBox.TabStop = false;
            this.server_groupBox.Text = "Anmeldung am Server:";
            // 
            // server_oauth2_client_secret_TextBox
            // 
            this.server_oauth2_client_secret_TextBox.Location = new System.Drawing.Point(95, 182);
            this.server_oauth2_client_secret_TextBox.Name = "server_oauth2_client_secret_TextBox";
            this.server_oauth2_client_secret_TextBox.PasswordChar = '*';
            this.server_oauth2_client_secret_TextBox.Size = new System.Drawing.Size(285, 20);
            this.server_oauth2_client_secret_TextBox.TabIndex = 14;
            // 
            // server_oauth2_client_secret_label
            // 
            this.server_oauth2_client_secret_label.AutoSize = true;
            this.server_oauth2_client_secret_label.Location = new System.Drawing.Point(6, 185);
            this.server_oauth2_client_secret_label.Name = "server_oauth2_client_secret_label";
            this.server_oauth2_client_secret_label.Size = new System.Drawing.Size(70, 13);
            this.server_oauth2_client_secret_label.TabIndex = 13;
            this.server_oauth2_client_secret_label.Text = "Client Secret:";
            // 
            // server_oauth2_client_id_textBox
            // 
            this.server_oauth2_client_id_textBox.Location = new System.Drawing.Point(95, 156);
            this.server_oauth2_client_id_textBox.Name = "server_oauth2_client_id_textBox";
            this.server_oauth2_client_id_textBox.Size = new System.Drawing.Size(285, 20);
            this.server_oauth2_client_id_textBox.TabIndex = 12;
            // 
            // server_oauth2_client_id_label
            // 
            this.server_oauth2_client_id_label.AutoSize = true;
            this.server_oauth2_client_id_label.Location = new System.Drawing.Point(6, 159);
            this.server_oauth2_client_id_label.Name = "server_oauth2_client_id_label";
            this.server_oauth2_client_id_label.Size = new System.Drawing.Size(50, 13);
            this.server_oauth2_client_id_label.TabIndex = 11;
            this.server_oauth2_client_id_label.Text = "Client ID:";
            // 
            // server_oauth2_tenant_id_textBox
            // 
            this.server_oauth2_tenant_id_textBox.Location = new System.Drawing.Point(95, 130);
            this.server_oauth2_tenant_id_textBox.Name = "server_oauth2_tenant_id_textBox";
            this.server_oauth2_tenant_id_textBox.Size = new System.Drawing.Size(285, 20);
            this.server_oauth2_tenant_id_textBox.TabIndex = 10;
            // 
            // server_oauth2_tenant_id_label
            // 
            this.server_oauth2_tenant_id_label.AutoSize = true;
            this.server_oauth2_tenant_id_label.Location = new System.Drawing.Point(6, 133);
            this.server_oauth2_tenant_id_label.Name = "server_oauth2_tenant_id_label";
            this.server_oauth2_tenant_id_label.Size = new System.Drawing.Size(58, 13);
            this.server_oauth2_tenant_id_label.TabIndex = 9;
            this.server_oauth2_tenant_id_label.Text = "Tenant ID:";
            // 
            // server_auth_mode_comboBox
            // 
            this.server_auth_mode_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.server_auth_mode_comboBox.FormattingEnabled = true;
            this.server_auth_mode_comboBox.Location = new System.Drawing.Point(7, 20);
            this.server_auth_mode_comboBox.Name = "server_auth_mode_comboBox";
            this.server_auth_mode_comboBox.Size = new System.Drawing.Size(373, 21);
            this.server_auth_mode_comboBox.TabIndex = 0;
            this.server_auth_mode_comboBox.SelectedIndexChanged += new System.EventHandler(this.server_auth_comboBox_SelectedIndexChanged);
            // 
            // server_port_numericUpDown
            // 
            this.server_port_numericUpDown.Location = new System.Drawing.Point(320, 62);
            this.server_port_numericUpDown.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.server_port_numericUpDown.Name = "server_port_numericUpDown";
            this.server_port_numericUpDown.Size = new System.Drawing.Size(60, 20);
            this.server_port_numericUpDown.TabIndex = 4;
            this.server_port_numericUpDown.Value = new decimal(new int[] {
            993,
            0,
            0,
            0});
            // 
            // server_verschluesselung_label
            // 
            this.server_verschluesselung_label.AutoSize = true;
            this.server_verschluesselung_label.Location = new System.Drawing.Point(6, 211);
            this.server_verschluesselung_label.Name = "server_verschluesselung_label";
            this.server_verschluesselung_label.Size = new System.Drawing.Size(87, 13);
            this.server_verschluesselung_label.TabIndex = 15;
            this.server_verschluesselung_label.Text = "Verschlüsselung:";
            // 
            // server_verschluesselung_comboBox
            // 
            this.server_verschluesselung_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.server_verschluesselung_comboBox.FormattingEnabled = true;
            this.server_verschluesselung_comboBox.Location = new System.Drawing.Point(95, 208);
            this.server_verschluesselung_comboBox.Name = "server_verschluesselung_comboBox";
            this.server_verschluesselung_comboBox.Size = new System.Drawing.Size(121, 21);
            this.server_verschluesselung_comboBox.TabIndex = 16;
            // 
            // server_zertifikate_vertrauen_checkbox
            // 
            this.server_zertifikate_vertrauen_checkbox.AutoSize = true;
            this.server_zertifikate_vertrauen_checkbox.Location = new System.Drawing.Point(227, 211);
            this.server_zertifikate_vertrauen_checkbox.Name = "server_zertifikate_vertrauen_checkbox";
            this.server_zertifikate_vertrauen_checkbox.Size = new System.Drawing.Size(153, 17);
            this.server_zertifikate_vertrauen_checkbox.TabIndex = 17;
            this.server_zertifikate_vertrauen_checkbox.Text = "Allen Zertifikaten vertrauen";
            this.server_zertifikate_vertrauen_checkbox.UseVisualStyleBackColor = true;
            // 
            // server_passwort_textBox
            // 
            this.server_passwort_textBox.Location = new System.Drawing.Point(211, 104);
            this.server_passwort_textBox.Name = "server_passwort_textBox";
            this.server_passwort_textBox.PasswordChar = '*';
            this.server_passwort_textBox.Size = new System.Drawing.Size(169, 20);
            this.server_passwort_textBox.TabIndex = 8;
            // 
            // server_benutzername_textBox
            // 
            this.server_benutzername_textBox.Location = new System.Drawing.Point(7, 104);
            this.server_benutzername_textBox.Name = "server_benutzername_textBox";
            this.server_benutzername_textBox.Size = new System.Drawing.Size(198, 20);
            this.server_benutzername_textBox.TabIndex = 6;
            // 
            // server_passwort_label
            // 
            this.server_passwort_label.AutoSize = true;
            this.server_passwort_label.Location = new System.Drawing.Point(208, 88);
            this.server_passwort_label.Name = "server_passwort_label";
            this.server_passwort_label.Size = new System.Drawing.Size(53, 13);
            this.server_passwort_label.TabIndex = 7;
            this.server_passwort_label.Text = "Passwort:";
            // 
            // server_benutzername_label
            // 
            this.server_benutzername_label.AutoSize = true;
            this.server_benutzername_label.Location = new System.Drawing.Point(6, 88);
            this.server_benutzername_label.Name = "server_benutzername_label";
            this.server_benutzername_label.Size = new System.Drawing.Size(78, 13);
            this.server_benutzername_label.TabIndex = 5;
            this.server_benutzername_label.Text = "Benutzername:";
            // 
            // server_port_label
            // 
            this.server_port_label.AutoSize = true;
            this.server_port_label.Location = new System.Drawing.Point(317, 45);
            this.server_port_label.Name = "server_port_label";
            this.server_port_label.Size = new System.Drawing.Size(29, 13);
            this.server_port_label.TabIndex = 3;
            this.server_port_label.Text = "Port:";
            // 
            // server_host_textBox
            // 
            this.server_host_textBox.Location = new System.Drawing.Point(7, 62);
            this.server_host_textBox.Name = "server_host_textBox";
            this.server_host_textBox.Size = new System.Drawing.Size(305, 20);
            this.server_host_textBox.TabIndex = 2;
            // 
            // server_host_label
            // 
            this.server_host_label.AutoSize = true;
            this.server_host_label.Location = new System.Drawing.Point(6, 46);
            this.server_host_label.Name = "server_host_label";
            this.server_host_label.Size = new System.Drawing.Size(41, 13);
            this.server_host_label.TabIndex = 1;
            this.server_host_label.Text = "Server:";
            // 
            // maileinstellungen_tabPage
            // 
            this.maileinstellungen_tabPage.BackColor = System.Drawing.SystemColors.Control;
            this.maileinstellungen_tabPage.Controls.Add(this.wo_groupBox);
            this.maileinstellungen_tabPage.Controls.Add(this.ordner_groupBox);
            this.maileinstellungen_tabPage.Location = new System.Drawing.Point(4, 22);
            this.maileinstellungen_tabPage.Name = "maileinstellungen_tabPage";
            this.maileinstellungen_tabPage.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.maileinstellungen_tabPage.Size = new System.Drawing.Size(399, 281);
            this.maileinstellungen_tabPage.TabIndex = 1;
            this.maileinstellungen_tabPage.Text = "E-Mail Einstellungen";
            // 
            // wo_groupBox
            // 
            this.wo_groupBox.Controls.Add(this.wo_bilder_speichern_checkBox);
            this.wo_groupBox.Controls.Add(this.wo_anhaenge_speichern_checkBox);
            this.wo_groupBox.Controls.Add(this.wo_reihenfolge_label);
            this.wo_groupBox.Controls.Add(this.wo_reihenfolge_comboBox);
            this.wo_groupBox.Controls.Add(this.wo_email_speichern_checkbox);
            this.wo_groupBox.Controls.Add(this.wo_trennzeichen_label);
            this.wo_groupBox.Controls.Add(this.wo_trennzeichen_comboBox);
            this.wo_groupBox.Location = new System.Drawing.Point(7, 138);
            this.wo_groupBox.Name = "wo_groupBox";
            this.wo_groupBox.Size = new System.Drawing.Size(386, 137);
            this.wo_groupBox.TabIndex = 1;
            this.wo_groupBox.TabStop = false;
            this.wo_groupBox.Text = "Weitere Optionen:";
            // 
            // wo_bilder_speichern_checkBox
            // 
            this.wo_bilder_speichern_checkBox.AutoSize = true;
            this.wo_bilder_speichern_checkBox.Location = new System.Drawing.Point(9, 60);
            this.wo_bilder_speichern_checkBox.Name = "wo_bilder_speichern_checkBox";
            this.wo_bilder_speichern_checkBox.Size = new System.Drawing.Size(209, 17);
            this.wo_bilder_speichern_checkBox.TabIndex = 4;
            this.wo_bilder_speichern_checkBox.Text = "Bilder im Mailtext als Anhang speichern";
            this.wo_bilder_speichern_checkBox.UseVisualStyleBackColor = true;
            // 
            // wo_anhaenge_speichern_checkBox
            // 
            this.wo_anhaenge_speichern_checkBox.AutoSize = true;
            this.wo_anhaenge_speichern_checkBox.Checked = true;
            this.wo_anhaenge_speichern_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wo_anhaenge_speichern_checkBox.Location = new System.Drawing.Point(119, 34);
            this.wo_anhaenge_speichern_checkBox.Name = "wo_anhaenge_speichern_checkBox";
            this.wo_anhaenge_speichern_checkBox.Size = new System.Drawing.Size(118, 17);
            this.wo_anhaenge_speichern_checkBox.TabIndex = 1;
            this.wo_anhaenge_speichern_checkBox.Text = "Anhänge speichern";
            this.wo_anhaenge_speichern_checkBox.UseVisualStyleBackColor = true;
            this.wo_anhaenge_speichern_checkBox.CheckedChanged += new System.EventHandler(this.wo_checkbox_CheckedChanged);
            // 
            // wo_reihenfolge_label
            // 
            this.wo_reihenfolge_label.AutoSize = true;
            this.wo_reihenfolge_label.Location = new System.Drawing.Point(248, 16);
            this.wo_reihenfolge_label.Name = "wo_reihenfolge_label";
            this.wo_reihenfolge_label.Size = new System.Drawing.Size(67, 13);
            this.wo_reihenfolge_label.TabIndex = 2;
            this.wo_reihenfolge_label.Text = "Reihenfolge:";
            // 
            // wo_reihenfolge_comboBox
            // 
            this.wo_reihenfolge_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wo_reihenfolge_comboBox.FormattingEnabled = true;
            this.wo_reihenfolge_comboBox.Location = new System.Drawing.Point(251, 32);
            this.wo_reihenfolge_comboBox.Name = "wo_reihenfolge_comboBox";
            this.wo_reihenfolge_comboBox.Size = new System.Drawing.Size(121, 21);
            this.wo_reihenfolge_comboBox.TabIndex = 3;
            // 
            // wo_email_speichern_checkbox
            // 
            this.wo_email_speichern_checkbox.AutoSize = true;
            this.wo_email_speichern_checkbox.Checked = true;
            this.wo_email_speichern_checkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wo_email_speichern_checkbox.Location = new System.Drawing.Point(9, 34);
            this.wo_email_speichern_checkbox.Name = "wo_email_speichern_checkbox";
            this.wo_email_speichern_checkbox.Size = new System.Drawing.Size(104, 17);
            this.wo_email_speichern_checkbox.TabIndex = 0;
            this.wo_email_speichern_checkbox.Text = "E-Mail speichern";
            this.wo_email_speichern_checkbox.UseVisualStyleBackColor = true;
            this.wo_email_speichern_checkbox.CheckedChanged += new System.EventHandler(this.wo_checkbox_CheckedChanged);
            // 
            // wo_trennzeichen_label
            // 
            this.wo_trennzeichen_label.AutoSize = true;
            this.wo_trennzeichen_label.Location = new System.Drawing.Point(6, 96);
            this.wo_trennzeichen_label.Name = "wo_trennzeichen_label";
            this.wo_trennzeichen_label.Size = new System.Drawing.Size(201, 13);
            this.wo_trennzeichen_label.TabIndex = 5;
            this.wo_trennzeichen_label.Text = "Trennzeichen zwischen E-Mail-Adressen:";
            // 
            // wo_trennzeichen_comboBox
            // 
            this.wo_trennzeichen_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wo_trennzeichen_comboBox.FormattingEnabled = true;
            this.wo_trennzeichen_comboBox.Location = new System.Drawing.Point(251, 93);
            this.wo_trennzeichen_comboBox.Name = "wo_trennzeichen_comboBox";
            this.wo_trennzeichen_comboBox.Size = new System.Drawing.Size(121, 21);
            this.wo_trennzeichen_comboBox.TabIndex = 6;
            // 
            // ordner_groupBox
            // 
            this.ordner_groupBox.Controls.Add(this.ordner_fehler_label);
            this.ordner_groupBox.Controls.Add(this.ordner_fehler_comboBox);
            this.ordner_groupBox.Controls.Add(this.ordner_ziel_label);
            this.ordner_groupBox.Controls.Add(this.ordner_ziel_comboBox);
            this.ordner_groupBox.Controls.Add(this.ordner_quelle_label);
            this.ordner_groupBox.Controls.Add(this.ordner_quelle_comboBox);
            this.ordner_groupBox.Location = new System.Drawing.Point(7, 7);
            this.ordner_groupBox.Name = "ordner_groupBox";
            this.ordner_groupBox.Size = new System.Drawing.Size(386, 124);
            this.ordner_groupBox.TabIndex = 0;
            this.ordner_groupBox.TabStop = false;
            this.ordner_groupBox.Text = "Ordner:";
            // 
            // ordner_fehler_label
            // 
            this.ordner_fehler_label.AutoSize = true;
            this.ordner_fehler_label.Location = new System.Drawing.Point(6, 95);
            this.ordner_fehler_label.Name = "ordner_fehler_label";
            this.ordner_fehler_label.Size = new System.Drawing.Size(39, 13);
            this.ordner_fehler_label.TabIndex = 4;
            this.ordner_fehler_label.Text = "Fehler:";
            // 
            // ordner_fehler_comboBox
            // 
            this.ordner_fehler_comboBox.BackColor = System.Drawing.SystemColors.Window;
            this.ordner_fehler_comboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ordner_fehler_comboBox.FormattingEnabled = true;
            this.ordner_fehler_comboBox.Location = new System.Drawing.Point(101, 92);
            this.ordner_fehler_comboBox.Name = "ordner_fehler_comboBox";
            this.ordner_fehler_comboBox.Size = new System.Drawing.Size(239, 21);
            this.ordner_fehler_comboBox.TabIndex = 5;
            // 
            // ordner_ziel_label
            // 
            this.ordner_ziel_label.AutoSize = true;
            this.ordner_ziel_label.Location = new System.Drawing.Point(6, 58);
            this.ordner_ziel_label.Name = "ordner_ziel_label";
            this.ordner_ziel_label.Size = new System.Drawing.Size(27, 13);
            this.ordner_ziel_label.TabIndex = 2;
            this.ordner_ziel_label.Text = "Ziel:";
            // 
            // ordner_ziel_comboBox
            // 
            this.ordner_ziel_comboBox.BackColor = System.Drawing.SystemColors.Window;
            this.ordner_ziel_comboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ordner_ziel_comboBox.FormattingEnabled = true;
            this.ordner_ziel_comboBox.Location = new System.Drawing.Point(101, 55);
            this.ordner_ziel_comboBox.Name = "ordner_ziel_comboBox";
            this.ordner_ziel_comboBox.Size = new System.Drawing.Size(239, 21);
            this.ordner_ziel_comboBox.TabIndex = 3;
            // 
            // ordner_quelle_label
            // 
            this.ordner_quelle_label.AutoSize = true;
            this.ordner_quelle_label.Location = new System.Drawing.Point(6, 22);
            this.ordner_quelle_label.Name = "ordner_quelle_label";
            this.ordner_quelle_label.Size = new System.Drawing.Size(40, 13);
            this.ordner_quelle_label.TabIndex = 0;
            this.ordner_quelle_label.Text = "Quelle:";
            // 
            // ordner_quelle_comboBox
            // 
            this.ordner_quelle_comboBox.BackColor = System.Drawing.SystemColors.Window;
            this.ordner_quelle_comboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ordner_quelle_comboBox.FormattingEnabled = true;
            this.ordner_quelle_comboBox.Location = new System.Drawing.Point(101, 19);
            this.ordner_quelle_comboBox.Name = "ordner_quelle_comboBox";
            this.ordner_quelle_comboBox.Size = new System.Drawing.Size(239, 21);
            this.ordner_quelle_comboBox.TabIndex = 1;
            // 
            // filter_tabPage
            // 
            this.filter_tabPage.BackColor = System.Drawing.SystemColors.Control;
            this.filter_tabPage.Controls.Add(this.filter_groupbox);
            this.filter_tabPage.Location = new System.Drawing.Point(4, 22);
            this.filter_tabPage.Name = "filter_tabPage";
            this.filter_tabPage.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.filter_tabPage.Size = new System.Drawing.Size(399, 281);
            this.filter_tabPage.TabIndex = 2;
            this.filter_tabPage.Text = "Filtereinstellungen";
            // 
            // filter_groupbox
            // 
            this.filter_groupbox.Controls.Add(this.filter_attachment_groupBox);
            this.filter_groupbox.Controls.Add(this.filter_kommagetrennt_label);
            this.filter_groupbox.Controls.Add(this.filter_erweiterungen_ignorieren_label);
            this.filter_groupbox.Controls.Add(this.filter_erweiterungen_ignorieren_textBox);
            this.filter_groupbox.Controls.Add(this.filter_anhaenge_anzahl_bis_label);
            this.filter_groupbox.Controls.Add(this.filter_anhaenge_anzahl_von_label);
            this.filter_groupbox.Controls.Add(this.filter_anhaenge_anzahl_bis_numericupdown);
            this.filter_groupbox.Controls.Add(this.filter_anhaenge_anzahl_von_numericupdown);
            this.filter_groupbox.Location = new System.Drawing.Point(7, 7);
            this.filter_groupbox.Name = "filter_groupbox";
            this.filter_groupbox.Size = new System.Drawing.Size(386, 268);
            this.filter_groupbox.TabIndex = 0;
            this.filter_groupbox.TabStop = false;
            this.filter_groupbox.Text = "Filter:";
            // 
            // filter_attachment_groupBox
            // 
            this.filter_attachment_groupBox.Controls.Add(this.filter_attachment_label);
            this.filter_attachment_groupBox.Controls.Add(this.filter_attachment_filename_regex_label);
            this.filter_attachment_groupBox.Controls.Add(this.filter_attachment_filename_regex_textBox);
            this.filter_attachment_groupBox.Controls.Add(this.filter_attachment_checkbox);
            this.filter_attachment_groupBox.Controls.Add(this.filter_attachment_fehlermodus_anhang_comboBox);
            this.filter_attachment_groupBox.Controls.Add(this.filter_attachment_erweiterungen_textBox);
            this.filter_attachment_groupBox.Controls.Add(this.filter_attachment_erweiterungen_label);
            this.filter_attachment_groupBox.Controls.Add(this.filter_attachment_modus_label);
            this.filter_attachment_groupBox.Controls.Add(this.filter_attachment_modus_comboBox);
            this.filter_attachment_groupBox.Controls.Add(this.filter_attachment_fehlermodus_anhang_label);
            this.filter_attachment_groupBox.Location = new System.Drawing.Point(6, 24);
            this.filter_attachment_groupBox.Name = "filter_attachment_groupBox";
            this.filter_attachment_groupBox.Size = new System.Drawing.Size(374, 158);
            this.filter_attachment_groupBox.TabIndex = 1;
            this.filter_attachment_groupBox.TabStop = false;
            this.filter_attachment_groupBox.Text = "Dateianhänge:";
            // 
            // filter_attachment_label
            // 
            this.filter_attachment_label.AutoSize = true;
            this.filter_attachment_label.Location = new System.Drawing.Point(9, 23);
            this.filter_attachment_label.Name = "filter_attachment_label";
            this.filter_attachment_label.Size = new System.Drawing.Size(84, 13);
            this.filter_attachment_label.TabIndex = 1;
            this.filter_attachment_label.Text = "Filter aktivieren?";
            // 
            // filter_attachment_filename_regex_label
            // 
            this.filter_attachment_filename_regex_label.AutoSize = true;
            this.filter_attachment_filename_regex_label.Location = new System.Drawing.Point(9, 74);
            this.filter_attachment_filename_regex_label.Name = "filter_attachment_filename_regex_label";
            this.filter_attachment_filename_regex_label.Size = new System.Drawing.Size(101, 13);
            this.filter_attachment_filename_regex_label.TabIndex = 5;
            this.filter_attachment_filename_regex_label.Text = "Dateiname (Regex):";
            // 
            // filter_attachment_filename_regex_textBox
            // 
            this.filter_attachment_filename_regex_textBox.Enabled = false;
            this.filter_attachment_filename_regex_textBox.Location = new System.Drawing.Point(161, 71);
            this.filter_attachment_filename_regex_textBox.Name = "filter_attachment_filename_regex_textBox";
            this.filter_attachment_filename_regex_textBox.Size = new System.Drawing.Size(199, 20);
            this.filter_attachment_filename_regex_textBox.TabIndex = 6;
            // 
            // filter_attachment_checkbox
            // 
            this.filter_attachment_checkbox.AutoSize = true;
            this.filter_attachment_checkbox.Location = new System.Drawing.Point(161, 22);
            this.filter_attachment_checkbox.Name = "filter_attachment_checkbox";
            this.filter_attachment_checkbox.Size = new System.Drawing.Size(15, 14);
            this.filter_attachment_checkbox.TabIndex = 2;
            this.filter_attachment_checkbox.UseVisualStyleBackColor = true;
            this.filter_attachment_checkbox.CheckedChanged += new System.EventHandler(this.filter_attachment_checkbox_CheckedChanged);
            // 
            // filter_attachment_fehlermodus_anhang_comboBox
            // 
            this.filter_attachment_fehlermodus_anhang_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filter_attachment_fehlermodus_anhang_comboBox.Enabled = false;
            this.filter_attachment_fehlermodus_anhang_comboBox.FormattingEnabled = true;
            this.filter_attachment_fehlermodus_anhang_comboBox.Location = new System.Drawing.Point(161, 123);
            this.filter_attachment_fehlermodus_anhang_comboBox.Name = "filter_attachment_fehlermodus_anhang_comboBox";
            this.filter_attachment_fehlermodus_anhang_comboBox.Size = new System.Drawing.Size(199, 21);
            this.filter_attachment_fehlermodus_anhang_comboBox.TabIndex = 10;
            // 
            // filter_attachment_erweiterungen_textBox
            // 
            this.filter_attachment_erweiterungen_textBox.Enabled = false;
            this.filter_attachment_erweiterungen_textBox.Location = new System.Drawing.Point(161, 97);
            this.filter_attachment_erweiterungen_textBox.Name = "filter_attachment_erweiterungen_textBox";
            this.filter_attachment_erweiterungen_textBox.Size = new System.Drawing.Size(199, 20);
            this.filter_attachment_erweiterungen_textBox.TabIndex = 8;
            // 
            // filter_attachment_erweiterungen_label
            // 
            this.filter_attachment_erweiterungen_label.AutoSize = true;
            this.filter_attachment_erweiterungen_label.Location = new System.Drawing.Point(9, 100);
            this.filter_attachment_erweiterungen_label.Name = "filter_attachment_erweiterungen_label";
            this.filter_attachment_erweiterungen_label.Size = new System.Drawing.Size(85, 13);
            this.filter_attachment_erweiterungen_label.TabIndex = 7;
            this.filter_attachment_erweiterungen_label.Text = "Erweiterungen: *";
            // 
            // filter_attachment_modus_label
            // 
            this.filter_attachment_modus_label.AutoSize = true;
            this.filter_attachment_modus_label.Location = new System.Drawing.Point(9, 47);
            this.filter_attachment_modus_label.Name = "filter_attachment_modus_label";
            this.filter_attachment_modus_label.Size = new System.Drawing.Size(117, 13);
            this.filter_attachment_modus_label.TabIndex = 3;
            this.filter_attachment_modus_label.Text = "Filtermodus auswählen:";
            // 
            // filter_attachment_modus_comboBox
            // 
            this.filter_attachment_modus_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filter_attachment_modus_comboBox.Enabled = false;
            this.filter_attachment_modus_comboBox.FormattingEnabled = true;
            this.filter_attachment_modus_comboBox.Location = new System.Drawing.Point(161, 44);
            this.filter_attachment_modus_comboBox.Name = "filter_attachment_modus_comboBox";
            this.filter_attachment_modus_comboBox.Size = new System.Drawing.Size(199, 21);
            this.filter_attachment_modus_comboBox.TabIndex = 4;
            // 
            // filter_attachment_fehlermodus_anhang_label
            // 
            this.filter_attachment_fehlermodus_anhang_label.AutoSize = true;
            this.filter_attachment_fehlermodus_anhang_label.Location = new System.Drawing.Point(9, 126);
            this.filter_attachment_fehlermodus_anhang_label.Name = "filter_attachment_fehlermodus_anhang_label";
            this.filter_attachment_fehlermodus_anhang_label.Size = new System.Drawing.Size(129, 13);
            this.filter_attachment_fehlermodus_anhang_label.TabIndex = 9;
            this.filter_attachment_fehlermodus_anhang_label.Text = "Bei ungültigen Anhängen:";
            // 
            // filter_kommagetrennt_label
            // 
            this.filter_kommagetrennt_label.AutoSize = true;
            this.filter_kommagetrennt_label.Location = new System.Drawing.Point(77, 242);
            this.filter_kommagetrennt_label.Name = "filter_kommagetrennt_label";
            this.filter_kommagetrennt_label.Size = new System.Drawing.Size(294, 13);
            this.filter_kommagetrennt_label.TabIndex = 8;
            this.filter_kommagetrennt_label.Text = "* Erweiterungen können kommagetrennt eingegeben werden";
            // 
            // filter_erweiterungen_ignorieren_label
            // 
            this.filter_erweiterungen_ignorieren_label.AutoSize = true;
            this.filter_erweiterungen_ignorieren_label.Location = new System.Drawing.Point(6, 191);
            this.filter_erweiterungen_ignorieren_label.Name = "filter_erweiterungen_ignorieren_label";
            this.filter_erweiterungen_ignorieren_label.Size = new System.Drawing.Size(134, 13);
            this.filter_erweiterungen_ignorieren_label.TabIndex = 2;
            this.filter_erweiterungen_ignorieren_label.Text = "Erweiterungen ignorieren: *";
            // 
            // filter_erweiterungen_ignorieren_textBox
            // 
            this.filter_erweiterungen_ignorieren_textBox.Location = new System.Drawing.Point(167, 188);
            this.filter_erweiterungen_ignorieren_textBox.Name = "filter_erweiterungen_ignorieren_textBox";
            this.filter_erweiterungen_ignorieren_textBox.Size = new System.Drawing.Size(199, 20);
            this.filter_erweiterungen_ignorieren_textBox.TabIndex = 3;
            this.filter_erweiterungen_ignorieren_textBox.Text = "p7s";
            // 
            // filter_anhaenge_anzahl_bis_label
            // 
            this.filter_anhaenge_anzahl_bis_label.AutoSize = true;
            this.filter_anhaenge_anzahl_bis_label.Location = new System.Drawing.Point(257, 216);
            this.filter_anhaenge_anzahl_bis_label.Name = "filter_anhaenge_anzahl_bis_label";
            this.filter_anhaenge_anzahl_bis_label.Size = new System.Drawing.Size(20, 13);
            this.filter_anhaenge_anzahl_bis_label.TabIndex = 6;
            this.filter_anhaenge_anzahl_bis_label.Text = "bis";
            // 
            // filter_anhaenge_anzahl_von_label
            // 
            this.filter_anhaenge_anzahl_von_label.AutoSize = true;
            this.filter_anhaenge_anzahl_von_label.Location = new System.Drawing.Point(6, 216);
            this.filter_anhaenge_anzahl_von_label.Name = "filter_anhaenge_anzahl_von_label";
            this.filter_anhaenge_anzahl_von_label.Size = new System.Drawing.Size(88, 13);
            this.filter_anhaenge_anzahl_von_label.TabIndex = 4;
            this.filter_anhaenge_anzahl_von_label.Text = "Anzahl Anhänge:";
            // 
            // filter_anhaenge_anzahl_bis_numericupdown
            // 
            this.filter_anhaenge_anzahl_bis_numericupdown.Location = new System.Drawing.Point(307, 214);
            this.filter_anhaenge_anzahl_bis_numericupdown.Name = "filter_anhaenge_anzahl_bis_numericupdown";
            this.filter_anhaenge_anzahl_bis_numericupdown.Size = new System.Drawing.Size(59, 20);
            this.filter_anhaenge_anzahl_bis_numericupdown.TabIndex = 7;
            this.filter_anhaenge_anzahl_bis_numericupdown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // filter_anhaenge_anzahl_von_numericupdown
            // 
            this.filter_anhaenge_anzahl_von_numericupdown.Location = new System.Drawing.Point(167, 214);
            this.filter_anhaenge_anzahl_von_numericupdown.Name = "filter_anhaenge_anzahl_von_numericupdown";
            this.filter_anhaenge_anzahl_von_numericupdown.Size = new System.Drawing.Size(59, 20);
            this.filter_anhaenge_anzahl_von_numericupdown.TabIndex = 5;
            // 
            // DataSource_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 332);
            this.Controls.Add(this.einstellungen_tabControl);
            this.Name = "DataSource_Form";
            this.Text = "DataSource_Form";
            this.einstellungen_tabControl.ResumeLayout(false);
            this.servereinstellungen_tabPage.ResumeLayout(false);
            this.server_groupBox.ResumeLayout(false);
            this.server_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.server_port_numericUpDown)).EndInit();
            this.maileinstellungen_tabPage.ResumeLayout(false);
            this.wo_groupBox.ResumeLayout(false);
            this.wo_groupBox.PerformLayout();
            this.ordner_groupBox.ResumeLayout(false);
            this.ordner_groupBox.PerformLayout();
            this.filter_tabPage.ResumeLayout(false);
            this.filter_groupbox.ResumeLayout(false);
            this.filter_groupbox.PerformLayout();
            this.filter_attachment_groupBox.ResumeLayout(false);
            this.filter_attachment_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filter_anhaenge_anzahl_bis_numericupdown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filter_anhaenge_anzahl_von_numericupdown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
