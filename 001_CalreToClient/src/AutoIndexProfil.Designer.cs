namespace CalreTo.Client
{
	partial class AutoIndexProfil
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

		#region Vom Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoIndexProfil));
			this.oben_panel = new System.Windows.Forms.Panel();
			this.archiv_comboBox = new System.Windows.Forms.ComboBox();
			this.archiv_label = new System.Windows.Forms.Label();
			this.manueller_start_checkBox = new System.Windows.Forms.CheckBox();
			this.autostart_comboBox = new System.Windows.Forms.ComboBox();
			this.autostart_label = new System.Windows.Forms.Label();
			this.aktiv_checkBox = new System.Windows.Forms.CheckBox();
			this.verwerfen_button = new System.Windows.Forms.Button();
			this.speichern_button = new System.Windows.Forms.Button();
			this.profilname_textBox = new System.Windows.Forms.TextBox();
			this.profilname_label = new System.Windows.Forms.Label();
			this.unten_tabControl = new System.Windows.Forms.TabControl();
			this.externe_db_tabPage = new System.Windows.Forms.TabPage();
			this.externe_db_main_panel = new System.Windows.Forms.Panel();
			this.externe_db_verbinden_button = new System.Windows.Forms.Button();
			this.externe_db_dbtab_groupBox = new System.Windows.Forms.GroupBox();
			this.externe_db_dbtab_ok_button = new System.Windows.Forms.Button();
			this.externe_db_dbtab_table_label = new System.Windows.Forms.Label();
			this.externe_db_dbtab_table_comboBox = new System.Windows.Forms.ComboBox();
			this.externe_db_dbtab_database_label = new System.Windows.Forms.Label();
			this.externe_db_dbtab_database_comboBox = new System.Windows.Forms.ComboBox();
			this.externe_db_treiber_groupBox = new System.Windows.Forms.GroupBox();
			this.externe_db_treiber_einstellungen_aendern_button = new System.Windows.Forms.Button();
			this.externe_db_treiber_comboBox = new System.Windows.Forms.ComboBox();
			this.externe_db_einstellungen_groupBox = new System.Windows.Forms.GroupBox();
			this.suche_tabPage = new System.Windows.Forms.TabPage();
			this.suche_main_panel = new System.Windows.Forms.Panel();
			this.suche_dataGridView = new System.Windows.Forms.DataGridView();
			this.suche_id_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.suche_feldid_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.suche_feld_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.suche_zuweisungsart_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.suche_wert_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.verknuepfung_tabPage = new System.Windows.Forms.TabPage();
			this.verknuepfung_main_panel = new System.Windows.Forms.Panel();
			this.verknuepfung_dataGridView = new System.Windows.Forms.DataGridView();
			this.verknuepfung_id_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.verknuepfung_feldid_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.verknuepfung_feld_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.verknuepfung_zuweisungsart_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.zuweisung_wert_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.zuweisung_tabPage = new System.Windows.Forms.TabPage();
			this.zuweisung_main_panel = new System.Windows.Forms.Panel();
			this.zuweisung_erfolg_dataGridView = new System.Windows.Forms.DataGridView();
			this.zuweisung_erfolg_id_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.zuweisung_erfolg_feldid_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.zuweisung_erfolg_feld_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.zuweisung_erfolg_zuweisungsart_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.zuweisung_erfolg_wert_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.zuweisung2_tabPage = new System.Windows.Forms.TabPage();
			this.zuweisung2_main_panel = new System.Windows.Forms.Panel();
			this.zuweisung_misserfolg_dataGridView = new System.Windows.Forms.DataGridView();
			this.zuweisung_misserfolg_id_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.zuweisung_misserfolg_feldid_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.zuweisung_misserfolg_feld_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.zuweisung_misserfolg_zuweisungsart_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.zuweisung_misserfolg_wert_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.extras_tabPage = new System.Windows.Forms.TabPage();
			this.extras_main_panel = new System.Windows.Forms.Panel();
			this.weitere_optionen_groupBox = new System.Windows.Forms.GroupBox();
			this.extras_erfolg_verschieben_in_briefkorb_comboBox = new System.Windows.Forms.ComboBox();
			this.extras_erfolg_verschieben_in_briefkorb_label = new System.Windows.Forms.Label();
			this.extras_misserfolg_verschieben_in_briefkorb_comboBox = new System.Windows.Forms.ComboBox();
			this.extras_misserfolg_verschieben_in_briefkorb_label = new System.Windows.Forms.Label();
			this.extras_trennzeichen_label = new System.Windows.Forms.Label();
			this.extras_trennzeichen_comboBox = new System.Windows.Forms.ComboBox();
			this.extras_groupBox = new System.Windows.Forms.GroupBox();
			this.extras_postai_groupBox = new System.Windows.Forms.GroupBox();
			this.extras_postai_filename_delete_button = new System.Windows.Forms.Button();
			this.extras_postai_filename_open_button = new System.Windows.Forms.Button();
			this.extras_postai_timeout_sec_label = new System.Windows.Forms.Label();
			this.extras_postai_timeout_label = new System.Windows.Forms.Label();
			this.extras_postai_timeout_numericUpDown = new System.Windows.Forms.NumericUpDown();
			this.extras_postai_args_textBox = new System.Windows.Forms.TextBox();
			this.extras_postai_args_label = new System.Windows.Forms.Label();
			this.extras_postai_filename_textBox = new System.Windows.Forms.TextBox();
			this.extras_postai_filename_label = new System.Windows.Forms.Label();
			this.extras_preai_groupBox = new System.Windows.Forms.GroupBox();
			this.extras_preai_filename_delete_button = new System.Windows.Forms.Button();
			this.extras_preai_filename_open_button = new System.Windows.Forms.Button();
			this.extras_preai_timeout_sec_label = new System.Windows.Forms.Label();
			this.extras_preai_timeout_label = new System.Windows.Forms.Label();
			this.extras_preai_timeout_numericUpDown = new System.Windows.Forms.NumericUpDown();
			this.extras_preai_args_textBox = new System.Windows.Forms.TextBox();
			this.extras_preai_args_label = new System.Windows.Forms.Label();
			this.extras_preai_filename_textBox = new System.Windows.Forms.TextBox();
			this.extras_preai_filename_label = new System.Windows.Forms.Label();
			this.extras_benutzeranmeldung_groupBox = new System.Windows.Forms.GroupBox();
			this.extras_benutzeranmeldung_password_textBox = new System.Windows.Forms.TextBox();
			this.extras_benutzeranmeldung_password_label = new System.Windows.Forms.Label();
			this.extras_benutzeranmeldung_username_textBox = new System.Windows.Forms.TextBox();
			this.extras_benutzeranmeldung_username_label = new System.Windows.Forms.Label();
			this.extras_benutzeranmeldung_domain_label = new System.Windows.Forms.Label();
			this.extras_benutzeranmeldung_domain_textBox = new System.Windows.Forms.TextBox();
			this.extras_benutzeranmeldung_checkBox = new System.Windows.Forms.CheckBox();
			this.oben_panel.SuspendLayout();
			this.unten_tabControl.SuspendLayout();
			this.externe_db_tabPage.SuspendLayout();
			this.externe_db_main_panel.SuspendLayout();
			this.externe_db_dbtab_groupBox.SuspendLayout();
			this.externe_db_treiber_groupBox.SuspendLayout();
			this.suche_tabPage.SuspendLayout();
			this.suche_main_panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.suche_dataGridView)).BeginInit();
			this.verknuepfung_tabPage.SuspendLayout();
			this.verknuepfung_main_panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.verknuepfung_dataGridView)).BeginInit();
			this.zuweisung_tabPage.SuspendLayout();
			this.zuweisung_main_panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zuweisung_erfolg_dataGridView)).BeginInit();
			this.zuweisung2_tabPage.SuspendLayout();
			this.zuweisung2_main_panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zuweisung_misserfolg_dataGridView)).BeginInit();
			this.extras_tabPage.SuspendLayout();
			this.extras_main_panel.SuspendLayout();
			this.weitere_optionen_groupBox.SuspendLayout();
			this.extras_groupBox.SuspendLayout();
			this.extras_postai_groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.extras_postai_timeout_numericUpDown)).BeginInit();
			this.extras_preai_groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.extras_preai_timeout_numericUpDown)).BeginInit();
			this.extras_benutzeranmeldung_groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// oben_panel
			// 
			this.oben_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.oben_panel.Controls.Add(this.archiv_comboBox);
			this.oben_panel.Controls.Add(this.archiv_label);
			this.oben_panel.Controls.Add(this.manueller_start_checkBox);
			this.oben_panel.Controls.Add(this.autostart_comboBox);
			this.oben_panel.Controls.Add(this.autostart_label);
			this.oben_panel.Controls.Add(this.aktiv_checkBox);
			this.oben_panel.Controls.Add(this.verwerfen_button);
			this.oben_panel.Controls.Add(this.speichern_button);
			this.oben_panel.Controls.Add(this.profilname_textBox);
			this.oben_panel.Controls.Add(this.profilname_label);
			this.oben_panel.Location = new System.Drawing.Point(2, 2);
			this.oben_panel.Name = "oben_panel";
			this.oben_panel.Size = new System.Drawing.Size(846, 96);
			this.oben_panel.TabIndex = 0;
			// 
			// archiv_comboBox
			// 
			this.archiv_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.archiv_comboBox.FormattingEnabled = true;
			this.archiv_comboBox.Location = new System.Drawing.Point(75, 39);
			this.archiv_comboBox.Name = "archiv_comboBox";
			this.archiv_comboBox.Size = new System.Drawing.Size(150, 21);
			this.archiv_comboBox.Sorted = true;
			this.archiv_comboBox.TabIndex = 5;
			// 
			// archiv_label
			// 
			this.archiv_label.AutoSize = true;
			this.archiv_label.ForeColor = System.Drawing.Color.Red;
			this.archiv_label.Location = new System.Drawing.Point(10, 42);
			this.archiv_label.Name = "archiv_label";
			this.archiv_label.Size = new System.Drawing.Size(40, 13);
			this.archiv_label.TabIndex = 4;
			this.archiv_label.Text = "Archiv:";
			// 
			// manueller_start_checkBox
			// 
			this.manueller_start_checkBox.AutoSize = true;
			this.manueller_start_checkBox.Checked = true;
			this.manueller_start_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.manueller_start_checkBox.Location = new System.Drawing.Point(625, 66);
			this.manueller_start_checkBox.Name = "manueller_start_checkBox";
			this.manueller_start_checkBox.Size = new System.Drawing.Size(197, 17);
			this.manueller_start_checkBox.TabIndex = 9;
			this.manueller_start_checkBox.Text = "Profil kann manuell gestartet werden";
			this.manueller_start_checkBox.UseVisualStyleBackColor = true;
			// 
			// autostart_comboBox
			// 
			this.autostart_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.autostart_comboBox.FormattingEnabled = true;
			this.autostart_comboBox.Location = new System.Drawing.Point(625, 39);
			this.autostart_comboBox.Name = "autostart_comboBox";
			this.autostart_comboBox.Size = new System.Drawing.Size(205, 21);
			this.autostart_comboBox.TabIndex = 8;
			// 
			// autostart_label
			// 
			this.autostart_label.AutoSize = true;
			this.autostart_label.Location = new System.Drawing.Point(622, 22);
			this.autostart_label.Name = "autostart_label";
			this.autostart_label.Size = new System.Drawing.Size(116, 13);
			this.autostart_label.TabIndex = 7;
			this.autostart_label.Text = "Automatisches Starten:";
			// 
			// aktiv_checkBox
			// 
			this.aktiv_checkBox.AutoSize = true;
			this.aktiv_checkBox.Checked = true;
			this.aktiv_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.aktiv_checkBox.Location = new System.Drawing.Point(75, 66);
			this.aktiv_checkBox.Name = "aktiv_checkBox";
			this.aktiv_checkBox.Size = new System.Drawing.Size(88, 17);
			this.aktiv_checkBox.TabIndex = 6;
			this.aktiv_checkBox.Text = "Profil ist aktiv";
			this.aktiv_checkBox.UseVisualStyleBackColor = true;
			// 
			// verwerfen_button
			// 
			this.verwerfen_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.verwerfen_button.Location = new System.Drawing.Point(464, 8);
			this.verwerfen_button.Name = "verwerfen_button";
			this.verwerfen_button.Size = new System.Drawing.Size(139, 23);
			this.verwerfen_button.TabIndex = 3;
			this.verwerfen_button.Text = "Änderungen verwerfen";
			this.verwerfen_button.UseVisualStyleBackColor = true;
			this.verwerfen_button.Click += new System.EventHandler(this.verwerfen_button_Click);
			// 
			// speichern_button
			// 
			this.speichern_button.Enabled = false;
			this.speichern_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.speichern_button.Location = new System.Drawing.Point(320, 8);
			this.speichern_button.Name = "speichern_button";
			this.speichern_button.Size = new System.Drawing.Size(138, 23);
			this.speichern_button.TabIndex = 2;
			this.speichern_button.Text = "Änderungen speichern";
			this.speichern_button.UseVisualStyleBackColor = true;
			this.speichern_button.Click += new System.EventHandler(this.speichern_button_Click);
			// 
			// profilname_textBox
			// 
			this.profilname_textBox.Location = new System.Drawing.Point(75, 10);
			this.profilname_textBox.Name = "profilname_textBox";
			this.profilname_textBox.Size = new System.Drawing.Size(239, 20);
			this.profilname_textBox.TabIndex = 1;
			this.profilname_textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.profilname_textBox_KeyUp);
			// 
			// profilname_label
			// 
			this.profilname_label.AutoSize = true;
			this.profilname_label.Location = new System.Drawing.Point(10, 13);
			this.profilname_label.Name = "profilname_label";
			this.profilname_label.Size = new System.Drawing.Size(59, 13);
			this.profilname_label.TabIndex = 0;
			this.profilname_label.Text = "Profilname:";
			// 
			// unten_tabControl
			// 
			this.unten_tabControl.Controls.Add(this.externe_db_tabPage);
			this.unten_tabControl.Controls.Add(this.suche_tabPage);
			this.unten_tabControl.Controls.Add(this.verknuepfung_tabPage);
			this.unten_tabControl.Controls.Add(this.zuweisung_tabPage);
			this.unten_tabControl.Controls.Add(this.zuweisung2_tabPage);
			this.unten_tabControl.Controls.Add(this.extras_tabPage);
			this.unten_tabControl.ItemSize = new System.Drawing.Size(190, 18);
			this.unten_tabControl.Location = new System.Drawing.Point(2, 104);
			this.unten_tabControl.Name = "unten_tabControl";
			this.unten_tabControl.SelectedIndex = 0;
			this.unten_tabControl.Size = new System.Drawing.Size(848, 387);
			this.unten_tabControl.TabIndex = 1;
			this.unten_tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.unten_tabControl_Selecting);
			// 
			// externe_db_tabPage
			// 
			this.externe_db_tabPage.Controls.Add(this.externe_db_main_panel);
			this.externe_db_tabPage.Location = new System.Drawing.Point(4, 22);
			this.externe_db_tabPage.Name = "externe_db_tabPage";
			this.externe_db_tabPage.Padding = new System.Windows.Forms.Padding(3);
			this.externe_db_tabPage.Size = new System.Drawing.Size(840, 361);
			this.externe_db_tabPage.TabIndex = 0;
			this.externe_db_tabPage.Text = "Verbindung zur externen Datenbank";
			this.externe_db_tabPage.UseVisualStyleBackColor = true;
			// 
			// externe_db_main_panel
			// 
			this.externe_db_main_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.externe_db_main_panel.Controls.Add(this.externe_db_verbinden_button);
			this.externe_db_main_panel.Controls.Add(this.externe_db_dbtab_groupBox);
			this.externe_db_main_panel.Controls.Add(this.externe_db_treiber_groupBox);
			this.externe_db_main_panel.Controls.Add(this.externe_db_einstellungen_groupBox);
			this.externe_db_main_panel.Location = new System.Drawing.Point(6, 6);
			this.externe_db_main_panel.Name = "externe_db_main_panel";
			this.externe_db_main_panel.Size = new System.Drawing.Size(828, 349);
			this.externe_db_main_panel.TabIndex = 0;
			// 
			// externe_db_verbinden_button
			// 
			this.externe_db_verbinden_button.Enabled = false;
			this.externe_db_verbinden_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.externe_db_verbinden_button.Location = new System.Drawing.Point(3, 229);
			this.externe_db_verbinden_button.Name = "externe_db_verbinden_button";
			this.externe_db_verbinden_button.Size = new System.Drawing.Size(820, 23);
			this.externe_db_verbinden_button.TabIndex = 14;
			this.externe_db_verbinden_button.Text = "Verbindung herstellen und Einstellungen laden...";
			this.externe_db_verbinden_button.UseVisualStyleBackColor = true;
			this.externe_db_verbinden_button.Click += new System.EventHandler(this.externe_db_verbinden_button_Click);
			// 
			// externe_db_dbtab_groupBox
			// 
			this.externe_db_dbtab_groupBox.Controls.Add(this.externe_db_dbtab_ok_button);
			this.externe_db_dbtab_groupBox.Controls.Add(this.externe_db_dbtab_table_label);
			this.externe_db_dbtab_groupBox.Controls.Add(this.externe_db_dbtab_table_comboBox);
			this.externe_db_dbtab_groupBox.Controls.Add(this.externe_db_dbtab_database_label);
			this.externe_db_dbtab_groupBox.Controls.Add(this.externe_db_dbtab_database_comboBox);
			this.externe_db_dbtab_groupBox.Location = new System.Drawing.Point(3, 263);
			this.externe_db_dbtab_groupBox.Name = "externe_db_dbtab_groupBox";
			this.externe_db_dbtab_groupBox.Size = new System.Drawing.Size(820, 81);
			this.externe_db_dbtab_groupBox.TabIndex = 15;
			this.externe_db_dbtab_groupBox.TabStop = false;
			this.externe_db_dbtab_groupBox.Text = "Datenbank und Tabelle:";
			// 
			// externe_db_dbtab_ok_button
			// 
			this.externe_db_dbtab_ok_button.Enabled = false;
			this.externe_db_dbtab_ok_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.externe_db_dbtab_ok_button.Location = new System.Drawing.Point(578, 44);
			this.externe_db_dbtab_ok_button.Name = "externe_db_dbtab_ok_button";
			this.externe_db_dbtab_ok_button.Size = new System.Drawing.Size(235, 23);
			this.externe_db_dbtab_ok_button.TabIndex = 20;
			this.externe_db_dbtab_ok_button.Text = "Einstellungen übernehmen...";
			this.externe_db_dbtab_ok_button.UseVisualStyleBackColor = true;
			this.externe_db_dbtab_ok_button.Click += new System.EventHandler(this.externe_db_dbtab_ok_button_Click);
			// 
			// externe_db_dbtab_table_label
			// 
			this.externe_db_dbtab_table_label.AutoSize = true;
			this.externe_db_dbtab_table_label.Location = new System.Drawing.Point(213, 30);
			this.externe_db_dbtab_table_label.Name = "externe_db_dbtab_table_label";
			this.externe_db_dbtab_table_label.Size = new System.Drawing.Size(79, 13);
			this.externe_db_dbtab_table_label.TabIndex = 18;
			this.externe_db_dbtab_table_label.Text = "Tabelle / View:";
			// 
			// externe_db_dbtab_table_comboBox
			// 
			this.externe_db_dbtab_table_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.externe_db_dbtab_table_comboBox.Enabled = false;
			this.externe_db_dbtab_table_comboBox.FormattingEnabled = true;
			this.externe_db_dbtab_table_comboBox.Location = new System.Drawing.Point(216, 46);
			this.externe_db_dbtab_table_comboBox.Name = "externe_db_dbtab_table_comboBox";
			this.externe_db_dbtab_table_comboBox.Size = new System.Drawing.Size(323, 21);
			this.externe_db_dbtab_table_comboBox.Sorted = true;
			this.externe_db_dbtab_table_comboBox.TabIndex = 19;
			this.externe_db_dbtab_table_comboBox.SelectedIndexChanged += new System.EventHandler(this.externe_db_dbtab_table_comboBox_SelectedIndexChanged);
			// 
			// externe_db_dbtab_database_label
			// 
			this.externe_db_dbtab_database_label.AutoSize = true;
			this.externe_db_dbtab_database_label.Location = new System.Drawing.Point(3, 30);
			this.externe_db_dbtab_database_label.Name = "externe_db_dbtab_database_label";
			this.externe_db_dbtab_database_label.Size = new System.Drawing.Size(63, 13);
			this.externe_db_dbtab_database_label.TabIndex = 16;
			this.externe_db_dbtab_database_label.Text = "Datenbank:";
			// 
			// externe_db_dbtab_database_comboBox
			// 
			this.externe_db_dbtab_database_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.externe_db_dbtab_database_comboBox.Enabled = false;
			this.externe_db_dbtab_database_comboBox.FormattingEnabled = true;
			this.externe_db_dbtab_database_comboBox.Location = new System.Drawing.Point(6, 46);
			this.externe_db_dbtab_database_comboBox.Name = "externe_db_dbtab_database_comboBox";
			this.externe_db_dbtab_database_comboBox.Size = new System.Drawing.Size(206, 21);
			this.externe_db_dbtab_database_comboBox.Sorted = true;
			this.externe_db_dbtab_database_comboBox.TabIndex = 17;
			this.externe_db_dbtab_database_comboBox.SelectedIndexChanged += new System.EventHandler(this.externe_db_dbtab_database_comboBox_SelectedIndexChanged);
			// 
			// externe_db_treiber_groupBox
			// 
			this.externe_db_treiber_groupBox.Controls.Add(this.externe_db_treiber_einstellungen_aendern_button);
			this.externe_db_treiber_groupBox.Controls.Add(this.externe_db_treiber_comboBox);
			this.externe_db_treiber_groupBox.ForeColor = System.Drawing.Color.Red;
			this.externe_db_treiber_groupBox.Location = new System.Drawing.Point(3, 3);
			this.externe_db_treiber_groupBox.Name = "externe_db_treiber_groupBox";
			this.externe_db_treiber_groupBox.Size = new System.Drawing.Size(820, 49);
			this.externe_db_treiber_groupBox.TabIndex = 10;
			this.externe_db_treiber_groupBox.TabStop = false;
			this.externe_db_treiber_groupBox.Text = "Treiber:";
			// 
			// externe_db_treiber_einstellungen_aendern_button
			// 
			this.externe_db_treiber_einstellungen_aendern_button.Location = new System.Drawing.Point(690, 18);
			this.externe_db_treiber_einstellungen_aendern_button.Name = "externe_db_treiber_einstellungen_aendern_button";
			this.externe_db_treiber_einstellungen_aendern_button.Size = new System.Drawing.Size(124, 23);
			this.externe_db_treiber_einstellungen_aendern_button.TabIndex = 12;
			this.externe_db_treiber_einstellungen_aendern_button.Text = "Einstellungen ändern";
			this.externe_db_treiber_einstellungen_aendern_button.UseVisualStyleBackColor = true;
			this.externe_db_treiber_einstellungen_aendern_button.Click += new System.EventHandler(this.externe_db_treiber_einstellungen_aendern_button_Click);
			// 
			// externe_db_treiber_comboBox
			// 
			this.externe_db_treiber_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.externe_db_treiber_comboBox.FormattingEnabled = true;
			this.externe_db_treiber_comboBox.Location = new System.Drawing.Point(6, 19);
			this.externe_db_treiber_comboBox.Name = "externe_db_treiber_comboBox";
			this.externe_db_treiber_comboBox.Size = new System.Drawing.Size(680, 21);
			this.externe_db_treiber_comboBox.TabIndex = 11;
			this.externe_db_treiber_comboBox.SelectedIndexChanged += new System.EventHandler(this.externe_db_treiber_comboBox_SelectedIndexChanged);
			// 
			// externe_db_einstellungen_groupBox
			// 
			this.externe_db_einstellungen_groupBox.Location = new System.Drawing.Point(3, 58);
			this.externe_db_einstellungen_groupBox.Name = "externe_db_einstellungen_groupBox";
			this.externe_db_einstellungen_groupBox.Size = new System.Drawing.Size(820, 170);
			this.externe_db_einstellungen_groupBox.TabIndex = 13;
			this.externe_db_einstellungen_groupBox.TabStop = false;
			this.externe_db_einstellungen_groupBox.Text = "Einstellungen:";
			// 
			// suche_tabPage
			// 
			this.suche_tabPage.Controls.Add(this.suche_main_panel);
			this.suche_tabPage.Location = new System.Drawing.Point(4, 22);
			this.suche_tabPage.Name = "suche_tabPage";
			this.suche_tabPage.Padding = new System.Windows.Forms.Padding(3);
			this.suche_tabPage.Size = new System.Drawing.Size(840, 361);
			this.suche_tabPage.TabIndex = 4;
			this.suche_tabPage.Text = "Suche nach Dokumenten";
			this.suche_tabPage.UseVisualStyleBackColor = true;
			// 
			// suche_main_panel
			// 
			this.suche_main_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.suche_main_panel.Controls.Add(this.suche_dataGridView);
			this.suche_main_panel.Location = new System.Drawing.Point(6, 6);
			this.suche_main_panel.Name = "suche_main_panel";
			this.suche_main_panel.Size = new System.Drawing.Size(828, 349);
			this.suche_main_panel.TabIndex = 2;
			// 
			// suche_dataGridView
			// 
			this.suche_dataGridView.AllowUserToAddRows = false;
			this.suche_dataGridView.AllowUserToDeleteRows = false;
			this.suche_dataGridView.AllowUserToResizeRows = false;
			this.suche_dataGridView.BackgroundColor = System.Drawing.Color.White;
			this.suche_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.suche_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.suche_id_Column,
            this.suche_feldid_Column,
            this.suche_feld_Column,
            this.suche_zuweisungsart_Column,
            this.suche_wert_Column});
			this.suche_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.suche_dataGridView.Location = new System.Drawing.Point(3, 3);
			this.suche_dataGridView.Name = "suche_dataGridView";
			this.suche_dataGridView.RowHeadersVisible = false;
			this.suche_dataGridView.Size = new System.Drawing.Size(821, 341);
			this.suche_dataGridView.TabIndex = 21;
			this.suche_dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.all_dataGridView_CellBeginEdit);
			this.suche_dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.all_dataGridView_CellEndEdit);
			this.suche_dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.all_dataGridView_CurrentCellDirtyStateChanged);
			// 
			// suche_id_Column
			// 
			this.suche_id_Column.HeaderText = "Id";
			this.suche_id_Column.Name = "suche_id_Column";
			this.suche_id_Column.Visible = false;
			// 
			// suche_feldid_Column
			// 
			this.suche_feldid_Column.HeaderText = "FeldId";
			this.suche_feldid_Column.Name = "suche_feldid_Column";
			this.suche_feldid_Column.Visible = false;
			// 
			// suche_feld_Column
			// 
			this.suche_feld_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.suche_feld_Column.FillWeight = 75F;
			this.suche_feld_Column.HeaderText = "Feld (DocuWare)";
			this.suche_feld_Column.Name = "suche_feld_Column";
			this.suche_feld_Column.ReadOnly = true;
			// 
			// suche_zuweisungsart_Column
			// 
			this.suche_zuweisungsart_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.suche_zuweisungsart_Column.FillWeight = 75F;
			this.suche_zuweisungsart_Column.HeaderText = "Zuweisungsart";
			this.suche_zuweisungsart_Column.Name = "suche_zuweisungsart_Column";
			this.suche_zuweisungsart_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// suche_wert_Column
			// 
			this.suche_wert_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.suche_wert_Column.HeaderText = "Wert";
			this.suche_wert_Column.Name = "suche_wert_Column";
			this.suche_wert_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// verknuepfung_tabPage
			// 
			this.verknuepfung_tabPage.Controls.Add(this.verknuepfung_main_panel);
			this.verknuepfung_tabPage.Location = new System.Drawing.Point(4, 22);
			this.verknuepfung_tabPage.Name = "verknuepfung_tabPage";
			this.verknuepfung_tabPage.Padding = new System.Windows.Forms.Padding(3);
			this.verknuepfung_tabPage.Size = new System.Drawing.Size(840, 361);
			this.verknuepfung_tabPage.TabIndex = 1;
			this.verknuepfung_tabPage.Text = "Verknüpfung Dok. <-> ext. DB";
			this.verknuepfung_tabPage.UseVisualStyleBackColor = true;
			// 
			// verknuepfung_main_panel
			// 
			this.verknuepfung_main_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.verknuepfung_main_panel.Controls.Add(this.verknuepfung_dataGridView);
			this.verknuepfung_main_panel.Location = new System.Drawing.Point(6, 6);
			this.verknuepfung_main_panel.Name = "verknuepfung_main_panel";
			this.verknuepfung_main_panel.Size = new System.Drawing.Size(828, 349);
			this.verknuepfung_main_panel.TabIndex = 1;
			// 
			// verknuepfung_dataGridView
			// 
			this.verknuepfung_dataGridView.AllowUserToAddRows = false;
			this.verknuepfung_dataGridView.AllowUserToDeleteRows = false;
			this.verknuepfung_dataGridView.AllowUserToResizeRows = false;
			this.verknuepfung_dataGridView.BackgroundColor = System.Drawing.Color.White;
			this.verknuepfung_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.verknuepfung_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.verknuepfung_id_Column,
            this.verknuepfung_feldid_Column,
            this.verknuepfung_feld_Column,
            this.verknuepfung_zuweisungsart_Column,
            this.zuweisung_wert_Column});
			this.verknuepfung_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.verknuepfung_dataGridView.Location = new System.Drawing.Point(3, 3);
			this.verknuepfung_dataGridView.Name = "verknuepfung_dataGridView";
			this.verknuepfung_dataGridView.RowHeadersVisible = false;
			this.verknuepfung_dataGridView.Size = new System.Drawing.Size(821, 341);
			this.verknuepfung_dataGridView.TabIndex = 22;
			this.verknuepfung_dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.all_dataGridView_CellBeginEdit);
			this.verknuepfung_dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.all_dataGridView_CellEndEdit);
			this.verknuepfung_dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.all_dataGridView_CurrentCellDirtyStateChanged);
			// 
			// verknuepfung_id_Column
			// 
			this.verknuepfung_id_Column.HeaderText = "Id";
			this.verknuepfung_id_Column.Name = "verknuepfung_id_Column";
			this.verknuepfung_id_Column.Visible = false;
			// 
			// verknuepfung_feldid_Column
			// 
			this.verknuepfung_feldid_Column.HeaderText = "FeldId";
			this.verknuepfung_feldid_Column.Name = "verknuepfung_feldid_Column";
			this.verknuepfung_feldid_Column.Visible = false;
			// 
			// verknuepfung_feld_Column
			// 
			this.verknuepfung_feld_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.verknuepfung_feld_Column.FillWeight = 75F;
			this.verknuepfung_feld_Column.HeaderText = "Feld (externe DB)";
			this.verknuepfung_feld_Column.Name = "verknuepfung_feld_Column";
			this.verknuepfung_feld_Column.ReadOnly = true;
			// 
			// verknuepfung_zuweisungsart_Column
			// 
			this.verknuepfung_zuweisungsart_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.verknuepfung_zuweisungsart_Column.FillWeight = 75F;
			this.verknuepfung_zuweisungsart_Column.HeaderText = "Zuweisungsart";
			this.verknuepfung_zuweisungsart_Column.Name = "verknuepfung_zuweisungsart_Column";
			this.verknuepfung_zuweisungsart_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// zuweisung_wert_Column
			// 
			this.zuweisung_wert_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.zuweisung_wert_Column.HeaderText = "Wert";
			this.zuweisung_wert_Column.Name = "zuweisung_wert_Column";
			this.zuweisung_wert_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// zuweisung_tabPage
			// 
			this.zuweisung_tabPage.Controls.Add(this.zuweisung_main_panel);
			this.zuweisung_tabPage.Location = new System.Drawing.Point(4, 22);
			this.zuweisung_tabPage.Name = "zuweisung_tabPage";
			this.zuweisung_tabPage.Padding = new System.Windows.Forms.Padding(3);
			this.zuweisung_tabPage.Size = new System.Drawing.Size(840, 361);
			this.zuweisung_tabPage.TabIndex = 2;
			this.zuweisung_tabPage.Text = "Index-Zuweisung (bei Erfolg)";
			this.zuweisung_tabPage.UseVisualStyleBackColor = true;
			// 
			// zuweisung_main_panel
			// 
			this.zuweisung_main_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.zuweisung_main_panel.Controls.Add(this.zuweisung_erfolg_dataGridView);
			this.zuweisung_main_panel.Location = new System.Drawing.Point(6, 6);
			this.zuweisung_main_panel.Name = "zuweisung_main_panel";
			this.zuweisung_main_panel.Size = new System.Drawing.Size(828, 349);
			this.zuweisung_main_panel.TabIndex = 1;
			// 
			// zuweisung_erfolg_dataGridView
			// 
			this.zuweisung_erfolg_dataGridView.AllowUserToAddRows = false;
			this.zuweisung_erfolg_dataGridView.AllowUserToDeleteRows = false;
			this.zuweisung_erfolg_dataGridView.AllowUserToResizeRows = false;
			this.zuweisung_erfolg_dataGridView.BackgroundColor = System.Drawing.Color.White;
			this.zuweisung_erfolg_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.zuweisung_erfolg_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.zuweisung_erfolg_id_Column,
            this.zuweisung_erfolg_feldid_Column,
            this.zuweisung_erfolg_feld_Column,
            this.zuweisung_erfolg_zuweisungsart_Column,
            this.zuweisung_erfolg_wert_Column});
			this.zuweisung_erfolg_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.zuweisung_erfolg_dataGridView.Location = new System.Drawing.Point(3, 3);
			this.zuweisung_erfolg_dataGridView.Name = "zuweisung_erfolg_dataGridView";
			this.zuweisung_erfolg_dataGridView.RowHeadersVisible = false;
			this.zuweisung_erfolg_dataGridView.Size = new System.Drawing.Size(821, 341);
			this.zuweisung_erfolg_dataGridView.TabIndex = 23;
			this.zuweisung_erfolg_dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.all_dataGridView_CellBeginEdit);
			this.zuweisung_erfolg_dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.all_dataGridView_CellEndEdit);
			this.zuweisung_erfolg_dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.all_dataGridView_CurrentCellDirtyStateChanged);
			// 
			// zuweisung_erfolg_id_Column
			// 
			this.zuweisung_erfolg_id_Column.HeaderText = "Id";
			this.zuweisung_erfolg_id_Column.Name = "zuweisung_erfolg_id_Column";
			this.zuweisung_erfolg_id_Column.Visible = false;
			// 
			// zuweisung_erfolg_feldid_Column
			// 
			this.zuweisung_erfolg_feldid_Column.HeaderText = "FeldId";
			this.zuweisung_erfolg_feldid_Column.Name = "zuweisung_erfolg_feldid_Column";
			this.zuweisung_erfolg_feldid_Column.Visible = false;
			// 
			// zuweisung_erfolg_feld_Column
			// 
			this.zuweisung_erfolg_feld_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.zuweisung_erfolg_feld_Column.FillWeight = 75F;
			this.zuweisung_erfolg_feld_Column.HeaderText = "Feld (DocuWare)";
			this.zuweisung_erfolg_feld_Column.Name = "zuweisung_erfolg_feld_Column";
			this.zuweisung_erfolg_feld_Column.ReadOnly = true;
			// 
			// zuweisung_erfolg_zuweisungsart_Column
			// 
			this.zuweisung_erfolg_zuweisungsart_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.zuweisung_erfolg_zuweisungsart_Column.FillWeight = 75F;
			this.zuweisung_erfolg_zuweisungsart_Column.HeaderText = "Zuweisungsart";
			this.zuweisung_erfolg_zuweisungsart_Column.Name = "zuweisung_erfolg_zuweisungsart_Column";
			this.zuweisung_erfolg_zuweisungsart_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// zuweisung_erfolg_wert_Column
			// 
			this.zuweisung_erfolg_wert_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.zuweisung_erfolg_wert_Column.HeaderText = "Wert";
			this.zuweisung_erfolg_wert_Column.Name = "zuweisung_erfolg_wert_Column";
			this.zuweisung_erfolg_wert_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// zuweisung2_tabPage
			// 
			this.zuweisung2_tabPage.Controls.Add(this.zuweisung2_main_panel);
			this.zuweisung2_tabPage.Location = new System.Drawing.Point(4, 22);
			this.zuweisung2_tabPage.Name = "zuweisung2_tabPage";
			this.zuweisung2_tabPage.Padding = new System.Windows.Forms.Padding(3);
			this.zuweisung2_tabPage.Size = new System.Drawing.Size(840, 361);
			this.zuweisung2_tabPage.TabIndex = 3;
			this.zuweisung2_tabPage.Text = "Index-Zuweisung (bei Misserfolg)";
			this.zuweisung2_tabPage.UseVisualStyleBackColor = true;
			// 
			// zuweisung2_main_panel
			// 
			this.zuweisung2_main_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.zuweisung2_main_panel.Controls.Add(this.zuweisung_misserfolg_dataGridView);
			this.zuweisung2_main_panel.Location = new System.Drawing.Point(6, 6);
			this.zuweisung2_main_panel.Name = "zuweisung2_main_panel";
			this.zuweisung2_main_panel.Size = new System.Drawing.Size(828, 349);
			this.zuweisung2_main_panel.TabIndex = 1;
			// 
			// zuweisung_misserfolg_dataGridView
			// 
			this.zuweisung_misserfolg_dataGridView.AllowUserToAddRows = false;
			this.zuweisung_misserfolg_dataGridView.AllowUserToDeleteRows = false;
			this.zuweisung_misserfolg_dataGridView.AllowUserToResizeRows = false;
			this.zuweisung_misserfolg_dataGridView.BackgroundColor = System.Drawing.Color.White;
			this.zuweisung_misserfolg_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.zuweisung_misserfolg_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.zuweisung_misserfolg_id_Column,
            this.zuweisung_misserfolg_feldid_Column,
            this.zuweisung_misserfolg_feld_Column,
            this.zuweisung_misserfolg_zuweisungsart_Column,
            this.zuweisung_misserfolg_wert_Column});
			this.zuweisung_misserfolg_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.zuweisung_misserfolg_dataGridView.Location = new System.Drawing.Point(3, 3);
			this.zuweisung_misserfolg_dataGridView.Name = "zuweisung_misserfolg_dataGridView";
			this.zuweisung_misserfolg_dataGridView.RowHeadersVisible = false;
			this.zuweisung_misserfolg_dataGridView.Size = new System.Drawing.Size(821, 341);
			this.zuweisung_misserfolg_dataGridView.TabIndex = 24;
			this.zuweisung_misserfolg_dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.all_dataGridView_CellBeginEdit);
			this.zuweisung_misserfolg_dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.all_dataGridView_CellEndEdit);
			this.zuweisung_misserfolg_dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.all_dataGridView_CurrentCellDirtyStateChanged);
			// 
			// zuweisung_misserfolg_id_Column
			// 
			this.zuweisung_misserfolg_id_Column.HeaderText = "Id";
			this.zuweisung_misserfolg_id_Column.Name = "zuweisung_misserfolg_id_Column";
			this.zuweisung_misserfolg_id_Column.Visible = false;
			// 
			// zuweisung_misserfolg_feldid_Column
			// 
			this.zuweisung_misserfolg_feldid_Column.HeaderText = "FeldId";
			this.zuweisung_misserfolg_feldid_Column.Name = "zuweisung_misserfolg_feldid_Column";
			this.zuweisung_misserfolg_feldid_Column.Visible = false;
			// 
			// zuweisung_misserfolg_feld_Column
			// 
			this.zuweisung_misserfolg_feld_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.zuweisung_misserfolg_feld_Column.FillWeight = 75F;
			this.zuweisung_misserfolg_feld_Column.HeaderText = "Feld (DocuWare)";
			this.zuweisung_misserfolg_feld_Column.Name = "zuweisung_misserfolg_feld_Column";
			this.zuweisung_misserfolg_feld_Column.ReadOnly = true;
			// 
			// zuweisung_misserfolg_zuweisungsart_Column
			// 
			this.zuweisung_misserfolg_zuweisungsart_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.zuweisung_misserfolg_zuweisungsart_Column.FillWeight = 75F;
			this.zuweisung_misserfolg_zuweisungsart_Column.HeaderText = "Zuweisungsart";
			this.zuweisung_misserfolg_zuweisungsart_Column.Name = "zuweisung_misserfolg_zuweisungsart_Column";
			this.zuweisung_misserfolg_zuweisungsart_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// zuweisung_misserfolg_wert_Column
			// 
			this.zuweisung_misserfolg_wert_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.zuweisung_misserfolg_wert_Column.HeaderText = "Wert";
			this.zuweisung_misserfolg_wert_Column.Name = "zuweisung_misserfolg_wert_Column";
			this.zuweisung_misserfolg_wert_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// extras_tabPage
			// 
			this.extras_tabPage.Controls.Add(this.extras_main_panel);
			this.extras_tabPage.Location = new System.Drawing.Point(4, 22);
			this.extras_tabPage.Name = "extras_tabPage";
			this.extras_tabPage.Padding = new System.Windows.Forms.Padding(3);
			this.extras_tabPage.Size = new System.Drawing.Size(840, 361);
			this.extras_tabPage.TabIndex = 5;
			this.extras_tabPage.Text = "Extras";
			this.extras_tabPage.UseVisualStyleBackColor = true;
			// 
			// extras_main_panel
			// 
			this.extras_main_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.extras_main_panel.Controls.Add(this.weitere_optionen_groupBox);
			this.extras_main_panel.Controls.Add(this.extras_groupBox);
			this.extras_main_panel.Location = new System.Drawing.Point(6, 6);
			this.extras_main_panel.Name = "extras_main_panel";
			this.extras_main_panel.Size = new System.Drawing.Size(828, 349);
			this.extras_main_panel.TabIndex = 0;
			// 
			// weitere_optionen_groupBox
			// 
			this.weitere_optionen_groupBox.Controls.Add(this.extras_erfolg_verschieben_in_briefkorb_comboBox);
			this.weitere_optionen_groupBox.Controls.Add(this.extras_erfolg_verschieben_in_briefkorb_label);
			this.weitere_optionen_groupBox.Controls.Add(this.extras_misserfolg_verschieben_in_briefkorb_comboBox);
			this.weitere_optionen_groupBox.Controls.Add(this.extras_misserfolg_verschieben_in_briefkorb_label);
			this.weitere_optionen_groupBox.Controls.Add(this.extras_trennzeichen_label);
			this.weitere_optionen_groupBox.Controls.Add(this.extras_trennzeichen_comboBox);
			this.weitere_optionen_groupBox.Location = new System.Drawing.Point(3, 3);
			this.weitere_optionen_groupBox.Name = "weitere_optionen_groupBox";
			this.weitere_optionen_groupBox.Size = new System.Drawing.Size(817, 80);
			this.weitere_optionen_groupBox.TabIndex = 25;
			this.weitere_optionen_groupBox.TabStop = false;
			this.weitere_optionen_groupBox.Text = "weitere Optionen:";
			// 
			// extras_erfolg_verschieben_in_briefkorb_comboBox
			// 
			this.extras_erfolg_verschieben_in_briefkorb_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.extras_erfolg_verschieben_in_briefkorb_comboBox.FormattingEnabled = true;
			this.extras_erfolg_verschieben_in_briefkorb_comboBox.Location = new System.Drawing.Point(190, 22);
			this.extras_erfolg_verschieben_in_briefkorb_comboBox.Name = "extras_erfolg_verschieben_in_briefkorb_comboBox";
			this.extras_erfolg_verschieben_in_briefkorb_comboBox.Size = new System.Drawing.Size(193, 21);
			this.extras_erfolg_verschieben_in_briefkorb_comboBox.TabIndex = 27;
			// 
			// extras_erfolg_verschieben_in_briefkorb_label
			// 
			this.extras_erfolg_verschieben_in_briefkorb_label.AutoSize = true;
			this.extras_erfolg_verschieben_in_briefkorb_label.Location = new System.Drawing.Point(12, 25);
			this.extras_erfolg_verschieben_in_briefkorb_label.Name = "extras_erfolg_verschieben_in_briefkorb_label";
			this.extras_erfolg_verschieben_in_briefkorb_label.Size = new System.Drawing.Size(172, 13);
			this.extras_erfolg_verschieben_in_briefkorb_label.TabIndex = 26;
			this.extras_erfolg_verschieben_in_briefkorb_label.Text = "Bei Erfolg in Briefkorb verschieben:";
			// 
			// extras_misserfolg_verschieben_in_briefkorb_comboBox
			// 
			this.extras_misserfolg_verschieben_in_briefkorb_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.extras_misserfolg_verschieben_in_briefkorb_comboBox.FormattingEnabled = true;
			this.extras_misserfolg_verschieben_in_briefkorb_comboBox.Location = new System.Drawing.Point(601, 22);
			this.extras_misserfolg_verschieben_in_briefkorb_comboBox.Name = "extras_misserfolg_verschieben_in_briefkorb_comboBox";
			this.extras_misserfolg_verschieben_in_briefkorb_comboBox.Size = new System.Drawing.Size(193, 21);
			this.extras_misserfolg_verschieben_in_briefkorb_comboBox.TabIndex = 29;
			// 
			// extras_misserfolg_verschieben_in_briefkorb_label
			// 
			this.extras_misserfolg_verschieben_in_briefkorb_label.AutoSize = true;
			this.extras_misserfolg_verschieben_in_briefkorb_label.Location = new System.Drawing.Point(403, 25);
			this.extras_misserfolg_verschieben_in_briefkorb_label.Name = "extras_misserfolg_verschieben_in_briefkorb_label";
			this.extras_misserfolg_verschieben_in_briefkorb_label.Size = new System.Drawing.Size(192, 13);
			this.extras_misserfolg_verschieben_in_briefkorb_label.TabIndex = 28;
			this.extras_misserfolg_verschieben_in_briefkorb_label.Text = "Bei Misserfolg in Briefkorb verschieben:";
			// 
			// extras_trennzeichen_label
			// 
			this.extras_trennzeichen_label.AutoSize = true;
			this.extras_trennzeichen_label.Location = new System.Drawing.Point(11, 52);
			this.extras_trennzeichen_label.Name = "extras_trennzeichen_label";
			this.extras_trennzeichen_label.Size = new System.Drawing.Size(231, 13);
			this.extras_trennzeichen_label.TabIndex = 30;
			this.extras_trennzeichen_label.Text = "Trennzeichen für Stichwort- und Tabellenfelder:";
			// 
			// extras_trennzeichen_comboBox
			// 
			this.extras_trennzeichen_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.extras_trennzeichen_comboBox.FormattingEnabled = true;
			this.extras_trennzeichen_comboBox.Location = new System.Drawing.Point(248, 49);
			this.extras_trennzeichen_comboBox.Name = "extras_trennzeichen_comboBox";
			this.extras_trennzeichen_comboBox.Size = new System.Drawing.Size(135, 21);
			this.extras_trennzeichen_comboBox.TabIndex = 31;
			// 
			// extras_groupBox
			// 
			this.extras_groupBox.Controls.Add(this.extras_postai_groupBox);
			this.extras_groupBox.Controls.Add(this.extras_preai_groupBox);
			this.extras_groupBox.Controls.Add(this.extras_benutzeranmeldung_groupBox);
			this.extras_groupBox.Location = new System.Drawing.Point(3, 89);
			this.extras_groupBox.Name = "extras_groupBox";
			this.extras_groupBox.Size = new System.Drawing.Size(817, 245);
			this.extras_groupBox.TabIndex = 32;
			this.extras_groupBox.TabStop = false;
			this.extras_groupBox.Text = "Programm ausführen:";
			// 
			// extras_postai_groupBox
			// 
			this.extras_postai_groupBox.Controls.Add(this.extras_postai_filename_delete_button);
			this.extras_postai_groupBox.Controls.Add(this.extras_postai_filename_open_button);
			this.extras_postai_groupBox.Controls.Add(this.extras_postai_timeout_sec_label);
			this.extras_postai_groupBox.Controls.Add(this.extras_postai_timeout_label);
			this.extras_postai_groupBox.Controls.Add(this.extras_postai_timeout_numericUpDown);
			this.extras_postai_groupBox.Controls.Add(this.extras_postai_args_textBox);
			this.extras_postai_groupBox.Controls.Add(this.extras_postai_args_label);
			this.extras_postai_groupBox.Controls.Add(this.extras_postai_filename_textBox);
			this.extras_postai_groupBox.Controls.Add(this.extras_postai_filename_label);
			this.extras_postai_groupBox.Location = new System.Drawing.Point(12, 161);
			this.extras_postai_groupBox.Name = "extras_postai_groupBox";
			this.extras_postai_groupBox.Size = new System.Drawing.Size(799, 75);
			this.extras_postai_groupBox.TabIndex = 51;
			this.extras_postai_groupBox.TabStop = false;
			this.extras_postai_groupBox.Text = "Post-AutoIndex:";
			// 
			// extras_postai_filename_delete_button
			// 
			this.extras_postai_filename_delete_button.Image = global::CalreTo.Client.Properties.Resources.delete_icon;
			this.extras_postai_filename_delete_button.Location = new System.Drawing.Point(757, 16);
			this.extras_postai_filename_delete_button.Name = "extras_postai_filename_delete_button";
			this.extras_postai_filename_delete_button.Size = new System.Drawing.Size(25, 25);
			this.extras_postai_filename_delete_button.TabIndex = 55;
			this.extras_postai_filename_delete_button.UseVisualStyleBackColor = true;
			this.extras_postai_filename_delete_button.Click += new System.EventHandler(this.extras_prepostai_filename_delete_button_Click);
			// 
			// extras_postai_filename_open_button
			// 
			this.extras_postai_filename_open_button.Image = global::CalreTo.Client.Properties.Resources.open_icon;
			this.extras_postai_filename_open_button.Location = new System.Drawing.Point(732, 16);
			this.extras_postai_filename_open_button.Name = "extras_postai_filename_open_button";
			this.extras_postai_filename_open_button.Size = new System.Drawing.Size(25, 25);
			this.extras_postai_filename_open_button.TabIndex = 54;
			this.extras_postai_filename_open_button.UseVisualStyleBackColor = true;
			this.extras_postai_filename_open_button.Click += new System.EventHandler(this.extras_prepostai_filename_open_button_Click);
			// 
			// extras_postai_timeout_sec_label
			// 
			this.extras_postai_timeout_sec_label.AutoSize = true;
			this.extras_postai_timeout_sec_label.Location = new System.Drawing.Point(535, 49);
			this.extras_postai_timeout_sec_label.Name = "extras_postai_timeout_sec_label";
			this.extras_postai_timeout_sec_label.Size = new System.Drawing.Size(56, 13);
			this.extras_postai_timeout_sec_label.TabIndex = 60;
			this.extras_postai_timeout_sec_label.Text = "Sekunden";
			// 
			// extras_postai_timeout_label
			// 
			this.extras_postai_timeout_label.AutoSize = true;
			this.extras_postai_timeout_label.Location = new System.Drawing.Point(424, 49);
			this.extras_postai_timeout_label.Name = "extras_postai_timeout_label";
			this.extras_postai_timeout_label.Size = new System.Drawing.Size(48, 13);
			this.extras_postai_timeout_label.TabIndex = 58;
			this.extras_postai_timeout_label.Text = "Timeout:";
			// 
			// extras_postai_timeout_numericUpDown
			// 
			this.extras_postai_timeout_numericUpDown.Enabled = false;
			this.extras_postai_timeout_numericUpDown.Location = new System.Drawing.Point(478, 45);
			this.extras_postai_timeout_numericUpDown.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
			this.extras_postai_timeout_numericUpDown.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.extras_postai_timeout_numericUpDown.Name = "extras_postai_timeout_numericUpDown";
			this.extras_postai_timeout_numericUpDown.Size = new System.Drawing.Size(55, 20);
			this.extras_postai_timeout_numericUpDown.TabIndex = 59;
			this.extras_postai_timeout_numericUpDown.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
			// 
			// extras_postai_args_textBox
			// 
			this.extras_postai_args_textBox.Enabled = false;
			this.extras_postai_args_textBox.Location = new System.Drawing.Point(93, 45);
			this.extras_postai_args_textBox.Name = "extras_postai_args_textBox";
			this.extras_postai_args_textBox.Size = new System.Drawing.Size(278, 20);
			this.extras_postai_args_textBox.TabIndex = 57;
			// 
			// extras_postai_args_label
			// 
			this.extras_postai_args_label.AutoSize = true;
			this.extras_postai_args_label.Location = new System.Drawing.Point(15, 48);
			this.extras_postai_args_label.Name = "extras_postai_args_label";
			this.extras_postai_args_label.Size = new System.Drawing.Size(61, 13);
			this.extras_postai_args_label.TabIndex = 56;
			this.extras_postai_args_label.Text = "Argumente:";
			// 
			// extras_postai_filename_textBox
			// 
			this.extras_postai_filename_textBox.Enabled = false;
			this.extras_postai_filename_textBox.Location = new System.Drawing.Point(93, 19);
			this.extras_postai_filename_textBox.Name = "extras_postai_filename_textBox";
			this.extras_postai_filename_textBox.Size = new System.Drawing.Size(635, 20);
			this.extras_postai_filename_textBox.TabIndex = 53;
			// 
			// extras_postai_filename_label
			// 
			this.extras_postai_filename_label.AutoSize = true;
			this.extras_postai_filename_label.Location = new System.Drawing.Point(15, 22);
			this.extras_postai_filename_label.Name = "extras_postai_filename_label";
			this.extras_postai_filename_label.Size = new System.Drawing.Size(61, 13);
			this.extras_postai_filename_label.TabIndex = 52;
			this.extras_postai_filename_label.Text = "Dateiname:";
			// 
			// extras_preai_groupBox
			// 
			this.extras_preai_groupBox.Controls.Add(this.extras_preai_filename_delete_button);
			this.extras_preai_groupBox.Controls.Add(this.extras_preai_filename_open_button);
			this.extras_preai_groupBox.Controls.Add(this.extras_preai_timeout_sec_label);
			this.extras_preai_groupBox.Controls.Add(this.extras_preai_timeout_label);
			this.extras_preai_groupBox.Controls.Add(this.extras_preai_timeout_numericUpDown);
			this.extras_preai_groupBox.Controls.Add(this.extras_preai_args_textBox);
			this.extras_preai_groupBox.Controls.Add(this.extras_preai_args_label);
			this.extras_preai_groupBox.Controls.Add(this.extras_preai_filename_textBox);
			this.extras_preai_groupBox.Controls.Add(this.extras_preai_filename_label);
			this.extras_preai_groupBox.Location = new System.Drawing.Point(12, 80);
			this.extras_preai_groupBox.Name = "extras_preai_groupBox";
			this.extras_preai_groupBox.Size = new System.Drawing.Size(799, 75);
			this.extras_preai_groupBox.TabIndex = 41;
			this.extras_preai_groupBox.TabStop = false;
			this.extras_preai_groupBox.Text = "Pre-AutoIndex:";
			// 
			// extras_preai_filename_delete_button
			// 
			this.extras_preai_filename_delete_button.Image = global::CalreTo.Client.Properties.Resources.delete_icon;
			this.extras_preai_filename_delete_button.Location = new System.Drawing.Point(757, 16);
			this.extras_preai_filename_delete_button.Name = "extras_preai_filename_delete_button";
			this.extras_preai_filename_delete_button.Size = new System.Drawing.Size(25, 25);
			this.extras_preai_filename_delete_button.TabIndex = 45;
			this.extras_preai_filename_delete_button.UseVisualStyleBackColor = true;
			this.extras_preai_filename_delete_button.Click += new System.EventHandler(this.extras_prepostai_filename_delete_button_Click);
			// 
			// extras_preai_filename_open_button
			// 
			this.extras_preai_filename_open_button.Image = global::CalreTo.Client.Properties.Resources.open_icon;
			this.extras_preai_filename_open_button.Location = new System.Drawing.Point(732, 16);
			this.extras_preai_filename_open_button.Name = "extras_preai_filename_open_button";
			this.extras_preai_filename_open_button.Size = new System.Drawing.Size(25, 25);
			this.extras_preai_filename_open_button.TabIndex = 44;
			this.extras_preai_filename_open_button.UseVisualStyleBackColor = true;
			this.extras_preai_filename_open_button.Click += new System.EventHandler(this.extras_prepostai_filename_open_button_Click);
			// 
			// extras_preai_timeout_sec_label
			// 
			this.extras_preai_timeout_sec_label.AutoSize = true;
			this.extras_preai_timeout_sec_label.Location = new System.Drawing.Point(535, 49);
			this.extras_preai_timeout_sec_label.Name = "extras_preai_timeout_sec_label";
			this.extras_preai_timeout_sec_label.Size = new System.Drawing.Size(56, 13);
			this.extras_preai_timeout_sec_label.TabIndex = 50;
			this.extras_preai_timeout_sec_label.Text = "Sekunden";
			// 
			// extras_preai_timeout_label
			// 
			this.extras_preai_timeout_label.AutoSize = true;
			this.extras_preai_timeout_label.Location = new System.Drawing.Point(424, 49);
			this.extras_preai_timeout_label.Name = "extras_preai_timeout_label";
			this.extras_preai_timeout_label.Size = new System.Drawing.Size(48, 13);
			this.extras_preai_timeout_label.TabIndex = 48;
			this.extras_preai_timeout_label.Text = "Timeout:";
			// 
			// extras_preai_timeout_numericUpDown
			// 
			this.extras_preai_timeout_numericUpDown.Enabled = false;
			this.extras_preai_timeout_numericUpDown.Location = new System.Drawing.Point(478, 45);
			this.extras_preai_timeout_numericUpDown.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
			this.extras_preai_timeout_numericUpDown.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.extras_preai_timeout_numericUpDown.Name = "extras_preai_timeout_numericUpDown";
			this.extras_preai_timeout_numericUpDown.Size = new System.Drawing.Size(55, 20);
			this.extras_preai_timeout_numericUpDown.TabIndex = 49;
			this.extras_preai_timeout_numericUpDown.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
			// 
			// extras_preai_args_textBox
			// 
			this.extras_preai_args_textBox.Enabled = false;
			this.extras_preai_args_textBox.Location = new System.Drawing.Point(93, 45);
			this.extras_preai_args_textBox.Name = "extras_preai_args_textBox";
			this.extras_preai_args_textBox.Size = new System.Drawing.Size(278, 20);
			this.extras_preai_args_textBox.TabIndex = 47;
			// 
			// extras_preai_args_label
			// 
			this.extras_preai_args_label.AutoSize = true;
			this.extras_preai_args_label.Location = new System.Drawing.Point(15, 48);
			this.extras_preai_args_label.Name = "extras_preai_args_label";
			this.extras_preai_args_label.Size = new System.Drawing.Size(61, 13);
			this.extras_preai_args_label.TabIndex = 46;
			this.extras_preai_args_label.Text = "Argumente:";
			// 
			// extras_preai_filename_textBox
			// 
			this.extras_preai_filename_textBox.Enabled = false;
			this.extras_preai_filename_textBox.Location = new System.Drawing.Point(93, 19);
			this.extras_preai_filename_textBox.Name = "extras_preai_filename_textBox";
			this.extras_preai_filename_textBox.Size = new System.Drawing.Size(635, 20);
			this.extras_preai_filename_textBox.TabIndex = 43;
			// 
			// extras_preai_filename_label
			// 
			this.extras_preai_filename_label.AutoSize = true;
			this.extras_preai_filename_label.Location = new System.Drawing.Point(15, 22);
			this.extras_preai_filename_label.Name = "extras_preai_filename_label";
			this.extras_preai_filename_label.Size = new System.Drawing.Size(61, 13);
			this.extras_preai_filename_label.TabIndex = 42;
			this.extras_preai_filename_label.Text = "Dateiname:";
			// 
			// extras_benutzeranmeldung_groupBox
			// 
			this.extras_benutzeranmeldung_groupBox.Controls.Add(this.extras_benutzeranmeldung_password_textBox);
			this.extras_benutzeranmeldung_groupBox.Controls.Add(this.extras_benutzeranmeldung_password_label);
			this.extras_benutzeranmeldung_groupBox.Controls.Add(this.extras_benutzeranmeldung_username_textBox);
			this.extras_benutzeranmeldung_groupBox.Controls.Add(this.extras_benutzeranmeldung_username_label);
			this.extras_benutzeranmeldung_groupBox.Controls.Add(this.extras_benutzeranmeldung_domain_label);
			this.extras_benutzeranmeldung_groupBox.Controls.Add(this.extras_benutzeranmeldung_domain_textBox);
			this.extras_benutzeranmeldung_groupBox.Controls.Add(this.extras_benutzeranmeldung_checkBox);
			this.extras_benutzeranmeldung_groupBox.Location = new System.Drawing.Point(12, 19);
			this.extras_benutzeranmeldung_groupBox.Name = "extras_benutzeranmeldung_groupBox";
			this.extras_benutzeranmeldung_groupBox.Size = new System.Drawing.Size(799, 53);
			this.extras_benutzeranmeldung_groupBox.TabIndex = 33;
			this.extras_benutzeranmeldung_groupBox.TabStop = false;
			this.extras_benutzeranmeldung_groupBox.Text = "Ausführen als:";
			// 
			// extras_benutzeranmeldung_password_textBox
			// 
			this.extras_benutzeranmeldung_password_textBox.Enabled = false;
			this.extras_benutzeranmeldung_password_textBox.Location = new System.Drawing.Point(682, 19);
			this.extras_benutzeranmeldung_password_textBox.Name = "extras_benutzeranmeldung_password_textBox";
			this.extras_benutzeranmeldung_password_textBox.PasswordChar = '*';
			this.extras_benutzeranmeldung_password_textBox.Size = new System.Drawing.Size(100, 20);
			this.extras_benutzeranmeldung_password_textBox.TabIndex = 40;
			// 
			// extras_benutzeranmeldung_password_label
			// 
			this.extras_benutzeranmeldung_password_label.AutoSize = true;
			this.extras_benutzeranmeldung_password_label.Location = new System.Drawing.Point(623, 22);
			this.extras_benutzeranmeldung_password_label.Name = "extras_benutzeranmeldung_password_label";
			this.extras_benutzeranmeldung_password_label.Size = new System.Drawing.Size(53, 13);
			this.extras_benutzeranmeldung_password_label.TabIndex = 39;
			this.extras_benutzeranmeldung_password_label.Text = "Passwort:";
			// 
			// extras_benutzeranmeldung_username_textBox
			// 
			this.extras_benutzeranmeldung_username_textBox.Enabled = false;
			this.extras_benutzeranmeldung_username_textBox.Location = new System.Drawing.Point(478, 18);
			this.extras_benutzeranmeldung_username_textBox.Name = "extras_benutzeranmeldung_username_textBox";
			this.extras_benutzeranmeldung_username_textBox.Size = new System.Drawing.Size(100, 20);
			this.extras_benutzeranmeldung_username_textBox.TabIndex = 38;
			// 
			// extras_benutzeranmeldung_username_label
			// 
			this.extras_benutzeranmeldung_username_label.AutoSize = true;
			this.extras_benutzeranmeldung_username_label.Location = new System.Drawing.Point(420, 22);
			this.extras_benutzeranmeldung_username_label.Name = "extras_benutzeranmeldung_username_label";
			this.extras_benutzeranmeldung_username_label.Size = new System.Drawing.Size(52, 13);
			this.extras_benutzeranmeldung_username_label.TabIndex = 37;
			this.extras_benutzeranmeldung_username_label.Text = "Benutzer:";
			// 
			// extras_benutzeranmeldung_domain_label
			// 
			this.extras_benutzeranmeldung_domain_label.AutoSize = true;
			this.extras_benutzeranmeldung_domain_label.Location = new System.Drawing.Point(219, 22);
			this.extras_benutzeranmeldung_domain_label.Name = "extras_benutzeranmeldung_domain_label";
			this.extras_benutzeranmeldung_domain_label.Size = new System.Drawing.Size(46, 13);
			this.extras_benutzeranmeldung_domain_label.TabIndex = 35;
			this.extras_benutzeranmeldung_domain_label.Text = "Domain:";
			// 
			// extras_benutzeranmeldung_domain_textBox
			// 
			this.extras_benutzeranmeldung_domain_textBox.Enabled = false;
			this.extras_benutzeranmeldung_domain_textBox.Location = new System.Drawing.Point(271, 18);
			this.extras_benutzeranmeldung_domain_textBox.Name = "extras_benutzeranmeldung_domain_textBox";
			this.extras_benutzeranmeldung_domain_textBox.Size = new System.Drawing.Size(100, 20);
			this.extras_benutzeranmeldung_domain_textBox.TabIndex = 36;
			// 
			// extras_benutzeranmeldung_checkBox
			// 
			this.extras_benutzeranmeldung_checkBox.AutoSize = true;
			this.extras_benutzeranmeldung_checkBox.Location = new System.Drawing.Point(18, 21);
			this.extras_benutzeranmeldung_checkBox.Name = "extras_benutzeranmeldung_checkBox";
			this.extras_benutzeranmeldung_checkBox.Size = new System.Drawing.Size(170, 17);
			this.extras_benutzeranmeldung_checkBox.TabIndex = 34;
			this.extras_benutzeranmeldung_checkBox.Text = "Mit anderem Benutzer starten?";
			this.extras_benutzeranmeldung_checkBox.UseVisualStyleBackColor = true;
			this.extras_benutzeranmeldung_checkBox.CheckedChanged += new System.EventHandler(this.extras_benutzeranmeldung_checkBox_CheckedChanged);
			// 
			// AutoIndexProfil
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(851, 493);
			this.Controls.Add(this.unten_tabControl);
			this.Controls.Add(this.oben_panel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AutoIndexProfil";
			this.Text = "CalreTo <version> - Profil (AutoIndex)";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoIndex_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AutoIndexProfil_FormClosed);
			this.Load += new System.EventHandler(this.AutoIndexProfil_Load);
			this.oben_panel.ResumeLayout(false);
			this.oben_panel.PerformLayout();
			this.unten_tabControl.ResumeLayout(false);
			this.externe_db_tabPage.ResumeLayout(false);
			this.externe_db_main_panel.ResumeLayout(false);
			this.externe_db_dbtab_groupBox.ResumeLayout(false);
			this.externe_db_dbtab_groupBox.PerformLayout();
			this.externe_db_treiber_groupBox.ResumeLayout(false);
			this.suche_tabPage.ResumeLayout(false);
			this.suche_main_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.suche_dataGridView)).EndInit();
			this.verknuepfung_tabPage.ResumeLayout(false);
			this.verknuepfung_main_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.verknuepfung_dataGridView)).EndInit();
			this.zuweisung_tabPage.ResumeLayout(false);
			this.zuweisung_main_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.zuweisung_erfolg_dataGridView)).EndInit();
			this.zuweisung2_tabPage.ResumeLayout(false);
			this.zuweisung2_main_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.zuweisung_misserfolg_dataGridView)).EndInit();
			this.extras_tabPage.ResumeLayout(false);
			this.extras_main_panel.ResumeLayout(false);
			this.weitere_optionen_groupBox.ResumeLayout(false);
			this.weitere_optionen_groupBox.PerformLayout();
			this.extras_groupBox.ResumeLayout(false);
			this.extras_postai_groupBox.ResumeLayout(false);
			this.extras_postai_groupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.extras_postai_timeout_numericUpDown)).EndInit();
			this.extras_preai_groupBox.ResumeLayout(false);
			this.extras_preai_groupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.extras_preai_timeout_numericUpDown)).EndInit();
			this.extras_benutzeranmeldung_groupBox.ResumeLayout(false);
			this.extras_benutzeranmeldung_groupBox.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel oben_panel;
		private System.Windows.Forms.Button verwerfen_button;
		private System.Windows.Forms.Button speichern_button;
		private System.Windows.Forms.TextBox profilname_textBox;
		private System.Windows.Forms.Label profilname_label;
		private System.Windows.Forms.CheckBox aktiv_checkBox;
		private System.Windows.Forms.CheckBox manueller_start_checkBox;
		private System.Windows.Forms.ComboBox autostart_comboBox;
		private System.Windows.Forms.Label autostart_label;
		private System.Windows.Forms.ComboBox archiv_comboBox;
		private System.Windows.Forms.Label archiv_label;
		private System.Windows.Forms.TabControl unten_tabControl;
		private System.Windows.Forms.TabPage externe_db_tabPage;
		private System.Windows.Forms.TabPage verknuepfung_tabPage;
		private System.Windows.Forms.TabPage zuweisung_tabPage;
		private System.Windows.Forms.TabPage zuweisung2_tabPage;
		private System.Windows.Forms.Panel externe_db_main_panel;
		private System.Windows.Forms.Panel verknuepfung_main_panel;
		private System.Windows.Forms.Panel zuweisung_main_panel;
		private System.Windows.Forms.Panel zuweisung2_main_panel;
		private System.Windows.Forms.ComboBox externe_db_treiber_comboBox;
		private System.Windows.Forms.GroupBox externe_db_einstellungen_groupBox;
		private System.Windows.Forms.GroupBox externe_db_treiber_groupBox;
		private System.Windows.Forms.Button externe_db_verbinden_button;
		private System.Windows.Forms.GroupBox externe_db_dbtab_groupBox;
		private System.Windows.Forms.Button externe_db_dbtab_ok_button;
		private System.Windows.Forms.Label externe_db_dbtab_table_label;
		private System.Windows.Forms.ComboBox externe_db_dbtab_table_comboBox;
		private System.Windows.Forms.Label externe_db_dbtab_database_label;
		private System.Windows.Forms.ComboBox externe_db_dbtab_database_comboBox;
		private System.Windows.Forms.DataGridView verknuepfung_dataGridView;
		private System.Windows.Forms.TabPage suche_tabPage;
		private System.Windows.Forms.Panel suche_main_panel;
		private System.Windows.Forms.DataGridView suche_dataGridView;
		private System.Windows.Forms.DataGridView zuweisung_erfolg_dataGridView;
		private System.Windows.Forms.DataGridView zuweisung_misserfolg_dataGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn zuweisung_erfolg_id_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn zuweisung_erfolg_feldid_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn zuweisung_erfolg_feld_Column;
		private System.Windows.Forms.DataGridViewComboBoxColumn zuweisung_erfolg_zuweisungsart_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn zuweisung_erfolg_wert_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn zuweisung_misserfolg_id_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn zuweisung_misserfolg_feldid_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn zuweisung_misserfolg_feld_Column;
		private System.Windows.Forms.DataGridViewComboBoxColumn zuweisung_misserfolg_zuweisungsart_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn zuweisung_misserfolg_wert_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn suche_id_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn suche_feldid_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn suche_feld_Column;
		private System.Windows.Forms.DataGridViewComboBoxColumn suche_zuweisungsart_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn suche_wert_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn verknuepfung_id_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn verknuepfung_feldid_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn verknuepfung_feld_Column;
		private System.Windows.Forms.DataGridViewComboBoxColumn verknuepfung_zuweisungsart_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn zuweisung_wert_Column;
		private System.Windows.Forms.Button externe_db_treiber_einstellungen_aendern_button;
		private System.Windows.Forms.TabPage extras_tabPage;
		private System.Windows.Forms.Panel extras_main_panel;
		private System.Windows.Forms.GroupBox extras_groupBox;
		private System.Windows.Forms.GroupBox extras_postai_groupBox;
		private System.Windows.Forms.GroupBox extras_preai_groupBox;
		private System.Windows.Forms.GroupBox extras_benutzeranmeldung_groupBox;
		private System.Windows.Forms.TextBox extras_benutzeranmeldung_password_textBox;
		private System.Windows.Forms.Label extras_benutzeranmeldung_password_label;
		private System.Windows.Forms.TextBox extras_benutzeranmeldung_username_textBox;
		private System.Windows.Forms.Label extras_benutzeranmeldung_username_label;
		private System.Windows.Forms.Label extras_benutzeranmeldung_domain_label;
		private System.Windows.Forms.TextBox extras_benutzeranmeldung_domain_textBox;
		private System.Windows.Forms.CheckBox extras_benutzeranmeldung_checkBox;
		private System.Windows.Forms.Label extras_postai_timeout_sec_label;
		private System.Windows.Forms.Label extras_postai_timeout_label;
		private System.Windows.Forms.NumericUpDown extras_postai_timeout_numericUpDown;
		private System.Windows.Forms.TextBox extras_postai_args_textBox;
		private System.Windows.Forms.Label extras_postai_args_label;
		private System.Windows.Forms.TextBox extras_postai_filename_textBox;
		private System.Windows.Forms.Label extras_postai_filename_label;
		private System.Windows.Forms.Label extras_preai_timeout_sec_label;
		private System.Windows.Forms.Label extras_preai_timeout_label;
		private System.Windows.Forms.NumericUpDown extras_preai_timeout_numericUpDown;
		private System.Windows.Forms.TextBox extras_preai_args_textBox;
		private System.Windows.Forms.Label extras_preai_args_label;
		private System.Windows.Forms.TextBox extras_preai_filename_textBox;
		private System.Windows.Forms.Label extras_preai_filename_label;
		private System.Windows.Forms.Button extras_postai_filename_delete_button;
		private System.Windows.Forms.Button extras_postai_filename_open_button;
		private System.Windows.Forms.Button extras_preai_filename_delete_button;
		private System.Windows.Forms.Button extras_preai_filename_open_button;
		private System.Windows.Forms.GroupBox weitere_optionen_groupBox;
		private System.Windows.Forms.Label extras_trennzeichen_label;
		private System.Windows.Forms.ComboBox extras_trennzeichen_comboBox;
		private System.Windows.Forms.Label extras_misserfolg_verschieben_in_briefkorb_label;
		private System.Windows.Forms.ComboBox extras_misserfolg_verschieben_in_briefkorb_comboBox;
		private System.Windows.Forms.ComboBox extras_erfolg_verschieben_in_briefkorb_comboBox;
		private System.Windows.Forms.Label extras_erfolg_verschieben_in_briefkorb_label;
	}
}
