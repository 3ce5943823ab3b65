namespace CalreTo.Data.AutoIndex.ERechnung
{
  partial class DataSource_Form_Definition_Belegarten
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
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      this.standard_werte_groupBox = new System.Windows.Forms.GroupBox();
      this.standard_betraege_invertieren_checkBox = new System.Windows.Forms.CheckBox();
      this.standard_belegart_textBox = new System.Windows.Forms.TextBox();
      this.standard_belegart_label = new System.Windows.Forms.Label();
      this.definition_belegarten_groupBox = new System.Windows.Forms.GroupBox();
      this.definition_belegarten_dataGridView = new System.Windows.Forms.DataGridView();
      this.Belegcode_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Belegart_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Betraege_invertieren_Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.definition_belegarten_aktiv_checkBox = new System.Windows.Forms.CheckBox();
      this.speichern_button = new System.Windows.Forms.Button();
      this.abbruch_button = new System.Windows.Forms.Button();
      this.reset_button = new System.Windows.Forms.Button();
      this.standard_werte_groupBox.SuspendLayout();
      this.definition_belegarten_groupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.definition_belegarten_dataGridView)).BeginInit();
      this.SuspendLayout();
      // 
      // standard_werte_groupBox
      // 
      this.standard_werte_groupBox.Controls.Add(this.standard_betraege_invertieren_checkBox);
      this.standard_werte_groupBox.Controls.Add(this.standard_belegart_textBox);
      this.standard_werte_groupBox.Controls.Add(this.standard_belegart_label);
      this.standard_werte_groupBox.Location = new System.Drawing.Point(5, 2);
      this.standard_werte_groupBox.Name = "standard_werte_groupBox";
      this.standard_werte_groupBox.Size = new System.Drawing.Size(400, 50);
      this.standard_werte_groupBox.TabIndex = 0;
      this.standard_werte_groupBox.TabStop = false;
      this.standard_werte_groupBox.Text = "Standard-Werte:";
      // 
      // standard_betraege_invertieren_checkBox
      // 
      this.standard_betraege_invertieren_checkBox.AutoSize = true;
      this.standard_betraege_invertieren_checkBox.Location = new System.Drawing.Point(273, 22);
      this.standard_betraege_invertieren_checkBox.Name = "standard_betraege_invertieren_checkBox";
      this.standard_betraege_invertieren_checkBox.Size = new System.Drawing.Size(121, 17);
      this.standard_betraege_invertieren_checkBox.TabIndex = 2;
      this.standard_betraege_invertieren_checkBox.Text = "Beträge invertieren?";
      this.standard_betraege_invertieren_checkBox.UseVisualStyleBackColor = true;
      // 
      // standard_belegart_textBox
      // 
      this.standard_belegart_textBox.Location = new System.Drawing.Point(62, 19);
      this.standard_belegart_textBox.Name = "standard_belegart_textBox";
      this.standard_belegart_textBox.Size = new System.Drawing.Size(150, 20);
      this.standard_belegart_textBox.TabIndex = 1;
      // 
      // standard_belegart_label
      // 
      this.standard_belegart_label.AutoSize = true;
      this.standard_belegart_label.Location = new System.Drawing.Point(7, 22);
      this.standard_belegart_label.Name = "standard_belegart_label";
      this.standard_belegart_label.Size = new System.Drawing.Size(49, 13);
      this.standard_belegart_label.TabIndex = 0;
      this.standard_belegart_label.Text = "Belegart:";
      // 
      // definition_belegarten_groupBox
      // 
      this.definition_belegarten_groupBox.Controls.Add(this.definition_belegarten_dataGridView);
      this.definition_belegarten_groupBox.Controls.Add(this.definition_belegarten_aktiv_checkBox);
      this.definition_belegarten_groupBox.Location = new System.Drawing.Point(5, 58);
      this.definition_belegarten_groupBox.Name = "definition_belegarten_groupBox";
      this.definition_belegarten_groupBox.Size = new System.Drawing.Size(400, 252);
      this.definition_belegarten_groupBox.TabIndex = 1;
      this.definition_belegarten_groupBox.TabStop = false;
      this.definition_belegarten_groupBox.Text = "Definition der Belegarten:";
      // 
      // definition_belegarten_dataGridView
      // 
      this.definition_belegarten_dataGridView.AllowUserToResizeColumns = false;
      this.definition_belegarten_dataGridView.AllowUserToResizeRows = false;
      this.definition_belegarten_dataGridView.BackgroundColor = System.Drawing.Color.White;
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
      dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.definition_belegarten_dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
      this.definition_belegarten_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.definition_belegarten_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Belegcode_Column,
            this.Belegart_Column,
            this.Betraege_invertieren_Column});
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.definition_belegarten_dataGridView.DefaultCellStyle = dataGridViewCellStyle3;
      this.definition_belegarten_dataGridView.EnableHeadersVisualStyles = false;
      this.definition_belegarten_dataGridView.Location = new System.Drawing.Point(10, 37);
      this.definition_belegarten_dataGridView.MultiSelect = false;
      this.definition_belegarten_dataGridView.Name = "definition_belegarten_dataGridView";
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.definition_belegarten_dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
      this.definition_belegarten_dataGridView.RowHeadersVisible = false;
      this.definition_belegarten_dataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
      this.definition_belegarten_dataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
      this.definition_belegarten_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.definition_belegarten_dataGridView.Size = new System.Drawing.Size(382, 206);
      this.definition_belegarten_dataGridView.TabIndex = 1;
      // 
      // Belegcode_Column
      // 
      this.Belegcode_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Belegcode_Column.FillWeight = 40F;
      this.Belegcode_Column.HeaderText = "Belegcode";
      this.Belegcode_Column.Name = "Belegcode_Column";
      this.Belegcode_Column.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      // 
      // Belegart_Column
      // 
      this.Belegart_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Belegart_Column.HeaderText = "Belegart";
      this.Belegart_Column.Name = "Belegart_Column";
      this.Belegart_Column.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      // 
      // Betraege_invertieren_Column
      // 
      this.Betraege_invertieren_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Betraege_invertieren_Column.FillWeight = 65F;
      this.Betraege_invertieren_Column.HeaderText = "Beträge invertieren?";
      this.Betraege_invertieren_Column.Name = "Betraege_invertieren_Column";
      this.Betraege_invertieren_Column.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      // 
      // definition_belegarten_aktiv_checkBox
      // 
      this.definition_belegarten_aktiv_checkBox.AutoSize = true;
      this.definition_belegarten_aktiv_checkBox.Location = new System.Drawing.Point(10, 19);
      this.definition_belegarten_aktiv_checkBox.Name = "definition_belegarten_aktiv_checkBox";
      this.definition_belegarten_aktiv_checkBox.Size = new System.Drawing.Size(122, 17);
      this.definition_belegarten_aktiv_checkBox.TabIndex = 0;
      this.definition_belegarten_aktiv_checkBox.Text = "Funktion aktivieren?";
      this.definition_belegarten_aktiv_checkBox.UseVisualStyleBackColor = true;
      this.definition_belegarten_aktiv_checkBox.CheckedChanged += new System.EventHandler(this.definition_belegarten_aktiv_checkBox_CheckedChanged);
      // 
      // speichern_button
      // 
      this.speichern_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.speichern_button.Location = new System.Drawing.Point(5, 317);
      this.speichern_button.Name = "speichern_button";
      this.speichern_button.Size = new System.Drawing.Size(175, 23);
      this.speichern_button.TabIndex = 2;
      this.speichern_button.Text = "Einstellungen übernehmen";
      this.speichern_button.UseVisualStyleBackColor = true;
      this.speichern_button.Click += new System.EventHandler(this.speichern_button_Click);
      // 
      // abbruch_button
      // 
      this.abbruch_button.ForeColor = System.Drawing.Color.Maroon;
      this.abbruch_button.Location = new System.Drawing.Point(320, 317);
      this.abbruch_button.Name = "abbruch_button";
      this.abbruch_button.Size = new System.Drawing.Size(85, 23);
      this.abbruch_button.TabIndex = 4;
      this.abbruch_button.Text = "Abbruch";
      this.abbruch_button.UseVisualStyleBackColor = true;
      this.abbruch_button.Click += new System.EventHandler(this.abbruch_button_Click);
      // 
      // reset_button
      // 
      this.reset_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.reset_button.Location = new System.Drawing.Point(180, 317);
      this.reset_button.Name = "reset_button";
      this.reset_button.Size = new System.Drawing.Size(140, 23);
      this.reset_button.TabIndex = 3;
      this.reset_button.Text = "Standardwerte setzen";
      this.reset_button.UseVisualStyleBackColor = true;
      this.reset_button.Click += new System.EventHandler(this.reset_button_Click);
      // 
      // DataSource_Form_Definition_Belegarten
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(409, 345);
      this.Controls.Add(this.reset_button);
      this.Controls.Add(this.abbruch_button);
      this.Controls.Add(this.speichern_button);
      this.Controls.Add(this.definition_belegarten_groupBox);
      this.Controls.Add(this.standard_werte_groupBox);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DataSource_Form_Definition_Belegarten";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Definition der Belegarten...";
      this.Load += new System.EventHandler(this.DataSource_Form_Definition_Belegarten_Load);
      this.Shown += new System.EventHandler(this.DataSource_Form_Definition_Belegarten_Shown);
      this.standard_werte_groupBox.ResumeLayout(false);
      this.standard_werte_groupBox.PerformLayout();
      this.definition_belegarten_groupBox.ResumeLayout(false);
      this.definition_belegarten_groupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.definition_belegarten_dataGridView)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox standard_werte_groupBox;
    private System.Windows.Forms.CheckBox standard_betraege_invertieren_checkBox;
    private System.Windows.Forms.TextBox standard_belegart_textBox;
    private System.Windows.Forms.Label standard_belegart_label;
    private System.Windows.Forms.GroupBox definition_belegarten_groupBox;
    private System.Windows.Forms.CheckBox definition_belegarten_aktiv_checkBox;
    private System.Windows.Forms.DataGridView definition_belegarten_dataGridView;
    private System.Windows.Forms.Button speichern_button;
    private System.Windows.Forms.Button abbruch_button;
    private System.Windows.Forms.DataGridViewTextBoxColumn Belegcode_Column;
    private System.Windows.Forms.DataGridViewTextBoxColumn Belegart_Column;
    private System.Windows.Forms.DataGridViewCheckBoxColumn Betraege_invertieren_Column;
    private System.Windows.Forms.Button reset_button;
  }
}
