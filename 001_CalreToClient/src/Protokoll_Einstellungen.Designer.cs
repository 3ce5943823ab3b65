namespace CalreTo.Client
{
    partial class Protokoll_Einstellungen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Protokoll_Einstellungen));
            this.max_zeilen_label = new System.Windows.Forms.Label();
            this.max_zeilen_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.uebernehmen_button = new System.Windows.Forms.Button();
            this.abbruch_button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.max_zeilen_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // max_zeilen_label
            // 
            this.max_zeilen_label.AutoSize = true;
            this.max_zeilen_label.Location = new System.Drawing.Point(9, 14);
            this.max_zeilen_label.Name = "max_zeilen_label";
            this.max_zeilen_label.Size = new System.Drawing.Size(107, 13);
            this.max_zeilen_label.TabIndex = 0;
            this.max_zeilen_label.Text = "Max. Anzahl Zeilen:";
            // 
            // max_zeilen_numericUpDown
            // 
            this.max_zeilen_numericUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.max_zeilen_numericUpDown.Location = new System.Drawing.Point(140, 12);
            this.max_zeilen_numericUpDown.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.max_zeilen_numericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.max_zeilen_numericUpDown.Name = "max_zeilen_numericUpDown";
            this.max_zeilen_numericUpDown.Size = new System.Drawing.Size(120, 20);
            this.max_zeilen_numericUpDown.TabIndex = 1;
            this.max_zeilen_numericUpDown.Value = new decimal(new int[] { 2500, 0, 0, 0 });
            // 
            // uebernehmen_button
            // 
            this.uebernehmen_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.uebernehmen_button.Location = new System.Drawing.Point(9, 44);
            this.uebernehmen_button.Name = "uebernehmen_button";
            this.uebernehmen_button.Size = new System.Drawing.Size(122, 23);
            this.uebernehmen_button.TabIndex = 2;
            this.uebernehmen_button.Text = "übernehmen";
            this.uebernehmen_button.UseVisualStyleBackColor = true;
            this.uebernehmen_button.Click += new System.EventHandler(this.uebernehmen_button_Click);
            // 
            // abbruch_button
            // 
            this.abbruch_button.ForeColor = System.Drawing.Color.Maroon;
            this.abbruch_button.Location = new System.Drawing.Point(138, 44);
            this.abbruch_button.Name = "abbruch_button";
            this.abbruch_button.Size = new System.Drawing.Size(122, 23);
            this.abbruch_button.TabIndex = 3;
            this.abbruch_button.Text = "Abbruch";
            this.abbruch_button.UseVisualStyleBackColor = true;
            this.abbruch_button.Click += new System.EventHandler(this.abbruch_button_Click);
            // 
            // Protokoll_Einstellungen
            // 
            this.AcceptButton = this.uebernehmen_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.abbruch_button;
            this.ClientSize = new System.Drawing.Size(270, 76);
            this.Controls.Add(this.abbruch_button);
            this.Controls.Add(this.uebernehmen_button);
            this.Controls.Add(this.max_zeilen_numericUpDown);
            this.Controls.Add(this.max_zeilen_label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Protokoll_Einstellungen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CalreTo <version> - Protokoll-Einstellungen";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Protokoll_Einstellungen_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.max_zeilen_numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label max_zeilen_label;
        private System.Windows.Forms.NumericUpDown max_zeilen_numericUpDown;
        private System.Windows.Forms.Button uebernehmen_button;
        private System.Windows.Forms.Button abbruch_button;
    }
}
