namespace CalreTo.Client
{
    partial class Admin_Kennwort_Abfragen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Admin_Kennwort_Abfragen));
            this.admin_kennwort_label = new System.Windows.Forms.Label();
            this.main_panel = new System.Windows.Forms.Panel();
            this.admin_kennwort_button = new System.Windows.Forms.Button();
            this.admin_kennwort_textBox = new System.Windows.Forms.TextBox();
            this.main_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // admin_kennwort_label
            // 
            this.admin_kennwort_label.AutoSize = true;
            this.admin_kennwort_label.Location = new System.Drawing.Point(9, 11);
            this.admin_kennwort_label.Name = "admin_kennwort_label";
            this.admin_kennwort_label.Size = new System.Drawing.Size(87, 13);
            this.admin_kennwort_label.TabIndex = 0;
            this.admin_kennwort_label.Text = "Admin-Kennwort:";
            // 
            // main_panel
            // 
            this.main_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.main_panel.Controls.Add(this.admin_kennwort_button);
            this.main_panel.Controls.Add(this.admin_kennwort_textBox);
            this.main_panel.Controls.Add(this.admin_kennwort_label);
            this.main_panel.Location = new System.Drawing.Point(2, 3);
            this.main_panel.Name = "main_panel";
            this.main_panel.Size = new System.Drawing.Size(364, 38);
            this.main_panel.TabIndex = 1;
            // 
            // admin_kennwort_button
            // 
            this.admin_kennwort_button.BackColor = System.Drawing.Color.White;
            this.admin_kennwort_button.BackgroundImage = global::CalreTo.Client.Properties.Resources.enter_taste;
            this.admin_kennwort_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.admin_kennwort_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.admin_kennwort_button.ForeColor = System.Drawing.SystemColors.ControlText;
            this.admin_kennwort_button.Location = new System.Drawing.Point(332, 8);
            this.admin_kennwort_button.Name = "admin_kennwort_button";
            this.admin_kennwort_button.Size = new System.Drawing.Size(20, 20);
            this.admin_kennwort_button.TabIndex = 2;
            this.admin_kennwort_button.UseVisualStyleBackColor = true;
            this.admin_kennwort_button.Click += new System.EventHandler(this.admin_kennwort_button_Click);
            // 
            // admin_kennwort_textBox
            // 
            this.admin_kennwort_textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.admin_kennwort_textBox.Location = new System.Drawing.Point(102, 8);
            this.admin_kennwort_textBox.Name = "admin_kennwort_textBox";
            this.admin_kennwort_textBox.PasswordChar = '*';
            this.admin_kennwort_textBox.Size = new System.Drawing.Size(228, 20);
            this.admin_kennwort_textBox.TabIndex = 1;
            this.admin_kennwort_textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.admin_kennwort_textBox_KeyDown);
            // 
            // Admin_Kennwort_Abfragen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 43);
            this.Controls.Add(this.main_panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Admin_Kennwort_Abfragen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CalreTo <version> - Admin-Kennwort eingeben";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Admin_Kennwort_Abfragen_FormClosed);
            this.main_panel.ResumeLayout(false);
            this.main_panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label admin_kennwort_label;
        private System.Windows.Forms.Panel main_panel;
        private System.Windows.Forms.TextBox admin_kennwort_textBox;
        private System.Windows.Forms.Button admin_kennwort_button;
    }
}
