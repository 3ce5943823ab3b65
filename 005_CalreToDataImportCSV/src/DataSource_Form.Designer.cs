namespace CalreTo.Data.Import.CSV
{
    partial class DataSource_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.TextBox pfad_textBox;
        private System.Windows.Forms.Label pfad_label;
        private System.Windows.Forms.Label csv_extension_label;
        private System.Windows.Forms.Label file_extension_label;
        internal System.Windows.Forms.CheckBox csv_aufbau_ueberschrift_checkBox;
        internal System.Windows.Forms.ComboBox csv_aufbau_esc_comboBox;
        private System.Windows.Forms.Label csv_aufbau_esc_label;
        internal System.Windows.Forms.ComboBox csv_aufbau_tz_comboBox;
        private System.Windows.Forms.Label csv_aufbau_tz_label;
        internal System.Windows.Forms.ComboBox csv_aufbau_az_comboBox;
        private System.Windows.Forms.Label csv_aufbau_az_label;
        internal System.Windows.Forms.TextBox csv_extension_textBox;
        internal System.Windows.Forms.TextBox file_extension_textBox;
        internal System.Windows.Forms.DataGridView csv_aufbau_dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Spalten_ID_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bezeichnung_Column;
        private System.Windows.Forms.TabControl einstellungen_tabControl;
        private System.Windows.Forms.TabPage aufbau_csv_tabPage;
        private System.Windows.Forms.Label subdir_ebenen_label_2;
        private System.Windows.Forms.Label subdir_ebenen_label;
        internal System.Windows.Forms.NumericUpDown subdir_ebenen_numericUpDown;
        private System.Windows.Forms.Label trennzeichen_label;
        internal System.Windows.Forms.ComboBox trennzeichen_comboBox;
        private System.Windows.Forms.Label file_writetime_label;
        private System.Windows.Forms.Label file_createtime_label;
        private System.Windows.Forms.Label file_writetime_label_2;
        internal System.Windows.Forms.NumericUpDown file_writetime_numericUpDown;
        internal System.Windows.Forms.CheckBox file_writetime_checkBox;
        private System.Windows.Forms.Label file_createtime_label_2;
        internal System.Windows.Forms.NumericUpDown file_createtime_numericUpDown;
        internal System.Windows.Forms.CheckBox file_createtime_checkBox;
        private System.Windows.Forms.Label zeichenkodierung_label;
        internal System.Windows.Forms.ComboBox zeichenkodierung_comboBox;
        internal System.Windows.Forms.Button pfad_button;
        private System.Windows.Forms.TabPage allgemeine_einstellungen_tabPage;
        internal System.Windows.Forms.GroupBox file_extension_groupBox;
        internal System.Windows.Forms.GroupBox optionen_groupBox;
        internal System.Windows.Forms.GroupBox filter_groupBox;
        internal System.Windows.Forms.Button csv_aufbau_button;
        internal System.Windows.Forms.Button csv_aufbau_add_row_button;
        internal System.Windows.Forms.Button csv_aufbau_del_row_button;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pfad_button = new System.Windows.Forms.Button();
            this.pfad_textBox = new System.Windows.Forms.TextBox();
            this.pfad_label = new System.Windows.Forms.Label();
            this.file_extension_groupBox = new System.Windows.Forms.GroupBox();
            this.csv_extension_textBox = new System.Windows.Forms.TextBox();
            this.csv_extension_label = new System.Windows.Forms.Label();
            this.file_extension_textBox = new System.Windows.Forms.TextBox();
            this.file_extension_label = new System.Windows.Forms.Label();
            this.csv_aufbau_del_row_button = new System.Windows.Forms.Button();
            this.csv_aufbau_add_row_button = new System.Windows.Forms.Button();
            this.csv_aufbau_button = new System.Windows.Forms.Button();
            this.csv_aufbau_dataGridView = new System.Windows.Forms.DataGridView();
            this.Spalten_ID_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bezeichnung_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.csv_aufbau_ueberschrift_checkBox = new System.Windows.Forms.CheckBox();
            this.csv_aufbau_esc_comboBox = new System.Windows.Forms.ComboBox();
            this.csv_aufbau_esc_label = new System.Windows.Forms.Label();
            this.csv_aufbau_tz_comboBox = new System.Windows.Forms.ComboBox();
            this.csv_aufbau_tz_label = new System.Windows.Forms.Label();
            this.csv_aufbau_az_comboBox = new System.Windows.Forms.ComboBox();
            this.csv_aufbau_az_label = new System.Windows.Forms.Label();
            this.einstellungen_tabControl = new System.Windows.Forms.TabControl();
            this.allgemeine_einstellungen_tabPage = new System.Windows.Forms.TabPage();
            this.filter_groupBox = new System.Windows.Forms.GroupBox();
            this.file_writetime_label = new System.Windows.Forms.Label();
            this.file_createtime_label = new System.Windows.Forms.Label();
            this.file_writetime_label_2 = new System.Windows.Forms.Label();
            this.file_writetime_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.file_writetime_checkBox = new System.Windows.Forms.CheckBox();
            this.file_createtime_label_2 = new System.Windows.Forms.Label();
            this.file_createtime_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.file_createtime_checkBox = new System.Windows.Forms.CheckBox();
            this.optionen_groupBox = new System.Windows.Forms.GroupBox();
            this.zeichenkodierung_label = new System.Windows.Forms.Label();
            this.zeichenkodierung_comboBox = new System.Windows.Forms.ComboBox();
            this.subdir_ebenen_label_2 = new System.Windows.Forms.Label();
            this.subdir_ebenen_label = new System.Windows.Forms.Label();
            this.subdir_ebenen_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.trennzeichen_label = new System.Windows.Forms.Label();
            this.trennzeichen_comboBox = new System.Windows.Forms.ComboBox();
            this.aufbau_csv_tabPage = new System.Windows.Forms.TabPage();
            this.file_extension_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.csv_aufbau_dataGridView)).BeginInit();
            this.einstellungen_tabControl.SuspendLayout();
            this.allgemeine_einstellungen_tabPage.SuspendLayout();
            this.filter_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.file_writetime_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.file_createtime_numericUpDown)).BeginInit();
            this.optionen_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subdir_ebenen_numericUpDown)).BeginInit();
            this.aufbau_csv_tabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pfad_button
            // 
            this.pfad_button.Location = new System.Drawing.Point(390, 24);
            this.pfad_button.Name = "pfad_button";
            this.pfad_button.Size = new System.Drawing.Size(30, 22);
            this.pfad_button.TabIndex = 2;
            this.pfad_button.Text = "...";
            this.pfad_button.UseVisualStyleBackColor = true;
            this.pfad_button.Click += new System.EventHandler(this.pfad_button_Click);
            // 
            // pfad_textBox
            // 
            this.pfad_textBox.Location = new System.Drawing.Point(15, 25);
            this.pfad_textBox.Name = "pfad_textBox";
            this.pfad_textBox.Size = new System.Drawing.Size(373, 20);
            this.pfad_textBox.TabIndex = 1;
            // 
            // pfad_label
            // 
            this.pfad_label.AutoSize = true;
            this.pfad_label.Location = new System.Drawing.Point(12, 9);
            this.pfad_label.Name = "pfad_label";
            this.pfad_label.Size = new System.Drawing.Size(32, 13);
            this.pfad_label.TabIndex = 0;
            this.pfad_label.Text = "Pfad:";
            // 
            // file_extension_groupBox
            // 
            this.file_extension_groupBox.Controls.Add(this.csv_extension_textBox);
            this.file_extension_groupBox.Controls.Add(this.csv_extension_label);
            this.file_extension_groupBox.Controls.Add(this.file_extension_textBox);
            this.file_extension_groupBox.Controls.Add(this.file_extension_label);
            this.file_extension_groupBox.Location = new System.Drawing.Point(6, 6);
            this.file_extension_groupBox.Name = "file_extension_groupBox";
            this.file_extension_groupBox.Size = new System.Drawing.Size(385, 47);
            this.file_extension_groupBox.TabIndex = 0;
            this.file_extension_groupBox.TabStop = false;
            this.file_extension_groupBox.Text = "Dateinamenerweiterungen:";
            // 
            // csv_extension_textBox
            // 
            this.csv_extension_textBox.Location = new System.Drawing.Point(264, 19);
            this.csv_extension_textBox.Name = "csv_extension_textBox";
            this.csv_extension_textBox.Size = new System.Drawing.Size(42, 20);
            this.csv_extension_textBox.TabIndex = 3;
            this.csv_extension_textBox.Text = "csv";
            // 
            // csv_extension_label
            // 
            this.csv_extension_label.AutoSize = true;
            this.csv_extension_label.Location = new System.Drawing.Point(199, 22);
            this.csv_extension_label.Name = "csv_extension_label";
            this.csv_extension_label.Size = new System.Drawing.Size(59, 13);
            this.csv_extension_label.TabIndex = 2;
            this.csv_extension_label.Text = "CSV-Datei:";
            // 
            // file_extension_textBox
            // 
            this.file_extension_textBox.Location = new System.Drawing.Point(91, 19);
            this.file_extension_textBox.Name = "file_extension_textBox";
            this.file_extension_textBox.Size = new System.Drawing.Size(42, 20);
            this.file_extension_textBox.TabIndex = 1;
            this.file_extension_textBox.Text = "pdf";
            // 
            // file_extension_label
            // 
            this.file_extension_label.AutoSize = true;
            this.file_extension_label.Location = new System.Drawing.Point(13, 22);
            this.file_extension_label.Name = "file_extension_label";
            this.file_extension_label.Size = new System.Drawing.Size(72, 13);
            this.file_extension_label.TabIndex = 0;
            this.file_extension_label.Text = "Eingabedatei:";
            // 
            // csv_aufbau_del_row_button
            // 
            this.csv_aufbau_del_row_button.Location = new System.Drawing.Point(364, 203);
            this.csv_aufbau_del_row_button.Name = "csv_aufbau_del_row_button";
            this.csv_aufbau_del_row_button.Size = new System.Drawing.Size(27, 23);
            this.csv_aufbau_del_row_button.TabIndex = 10;
            this.csv_aufbau_del_row_button.Text = "-";
            this.csv_aufbau_del_row_button.UseVisualStyleBackColor = true;
            this.csv_aufbau_del_row_button.Click += new System.EventHandler(this.csv_aufbau_del_row_button_Click);
            // 
            // csv_aufbau_add_row_button
            // 
            this.csv_aufbau_add_row_button.Location = new System.Drawing.Point(336, 203);
            this.csv_aufbau_add_row_button.Name = "csv_aufbau_add_row_button";
            this.csv_aufbau_add_row_button.Size = new System.Drawing.Size(27, 23);
            this.csv_aufbau_add_row_button.TabIndex = 9;
            this.csv_aufbau_add_row_button.Text = "+";
            this.csv_aufbau_add_row_button.UseVisualStyleBackColor = true;
            this.csv_aufbau_add_row_button.Click += new System.EventHandler(this.csv_aufbau_add_row_button_Click);
            // 
            // csv_aufbau_button
            // 
            this.csv_aufbau_button.Location = new System.Drawing.Point(336, 88);
            this.csv_aufbau_button.Name = "csv_aufbau_button";
            this.csv_aufbau_button.Size = new System.Drawing.Size(55, 114);
            this.csv_aufbau_button.TabIndex = 8;
            this.csv_aufbau_button.Text = "Struktur aus Datei lesen";
            this.csv_aufbau_button.UseVisualStyleBackColor = true;
            this.csv_aufbau_button.Click += new System.EventHandler(this.csv_aufbau_button_Click);
            // 
            // csv_aufbau_dataGridView
            // 
            this.csv_aufbau_dataGridView.AllowUserToAddRows = false;
            this.csv_aufbau_dataGridView.AllowUserToDeleteRows = false;
            this.csv_aufbau_dataGridView.AllowUserToResizeColumns = false;
            this.csv_aufbau_dataGridView.AllowUserToResizeRows = false;
            this.csv_aufbau_dataGridView.BackgroundColor = System.Drawing.Color.White;
            this.csv_aufbau_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.csv_aufbau_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                        this.Spalten_ID_Column,
                        this.Bezeichnung_Column});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.csv_aufbau_dataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.csv_aufbau_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.csv_aufbau_dataGridView.Location = new System.Drawing.Point(6, 88);
            this.csv_aufbau_dataGridView.Name = "csv_aufbau_dataGridView";
            this.csv_aufbau_dataGridView.RowHeadersVisible = false;
            this.csv_aufbau_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.csv_aufbau_dataGridView.Size = new System.Drawing.Size(324, 138);
            this.csv_aufbau_dataGridView.TabIndex = 7;
            // 
            // Spalten_ID_Column
            // 
            this.Spalten_ID_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Spalten_ID_Column.FillWeight = 15F;
            this.Spalten_ID_Column.HeaderText = "ID";
            this.Spalten_ID_Column.Name = "Spalten_ID_Column";
            this.Spalten_ID_Column.ReadOnly = true;
            this.Spalten_ID_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Bezeichnung_Column
            // 
            this.Bezeichnung_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Bezeichnung_Column.FillWeight = 85F;
            this.Bezeichnung_Column.HeaderText = "Bezeichnung";
            this.Bezeichnung_Column.Name = "Bezeichnung_Column";
            this.Bezeichnung_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // csv_aufbau_ueberschrift_checkBox
            // 
            this.csv_aufbau_ueberschrift_checkBox.AutoSize = true;
            this.csv_aufbau_ueberschrift_checkBox.Checked = true;
            this.csv_aufbau_ueberschrift_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.csv_aufbau_ueberschrift_checkBox.Location = new System.Drawing.Point(6, 54);
            this.csv_aufbau_ueberschrift_checkBox.Name = "csv_aufbau_ueberschrift_checkBox";
            this.csv_aufbau_ueberschrift_checkBox.Size = new System.Drawing.Size(215, 17);
            this.csv_aufbau_ueberschrift_checkBox.TabIndex = 6;
            this.csv_aufbau_ueberschrift_checkBox.Text = "die erste Zeile enthält die Spaltennamen";
            this.csv_aufbau_ueberschrift_checkBox.UseVisualStyleBackColor = true;
            // 
            // csv_aufbau_esc_comboBox
            // 
            this.csv_aufbau_esc_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.csv_aufbau_esc_comboBox.FormattingEnabled = true;
            this.csv_aufbau_esc_comboBox.Location = new System.Drawing.Point(291, 27);
            this.csv_aufbau_esc_comboBox.Name = "csv_aufbau_esc_comboBox";
            this.csv_aufbau_esc_comboBox.Size = new System.Drawing.Size(100, 21);
            this.csv_aufbau_esc_comboBox.TabIndex = 5;
            // 
            // csv_aufbau_esc_label
            // 
            this.csv_aufbau_esc_label.AutoSize = true;
            this.csv_aufbau_esc_label.Location = new System.Drawing.Point(288, 11);
            this.csv_aufbau_esc_label.Name = "csv_aufbau_esc_label";
            this.csv_aufbau_esc_label.Size = new System.Drawing.Size(83, 13);
            this.csv_aufbau_esc_label.TabIndex = 4;
            this.csv_aufbau_esc_label.Text = "Escapezeichen:";
            // 
            // csv_aufbau_tz_comboBox
            // 
            this.csv_aufbau_tz_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.csv_aufbau_tz_comboBox.FormattingEnabled = true;
            this.csv_aufbau_tz_comboBox.Location = new System.Drawing.Point(6, 27);
            this.csv_aufbau_tz_comboBox.Name = "csv_aufbau_tz_comboBox";
            this.csv_aufbau_tz_comboBox.Size = new System.Drawing.Size(100, 21);
            this.csv_aufbau_tz_comboBox.TabIndex = 1;
            // 
            // csv_aufbau_tz_label
            // 
            this.csv_aufbau_tz_label.AutoSize = true;
            this.csv_aufbau_tz_label.Location = new System.Drawing.Point(3, 11);
            this.csv_aufbau_tz_label.Name = "csv_aufbau_tz_label";
            this.csv_aufbau_tz_label.Size = new System.Drawing.Size(75, 13);
            this.csv_aufbau_tz_label.TabIndex = 0;
            this.csv_aufbau_tz_label.Text = "Trennzeichen:";
            // 
            // csv_aufbau_az_comboBox
            // 
            this.csv_aufbau_az_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.csv_aufbau_az_comboBox.FormattingEnabled = true;
            this.csv_aufbau_az_comboBox.Location = new System.Drawing.Point(149, 27);
            this.csv_aufbau_az_comboBox.Name = "csv_aufbau_az_comboBox";
            this.csv_aufbau_az_comboBox.Size = new System.Drawing.Size(100, 21);
            this.csv_aufbau_az_comboBox.TabIndex = 3;
            // 
            // csv_aufbau_az_label
            // 
            this.csv_aufbau_az_label.AutoSize = true;
            this.csv_aufbau_az_label.Location = new System.Drawing.Point(146, 11);
            this.csv_aufbau_az_label.Name = "csv_aufbau_az_label";
            this.csv_aufbau_az_label.Size = new System.Drawing.Size(83, 13);
            this.csv_aufbau_az_label.TabIndex = 2;
            this.csv_aufbau_az_label.Text = "Textqualifizierer:";
            // 
            // einstellungen_tabControl
            // 
            this.einstellungen_tabControl.Controls.Add(this.allgemeine_einstellungen_tabPage);
            this.einstellungen_tabControl.Controls.Add(this.aufbau_csv_tabPage);
            this.einstellungen_tabControl.ItemSize = new System.Drawing.Size(130, 18);
            this.einstellungen_tabControl.Location = new System.Drawing.Point(15, 51);
            this.einstellungen_tabControl.Name = "einstellungen_tabControl";
            this.einstellungen_tabControl.SelectedIndex = 0;
            this.einstellungen_tabControl.Size = new System.Drawing.Size(407, 257);
            this.einstellungen_tabControl.TabIndex = 3;
            // 
            // allgemeine_einstellungen_tabPage
            // 
            this.allgemeine_einstellungen_tabPage.BackColor = System.Drawing.SystemColors.Control;
            this.allgemeine_einstellungen_tabPage.Controls.Add(this.filter_groupBox);
            this.allgemeine_einstellungen_tabPage.Controls.Add(this.optionen_groupBox);
            this.allgemeine_einstellungen_tabPage.Controls.Add(this.file_extension_groupBox);
            this.allgemeine_einstellungen_tabPage.Location = new System.Drawing.Point(4, 22);
            this.allgemeine_einstellungen_tabPage.Name = "allgemeine_einstellungen_tabPage";
            this.allgemeine_einstellungen_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.allgemeine_einstellungen_tabPage.Size = new System.Drawing.Size(399, 231);
            this.allgemeine_einstellungen_tabPage.TabIndex = 0;
            this.allgemeine_einstellungen_tabPage.Text = "Allgemeine Einstellungen";
            // 
            // filter_groupBox
            // 
            this.filter_groupBox.Controls.Add(this.file_writetime_label);
            this.filter_groupBox.Controls.Add(this.file_createtime_label);
            this.filter_groupBox.Controls.Add(this.file_writetime_label_2);
            this.filter_groupBox.Controls.Add(this.file_writetime_numericUpDown);
            this.filter_groupBox.Controls.Add(this.file_writetime_checkBox);
            this.filter_groupBox.Controls.Add(this.file_createtime_label_2);
            this.filter_groupBox.Controls.Add(this.file_createtime_numericUpDown);
            this.filter_groupBox.Controls.Add(this.file_createtime_checkBox);
            this.filter_groupBox.Location = new System.Drawing.Point(6, 156);
            this.filter_groupBox.Name = "filter_groupBox";
            this.filter_groupBox.Size = new System.Drawing.Size(385, 69);
            this.filter_groupBox.TabIndex = 2;
            this.filter_groupBox.TabStop = false;
            this.filter_groupBox.Text = "Filter:";
            // 
            // file_writetime_label
            // 
            this.file_writetime_label.AutoSize = true;
            this.file_writetime_label.Location = new System.Drawing.Point(202, 45);
            this.file_writetime_label.Name = "file_writetime_label";
            this.file_writetime_label.Size = new System.Drawing.Size(19, 13);
            this.file_writetime_label.TabIndex = 5;
            this.file_writetime_label.Text = ">=";
            // 
            // file_createtime_label
            // 
            this.file_createtime_label.AutoSize = true;
            this.file_createtime_label.Location = new System.Drawing.Point(202, 19);
            this.file_createtime_label.Name = "file_createtime_label";
            this.file_createtime_label.Size = new System.Drawing.Size(19, 13);
            this.file_createtime_label.TabIndex = 1;
            this.file_createtime_label.Text = ">=";
            // 
            // file_writetime_label_2
            // 
            this.file_writetime_label_2.AutoSize = true;
            this.file_writetime_label_2.Location = new System.Drawing.Point(281, 45);
            this.file_writetime_label_2.Name = "file_writetime_label_2";
            this.file_writetime_label_2.Size = new System.Drawing.Size(56, 13);
            this.file_writetime_label_2.TabIndex = 7;
            this.file_writetime_label_2.Text = "Sekunden";
            // 
            // file_writetime_numericUpDown
            // 
            this.file_writetime_numericUpDown.Enabled = false;
            this.file_writetime_numericUpDown.Location = new System.Drawing.Point(227, 41);
            this.file_writetime_numericUpDown.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.file_writetime_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.file_writetime_numericUpDown.Name = "file_writetime_numericUpDown";
            this.file_writetime_numericUpDown.Size = new System.Drawing.Size(52, 20);
            this.file_writetime_numericUpDown.TabIndex = 6;
            this.file_writetime_numericUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // file_writetime_checkBox
            // 
            this.file_writetime_checkBox.AutoSize = true;
            this.file_writetime_checkBox.Location = new System.Drawing.Point(16, 42);
            this.file_writetime_checkBox.Name = "file_writetime_checkBox";
            this.file_writetime_checkBox.Size = new System.Drawing.Size(131, 17);
            this.file_writetime_checkBox.TabIndex = 4;
            this.file_writetime_checkBox.Text = "Letzter Schreibzugriff?";
            this.file_writetime_checkBox.UseVisualStyleBackColor = true;
            this.file_writetime_checkBox.CheckedChanged += new System.EventHandler(this.all_checkBox_CheckedChanged);
            // 
            // file_createtime_label_2
            // 
            this.file_createtime_label_2.AutoSize = true;
            this.file_createtime_label_2.Location = new System.Drawing.Point(281, 19);
            this.file_createtime_label_2.Name = "file_createtime_label_2";
            this.file_createtime_label_2.Size = new System.Drawing.Size(56, 13);
            this.file_createtime_label_2.TabIndex = 3;
            this.file_createtime_label_2.Text = "Sekunden";
            // 
            // file_createtime_numericUpDown
            // 
            this.file_createtime_numericUpDown.Enabled = false;
            this.file_createtime_numericUpDown.Location = new System.Drawing.Point(227, 15);
            this.file_createtime_numericUpDown.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.file_createtime_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.file_createtime_numericUpDown.Name = "file_createtime_numericUpDown";
            this.file_createtime_numericUpDown.Size = new System.Drawing.Size(52, 20);
            this.file_createtime_numericUpDown.TabIndex = 2;
            this.file_createtime_numericUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // file_createtime_checkBox
            // 
            this.file_createtime_checkBox.AutoSize = true;
            this.file_createtime_checkBox.Location = new System.Drawing.Point(16, 21);
            this.file_createtime_checkBox.Name = "file_createtime_checkBox";
            this.file_createtime_checkBox.Size = new System.Drawing.Size(99, 17);
            this.file_createtime_checkBox.TabIndex = 0;
            this.file_createtime_checkBox.Text = "Alter der Datei?";
            this.file_createtime_checkBox.UseVisualStyleBackColor = true;
            this.file_createtime_checkBox.CheckedChanged += new System.EventHandler(this.all_checkBox_CheckedChanged);
            // 
            // optionen_groupBox
            // 
            this.optionen_groupBox.Controls.Add(this.zeichenkodierung_label);
            this.optionen_groupBox.Controls.Add(this.zeichenkodierung_comboBox);
            this.optionen_groupBox.Controls.Add(this.subdir_ebenen_label_2);
            this.optionen_groupBox.Controls.Add(this.subdir_ebenen_label);
            this.optionen_groupBox.Controls.Add(this.subdir_ebenen_numericUpDown);
            this.optionen_groupBox.Controls.Add(this.trennzeichen_label);
            this.optionen_groupBox.Controls.Add(this.trennzeichen_comboBox);
            this.optionen_groupBox.Location = new System.Drawing.Point(6, 56);
            this.optionen_groupBox.Name = "optionen_groupBox";
            this.optionen_groupBox.Size = new System.Drawing.Size(385, 97);
            this.optionen_groupBox.TabIndex = 1;
            this.optionen_groupBox.TabStop = false;
            this.optionen_groupBox.Text = "Optionen:";
            // 
            // zeichenkodierung_label
            // 
            this.zeichenkodierung_label.AutoSize = true;
            this.zeichenkodierung_label.Location = new System.Drawing.Point(13, 73);
            this.zeichenkodierung_label.Name = "zeichenkodierung_label";
            this.zeichenkodierung_label.Size = new System.Drawing.Size(96, 13);
            this.zeichenkodierung_label.TabIndex = 5;
            this.zeichenkodierung_label.Text = "Zeichenkodierung:";
            // 
            // zeichenkodierung_comboBox
            // 
            this.zeichenkodierung_comboBox.BackColor = System.Drawing.SystemColors.Window;
            this.zeichenkodierung_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zeichenkodierung_comboBox.FormattingEnabled = true;
            this.zeichenkodierung_comboBox.Location = new System.Drawing.Point(115, 68);
            this.zeichenkodierung_comboBox.Name = "zeichenkodierung_comboBox";
            this.zeichenkodierung_comboBox.Size = new System.Drawing.Size(260, 21);
            this.zeichenkodierung_comboBox.TabIndex = 6;
            // 
            // subdir_ebenen_label_2
            // 
            this.subdir_ebenen_label_2.AutoSize = true;
            this.subdir_ebenen_label_2.Location = new System.Drawing.Point(256, 19);
            this.subdir_ebenen_label_2.Name = "subdir_ebenen_label_2";
            this.subdir_ebenen_label_2.Size = new System.Drawing.Size(44, 13);
            this.subdir_ebenen_label_2.TabIndex = 2;
            this.subdir_ebenen_label_2.Text = "Ebenen";
            // 
            // subdir_ebenen_label
            // 
            this.subdir_ebenen_label.AutoSize = true;
            this.subdir_ebenen_label.Location = new System.Drawing.Point(13, 19);
            this.subdir_ebenen_label.Name = "subdir_ebenen_label";
            this.subdir_ebenen_label.Size = new System.Drawing.Size(156, 13);
            this.subdir_ebenen_label.TabIndex = 0;
            this.subdir_ebenen_label.Text = "Unterverzeichnisse verarbeiten:";
            // 
            // subdir_ebenen_numericUpDown
            // 
            this.subdir_ebenen_numericUpDown.Location = new System.Drawing.Point(202, 15);
            this.subdir_ebenen_numericUpDown.Name = "subdir_ebenen_numericUpDown";
            this.subdir_ebenen_numericUpDown.Size = new System.Drawing.Size(52, 20);
            this.subdir_ebenen_numericUpDown.TabIndex = 1;
            // 
            // trennzeichen_label
            // 
            this.trennzeichen_label.AutoSize = true;
            this.trennzeichen_label.Location = new System.Drawing.Point(13, 46);
            this.trennzeichen_label.Name = "trennzeichen_label";
            this.trennzeichen_label.Size = new System.Drawing.Size(183, 13);
            this.trennzeichen_label.TabIndex = 3;
            this.trennzeichen_label.Text = "Trennzeichen (Stichwörter/Tabellen):";
            // 
            // trennzeichen_comboBox
            // 
            this.trennzeichen_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.trennzeichen_comboBox.FormattingEnabled = true;
            this.trennzeichen_comboBox.Location = new System.Drawing.Point(202, 41);
            this.trennzeichen_comboBox.Name = "trennzeichen_comboBox";
            this.trennzeichen_comboBox.Size = new System.Drawing.Size(113, 21);
            this.trennzeichen_comboBox.TabIndex = 4;
            // 
            // aufbau_csv_tabPage
            // 
            this.aufbau_csv_tabPage.BackColor = System.Drawing.SystemColors.Control;
            this.aufbau_csv_tabPage.Controls.Add(this.csv_aufbau_del_row_button);
            this.aufbau_csv_tabPage.Controls.Add(this.csv_aufbau_dataGridView);
            this.aufbau_csv_tabPage.Controls.Add(this.csv_aufbau_add_row_button);
            this.aufbau_csv_tabPage.Controls.Add(this.csv_aufbau_az_label);
            this.aufbau_csv_tabPage.Controls.Add(this.csv_aufbau_button);
            this.aufbau_csv_tabPage.Controls.Add(this.csv_aufbau_az_comboBox);
            this.aufbau_csv_tabPage.Controls.Add(this.csv_aufbau_tz_label);
            this.aufbau_csv_tabPage.Controls.Add(this.csv_aufbau_ueberschrift_checkBox);
            this.aufbau_csv_tabPage.Controls.Add(this.csv_aufbau_tz_comboBox);
            this.aufbau_csv_tabPage.Controls.Add(this.csv_aufbau_esc_comboBox);
            this.aufbau_csv_tabPage.Controls.Add(this.csv_aufbau_esc_label);
            this.aufbau_csv_tabPage.Location = new System.Drawing.Point(4, 22);
            this.aufbau_csv_tabPage.Name = "aufbau_csv_tabPage";
            this.aufbau_csv_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.aufbau_csv_tabPage.Size = new System.Drawing.Size(399, 231);
            this.aufbau_csv_tabPage.TabIndex = 1;
            this.aufbau_csv_tabPage.Text = "Aufbau der CSV-Datei";
            // 
            // DataSource_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 332);
            this.Controls.Add(this.einstellungen_tabControl);
            this.Controls.Add(this.pfad_button);
            this.Controls.Add(this.pfad_textBox);
            this.Controls.Add(this.pfad_label);
            this.Name = "DataSource_Form";
            this.Text = "DataSource_Form";
            this.file_extension_groupBox.ResumeLayout(false);
            this.file_extension_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.csv_aufbau_dataGridView)).EndInit();
            this.einstellungen_tabControl.ResumeLayout(false);
            this.allgemeine_einstellungen_tabPage.ResumeLayout(false);
            this.filter_groupBox.ResumeLayout(false);
            this.filter_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.file_writetime_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.file_createtime_numericUpDown)).EndInit();
            this.optionen_groupBox.ResumeLayout(false);
            this.optionen_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subdir_ebenen_numericUpDown)).EndInit();
            this.aufbau_csv_tabPage.ResumeLayout(false);
            this.aufbau_csv_tabPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
