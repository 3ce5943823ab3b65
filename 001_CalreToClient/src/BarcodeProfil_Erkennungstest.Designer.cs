namespace CalreTo.Client { partial class BarcodeProfil_Erkennungstest {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button close_button;
    internal System.Windows.Forms.DataGridView ergebnis_dataGridView;
    private System.Windows.Forms.DataGridViewTextBoxColumn Barcodetyp_Column;
    private System.Windows.Forms.DataGridViewTextBoxColumn Inhalt_Column;
    private System.Windows.Forms.DataGridViewCheckBoxColumn Checksumme_Column;
    private System.Windows.Forms.DataGridViewCheckBoxColumn Gueltig_Column;
    private System.Windows.Forms.DataGridViewTextBoxColumn Rückgabewert_Column;
    protected override void Dispose(bool disposing) { if (disposing && components != null) { components.Dispose(); }; base.Dispose(disposing); }
    private void InitializeComponent() {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeProfil_Erkennungstest));
      ergebnis_dataGridView = new System.Windows.Forms.DataGridView();
      Barcodetyp_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
      Inhalt_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
      Checksumme_Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      Gueltig_Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      Rückgabewert_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
      close_button = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(ergebnis_dataGridView)).BeginInit();
      SuspendLayout();
      // 
      // ergebnis_dataGridView
      // 
      ergebnis_dataGridView.AllowUserToAddRows = false;
      ergebnis_dataGridView.AllowUserToDeleteRows = false;
      ergebnis_dataGridView.AllowUserToResizeColumns = false;
      ergebnis_dataGridView.AllowUserToResizeRows = false;
      ergebnis_dataGridView.BackgroundColor = System.Drawing.Color.White;
      ergebnis_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      ergebnis_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Barcodetyp_Column, Inhalt_Column, Checksumme_Column, Gueltig_Column, Rückgabewert_Column });
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      ergebnis_dataGridView.DefaultCellStyle = dataGridViewCellStyle1;
      ergebnis_dataGridView.Location = new System.Drawing.Point(0, 0);
      ergebnis_dataGridView.Name = "ergebnis_dataGridView";
      ergebnis_dataGridView.ReadOnly = true;
      ergebnis_dataGridView.RowHeadersVisible = false;
      ergebnis_dataGridView.Size = new System.Drawing.Size(798, 182);
      ergebnis_dataGridView.TabIndex = 0;
      ergebnis_dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(ergebnis_dataGridView_CellMouseClick);
      // 
      // Barcodetyp_Column
      // 
      Barcodetyp_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      Barcodetyp_Column.FillWeight = 70F;
      Barcodetyp_Column.HeaderText = "Barcodetyp";
      Barcodetyp_Column.Name = "Barcodetyp_Column";
      Barcodetyp_Column.ReadOnly = true;
      Barcodetyp_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // Inhalt_Column
      // 
      Inhalt_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      Inhalt_Column.HeaderText = "Inhalt";
      Inhalt_Column.Name = "Inhalt_Column";
      Inhalt_Column.ReadOnly = true;
      Inhalt_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // Checksumme_Column
      // 
      Checksumme_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      Checksumme_Column.FillWeight = 50F;
      Checksumme_Column.HeaderText = "Checksumme";
      Checksumme_Column.Name = "Checksumme_Column";
      Checksumme_Column.ReadOnly = true;
      // 
      // Gueltig_Column
      // 
      Gueltig_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      Gueltig_Column.FillWeight = 50F;
      Gueltig_Column.HeaderText = "gültig";
      Gueltig_Column.Name = "Gueltig_Column";
      Gueltig_Column.ReadOnly = true;
      Gueltig_Column.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      // 
      // Rückgabewert_Column
      // 
      Rückgabewert_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      Rückgabewert_Column.HeaderText = "Rückgabewert";
      Rückgabewert_Column.Name = "Rückgabewert_Column";
      Rückgabewert_Column.ReadOnly = true;
      Rückgabewert_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // close_button
      // 
      close_button.Location = new System.Drawing.Point(0, 183);
      close_button.Name = "close_button";
      close_button.Size = new System.Drawing.Size(798, 23);
      close_button.TabIndex = 1;
      close_button.Text = "Fenster schließen...";
      close_button.UseVisualStyleBackColor = true;
      close_button.Click += new System.EventHandler(close_button_Click);
      // 
      // BarcodeProfil_Erkennungstest
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(798, 206);
      Controls.Add(close_button);
      Controls.Add(ergebnis_dataGridView);
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "BarcodeProfil_Erkennungstest";
      Text = "CalreTo <version> - Barcode-Erkennungstest";
      FormClosed += new System.Windows.Forms.FormClosedEventHandler(BarcodeProfil_Erkennungstest_FormClosed);
      ((System.ComponentModel.ISupportInitialize)(ergebnis_dataGridView)).EndInit();
      ResumeLayout(false);
    }
  }
}
