using System;

namespace CalreTo.Client
{
    partial class QuickFinderProfil
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label berechtigung_label;
        private System.Windows.Forms.Button berechtigung_nach_rechts_button;
        private System.Windows.Forms.ListBox berechtigung_gewaehlt_listBox;
        private System.Windows.Forms.ListBox berechtigung_verfuegbar_listBox;
        private System.Windows.Forms.CheckBox hotkey_shift_checkBox;
        private System.Windows.Forms.CheckBox hotkey_altgr_checkBox;
        private System.Windows.Forms.CheckBox hotkey_strg_checkBox;
        private System.Windows.Forms.CheckBox hotkey_alt_checkBox;
        private System.Windows.Forms.Label hotkey_taste_lesen_label;
        private System.Windows.Forms.Button hotkey_taste_lesen_button;
        private System.Windows.Forms.CheckBox hotkey_aktiv_checkBox;
        private System.Windows.Forms.Label hotkey_label;
        private System.Windows.Forms.Panel hotkey_panel;
        private System.Windows.Forms.Button berechtigung_nach_links_button;
        private System.Windows.Forms.RadioButton suchmodus_zwischenablage_radioButton;
        private System.Windows.Forms.RadioButton suchmodus_eingabeaufforderung_radioButton;
        private System.Windows.Forms.Panel suchmodus_panel;
        private System.Windows.Forms.RadioButton suchmodus_selektionzwischenablage_radioButton;
        private System.Windows.Forms.RadioButton suchmodus_selektion_radioButton;
        private System.Windows.Forms.RadioButton suchmodus_normal_radioButton;
        private System.Windows.Forms.Label suchmodus_label;
        private System.Windows.Forms.CheckBox aktiv_checkBox;
        private System.Windows.Forms.Button verwerfen_button;
        private System.Windows.Forms.Button speichern_button;
        private System.Windows.Forms.Panel berechtigung_panel;
        private System.Windows.Forms.ComboBox archiv_comboBox;
        private System.Windows.Forms.Label archiv_label;
        private System.Windows.Forms.TextBox profilname_textBox;
        private System.Windows.Forms.Label profilname_label;
        private System.Windows.Forms.Panel suchmaske_panel;
        private System.Windows.Forms.DataGridView suchmaske_dataGridView;
        private System.Windows.Forms.ComboBox suchmaske_comboBox;
        private System.Windows.Forms.Label suchmaske_label;
        private System.Windows.Forms.Panel oben_panel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Suchmaske_ID_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Suchmaske_DBFieldName_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Suchmaske_FeldTyp_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Suchmaske_Feld_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn Suchmaske_Zuweisungsart_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Suchmaske_Wert_Column;
        private System.Windows.Forms.CheckBox zeige_dok_wenn_ein_treffer_checkBox;
        private System.Windows.Forms.CheckBox query_in_invariantculture_checkBox;
        private System.Windows.Forms.RadioButton suchmodus_ocr_radioButton;
        private System.Windows.Forms.Panel verknuepfung_panel;
        private System.Windows.Forms.Label feld_verknuepfung_label;
        private System.Windows.Forms.RadioButton oder_verknuepfung_radioButton;
        private System.Windows.Forms.RadioButton und_verknuepfung_radioButton;
        private enum Zuweisung_DGV_Columns
        {
            Id,
            DBFieldName,
            FeldTyp,
            Feld,
            Zuweisungsart,
            Wert
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickFinderProfil));
            this.berechtigung_label = new System.Windows.Forms.Label();
            this.berechtigung_nach_rechts_button = new System.Windows.Forms.Button();
            this.berechtigung_gewaehlt_listBox = new System.Windows.Forms.ListBox();
            this.berechtigung_verfuegbar_listBox = new System.Windows.Forms.ListBox();
            this.hotkey_shift_checkBox = new System.Windows.Forms.CheckBox();
            this.hotkey_altgr_checkBox = new System.Windows.Forms.CheckBox();
            this.hotkey_strg_checkBox = new System.Windows.Forms.CheckBox();
            this.hotkey_alt_checkBox = new System.Windows.Forms.CheckBox();
            this.hotkey_taste_lesen_label = new System.Windows.Forms.Label();
            this.hotkey_taste_lesen_button = new System.Windows.Forms.Button();
            this.hotkey_aktiv_checkBox = new System.Windows.Forms.CheckBox();
            this.hotkey_label = new System.Windows.Forms.Label();
            this.hotkey_panel = new System.Windows.Forms.Panel();
            this.berechtigung_nach_links_button = new System.Windows.Forms.Button();
            this.suchmodus_zwischenablage_radioButton = new System.Windows.Forms.RadioButton();
            this.suchmodus_eingabeaufforderung_radioButton = new System.Windows.Forms.RadioButton();
            this.suchmodus_panel = new System.Windows.Forms.Panel();
            this.suchmodus_ocr_radioButton = new System.Windows.Forms.RadioButton();
            this.suchmodus_selektionzwischenablage_radioButton = new System.Windows.Forms.RadioButton();
            this.suchmodus_selektion_radioButton = new System.Windows.Forms.RadioButton();
            this.suchmodus_normal_radioButton = new System.Windows.Forms.RadioButton();
            this.suchmodus_label = new System.Windows.Forms.Label();
            this.aktiv_checkBox = new System.Windows.Forms.CheckBox();
            this.verwerfen_button = new System.Windows.Forms.Button();
            this.speichern_button = new System.Windows.Forms.Button();
            this.berechtigung_panel = new System.Windows.Forms.Panel();
            this.archiv_comboBox = new System.Windows.Forms.ComboBox();
            this.archiv_label = new System.Windows.Forms.Label();
            this.profilname_textBox = new System.Windows.Forms.TextBox();
            this.profilname_label = new System.Windows.Forms.Label();
            this.suchmaske_panel = new System.Windows.Forms.Panel();
            this.suchmaske_dataGridView = new System.Windows.Forms.DataGridView();
            this.Suchmaske_ID_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Suchmaske_DBFieldName_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Suchmaske_FeldTyp_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Suchmaske_Feld_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Suchmaske_Zuweisungsart_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Suchmaske_Wert_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.suchmaske_comboBox = new System.Windows.Forms.ComboBox();
            this.suchmaske_label = new System.Windows.Forms.Label();
            this.oben_panel = new System.Windows.Forms.Panel();
            this.query_in_invariantculture_checkBox = new System.Windows.Forms.CheckBox();
            this.zeige_dok_wenn_ein_treffer_checkBox = new System.Windows.Forms.CheckBox();
            this.verknuepfung_panel = new System.Windows.Forms.Panel();
            this.oder_verknuepfung_radioButton = new System.Windows.Forms.RadioButton();
            this.und_verknuepfung_radioButton = new System.Windows.Forms.RadioButton();
            this.feld_verknuepfung_label = new System.Windows.Forms.Label();
            this.hotkey_panel.SuspendLayout();
            this.suchmodus_panel.SuspendLayout();
            this.berechtigung_panel.SuspendLayout();
            this.suchmaske_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.suchmaske_dataGridView)).BeginInit();
            this.oben_panel.SuspendLayout();
            this.verknuepfung_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // berechtigung_label
            // 
            this.berechtigung_label.AutoSize = true;
            this.berechtigung_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.berechtigung_label.Location = new System.Drawing.Point(7, 7);
            this.berechtigung_label.Name = "berechtigung_label";
            this.berechtigung_label.Size = new System.Drawing.Size(73, 13);
            this.berechtigung_label.TabIndex = 0;
            this.berechtigung_label.Text = "Berechtigung:";
            // 
            // berechtigung_nach_rechts_button
            // 
            this.berechtigung_nach_rechts_button.Location = new System.Drawing.Point(244, 197);
            this.berechtigung_nach_rechts_button.Name = "berechtigung_nach_rechts_button";
            this.berechtigung_nach_rechts_button.Size = new System.Drawing.Size(24, 23);
            this.berechtigung_nach_rechts_button.TabIndex = 2;
            this.berechtigung_nach_rechts_button.Text = ">";
            this.berechtigung_nach_rechts_button.UseVisualStyleBackColor = true;
            this.berechtigung_nach_rechts_button.Click += new System.EventHandler(this.berechtigung_nach_rechts_button_Click);
            // 
            // berechtigung_gewaehlt_listBox
            // 
            this.berechtigung_gewaehlt_listBox.FormattingEnabled = true;
            this.berechtigung_gewaehlt_listBox.Location = new System.Drawing.Point(274, 26);
            this.berechtigung_gewaehlt_listBox.Name = "berechtigung_gewaehlt_listBox";
            this.berechtigung_gewaehlt_listBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.berechtigung_gewaehlt_listBox.Size = new System.Drawing.Size(229, 394);
            this.berechtigung_gewaehlt_listBox.Sorted = true;
            this.berechtigung_gewaehlt_listBox.TabIndex = 4;
            this.berechtigung_gewaehlt_listBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.all_berechtigung_listBox_MouseDoubleClick);
            // 
            // berechtigung_verfuegbar_listBox
            // 
            this.berechtigung_verfuegbar_listBox.FormattingEnabled = true;
            this.berechtigung_verfuegbar_listBox.Location = new System.Drawing.Point(10, 26);
            this.berechtigung_verfuegbar_listBox.Name = "berechtigung_verfuegbar_listBox";
            this.berechtigung_verfuegbar_listBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.berechtigung_verfuegbar_listBox.Size = new System.Drawing.Size(228, 394);
            this.berechtigung_verfuegbar_listBox.Sorted = true;
            this.berechtigung_verfuegbar_listBox.TabIndex = 1;
            this.berechtigung_verfuegbar_listBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.all_berechtigung_listBox_MouseDoubleClick);
            // 
            // hotkey_shift_checkBox
            // 
            this.hotkey_shift_checkBox.AutoSize = true;
            this.hotkey_shift_checkBox.Location = new System.Drawing.Point(196, 43);
            this.hotkey_shift_checkBox.Name = "hotkey_shift_checkBox";
            this.hotkey_shift_checkBox.Size = new System.Drawing.Size(47, 17);
            this.hotkey_shift_checkBox.TabIndex = 6;
            this.hotkey_shift_checkBox.Text = "Shift";
            this.hotkey_shift_checkBox.UseVisualStyleBackColor = true;
            // 
            // hotkey_altgr_checkBox
            // 
            this.hotkey_altgr_checkBox.AutoSize = true;
            this.hotkey_altgr_checkBox.Location = new System.Drawing.Point(134, 43);
            this.hotkey_altgr_checkBox.Name = "hotkey_altgr_checkBox";
            this.hotkey_altgr_checkBox.Size = new System.Drawing.Size(49, 17);
            this.hotkey_altgr_checkBox.TabIndex = 5;
            this.hotkey_altgr_checkBox.Text = "AltGr";
            this.hotkey_altgr_checkBox.UseVisualStyleBackColor = true;
            // 
            // hotkey_strg_checkBox
            // 
            this.hotkey_strg_checkBox.AutoSize = true;
            this.hotkey_strg_checkBox.Location = new System.Drawing.Point(196, 26);
            this.hotkey_strg_checkBox.Name = "hotkey_strg_checkBox";
            this.hotkey_strg_checkBox.Size = new System.Drawing.Size(45, 17);
            this.hotkey_strg_checkBox.TabIndex = 4;
            this.hotkey_strg_checkBox.Text = "Strg";
            this.hotkey_strg_checkBox.UseVisualStyleBackColor = true;
            // 
            // hotkey_alt_checkBox
            // 
            this.hotkey_alt_checkBox.AutoSize = true;
            this.hotkey_alt_checkBox.Location = new System.Drawing.Point(134, 26);
            this.hotkey_alt_checkBox.Name = "hotkey_alt_checkBox";
            this.hotkey_alt_checkBox.Size = new System.Drawing.Size(38, 17);
            this.hotkey_alt_checkBox.TabIndex = 3;
            this.hotkey_alt_checkBox.Text = "Alt";
            this.hotkey_alt_checkBox.UseVisualStyleBackColor = true;
            // 
            // hotkey_taste_lesen_label
            // 
            this.hotkey_taste_lesen_label.AutoSize = true;
            this.hotkey_taste_lesen_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hotkey_taste_lesen_label.Location = new System.Drawing.Point(12, 63);
            this.hotkey_taste_lesen_label.Name = "hotkey_taste_lesen_label";
            this.hotkey_taste_lesen_label.Size = new System.Drawing.Size(96, 16);
            this.hotkey_taste_lesen_label.TabIndex = 2;
            this.hotkey_taste_lesen_label.Text = "Taste:   \'?\'   (-1)";
            // 
            // hotkey_taste_lesen_button
            // 
            this.hotkey_taste_lesen_button.Location = new System.Drawing.Point(15, 26);
            this.hotkey_taste_lesen_button.Name = "hotkey_taste_lesen_button";
            this.hotkey_taste_lesen_button.Size = new System.Drawing.Size(103, 34);
            this.hotkey_taste_lesen_button.TabIndex = 1;
            this.hotkey_taste_lesen_button.Text = "Taste lesen...";
            this.hotkey_taste_lesen_button.UseVisualStyleBackColor = true;
            this.hotkey_taste_lesen_button.Click += new System.EventHandler(this.hotkey_taste_lesen_button_Click);
            // 
            // hotkey_aktiv_checkBox
            // 
            this.hotkey_aktiv_checkBox.AutoSize = true;
            this.hotkey_aktiv_checkBox.Location = new System.Drawing.Point(134, 72);
            this.hotkey_aktiv_checkBox.Name = "hotkey_aktiv_checkBox";
            this.hotkey_aktiv_checkBox.Size = new System.Drawing.Size(109, 17);
            this.hotkey_aktiv_checkBox.TabIndex = 7;
            this.hotkey_aktiv_checkBox.Text = "Hotkey aktivieren";
            this.hotkey_aktiv_checkBox.UseVisualStyleBackColor = true;
            this.hotkey_aktiv_checkBox.CheckedChanged += new System.EventHandler(this.diverse_CheckedChanged);
            // 
            // hotkey_label
            // 
            this.hotkey_label.AutoSize = true;
            this.hotkey_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hotkey_label.Location = new System.Drawing.Point(4, 7);
            this.hotkey_label.Name = "hotkey_label";
            this.hotkey_label.Size = new System.Drawing.Size(44, 13);
            this.hotkey_label.TabIndex = 0;
            this.hotkey_label.Text = "Hotkey:";
            // 
            // hotkey_panel
            // 
            this.hotkey_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hotkey_panel.Controls.Add(this.hotkey_shift_checkBox);
            this.hotkey_panel.Controls.Add(this.hotkey_altgr_checkBox);
            this.hotkey_panel.Controls.Add(this.hotkey_strg_checkBox);
            this.hotkey_panel.Controls.Add(this.hotkey_alt_checkBox);
            this.hotkey_panel.Controls.Add(this.hotkey_taste_lesen_label);
            this.hotkey_panel.Controls.Add(this.hotkey_taste_lesen_button);
            this.hotkey_panel.Controls.Add(this.hotkey_aktiv_checkBox);
            this.hotkey_panel.Controls.Add(this.hotkey_label);
            this.hotkey_panel.Location = new System.Drawing.Point(722, 161);
            this.hotkey_panel.Name = "hotkey_panel";
            this.hotkey_panel.Size = new System.Drawing.Size(258, 98);
            this.hotkey_panel.TabIndex = 4;
            // 
            // berechtigung_nach_links_button
            // 
            this.berechtigung_nach_links_button.Location = new System.Drawing.Point(244, 226);
            this.berechtigung_nach_links_button.Name = "berechtigung_nach_links_button";
            this.berechtigung_nach_links_button.Size = new System.Drawing.Size(24, 23);
            this.berechtigung_nach_links_button.TabIndex = 3;
            this.berechtigung_nach_links_button.Text = "<";
            this.berechtigung_nach_links_button.UseVisualStyleBackColor = true;
            this.berechtigung_nach_links_button.Click += new System.EventHandler(this.berechtigung_nach_links_button_Click);
            // 
            // suchmodus_zwischenablage_radioButton
            // 
            this.suchmodus_zwischenablage_radioButton.AutoSize = true;
            this.suchmodus_zwischenablage_radioButton.Location = new System.Drawing.Point(10, 64);
            this.suchmodus_zwischenablage_radioButton.Name = "suchmodus_zwischenablage_radioButton";
            this.suchmodus_zwischenablage_radioButton.Size = new System.Drawing.Size(152, 17);
            this.suchmodus_zwischenablage_radioButton.TabIndex = 3;
            this.suchmodus_zwischenablage_radioButton.TabStop = true;
            this.suchmodus_zwischenablage_radioButton.Text = "Aus Zwischenablage lesen";
            this.suchmodus_zwischenablage_radioButton.UseVisualStyleBackColor = true;
            this.suchmodus_zwischenablage_radioButton.CheckedChanged += new System.EventHandler(this.diverse_CheckedChanged);
            // 
            // suchmodus_eingabeaufforderung_radioButton
            // 
            this.suchmodus_eingabeaufforderung_radioButton.AutoSize = true;
            this.suchmodus_eingabeaufforderung_radioButton.Location = new System.Drawing.Point(10, 104);
            this.suchmodus_eingabeaufforderung_radioButton.Name = "suchmodus_eingabeaufforderung_radioButton";
            this.suchmodus_eingabeaufforderung_radioButton.Size = new System.Drawing.Size(124, 17);
            this.suchmodus_eingabeaufforderung_radioButton.TabIndex = 5;
            this.suchmodus_eingabeaufforderung_radioButton.Text = "Eingabeaufforderung";
            this.suchmodus_eingabeaufforderung_radioButton.UseVisualStyleBackColor = true;
            this.suchmodus_eingabeaufforderung_radioButton.CheckedChanged += new System.EventHandler(this.diverse_CheckedChanged);
            // 
            // suchmodus_panel
            // 
            this.suchmodus_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.suchmodus_panel.Controls.Add(this.suchmodus_ocr_radioButton);
            this.suchmodus_panel.Controls.Add(this.suchmodus_zwischenablage_radioButton);
            this.suchmodus_panel.Controls.Add(this.suchmodus_eingabeaufforderung_radioButton);
            this.suchmodus_panel.Controls.Add(this.suchmodus_selektionzwischenablage_radioButton);
            this.suchmodus_panel.Controls.Add(this.suchmodus_selektion_radioButton);
            this.suchmodus_panel.Controls.Add(this.suchmodus_normal_radioButton);
            this.suchmodus_panel.Controls.Add(this.suchmodus_label);
            this.suchmodus_panel.Location = new System.Drawing.Point(466, 111);
            this.suchmodus_panel.Name = "suchmodus_panel";
            this.suchmodus_panel.Size = new System.Drawing.Size(255, 148);
            this.suchmodus_panel.TabIndex = 2;
            // 
            // suchmodus_ocr_radioButton
            // 
            this.suchmodus_ocr_radioButton.AutoSize = true;
            this.suchmodus_ocr_radioButton.Location = new System.Drawing.Point(10, 124);
            this.suchmodus_ocr_radioButton.Name = "suchmodus_ocr_radioButton";
            this.suchmodus_ocr_radioButton.Size = new System.Drawing.Size(192, 17);
            this.suchmodus_ocr_radioButton.TabIndex = 6;
            this.suchmodus_ocr_radioButton.Text = "Optische Zeichenerkennung (OCR)";
            this.suchmodus_ocr_radioButton.UseVisualStyleBackColor = true;
            this.suchmodus_ocr_radioButton.CheckedChanged += new System.EventHandler(this.diverse_CheckedChanged);
            // 
            // suchmodus_selektionzwischenablage_radioButton
            // 
            this.suchmodus_selektionzwischenablage_radioButton.AutoSize = true;
            this.suchmodus_selektionzwischenablage_radioButton.Location = new System.Drawing.Point(10, 84);
            this.suchmodus_selektionzwischenablage_radioButton.Name = "suchmodus_selektionzwischenablage_radioButton";
            this.suchmodus_selektionzwischenablage_radioButton.Size = new System.Drawing.Size(220, 17);
            this.suchmodus_selektionzwischenablage_radioButton.TabIndex = 4;
            this.suchmodus_selektionzwischenablage_radioButton.Text = "Aus Selektion und Zwischenablage lesen";
            this.suchmodus_selektionzwischenablage_radioButton.UseVisualStyleBackColor = true;
            this.suchmodus_selektionzwischenablage_radioButton.CheckedChanged += new System.EventHandler(this.diverse_CheckedChanged);
            // 
            // suchmodus_selektion_radioButton
            // 
            this.suchmodus_selektion_radioButton.AutoSize = true;
            this.suchmodus_selektion_radioButton.Location = new System.Drawing.Point(10, 44);
            this.suchmodus_selektion_radioButton.Name = "suchmodus_selektion_radioButton";
            this.suchmodus_selektion_radioButton.Size = new System.Drawing.Size(118, 17);
            this.suchmodus_selektion_radioButton.TabIndex = 2;
            this.suchmodus_selektion_radioButton.Text = "Aus Selektion lesen";
            this.suchmodus_selektion_radioButton.UseVisualStyleBackColor = true;
            this.suchmodus_selektion_radioButton.CheckedChanged += new System.EventHandler(this.diverse_CheckedChanged);
            // 
            // suchmodus_normal_radioButton
            // 
            this.suchmodus_normal_radioButton.AutoSize = true;
            this.suchmodus_normal_radioButton.Checked = true;
            this.suchmodus_normal_radioButton.Location = new System.Drawing.Point(10, 24);
            this.suchmodus_normal_radioButton.Name = "suchmodus_normal_radioButton";
            this.suchmodus_normal_radioButton.Size = new System.Drawing.Size(170, 17);
            this.suchmodus_normal_radioButton.TabIndex = 1;
            this.suchmodus_normal_radioButton.TabStop = true;
            this.suchmodus_normal_radioButton.Text = "Standardsuche (Aufgabenliste)";
            this.suchmodus_normal_radioButton.UseVisualStyleBackColor = true;
            this.suchmodus_normal_radioButton.CheckedChanged += new System.EventHandler(this.diverse_CheckedChanged);
            // 
            // suchmodus_label
            // 
            this.suchmodus_label.AutoSize = true;
            this.suchmodus_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.suchmodus_label.Location = new System.Drawing.Point(7, 8);
            this.suchmodus_label.Name = "suchmodus_label";
            this.suchmodus_label.Size = new System.Drawing.Size(66, 13);
            this.suchmodus_label.TabIndex = 0;
            this.suchmodus_label.Text = "Suchmodus:";
            // 
            // aktiv_checkBox
            // 
            this.aktiv_checkBox.AutoSize = true;
            this.aktiv_checkBox.Checked = true;
            this.aktiv_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.aktiv_checkBox.Location = new System.Drawing.Point(80, 71);
            this.aktiv_checkBox.Name = "aktiv_checkBox";
            this.aktiv_checkBox.Size = new System.Drawing.Size(88, 17);
            this.aktiv_checkBox.TabIndex = 6;
            this.aktiv_checkBox.Text = "Profil ist aktiv";
            this.aktiv_checkBox.UseVisualStyleBackColor = true;
            // 
            // verwerfen_button
            // 
            this.verwerfen_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.verwerfen_button.Location = new System.Drawing.Point(469, 7);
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
            this.speichern_button.Location = new System.Drawing.Point(325, 7);
            this.speichern_button.Name = "speichern_button";
            this.speichern_button.Size = new System.Drawing.Size(138, 23);
            this.speichern_button.TabIndex = 2;
            this.speichern_button.Text = "Änderungen speichern";
            this.speichern_button.UseVisualStyleBackColor = true;
            this.speichern_button.Click += new System.EventHandler(this.speichern_button_Click);
            // 
            // berechtigung_panel
            // 
            this.berechtigung_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.berechtigung_panel.Controls.Add(this.berechtigung_label);
            this.berechtigung_panel.Controls.Add(this.berechtigung_nach_links_button);
            this.berechtigung_panel.Controls.Add(this.berechtigung_nach_rechts_button);
            this.berechtigung_panel.Controls.Add(this.berechtigung_gewaehlt_listBox);
            this.berechtigung_panel.Controls.Add(this.berechtigung_verfuegbar_listBox);
            this.berechtigung_panel.Location = new System.Drawing.Point(466, 260);
            this.berechtigung_panel.Name = "berechtigung_panel";
            this.berechtigung_panel.Size = new System.Drawing.Size(514, 433);
            this.berechtigung_panel.TabIndex = 5;
            // 
            // archiv_comboBox
            // 
            this.archiv_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.archiv_comboBox.FormattingEnabled = true;
            this.archiv_comboBox.Location = new System.Drawing.Point(80, 43);
            this.archiv_comboBox.Name = "archiv_comboBox";
            this.archiv_comboBox.Size = new System.Drawing.Size(150, 21);
            this.archiv_comboBox.Sorted = true;
            this.archiv_comboBox.TabIndex = 5;
            this.archiv_comboBox.SelectedIndexChanged += new System.EventHandler(this.archiv_comboBox_SelectedIndexChanged);
            // 
            // archiv_label
            // 
            this.archiv_label.AutoSize = true;
            this.archiv_label.Location = new System.Drawing.Point(8, 46);
            this.archiv_label.Name = "archiv_label";
            this.archiv_label.Size = new System.Drawing.Size(40, 13);
            this.archiv_label.TabIndex = 4;
            this.archiv_label.Text = "Archiv:";
            // 
            // profilname_textBox
            // 
            this.profilname_textBox.Location = new System.Drawing.Point(80, 9);
            this.profilname_textBox.Name = "profilname_textBox";
            this.profilname_textBox.Size = new System.Drawing.Size(239, 20);
            this.profilname_textBox.TabIndex = 1;
            this.profilname_textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.profilname_textBox_KeyUp);
            // 
            // profilname_label
            // 
            this.profilname_label.AutoSize = true;
            this.profilname_label.Location = new System.Drawing.Point(8, 12);
            this.profilname_label.Name = "profilname_label";
            this.profilname_label.Size = new System.Drawing.Size(59, 13);
            this.profilname_label.TabIndex = 0;
            this.profilname_label.Text = "Profilname:";
            // 
            // suchmaske_panel
            // 
            this.suchmaske_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.suchmaske_panel.Controls.Add(this.suchmaske_dataGridView);
            this.suchmaske_panel.Controls.Add(this.suchmaske_comboBox);
            this.suchmaske_panel.Controls.Add(this.suchmaske_label);
            this.suchmaske_panel.Location = new System.Drawing.Point(2, 111);
            this.suchmaske_panel.Name = "suchmaske_panel";
            this.suchmaske_panel.Size = new System.Drawing.Size(463, 582);
            this.suchmaske_panel.TabIndex = 1;
            // 
            // suchmaske_dataGridView
            // 
            this.suchmaske_dataGridView.AllowUserToAddRows = false;
            this.suchmaske_dataGridView.AllowUserToDeleteRows = false;
            this.suchmaske_dataGridView.AllowUserToResizeRows = false;
            this.suchmaske_dataGridView.BackgroundColor = System.Drawing.Color.White;
            this.suchmaske_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.suchmaske_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Suchmaske_ID_Column,
            this.Suchmaske_DBFieldName_Column,
            this.Suchmaske_FeldTyp_Column,
            this.Suchmaske_Feld_Column,
            this.Suchmaske_Zuweisungsart_Column,
            this.Suchmaske_Wert_Column});
            this.suchmaske_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.suchmaske_dataGridView.Location = new System.Drawing.Point(11, 35);
            this.suchmaske_dataGridView.Name = "suchmaske_dataGridView";
            this.suchmaske_dataGridView.RowHeadersVisible = false;
            this.suchmaske_dataGridView.Size = new System.Drawing.Size(440, 538);
            this.suchmaske_dataGridView.TabIndex = 2;
            this.suchmaske_dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.suchmaske_dataGridView_CurrentCellDirtyStateChanged);
            // 
            // Suchmaske_ID_Column
            // 
            this.Suchmaske_ID_Column.HeaderText = "ID";
            this.Suchmaske_ID_Column.Name = "Suchmaske_ID_Column";
            this.Suchmaske_ID_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Suchmaske_ID_Column.Visible = false;
            // 
            // Suchmaske_DBFieldName_Column
            // 
            this.Suchmaske_DBFieldName_Column.HeaderText = "DBFieldName";
            this.Suchmaske_DBFieldName_Column.Name = "Suchmaske_DBFieldName_Column";
            this.Suchmaske_DBFieldName_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Suchmaske_DBFieldName_Column.Visible = false;
            // 
            // Suchmaske_FeldTyp_Column
            // 
            this.Suchmaske_FeldTyp_Column.HeaderText = "FeldTyp";
            this.Suchmaske_FeldTyp_Column.Name = "Suchmaske_FeldTyp_Column";
            this.Suchmaske_FeldTyp_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Suchmaske_FeldTyp_Column.Visible = false;
            // 
            // Suchmaske_Feld_Column
            // 
            this.Suchmaske_Feld_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Suchmaske_Feld_Column.FillWeight = 75F;
            this.Suchmaske_Feld_Column.HeaderText = "Feld";
            this.Suchmaske_Feld_Column.Name = "Suchmaske_Feld_Column";
            this.Suchmaske_Feld_Column.ReadOnly = true;
            this.Suchmaske_Feld_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Suchmaske_Zuweisungsart_Column
            // 
            this.Suchmaske_Zuweisungsart_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Suchmaske_Zuweisungsart_Column.FillWeight = 60F;
            this.Suchmaske_Zuweisungsart_Column.HeaderText = "Zuweisungsart";
            this.Suchmaske_Zuweisungsart_Column.Name = "Suchmaske_Zuweisungsart_Column";
            // 
            // Suchmaske_Wert_Column
            // 
            this.Suchmaske_Wert_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Suchmaske_Wert_Column.HeaderText = "Wert";
            this.Suchmaske_Wert_Column.Name = "Suchmaske_Wert_Column";
            this.Suchmaske_Wert_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Suchmaske_Wert_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // suchmaske_comboBox
            // 
            this.suchmaske_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.suchmaske_comboBox.FormattingEnabled = true;
            this.suchmaske_comboBox.Location = new System.Drawing.Point(80, 8);
            this.suchmaske_comboBox.Name = "suchmaske_comboBox";
            this.suchmaske_comboBox.Size = new System.Drawing.Size(371, 21);
            this.suchmaske_comboBox.TabIndex = 1;
            this.suchmaske_comboBox.SelectedIndexChanged += new System.EventHandler(this.suchmaske_comboBox_SelectedIndexChanged);
            // 
            // suchmaske_label
            // 
            this.suchmaske_label.AutoSize = true;
            this.suchmaske_label.Location = new System.Drawing.Point(8, 12);
            this.suchmaske_label.Name = "suchmaske_label";
            this.suchmaske_label.Size = new System.Drawing.Size(66, 13);
            this.suchmaske_label.TabIndex = 0;
            this.suchmaske_label.Text = "Suchmaske:";
            // 
            // oben_panel
            // 
            this.oben_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oben_panel.Controls.Add(this.query_in_invariantculture_checkBox);
            this.oben_panel.Controls.Add(this.zeige_dok_wenn_ein_treffer_checkBox);
            this.oben_panel.Controls.Add(this.aktiv_checkBox);
            this.oben_panel.Controls.Add(this.verwerfen_button);
            this.oben_panel.Controls.Add(this.speichern_button);
            this.oben_panel.Controls.Add(this.archiv_comboBox);
            this.oben_panel.Controls.Add(this.archiv_label);
            this.oben_panel.Controls.Add(this.profilname_textBox);
            this.oben_panel.Controls.Add(this.profilname_label);
            this.oben_panel.Location = new System.Drawing.Point(2, 2);
            this.oben_panel.Name = "oben_panel";
            this.oben_panel.Size = new System.Drawing.Size(978, 108);
            this.oben_panel.TabIndex = 0;
            // 
            // query_in_invariantculture_checkBox
            // 
            this.query_in_invariantculture_checkBox.AutoSize = true;
            this.query_in_invariantculture_checkBox.Location = new System.Drawing.Point(325, 68);
            this.query_in_invariantculture_checkBox.Name = "query_in_invariantculture_checkBox";
            this.query_in_invariantculture_checkBox.Size = new System.Drawing.Size(205, 17);
            this.query_in_invariantculture_checkBox.TabIndex = 8;
            this.query_in_invariantculture_checkBox.Text = "Invariante Kultur für Abfragen nutzen?";
            this.query_in_invariantculture_checkBox.UseVisualStyleBackColor = true;
            // 
            // zeige_dok_wenn_ein_treffer_checkBox
            // 
            this.zeige_dok_wenn_ein_treffer_checkBox.AutoSize = true;
            this.zeige_dok_wenn_ein_treffer_checkBox.Location = new System.Drawing.Point(325, 45);
            this.zeige_dok_wenn_ein_treffer_checkBox.Name = "zeige_dok_wenn_ein_treffer_checkBox";
            this.zeige_dok_wenn_ein_treffer_checkBox.Size = new System.Drawing.Size(295, 17);
            this.zeige_dok_wenn_ein_treffer_checkBox.TabIndex = 7;
            this.zeige_dok_wenn_ein_treffer_checkBox.Text = "Bei genau einem Treffer: das Dokument sofort anzeigen?";
            this.zeige_dok_wenn_ein_treffer_checkBox.UseVisualStyleBackColor = true;
            // 
            // verknuepfung_panel
            // 
            this.verknuepfung_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.verknuepfung_panel.Controls.Add(this.oder_verknuepfung_radioButton);
            this.verknuepfung_panel.Controls.Add(this.und_verknuepfung_radioButton);
            this.verknuepfung_panel.Controls.Add(this.feld_verknuepfung_label);
            this.verknuepfung_panel.Location = new System.Drawing.Point(722, 111);
            this.verknuepfung_panel.Name = "verknuepfung_panel";
            this.verknuepfung_panel.Size = new System.Drawing.Size(258, 49);
            this.verknuepfung_panel.TabIndex = 3;
            // 
            // oder_verknuepfung_radioButton
            // 
            this.oder_verknuepfung_radioButton.AutoSize = true;
            this.oder_verknuepfung_radioButton.Location = new System.Drawing.Point(134, 24);
            this.oder_verknuepfung_radioButton.Name = "oder_verknuepfung_radioButton";
            this.oder_verknuepfung_radioButton.Size = new System.Drawing.Size(112, 17);
            this.oder_verknuepfung_radioButton.TabIndex = 2;
            this.oder_verknuepfung_radioButton.Text = "Oder-Verknüpfung";
            this.oder_verknuepfung_radioButton.UseVisualStyleBackColor = true;
            // 
            // und_verknuepfung_radioButton
            // 
            this.und_verknuepfung_radioButton.AutoSize = true;
            this.und_verknuepfung_radioButton.Checked = true;
            this.und_verknuepfung_radioButton.Location = new System.Drawing.Point(15, 24);
            this.und_verknuepfung_radioButton.Name = "und_verknuepfung_radioButton";
            this.und_verknuepfung_radioButton.Size = new System.Drawing.Size(109, 17);
            this.und_verknuepfung_radioButton.TabIndex = 1;
            this.und_verknuepfung_radioButton.TabStop = true;
            this.und_verknuepfung_radioButton.Text = "Und-Verknüpfung";
            this.und_verknuepfung_radioButton.UseVisualStyleBackColor = true;
            // 
            // feld_verknuepfung_label
            // 
            this.feld_verknuepfung_label.AutoSize = true;
            this.feld_verknuepfung_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.feld_verknuepfung_label.Location = new System.Drawing.Point(4, 8);
            this.feld_verknuepfung_label.Name = "feld_verknuepfung_label";
            this.feld_verknuepfung_label.Size = new System.Drawing.Size(71, 13);
            this.feld_verknuepfung_label.TabIndex = 0;
            this.feld_verknuepfung_label.Text = "Verknüpfung:";
            // 
            // QuickFinderProfil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 694);
            this.Controls.Add(this.verknuepfung_panel);
            this.Controls.Add(this.hotkey_panel);
            this.Controls.Add(this.suchmodus_panel);
            this.Controls.Add(this.berechtigung_panel);
            this.Controls.Add(this.suchmaske_panel);
            this.Controls.Add(this.oben_panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuickFinderProfil";
            this.Text = "CalreTo <version> - Profil (QuickFinder)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QuickFinderProfil_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.QuickFinderProfil_FormClosed);
            this.Load += new System.EventHandler(this.QuickFinderProfil_Load);
            this.hotkey_panel.ResumeLayout(false);
            this.hotkey_panel.PerformLayout();
            this.suchmodus_panel.ResumeLayout(false);
            this.suchmodus_panel.PerformLayout();
            this.berechtigung_panel.ResumeLayout(false);
            this.berechtigung_panel.PerformLayout();
            this.suchmaske_panel.ResumeLayout(false);
            this.suchmaske_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.suchmaske_dataGridView)).EndInit();
            this.oben_panel.ResumeLayout(false);
            this.oben_panel.PerformLayout();
            this.verknuepfung_panel.ResumeLayout(false);
            this.verknuepfung_panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
