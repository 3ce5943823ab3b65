namespace CalreTo.Data.AutoIndex.CSV
{
    partial class DataSource_Form
    {
        #region Vom Windows Form-Designer generierter Code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label datei_label;
        private System.Windows.Forms.Button datei_button;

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
            datei_textBox = new System.Windows.Forms.TextBox();
            datei_label = new System.Windows.Forms.Label();
            datei_button = new System.Windows.Forms.Button();
            az_label = new System.Windows.Forms.Label();
            az_comboBox = new System.Windows.Forms.ComboBox();
            tz_label = new System.Windows.Forms.Label();
            tz_comboBox = new System.Windows.Forms.ComboBox();
            esc_label = new System.Windows.Forms.Label();
            esc_comboBox = new System.Windows.Forms.ComboBox();
            ueberschrift_checkBox = new System.Windows.Forms.CheckBox();
            zeichenkodierung_comboBox = new System.Windows.Forms.ComboBox();
            zeichenkodierung_label = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // datei_textBox
            // 
            datei_textBox.Location = new System.Drawing.Point(12, 22);
            datei_textBox.Name = "datei_textBox";
            datei_textBox.Size = new System.Drawing.Size(385, 20);
            datei_textBox.TabIndex = 2;
            // 
            // datei_label
            // 
            datei_label.AutoSize = true;
            datei_label.Location = new System.Drawing.Point(9, 6);
            datei_label.Name = "datei_label";
            datei_label.Size = new System.Drawing.Size(35, 13);
            datei_label.TabIndex = 1;
            datei_label.Text = "Datei:";
            // 
            // datei_button
            // 
            datei_button.Image = Properties.Resources.open;
            datei_button.Location = new System.Drawing.Point(401, 20);
            datei_button.Name = "datei_button";
            datei_button.Size = new System.Drawing.Size(25, 23);
            datei_button.TabIndex = 3;
            datei_button.UseVisualStyleBackColor = true;
            datei_button.Click += datei_button_Click;
            // 
            // az_label
            // 
            az_label.AutoSize = true;
            az_label.Location = new System.Drawing.Point(154, 47);
            az_label.Name = "az_label";
            az_label.Size = new System.Drawing.Size(83, 13);
            az_label.TabIndex = 6;
            az_label.Text = "Textqualifizierer:";
            // 
            // az_comboBox
            // 
            az_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            az_comboBox.FormattingEnabled = true;
            az_comboBox.Location = new System.Drawing.Point(157, 63);
            az_comboBox.Name = "az_comboBox";
            az_comboBox.Size = new System.Drawing.Size(125, 21);
            az_comboBox.TabIndex = 7;
            // 
            // tz_label
            // 
            tz_label.AutoSize = true;
            tz_label.Location = new System.Drawing.Point(9, 47);
            tz_label.Name = "tz_label";
            tz_label.Size = new System.Drawing.Size(75, 13);
            tz_label.TabIndex = 4;
            tz_label.Text = "Trennzeichen:";
            // 
            // tz_comboBox
            // 
            tz_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            tz_comboBox.FormattingEnabled = true;
            tz_comboBox.Location = new System.Drawing.Point(12, 63);
            tz_comboBox.Name = "tz_comboBox";
            tz_comboBox.Size = new System.Drawing.Size(125, 21);
            tz_comboBox.TabIndex = 5;
            // 
            // esc_label
            // 
            esc_label.AutoSize = true;
            esc_label.Location = new System.Drawing.Point(298, 47);
            esc_label.Name = "esc_label";
            esc_label.Size = new System.Drawing.Size(83, 13);
            esc_label.TabIndex = 8;
            esc_label.Text = "Escapezeichen:";
            // 
            // esc_comboBox
            // 
            esc_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            esc_comboBox.FormattingEnabled = true;
            esc_comboBox.Location = new System.Drawing.Point(301, 63);
            esc_comboBox.Name = "esc_comboBox";
            esc_comboBox.Size = new System.Drawing.Size(125, 21);
            esc_comboBox.TabIndex = 9;
            // 
            // ueberschrift_checkBox
            // 
            ueberschrift_checkBox.AutoSize = true;
            ueberschrift_checkBox.Checked = true;
            ueberschrift_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            ueberschrift_checkBox.Location = new System.Drawing.Point(12, 92);
            ueberschrift_checkBox.Name = "ueberschrift_checkBox";
            ueberschrift_checkBox.Size = new System.Drawing.Size(215, 17);
            ueberschrift_checkBox.TabIndex = 12;
            ueberschrift_checkBox.Text = "die erste Zeile enthält die Spaltennamen";
            ueberschrift_checkBox.UseVisualStyleBackColor = true;
            // 
            // zeichenkodierung_comboBox
            // 
            zeichenkodierung_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            zeichenkodierung_comboBox.FormattingEnabled = true;
            zeichenkodierung_comboBox.Location = new System.Drawing.Point(445, 63);
            zeichenkodierung_comboBox.Name = "zeichenkodierung_comboBox";
            zeichenkodierung_comboBox.Size = new System.Drawing.Size(260, 21);
            zeichenkodierung_comboBox.TabIndex = 11;
            // 
            // zeichenkodierung_label
            // 
            zeichenkodierung_label.AutoSize = true;
            zeichenkodierung_label.Location = new System.Drawing.Point(442, 47);
            zeichenkodierung_label.Name = "zeichenkodierung_label";
            zeichenkodierung_label.Size = new System.Drawing.Size(96, 13);
            zeichenkodierung_label.TabIndex = 10;
            zeichenkodierung_label.Text = "Zeichenkodierung:";
            // 
            // DataSource_Form
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(717, 141);
            Controls.Add(zeichenkodierung_comboBox);
            Controls.Add(zeichenkodierung_label);
            Controls.Add(ueberschrift_checkBox);
            Controls.Add(esc_comboBox);
            Controls.Add(esc_label);
            Controls.Add(tz_comboBox);
            Controls.Add(tz_label);
            Controls.Add(az_comboBox);
            Controls.Add(az_label);
            Controls.Add(datei_button);
            Controls.Add(datei_label);
            Controls.Add(datei_textBox);
            Name = "DataSource_Form";
            Text = "Connector_Form";
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label az_label;
        private System.Windows.Forms.Label tz_label;
        private System.Windows.Forms.Label esc_label;

        #endregion

        internal System.Windows.Forms.TextBox datei_textBox;
        internal System.Windows.Forms.ComboBox az_comboBox;
        internal System.Windows.Forms.ComboBox tz_comboBox;
        internal System.Windows.Forms.ComboBox esc_comboBox;
        internal System.Windows.Forms.CheckBox ueberschrift_checkBox;
        internal System.Windows.Forms.ComboBox zeichenkodierung_comboBox;
        private System.Windows.Forms.Label zeichenkodierung_label;
    }
}
