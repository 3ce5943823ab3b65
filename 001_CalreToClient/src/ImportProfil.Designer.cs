namespace CalreTo.Client
{
	internal partial class ImportProfil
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportProfil));
			this.manueller_start_checkBox = new System.Windows.Forms.CheckBox();
			this.autostart_comboBox = new System.Windows.Forms.ComboBox();
			this.autostart_label = new System.Windows.Forms.Label();
			this.verwerfen_button = new System.Windows.Forms.Button();
			this.speichern_button = new System.Windows.Forms.Button();
			this.profilname_textBox = new System.Windows.Forms.TextBox();
			this.profilname_label = new System.Windows.Forms.Label();
			this.oben_panel = new System.Windows.Forms.Panel();
			this.aktiv_checkBox = new System.Windows.Forms.CheckBox();
			this.treiber_panel = new System.Windows.Forms.Panel();
			this.treiber_aendern_button = new System.Windows.Forms.Button();
			this.treiber_uebernehmen_button = new System.Windows.Forms.Button();
			this.treiber_einstellungen_groupBox = new System.Windows.Forms.GroupBox();
			this.treiber_groupBox = new System.Windows.Forms.GroupBox();
			this.treiber_comboBox = new System.Windows.Forms.ComboBox();
			this.allgemeine_einstellungen_panel = new System.Windows.Forms.Panel();
			this.zuweisungen_groupBox = new System.Windows.Forms.GroupBox();
			this.zuweisungen_dataGridView = new System.Windows.Forms.DataGridView();
			this.ID_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DBFieldName_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Feld_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Zuweisungsart_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Wert_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.zuweisung_label = new System.Windows.Forms.Label();
			this.briefkorb_comboBox = new System.Windows.Forms.ComboBox();
			this.briefkorb_label = new System.Windows.Forms.Label();
			this.archiv_comboBox = new System.Windows.Forms.ComboBox();
			this.archiv_label = new System.Windows.Forms.Label();
			this.oben_panel.SuspendLayout();
			this.treiber_panel.SuspendLayout();
			this.treiber_groupBox.SuspendLayout();
			this.allgemeine_einstellungen_panel.SuspendLayout();
			this.zuweisungen_groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zuweisungen_dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// manueller_start_checkBox
			// 
			this.manueller_start_checkBox.AutoSize = true;
			this.manueller_start_checkBox.Checked = true;
			this.manueller_start_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.manueller_start_checkBox.Location = new System.Drawing.Point(821, 58);
			this.manueller_start_checkBox.Name = "manueller_start_checkBox";
			this.manueller_start_checkBox.Size = new System.Drawing.Size(197, 17);
			this.manueller_start_checkBox.TabIndex = 7;
			this.manueller_start_checkBox.Text = "Profil kann manuell gestartet werden";
			this.manueller_start_checkBox.UseVisualStyleBackColor = true;
			// 
			// autostart_comboBox
			// 
			this.autostart_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.autostart_comboBox.FormattingEnabled = true;
			this.autostart_comboBox.Location = new System.Drawing.Point(821, 30);
			this.autostart_comboBox.Name = "autostart_comboBox";
			this.autostart_comboBox.Size = new System.Drawing.Size(205, 21);
			this.autostart_comboBox.TabIndex = 6;
			// 
			// autostart_label
			// 
			this.autostart_label.AutoSize = true;
			this.autostart_label.Location = new System.Drawing.Point(818, 14);
			this.autostart_label.Name = "autostart_label";
			this.autostart_label.Size = new System.Drawing.Size(116, 13);
			this.autostart_label.TabIndex = 5;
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
			this.speichern_button.Enabled = false;
			this.speichern_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.speichern_button.Location = new System.Drawing.Point(319, 5);
			this.speichern_button.Name = "speichern_button";
			this.speichern_button.Size = new System.Drawing.Size(138, 23);
			this.speichern_button.TabIndex = 2;
			this.speichern_button.Text = "Änderungen speichern";
			this.speichern_button.UseVisualStyleBackColor = true;
			this.speichern_button.Click += new System.EventHandler(this.speichern_button_Click);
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
			// oben_panel
			// 
			this.oben_panel.BackColor = System.Drawing.SystemColors.Control;
			this.oben_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.oben_panel.Controls.Add(this.aktiv_checkBox);
			this.oben_panel.Controls.Add(this.manueller_start_checkBox);
			this.oben_panel.Controls.Add(this.autostart_comboBox);
			this.oben_panel.Controls.Add(this.autostart_label);
			this.oben_panel.Controls.Add(this.verwerfen_button);
			this.oben_panel.Controls.Add(this.speichern_button);
			this.oben_panel.Controls.Add(this.profilname_textBox);
			this.oben_panel.Controls.Add(this.profilname_label);
			this.oben_panel.Location = new System.Drawing.Point(2, 2);
			this.oben_panel.Name = "oben_panel";
			this.oben_panel.Size = new System.Drawing.Size(1057, 89);
			this.oben_panel.TabIndex = 1;
			// 
			// aktiv_checkBox
			// 
			this.aktiv_checkBox.AutoSize = true;
			this.aktiv_checkBox.Checked = true;
			this.aktiv_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.aktiv_checkBox.Location = new System.Drawing.Point(74, 32);
			this.aktiv_checkBox.Name = "aktiv_checkBox";
			this.aktiv_checkBox.Size = new System.Drawing.Size(88, 17);
			this.aktiv_checkBox.TabIndex = 4;
			this.aktiv_checkBox.Text = "Profil ist aktiv";
			this.aktiv_checkBox.UseVisualStyleBackColor = true;
			// 
			// treiber_panel
			// 
			this.treiber_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.treiber_panel.Controls.Add(this.treiber_aendern_button);
			this.treiber_panel.Controls.Add(this.treiber_uebernehmen_button);
			this.treiber_panel.Controls.Add(this.treiber_einstellungen_groupBox);
			this.treiber_panel.Controls.Add(this.treiber_groupBox);
			this.treiber_panel.Location = new System.Drawing.Point(2, 92);
			this.treiber_panel.Margin = new System.Windows.Forms.Padding(2);
			this.treiber_panel.Name = "treiber_panel";
			this.treiber_panel.Size = new System.Drawing.Size(450, 434);
			this.treiber_panel.TabIndex = 2;
			// 
			// treiber_aendern_button
			// 
			this.treiber_aendern_button.Enabled = false;
			this.treiber_aendern_button.ForeColor = System.Drawing.Color.Olive;
			this.treiber_aendern_button.Location = new System.Drawing.Point(249, 405);
			this.treiber_aendern_button.Margin = new System.Windows.Forms.Padding(2);
			this.treiber_aendern_button.Name = "treiber_aendern_button";
			this.treiber_aendern_button.Size = new System.Drawing.Size(194, 23);
			this.treiber_aendern_button.TabIndex = 4;
			this.treiber_aendern_button.Text = "Einstellungen ändern...";
			this.treiber_aendern_button.UseVisualStyleBackColor = true;
			this.treiber_aendern_button.Click += new System.EventHandler(this.treiber_aendern_button_Click);
			// 
			// treiber_uebernehmen_button
			// 
			this.treiber_uebernehmen_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.treiber_uebernehmen_button.Location = new System.Drawing.Point(5, 405);
			this.treiber_uebernehmen_button.Margin = new System.Windows.Forms.Padding(2);
			this.treiber_uebernehmen_button.Name = "treiber_uebernehmen_button";
			this.treiber_uebernehmen_button.Size = new System.Drawing.Size(241, 23);
			this.treiber_uebernehmen_button.TabIndex = 3;
			this.treiber_uebernehmen_button.Text = "Einstellungen übernehmen...";
			this.treiber_uebernehmen_button.UseVisualStyleBackColor = true;
			this.treiber_uebernehmen_button.Click += new System.EventHandler(this.treiber_uebernehmen_button_Click);
			// 
			// treiber_einstellungen_groupBox
			// 
			this.treiber_einstellungen_groupBox.Location = new System.Drawing.Point(6, 60);
			this.treiber_einstellungen_groupBox.Margin = new System.Windows.Forms.Padding(2);
			this.treiber_einstellungen_groupBox.Name = "treiber_einstellungen_groupBox";
			this.treiber_einstellungen_groupBox.Padding = new System.Windows.Forms.Padding(2);
			this.treiber_einstellungen_groupBox.Size = new System.Drawing.Size(436, 342);
			this.treiber_einstellungen_groupBox.TabIndex = 2;
			this.treiber_einstellungen_groupBox.TabStop = false;
			this.treiber_einstellungen_groupBox.Text = "Einstellungen (Quelle):";
			// 
			// treiber_groupBox
			// 
			this.treiber_groupBox.Controls.Add(this.treiber_comboBox);
			this.treiber_groupBox.Location = new System.Drawing.Point(6, 6);
			this.treiber_groupBox.Margin = new System.Windows.Forms.Padding(2);
			this.treiber_groupBox.Name = "treiber_groupBox";
			this.treiber_groupBox.Padding = new System.Windows.Forms.Padding(2);
			this.treiber_groupBox.Size = new System.Drawing.Size(436, 50);
			this.treiber_groupBox.TabIndex = 1;
			this.treiber_groupBox.TabStop = false;
			this.treiber_groupBox.Text = "Treiber:";
			// 
			// treiber_comboBox
			// 
			this.treiber_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.treiber_comboBox.FormattingEnabled = true;
			this.treiber_comboBox.Location = new System.Drawing.Point(9, 17);
			this.treiber_comboBox.Margin = new System.Windows.Forms.Padding(2);
			this.treiber_comboBox.Name = "treiber_comboBox";
			this.treiber_comboBox.Size = new System.Drawing.Size(418, 21);
			this.treiber_comboBox.TabIndex = 0;
			this.treiber_comboBox.SelectedIndexChanged += new System.EventHandler(this.treiber_comboBox_SelectedIndexChanged);
			// 
			// allgemeine_einstellungen_panel
			// 
			this.allgemeine_einstellungen_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.allgemeine_einstellungen_panel.Controls.Add(this.zuweisungen_groupBox);
			this.allgemeine_einstellungen_panel.Location = new System.Drawing.Point(453, 92);
			this.allgemeine_einstellungen_panel.Margin = new System.Windows.Forms.Padding(2);
			this.allgemeine_einstellungen_panel.Name = "allgemeine_einstellungen_panel";
			this.allgemeine_einstellungen_panel.Size = new System.Drawing.Size(606, 434);
			this.allgemeine_einstellungen_panel.TabIndex = 3;
			// 
			// zuweisungen_groupBox
			// 
			this.zuweisungen_groupBox.Controls.Add(this.zuweisungen_dataGridView);
			this.zuweisungen_groupBox.Controls.Add(this.zuweisung_label);
			this.zuweisungen_groupBox.Controls.Add(this.briefkorb_comboBox);
			this.zuweisungen_groupBox.Controls.Add(this.briefkorb_label);
			this.zuweisungen_groupBox.Controls.Add(this.archiv_comboBox);
			this.zuweisungen_groupBox.Controls.Add(this.archiv_label);
			this.zuweisungen_groupBox.Location = new System.Drawing.Point(5, 6);
			this.zuweisungen_groupBox.Margin = new System.Windows.Forms.Padding(2);
			this.zuweisungen_groupBox.Name = "zuweisungen_groupBox";
			this.zuweisungen_groupBox.Padding = new System.Windows.Forms.Padding(2);
			this.zuweisungen_groupBox.Size = new System.Drawing.Size(595, 422);
			this.zuweisungen_groupBox.TabIndex = 0;
			this.zuweisungen_groupBox.TabStop = false;
			this.zuweisungen_groupBox.Text = "Einstellungen (Ziel):";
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
			this.zuweisungen_dataGridView.Enabled = false;
			this.zuweisungen_dataGridView.Location = new System.Drawing.Point(14, 72);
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
			this.zuweisungen_dataGridView.Size = new System.Drawing.Size(568, 335);
			this.zuweisungen_dataGridView.TabIndex = 5;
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
			// zuweisung_label
			// 
			this.zuweisung_label.AutoSize = true;
			this.zuweisung_label.Location = new System.Drawing.Point(11, 54);
			this.zuweisung_label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.zuweisung_label.Name = "zuweisung_label";
			this.zuweisung_label.Size = new System.Drawing.Size(74, 13);
			this.zuweisung_label.TabIndex = 4;
			this.zuweisung_label.Text = "Zuweisungen:";
			// 
			// briefkorb_comboBox
			// 
			this.briefkorb_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.briefkorb_comboBox.Enabled = false;
			this.briefkorb_comboBox.FormattingEnabled = true;
			this.briefkorb_comboBox.Location = new System.Drawing.Point(320, 25);
			this.briefkorb_comboBox.Margin = new System.Windows.Forms.Padding(2);
			this.briefkorb_comboBox.Name = "briefkorb_comboBox";
			this.briefkorb_comboBox.Size = new System.Drawing.Size(188, 21);
			this.briefkorb_comboBox.Sorted = true;
			this.briefkorb_comboBox.TabIndex = 3;
			this.briefkorb_comboBox.SelectedIndexChanged += new System.EventHandler(this.briefkorb_comboBox_SelectedIndexChanged);
			// 
			// briefkorb_label
			// 
			this.briefkorb_label.AutoSize = true;
			this.briefkorb_label.Location = new System.Drawing.Point(264, 28);
			this.briefkorb_label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.briefkorb_label.Name = "briefkorb_label";
			this.briefkorb_label.Size = new System.Drawing.Size(52, 13);
			this.briefkorb_label.TabIndex = 2;
			this.briefkorb_label.Text = "Briefkorb:";
			// 
			// archiv_comboBox
			// 
			this.archiv_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.archiv_comboBox.Enabled = false;
			this.archiv_comboBox.FormattingEnabled = true;
			this.archiv_comboBox.Location = new System.Drawing.Point(54, 25);
			this.archiv_comboBox.Margin = new System.Windows.Forms.Padding(2);
			this.archiv_comboBox.Name = "archiv_comboBox";
			this.archiv_comboBox.Size = new System.Drawing.Size(188, 21);
			this.archiv_comboBox.Sorted = true;
			this.archiv_comboBox.TabIndex = 1;
			this.archiv_comboBox.SelectedIndexChanged += new System.EventHandler(this.archiv_comboBox_SelectedIndexChanged);
			// 
			// archiv_label
			// 
			this.archiv_label.AutoSize = true;
			this.archiv_label.Location = new System.Drawing.Point(11, 28);
			this.archiv_label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.archiv_label.Name = "archiv_label";
			this.archiv_label.Size = new System.Drawing.Size(40, 13);
			this.archiv_label.TabIndex = 0;
			this.archiv_label.Text = "Archiv:";
			// 
			// ImportProfil
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1061, 528);
			this.Controls.Add(this.allgemeine_einstellungen_panel);
			this.Controls.Add(this.treiber_panel);
			this.Controls.Add(this.oben_panel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportProfil";
			this.Text = "CalreTo <version> - Profil (Import)";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportProfil_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ImportProfil_FormClosed);
			this.Load += new System.EventHandler(this.ImportProfil_Load);
			this.oben_panel.ResumeLayout(false);
			this.oben_panel.PerformLayout();
			this.treiber_panel.ResumeLayout(false);
			this.treiber_groupBox.ResumeLayout(false);
			this.allgemeine_einstellungen_panel.ResumeLayout(false);
			this.zuweisungen_groupBox.ResumeLayout(false);
			this.zuweisungen_groupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.zuweisungen_dataGridView)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.CheckBox manueller_start_checkBox;
		private System.Windows.Forms.ComboBox autostart_comboBox;
		private System.Windows.Forms.Label autostart_label;
		private System.Windows.Forms.Button verwerfen_button;
		private System.Windows.Forms.Button speichern_button;
		private System.Windows.Forms.TextBox profilname_textBox;
		private System.Windows.Forms.Label profilname_label;
		private System.Windows.Forms.Panel oben_panel;
		private System.Windows.Forms.CheckBox aktiv_checkBox;
		private System.Windows.Forms.Panel treiber_panel;
		private System.Windows.Forms.Panel allgemeine_einstellungen_panel;
		private System.Windows.Forms.GroupBox treiber_groupBox;
		private System.Windows.Forms.GroupBox treiber_einstellungen_groupBox;
		private System.Windows.Forms.ComboBox treiber_comboBox;
		private System.Windows.Forms.Button treiber_aendern_button;
		private System.Windows.Forms.Button treiber_uebernehmen_button;
		private System.Windows.Forms.GroupBox zuweisungen_groupBox;
		private System.Windows.Forms.Label zuweisung_label;
		private System.Windows.Forms.ComboBox briefkorb_comboBox;
		private System.Windows.Forms.Label briefkorb_label;
		private System.Windows.Forms.ComboBox archiv_comboBox;
		private System.Windows.Forms.Label archiv_label;
		private System.Windows.Forms.DataGridView zuweisungen_dataGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn ID_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn DBFieldName_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn Feld_Column;
		private System.Windows.Forms.DataGridViewComboBoxColumn Zuweisungsart_Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn Wert_Column;
	}
}
