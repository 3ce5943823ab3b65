using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalreTo.Data.Import.FilesOnly
{
    internal partial class DataSource_Form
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
            pfad_label = new Label();
            pfad_textBox = new TextBox();
            pfad_button = new Button();
            filter_groupBox = new GroupBox();
            file_name_regex_label = new Label();
            file_max_size_label = new Label();
            file_min_size_label = new Label();
            file_name_regex_textBox = new TextBox();
            file_writetime_label = new Label();
            file_createtime_label = new Label();
            file_name_regex_checkBox = new CheckBox();
            file_max_size_label_2 = new Label();
            file_max_size_numericUpDown = new NumericUpDown();
            file_max_size_checkBox = new CheckBox();
            file_min_size_label_2 = new Label();
            file_min_size_numericUpDown = new NumericUpDown();
            file_min_size_checkBox = new CheckBox();
            file_writetime_label_2 = new Label();
            file_writetime_numericUpDown = new NumericUpDown();
            file_writetime_checkBox = new CheckBox();
            file_createtime_label_2 = new Label();
            file_createtime_numericUpDown = new NumericUpDown();
            file_createtime_checkBox = new CheckBox();
            file_extension_textBox = new TextBox();
            file_extension_checkBox = new CheckBox();
            trennzeichen_label = new Label();
            trennzeichen_comboBox = new ComboBox();
            optionen_groupBox = new GroupBox();
            subdir_ebenen_label_2 = new Label();
            subdir_ebenen_label = new Label();
            subdir_ebenen_numericUpDown = new NumericUpDown();
            einstellungen_tabControl = new TabControl();
            allgemeine_einstellungen_tabPage = new TabPage();
            file_name_split_groupBox = new GroupBox();
            file_name_split_label2 = new Label();
            file_name_split_3_enabled_checkBox = new CheckBox();
            file_name_split_label5 = new Label();
            file_name_split_3_group_numericUpDown = new NumericUpDown();
            file_name_split_3_regex_textBox = new TextBox();
            file_name_split_2_enabled_checkBox = new CheckBox();
            file_name_split_label4 = new Label();
            file_name_split_2_group_numericUpDown = new NumericUpDown();
            file_name_split_2_regex_textBox = new TextBox();
            file_name_split_1_enabled_checkBox = new CheckBox();
            file_name_split_label3 = new Label();
            file_name_split_1_group_numericUpDown = new NumericUpDown();
            file_name_split_1_regex_textBox = new TextBox();
            file_name_split_label = new Label();
            filter_tabPage = new TabPage();
            file_name_split_4_enabled_checkBox = new CheckBox();
            file_name_split_label6 = new Label();
            file_name_split_4_group_numericUpDown = new NumericUpDown();
            file_name_split_4_regex_textBox = new TextBox();
            filter_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)file_max_size_numericUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)file_min_size_numericUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)file_writetime_numericUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)file_createtime_numericUpDown).BeginInit();
            optionen_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)subdir_ebenen_numericUpDown).BeginInit();
            einstellungen_tabControl.SuspendLayout();
            allgemeine_einstellungen_tabPage.SuspendLayout();
            file_name_split_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)file_name_split_3_group_numericUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)file_name_split_2_group_numericUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)file_name_split_1_group_numericUpDown).BeginInit();
            filter_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)file_name_split_4_group_numericUpDown).BeginInit();
            SuspendLayout();
            // 
            // pfad_label
            // 
            pfad_label.AutoSize = true;
            pfad_label.Location = new Point(12, 9);
            pfad_label.Name = "pfad_label";
            pfad_label.Size = new Size(32, 13);
            pfad_label.TabIndex = 0;
            pfad_label.Text = "Pfad:";
            // 
            // pfad_textBox
            // 
            pfad_textBox.Location = new Point(15, 25);
            pfad_textBox.Name = "pfad_textBox";
            pfad_textBox.Size = new Size(373, 20);
            pfad_textBox.TabIndex = 1;
            // 
            // pfad_button
            // 
            pfad_button.Location = new Point(390, 24);
            pfad_button.Name = "pfad_button";
            pfad_button.Size = new Size(30, 22);
            pfad_button.TabIndex = 2;
            pfad_button.Text = "...";
            pfad_button.UseVisualStyleBackColor = true;
            pfad_button.Click += pfad_button_Click;
            // 
            // filter_groupBox
            // 
            filter_groupBox.Controls.Add(file_name_regex_label);
            filter_groupBox.Controls.Add(file_max_size_label);
            filter_groupBox.Controls.Add(file_min_size_label);
            filter_groupBox.Controls.Add(file_name_regex_textBox);
            filter_groupBox.Controls.Add(file_writetime_label);
            filter_groupBox.Controls.Add(file_createtime_label);
            filter_groupBox.Controls.Add(file_name_regex_checkBox);
            filter_groupBox.Controls.Add(file_max_size_label_2);
            filter_groupBox.Controls.Add(file_max_size_numericUpDown);
            filter_groupBox.Controls.Add(file_max_size_checkBox);
            filter_groupBox.Controls.Add(file_min_size_label_2);
            filter_groupBox.Controls.Add(file_min_size_numericUpDown);
            filter_groupBox.Controls.Add(file_min_size_checkBox);
            filter_groupBox.Controls.Add(file_writetime_label_2);
            filter_groupBox.Controls.Add(file_writetime_numericUpDown);
            filter_groupBox.Controls.Add(file_writetime_checkBox);
            filter_groupBox.Controls.Add(file_createtime_label_2);
            filter_groupBox.Controls.Add(file_createtime_numericUpDown);
            filter_groupBox.Controls.Add(file_createtime_checkBox);
            filter_groupBox.Controls.Add(file_extension_textBox);
            filter_groupBox.Controls.Add(file_extension_checkBox);
            filter_groupBox.Location = new Point(6, 6);
            filter_groupBox.Name = "filter_groupBox";
            filter_groupBox.Size = new Size(387, 198);
            filter_groupBox.TabIndex = 4;
            filter_groupBox.TabStop = false;
            filter_groupBox.Text = "Filter:";
            // 
            // file_name_regex_label
            // 
            file_name_regex_label.AutoSize = true;
            file_name_regex_label.Location = new Point(207, 26);
            file_name_regex_label.Name = "file_name_regex_label";
            file_name_regex_label.Size = new Size(39, 13);
            file_name_regex_label.TabIndex = 1;
            file_name_regex_label.Text = "RegEx";
            // 
            // file_max_size_label
            // 
            file_max_size_label.AutoSize = true;
            file_max_size_label.Location = new Point(226, 165);
            file_max_size_label.Name = "file_max_size_label";
            file_max_size_label.Size = new Size(19, 13);
            file_max_size_label.TabIndex = 18;
            file_max_size_label.Text = "<=";
            // 
            // file_min_size_label
            // 
            file_min_size_label.AutoSize = true;
            file_min_size_label.Location = new Point(226, 138);
            file_min_size_label.Name = "file_min_size_label";
            file_min_size_label.Size = new Size(19, 13);
            file_min_size_label.TabIndex = 14;
            file_min_size_label.Text = ">=";
            // 
            // file_name_regex_textBox
            // 
            file_name_regex_textBox.Enabled = false;
            file_name_regex_textBox.Location = new Point(251, 23);
            file_name_regex_textBox.Name = "file_name_regex_textBox";
            file_name_regex_textBox.Size = new Size(113, 20);
            file_name_regex_textBox.TabIndex = 2;
            // 
            // file_writetime_label
            // 
            file_writetime_label.AutoSize = true;
            file_writetime_label.Location = new Point(226, 110);
            file_writetime_label.Name = "file_writetime_label";
            file_writetime_label.Size = new Size(19, 13);
            file_writetime_label.TabIndex = 10;
            file_writetime_label.Text = ">=";
            // 
            // file_createtime_label
            // 
            file_createtime_label.AutoSize = true;
            file_createtime_label.Location = new Point(226, 82);
            file_createtime_label.Name = "file_createtime_label";
            file_createtime_label.Size = new Size(19, 13);
            file_createtime_label.TabIndex = 6;
            file_createtime_label.Text = ">=";
            // 
            // file_name_regex_checkBox
            // 
            file_name_regex_checkBox.AutoSize = true;
            file_name_regex_checkBox.Location = new Point(16, 25);
            file_name_regex_checkBox.Name = "file_name_regex_checkBox";
            file_name_regex_checkBox.Size = new Size(83, 17);
            file_name_regex_checkBox.TabIndex = 0;
            file_name_regex_checkBox.Text = "Dateiname?";
            file_name_regex_checkBox.UseVisualStyleBackColor = true;
            file_name_regex_checkBox.CheckedChanged += all_checkBox_CheckedChanged;
            // 
            // file_max_size_label_2
            // 
            file_max_size_label_2.AutoSize = true;
            file_max_size_label_2.Location = new Point(343, 166);
            file_max_size_label_2.Name = "file_max_size_label_2";
            file_max_size_label_2.Size = new Size(21, 13);
            file_max_size_label_2.TabIndex = 20;
            file_max_size_label_2.Text = "KB";
            // 
            // file_max_size_numericUpDown
            // 
            file_max_size_numericUpDown.Enabled = false;
            file_max_size_numericUpDown.Location = new Point(251, 163);
            file_max_size_numericUpDown.Maximum = new decimal(new int[] { 1073741824, 0, 0, 0 });
            file_max_size_numericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            file_max_size_numericUpDown.Name = "file_max_size_numericUpDown";
            file_max_size_numericUpDown.Size = new Size(88, 20);
            file_max_size_numericUpDown.TabIndex = 19;
            file_max_size_numericUpDown.Value = new decimal(new int[] { 102400, 0, 0, 0 });
            // 
            // file_max_size_checkBox
            // 
            file_max_size_checkBox.AutoSize = true;
            file_max_size_checkBox.Location = new Point(16, 165);
            file_max_size_checkBox.Name = "file_max_size_checkBox";
            file_max_size_checkBox.Size = new Size(131, 17);
            file_max_size_checkBox.TabIndex = 17;
            file_max_size_checkBox.Text = "Maximale Dateigröße?";
            file_max_size_checkBox.UseVisualStyleBackColor = true;
            file_max_size_checkBox.CheckedChanged += all_checkBox_CheckedChanged;
            // 
            // file_min_size_label_2
            // 
            file_min_size_label_2.AutoSize = true;
            file_min_size_label_2.Location = new Point(343, 138);
            file_min_size_label_2.Name = "file_min_size_label_2";
            file_min_size_label_2.Size = new Size(21, 13);
            file_min_size_label_2.TabIndex = 16;
            file_min_size_label_2.Text = "KB";
            // 
            // file_min_size_numericUpDown
            // 
            file_min_size_numericUpDown.Enabled = false;
            file_min_size_numericUpDown.Location = new Point(251, 135);
            file_min_size_numericUpDown.Maximum = new decimal(new int[] { 1073741824, 0, 0, 0 });
            file_min_size_numericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            file_min_size_numericUpDown.Name = "file_min_size_numericUpDown";
            file_min_size_numericUpDown.Size = new Size(88, 20);
            file_min_size_numericUpDown.TabIndex = 15;
            file_min_size_numericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // file_min_size_checkBox
            // 
            file_min_size_checkBox.AutoSize = true;
            file_min_size_checkBox.Location = new Point(16, 137);
            file_min_size_checkBox.Name = "file_min_size_checkBox";
            file_min_size_checkBox.Size = new Size(128, 17);
            file_min_size_checkBox.TabIndex = 13;
            file_min_size_checkBox.Text = "Minimale Dateigröße?";
            file_min_size_checkBox.UseVisualStyleBackColor = true;
            file_min_size_checkBox.CheckedChanged += all_checkBox_CheckedChanged;
            // 
            // file_writetime_label_2
            // 
            file_writetime_label_2.AutoSize = true;
            file_writetime_label_2.Location = new Point(304, 110);
            file_writetime_label_2.Name = "file_writetime_label_2";
            file_writetime_label_2.Size = new Size(56, 13);
            file_writetime_label_2.TabIndex = 12;
            file_writetime_label_2.Text = "Sekunden";
            // 
            // file_writetime_numericUpDown
            // 
            file_writetime_numericUpDown.Enabled = false;
            file_writetime_numericUpDown.Location = new Point(251, 107);
            file_writetime_numericUpDown.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            file_writetime_numericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            file_writetime_numericUpDown.Name = "file_writetime_numericUpDown";
            file_writetime_numericUpDown.Size = new Size(52, 20);
            file_writetime_numericUpDown.TabIndex = 11;
            file_writetime_numericUpDown.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // file_writetime_checkBox
            // 
            file_writetime_checkBox.AutoSize = true;
            file_writetime_checkBox.Location = new Point(16, 109);
            file_writetime_checkBox.Name = "file_writetime_checkBox";
            file_writetime_checkBox.Size = new Size(131, 17);
            file_writetime_checkBox.TabIndex = 9;
            file_writetime_checkBox.Text = "Letzter Schreibzugriff?";
            file_writetime_checkBox.UseVisualStyleBackColor = true;
            file_writetime_checkBox.CheckedChanged += all_checkBox_CheckedChanged;
            // 
            // file_createtime_label_2
            // 
            file_createtime_label_2.AutoSize = true;
            file_createtime_label_2.Location = new Point(304, 82);
            file_createtime_label_2.Name = "file_createtime_label_2";
            file_createtime_label_2.Size = new Size(56, 13);
            file_createtime_label_2.TabIndex = 8;
            file_createtime_label_2.Text = "Sekunden";
            // 
            // file_createtime_numericUpDown
            // 
            file_createtime_numericUpDown.Enabled = false;
            file_createtime_numericUpDown.Location = new Point(251, 79);
            file_createtime_numericUpDown.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            file_createtime_numericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            file_createtime_numericUpDown.Name = "file_createtime_numericUpDown";
            file_createtime_numericUpDown.Size = new Size(52, 20);
            file_createtime_numericUpDown.TabIndex = 7;
            file_createtime_numericUpDown.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // file_createtime_checkBox
            // 
            file_createtime_checkBox.AutoSize = true;
            file_createtime_checkBox.Location = new Point(16, 80);
            file_createtime_checkBox.Name = "file_createtime_checkBox";
            file_createtime_checkBox.Size = new Size(99, 17);
            file_createtime_checkBox.TabIndex = 5;
            file_createtime_checkBox.Text = "Alter der Datei?";
            file_createtime_checkBox.UseVisualStyleBackColor = true;
            file_createtime_checkBox.CheckedChanged += all_checkBox_CheckedChanged;
            // 
            // file_extension_textBox
            // 
            file_extension_textBox.Enabled = false;
            file_extension_textBox.Location = new Point(251, 51);
            file_extension_textBox.Name = "file_extension_textBox";
            file_extension_textBox.Size = new Size(113, 20);
            file_extension_textBox.TabIndex = 4;
            // 
            // file_extension_checkBox
            // 
            file_extension_checkBox.AutoSize = true;
            file_extension_checkBox.Location = new Point(16, 54);
            file_extension_checkBox.Name = "file_extension_checkBox";
            file_extension_checkBox.Size = new Size(144, 17);
            file_extension_checkBox.TabIndex = 3;
            file_extension_checkBox.Text = "Dateinamenerweiterung?";
            file_extension_checkBox.UseVisualStyleBackColor = true;
            file_extension_checkBox.CheckedChanged += all_checkBox_CheckedChanged;
            // 
            // trennzeichen_label
            // 
            trennzeichen_label.AutoSize = true;
            trennzeichen_label.Location = new Point(13, 51);
            trennzeichen_label.Name = "trennzeichen_label";
            trennzeichen_label.Size = new Size(183, 13);
            trennzeichen_label.TabIndex = 3;
            trennzeichen_label.Text = "Trennzeichen (Stichwörter/Tabellen):";
            // 
            // trennzeichen_comboBox
            // 
            trennzeichen_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            trennzeichen_comboBox.FormattingEnabled = true;
            trennzeichen_comboBox.Location = new Point(223, 48);
            trennzeichen_comboBox.Name = "trennzeichen_comboBox";
            trennzeichen_comboBox.Size = new Size(113, 21);
            trennzeichen_comboBox.TabIndex = 4;
            // 
            // optionen_groupBox
            // 
            optionen_groupBox.Controls.Add(subdir_ebenen_label_2);
            optionen_groupBox.Controls.Add(subdir_ebenen_label);
            optionen_groupBox.Controls.Add(subdir_ebenen_numericUpDown);
            optionen_groupBox.Controls.Add(trennzeichen_label);
            optionen_groupBox.Controls.Add(trennzeichen_comboBox);
            optionen_groupBox.Location = new Point(6, 6);
            optionen_groupBox.Name = "optionen_groupBox";
            optionen_groupBox.Size = new Size(387, 84);
            optionen_groupBox.TabIndex = 0;
            optionen_groupBox.TabStop = false;
            optionen_groupBox.Text = "Optionen:";
            // 
            // subdir_ebenen_label_2
            // 
            subdir_ebenen_label_2.AutoSize = true;
            subdir_ebenen_label_2.Location = new Point(276, 23);
            subdir_ebenen_label_2.Name = "subdir_ebenen_label_2";
            subdir_ebenen_label_2.Size = new Size(44, 13);
            subdir_ebenen_label_2.TabIndex = 2;
            subdir_ebenen_label_2.Text = "Ebenen";
            // 
            // subdir_ebenen_label
            // 
            subdir_ebenen_label.AutoSize = true;
            subdir_ebenen_label.Location = new Point(13, 22);
            subdir_ebenen_label.Name = "subdir_ebenen_label";
            subdir_ebenen_label.Size = new Size(156, 13);
            subdir_ebenen_label.TabIndex = 0;
            subdir_ebenen_label.Text = "Unterverzeichnisse verarbeiten:";
            // 
            // subdir_ebenen_numericUpDown
            // 
            subdir_ebenen_numericUpDown.Location = new Point(223, 20);
            subdir_ebenen_numericUpDown.Name = "subdir_ebenen_numericUpDown";
            subdir_ebenen_numericUpDown.Size = new Size(52, 20);
            subdir_ebenen_numericUpDown.TabIndex = 1;
            // 
            // einstellungen_tabControl
            // 
            einstellungen_tabControl.Controls.Add(allgemeine_einstellungen_tabPage);
            einstellungen_tabControl.Controls.Add(filter_tabPage);
            einstellungen_tabControl.ItemSize = new Size(130, 18);
            einstellungen_tabControl.Location = new Point(15, 51);
            einstellungen_tabControl.Name = "einstellungen_tabControl";
            einstellungen_tabControl.SelectedIndex = 0;
            einstellungen_tabControl.Size = new Size(407, 265);
            einstellungen_tabControl.TabIndex = 5;
            // 
            // allgemeine_einstellungen_tabPage
            // 
            allgemeine_einstellungen_tabPage.BackColor = SystemColors.Control;
            allgemeine_einstellungen_tabPage.Controls.Add(file_name_split_groupBox);
            allgemeine_einstellungen_tabPage.Controls.Add(optionen_groupBox);
            allgemeine_einstellungen_tabPage.Location = new Point(4, 22);
            allgemeine_einstellungen_tabPage.Name = "allgemeine_einstellungen_tabPage";
            allgemeine_einstellungen_tabPage.Padding = new Padding(3);
            allgemeine_einstellungen_tabPage.Size = new Size(399, 239);
            allgemeine_einstellungen_tabPage.TabIndex = 0;
            allgemeine_einstellungen_tabPage.Text = "Allgemeine Einstellungen";
            // 
            // file_name_split_groupBox
            // 
            file_name_split_groupBox.Controls.Add(file_name_split_4_enabled_checkBox);
            file_name_split_groupBox.Controls.Add(file_name_split_label6);
            file_name_split_groupBox.Controls.Add(file_name_split_4_group_numericUpDown);
            file_name_split_groupBox.Controls.Add(file_name_split_4_regex_textBox);
            file_name_split_groupBox.Controls.Add(file_name_split_label2);
            file_name_split_groupBox.Controls.Add(file_name_split_3_enabled_checkBox);
            file_name_split_groupBox.Controls.Add(file_name_split_label5);
            file_name_split_groupBox.Controls.Add(file_name_split_3_group_numericUpDown);
            file_name_split_groupBox.Controls.Add(file_name_split_3_regex_textBox);
            file_name_split_groupBox.Controls.Add(file_name_split_2_enabled_checkBox);
            file_name_split_groupBox.Controls.Add(file_name_split_label4);
            file_name_split_groupBox.Controls.Add(file_name_split_2_group_numericUpDown);
            file_name_split_groupBox.Controls.Add(file_name_split_2_regex_textBox);
            file_name_split_groupBox.Controls.Add(file_name_split_1_enabled_checkBox);
            file_name_split_groupBox.Controls.Add(file_name_split_label3);
            file_name_split_groupBox.Controls.Add(file_name_split_1_group_numericUpDown);
            file_name_split_groupBox.Controls.Add(file_name_split_1_regex_textBox);
            file_name_split_groupBox.Controls.Add(file_name_split_label);
            file_name_split_groupBox.Location = new Point(6, 96);
            file_name_split_groupBox.Name = "file_name_split_groupBox";
            file_name_split_groupBox.Size = new Size(387, 138);
            file_name_split_groupBox.TabIndex = 1;
            file_name_split_groupBox.TabStop = false;
            file_name_split_groupBox.Text = "Werte aus Dateinamen extrahieren:";
            // 
            // file_name_split_label2
            // 
            file_name_split_label2.AutoSize = true;
            file_name_split_label2.Location = new Point(262, 18);
            file_name_split_label2.Name = "file_name_split_label2";
            file_name_split_label2.Size = new Size(39, 13);
            file_name_split_label2.TabIndex = 1;
            file_name_split_label2.Text = "Group:";
            // 
            // file_name_split_3_enabled_checkBox
            // 
            file_name_split_3_enabled_checkBox.AutoSize = true;
            file_name_split_3_enabled_checkBox.Location = new Point(39, 89);
            file_name_split_3_enabled_checkBox.Name = "file_name_split_3_enabled_checkBox";
            file_name_split_3_enabled_checkBox.Size = new Size(15, 14);
            file_name_split_3_enabled_checkBox.TabIndex = 11;
            file_name_split_3_enabled_checkBox.UseVisualStyleBackColor = true;
            file_name_split_3_enabled_checkBox.CheckedChanged += all_checkBox_CheckedChanged;
            // 
            // file_name_split_label5
            // 
            file_name_split_label5.AutoSize = true;
            file_name_split_label5.Location = new Point(13, 89);
            file_name_split_label5.Name = "file_name_split_label5";
            file_name_split_label5.Size = new Size(23, 13);
            file_name_split_label5.TabIndex = 10;
            file_name_split_label5.Text = "#3:";
            // 
            // file_name_split_3_group_numericUpDown
            // 
            file_name_split_3_group_numericUpDown.Enabled = false;
            file_name_split_3_group_numericUpDown.Location = new Point(265, 86);
            file_name_split_3_group_numericUpDown.Name = "file_name_split_3_group_numericUpDown";
            file_name_split_3_group_numericUpDown.Size = new Size(71, 20);
            file_name_split_3_group_numericUpDown.TabIndex = 13;
            // 
            // file_name_split_3_regex_textBox
            // 
            file_name_split_3_regex_textBox.Enabled = false;
            file_name_split_3_regex_textBox.Location = new Point(60, 86);
            file_name_split_3_regex_textBox.Name = "file_name_split_3_regex_textBox";
            file_name_split_3_regex_textBox.Size = new Size(202, 20);
            file_name_split_3_regex_textBox.TabIndex = 12;
            // 
            // file_name_split_2_enabled_checkBox
            // 
            file_name_split_2_enabled_checkBox.AutoSize = true;
            file_name_split_2_enabled_checkBox.Location = new Point(39, 64);
            file_name_split_2_enabled_checkBox.Name = "file_name_split_2_enabled_checkBox";
            file_name_split_2_enabled_checkBox.Size = new Size(15, 14);
            file_name_split_2_enabled_checkBox.TabIndex = 7;
            file_name_split_2_enabled_checkBox.UseVisualStyleBackColor = true;
            file_name_split_2_enabled_checkBox.CheckedChanged += all_checkBox_CheckedChanged;
            // 
            // file_name_split_label4
            // 
            file_name_split_label4.AutoSize = true;
            file_name_split_label4.Location = new Point(13, 64);
            file_name_split_label4.Name = "file_name_split_label4";
            file_name_split_label4.Size = new Size(23, 13);
            file_name_split_label4.TabIndex = 6;
            file_name_split_label4.Text = "#2:";
            // 
            // file_name_split_2_group_numericUpDown
            // 
            file_name_split_2_group_numericUpDown.Enabled = false;
            file_name_split_2_group_numericUpDown.Location = new Point(265, 61);
            file_name_split_2_group_numericUpDown.Name = "file_name_split_2_group_numericUpDown";
            file_name_split_2_group_numericUpDown.Size = new Size(71, 20);
            file_name_split_2_group_numericUpDown.TabIndex = 9;
            // 
            // file_name_split_2_regex_textBox
            // 
            file_name_split_2_regex_textBox.Enabled = false;
            file_name_split_2_regex_textBox.Location = new Point(60, 61);
            file_name_split_2_regex_textBox.Name = "file_name_split_2_regex_textBox";
            file_name_split_2_regex_textBox.Size = new Size(202, 20);
            file_name_split_2_regex_textBox.TabIndex = 8;
            // 
            // file_name_split_1_enabled_checkBox
            // 
            file_name_split_1_enabled_checkBox.AutoSize = true;
            file_name_split_1_enabled_checkBox.Location = new Point(39, 39);
            file_name_split_1_enabled_checkBox.Name = "file_name_split_1_enabled_checkBox";
            file_name_split_1_enabled_checkBox.Size = new Size(15, 14);
            file_name_split_1_enabled_checkBox.TabIndex = 3;
            file_name_split_1_enabled_checkBox.UseVisualStyleBackColor = true;
            file_name_split_1_enabled_checkBox.CheckedChanged += all_checkBox_CheckedChanged;
            // 
            // file_name_split_label3
            // 
            file_name_split_label3.AutoSize = true;
            file_name_split_label3.Location = new Point(13, 39);
            file_name_split_label3.Name = "file_name_split_label3";
            file_name_split_label3.Size = new Size(23, 13);
            file_name_split_label3.TabIndex = 2;
            file_name_split_label3.Text = "#1:";
            // 
            // file_name_split_1_group_numericUpDown
            // 
            file_name_split_1_group_numericUpDown.Enabled = false;
            file_name_split_1_group_numericUpDown.Location = new Point(265, 36);
            file_name_split_1_group_numericUpDown.Name = "file_name_split_1_group_numericUpDown";
            file_name_split_1_group_numericUpDown.Size = new Size(71, 20);
            file_name_split_1_group_numericUpDown.TabIndex = 5;
            // 
            // file_name_split_1_regex_textBox
            // 
            file_name_split_1_regex_textBox.Enabled = false;
            file_name_split_1_regex_textBox.Location = new Point(60, 36);
            file_name_split_1_regex_textBox.Name = "file_name_split_1_regex_textBox";
            file_name_split_1_regex_textBox.Size = new Size(202, 20);
            file_name_split_1_regex_textBox.TabIndex = 4;
            // 
            // file_name_split_label
            // 
            file_name_split_label.AutoSize = true;
            file_name_split_label.Location = new Point(57, 18);
            file_name_split_label.Name = "file_name_split_label";
            file_name_split_label.Size = new Size(42, 13);
            file_name_split_label.TabIndex = 0;
            file_name_split_label.Text = "RegEx:";
            // 
            // filter_tabPage
            // 
            filter_tabPage.BackColor = SystemColors.Control;
            filter_tabPage.Controls.Add(filter_groupBox);
            filter_tabPage.Location = new Point(4, 22);
            filter_tabPage.Name = "filter_tabPage";
            filter_tabPage.Padding = new Padding(3);
            filter_tabPage.Size = new Size(399, 231);
            filter_tabPage.TabIndex = 1;
            filter_tabPage.Text = "Filter";
            // 
            // file_name_split_4_enabled_checkBox
            // 
            file_name_split_4_enabled_checkBox.AutoSize = true;
            file_name_split_4_enabled_checkBox.Location = new Point(39, 114);
            file_name_split_4_enabled_checkBox.Name = "file_name_split_4_enabled_checkBox";
            file_name_split_4_enabled_checkBox.Size = new Size(15, 14);
            file_name_split_4_enabled_checkBox.TabIndex = 15;
            file_name_split_4_enabled_checkBox.UseVisualStyleBackColor = true;
            file_name_split_4_enabled_checkBox.CheckedChanged += all_checkBox_CheckedChanged;
            // 
            // file_name_split_label6
            // 
            file_name_split_label6.AutoSize = true;
            file_name_split_label6.Location = new Point(13, 114);
            file_name_split_label6.Name = "file_name_split_label6";
            file_name_split_label6.Size = new Size(23, 13);
            file_name_split_label6.TabIndex = 14;
            file_name_split_label6.Text = "#4:";
            // 
            // file_name_split_4_group_numericUpDown
            // 
            file_name_split_4_group_numericUpDown.Enabled = false;
            file_name_split_4_group_numericUpDown.Location = new Point(265, 111);
            file_name_split_4_group_numericUpDown.Name = "file_name_split_4_group_numericUpDown";
            file_name_split_4_group_numericUpDown.Size = new Size(71, 20);
            file_name_split_4_group_numericUpDown.TabIndex = 17;
            // 
            // file_name_split_4_regex_textBox
            // 
            file_name_split_4_regex_textBox.Enabled = false;
            file_name_split_4_regex_textBox.Location = new Point(60, 111);
            file_name_split_4_regex_textBox.Name = "file_name_split_4_regex_textBox";
            file_name_split_4_regex_textBox.Size = new Size(202, 20);
            file_name_split_4_regex_textBox.TabIndex = 16;
            // 
            // DataSource_Form
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(437, 332);
            Controls.Add(einstellungen_tabControl);
            Controls.Add(pfad_button);
            Controls.Add(pfad_textBox);
            Controls.Add(pfad_label);
            Margin = new Padding(2);
            Name = "DataSource_Form";
            Text = "DataSource_Form";
            filter_groupBox.ResumeLayout(false);
            filter_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)file_max_size_numericUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)file_min_size_numericUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)file_writetime_numericUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)file_createtime_numericUpDown).EndInit();
            optionen_groupBox.ResumeLayout(false);
            optionen_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)subdir_ebenen_numericUpDown).EndInit();
            einstellungen_tabControl.ResumeLayout(false);
            allgemeine_einstellungen_tabPage.ResumeLayout(false);
            file_name_split_groupBox.ResumeLayout(false);
            file_name_split_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)file_name_split_3_group_numericUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)file_name_split_2_group_numericUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)file_name_split_1_group_numericUpDown).EndInit();
            filter_tabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)file_name_split_4_group_numericUpDown).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label pfad_label;
        private Label file_writetime_label_2;
        private Label file_createtime_label_2;
        private Label file_max_size_label_2;
        private Label file_min_size_label_2;
        private Label file_max_size_label;
        private Label file_min_size_label;
        private Label file_writetime_label;
        private Label file_createtime_label;
        internal TextBox pfad_textBox;
        internal NumericUpDown file_createtime_numericUpDown;
        internal CheckBox file_createtime_checkBox;
        internal TextBox file_extension_textBox;
        internal CheckBox file_extension_checkBox;
        internal NumericUpDown file_writetime_numericUpDown;
        internal CheckBox file_writetime_checkBox;
        internal NumericUpDown file_max_size_numericUpDown;
        internal CheckBox file_max_size_checkBox;
        internal NumericUpDown file_min_size_numericUpDown;
        internal CheckBox file_min_size_checkBox;
        private Label trennzeichen_label;
        internal ComboBox trennzeichen_comboBox;
        private Label subdir_ebenen_label_2;
        private Label subdir_ebenen_label;
        internal NumericUpDown subdir_ebenen_numericUpDown;
        private TabControl einstellungen_tabControl;
        private TabPage allgemeine_einstellungen_tabPage;
        private TabPage filter_tabPage;
        internal TextBox file_name_regex_textBox;
        private Label file_name_regex_label;
        internal CheckBox file_name_regex_checkBox;
        internal Button pfad_button;
        internal GroupBox optionen_groupBox;
        internal GroupBox filter_groupBox;
        internal GroupBox file_name_split_groupBox;
        private Label file_name_split_label2;
        private Label file_name_split_label5;
        private Label file_name_split_label4;
        private Label file_name_split_label3;
        private Label file_name_split_label;
        internal CheckBox file_name_split_3_enabled_checkBox;
        internal NumericUpDown file_name_split_3_group_numericUpDown;
        internal TextBox file_name_split_3_regex_textBox;
        internal CheckBox file_name_split_2_enabled_checkBox;
        internal NumericUpDown file_name_split_2_group_numericUpDown;
        internal TextBox file_name_split_2_regex_textBox;
        internal CheckBox file_name_split_1_enabled_checkBox;
        internal NumericUpDown file_name_split_1_group_numericUpDown;
        internal TextBox file_name_split_1_regex_textBox;
        internal CheckBox file_name_split_4_enabled_checkBox;
        private Label file_name_split_label6;
        internal NumericUpDown file_name_split_4_group_numericUpDown;
        internal TextBox file_name_split_4_regex_textBox;
    }
}   //ns
