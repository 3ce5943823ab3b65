namespace CalreTo.Client
{
    partial class Einstellungen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Einstellungen));
            this.docuware_groupBox = new System.Windows.Forms.GroupBox();
            this.ps_baseurl_label = new System.Windows.Forms.Label();
            this.ps_baseurl_textBox = new System.Windows.Forms.TextBox();
            this.org_label = new System.Windows.Forms.Label();
            this.org_textBox = new System.Windows.Forms.TextBox();
            this.username_label = new System.Windows.Forms.Label();
            this.username_textBox = new System.Windows.Forms.TextBox();
            this.password_label = new System.Windows.Forms.Label();
            this.password_textBox = new System.Windows.Forms.TextBox();
            this.allgemein_groupBox = new System.Windows.Forms.GroupBox();
            this.barcode_max_threads_label = new System.Windows.Forms.Label();
            this.barcode_max_threads_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ausfuehrungsoffset_label = new System.Windows.Forms.Label();
            this.ausfuehrungsoffset_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.import_groupBox = new System.Windows.Forms.GroupBox();
            this.import_comboBox = new CalreTo.Client.ProfileComboBox();
            this.import_neu_button = new System.Windows.Forms.Button();
            this.import_bearbeiten_button = new System.Windows.Forms.Button();
            this.import_loeschen_button = new System.Windows.Forms.Button();
            this.barcode_groupBox = new System.Windows.Forms.GroupBox();
            this.barcode_comboBox = new CalreTo.Client.ProfileComboBox();
            this.barcode_neu_button = new System.Windows.Forms.Button();
            this.barcode_bearbeiten_button = new System.Windows.Forms.Button();
            this.barcode_loeschen_button = new System.Windows.Forms.Button();
            this.autoindex_groupBox = new System.Windows.Forms.GroupBox();
            this.autoindex_comboBox = new CalreTo.Client.ProfileComboBox();
            this.autoindex_neu_button = new System.Windows.Forms.Button();
            this.autoindex_bearbeiten_button = new System.Windows.Forms.Button();
            this.autoindex_loeschen_button = new System.Windows.Forms.Button();
            this.quickfinder_groupBox = new System.Windows.Forms.GroupBox();
            this.quickfinder_comboBox = new CalreTo.Client.ProfileComboBox();
            this.quickfinder_neu_button = new System.Windows.Forms.Button();
            this.quickfinder_bearbeiten_button = new System.Windows.Forms.Button();
            this.quickfinder_loeschen_button = new System.Windows.Forms.Button();
            this.protokoll_button = new System.Windows.Forms.Button();
            this.registrierung_button = new System.Windows.Forms.Button();
            this.admin_kennwort_button = new System.Windows.Forms.Button();
            this.sicherung_button = new System.Windows.Forms.Button();
            this.wiederherstellen_button = new System.Windows.Forms.Button();
            this.speichern_button = new System.Windows.Forms.Button();
            this.schliessen_button = new System.Windows.Forms.Button();
            this.docuware_groupBox.SuspendLayout();
            this.allgemein_groupBox.SuspendLayout();
            this.import_groupBox.SuspendLayout();
            this.barcode_groupBox.SuspendLayout();
            this.autoindex_groupBox.SuspendLayout();
            this.quickfinder_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barcode_max_threads_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ausfuehrungsoffset_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // docuware_groupBox
            // 
            this.docuware_groupBox.Controls.Add(this.password_textBox);
            this.docuware_groupBox.Controls.Add(this.password_label);
            this.docuware_groupBox.Controls.Add(this.username_textBox);
            this.docuware_groupBox.Controls.Add(this.username_label);
            this.docuware_groupBox.Controls.Add(this.org_textBox);
            this.docuware_groupBox.Controls.Add(this.org_label);
            this.docuware_groupBox.Controls.Add(this.ps_baseurl_textBox);
            this.docuware_groupBox.Controls.Add(this.ps_baseurl_label);
            this.docuware_groupBox.Location = new System.Drawing.Point(6, 6);
            this.docuware_groupBox.Name = "docuware_groupBox";
            this.docuware_groupBox.Size = new System.Drawing.Size(300, 128);
            this.docuware_groupBox.TabStop = false;
            this.docuware_groupBox.TabIndex = 0;
            this.docuware_groupBox.Text = "DocuWare-Anmeldung";
            // 
            // ps_baseurl_label
            // 
            this.ps_baseurl_label.AutoSize = true;
            this.ps_baseurl_label.Location = new System.Drawing.Point(9, 22);
            this.ps_baseurl_label.Name = "ps_baseurl_label";
            this.ps_baseurl_label.TabIndex = 0;
            this.ps_baseurl_label.Text = "Platform-URL:";
            // 
            // ps_baseurl_textBox
            // 
            this.ps_baseurl_textBox.Location = new System.Drawing.Point(95, 19);
            this.ps_baseurl_textBox.Name = "ps_baseurl_textBox";
            this.ps_baseurl_textBox.Size = new System.Drawing.Size(195, 20);
            this.ps_baseurl_textBox.TabIndex = 1;
            // 
            // org_label
            // 
            this.org_label.AutoSize = true;
            this.org_label.Location = new System.Drawing.Point(9, 48);
            this.org_label.Name = "org_label";
            this.org_label.TabIndex = 2;
            this.org_label.Text = "Organisation:";
            // 
            // org_textBox
            // 
            this.org_textBox.Location = new System.Drawing.Point(95, 45);
            this.org_textBox.Name = "org_textBox";
            this.org_textBox.Size = new System.Drawing.Size(195, 20);
            this.org_textBox.TabIndex = 3;
            // 
            // username_label
            // 
            this.username_label.AutoSize = true;
            this.username_label.Location = new System.Drawing.Point(9, 74);
            this.username_label.Name = "username_label";
            this.username_label.TabIndex = 4;
            this.username_label.Text = "Benutzer:";
            // 
            // username_textBox
            // 
            this.username_textBox.Location = new System.Drawing.Point(95, 71);
            this.username_textBox.Name = "username_textBox";
            this.username_textBox.Size = new System.Drawing.Size(195, 20);
            this.username_textBox.TabIndex = 5;
            // 
            // password_label
            // 
            this.password_label.AutoSize = true;
            this.password_label.Location = new System.Drawing.Point(9, 100);
            this.password_label.Name = "password_label";
            this.password_label.TabIndex = 6;
            this.password_label.Text = "Kennwort:";
            // 
            // password_textBox
            // 
            this.password_textBox.Location = new System.Drawing.Point(95, 97);
            this.password_textBox.PasswordChar = '*';
            this.password_textBox.Name = "password_textBox";
            this.password_textBox.Size = new System.Drawing.Size(195, 20);
            this.password_textBox.TabIndex = 7;
            // 
            // allgemein_groupBox
            // 
            this.allgemein_groupBox.Controls.Add(this.ausfuehrungsoffset_numericUpDown);
            this.allgemein_groupBox.Controls.Add(this.ausfuehrungsoffset_label);
            this.allgemein_groupBox.Controls.Add(this.barcode_max_threads_numericUpDown);
            this.allgemein_groupBox.Controls.Add(this.barcode_max_threads_label);
            this.allgemein_groupBox.Location = new System.Drawing.Point(312, 6);
            this.allgemein_groupBox.Name = "allgemein_groupBox";
            this.allgemein_groupBox.Size = new System.Drawing.Size(300, 128);
            this.allgemein_groupBox.TabStop = false;
            this.allgemein_groupBox.TabIndex = 1;
            this.allgemein_groupBox.Text = "Allgemein";
            // 
            // barcode_max_threads_label
            // 
            this.barcode_max_threads_label.AutoSize = true;
            this.barcode_max_threads_label.Location = new System.Drawing.Point(9, 22);
            this.barcode_max_threads_label.Name = "barcode_max_threads_label";
            this.barcode_max_threads_label.TabIndex = 0;
            this.barcode_max_threads_label.Text = "Barcodeerkennung: max. Anzahl Threads:";
            // 
            // barcode_max_threads_numericUpDown
            // 
            this.barcode_max_threads_numericUpDown.Location = new System.Drawing.Point(220, 19);
            this.barcode_max_threads_numericUpDown.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.barcode_max_threads_numericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.barcode_max_threads_numericUpDown.Name = "barcode_max_threads_numericUpDown";
            this.barcode_max_threads_numericUpDown.Size = new System.Drawing.Size(70, 20);
            this.barcode_max_threads_numericUpDown.TabIndex = 1;
            // 
            // ausfuehrungsoffset_label
            // 
            this.ausfuehrungsoffset_label.AutoSize = true;
            this.ausfuehrungsoffset_label.Location = new System.Drawing.Point(9, 48);
            this.ausfuehrungsoffset_label.Name = "ausfuehrungsoffset_label";
            this.ausfuehrungsoffset_label.TabIndex = 2;
            this.ausfuehrungsoffset_label.Text = "Ausführungsoffset der Profile (Sek.):";
            // 
            // ausfuehrungsoffset_numericUpDown
            // 
            this.ausfuehrungsoffset_numericUpDown.Location = new System.Drawing.Point(220, 45);
            this.ausfuehrungsoffset_numericUpDown.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.ausfuehrungsoffset_numericUpDown.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.ausfuehrungsoffset_numericUpDown.Name = "ausfuehrungsoffset_numericUpDown";
            this.ausfuehrungsoffset_numericUpDown.Size = new System.Drawing.Size(70, 20);
            this.ausfuehrungsoffset_numericUpDown.TabIndex = 3;
            // 
            // import_groupBox
            // 
            this.import_groupBox.Controls.Add(this.import_loeschen_button);
            this.import_groupBox.Controls.Add(this.import_bearbeiten_button);
            this.import_groupBox.Controls.Add(this.import_neu_button);
            this.import_groupBox.Controls.Add(this.import_comboBox);
            this.import_groupBox.Location = new System.Drawing.Point(6, 140);
            this.import_groupBox.Name = "import_groupBox";
            this.import_groupBox.Size = new System.Drawing.Size(300, 76);
            this.import_groupBox.TabStop = false;
            this.import_groupBox.TabIndex = 2;
            this.import_groupBox.Text = "Import-Profile";
            // 
            // import_comboBox
            // 
            this.import_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.import_comboBox.Location = new System.Drawing.Point(9, 19);
            this.import_comboBox.Name = "import_comboBox";
            this.import_comboBox.Size = new System.Drawing.Size(282, 21);
            this.import_comboBox.TabIndex = 0;
            // 
            // import_neu_button
            // 
            this.import_neu_button.Location = new System.Drawing.Point(9, 46);
            this.import_neu_button.Name = "import_neu_button";
            this.import_neu_button.Size = new System.Drawing.Size(90, 23);
            this.import_neu_button.TabIndex = 1;
            this.import_neu_button.Text = "Neu...";
            this.import_neu_button.UseVisualStyleBackColor = true;
            this.import_neu_button.Click += new System.EventHandler(this.neu_button_Click);
            // 
            // import_bearbeiten_button
            // 
            this.import_bearbeiten_button.Location = new System.Drawing.Point(105, 46);
            this.import_bearbeiten_button.Name = "import_bearbeiten_button";
            this.import_bearbeiten_button.Size = new System.Drawing.Size(90, 23);
            this.import_bearbeiten_button.TabIndex = 2;
            this.import_bearbeiten_button.Text = "Bearbeiten...";
            this.import_bearbeiten_button.UseVisualStyleBackColor = true;
            this.import_bearbeiten_button.Click += new System.EventHandler(this.bearbeiten_button_Click);
            // 
            // import_loeschen_button
            // 
            this.import_loeschen_button.Location = new System.Drawing.Point(201, 46);
            this.import_loeschen_button.Name = "import_loeschen_button";
            this.import_loeschen_button.Size = new System.Drawing.Size(90, 23);
            this.import_loeschen_button.TabIndex = 3;
            this.import_loeschen_button.Text = "Löschen";
            this.import_loeschen_button.UseVisualStyleBackColor = true;
            this.import_loeschen_button.Click += new System.EventHandler(this.loeschen_button_Click);
            // 
            // barcode_groupBox
            // 
            this.barcode_groupBox.Controls.Add(this.barcode_loeschen_button);
            this.barcode_groupBox.Controls.Add(this.barcode_bearbeiten_button);
            this.barcode_groupBox.Controls.Add(this.barcode_neu_button);
            this.barcode_groupBox.Controls.Add(this.barcode_comboBox);
            this.barcode_groupBox.Location = new System.Drawing.Point(312, 140);
            this.barcode_groupBox.Name = "barcode_groupBox";
            this.barcode_groupBox.Size = new System.Drawing.Size(300, 76);
            this.barcode_groupBox.TabStop = false;
            this.barcode_groupBox.TabIndex = 3;
            this.barcode_groupBox.Text = "Barcode-Profile";
            // 
            // barcode_comboBox
            // 
            this.barcode_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.barcode_comboBox.Location = new System.Drawing.Point(9, 19);
            this.barcode_comboBox.Name = "barcode_comboBox";
            this.barcode_comboBox.Size = new System.Drawing.Size(282, 21);
            this.barcode_comboBox.TabIndex = 0;
            // 
            // barcode_neu_button
            // 
            this.barcode_neu_button.Location = new System.Drawing.Point(9, 46);
            this.barcode_neu_button.Name = "barcode_neu_button";
            this.barcode_neu_button.Size = new System.Drawing.Size(90, 23);
            this.barcode_neu_button.TabIndex = 1;
            this.barcode_neu_button.Text = "Neu...";
            this.barcode_neu_button.UseVisualStyleBackColor = true;
            this.barcode_neu_button.Click += new System.EventHandler(this.neu_button_Click);
            // 
            // barcode_bearbeiten_button
            // 
            this.barcode_bearbeiten_button.Location = new System.Drawing.Point(105, 46);
            this.barcode_bearbeiten_button.Name = "barcode_bearbeiten_button";
            this.barcode_bearbeiten_button.Size = new System.Drawing.Size(90, 23);
            this.barcode_bearbeiten_button.TabIndex = 2;
            this.barcode_bearbeiten_button.Text = "Bearbeiten...";
            this.barcode_bearbeiten_button.UseVisualStyleBackColor = true;
            this.barcode_bearbeiten_button.Click += new System.EventHandler(this.bearbeiten_button_Click);
            // 
            // barcode_loeschen_button
            // 
            this.barcode_loeschen_button.Location = new System.Drawing.Point(201, 46);
            this.barcode_loeschen_button.Name = "barcode_loeschen_button";
            this.barcode_loeschen_button.Size = new System.Drawing.Size(90, 23);
            this.barcode_loeschen_button.TabIndex = 3;
            this.barcode_loeschen_button.Text = "Löschen";
            this.barcode_loeschen_button.UseVisualStyleBackColor = true;
            this.barcode_loeschen_button.Click += new System.EventHandler(this.loeschen_button_Click);
            // 
            // autoindex_groupBox
            // 
            this.autoindex_groupBox.Controls.Add(this.autoindex_loeschen_button);
            this.autoindex_groupBox.Controls.Add(this.autoindex_bearbeiten_button);
            this.autoindex_groupBox.Controls.Add(this.autoindex_neu_button);
            this.autoindex_groupBox.Controls.Add(this.autoindex_comboBox);
            this.autoindex_groupBox.Location = new System.Drawing.Point(6, 222);
            this.autoindex_groupBox.Name = "autoindex_groupBox";
            this.autoindex_groupBox.Size = new System.Drawing.Size(300, 76);
            this.autoindex_groupBox.TabStop = false;
            this.autoindex_groupBox.TabIndex = 4;
            this.autoindex_groupBox.Text = "AutoIndex-Profile";
            // 
            // autoindex_comboBox
            // 
            this.autoindex_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.autoindex_comboBox.Location = new System.Drawing.Point(9, 19);
            this.autoindex_comboBox.Name = "autoindex_comboBox";
            this.autoindex_comboBox.Size = new System.Drawing.Size(282, 21);
            this.autoindex_comboBox.TabIndex = 0;
            // 
            // autoindex_neu_button
            // 
            this.autoindex_neu_button.Location = new System.Drawing.Point(9, 46);
            this.autoindex_neu_button.Name = "autoindex_neu_button";
            this.autoindex_neu_button.Size = new System.Drawing.Size(90, 23);
            this.autoindex_neu_button.TabIndex = 1;
            this.autoindex_neu_button.Text = "Neu...";
            this.autoindex_neu_button.UseVisualStyleBackColor = true;
            this.autoindex_neu_button.Click += new System.EventHandler(this.neu_button_Click);
            // 
            // autoindex_bearbeiten_button
            // 
            this.autoindex_bearbeiten_button.Location = new System.Drawing.Point(105, 46);
            this.autoindex_bearbeiten_button.Name = "autoindex_bearbeiten_button";
            this.autoindex_bearbeiten_button.Size = new System.Drawing.Size(90, 23);
            this.autoindex_bearbeiten_button.TabIndex = 2;
            this.autoindex_bearbeiten_button.Text = "Bearbeiten...";
            this.autoindex_bearbeiten_button.UseVisualStyleBackColor = true;
            this.autoindex_bearbeiten_button.Click += new System.EventHandler(this.bearbeiten_button_Click);
            // 
            // autoindex_loeschen_button
            // 
            this.autoindex_loeschen_button.Location = new System.Drawing.Point(201, 46);
            this.autoindex_loeschen_button.Name = "autoindex_loeschen_button";
            this.autoindex_loeschen_button.Size = new System.Drawing.Size(90, 23);
            this.autoindex_loeschen_button.TabIndex = 3;
            this.autoindex_loeschen_button.Text = "Löschen";
            this.autoindex_loeschen_button.UseVisualStyleBackColor = true;
            this.autoindex_loeschen_button.Click += new System.EventHandler(this.loeschen_button_Click);
            // 
            // quickfinder_groupBox
            // 
            this.quickfinder_groupBox.Controls.Add(this.quickfinder_loeschen_button);
            this.quickfinder_groupBox.Controls.Add(this.quickfinder_bearbeiten_button);
            this.quickfinder_groupBox.Controls.Add(this.quickfinder_neu_button);
            this.quickfinder_groupBox.Controls.Add(this.quickfinder_comboBox);
            this.quickfinder_groupBox.Location = new System.Drawing.Point(312, 222);
            this.quickfinder_groupBox.Name = "quickfinder_groupBox";
            this.quickfinder_groupBox.Size = new System.Drawing.Size(300, 76);
            this.quickfinder_groupBox.TabStop = false;
            this.quickfinder_groupBox.TabIndex = 5;
            this.quickfinder_groupBox.Text = "QuickFinder-Profile";
            // 
            // quickfinder_comboBox
            // 
            this.quickfinder_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.quickfinder_comboBox.Location = new System.Drawing.Point(9, 19);
            this.quickfinder_comboBox.Name = "quickfinder_comboBox";
            this.quickfinder_comboBox.Size = new System.Drawing.Size(282, 21);
            this.quickfinder_comboBox.TabIndex = 0;
            // 
            // quickfinder_neu_button
            // 
            this.quickfinder_neu_button.Location = new System.Drawing.Point(9, 46);
            this.quickfinder_neu_button.Name = "quickfinder_neu_button";
            this.quickfinder_neu_button.Size = new System.Drawing.Size(90, 23);
            this.quickfinder_neu_button.TabIndex = 1;
            this.quickfinder_neu_button.Text = "Neu...";
            this.quickfinder_neu_button.UseVisualStyleBackColor = true;
            this.quickfinder_neu_button.Click += new System.EventHandler(this.neu_button_Click);
            // 
            // quickfinder_bearbeiten_button
            // 
            this.quickfinder_bearbeiten_button.Location = new System.Drawing.Point(105, 46);
            this.quickfinder_bearbeiten_button.Name = "quickfinder_bearbeiten_button";
            this.quickfinder_bearbeiten_button.Size = new System.Drawing.Size(90, 23);
            this.quickfinder_bearbeiten_button.TabIndex = 2;
            this.quickfinder_bearbeiten_button.Text = "Bearbeiten...";
            this.quickfinder_bearbeiten_button.UseVisualStyleBackColor = true;
            this.quickfinder_bearbeiten_button.Click += new System.EventHandler(this.bearbeiten_button_Click);
            // 
            // quickfinder_loeschen_button
            // 
            this.quickfinder_loeschen_button.Location = new System.Drawing.Point(201, 46);
            this.quickfinder_loeschen_button.Name = "quickfinder_loeschen_button";
            this.quickfinder_loeschen_button.Size = new System.Drawing.Size(90, 23);
            this.quickfinder_loeschen_button.TabIndex = 3;
            this.quickfinder_loeschen_button.Text = "Löschen";
            this.quickfinder_loeschen_button.UseVisualStyleBackColor = true;
            this.quickfinder_loeschen_button.Click += new System.EventHandler(this.loeschen_button_Click);
            // 
            // protokoll_button
            // 
            this.protokoll_button.Location = new System.Drawing.Point(6, 306);
            this.protokoll_button.Name = "protokoll_button";
            this.protokoll_button.Size = new System.Drawing.Size(118, 23);
            this.protokoll_button.TabIndex = 6;
            this.protokoll_button.Text = "Protokoll...";
            this.protokoll_button.UseVisualStyleBackColor = true;
            this.protokoll_button.Click += new System.EventHandler(this.protokoll_button_Click);
            // 
            // registrierung_button
            // 
            this.registrierung_button.Location = new System.Drawing.Point(128, 306);
            this.registrierung_button.Name = "registrierung_button";
            this.registrierung_button.Size = new System.Drawing.Size(118, 23);
            this.registrierung_button.TabIndex = 7;
            this.registrierung_button.Text = "Registrierung...";
            this.registrierung_button.UseVisualStyleBackColor = true;
            this.registrierung_button.Click += new System.EventHandler(this.registrierung_button_Click);
            // 
            // admin_kennwort_button
            // 
            this.admin_kennwort_button.Location = new System.Drawing.Point(250, 306);
            this.admin_kennwort_button.Name = "admin_kennwort_button";
            this.admin_kennwort_button.Size = new System.Drawing.Size(118, 23);
            this.admin_kennwort_button.TabIndex = 8;
            this.admin_kennwort_button.Text = "Admin-Kennwort...";
            this.admin_kennwort_button.UseVisualStyleBackColor = true;
            this.admin_kennwort_button.Click += new System.EventHandler(this.admin_kennwort_button_Click);
            // 
            // sicherung_button
            // 
            this.sicherung_button.Location = new System.Drawing.Point(372, 306);
            this.sicherung_button.Name = "sicherung_button";
            this.sicherung_button.Size = new System.Drawing.Size(118, 23);
            this.sicherung_button.TabIndex = 9;
            this.sicherung_button.Text = "Sicherung erstellen...";
            this.sicherung_button.UseVisualStyleBackColor = true;
            this.sicherung_button.Click += new System.EventHandler(this.sicherung_button_Click);
            // 
            // wiederherstellen_button
            // 
            this.wiederherstellen_button.Location = new System.Drawing.Point(494, 306);
            this.wiederherstellen_button.Name = "wiederherstellen_button";
            this.wiederherstellen_button.Size = new System.Drawing.Size(118, 23);
            this.wiederherstellen_button.TabIndex = 10;
            this.wiederherstellen_button.Text = "Wiederherstellen...";
            this.wiederherstellen_button.UseVisualStyleBackColor = true;
            this.wiederherstellen_button.Click += new System.EventHandler(this.wiederherstellen_button_Click);
            // 
            // speichern_button
            // 
            this.speichern_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.speichern_button.Location = new System.Drawing.Point(6, 338);
            this.speichern_button.Name = "speichern_button";
            this.speichern_button.Size = new System.Drawing.Size(300, 23);
            this.speichern_button.TabIndex = 11;
            this.speichern_button.Text = "Speichern";
            this.speichern_button.UseVisualStyleBackColor = true;
            this.speichern_button.Click += new System.EventHandler(this.speichern_button_Click);
            // 
            // schliessen_button
            // 
            this.schliessen_button.ForeColor = System.Drawing.Color.Maroon;
            this.schliessen_button.Location = new System.Drawing.Point(312, 338);
            this.schliessen_button.Name = "schliessen_button";
            this.schliessen_button.Size = new System.Drawing.Size(300, 23);
            this.schliessen_button.TabIndex = 12;
            this.schliessen_button.Text = "Schließen";
            this.schliessen_button.UseVisualStyleBackColor = true;
            this.schliessen_button.Click += new System.EventHandler(this.schliessen_button_Click);
            // 
            // Einstellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 367);
            this.Controls.Add(this.schliessen_button);
            this.Controls.Add(this.speichern_button);
            this.Controls.Add(this.wiederherstellen_button);
            this.Controls.Add(this.sicherung_button);
            this.Controls.Add(this.admin_kennwort_button);
            this.Controls.Add(this.registrierung_button);
            this.Controls.Add(this.protokoll_button);
            this.Controls.Add(this.quickfinder_groupBox);
            this.Controls.Add(this.autoindex_groupBox);
            this.Controls.Add(this.barcode_groupBox);
            this.Controls.Add(this.import_groupBox);
            this.Controls.Add(this.allgemein_groupBox);
            this.Controls.Add(this.docuware_groupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Einstellungen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CalreTo <version> - Einstellungen";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Einstellungen_FormClosed);
            this.Load += new System.EventHandler(this.Einstellungen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barcode_max_threads_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ausfuehrungsoffset_numericUpDown)).EndInit();
            this.docuware_groupBox.ResumeLayout(false);
            this.docuware_groupBox.PerformLayout();
            this.allgemein_groupBox.ResumeLayout(false);
            this.allgemein_groupBox.PerformLayout();
            this.import_groupBox.ResumeLayout(false);
            this.barcode_groupBox.ResumeLayout(false);
            this.autoindex_groupBox.ResumeLayout(false);
            this.quickfinder_groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox docuware_groupBox;
        private System.Windows.Forms.Label ps_baseurl_label;
        private System.Windows.Forms.TextBox ps_baseurl_textBox;
        private System.Windows.Forms.Label org_label;
        private System.Windows.Forms.TextBox org_textBox;
        private System.Windows.Forms.Label username_label;
        private System.Windows.Forms.TextBox username_textBox;
        private System.Windows.Forms.Label password_label;
        private System.Windows.Forms.TextBox password_textBox;
        private System.Windows.Forms.GroupBox allgemein_groupBox;
        private System.Windows.Forms.Label barcode_max_threads_label;
        private System.Windows.Forms.NumericUpDown barcode_max_threads_numericUpDown;
        private System.Windows.Forms.Label ausfuehrungsoffset_label;
        private System.Windows.Forms.NumericUpDown ausfuehrungsoffset_numericUpDown;
        private System.Windows.Forms.GroupBox import_groupBox;
        private CalreTo.Client.ProfileComboBox import_comboBox;
        private System.Windows.Forms.Button import_neu_button;
        private System.Windows.Forms.Button import_bearbeiten_button;
        private System.Windows.Forms.Button import_loeschen_button;
        private System.Windows.Forms.GroupBox barcode_groupBox;
        private CalreTo.Client.ProfileComboBox barcode_comboBox;
        private System.Windows.Forms.Button barcode_neu_button;
        private System.Windows.Forms.Button barcode_bearbeiten_button;
        private System.Windows.Forms.Button barcode_loeschen_button;
        private System.Windows.Forms.GroupBox autoindex_groupBox;
        private CalreTo.Client.ProfileComboBox autoindex_comboBox;
        private System.Windows.Forms.Button autoindex_neu_button;
        private System.Windows.Forms.Button autoindex_bearbeiten_button;
        private System.Windows.Forms.Button autoindex_loeschen_button;
        private System.Windows.Forms.GroupBox quickfinder_groupBox;
        private CalreTo.Client.ProfileComboBox quickfinder_comboBox;
        private System.Windows.Forms.Button quickfinder_neu_button;
        private System.Windows.Forms.Button quickfinder_bearbeiten_button;
        private System.Windows.Forms.Button quickfinder_loeschen_button;
        private System.Windows.Forms.Button protokoll_button;
        private System.Windows.Forms.Button registrierung_button;
        private System.Windows.Forms.Button admin_kennwort_button;
        private System.Windows.Forms.Button sicherung_button;
        private System.Windows.Forms.Button wiederherstellen_button;
        private System.Windows.Forms.Button speichern_button;
        private System.Windows.Forms.Button schliessen_button;
    }
}
