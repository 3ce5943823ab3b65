namespace CalreTo.Data.AutoIndex.ERechnung
{
  partial class DataSource_Form
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
      this.org_textbox = new System.Windows.Forms.TextBox();
      this.org_label = new System.Windows.Forms.Label();
      this.psurl_suffix_label = new System.Windows.Forms.Label();
      this.psurl_textbox = new System.Windows.Forms.TextBox();
      this.psurl_label = new System.Windows.Forms.Label();
      this.password_textbox = new System.Windows.Forms.MaskedTextBox();
      this.password_label = new System.Windows.Forms.Label();
      this.benutzername_label = new System.Windows.Forms.Label();
      this.benutzername_textbox = new System.Windows.Forms.TextBox();
      this.trennzeichen_label = new System.Windows.Forms.Label();
      this.trennzeichen_comboBox = new System.Windows.Forms.ComboBox();
      this.systemfelder_anzeigen_checkBox = new System.Windows.Forms.CheckBox();
      this.definition_belegarten_button = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // org_textbox
      // 
      this.org_textbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.org_textbox.Location = new System.Drawing.Point(106, 32);
      this.org_textbox.Name = "org_textbox";
      this.org_textbox.Size = new System.Drawing.Size(332, 20);
      this.org_textbox.TabIndex = 5;
      // 
      // org_label
      // 
      this.org_label.AutoSize = true;
      this.org_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.org_label.Location = new System.Drawing.Point(12, 35);
      this.org_label.Name = "org_label";
      this.org_label.Size = new System.Drawing.Size(69, 13);
      this.org_label.TabIndex = 4;
      this.org_label.Text = "Organisation:";
      // 
      // psurl_suffix_label
      // 
      this.psurl_suffix_label.AutoSize = true;
      this.psurl_suffix_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.psurl_suffix_label.Location = new System.Drawing.Point(337, 9);
      this.psurl_suffix_label.Name = "psurl_suffix_label";
      this.psurl_suffix_label.Size = new System.Drawing.Size(101, 13);
      this.psurl_suffix_label.TabIndex = 3;
      this.psurl_suffix_label.Text = "/docuware/platform";
      // 
      // psurl_textbox
      // 
      this.psurl_textbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.psurl_textbox.Location = new System.Drawing.Point(106, 6);
      this.psurl_textbox.Name = "psurl_textbox";
      this.psurl_textbox.Size = new System.Drawing.Size(225, 20);
      this.psurl_textbox.TabIndex = 2;
      // 
      // psurl_label
      // 
      this.psurl_label.AutoSize = true;
      this.psurl_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.psurl_label.Location = new System.Drawing.Point(12, 9);
      this.psurl_label.Name = "psurl_label";
      this.psurl_label.Size = new System.Drawing.Size(55, 13);
      this.psurl_label.TabIndex = 1;
      this.psurl_label.Text = "URL (PS):";
      // 
      // password_textbox
      // 
      this.password_textbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.password_textbox.Location = new System.Drawing.Point(313, 58);
      this.password_textbox.Name = "password_textbox";
      this.password_textbox.PasswordChar = '*';
      this.password_textbox.Size = new System.Drawing.Size(125, 20);
      this.password_textbox.TabIndex = 9;
      // 
      // password_label
      // 
      this.password_label.AutoSize = true;
      this.password_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.password_label.Location = new System.Drawing.Point(254, 61);
      this.password_label.Name = "password_label";
      this.password_label.Size = new System.Drawing.Size(53, 13);
      this.password_label.TabIndex = 8;
      this.password_label.Text = "Passwort:";
      // 
      // benutzername_label
      // 
      this.benutzername_label.AutoSize = true;
      this.benutzername_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.benutzername_label.Location = new System.Drawing.Point(12, 61);
      this.benutzername_label.Name = "benutzername_label";
      this.benutzername_label.Size = new System.Drawing.Size(78, 13);
      this.benutzername_label.TabIndex = 6;
      this.benutzername_label.Text = "Benutzername:";
      // 
      // benutzername_textbox
      // 
      this.benutzername_textbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.benutzername_textbox.Location = new System.Drawing.Point(106, 58);
      this.benutzername_textbox.Name = "benutzername_textbox";
      this.benutzername_textbox.Size = new System.Drawing.Size(132, 20);
      this.benutzername_textbox.TabIndex = 7;
      // 
      // trennzeichen_label
      // 
      this.trennzeichen_label.AutoSize = true;
      this.trennzeichen_label.Location = new System.Drawing.Point(548, 9);
      this.trennzeichen_label.Name = "trennzeichen_label";
      this.trennzeichen_label.Size = new System.Drawing.Size(231, 13);
      this.trennzeichen_label.TabIndex = 10;
      this.trennzeichen_label.Text = "Trennzeichen für Stichwort- und Tabellenfelder:";
      // 
      // trennzeichen_comboBox
      // 
      this.trennzeichen_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.trennzeichen_comboBox.FormattingEnabled = true;
      this.trennzeichen_comboBox.Location = new System.Drawing.Point(551, 25);
      this.trennzeichen_comboBox.Name = "trennzeichen_comboBox";
      this.trennzeichen_comboBox.Size = new System.Drawing.Size(95, 21);
      this.trennzeichen_comboBox.TabIndex = 11;
      // 
      // systemfelder_anzeigen_checkBox
      // 
      this.systemfelder_anzeigen_checkBox.AutoSize = true;
      this.systemfelder_anzeigen_checkBox.Checked = true;
      this.systemfelder_anzeigen_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.systemfelder_anzeigen_checkBox.Location = new System.Drawing.Point(551, 61);
      this.systemfelder_anzeigen_checkBox.Name = "systemfelder_anzeigen_checkBox";
      this.systemfelder_anzeigen_checkBox.Size = new System.Drawing.Size(138, 17);
      this.systemfelder_anzeigen_checkBox.TabIndex = 12;
      this.systemfelder_anzeigen_checkBox.Text = "Systemfelder anzeigen?";
      this.systemfelder_anzeigen_checkBox.UseVisualStyleBackColor = true;
      // 
      // definition_belegarten_button
      // 
      this.definition_belegarten_button.BackColor = System.Drawing.Color.White;
      this.definition_belegarten_button.Location = new System.Drawing.Point(551, 97);
      this.definition_belegarten_button.Name = "definition_belegarten_button";
      this.definition_belegarten_button.Size = new System.Drawing.Size(228, 23);
      this.definition_belegarten_button.TabIndex = 13;
      this.definition_belegarten_button.Text = "Definition der Belegarten";
      this.definition_belegarten_button.UseVisualStyleBackColor = false; 
      this.definition_belegarten_button.Click += new System.EventHandler(this.definition_belegarten_button_Click);
      // 
      // DataSource_Form
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(804, 150);
      this.Controls.Add(this.definition_belegarten_button);
      this.Controls.Add(this.systemfelder_anzeigen_checkBox);
      this.Controls.Add(this.trennzeichen_comboBox);
      this.Controls.Add(this.trennzeichen_label);
      this.Controls.Add(this.org_textbox);
      this.Controls.Add(this.org_label);
      this.Controls.Add(this.psurl_suffix_label);
      this.Controls.Add(this.psurl_textbox);
      this.Controls.Add(this.psurl_label);
      this.Controls.Add(this.password_textbox);
      this.Controls.Add(this.password_label);
      this.Controls.Add(this.benutzername_label);
      this.Controls.Add(this.benutzername_textbox);
      this.Name = "DataSource_Form";
      this.Text = "DataSource_Form";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label org_label;
    private System.Windows.Forms.Label psurl_suffix_label;
    private System.Windows.Forms.Label psurl_label;
    private System.Windows.Forms.Label password_label;
    private System.Windows.Forms.Label benutzername_label;
    private System.Windows.Forms.Label trennzeichen_label;
    internal System.Windows.Forms.TextBox org_textbox;
    internal System.Windows.Forms.TextBox psurl_textbox;
    internal System.Windows.Forms.MaskedTextBox password_textbox;
    internal System.Windows.Forms.TextBox benutzername_textbox;
    internal System.Windows.Forms.ComboBox trennzeichen_comboBox;
    internal System.Windows.Forms.CheckBox systemfelder_anzeigen_checkBox;
    private System.Windows.Forms.Button definition_belegarten_button;
  }
}
