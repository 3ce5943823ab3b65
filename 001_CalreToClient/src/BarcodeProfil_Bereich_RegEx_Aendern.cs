/*
 * Lets the user edit a regular expression and a capture-group number for a barcode profile field,
 * and try the pattern live against sample barcode text. BereichAendern fills the form, calls
 * UpdateOberflaeche once, shows the form modally and passes group and regex back through ref
 * parameters only if OK was pressed. Each edit of the pattern, the group spinner or the test text
 * reruns UpdateOberflaeche. That method validates the pattern, enables or disables OK, and lists
 * the capture groups of the first match in the grid with the chosen group highlighted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace CalreTo.Client
{
    internal class BarcodeProfil_Bereich_RegEx_Aendern : Form
    {
        private short group;
        private string regex;
        /// <summary>
        /// Set only in ok_button_Click, so Abbruch or closing the window leaves the caller's group
        /// and regex unchanged.
        /// </summary>
        private bool ok;
        private System.ComponentModel.IContainer components;
        private Panel panel_oben;
        private Label feldname_label;
        private Label feldname_value_label;
        private Label regex_label;
        private TextBox regex_textBox;
        private NumericUpDown regex_group_numericUpDown;
        private Label regex_group_label;
        private Button abbruch_button;
        private Button ok_button;
        private GroupBox test_groupBox;
        private TextBox test_barcode_text_textBox;
        private Label test_barcode_text_label;
        private DataGridView test_dataGridView;
        private DataGridViewTextBoxColumn Group_Column;
        private DataGridViewTextBoxColumn Value_Column;

        private BarcodeProfil_Bereich_RegEx_Aendern()
        {
            InitializeComponent();
        }

        private void BarcodeProfil_Bereich_RegEx_Aendern_Load(object sender, EventArgs e)
        {
            Shared.Shared_Tools.SetFormVersionText(this);
        }

        internal static void BereichAendern(string feldname, ref short group, ref string regex)
        {
            var BereichAendern = new BarcodeProfil_Bereich_RegEx_Aendern
            {
                StartPosition = FormStartPosition.CenterParent
            };
            // Room for the field name is the gap from its label to the regex box, 141 − 10 = 131
            // pixels at design size.
            BereichAendern.feldname_value_label.Text = Tools.ShrinkText(BereichAendern.CreateGraphics(), BereichAendern.feldname_value_label.Font, feldname, BereichAendern.regex_textBox.Left - BereichAendern.feldname_value_label.Left);
            BereichAendern.regex_textBox.Text = regex;
            // The group spinner keeps the NumericUpDown defaults of 0..100; a group outside that
            // range makes this assignment throw ArgumentOutOfRangeException.
            BereichAendern.regex_group_numericUpDown.Value = group;
            // Setting Text and Value raises the change events only when the value actually
            // differs, so this explicit call sets colours, the OK state and the grid even for an
            // empty pattern and group 0.
            BereichAendern.UpdateOberflaeche();
            BereichAendern.ShowDialog();
            if (BereichAendern.ok)
            {
                group = BereichAendern.group;
                regex = BereichAendern.regex;
            }
        }

        private void ok_button_Click(object sender, EventArgs e)
        {
            ok = true;
            // OK is disabled while the pattern fails to compile, and every text change reruns the
            // check, so the text stored here is one that compiled.
            regex = regex_textBox.Text;
            group = (short)regex_group_numericUpDown.Value;
            Close();
        }

        private void abbruch_button_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void regex_textBox_KeyUp(object sender, KeyEventArgs e)
        {
            UpdateOberflaeche();
        }

        private void regex_textBox_TextChanged(object sender, EventArgs e)
        {
            UpdateOberflaeche();
        }

        private void regex_group_numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            UpdateOberflaeche();
        }

        private void test_barcode_text_textBox_KeyUp(object sender, KeyEventArgs e)
        {
            // The test box is wired only to KeyUp, so its content is rechecked on key release
            // rather than on every text change.
            UpdateOberflaeche();
        }

        /// <summary>
        /// Reruns the whole check on every pattern text change, key release or group change. OK is enabled only while
        /// the pattern text compiles.
        /// </summary>
        private void UpdateOberflaeche()
        {
            bool okB = true;
            Regex okR = null;
            short gruppe = (short)regex_group_numericUpDown.Value;

            // Prüfen ob RegEx korrekt ist
            try
            {
                // Any exception from the Regex constructor, such as ArgumentException for an
                // unbalanced parenthesis, counts as an invalid pattern.
                okR = new Regex(regex_textBox.Text);
            }
            catch (Exception)
            {
                okB = false;
            }
            regex_textBox.ForeColor = okB ? SystemColors.ControlText : Color.Red;
            ok_button.Enabled = okB;

            // Test-Textbox aktualisieren...
            test_barcode_text_textBox.ForeColor = SystemColors.ControlText;
            // The grid is rebuilt from scratch on each call; it stays empty when the pattern is
            // invalid or the test text is empty.
            test_dataGridView.Rows.Clear();
            if (okB && test_barcode_text_textBox.Text.Length > 0)
            {
                Match okM = okR.Match(test_barcode_text_textBox.Text);
                if (okM.Success)
                {
                    // Groups[0] is the whole match, so the row index equals the group number; for
                    // example the pattern (\d{3})-(\d+) on 123-45 gives rows 0 "123-45", 1 "123"
                    // and 2 "45".
                    for (int i = 0; i < okM.Groups.Count; i++)
                    {
                        test_dataGridView.Rows.Add(i, okM.Groups[i].Value);
                    }
                    // A group number past the last group simply highlights nothing; in the example
                    // above, group 3 leaves all rows white.
                    if (gruppe < okM.Groups.Count)
                    {
                        foreach (DataGridViewCell cell in test_dataGridView.Rows[gruppe].Cells)
                        {
                            // Gruppe markieren
                            cell.Style.BackColor = Color.LightGreen;
                            // The selection colour is set as well because the grid selects full
                            // rows; otherwise a selected row would show the grid's white selection
                            // colour instead of green.
                            cell.Style.SelectionBackColor = Color.LightGreen;
                        }
                    }
                }
                else
                {
                    // No match: the test text turns red and the grid stays empty.
                    test_barcode_text_textBox.ForeColor = Color.Red;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeProfil_Bereich_RegEx_Aendern));
            this.panel_oben = new System.Windows.Forms.Panel();
            this.regex_group_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.regex_group_label = new System.Windows.Forms.Label();
            this.regex_textBox = new System.Windows.Forms.TextBox();
            this.regex_label = new System.Windows.Forms.Label();
            this.feldname_label = new System.Windows.Forms.Label();
            this.feldname_value_label = new System.Windows.Forms.Label();
            this.abbruch_button = new System.Windows.Forms.Button();
            this.ok_button = new System.Windows.Forms.Button();
            this.test_groupBox = new System.Windows.Forms.GroupBox();
            this.test_dataGridView = new System.Windows.Forms.DataGridView();
            this.test_barcode_text_textBox = new System.Windows.Forms.TextBox();
            this.test_barcode_text_label = new System.Windows.Forms.Label();
            this.Group_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_oben.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.regex_group_numericUpDown)).BeginInit();
            this.test_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.test_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_oben
            // 
            this.panel_oben.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_oben.Controls.Add(this.regex_group_numericUpDown);
            this.panel_oben.Controls.Add(this.regex_group_label);
            this.panel_oben.Controls.Add(this.regex_textBox);
            this.panel_oben.Controls.Add(this.regex_label);
            this.panel_oben.Controls.Add(this.feldname_label);
            this.panel_oben.Controls.Add(this.feldname_value_label);
            this.panel_oben.Location = new System.Drawing.Point(2, 2);
            this.panel_oben.Name = "panel_oben";
            this.panel_oben.Size = new System.Drawing.Size(456, 62);
            this.panel_oben.TabIndex = 0;
            // 
            // regex_group_numericUpDown
            // 
            this.regex_group_numericUpDown.Location = new System.Drawing.Point(381, 27);
            this.regex_group_numericUpDown.Name = "regex_group_numericUpDown";
            this.regex_group_numericUpDown.Size = new System.Drawing.Size(58, 20);
            this.regex_group_numericUpDown.TabIndex = 6;
            this.regex_group_numericUpDown.ValueChanged += new System.EventHandler(this.regex_group_numericUpDown_ValueChanged);
            // 
            // regex_group_label
            // 
            this.regex_group_label.AutoSize = true;
            this.regex_group_label.Location = new System.Drawing.Point(378, 12);
            this.regex_group_label.Name = "regex_group_label";
            this.regex_group_label.Size = new System.Drawing.Size(45, 13);
            this.regex_group_label.TabIndex = 5;
            this.regex_group_label.Text = "Gruppe:";
            // 
            // regex_textBox
            // 
            this.regex_textBox.Location = new System.Drawing.Point(141, 27);
            this.regex_textBox.Name = "regex_textBox";
            this.regex_textBox.Size = new System.Drawing.Size(231, 20);
            this.regex_textBox.TabIndex = 4;
            this.regex_textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.regex_textBox_KeyUp);
            this.regex_textBox.TextChanged += new System.EventHandler(this.regex_textBox_TextChanged);
            // 
            // regex_label
            // 
            this.regex_label.AutoSize = true;
            this.regex_label.Location = new System.Drawing.Point(138, 12);
            this.regex_label.Name = "regex_label";
            this.regex_label.Size = new System.Drawing.Size(104, 13);
            this.regex_label.TabIndex = 3;
            this.regex_label.Text = "Regulärer Ausdruck:";
            // 
            // feldname_label
            // 
            this.feldname_label.AutoSize = true;
            this.feldname_label.Location = new System.Drawing.Point(10, 12);
            this.feldname_label.Name = "feldname_label";
            this.feldname_label.Size = new System.Drawing.Size(56, 13);
            this.feldname_label.TabIndex = 1;
            this.feldname_label.Text = "Feldname:";
            // 
            // feldname_value_label
            // 
            this.feldname_value_label.AutoSize = true;
            this.feldname_value_label.Location = new System.Drawing.Point(10, 30);
            this.feldname_value_label.Name = "feldname_value_label";
            this.feldname_value_label.Size = new System.Drawing.Size(35, 13);
            this.feldname_value_label.TabIndex = 2;
            this.feldname_value_label.Text = "label2";
            // 
            // abbruch_button
            // 
            this.abbruch_button.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.abbruch_button.Location = new System.Drawing.Point(305, 66);
            this.abbruch_button.Name = "abbruch_button";
            this.abbruch_button.Size = new System.Drawing.Size(153, 23);
            this.abbruch_button.TabIndex = 3;
            this.abbruch_button.Text = "Abbruch";
            this.abbruch_button.UseVisualStyleBackColor = true;
            this.abbruch_button.Click += new System.EventHandler(this.abbruch_button_Click);
            // 
            // ok_button
            // 
            this.ok_button.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.ok_button.Location = new System.Drawing.Point(2, 66);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(300, 23);
            this.ok_button.TabIndex = 2;
            this.ok_button.Text = "Bereich übernehmen...";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // test_groupBox
            // 
            this.test_groupBox.Controls.Add(this.test_dataGridView);
            this.test_groupBox.Controls.Add(this.test_barcode_text_textBox);
            this.test_groupBox.Controls.Add(this.test_barcode_text_label);
            this.test_groupBox.Location = new System.Drawing.Point(2, 105);
            this.test_groupBox.Name = "test_groupBox";
            this.test_groupBox.Size = new System.Drawing.Size(456, 251);
            this.test_groupBox.TabIndex = 4;
            this.test_groupBox.TabStop = false;
            this.test_groupBox.Text = "Test:";
            // 
            // test_dataGridView
            // 
            this.test_dataGridView.AllowUserToAddRows = false;
            this.test_dataGridView.AllowUserToDeleteRows = false;
            this.test_dataGridView.AllowUserToResizeColumns = false;
            this.test_dataGridView.AllowUserToResizeRows = false;
            this.test_dataGridView.BackgroundColor = System.Drawing.Color.White;
            this.test_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.test_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Group_Column,
            this.Value_Column});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.test_dataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.test_dataGridView.Location = new System.Drawing.Point(6, 49);
            this.test_dataGridView.Name = "test_dataGridView";
            this.test_dataGridView.ReadOnly = true;
            this.test_dataGridView.RowHeadersVisible = false;
            this.test_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.test_dataGridView.Size = new System.Drawing.Size(444, 194);
            this.test_dataGridView.TabIndex = 2;
            // 
            // test_barcode_text_textBox
            // 
            this.test_barcode_text_textBox.Location = new System.Drawing.Point(84, 20);
            this.test_barcode_text_textBox.Name = "test_barcode_text_textBox";
            this.test_barcode_text_textBox.Size = new System.Drawing.Size(143, 20);
            this.test_barcode_text_textBox.TabIndex = 1;
            this.test_barcode_text_textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.test_barcode_text_textBox_KeyUp);
            // 
            // test_barcode_text_label
            // 
            this.test_barcode_text_label.AutoSize = true;
            this.test_barcode_text_label.Location = new System.Drawing.Point(4, 23);
            this.test_barcode_text_label.Name = "test_barcode_text_label";
            this.test_barcode_text_label.Size = new System.Drawing.Size(74, 13);
            this.test_barcode_text_label.TabIndex = 0;
            this.test_barcode_text_label.Text = "Barcode-Text:";
            // 
            // Group_Column
            // 
            this.Group_Column.HeaderText = "Gruppe";
            this.Group_Column.Name = "Group_Column";
            this.Group_Column.ReadOnly = true;
            this.Group_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Group_Column.Width = 75;
            // 
            // Value_Column
            // 
            this.Value_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Value_Column.HeaderText = "Text";
            this.Value_Column.Name = "Value_Column";
            this.Value_Column.ReadOnly = true;
            this.Value_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BarcodeProfil_Bereich_RegEx_Aendern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 357);
            this.Controls.Add(this.test_groupBox);
            this.Controls.Add(this.abbruch_button);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.panel_oben);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BarcodeProfil_Bereich_RegEx_Aendern";
            this.Text = "CalreTo <version> - Bereich (RegEx) ändern...";
            this.Load += new System.EventHandler(this.BarcodeProfil_Bereich_RegEx_Aendern_Load);
            this.panel_oben.ResumeLayout(false);
            this.panel_oben.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.regex_group_numericUpDown)).EndInit();
            this.test_groupBox.ResumeLayout(false);
            this.test_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.test_dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
