namespace CalreTo.Client {
    partial class BarcodeProfil {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeProfil));
            this.oben_panel = new System.Windows.Forms.Panel();
            this.experten_einstellungen_button = new System.Windows.Forms.Button();
            this.unerkannte_dokumente_verschieben_checkBox = new System.Windows.Forms.CheckBox();
            this.dokumente_trennen_checkBox = new System.Windows.Forms.CheckBox();
            this.aktiv_checkBox = new System.Windows.Forms.CheckBox();
            this.manueller_start_checkBox = new System.Windows.Forms.CheckBox();
            this.autostart_comboBox = new System.Windows.Forms.ComboBox();
            this.autostart_label = new System.Windows.Forms.Label();
            this.verwerfen_button = new System.Windows.Forms.Button();
            this.speichern_button = new System.Windows.Forms.Button();
            this.zielbriefkorb_comboBox = new System.Windows.Forms.ComboBox();
            this.zielbriefkorb_label = new System.Windows.Forms.Label();
            this.quellbriefkorb_comboBox = new System.Windows.Forms.ComboBox();
            this.quellbriefkorb_label = new System.Windows.Forms.Label();
            this.dokumente_ablegen_checkBox = new System.Windows.Forms.CheckBox();
            this.archiv_comboBox = new System.Windows.Forms.ComboBox();
            this.archiv_label = new System.Windows.Forms.Label();
            this.profilname_textBox = new System.Windows.Forms.TextBox();
            this.profilname_label = new System.Windows.Forms.Label();
            this.aktuelle_seite_label = new System.Windows.Forms.Label();
            this.seite_zurueck_button = new System.Windows.Forms.Button();
            this.seite_vor_button = new System.Windows.Forms.Button();
            this.dokument_laden_button = new System.Windows.Forms.Button();
            this.profil_panel = new System.Windows.Forms.Panel();
            this.barcode_fallback_label = new System.Windows.Forms.Label();
            this.barcode_fallback_textBox = new System.Windows.Forms.TextBox();
            this.erweiterte_einstellungen_button = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.mit_checksumme_checkBox = new System.Windows.Forms.CheckBox();
            this.zuweisungen_label = new System.Windows.Forms.Label();
            this.zuweisungen_dataGridView = new System.Windows.Forms.DataGridView();
            this.ID_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DBFieldName_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FeldTyp_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Praezision_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Feld_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zuweisungsart_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Wert_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.erkennungstest_button = new System.Windows.Forms.Button();
            this.suffix_textBox = new System.Windows.Forms.TextBox();
            this.suffix_label = new System.Windows.Forms.Label();
            this.prefix_textBox = new System.Windows.Forms.TextBox();
            this.prefix_label = new System.Windows.Forms.Label();
            this.auslesebereich_bis_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.auslesebereich_trenner_label = new System.Windows.Forms.Label();
            this.auslesebereich_von_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.auslesebereich_label = new System.Windows.Forms.Label();
            this.erkennungsschema_regex_assist_button = new System.Windows.Forms.Button();
            this.erkennungsschema_textBox = new System.Windows.Forms.TextBox();
            this.erkennungsschema_label = new System.Windows.Forms.Label();
            this.barcode_typ_comboBox = new System.Windows.Forms.ComboBox();
            this.barcode_typ_label = new System.Windows.Forms.Label();
            this.viewer_panel = new System.Windows.Forms.Panel();
            this.viewer_pictureBox = new CalreTo.Client.BarcodeProfil_Viewer();
            this.profil_oben_panel = new System.Windows.Forms.Panel();
            this.rahmen_optionen_button = new System.Windows.Forms.Button();
            this.bezeichnung_aendern_button = new System.Windows.Forms.Button();
            this.rahmen_loeschen_button = new System.Windows.Forms.Button();
            this.rahmen_comboBox = new CalreTo.Client.ProfileComboBox();
            this.viewer_oben_panel = new System.Windows.Forms.Panel();
            this.rahmen_optionen_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rahmen_erste_pos_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rahmen_hoch_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rahmen_runter_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rahmen_letzte_pos_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator_1_toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rahmen_aktivieren_deaktivieren_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rahmen_fallback_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator_2_toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rahmen_kopieren_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oben_panel.SuspendLayout();
            this.profil_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(zuweisungen_dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(auslesebereich_bis_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(auslesebereich_von_numericUpDown)).BeginInit();
            this.viewer_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(viewer_pictureBox)).BeginInit();
            this.profil_oben_panel.SuspendLayout();
            this.viewer_oben_panel.SuspendLayout();
            this.rahmen_optionen_contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // oben_panel
            // 
            this.oben_panel.BackColor = System.Drawing.SystemColors.Control;
            this.oben_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oben_panel.Controls.Add(this.experten_einstellungen_button);
            this.oben_panel.Controls.Add(this.unerkannte_dokumente_verschieben_checkBox);
            this.oben_panel.Controls.Add(this.dokumente_trennen_checkBox);
            this.oben_panel.Controls.Add(this.aktiv_checkBox);
            this.oben_panel.Controls.Add(this.manueller_start_checkBox);
            this.oben_panel.Controls.Add(this.autostart_comboBox);
            this.oben_panel.Controls.Add(this.autostart_label);
            this.oben_panel.Controls.Add(this.verwerfen_button);
            this.oben_panel.Controls.Add(this.speichern_button);
            this.oben_panel.Controls.Add(this.zielbriefkorb_comboBox);
            this.oben_panel.Controls.Add(this.zielbriefkorb_label);
            this.oben_panel.Controls.Add(this.quellbriefkorb_comboBox);
            this.oben_panel.Controls.Add(this.quellbriefkorb_label);
            this.oben_panel.Controls.Add(this.dokumente_ablegen_checkBox);
            this.oben_panel.Controls.Add(this.archiv_comboBox);
            this.oben_panel.Controls.Add(this.archiv_label);
            this.oben_panel.Controls.Add(this.profilname_textBox);
            this.oben_panel.Controls.Add(this.profilname_label);
            this.oben_panel.Location = new System.Drawing.Point(2, 2);
            this.oben_panel.Name = "oben_panel";
            this.oben_panel.Size = new System.Drawing.Size(978, 108);
            this.oben_panel.TabIndex = 0;
            // 
            // experten_einstellungen_button
            // 
            this.experten_einstellungen_button.Image = global::CalreTo.Client.Properties.Resources.experten_einstellungen;
            this.experten_einstellungen_button.Location = new System.Drawing.Point(617, 5);
            this.experten_einstellungen_button.Name = "experten_einstellungen_button";
            this.experten_einstellungen_button.Size = new System.Drawing.Size(33, 23);
            this.experten_einstellungen_button.TabIndex = 4;
            this.experten_einstellungen_button.UseVisualStyleBackColor = true;
            this.experten_einstellungen_button.Click += new System.EventHandler(this.experten_einstellungen_button_Click);
            // 
            // unerkannte_dokumente_verschieben_checkBox
            // 
            this.unerkannte_dokumente_verschieben_checkBox.AutoSize = true;
            this.unerkannte_dokumente_verschieben_checkBox.Location = new System.Drawing.Point(231, 81);
            this.unerkannte_dokumente_verschieben_checkBox.Name = "unerkannte_dokumente_verschieben_checkBox";
            this.unerkannte_dokumente_verschieben_checkBox.Size = new System.Drawing.Size(201, 17);
            this.unerkannte_dokumente_verschieben_checkBox.TabIndex = 10;
            this.unerkannte_dokumente_verschieben_checkBox.Text = "Unerkannte Dokumente verschieben";
            this.unerkannte_dokumente_verschieben_checkBox.UseVisualStyleBackColor = true;
            // 
            // dokumente_trennen_checkBox
            // 
            this.dokumente_trennen_checkBox.AutoSize = true;
            this.dokumente_trennen_checkBox.Checked = true;
            this.dokumente_trennen_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dokumente_trennen_checkBox.Location = new System.Drawing.Point(231, 62);
            this.dokumente_trennen_checkBox.Name = "dokumente_trennen_checkBox";
            this.dokumente_trennen_checkBox.Size = new System.Drawing.Size(120, 17);
            this.dokumente_trennen_checkBox.TabIndex = 9;
            this.dokumente_trennen_checkBox.Text = "Dokumente trennen";
            this.dokumente_trennen_checkBox.UseVisualStyleBackColor = true;
            // 
            // aktiv_checkBox
            // 
            this.aktiv_checkBox.AutoSize = true;
            this.aktiv_checkBox.Checked = true;
            this.aktiv_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.aktiv_checkBox.Location = new System.Drawing.Point(74, 69);
            this.aktiv_checkBox.Name = "aktiv_checkBox";
            this.aktiv_checkBox.Size = new System.Drawing.Size(88, 17);
            this.aktiv_checkBox.TabIndex = 7;
            this.aktiv_checkBox.Text = "Profil ist aktiv";
            this.aktiv_checkBox.UseVisualStyleBackColor = true;
            // 
            // manueller_start_checkBox
            // 
            this.manueller_start_checkBox.AutoSize = true;
            this.manueller_start_checkBox.Checked = true;
            this.manueller_start_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.manueller_start_checkBox.Location = new System.Drawing.Point(754, 68);
            this.manueller_start_checkBox.Name = "manueller_start_checkBox";
            this.manueller_start_checkBox.Size = new System.Drawing.Size(197, 17);
            this.manueller_start_checkBox.TabIndex = 17;
            this.manueller_start_checkBox.Text = "Profil kann manuell gestartet werden";
            this.manueller_start_checkBox.UseVisualStyleBackColor = true;
            // 
            // autostart_comboBox
            // 
            this.autostart_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.autostart_comboBox.FormattingEnabled = true;
            this.autostart_comboBox.Location = new System.Drawing.Point(754, 41);
            this.autostart_comboBox.Name = "autostart_comboBox";
            this.autostart_comboBox.Size = new System.Drawing.Size(205, 21);
            this.autostart_comboBox.TabIndex = 16;
            // 
            // autostart_label
            // 
            this.autostart_label.AutoSize = true;
            this.autostart_label.Location = new System.Drawing.Point(751, 24);
            this.autostart_label.Name = "autostart_label";
            this.autostart_label.Size = new System.Drawing.Size(115, 13);
            this.autostart_label.TabIndex = 15;
            this.autostart_label.Text = "Automatisches Starten:";
            // 
            // verwerfen_button
            // 
            this.verwerfen_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.verwerfen_button.Location = new System.Drawing.Point(463, 5);
            this.verwerfen_button.Name = "verwerfen_button";
            this.verwerfen_button.Size = new System.Drawing.Size(139, 23);
            this.verwerfen_button.TabIndex = 3;
            this.verwerfen_button.Text = "Änderungen verwerfen";
            this.verwerfen_button.UseVisualStyleBackColor = true;
            this.verwerfen_button.Click += new System.EventHandler(this.verwerfen_button_Click);
            // 
            // speichern_button
            // 
            this.speichern_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.speichern_button.Location = new System.Drawing.Point(319, 5);
            this.speichern_button.Name = "speichern_button";
            this.speichern_button.Size = new System.Drawing.Size(138, 23);
            this.speichern_button.TabIndex = 2;
            this.speichern_button.Text = "Änderungen speichern";
            this.speichern_button.UseVisualStyleBackColor = true;
            this.speichern_button.Click += new System.EventHandler(this.speichern_button_Click);
            // 
            // zielbriefkorb_comboBox
            // 
            this.zielbriefkorb_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zielbriefkorb_comboBox.FormattingEnabled = true;
            this.zielbriefkorb_comboBox.Location = new System.Drawing.Point(536, 68);
            this.zielbriefkorb_comboBox.Name = "zielbriefkorb_comboBox";
            this.zielbriefkorb_comboBox.Size = new System.Drawing.Size(150, 21);
            this.zielbriefkorb_comboBox.Sorted = true;
            this.zielbriefkorb_comboBox.TabIndex = 14;
            this.zielbriefkorb_comboBox.SelectedIndexChanged += new System.EventHandler(this.zielbriefkorb_comboBox_SelectedIndexChanged);
            // 
            // zielbriefkorb_label
            // 
            this.zielbriefkorb_label.AutoSize = true;
            this.zielbriefkorb_label.Location = new System.Drawing.Point(462, 73);
            this.zielbriefkorb_label.Name = "zielbriefkorb_label";
            this.zielbriefkorb_label.Size = new System.Drawing.Size(68, 13);
            this.zielbriefkorb_label.TabIndex = 13;
            this.zielbriefkorb_label.Text = "Zielbriefkorb:";
            // 
            // quellbriefkorb_comboBox
            // 
            this.quellbriefkorb_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.quellbriefkorb_comboBox.FormattingEnabled = true;
            this.quellbriefkorb_comboBox.Location = new System.Drawing.Point(536, 41);
            this.quellbriefkorb_comboBox.Name = "quellbriefkorb_comboBox";
            this.quellbriefkorb_comboBox.Size = new System.Drawing.Size(150, 21);
            this.quellbriefkorb_comboBox.Sorted = true;
            this.quellbriefkorb_comboBox.TabIndex = 12;
            this.quellbriefkorb_comboBox.SelectedIndexChanged += new System.EventHandler(this.quellbriefkorb_comboBox_SelectedIndexChanged);
            // 
            // quellbriefkorb_label
            // 
            this.quellbriefkorb_label.AutoSize = true;
            this.quellbriefkorb_label.Location = new System.Drawing.Point(455, 46);
            this.quellbriefkorb_label.Name = "quellbriefkorb_label";
            this.quellbriefkorb_label.Size = new System.Drawing.Size(75, 13);
            this.quellbriefkorb_label.TabIndex = 11;
            this.quellbriefkorb_label.Text = "Quellbriefkorb:";
            // 
            // dokumente_ablegen_checkBox
            // 
            this.dokumente_ablegen_checkBox.AutoSize = true;
            this.dokumente_ablegen_checkBox.Location = new System.Drawing.Point(231, 43);
            this.dokumente_ablegen_checkBox.Name = "dokumente_ablegen_checkBox";
            this.dokumente_ablegen_checkBox.Size = new System.Drawing.Size(168, 17);
            this.dokumente_ablegen_checkBox.TabIndex = 8;
            this.dokumente_ablegen_checkBox.Text = "Dokumente im Archiv ablegen";
            this.dokumente_ablegen_checkBox.UseVisualStyleBackColor = true;
            // 
            // archiv_comboBox
            // 
            this.archiv_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.archiv_comboBox.FormattingEnabled = true;
            this.archiv_comboBox.Location = new System.Drawing.Point(74, 41);
            this.archiv_comboBox.Name = "archiv_comboBox";
            this.archiv_comboBox.Size = new System.Drawing.Size(150, 21);
            this.archiv_comboBox.Sorted = true;
            this.archiv_comboBox.TabIndex = 6;
            this.archiv_comboBox.SelectedIndexChanged += new System.EventHandler(this.archiv_comboBox_SelectedIndexChanged);
            // 
            // archiv_label
            // 
            this.archiv_label.AutoSize = true;
            this.archiv_label.Location = new System.Drawing.Point(9, 44);
            this.archiv_label.Name = "archiv_label";
            this.archiv_label.Size = new System.Drawing.Size(40, 13);
            this.archiv_label.TabIndex = 5;
            this.archiv_label.Text = "Archiv:";
            // 
            // profilname_textBox
            // 
            this.profilname_textBox.Location = new System.Drawing.Point(74, 7);
            this.profilname_textBox.Name = "profilname_textBox";
            this.profilname_textBox.Size = new System.Drawing.Size(239, 20);
            this.profilname_textBox.TabIndex = 1;
            this.profilname_textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.profilname_textBox_KeyUp);
            // 
            // profilname_label
            // 
            this.profilname_label.AutoSize = true;
            this.profilname_label.Location = new System.Drawing.Point(9, 10);
            this.profilname_label.Name = "profilname_label";
            this.profilname_label.Size = new System.Drawing.Size(59, 13);
            this.profilname_label.TabIndex = 0;
            this.profilname_label.Text = "Profilname:";
            // 
            // aktuelle_seite_label
            // 
            this.aktuelle_seite_label.AutoSize = true;
            this.aktuelle_seite_label.Location = new System.Drawing.Point(321, 7);
            this.aktuelle_seite_label.Name = "aktuelle_seite_label";
            this.aktuelle_seite_label.Size = new System.Drawing.Size(57, 13);
            this.aktuelle_seite_label.TabIndex = 21;
            this.aktuelle_seite_label.Text = "Seite ? / ?";
            // 
            // seite_zurueck_button
            // 
            this.seite_zurueck_button.Location = new System.Drawing.Point(233, 2);
            this.seite_zurueck_button.Name = "seite_zurueck_button";
            this.seite_zurueck_button.Size = new System.Drawing.Size(75, 23);
            this.seite_zurueck_button.TabIndex = 20;
            this.seite_zurueck_button.Text = "Seite zurück";
            this.seite_zurueck_button.UseVisualStyleBackColor = true;
            this.seite_zurueck_button.Click += new System.EventHandler(this.seite_zurueck_button_Click);
            // 
            // seite_vor_button
            // 
            this.seite_vor_button.Location = new System.Drawing.Point(157, 2);
            this.seite_vor_button.Name = "seite_vor_button";
            this.seite_vor_button.Size = new System.Drawing.Size(75, 23);
            this.seite_vor_button.TabIndex = 19;
            this.seite_vor_button.Text = "Seite vor";
            this.seite_vor_button.UseVisualStyleBackColor = true;
            this.seite_vor_button.Click += new System.EventHandler(this.seite_vor_button_Click);
            // 
            // dokument_laden_button
            // 
            this.dokument_laden_button.Location = new System.Drawing.Point(9, 2);
            this.dokument_laden_button.Name = "dokument_laden_button";
            this.dokument_laden_button.Size = new System.Drawing.Size(133, 23);
            this.dokument_laden_button.TabIndex = 18;
            this.dokument_laden_button.Text = "Beispieldokument laden";
            this.dokument_laden_button.UseVisualStyleBackColor = true;
            this.dokument_laden_button.Click += new System.EventHandler(this.dokument_laden_button_Click);
            // 
            // profil_panel
            // 
            this.profil_panel.BackColor = System.Drawing.SystemColors.Control;
            this.profil_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.profil_panel.Controls.Add(this.barcode_fallback_label);
            this.profil_panel.Controls.Add(this.barcode_fallback_textBox);
            this.profil_panel.Controls.Add(this.erweiterte_einstellungen_button);
            this.profil_panel.Controls.Add(this.label14);
            this.profil_panel.Controls.Add(this.mit_checksumme_checkBox);
            this.profil_panel.Controls.Add(this.zuweisungen_label);
            this.profil_panel.Controls.Add(this.zuweisungen_dataGridView);
            this.profil_panel.Controls.Add(this.erkennungstest_button);
            this.profil_panel.Controls.Add(this.suffix_textBox);
            this.profil_panel.Controls.Add(this.suffix_label);
            this.profil_panel.Controls.Add(this.prefix_textBox);
            this.profil_panel.Controls.Add(this.prefix_label);
            this.profil_panel.Controls.Add(this.auslesebereich_bis_numericUpDown);
            this.profil_panel.Controls.Add(this.auslesebereich_trenner_label);
            this.profil_panel.Controls.Add(this.auslesebereich_von_numericUpDown);
            this.profil_panel.Controls.Add(this.auslesebereich_label);
            this.profil_panel.Controls.Add(this.erkennungsschema_regex_assist_button);
            this.profil_panel.Controls.Add(this.erkennungsschema_textBox);
            this.profil_panel.Controls.Add(this.erkennungsschema_label);
            this.profil_panel.Controls.Add(this.barcode_typ_comboBox);
            this.profil_panel.Controls.Add(this.barcode_typ_label);
            this.profil_panel.Location = new System.Drawing.Point(403, 111);
            this.profil_panel.Name = "profil_panel";
            this.profil_panel.Size = new System.Drawing.Size(577, 581);
            this.profil_panel.TabIndex = 3;
            // 
            // barcode_fallback_label
            // 
            this.barcode_fallback_label.AutoSize = true;
            this.barcode_fallback_label.Location = new System.Drawing.Point(449, 134);
            this.barcode_fallback_label.Name = "barcode_fallback_label";
            this.barcode_fallback_label.Size = new System.Drawing.Size(93, 13);
            this.barcode_fallback_label.TabIndex = 40;
            this.barcode_fallback_label.Text = "Fallback Barcode:";
            this.barcode_fallback_label.Visible = false;
            // 
            // barcode_fallback_textBox
            // 
            this.barcode_fallback_textBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.barcode_fallback_textBox.Location = new System.Drawing.Point(452, 150);
            this.barcode_fallback_textBox.Name = "barcode_fallback_textBox";
            this.barcode_fallback_textBox.Size = new System.Drawing.Size(100, 20);
            this.barcode_fallback_textBox.TabIndex = 41;
            this.barcode_fallback_textBox.Visible = false;
            // 
            // erweiterte_einstellungen_button
            // 
            this.erweiterte_einstellungen_button.Location = new System.Drawing.Point(452, 202);
            this.erweiterte_einstellungen_button.Name = "erweiterte_einstellungen_button";
            this.erweiterte_einstellungen_button.Size = new System.Drawing.Size(120, 38);
            this.erweiterte_einstellungen_button.TabIndex = 43;
            this.erweiterte_einstellungen_button.Text = "Erweiterte Einstellungen";
            this.erweiterte_einstellungen_button.UseVisualStyleBackColor = true;
            this.erweiterte_einstellungen_button.Click += new System.EventHandler(this.erweiterte_einstellungen_button_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(306, 71);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(162, 13);
            this.label14.TabIndex = 28;
            this.label14.Text = "(muss vorhanden und gültig sein)";
            // 
            // mit_checksumme_checkBox
            // 
            this.mit_checksumme_checkBox.AutoSize = true;
            this.mit_checksumme_checkBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mit_checksumme_checkBox.Location = new System.Drawing.Point(291, 56);
            this.mit_checksumme_checkBox.Name = "mit_checksumme_checkBox";
            this.mit_checksumme_checkBox.Size = new System.Drawing.Size(148, 17);
            this.mit_checksumme_checkBox.TabIndex = 27;
            this.mit_checksumme_checkBox.Text = "Prüfung der Checksumme";
            this.mit_checksumme_checkBox.UseVisualStyleBackColor = true;
            // 
            // zuweisungen_label
            // 
            this.zuweisungen_label.AutoSize = true;
            this.zuweisungen_label.Location = new System.Drawing.Point(1, 230);
            this.zuweisungen_label.Name = "zuweisungen_label";
            this.zuweisungen_label.Size = new System.Drawing.Size(74, 13);
            this.zuweisungen_label.TabIndex = 15;
            this.zuweisungen_label.Text = "Zuweisungen:";
            // 
            // zuweisungen_dataGridView
            // 
            this.zuweisungen_dataGridView.AllowUserToAddRows = false;
            this.zuweisungen_dataGridView.AllowUserToDeleteRows = false;
            this.zuweisungen_dataGridView.AllowUserToResizeRows = false;
            this.zuweisungen_dataGridView.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.zuweisungen_dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.zuweisungen_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.zuweisungen_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID_Column,
            this.DBFieldName_Column,
            this.FeldTyp_Column,
            this.Praezision_Column,
            this.Feld_Column,
            this.Zuweisungsart_Column,
            this.Wert_Column});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.zuweisungen_dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.zuweisungen_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.zuweisungen_dataGridView.Location = new System.Drawing.Point(4, 246);
            this.zuweisungen_dataGridView.Name = "zuweisungen_dataGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.zuweisungen_dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.zuweisungen_dataGridView.RowHeadersVisible = false;
            this.zuweisungen_dataGridView.Size = new System.Drawing.Size(568, 329);
            this.zuweisungen_dataGridView.TabIndex = 44;
            this.zuweisungen_dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.zuweisungen_dataGridView_CellBeginEdit);
            this.zuweisungen_dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.zuweisungen_dataGridView_CellDoubleClick);
            this.zuweisungen_dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.zuweisungen_dataGridView_CellEndEdit);
            this.zuweisungen_dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.zuweisungen_dataGridView_CurrentCellDirtyStateChanged);
            // 
            // ID_Column
            // 
            this.ID_Column.HeaderText = "ID";
            this.ID_Column.Name = "ID_Column";
            this.ID_Column.ReadOnly = true;
            this.ID_Column.Visible = false;
            // 
            // DBFieldName_Column
            // 
            this.DBFieldName_Column.HeaderText = "DBFieldName";
            this.DBFieldName_Column.Name = "DBFieldName_Column";
            this.DBFieldName_Column.ReadOnly = true;
            this.DBFieldName_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DBFieldName_Column.Visible = false;
            // 
            // FeldTyp_Column
            // 
            this.FeldTyp_Column.HeaderText = "FeldTyp";
            this.FeldTyp_Column.Name = "FeldTyp_Column";
            this.FeldTyp_Column.ReadOnly = true;
            this.FeldTyp_Column.Visible = false;
            // 
            // Praezision_Column
            // 
            this.Praezision_Column.HeaderText = "Präzision";
            this.Praezision_Column.Name = "Praezision_Column";
            this.Praezision_Column.ReadOnly = true;
            this.Praezision_Column.Visible = false;
            // 
            // Feld_Column
            // 
            this.Feld_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Feld_Column.FillWeight = 75F;
            this.Feld_Column.HeaderText = "Feld";
            this.Feld_Column.Name = "Feld_Column";
            this.Feld_Column.ReadOnly = true;
            this.Feld_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Zuweisungsart_Column
            // 
            this.Zuweisungsart_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Zuweisungsart_Column.FillWeight = 60F;
            this.Zuweisungsart_Column.HeaderText = "Zuweisungsart";
            this.Zuweisungsart_Column.Name = "Zuweisungsart_Column";
            // 
            // Wert_Column
            // 
            this.Wert_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Wert_Column.HeaderText = "Wert";
            this.Wert_Column.Name = "Wert_Column";
            this.Wert_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // erkennungstest_button
            // 
            this.erkennungstest_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.erkennungstest_button.Location = new System.Drawing.Point(3, 185);
            this.erkennungstest_button.Name = "erkennungstest_button";
            this.erkennungstest_button.Size = new System.Drawing.Size(429, 23);
            this.erkennungstest_button.TabIndex = 42;
            this.erkennungstest_button.Text = "Erkennungstest";
            this.erkennungstest_button.UseVisualStyleBackColor = true;
            this.erkennungstest_button.Click += new System.EventHandler(this.erkennungstest_button_Click);
            // 
            // suffix_textBox
            // 
            this.suffix_textBox.Location = new System.Drawing.Point(353, 150);
            this.suffix_textBox.Name = "suffix_textBox";
            this.suffix_textBox.Size = new System.Drawing.Size(79, 20);
            this.suffix_textBox.TabIndex = 39;
            // 
            // suffix_label
            // 
            this.suffix_label.AutoSize = true;
            this.suffix_label.Location = new System.Drawing.Point(350, 134);
            this.suffix_label.Name = "suffix_label";
            this.suffix_label.Size = new System.Drawing.Size(78, 13);
            this.suffix_label.TabIndex = 38;
            this.suffix_label.Text = "Suffix anfügen:";
            // 
            // prefix_textBox
            // 
            this.prefix_textBox.Location = new System.Drawing.Point(252, 150);
            this.prefix_textBox.Name = "prefix_textBox";
            this.prefix_textBox.Size = new System.Drawing.Size(79, 20);
            this.prefix_textBox.TabIndex = 37;
            // 
            // prefix_label
            // 
            this.prefix_label.AutoSize = true;
            this.prefix_label.Location = new System.Drawing.Point(249, 134);
            this.prefix_label.Name = "prefix_label";
            this.prefix_label.Size = new System.Drawing.Size(78, 13);
            this.prefix_label.TabIndex = 36;
            this.prefix_label.Text = "Präfix anfügen:";
            // 
            // auslesebereich_bis_numericUpDown
            // 
            this.auslesebereich_bis_numericUpDown.Location = new System.Drawing.Point(105, 150);
            this.auslesebereich_bis_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.auslesebereich_bis_numericUpDown.Name = "auslesebereich_bis_numericUpDown";
            this.auslesebereich_bis_numericUpDown.Size = new System.Drawing.Size(79, 20);
            this.auslesebereich_bis_numericUpDown.TabIndex = 35;
            this.auslesebereich_bis_numericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // auslesebereich_trenner_label
            // 
            this.auslesebereich_trenner_label.AutoSize = true;
            this.auslesebereich_trenner_label.Location = new System.Drawing.Point(89, 152);
            this.auslesebereich_trenner_label.Name = "auslesebereich_trenner_label";
            this.auslesebereich_trenner_label.Size = new System.Drawing.Size(10, 13);
            this.auslesebereich_trenner_label.TabIndex = 34;
            this.auslesebereich_trenner_label.Text = "-";
            // 
            // auslesebereich_von_numericUpDown
            // 
            this.auslesebereich_von_numericUpDown.Location = new System.Drawing.Point(4, 150);
            this.auslesebereich_von_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.auslesebereich_von_numericUpDown.Name = "auslesebereich_von_numericUpDown";
            this.auslesebereich_von_numericUpDown.Size = new System.Drawing.Size(79, 20);
            this.auslesebereich_von_numericUpDown.TabIndex = 33;
            this.auslesebereich_von_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // auslesebereich_label
            // 
            this.auslesebereich_label.AutoSize = true;
            this.auslesebereich_label.Location = new System.Drawing.Point(1, 131);
            this.auslesebereich_label.Name = "auslesebereich_label";
            this.auslesebereich_label.Size = new System.Drawing.Size(82, 13);
            this.auslesebereich_label.TabIndex = 32;
            this.auslesebereich_label.Text = "Auslesebereich:";
            // 
            // erkennungsschema_regex_assist_button
            // 
            this.erkennungsschema_regex_assist_button.Enabled = false;
            this.erkennungsschema_regex_assist_button.Location = new System.Drawing.Point(291, 99);
            this.erkennungsschema_regex_assist_button.Name = "erkennungsschema_regex_assist_button";
            this.erkennungsschema_regex_assist_button.Size = new System.Drawing.Size(141, 23);
            this.erkennungsschema_regex_assist_button.TabIndex = 31;
            this.erkennungsschema_regex_assist_button.Text = "RegEx-Assistent";
            this.erkennungsschema_regex_assist_button.UseVisualStyleBackColor = true;
            this.erkennungsschema_regex_assist_button.Click += new System.EventHandler(this.erkennungsschema_regex_assist_button_Click);
            // 
            // erkennungsschema_textBox
            // 
            this.erkennungsschema_textBox.Location = new System.Drawing.Point(4, 101);
            this.erkennungsschema_textBox.Name = "erkennungsschema_textBox";
            this.erkennungsschema_textBox.Size = new System.Drawing.Size(281, 20);
            this.erkennungsschema_textBox.TabIndex = 30;
            this.erkennungsschema_textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.erkennungsschema_textBox_KeyUp);
            // 
            // erkennungsschema_label
            // 
            this.erkennungsschema_label.AutoSize = true;
            this.erkennungsschema_label.Location = new System.Drawing.Point(1, 85);
            this.erkennungsschema_label.Name = "erkennungsschema_label";
            this.erkennungsschema_label.Size = new System.Drawing.Size(104, 13);
            this.erkennungsschema_label.TabIndex = 29;
            this.erkennungsschema_label.Text = "Erkennungsschema:";
            // 
            // barcode_typ_comboBox
            // 
            this.barcode_typ_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.barcode_typ_comboBox.FormattingEnabled = true;
            this.barcode_typ_comboBox.Location = new System.Drawing.Point(4, 54);
            this.barcode_typ_comboBox.Name = "barcode_typ_comboBox";
            this.barcode_typ_comboBox.Size = new System.Drawing.Size(281, 21);
            this.barcode_typ_comboBox.TabIndex = 26;
            // 
            // barcode_typ_label
            // 
            this.barcode_typ_label.AutoSize = true;
            this.barcode_typ_label.Location = new System.Drawing.Point(1, 38);
            this.barcode_typ_label.Name = "barcode_typ_label";
            this.barcode_typ_label.Size = new System.Drawing.Size(64, 13);
            this.barcode_typ_label.TabIndex = 25;
            this.barcode_typ_label.Text = "Barcodetyp:";
            // 
            // viewer_panel
            // 
            this.viewer_panel.BackColor = System.Drawing.SystemColors.Control;
            this.viewer_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewer_panel.Controls.Add(this.viewer_pictureBox);
            this.viewer_panel.Location = new System.Drawing.Point(2, 111);
            this.viewer_panel.Name = "viewer_panel";
            this.viewer_panel.Size = new System.Drawing.Size(400, 581);
            this.viewer_panel.TabIndex = 4;
            // 
            // viewer_pictureBox
            // 
            this.viewer_pictureBox.Image = global::CalreTo.Client.Properties.Resources.A4;
            this.viewer_pictureBox.Location = new System.Drawing.Point(0, 30);
            this.viewer_pictureBox.Name = "viewer_pictureBox";
            this.viewer_pictureBox.Size = new System.Drawing.Size(398, 548);
            this.viewer_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.viewer_pictureBox.TabIndex = 3;
            this.viewer_pictureBox.TabStop = false;
            this.viewer_pictureBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.viewer_pictureBox_DragDrop);
            this.viewer_pictureBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.viewer_pictureBox_DragEnter);
            // 
            // profil_oben_panel
            // 
            this.profil_oben_panel.BackColor = System.Drawing.SystemColors.Control;
            this.profil_oben_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.profil_oben_panel.Controls.Add(this.rahmen_optionen_button);
            this.profil_oben_panel.Controls.Add(this.bezeichnung_aendern_button);
            this.profil_oben_panel.Controls.Add(this.rahmen_loeschen_button);
            this.profil_oben_panel.Controls.Add(this.rahmen_comboBox);
            this.profil_oben_panel.Location = new System.Drawing.Point(403, 111);
            this.profil_oben_panel.Name = "profil_oben_panel";
            this.profil_oben_panel.Size = new System.Drawing.Size(577, 30);
            this.profil_oben_panel.TabIndex = 2;
            // 
            // rahmen_optionen_button
            // 
            this.rahmen_optionen_button.Location = new System.Drawing.Point(542, 2);
            this.rahmen_optionen_button.Name = "rahmen_optionen_button";
            this.rahmen_optionen_button.Size = new System.Drawing.Size(31, 23);
            this.rahmen_optionen_button.TabIndex = 25;
            this.rahmen_optionen_button.Text = "...";
            this.rahmen_optionen_button.UseVisualStyleBackColor = true;
            this.rahmen_optionen_button.Click += new System.EventHandler(this.rahmen_optionen_button_Click);
            // 
            // bezeichnung_aendern_button
            // 
            this.bezeichnung_aendern_button.Location = new System.Drawing.Point(327, 2);
            this.bezeichnung_aendern_button.Name = "bezeichnung_aendern_button";
            this.bezeichnung_aendern_button.Size = new System.Drawing.Size(115, 23);
            this.bezeichnung_aendern_button.TabIndex = 23;
            this.bezeichnung_aendern_button.Text = "Bezeichnung ändern";
            this.bezeichnung_aendern_button.UseVisualStyleBackColor = true;
            this.bezeichnung_aendern_button.Click += new System.EventHandler(this.bezeichnung_aendern_button_Click);
            // 
            // rahmen_loeschen_button
            // 
            this.rahmen_loeschen_button.Location = new System.Drawing.Point(442, 2);
            this.rahmen_loeschen_button.Name = "rahmen_loeschen_button";
            this.rahmen_loeschen_button.Size = new System.Drawing.Size(100, 23);
            this.rahmen_loeschen_button.TabIndex = 24;
            this.rahmen_loeschen_button.Text = "Rahmen löschen";
            this.rahmen_loeschen_button.UseVisualStyleBackColor = true;
            this.rahmen_loeschen_button.Click += new System.EventHandler(this.rahmen_loeschen_button_Click);
            // 
            // rahmen_comboBox
            // 
            this.rahmen_comboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.rahmen_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rahmen_comboBox.FormattingEnabled = true;
            this.rahmen_comboBox.Location = new System.Drawing.Point(3, 3);
            this.rahmen_comboBox.Name = "rahmen_comboBox";
            this.rahmen_comboBox.Size = new System.Drawing.Size(323, 21);
            this.rahmen_comboBox.TabIndex = 22;
            this.rahmen_comboBox.SelectedIndexChanged += new System.EventHandler(this.rahmen_comboBox_SelectedIndexChanged);
            // 
            // viewer_oben_panel
            // 
            this.viewer_oben_panel.BackColor = System.Drawing.SystemColors.Control;
            this.viewer_oben_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewer_oben_panel.Controls.Add(this.dokument_laden_button);
            this.viewer_oben_panel.Controls.Add(this.seite_zurueck_button);
            this.viewer_oben_panel.Controls.Add(this.seite_vor_button);
            this.viewer_oben_panel.Controls.Add(this.aktuelle_seite_label);
            this.viewer_oben_panel.Location = new System.Drawing.Point(2, 111);
            this.viewer_oben_panel.Name = "viewer_oben_panel";
            this.viewer_oben_panel.Size = new System.Drawing.Size(400, 30);
            this.viewer_oben_panel.TabIndex = 1;
            // 
            // rahmen_optionen_contextMenuStrip
            // 
            this.rahmen_optionen_contextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.rahmen_optionen_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rahmen_erste_pos_toolStripMenuItem,
            this.rahmen_hoch_toolStripMenuItem,
            this.rahmen_runter_toolStripMenuItem,
            this.rahmen_letzte_pos_toolStripMenuItem,
            this.Separator_1_toolStripSeparator,
            this.rahmen_aktivieren_deaktivieren_toolStripMenuItem,
            this.rahmen_fallback_toolStripMenuItem,
            this.Separator_2_toolStripSeparator,
            this.rahmen_kopieren_toolStripMenuItem});
            this.rahmen_optionen_contextMenuStrip.Name = "rahmen_optionen_contextMenuStrip";
            this.rahmen_optionen_contextMenuStrip.Size = new System.Drawing.Size(208, 198);
            // 
            // rahmen_erste_pos_toolStripMenuItem
            // 
            this.rahmen_erste_pos_toolStripMenuItem.Image = global::CalreTo.Client.Properties.Resources.pfeil_hoch_doppelt;
            this.rahmen_erste_pos_toolStripMenuItem.Name = "rahmen_erste_pos_toolStripMenuItem";
            this.rahmen_erste_pos_toolStripMenuItem.Size = new System.Drawing.Size(207, 26);
            this.rahmen_erste_pos_toolStripMenuItem.Text = "&Erste Position";
            this.rahmen_erste_pos_toolStripMenuItem.Click += new System.EventHandler(this.rahmen_move_toolStripMenuItem_Click);
            // 
            // rahmen_hoch_toolStripMenuItem
            // 
            this.rahmen_hoch_toolStripMenuItem.Image = global::CalreTo.Client.Properties.Resources.pfeil_hoch;
            this.rahmen_hoch_toolStripMenuItem.Name = "rahmen_hoch_toolStripMenuItem";
            this.rahmen_hoch_toolStripMenuItem.Size = new System.Drawing.Size(207, 26);
            this.rahmen_hoch_toolStripMenuItem.Text = "&Hoch";
            this.rahmen_hoch_toolStripMenuItem.Click += new System.EventHandler(this.rahmen_move_toolStripMenuItem_Click);
            // 
            // rahmen_runter_toolStripMenuItem
            // 
            this.rahmen_runter_toolStripMenuItem.Image = global::CalreTo.Client.Properties.Resources.pfeil_runter;
            this.rahmen_runter_toolStripMenuItem.Name = "rahmen_runter_toolStripMenuItem";
            this.rahmen_runter_toolStripMenuItem.Size = new System.Drawing.Size(207, 26);
            this.rahmen_runter_toolStripMenuItem.Text = "&Runter";
            this.rahmen_runter_toolStripMenuItem.Click += new System.EventHandler(this.rahmen_move_toolStripMenuItem_Click);
            // 
            // rahmen_letzte_pos_toolStripMenuItem
            // 
            this.rahmen_letzte_pos_toolStripMenuItem.Image = global::CalreTo.Client.Properties.Resources.pfeil_runter_doppelt;
            this.rahmen_letzte_pos_toolStripMenuItem.Name = "rahmen_letzte_pos_toolStripMenuItem";
            this.rahmen_letzte_pos_toolStripMenuItem.Size = new System.Drawing.Size(207, 26);
            this.rahmen_letzte_pos_toolStripMenuItem.Text = "&Letzte Position";
            this.rahmen_letzte_pos_toolStripMenuItem.Click += new System.EventHandler(this.rahmen_move_toolStripMenuItem_Click);
            // 
            // Separator_1_toolStripSeparator
            // 
            this.Separator_1_toolStripSeparator.Name = "Separator_1_toolStripSeparator";
            this.Separator_1_toolStripSeparator.Size = new System.Drawing.Size(204, 6);
            // 
            // rahmen_aktivieren_deaktivieren_toolStripMenuItem
            // 
            this.rahmen_aktivieren_deaktivieren_toolStripMenuItem.Image = global::CalreTo.Client.Properties.Resources.haken;
            this.rahmen_aktivieren_deaktivieren_toolStripMenuItem.Name = "rahmen_aktivieren_deaktivieren_toolStripMenuItem";
            this.rahmen_aktivieren_deaktivieren_toolStripMenuItem.Size = new System.Drawing.Size(207, 26);
            this.rahmen_aktivieren_deaktivieren_toolStripMenuItem.Text = "&Aktivieren / Deaktivieren";
            this.rahmen_aktivieren_deaktivieren_toolStripMenuItem.Click += new System.EventHandler(this.rahmen_aktivieren_deaktivieren_toolStripMenuItem_Click);
            // 
            // rahmen_fallback_toolStripMenuItem
            // 
            this.rahmen_fallback_toolStripMenuItem.Image = global::CalreTo.Client.Properties.Resources.haken;
            this.rahmen_fallback_toolStripMenuItem.Name = "rahmen_fallback_toolStripMenuItem";
            this.rahmen_fallback_toolStripMenuItem.Size = new System.Drawing.Size(207, 26);
            this.rahmen_fallback_toolStripMenuItem.Text = "Fallback / Kein Fallback";
            this.rahmen_fallback_toolStripMenuItem.Click += new System.EventHandler(this.rahmen_fallback_toolStripMenuItem_Click);
            // 
            // Separator_2_toolStripSeparator
            // 
            this.Separator_2_toolStripSeparator.Name = "Separator_2_toolStripSeparator";
            this.Separator_2_toolStripSeparator.Size = new System.Drawing.Size(204, 6);
            // 
            // rahmen_kopieren_toolStripMenuItem
            // 
            this.rahmen_kopieren_toolStripMenuItem.Image = global::CalreTo.Client.Properties.Resources.kopieren;
            this.rahmen_kopieren_toolStripMenuItem.Name = "rahmen_kopieren_toolStripMenuItem";
            this.rahmen_kopieren_toolStripMenuItem.Size = new System.Drawing.Size(207, 26);
            this.rahmen_kopieren_toolStripMenuItem.Text = "&Kopieren";
            this.rahmen_kopieren_toolStripMenuItem.Click += new System.EventHandler(this.rahmen_kopieren_toolStripMenuItem_Click);
            // 
            // BarcodeProfil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(982, 694);
            this.Controls.Add(this.viewer_oben_panel);
            this.Controls.Add(this.profil_oben_panel);
            this.Controls.Add(this.viewer_panel);
            this.Controls.Add(this.profil_panel);
            this.Controls.Add(this.oben_panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BarcodeProfil";
            this.Text = "CalreTo <version> - Profil (Barcode)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BarcodeProfil_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BarcodeProfil_FormClosed);
            this.Load += new System.EventHandler(this.BarcodeProfil_Load);
            this.oben_panel.ResumeLayout(false);
            this.oben_panel.PerformLayout();
            this.profil_panel.ResumeLayout(false);
            this.profil_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(zuweisungen_dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(auslesebereich_bis_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(auslesebereich_von_numericUpDown)).EndInit();
            this.viewer_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(viewer_pictureBox)).EndInit();
            this.profil_oben_panel.ResumeLayout(false);
            this.viewer_oben_panel.ResumeLayout(false);
            this.viewer_oben_panel.PerformLayout();
            this.rahmen_optionen_contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel oben_panel;
        private System.Windows.Forms.Panel profil_panel;
        private CalreTo.Client.BarcodeProfil_Viewer viewer_pictureBox;
        private System.Windows.Forms.Button dokument_laden_button;
        private System.Windows.Forms.Button verwerfen_button;
        private System.Windows.Forms.Button speichern_button;
        private System.Windows.Forms.ComboBox zielbriefkorb_comboBox;
        private System.Windows.Forms.Label zielbriefkorb_label;
        private System.Windows.Forms.ComboBox quellbriefkorb_comboBox;
        private System.Windows.Forms.Label quellbriefkorb_label;
        private System.Windows.Forms.CheckBox dokumente_ablegen_checkBox;
        private System.Windows.Forms.ComboBox archiv_comboBox;
        private System.Windows.Forms.Label archiv_label;
        private System.Windows.Forms.TextBox profilname_textBox;
        private System.Windows.Forms.Label profilname_label;
        private System.Windows.Forms.Button erkennungsschema_regex_assist_button;
        private System.Windows.Forms.TextBox erkennungsschema_textBox;
        private System.Windows.Forms.Label erkennungsschema_label;
        private System.Windows.Forms.ComboBox barcode_typ_comboBox;
        private System.Windows.Forms.Label barcode_typ_label;
        private System.Windows.Forms.TextBox suffix_textBox;
        private System.Windows.Forms.Label suffix_label;
        private System.Windows.Forms.TextBox prefix_textBox;
        private System.Windows.Forms.Label prefix_label;
        private System.Windows.Forms.Button erkennungstest_button;
        private System.Windows.Forms.Label zuweisungen_label;
        private System.Windows.Forms.DataGridView zuweisungen_dataGridView;
        private System.Windows.Forms.NumericUpDown auslesebereich_bis_numericUpDown;
        private System.Windows.Forms.Label auslesebereich_trenner_label;
        private System.Windows.Forms.NumericUpDown auslesebereich_von_numericUpDown;
        private System.Windows.Forms.Label auslesebereich_label;
        private System.Windows.Forms.Label aktuelle_seite_label;
        private System.Windows.Forms.Button seite_zurueck_button;
        private System.Windows.Forms.Button seite_vor_button;
        private System.Windows.Forms.ComboBox autostart_comboBox;
        private System.Windows.Forms.Label autostart_label;
        private System.Windows.Forms.CheckBox manueller_start_checkBox;
        private System.Windows.Forms.Panel viewer_panel;
        private System.Windows.Forms.CheckBox aktiv_checkBox;
        private CalreTo.Client.ProfileComboBox rahmen_comboBox;
        private System.Windows.Forms.Panel profil_oben_panel;
        private System.Windows.Forms.Panel viewer_oben_panel;
        private System.Windows.Forms.CheckBox mit_checksumme_checkBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button rahmen_loeschen_button;
        private System.Windows.Forms.CheckBox dokumente_trennen_checkBox;
        private System.Windows.Forms.Button bezeichnung_aendern_button;
        private System.Windows.Forms.CheckBox unerkannte_dokumente_verschieben_checkBox;
        private System.Windows.Forms.Button erweiterte_einstellungen_button;
        private System.Windows.Forms.Button experten_einstellungen_button;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn DBFieldName_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn FeldTyp_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Praezision_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Feld_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn Zuweisungsart_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Wert_Column;
        private System.Windows.Forms.Button rahmen_optionen_button;
        private System.Windows.Forms.ContextMenuStrip rahmen_optionen_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem rahmen_hoch_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rahmen_erste_pos_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rahmen_runter_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rahmen_letzte_pos_toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator Separator_1_toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem rahmen_aktivieren_deaktivieren_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rahmen_kopieren_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rahmen_fallback_toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator Separator_2_toolStripSeparator;
        private System.Windows.Forms.Label barcode_fallback_label;
        private System.Windows.Forms.TextBox barcode_fallback_textBox;
    }
}
