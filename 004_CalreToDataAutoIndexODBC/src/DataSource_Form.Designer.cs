namespace CalreTo.Data.AutoIndex.ODBC
{
    partial class DataSource_Form
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label dsn_label;
        private System.Windows.Forms.Label uid_label;
        private System.Windows.Forms.Label pwd_label;
        internal System.Windows.Forms.TextBox uid_textBox;
        internal System.Windows.Forms.TextBox pwd_textBox;
        private System.Windows.Forms.Label abfrage_typ_label;
        private System.Windows.Forms.Label sql_abfrage_label;
        private System.Windows.Forms.Label bedingung_label;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.ComboBox abfrage_typ_comboBox;
        internal System.Windows.Forms.TextBox sql_abfrage_textBox;
        internal System.Windows.Forms.TextBox bedingung_textBox;
        internal System.Windows.Forms.ComboBox dsn_comboBox;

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
            this.dsn_label = new System.Windows.Forms.Label();
            this.uid_label = new System.Windows.Forms.Label();
            this.uid_textBox = new System.Windows.Forms.TextBox();
            this.pwd_label = new System.Windows.Forms.Label();
            this.pwd_textBox = new System.Windows.Forms.TextBox();
            this.abfrage_typ_label = new System.Windows.Forms.Label();
            this.abfrage_typ_comboBox = new System.Windows.Forms.ComboBox();
            this.sql_abfrage_textBox = new System.Windows.Forms.TextBox();
            this.bedingung_textBox = new System.Windows.Forms.TextBox();
            this.sql_abfrage_label = new System.Windows.Forms.Label();
            this.bedingung_label = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dsn_comboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // dsn_label
            // 
            this.dsn_label.AutoSize = true;
            this.dsn_label.Location = new System.Drawing.Point(12, 9);
            this.dsn_label.Name = "dsn_label";
            this.dsn_label.Size = new System.Drawing.Size(36, 13);
            this.dsn_label.TabIndex = 0;
            this.dsn_label.Text = "DSN=";
            // 
            // uid_label
            // 
            this.uid_label.AutoSize = true;
            this.uid_label.Location = new System.Drawing.Point(12, 35);
            this.uid_label.Name = "uid_label";
            this.uid_label.Size = new System.Drawing.Size(32, 13);
            this.uid_label.TabIndex = 2;
            this.uid_label.Text = "UID=";
            // 
            // uid_textBox
            // 
            this.uid_textBox.Location = new System.Drawing.Point(54, 32);
            this.uid_textBox.Name = "uid_textBox";
            this.uid_textBox.Size = new System.Drawing.Size(204, 20);
            this.uid_textBox.TabIndex = 3;
            // 
            // pwd_label
            // 
            this.pwd_label.AutoSize = true;
            this.pwd_label.Location = new System.Drawing.Point(12, 62);
            this.pwd_label.Name = "pwd_label";
            this.pwd_label.Size = new System.Drawing.Size(39, 13);
            this.pwd_label.TabIndex = 4;
            this.pwd_label.Text = "PWD=";
            // 
            // pwd_textBox
            // 
            this.pwd_textBox.Location = new System.Drawing.Point(54, 58);
            this.pwd_textBox.Name = "pwd_textBox";
            this.pwd_textBox.PasswordChar = '*';
            this.pwd_textBox.Size = new System.Drawing.Size(204, 20);
            this.pwd_textBox.TabIndex = 5;
            // 
            // abfrage_typ_label
            // 
            this.abfrage_typ_label.AutoSize = true;
            this.abfrage_typ_label.Location = new System.Drawing.Point(312, 9);
            this.abfrage_typ_label.Name = "abfrage_typ_label";
            this.abfrage_typ_label.Size = new System.Drawing.Size(68, 13);
            this.abfrage_typ_label.TabIndex = 7;
            this.abfrage_typ_label.Text = "Abfrage-Typ:";
            // 
            // abfrage_typ_comboBox
            // 
            this.abfrage_typ_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.abfrage_typ_comboBox.FormattingEnabled = true;
            this.abfrage_typ_comboBox.Items.AddRange(new object[] {
            "Tabelle / View",
            "SQL-Abfrage"});
            this.abfrage_typ_comboBox.Location = new System.Drawing.Point(405, 6);
            this.abfrage_typ_comboBox.Name = "abfrage_typ_comboBox";
            this.abfrage_typ_comboBox.Size = new System.Drawing.Size(121, 21);
            this.abfrage_typ_comboBox.TabIndex = 8;
            this.abfrage_typ_comboBox.SelectedIndexChanged += new System.EventHandler(this.abfrage_typ_comboBox_SelectedIndexChanged);
            // 
            // sql_abfrage_textBox
            // 
            this.sql_abfrage_textBox.Location = new System.Drawing.Point(405, 32);
            this.sql_abfrage_textBox.Multiline = true;
            this.sql_abfrage_textBox.Name = "sql_abfrage_textBox";
            this.sql_abfrage_textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.sql_abfrage_textBox.Size = new System.Drawing.Size(392, 58);
            this.sql_abfrage_textBox.TabIndex = 10;
            // 
            // bedingung_textBox
            // 
            this.bedingung_textBox.Location = new System.Drawing.Point(405, 96);
            this.bedingung_textBox.Multiline = true;
            this.bedingung_textBox.Name = "bedingung_textBox";
            this.bedingung_textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.bedingung_textBox.Size = new System.Drawing.Size(392, 39);
            this.bedingung_textBox.TabIndex = 13;
            // 
            // sql_abfrage_label
            // 
            this.sql_abfrage_label.AutoSize = true;
            this.sql_abfrage_label.Location = new System.Drawing.Point(312, 35);
            this.sql_abfrage_label.Name = "sql_abfrage_label";
            this.sql_abfrage_label.Size = new System.Drawing.Size(71, 13);
            this.sql_abfrage_label.TabIndex = 9;
            this.sql_abfrage_label.Text = "SQL-Abfrage:";
            // 
            // bedingung_label
            // 
            this.bedingung_label.AutoSize = true;
            this.bedingung_label.Location = new System.Drawing.Point(312, 99);
            this.bedingung_label.Name = "bedingung_label";
            this.bedingung_label.Size = new System.Drawing.Size(61, 13);
            this.bedingung_label.TabIndex = 11;
            this.bedingung_label.Text = "Bedingung:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(312, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "(ohne WHERE)";
            // 
            // dsn_comboBox
            // 
            this.dsn_comboBox.FormattingEnabled = true;
            this.dsn_comboBox.Location = new System.Drawing.Point(54, 5);
            this.dsn_comboBox.Name = "dsn_comboBox";
            this.dsn_comboBox.Size = new System.Drawing.Size(204, 21);
            this.dsn_comboBox.TabIndex = 1;
            // 
            // DataSource_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 150);
            this.Controls.Add(this.dsn_comboBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.bedingung_label);
            this.Controls.Add(this.sql_abfrage_label);
            this.Controls.Add(this.bedingung_textBox);
            this.Controls.Add(this.sql_abfrage_textBox);
            this.Controls.Add(this.abfrage_typ_comboBox);
            this.Controls.Add(this.abfrage_typ_label);
            this.Controls.Add(this.pwd_textBox);
            this.Controls.Add(this.pwd_label);
            this.Controls.Add(this.uid_textBox);
            this.Controls.Add(this.uid_label);
            this.Controls.Add(this.dsn_label);
            this.Name = "DataSource_Form";
            this.Text = "Connector_Form";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
