namespace CalreTo.Client
{
    partial class Admin_Kennwort_Setzen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Admin_Kennwort_Setzen));
            this.main_panel = new System.Windows.Forms.Panel();
            this.leeres_kennwort_checkBox = new System.Windows.Forms.CheckBox();
            this.abbruch_button = new System.Windows.Forms.Button();
            this.kennwort_aendern_button = new System.Windows.Forms.Button();
            this.kennwort_zuruecksetzen_checkBox = new System.Windows.Forms.CheckBox();
            this.neues_kennwort_2_textBox = new System.Windows.Forms.TextBox();
            this.neues_kennwort_textBox = new System.Windows.Forms.TextBox();
            this.altes_kennwort_textBox = new System.Windows.Forms.TextBox();
            this.neues_kennwort_label = new System.Windows.Forms.Label();
            this.altes_kennwort_label = new System.Windows.Forms.Label();
            this.main_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // main_panel
            // 
            this.main_panel.BackColor = System.Drawing.SystemColors.Control;
            this.main_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.main_panel.Controls.Add(this.leeres_kennwort_checkBox);
            this.main_panel.Controls.Add(this.abbruch_button);
            this.main_panel.Controls.Add(this.kennwort_aendern_button);
            this.main_panel.Controls.Add(this.kennwort_zuruecksetzen_checkBox);
            this.main_panel.Controls.Add(this.neues_kennwort_2_textBox);
            this.main_panel.Controls.Add(this.neues_kennwort_textBox);
            this.main_panel.Controls.Add(this.altes_kennwort_textBox);
            this.main_panel.Controls.Add(this.neues_kennwort_label);
            this.main_panel.Controls.Add(this.altes_kennwort_label);
            this.main_panel.Location = new System.Drawing.Point(2, 1);
            this.main_panel.Name = "main_panel";
            this.main_panel.Size = new System.Drawing.Size(439, 117);
            this.main_panel.TabIndex = 0;
            // 
            // leeres_kennwort_checkBox
            // 
            this.leeres_kennwort_checkBox.AutoSize = true;
            this.leeres_kennwort_checkBox.Location = new System.Drawing.Point(291, 34);
            this.leeres_kennwort_checkBox.Name = "leeres_kennwort_checkBox";
            this.leeres_kennwort_checkBox.Size = new System.Drawing.Size(103, 17);
            this.leeres_kennwort_checkBox.TabIndex = 6;
            this.leeres_kennwort_checkBox.Text = "Kennwort leeren";
            this.leeres_kennwort_checkBox.UseVisualStyleBackColor = true;
            this.leeres_kennwort_checkBox.CheckedChanged += new System.EventHandler(this.leeres_kennwort_checkBox_CheckedChanged);
            // 
            // abbruch_button
            // 
            this.abbruch_button.ForeColor = System.Drawing.Color.Maroon;
            this.abbruch_button.Location = new System.Drawing.Point(280, 84);
            this.abbruch_button.Name = "abbruch_button";
            this.abbruch_button.Size = new System.Drawing.Size(148, 23);
            this.abbruch_button.TabIndex = 8;
            this.abbruch_button.Text = "Abbruch";
            this.abbruch_button.UseVisualStyleBackColor = true;
            this.abbruch_button.Click += new System.EventHandler(this.abbruch_button_Click);
            // 
            // kennwort_aendern_button
            // 
            this.kennwort_aendern_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.kennwort_aendern_button.Location = new System.Drawing.Point(9, 84);
            this.kennwort_aendern_button.Name = "kennwort_aendern_button";
            this.kennwort_aendern_button.Size = new System.Drawing.Size(265, 23);
            this.kennwort_aendern_button.TabIndex = 7;
            this.kennwort_aendern_button.Text = "Admin-Kennwort ändern...";
            this.kennwort_aendern_button.UseVisualStyleBackColor = true;
            this.kennwort_aendern_button.Click += new System.EventHandler(this.kennwort_aendern_button_Click);
            // 
            // kennwort_zuruecksetzen_checkBox
            // 
            this.kennwort_zuruecksetzen_checkBox.AutoSize = true;
            this.kennwort_zuruecksetzen_checkBox.Location = new System.Drawing.Point(291, 8);
            this.kennwort_zuruecksetzen_checkBox.Name = "kennwort_zuruecksetzen_checkBox";
            this.kennwort_zuruecksetzen_checkBox.Size = new System.Drawing.Size(137, 17);
            this.kennwort_zuruecksetzen_checkBox.TabIndex = 2;
            this.kennwort_zuruecksetzen_checkBox.Text = "Kennwort zurücksetzen";
            this.kennwort_zuruecksetzen_checkBox.UseVisualStyleBackColor = true;
            this.kennwort_zuruecksetzen_checkBox.CheckedChanged += new System.EventHandler(this.kennwort_zuruecksetzen_checkBox_CheckedChanged);
            // 
            // neues_kennwort_2_textBox
            // 
            this.neues_kennwort_2_textBox.Location = new System.Drawing.Point(103, 58);
            this.neues_kennwort_2_textBox.Name = "neues_kennwort_2_textBox";
            this.neues_kennwort_2_textBox.PasswordChar = '*';
            this.neues_kennwort_2_textBox.Size = new System.Drawing.Size(171, 20);
            this.neues_kennwort_2_textBox.TabIndex = 5;
            // 
            // neues_kennwort_textBox
            // 
            this.neues_kennwort_textBox.Location = new System.Drawing.Point(103, 32);
            this.neues_kennwort_textBox.Name = "neues_kennwort_textBox";
            this.neues_kennwort_textBox.PasswordChar = '*';
            this.neues_kennwort_textBox.Size = new System.Drawing.Size(171, 20);
            this.neues_kennwort_textBox.TabIndex = 4;
            // 
            // altes_kennwort_textBox
            // 
            this.altes_kennwort_textBox.Location = new System.Drawing.Point(103, 6);
            this.altes_kennwort_textBox.Name = "altes_kennwort_textBox";
            this.altes_kennwort_textBox.PasswordChar = '*';
            this.altes_kennwort_textBox.Size = new System.Drawing.Size(171, 20);
            this.altes_kennwort_textBox.TabIndex = 1;
            // 
            // neues_kennwort_label
            // 
            this.neues_kennwort_label.AutoSize = true;
            this.neues_kennwort_label.Location = new System.Drawing.Point(9, 35);
            this.neues_kennwort_label.Name = "neues_kennwort_label";
            this.neues_kennwort_label.Size = new System.Drawing.Size(87, 13);
            this.neues_kennwort_label.TabIndex = 3;
            this.neues_kennwort_label.Text = "neues Kennwort:";
            // 
            // altes_kennwort_label
            // 
            this.altes_kennwort_label.AutoSize = true;
            this.altes_kennwort_label.Location = new System.Drawing.Point(9, 9);
            this.altes_kennwort_label.Name = "altes_kennwort_label";
            this.altes_kennwort_label.Size = new System.Drawing.Size(80, 13);
            this.altes_kennwort_label.TabIndex = 0;
            this.altes_kennwort_label.Text = "altes Kennwort:";
            // 
            // Admin_Kennwort_Setzen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 120);
            this.Controls.Add(this.main_panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Admin_Kennwort_Setzen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CalreTo <version> - Admin-Kennwort setzen";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Admin_Kennwort_Setzen_FormClosed);
            this.Load += new System.EventHandler(this.Admin_Kennwort_Setzen_Load);
            this.main_panel.ResumeLayout(false);
            this.main_panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel main_panel;
        private System.Windows.Forms.Button abbruch_button;
        private System.Windows.Forms.Button kennwort_aendern_button;
        private System.Windows.Forms.CheckBox kennwort_zuruecksetzen_checkBox;
        private System.Windows.Forms.TextBox neues_kennwort_2_textBox;
        private System.Windows.Forms.TextBox neues_kennwort_textBox;
        private System.Windows.Forms.TextBox altes_kennwort_textBox;
        private System.Windows.Forms.Label neues_kennwort_label;
        private System.Windows.Forms.Label altes_kennwort_label;
        private System.Windows.Forms.CheckBox leeres_kennwort_checkBox;
    }
}
