namespace CalreTo.Data.Import.XML
{
    partial class DataSource_Form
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pfad_button = new System.Windows.Forms.Button();
            this.pfad_textBox = new System.Windows.Forms.TextBox();
            this.pfad_label = new System.Windows.Forms.Label();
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
            this.subdir_ebenen_label_2 = new System.Windows.Forms.Label();
            this.subdir_ebenen_label = new System.Windows.Forms.Label();
            this.subdir_ebenen_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.trennzeichen_label = new System.Windows.Forms.Label();
            this.trennzeichen_comboBox = new System.Windows.Forms.ComboBox();
            this.file_extension_groupBox = new System.Windows.Forms.GroupBox();
            this.file_extension_textBox = new System.Windows.Forms.TextBox();
            this.file_extension_label = new System.Windows.Forms.Label();
            this.quelle_dokument_tabPage = new System.Windows.Forms.TabPage();
            this.quelle_dokument_groupBox = new System.Windows.Forms.GroupBox();
            this.quelle_xml_radioButton = new System.Windows.Forms.RadioButton();
            this.quelle_xpath_angabe_comboBox = new System.Windows.Forms.ComboBox();
            this.quelle_xpath_angabe_label = new System.Windows.Forms.Label();
            this.quelle_xpath_label = new System.Windows.Forms.Label();
            this.quelle_xpath_textBox = new System.Windows.Forms.TextBox();
            this.quelle_basisdateiname_textBox = new System.Windows.Forms.TextBox();
            this.quelle_basisdateiname_label = new System.Windows.Forms.Label();
            this.quelle_xpath_radioButton = new System.Windows.Forms.RadioButton();
            this.quelle_basisdateiname_radioButton = new System.Windows.Forms.RadioButton();
            this.quelle_kein_dokument_radioButton = new System.Windows.Forms.RadioButton();
            this.aufbau_xml_tabPage = new System.Windows.Forms.TabPage();
            this.merge_label = new System.Windows.Forms.Label();
            this.xml_aufbau_del_row_button = new System.Windows.Forms.Button();
            this.xml_aufbau_add_row_button = new System.Windows.Forms.Button();
            this.xml_aufbau_dataGridView = new System.Windows.Forms.DataGridView();
            this.XML_Aufbau_Name_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_Aufbau_XPath_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_Aufbau_Trim_Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.XML_Aufbau_Merge_Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.extras_tabPage = new System.Windows.Forms.TabPage();
            this.xml_namespace_groupBox = new System.Windows.Forms.GroupBox();
            this.xml_namespace_del_row_button = new System.Windows.Forms.Button();
            this.xml_namespace_add_row_button = new System.Windows.Forms.Button();
            this.xml_namespace_dataGridView = new System.Windows.Forms.DataGridView();
            this.XML_Namespace_Prefix_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XML_Namespace_URI_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.einstellungen_tabControl.SuspendLayout();
            this.allgemeine_einstellungen_tabPage.SuspendLayout();
            this.filter_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.file_writetime_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.file_createtime_numericUpDown)).BeginInit();
            this.optionen_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subdir_ebenen_numericUpDown)).BeginInit();
            this.file_extension_groupBox.SuspendLayout();
            this.quelle_dokument_tabPage.SuspendLayout();
            this.quelle_dokument_groupBox.SuspendLayout();
            this.aufbau_xml_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xml_aufbau_dataGridView)).BeginInit();
            this.extras_tabPage.SuspendLayout();
            this.xml_namespace_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xml_namespace_dataGridView)).BeginInit();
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
            // einstellungen_tabControl
            // 
            this.einstellungen_tabControl.Controls.Add(this.allgemeine_einstellungen_tabPage);
            this.einstellungen_tabControl.Controls.Add(this.quelle_dokument_tabPage);
            this.einstellungen_tabControl.Controls.Add(this.aufbau_xml_tabPage);
            this.einstellungen_tabControl.Controls.Add(this.extras_tabPage);
            this.einstellungen_tabControl.ItemSize = new System.Drawing.Size(130, 18);
            this.einstellungen_tabControl.Location = new System.Drawing.Point(15, 51);
            this.einstellungen_tabControl.Name = "einstellungen_tabControl";
            this.einstellungen_tabControl.SelectedIndex = 0;
            this.einstellungen_tabControl.Size = new System.Drawing.Size(407, 257);
            this.einstellungen_tabControl.TabIndex = 4;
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
            this.filter_groupBox.Location = new System.Drawing.Point(6, 133);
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
            this.file_writetime_numericUpDown.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.file_writetime_numericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.file_writetime_numericUpDown.Name = "file_writetime_numericUpDown";
            this.file_writetime_numericUpDown.Size = new System.Drawing.Size(52, 20);
            this.file_writetime_numericUpDown.TabIndex = 6;
            this.file_writetime_numericUpDown.Value = new decimal(new int[] { 30, 0, 0, 0 });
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
            this.file_writetime_checkBox.CheckStateChanged += new System.EventHandler(this.all_checkBox_CheckedChanged);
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
            this.file_createtime_numericUpDown.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.file_createtime_numericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.file_createtime_numericUpDown.Name = "file_createtime_numericUpDown";
            this.file_createtime_numericUpDown.Size = new System.Drawing.Size(52, 20);
            this.file_createtime_numericUpDown.TabIndex = 2;
            this.file_createtime_numericUpDown.Value = new decimal(new int[] { 30, 0, 0, 0 });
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
            this.file_createtime_checkBox.CheckStateChanged += new System.EventHandler(this.all_checkBox_CheckedChanged);
            // 
            // optionen_groupBox
            // 
            this.optionen_groupBox.Controls.Add(this.subdir_ebenen_label_2);
            this.optionen_groupBox.Controls.Add(this.subdir_ebenen_label);
            this.optionen_groupBox.Controls.Add(this.subdir_ebenen_numericUpDown);
            this.optionen_groupBox.Controls.Add(this.trennzeichen_label);
            this.optionen_groupBox.Controls.Add(this.trennzeichen_comboBox);
            this.optionen_groupBox.Location = new System.Drawing.Point(6, 56);
            this.optionen_groupBox.Name = "optionen_groupBox";
            this.optionen_groupBox.Size = new System.Drawing.Size(385, 74);
            this.optionen_groupBox.TabIndex = 1;
            this.optionen_groupBox.TabStop = false;
            this.optionen_groupBox.Text = "Optionen:";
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
            this.trennzeichen_comboBox.SelectedIndexChanged += new System.EventHandler(this.trennzeichen_comboBox_SelectedIndexChanged);
            // 
            // file_extension_groupBox
            // 
            this.file_extension_groupBox.Controls.Add(this.file_extension_textBox);
            this.file_extension_groupBox.Controls.Add(this.file_extension_label);
            this.file_extension_groupBox.Location = new System.Drawing.Point(6, 6);
            this.file_extension_groupBox.Name = "file_extension_groupBox";
            this.file_extension_groupBox.Size = new System.Drawing.Size(385, 47);
            this.file_extension_groupBox.TabIndex = 0;
            this.file_extension_groupBox.TabStop = false;
            this.file_extension_groupBox.Text = "Dateinamenerweiterungen:";
            // 
            // file_extension_textBox
            // 
            this.file_extension_textBox.Location = new System.Drawing.Point(91, 19);
            this.file_extension_textBox.Name = "file_extension_textBox";
            this.file_extension_textBox.Size = new System.Drawing.Size(42, 20);
            this.file_extension_textBox.TabIndex = 1;
            this.file_extension_textBox.Text = "xml";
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
            // quelle_dokument_tabPage
            // 
            this.quelle_dokument_tabPage.BackColor = System.Drawing.SystemColors.Control;
            this.quelle_dokument_tabPage.Controls.Add(this.quelle_dokument_groupBox);
            this.quelle_dokument_tabPage.Location = new System.Drawing.Point(4, 22);
            this.quelle_dokument_tabPage.Name = "quelle_dokument_tabPage";
            this.quelle_dokument_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.quelle_dokument_tabPage.Size = new System.Drawing.Size(399, 231);
            this.quelle_dokument_tabPage.TabIndex = 2;
            this.quelle_dokument_tabPage.Text = "Quelle des Dokuments";
            // 
            // quelle_dokument_groupBox
            // 
            this.quelle_dokument_groupBox.Controls.Add(this.quelle_xml_radioButton);
            this.quelle_dokument_groupBox.Controls.Add(this.quelle_xpath_angabe_comboBox);
            this.quelle_dokument_groupBox.Controls.Add(this.quelle_xpath_angabe_label);
            this.quelle_dokument_groupBox.Controls.Add(this.quelle_xpath_label);
            this.quelle_dokument_groupBox.Controls.Add(this.quelle_xpath_textBox);
            this.quelle_dokument_groupBox.Controls.Add(this.quelle_basisdateiname_textBox);
            this.quelle_dokument_groupBox.Controls.Add(this.quelle_basisdateiname_label);
            this.quelle_dokument_groupBox.Controls.Add(this.quelle_xpath_radioButton);
            this.quelle_dokument_groupBox.Controls.Add(this.quelle_basisdateiname_radioButton);
            this.quelle_dokument_groupBox.Controls.Add(this.quelle_kein_dokument_radioButton);
            this.quelle_dokument_groupBox.Location = new System.Drawing.Point(6, 6);
            this.quelle_dokument_groupBox.Name = "quelle_dokument_groupBox";
            this.quelle_dokument_groupBox.Size = new System.Drawing.Size(385, 219);
            this.quelle_dokument_groupBox.TabIndex = 0;
            this.quelle_dokument_groupBox.TabStop = false;
            this.quelle_dokument_groupBox.Text = "Quelle des Dokuments:";
            // 
            // quelle_xml_radioButton
            // 
            this.quelle_xml_radioButton.AutoSize = true;
            this.quelle_xml_radioButton.Location = new System.Drawing.Point(17, 45);
            this.quelle_xml_radioButton.Name = "quelle_xml_radioButton";
            this.quelle_xml_radioButton.Size = new System.Drawing.Size(143, 17);
            this.quelle_xml_radioButton.TabIndex = 9;
            this.quelle_xml_radioButton.Text = "XML-Datei als Dokument";
            this.quelle_xml_radioButton.UseVisualStyleBackColor = true;
            this.quelle_xml_radioButton.CheckedChanged += new System.EventHandler(this.all_radioButton_CheckedChanged);
            // 
            // quelle_xpath_angabe_comboBox
            // 
            this.quelle_xpath_angabe_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.quelle_xpath_angabe_comboBox.FormattingEnabled = true;
            this.quelle_xpath_angabe_comboBox.Location = new System.Drawing.Point(133, 141);
            this.quelle_xpath_angabe_comboBox.Name = "quelle_xpath_angabe_comboBox";
            this.quelle_xpath_angabe_comboBox.Size = new System.Drawing.Size(121, 21);
            this.quelle_xpath_angabe_comboBox.TabIndex = 6;
            // 
            // quelle_xpath_angabe_label
            // 
            this.quelle_xpath_angabe_label.AutoSize = true;
            this.quelle_xpath_angabe_label.Location = new System.Drawing.Point(41, 144);
            this.quelle_xpath_angabe_label.Name = "quelle_xpath_angabe_label";
            this.quelle_xpath_angabe_label.Size = new System.Drawing.Size(68, 13);
            this.quelle_xpath_angabe_label.TabIndex = 5;
            this.quelle_xpath_angabe_label.Text = "Pfadangabe:";
            // 
            // quelle_xpath_label
            // 
            this.quelle_xpath_label.AutoSize = true;
            this.quelle_xpath_label.Location = new System.Drawing.Point(41, 171);
            this.quelle_xpath_label.Name = "quelle_xpath_label";
            this.quelle_xpath_label.Size = new System.Drawing.Size(86, 13);
            this.quelle_xpath_label.TabIndex = 7;
            this.quelle_xpath_label.Text = "XPath-Definition:";
            // 
            // quelle_xpath_textBox
            // 
            this.quelle_xpath_textBox.Location = new System.Drawing.Point(133, 168);
            this.quelle_xpath_textBox.Name = "quelle_xpath_textBox";
            this.quelle_xpath_textBox.Size = new System.Drawing.Size(230, 20);
            this.quelle_xpath_textBox.TabIndex = 8;
            // 
            // quelle_basisdateiname_textBox
            // 
            this.quelle_basisdateiname_textBox.Location = new System.Drawing.Point(246, 93);
            this.quelle_basisdateiname_textBox.Name = "quelle_basisdateiname_textBox";
            this.quelle_basisdateiname_textBox.Size = new System.Drawing.Size(42, 20);
            this.quelle_basisdateiname_textBox.TabIndex = 3;
            this.quelle_basisdateiname_textBox.Text = "pdf";
            // 
            // quelle_basisdateiname_label
            // 
            this.quelle_basisdateiname_label.AutoSize = true;
            this.quelle_basisdateiname_label.Location = new System.Drawing.Point(41, 96);
            this.quelle_basisdateiname_label.Name = "quelle_basisdateiname_label";
            this.quelle_basisdateiname_label.Size = new System.Drawing.Size(199, 13);
            this.quelle_basisdateiname_label.TabIndex = 2;
            this.quelle_basisdateiname_label.Text = "Dateinamenerweiterung des Dokuments:";
            // 
            // quelle_xpath_radioButton
            // 
            this.quelle_xpath_radioButton.AutoSize = true;
            this.quelle_xpath_radioButton.Location = new System.Drawing.Point(17, 118);
            this.quelle_xpath_radioButton.Name = "quelle_xpath_radioButton";
            this.quelle_xpath_radioButton.Size = new System.Drawing.Size(180, 17);
            this.quelle_xpath_radioButton.TabIndex = 4;
            this.quelle_xpath_radioButton.Text = "Dokumentenpfad aus XML-Datei";
            this.quelle_xpath_radioButton.UseVisualStyleBackColor = true;
            this.quelle_xpath_radioButton.CheckedChanged += new System.EventHandler(this.all_radioButton_CheckedChanged);
            // 
            // quelle_basisdateiname_radioButton
            // 
            this.quelle_basisdateiname_radioButton.AutoSize = true;
            this.quelle_basisdateiname_radioButton.Location = new System.Drawing.Point(17, 70);
            this.quelle_basisdateiname_radioButton.Name = "quelle_basisdateiname_radioButton";
            this.quelle_basisdateiname_radioButton.Size = new System.Drawing.Size(171, 17);
            this.quelle_basisdateiname_radioButton.TabIndex = 1;
            this.quelle_basisdateiname_radioButton.Text = "Basisdateiname wie XML-Datei";
            this.quelle_basisdateiname_radioButton.UseVisualStyleBackColor = true;
            this.quelle_basisdateiname_radioButton.CheckedChanged += new System.EventHandler(this.all_radioButton_CheckedChanged);
            // 
            // quelle_kein_dokument_radioButton
            // 
            this.quelle_kein_dokument_radioButton.AutoSize = true;
            this.quelle_kein_dokument_radioButton.Location = new System.Drawing.Point(17, 22);
            this.quelle_kein_dokument_radioButton.Name = "quelle_kein_dokument_radioButton";
            this.quelle_kein_dokument_radioButton.Size = new System.Drawing.Size(98, 17);
            this.quelle_kein_dokument_radioButton.TabIndex = 0;
            this.quelle_kein_dokument_radioButton.Text = "Kein Dokument";
            this.quelle_kein_dokument_radioButton.UseVisualStyleBackColor = true;
            this.quelle_kein_dokument_radioButton.CheckedChanged += new System.EventHandler(this.all_radioButton_CheckedChanged);
            // 
            // aufbau_xml_tabPage
            // 
            this.aufbau_xml_tabPage.BackColor = System.Drawing.SystemColors.Control;
            this.aufbau_xml_tabPage.Controls.Add(this.merge_label);
            this.aufbau_xml_tabPage.Controls.Add(this.xml_aufbau_del_row_button);
            this.aufbau_xml_tabPage.Controls.Add(this.xml_aufbau_add_row_button);
            this.aufbau_xml_tabPage.Controls.Add(this.xml_aufbau_dataGridView);
            this.aufbau_xml_tabPage.Location = new System.Drawing.Point(4, 22);
            this.aufbau_xml_tabPage.Name = "aufbau_xml_tabPage";
            this.aufbau_xml_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.aufbau_xml_tabPage.Size = new System.Drawing.Size(399, 231);
            this.aufbau_xml_tabPage.TabIndex = 1;
            this.aufbau_xml_tabPage.Text = "Aufbau der XML";
            // 
            // merge_label
            // 
            this.merge_label.AutoSize = true;
            this.merge_label.ForeColor = System.Drawing.Color.Red;
            this.merge_label.Location = new System.Drawing.Point(6, 210);
            this.merge_label.Name = "merge_label";
            this.merge_label.Size = new System.Drawing.Size(298, 13);
            this.merge_label.TabIndex = 13;
            this.merge_label.Text = "ACHTUNG: Die Funktion: \"Merge\" benötigt ein Trennzeichen";
            // 
            // xml_aufbau_del_row_button
            // 
            this.xml_aufbau_del_row_button.Location = new System.Drawing.Point(366, 205);
            this.xml_aufbau_del_row_button.Name = "xml_aufbau_del_row_button";
            this.xml_aufbau_del_row_button.Size = new System.Drawing.Size(27, 23);
            this.xml_aufbau_del_row_button.TabIndex = 12;
            this.xml_aufbau_del_row_button.Text = "-";
            this.xml_aufbau_del_row_button.UseVisualStyleBackColor = true;
            this.xml_aufbau_del_row_button.Click += new System.EventHandler(this.xml_aufbau_del_row_button_Click);
            // 
            // xml_aufbau_add_row_button
            // 
            this.xml_aufbau_add_row_button.Location = new System.Drawing.Point(338, 205);
            this.xml_aufbau_add_row_button.Name = "xml_aufbau_add_row_button";
            this.xml_aufbau_add_row_button.Size = new System.Drawing.Size(27, 23);
            this.xml_aufbau_add_row_button.TabIndex = 11;
            this.xml_aufbau_add_row_button.Text = "+";
            this.xml_aufbau_add_row_button.UseVisualStyleBackColor = true;
            this.xml_aufbau_add_row_button.Click += new System.EventHandler(this.xml_aufbau_add_row_button_Click);
            // 
            // xml_aufbau_dataGridView
            // 
            this.xml_aufbau_dataGridView.AllowUserToAddRows = false;
            this.xml_aufbau_dataGridView.AllowUserToDeleteRows = false;
            this.xml_aufbau_dataGridView.AllowUserToResizeColumns = false;
            this.xml_aufbau_dataGridView.AllowUserToResizeRows = false;
            this.xml_aufbau_dataGridView.BackgroundColor = System.Drawing.Color.White;
            this.xml_aufbau_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.xml_aufbau_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.XML_Aufbau_Name_Column,
            this.XML_Aufbau_XPath_Column,
            this.XML_Aufbau_Trim_Column,
            this.XML_Aufbau_Merge_Column});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.xml_aufbau_dataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.xml_aufbau_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.xml_aufbau_dataGridView.Location = new System.Drawing.Point(6, 6);
            this.xml_aufbau_dataGridView.Name = "xml_aufbau_dataGridView";
            this.xml_aufbau_dataGridView.RowHeadersVisible = false;
            this.xml_aufbau_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.xml_aufbau_dataGridView.Size = new System.Drawing.Size(387, 197);
            this.xml_aufbau_dataGridView.TabIndex = 0;
            // 
            // XML_Aufbau_Name_Column
            // 
            this.XML_Aufbau_Name_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.XML_Aufbau_Name_Column.FillWeight = 30F;
            this.XML_Aufbau_Name_Column.HeaderText = "Name";
            this.XML_Aufbau_Name_Column.Name = "XML_Aufbau_Name_Column";
            this.XML_Aufbau_Name_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // XML_Aufbau_XPath_Column
            // 
            this.XML_Aufbau_XPath_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.XML_Aufbau_XPath_Column.FillWeight = 70F;
            this.XML_Aufbau_XPath_Column.HeaderText = "XPath";
            this.XML_Aufbau_XPath_Column.Name = "XML_Aufbau_XPath_Column";
            this.XML_Aufbau_XPath_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // XML_Aufbau_Trim_Column
            // 
            this.XML_Aufbau_Trim_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.XML_Aufbau_Trim_Column.FillWeight = 15F;
            this.XML_Aufbau_Trim_Column.HeaderText = "Trim?";
            this.XML_Aufbau_Trim_Column.Name = "XML_Aufbau_Trim_Column";
            // 
            // XML_Aufbau_Merge_Column
            // 
            this.XML_Aufbau_Merge_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.XML_Aufbau_Merge_Column.FillWeight = 18F;
            this.XML_Aufbau_Merge_Column.HeaderText = "Merge?";
            this.XML_Aufbau_Merge_Column.Name = "XML_Aufbau_Merge_Column";
            // 
            // extras_tabPage
            // 
            this.extras_tabPage.BackColor = System.Drawing.SystemColors.Control;
            this.extras_tabPage.Controls.Add(this.xml_namespace_groupBox);
            this.extras_tabPage.Location = new System.Drawing.Point(4, 22);
            this.extras_tabPage.Name = "extras_tabPage";
            this.extras_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.extras_tabPage.Size = new System.Drawing.Size(399, 231);
            this.extras_tabPage.TabIndex = 3;
            this.extras_tabPage.Text = "Extras";
            // 
            // xml_namespace_groupBox
            // 
            this.xml_namespace_groupBox.Controls.Add(this.xml_namespace_del_row_button);
            this.xml_namespace_groupBox.Controls.Add(this.xml_namespace_add_row_button);
            this.xml_namespace_groupBox.Controls.Add(this.xml_namespace_dataGridView);
            this.xml_namespace_groupBox.Location = new System.Drawing.Point(6, 6);
            this.xml_namespace_groupBox.Name = "xml_namespace_groupBox";
            this.xml_namespace_groupBox.Size = new System.Drawing.Size(387, 123);
            this.xml_namespace_groupBox.TabIndex = 0;
            this.xml_namespace_groupBox.TabStop = false;
            this.xml_namespace_groupBox.Text = "Zusätzliche Namespaces:";
            // 
            // xml_namespace_del_row_button
            // 
            this.xml_namespace_del_row_button.Location = new System.Drawing.Point(354, 95);
            this.xml_namespace_del_row_button.Name = "xml_namespace_del_row_button";
            this.xml_namespace_del_row_button.Size = new System.Drawing.Size(27, 23);
            this.xml_namespace_del_row_button.TabIndex = 14;
            this.xml_namespace_del_row_button.Text = "-";
            this.xml_namespace_del_row_button.UseVisualStyleBackColor = true;
            this.xml_namespace_del_row_button.Click += new System.EventHandler(this.xml_namespace_del_row_button_Click);
            // 
            // xml_namespace_add_row_button
            // 
            this.xml_namespace_add_row_button.Location = new System.Drawing.Point(326, 95);
            this.xml_namespace_add_row_button.Name = "xml_namespace_add_row_button";
            this.xml_namespace_add_row_button.Size = new System.Drawing.Size(27, 23);
            this.xml_namespace_add_row_button.TabIndex = 13;
            this.xml_namespace_add_row_button.Text = "+";
            this.xml_namespace_add_row_button.UseVisualStyleBackColor = true;
            this.xml_namespace_add_row_button.Click += new System.EventHandler(this.xml_namespace_add_row_button_Click);
            // 
            // xml_namespace_dataGridView
            // 
            this.xml_namespace_dataGridView.AllowUserToAddRows = false;
            this.xml_namespace_dataGridView.AllowUserToDeleteRows = false;
            this.xml_namespace_dataGridView.AllowUserToResizeColumns = false;
            this.xml_namespace_dataGridView.AllowUserToResizeRows = false;
            this.xml_namespace_dataGridView.BackgroundColor = System.Drawing.Color.White;
            this.xml_namespace_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.xml_namespace_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.XML_Namespace_Prefix_Column,
            this.XML_Namespace_URI_Column});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.xml_namespace_dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.xml_namespace_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.xml_namespace_dataGridView.Location = new System.Drawing.Point(6, 19);
            this.xml_namespace_dataGridView.Name = "xml_namespace_dataGridView";
            this.xml_namespace_dataGridView.RowHeadersVisible = false;
            this.xml_namespace_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.xml_namespace_dataGridView.Size = new System.Drawing.Size(375, 74);
            this.xml_namespace_dataGridView.TabIndex = 1;
            // 
            // XML_Namespace_Prefix_Column
            // 
            this.XML_Namespace_Prefix_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.XML_Namespace_Prefix_Column.FillWeight = 20F;
            this.XML_Namespace_Prefix_Column.HeaderText = "Prefix";
            this.XML_Namespace_Prefix_Column.Name = "XML_Namespace_Prefix_Column";
            this.XML_Namespace_Prefix_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // XML_Namespace_URI_Column
            // 
            this.XML_Namespace_URI_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.XML_Namespace_URI_Column.FillWeight = 80F;
            this.XML_Namespace_URI_Column.HeaderText = "URI";
            this.XML_Namespace_URI_Column.Name = "XML_Namespace_URI_Column";
            this.XML_Namespace_URI_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.Enabled = false;
            this.Name = "DataSource_Form";
            this.Text = "DataSource_Form";
            this.einstellungen_tabControl.ResumeLayout(false);
            this.allgemeine_einstellungen_tabPage.ResumeLayout(false);
            this.filter_groupBox.ResumeLayout(false);
            this.filter_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.file_writetime_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.file_createtime_numericUpDown)).EndInit();
            this.optionen_groupBox.ResumeLayout(false);
            this.optionen_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subdir_ebenen_numericUpDown)).EndInit();
            this.file_extension_groupBox.ResumeLayout(false);
            this.file_extension_groupBox.PerformLayout();
            this.quelle_dokument_tabPage.ResumeLayout(false);
            this.quelle_dokument_groupBox.ResumeLayout(false);
            this.quelle_dokument_groupBox.PerformLayout();
            this.aufbau_xml_tabPage.ResumeLayout(false);
            this.aufbau_xml_tabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xml_aufbau_dataGridView)).EndInit();
            this.extras_tabPage.ResumeLayout(false);
            this.xml_namespace_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xml_namespace_dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Button pfad_button;
        internal System.Windows.Forms.TextBox pfad_textBox;
        private System.Windows.Forms.Label pfad_label;
        private System.Windows.Forms.TabControl einstellungen_tabControl;
        internal System.Windows.Forms.GroupBox filter_groupBox;
        private System.Windows.Forms.Label file_writetime_label;
        private System.Windows.Forms.Label file_createtime_label;
        private System.Windows.Forms.Label file_writetime_label_2;
        internal System.Windows.Forms.NumericUpDown file_writetime_numericUpDown;
        internal System.Windows.Forms.CheckBox file_writetime_checkBox;
        private System.Windows.Forms.Label file_createtime_label_2;
        internal System.Windows.Forms.NumericUpDown file_createtime_numericUpDown;
        internal System.Windows.Forms.CheckBox file_createtime_checkBox;
        internal System.Windows.Forms.GroupBox optionen_groupBox;
        private System.Windows.Forms.Label subdir_ebenen_label_2;
        private System.Windows.Forms.Label subdir_ebenen_label;
        internal System.Windows.Forms.NumericUpDown subdir_ebenen_numericUpDown;
        private System.Windows.Forms.Label trennzeichen_label;
        internal System.Windows.Forms.ComboBox trennzeichen_comboBox;
        internal System.Windows.Forms.GroupBox file_extension_groupBox;
        internal System.Windows.Forms.TextBox file_extension_textBox;
        private System.Windows.Forms.Label file_extension_label;
        internal System.Windows.Forms.GroupBox quelle_dokument_groupBox;
        private System.Windows.Forms.Label quelle_basisdateiname_label;
        private System.Windows.Forms.Label quelle_xpath_label;
        internal System.Windows.Forms.DataGridView xml_aufbau_dataGridView;
        private System.Windows.Forms.Label quelle_xpath_angabe_label;
        internal System.Windows.Forms.TextBox quelle_basisdateiname_textBox;
        internal System.Windows.Forms.RadioButton quelle_xpath_radioButton;
        internal System.Windows.Forms.RadioButton quelle_basisdateiname_radioButton;
        internal System.Windows.Forms.RadioButton quelle_kein_dokument_radioButton;
        internal System.Windows.Forms.TextBox quelle_xpath_textBox;
        internal System.Windows.Forms.ComboBox quelle_xpath_angabe_comboBox;
        internal System.Windows.Forms.Button xml_aufbau_del_row_button;
        internal System.Windows.Forms.Button xml_aufbau_add_row_button;
        private System.Windows.Forms.TabPage allgemeine_einstellungen_tabPage;
        private System.Windows.Forms.TabPage aufbau_xml_tabPage;
        private System.Windows.Forms.TabPage quelle_dokument_tabPage;
        private System.Windows.Forms.Label merge_label;
        private System.Windows.Forms.TabPage extras_tabPage;
        private System.Windows.Forms.GroupBox xml_namespace_groupBox;
        internal System.Windows.Forms.Button xml_namespace_del_row_button;
        internal System.Windows.Forms.Button xml_namespace_add_row_button;
        internal System.Windows.Forms.DataGridView xml_namespace_dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_Aufbau_Name_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_Aufbau_XPath_Column;
        private System.Windows.Forms.DataGridViewCheckBoxColumn XML_Aufbau_Trim_Column;
        private System.Windows.Forms.DataGridViewCheckBoxColumn XML_Aufbau_Merge_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_Namespace_Prefix_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn XML_Namespace_URI_Column;
        internal System.Windows.Forms.RadioButton quelle_xml_radioButton;
    }
}
