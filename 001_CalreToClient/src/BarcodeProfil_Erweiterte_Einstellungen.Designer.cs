namespace CalreTo.Client
{
    internal partial class BarcodeProfil_Erweiterte_Einstellungen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeProfil_Erweiterte_Einstellungen));
            this.panel1 = new System.Windows.Forms.Panel();
            this.abbruch_button = new System.Windows.Forms.Button();
            this.speichern_button = new System.Windows.Forms.Button();
            this.weitere_optionen_groupBox = new System.Windows.Forms.GroupBox();
            this.dateiname_checkBox = new System.Windows.Forms.CheckBox();
            this.dateiname_textBox = new System.Windows.Forms.TextBox();
            this.barcode_trennblatt_checkBox = new System.Windows.Forms.CheckBox();
            this.dokument_anhaengen_groupBox = new System.Windows.Forms.GroupBox();
            this.anzahl_seiten_label = new System.Windows.Forms.Label();
            this.dokument_entfernen_button = new System.Windows.Forms.Button();
            this.dokument_laden_button = new System.Windows.Forms.Button();
            this.dokument_anhaengen_pictureBox = new System.Windows.Forms.PictureBox();
            this.einstellungen_uebersteuern_groupBox = new System.Windows.Forms.GroupBox();
            this.identische_barcodes_ignorieren_comboBox = new System.Windows.Forms.ComboBox();
            this.identische_barcodes_ignorieren_2_label = new System.Windows.Forms.Label();
            this.identische_barcodes_ignorieren_1_label = new System.Windows.Forms.Label();
            this.zielbriefkorb_label = new System.Windows.Forms.Label();
            this.zielbriefkorb_comboBox = new System.Windows.Forms.ComboBox();
            this.dokumente_ablegen_comboBox = new System.Windows.Forms.ComboBox();
            this.dokumente_ablegen_label = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.weitere_optionen_groupBox.SuspendLayout();
            this.dokument_anhaengen_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dokument_anhaengen_pictureBox)).BeginInit();
            this.einstellungen_uebersteuern_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.abbruch_button);
            this.panel1.Controls.Add(this.speichern_button);
            this.panel1.Controls.Add(this.weitere_optionen_groupBox);
            this.panel1.Controls.Add(this.dokument_anhaengen_groupBox);
            this.panel1.Controls.Add(this.einstellungen_uebersteuern_groupBox);
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(393, 396);
            this.panel1.TabIndex = 0;
            // 
            // abbruch_button
            // 
            this.abbruch_button.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.abbruch_button.Location = new System.Drawing.Point(252, 363);
            this.abbruch_button.Name = "abbruch_button";
            this.abbruch_button.Size = new System.Drawing.Size(132, 23);
            this.abbruch_button.TabIndex = 4;
            this.abbruch_button.Text = "Änderungen verwerfen";
            this.abbruch_button.UseVisualStyleBackColor = true;
            this.abbruch_button.Click += new System.EventHandler(this.abbruch_button_Click);
            // 
            // speichern_button
            // 
            this.speichern_button.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.speichern_button.Location = new System.Drawing.Point(9, 363);
            this.speichern_button.Name = "speichern_button";
            this.speichern_button.Size = new System.Drawing.Size(242, 23);
            this.speichern_button.TabIndex = 3;
            this.speichern_button.Text = "Änderungen speichern";
            this.speichern_button.UseVisualStyleBackColor = true;
            this.speichern_button.Click += new System.EventHandler(this.speichern_button_Click);
            // 
            // weitere_optionen_groupBox
            // 
            this.weitere_optionen_groupBox.Controls.Add(this.dateiname_checkBox);
            this.weitere_optionen_groupBox.Controls.Add(this.dateiname_textBox);
            this.weitere_optionen_groupBox.Controls.Add(this.barcode_trennblatt_checkBox);
            this.weitere_optionen_groupBox.Location = new System.Drawing.Point(9, 282);
            this.weitere_optionen_groupBox.Name = "weitere_optionen_groupBox";
            this.weitere_optionen_groupBox.Size = new System.Drawing.Size(375, 75);
            this.weitere_optionen_groupBox.TabIndex = 2;
            this.weitere_optionen_groupBox.TabStop = false;
            this.weitere_optionen_groupBox.Text = "weitere Optionen:";
            // 
            // dateiname_checkBox
            // 
            this.dateiname_checkBox.AutoSize = true;
            this.dateiname_checkBox.Location = new System.Drawing.Point(21, 49);
            this.dateiname_checkBox.Name = "dateiname_checkBox";
            this.dateiname_checkBox.Size = new System.Drawing.Size(148, 17);
            this.dateiname_checkBox.TabIndex = 1;
            this.dateiname_checkBox.Text = "Dateinamen übersteuern?";
            this.dateiname_checkBox.UseVisualStyleBackColor = true;
            this.dateiname_checkBox.CheckedChanged += new System.EventHandler(this.dateiname_checkBox_CheckedChanged);
            // 
            // dateiname_textBox
            // 
            this.dateiname_textBox.Enabled = false;
            this.dateiname_textBox.Location = new System.Drawing.Point(176, 47);
            this.dateiname_textBox.Name = "dateiname_textBox";
            this.dateiname_textBox.Size = new System.Drawing.Size(176, 20);
            this.dateiname_textBox.TabIndex = 2;
            this.dateiname_textBox.Leave += new System.EventHandler(this.dateiname_textBox_Leave);
            // 
            // barcode_trennblatt_checkBox
            // 
            this.barcode_trennblatt_checkBox.AutoSize = true;
            this.barcode_trennblatt_checkBox.Location = new System.Drawing.Point(21, 24);
            this.barcode_trennblatt_checkBox.Name = "barcode_trennblatt_checkBox";
            this.barcode_trennblatt_checkBox.Size = new System.Drawing.Size(234, 17);
            this.barcode_trennblatt_checkBox.TabIndex = 0;
            this.barcode_trennblatt_checkBox.Text = "erkannter Barcode identifiziert ein Trennblatt";
            this.barcode_trennblatt_checkBox.UseVisualStyleBackColor = true;
            // 
            // dokument_anhaengen_groupBox
            // 
            this.dokument_anhaengen_groupBox.Controls.Add(this.anzahl_seiten_label);
            this.dokument_anhaengen_groupBox.Controls.Add(this.dokument_entfernen_button);
            this.dokument_anhaengen_groupBox.Controls.Add(this.dokument_laden_button);
            this.dokument_anhaengen_groupBox.Controls.Add(this.dokument_anhaengen_pictureBox);
            this.dokument_anhaengen_groupBox.Location = new System.Drawing.Point(9, 126);
            this.dokument_anhaengen_groupBox.Name = "dokument_anhaengen_groupBox";
            this.dokument_anhaengen_groupBox.Size = new System.Drawing.Size(375, 150);
            this.dokument_anhaengen_groupBox.TabIndex = 1;
            this.dokument_anhaengen_groupBox.TabStop = false;
            this.dokument_anhaengen_groupBox.Text = "Dokument anhängen:";
            // 
            // anzahl_seiten_label
            // 
            this.anzahl_seiten_label.AutoSize = true;
            this.anzahl_seiten_label.Location = new System.Drawing.Point(45, 127);
            this.anzahl_seiten_label.Name = "anzahl_seiten_label";
            this.anzahl_seiten_label.Size = new System.Drawing.Size(46, 13);
            this.anzahl_seiten_label.TabIndex = 0;
            this.anzahl_seiten_label.Text = "0 Seiten";
            // 
            // dokument_entfernen_button
            // 
            this.dokument_entfernen_button.Enabled = false;
            this.dokument_entfernen_button.Location = new System.Drawing.Point(159, 79);
            this.dokument_entfernen_button.Name = "dokument_entfernen_button";
            this.dokument_entfernen_button.Size = new System.Drawing.Size(168, 23);
            this.dokument_entfernen_button.TabIndex = 2;
            this.dokument_entfernen_button.Text = "Dokument entfernen";
            this.dokument_entfernen_button.UseVisualStyleBackColor = true;
            this.dokument_entfernen_button.Click += new System.EventHandler(this.dokument_entfernen_button_Click);
            // 
            // dokument_laden_button
            // 
            this.dokument_laden_button.Location = new System.Drawing.Point(159, 50);
            this.dokument_laden_button.Name = "dokument_laden_button";
            this.dokument_laden_button.Size = new System.Drawing.Size(168, 23);
            this.dokument_laden_button.TabIndex = 1;
            this.dokument_laden_button.Text = "Dokument laden";
            this.dokument_laden_button.UseVisualStyleBackColor = true;
            this.dokument_laden_button.Click += new System.EventHandler(this.dokument_laden_button_Click);
            // 
            // dokument_anhaengen_pictureBox
            // 
            this.dokument_anhaengen_pictureBox.BackColor = System.Drawing.Color.White;
            this.dokument_anhaengen_pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dokument_anhaengen_pictureBox.Location = new System.Drawing.Point(33, 24);
            this.dokument_anhaengen_pictureBox.Name = "dokument_anhaengen_pictureBox";
            this.dokument_anhaengen_pictureBox.Size = new System.Drawing.Size(71, 100);
            this.dokument_anhaengen_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.dokument_anhaengen_pictureBox.TabIndex = 0;
            this.dokument_anhaengen_pictureBox.TabStop = false;
            // 
            // einstellungen_uebersteuern_groupBox
            // 
            this.einstellungen_uebersteuern_groupBox.Controls.Add(this.identische_barcodes_ignorieren_comboBox);
            this.einstellungen_uebersteuern_groupBox.Controls.Add(this.identische_barcodes_ignorieren_2_label);
            this.einstellungen_uebersteuern_groupBox.Controls.Add(this.identische_barcodes_ignorieren_1_label);
            this.einstellungen_uebersteuern_groupBox.Controls.Add(this.zielbriefkorb_label);
            this.einstellungen_uebersteuern_groupBox.Controls.Add(this.zielbriefkorb_comboBox);
            this.einstellungen_uebersteuern_groupBox.Controls.Add(this.dokumente_ablegen_comboBox);
            this.einstellungen_uebersteuern_groupBox.Controls.Add(this.dokumente_ablegen_label);
            this.einstellungen_uebersteuern_groupBox.Location = new System.Drawing.Point(9, 9);
            this.einstellungen_uebersteuern_groupBox.Name = "einstellungen_uebersteuern_groupBox";
            this.einstellungen_uebersteuern_groupBox.Size = new System.Drawing.Size(375, 111);
            this.einstellungen_uebersteuern_groupBox.TabIndex = 0;
            this.einstellungen_uebersteuern_groupBox.TabStop = false;
            this.einstellungen_uebersteuern_groupBox.Text = "Basis-Einstellungen übersteuern:";
            // 
            // identische_barcodes_ignorieren_comboBox
            // 
            this.identische_barcodes_ignorieren_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.identische_barcodes_ignorieren_comboBox.FormattingEnabled = true;
            this.identische_barcodes_ignorieren_comboBox.Location = new System.Drawing.Point(176, 76);
            this.identische_barcodes_ignorieren_comboBox.Name = "identische_barcodes_ignorieren_comboBox";
            this.identische_barcodes_ignorieren_comboBox.Size = new System.Drawing.Size(176, 21);
            this.identische_barcodes_ignorieren_comboBox.TabIndex = 6;
            // 
            // identische_barcodes_ignorieren_2_label
            // 
            this.identische_barcodes_ignorieren_2_label.AutoSize = true;
            this.identische_barcodes_ignorieren_2_label.Location = new System.Drawing.Point(57, 85);
            this.identische_barcodes_ignorieren_2_label.Name = "identische_barcodes_ignorieren_2_label";
            this.identische_barcodes_ignorieren_2_label.Size = new System.Drawing.Size(113, 13);
            this.identische_barcodes_ignorieren_2_label.TabIndex = 5;
            this.identische_barcodes_ignorieren_2_label.Text = "Folgeseiten ignorieren:";
            // 
            // identische_barcodes_ignorieren_1_label
            // 
            this.identische_barcodes_ignorieren_1_label.AutoSize = true;
            this.identische_barcodes_ignorieren_1_label.Location = new System.Drawing.Point(48, 72);
            this.identische_barcodes_ignorieren_1_label.Name = "identische_barcodes_ignorieren_1_label";
            this.identische_barcodes_ignorieren_1_label.Size = new System.Drawing.Size(122, 13);
            this.identische_barcodes_ignorieren_1_label.TabIndex = 4;
            this.identische_barcodes_ignorieren_1_label.Text = "Identische Barcodes auf";
            // 
            // zielbriefkorb_label
            // 
            this.zielbriefkorb_label.AutoSize = true;
            this.zielbriefkorb_label.Location = new System.Drawing.Point(102, 52);
            this.zielbriefkorb_label.Name = "zielbriefkorb_label";
            this.zielbriefkorb_label.Size = new System.Drawing.Size(68, 13);
            this.zielbriefkorb_label.TabIndex = 2;
            this.zielbriefkorb_label.Text = "Zielbriefkorb:";
            // 
            // zielbriefkorb_comboBox
            // 
            this.zielbriefkorb_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zielbriefkorb_comboBox.FormattingEnabled = true;
            this.zielbriefkorb_comboBox.Location = new System.Drawing.Point(176, 49);
            this.zielbriefkorb_comboBox.Name = "zielbriefkorb_comboBox";
            this.zielbriefkorb_comboBox.Size = new System.Drawing.Size(176, 21);
            this.zielbriefkorb_comboBox.TabIndex = 3;
            // 
            // dokumente_ablegen_comboBox
            // 
            this.dokumente_ablegen_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dokumente_ablegen_comboBox.FormattingEnabled = true;
            this.dokumente_ablegen_comboBox.Location = new System.Drawing.Point(176, 22);
            this.dokumente_ablegen_comboBox.Name = "dokumente_ablegen_comboBox";
            this.dokumente_ablegen_comboBox.Size = new System.Drawing.Size(176, 21);
            this.dokumente_ablegen_comboBox.TabIndex = 1;
            // 
            // dokumente_ablegen_label
            // 
            this.dokumente_ablegen_label.AutoSize = true;
            this.dokumente_ablegen_label.Location = new System.Drawing.Point(18, 25);
            this.dokumente_ablegen_label.Name = "dokumente_ablegen_label";
            this.dokumente_ablegen_label.Size = new System.Drawing.Size(152, 13);
            this.dokumente_ablegen_label.TabIndex = 0;
            this.dokumente_ablegen_label.Text = "Dokumente im Archiv ablegen:";
            // 
            // BarcodeProfil_Erweiterte_Einstellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 400);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BarcodeProfil_Erweiterte_Einstellungen";
            this.Text = "CalreTo <version> - Erweiterte Einstellungen...";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BarcodeProfil_Erweiterte_Einstellungen_FormClosed);
            this.Load += new System.EventHandler(this.BarcodeProfil_Erweiterte_Einstellungen_Load);
            this.panel1.ResumeLayout(false);
            this.weitere_optionen_groupBox.ResumeLayout(false);
            this.weitere_optionen_groupBox.PerformLayout();
            this.dokument_anhaengen_groupBox.ResumeLayout(false);
            this.dokument_anhaengen_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dokument_anhaengen_pictureBox)).EndInit();
            this.einstellungen_uebersteuern_groupBox.ResumeLayout(false);
            this.einstellungen_uebersteuern_groupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox einstellungen_uebersteuern_groupBox;
        private System.Windows.Forms.Label zielbriefkorb_label;
        private System.Windows.Forms.ComboBox zielbriefkorb_comboBox;
        private System.Windows.Forms.ComboBox dokumente_ablegen_comboBox;
        private System.Windows.Forms.Label dokumente_ablegen_label;
        private System.Windows.Forms.GroupBox dokument_anhaengen_groupBox;
        private System.Windows.Forms.PictureBox dokument_anhaengen_pictureBox;
        private System.Windows.Forms.Button dokument_entfernen_button;
        private System.Windows.Forms.Button dokument_laden_button;
        private System.Windows.Forms.Button abbruch_button;
        private System.Windows.Forms.Button speichern_button;
        private System.Windows.Forms.GroupBox weitere_optionen_groupBox;
        private System.Windows.Forms.CheckBox barcode_trennblatt_checkBox;
        private System.Windows.Forms.Label anzahl_seiten_label;
        private System.Windows.Forms.Label identische_barcodes_ignorieren_1_label;
        private System.Windows.Forms.ComboBox identische_barcodes_ignorieren_comboBox;
        private System.Windows.Forms.Label identische_barcodes_ignorieren_2_label;
        private System.Windows.Forms.CheckBox dateiname_checkBox;
        private System.Windows.Forms.TextBox dateiname_textBox;
    }
}
