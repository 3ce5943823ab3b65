namespace CalreTo.Client
{
    partial class BarcodeProfil_RegExAssist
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeProfil_RegExAssist));
            this.generator_panel = new System.Windows.Forms.Panel();
            this.laenge_hinweis_label = new System.Windows.Forms.Label();
            this.laenge_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.laenge_checkBox = new System.Windows.Forms.CheckBox();
            this.laenge_label = new System.Windows.Forms.Label();
            this.generator_button = new System.Windows.Forms.Button();
            this.suffix_textBox = new System.Windows.Forms.TextBox();
            this.suffix_label = new System.Windows.Forms.Label();
            this.prefix_textBox = new System.Windows.Forms.TextBox();
            this.prefix_label = new System.Windows.Forms.Label();
            this.weitere_zeichen_textBox = new System.Windows.Forms.TextBox();
            this.weitere_zeichen_checkBox = new System.Windows.Forms.CheckBox();
            this.kleinbuchstaben_checkBox = new System.Windows.Forms.CheckBox();
            this.grossbuchstaben_checkBox = new System.Windows.Forms.CheckBox();
            this.inhalt_label = new System.Windows.Forms.Label();
            this.ziffern_checkBox = new System.Windows.Forms.CheckBox();
            this.test_panel = new System.Windows.Forms.Panel();
            this.ergebnis_label = new System.Windows.Forms.Label();
            this.uebernahme_button = new System.Windows.Forms.Button();
            this.ergebnis_text_label = new System.Windows.Forms.Label();
            this.test_textBox = new System.Windows.Forms.TextBox();
            this.test_label = new System.Windows.Forms.Label();
            this.regex_textBox = new System.Windows.Forms.TextBox();
            this.regex_label = new System.Windows.Forms.Label();
            this.generator_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.laenge_numericUpDown)).BeginInit();
            this.test_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // generator_panel
            // 
            this.generator_panel.BackColor = System.Drawing.SystemColors.Control;
            this.generator_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.generator_panel.Controls.Add(this.laenge_hinweis_label);
            this.generator_panel.Controls.Add(this.laenge_numericUpDown);
            this.generator_panel.Controls.Add(this.laenge_checkBox);
            this.generator_panel.Controls.Add(this.laenge_label);
            this.generator_panel.Controls.Add(this.generator_button);
            this.generator_panel.Controls.Add(this.suffix_textBox);
            this.generator_panel.Controls.Add(this.suffix_label);
            this.generator_panel.Controls.Add(this.prefix_textBox);
            this.generator_panel.Controls.Add(this.prefix_label);
            this.generator_panel.Controls.Add(this.weitere_zeichen_textBox);
            this.generator_panel.Controls.Add(this.weitere_zeichen_checkBox);
            this.generator_panel.Controls.Add(this.kleinbuchstaben_checkBox);
            this.generator_panel.Controls.Add(this.grossbuchstaben_checkBox);
            this.generator_panel.Controls.Add(this.inhalt_label);
            this.generator_panel.Controls.Add(this.ziffern_checkBox);
            this.generator_panel.Location = new System.Drawing.Point(2, 2);
            this.generator_panel.Name = "generator_panel";
            this.generator_panel.Size = new System.Drawing.Size(277, 229);
            this.generator_panel.TabIndex = 0;
            // 
            // laenge_hinweis_label
            // 
            this.laenge_hinweis_label.AutoSize = true;
            this.laenge_hinweis_label.Location = new System.Drawing.Point(122, 171);
            this.laenge_hinweis_label.Name = "laenge_hinweis_label";
            this.laenge_hinweis_label.Size = new System.Drawing.Size(137, 13);
            this.laenge_hinweis_label.TabIndex = 13;
            this.laenge_hinweis_label.Text = "(Länge ohne Präfix + Suffix)";
            // 
            // laenge_numericUpDown
            // 
            this.laenge_numericUpDown.Enabled = false;
            this.laenge_numericUpDown.Location = new System.Drawing.Point(65, 167);
            this.laenge_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.laenge_numericUpDown.Name = "laenge_numericUpDown";
            this.laenge_numericUpDown.Size = new System.Drawing.Size(56, 20);
            this.laenge_numericUpDown.TabIndex = 12;
            this.laenge_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // laenge_checkBox
            // 
            this.laenge_checkBox.AutoSize = true;
            this.laenge_checkBox.Location = new System.Drawing.Point(49, 170);
            this.laenge_checkBox.Name = "laenge_checkBox";
            this.laenge_checkBox.Size = new System.Drawing.Size(15, 14);
            this.laenge_checkBox.TabIndex = 11;
            this.laenge_checkBox.UseVisualStyleBackColor = true;
            this.laenge_checkBox.CheckedChanged += new System.EventHandler(this.laenge_checkBox_CheckedChanged);
            // 
            // laenge_label
            // 
            this.laenge_label.AutoSize = true;
            this.laenge_label.Location = new System.Drawing.Point(7, 170);
            this.laenge_label.Name = "laenge_label";
            this.laenge_label.Size = new System.Drawing.Size(40, 13);
            this.laenge_label.TabIndex = 10;
            this.laenge_label.Text = "Länge:";
            // 
            // generator_button
            // 
            this.generator_button.Location = new System.Drawing.Point(3, 201);
            this.generator_button.Name = "generator_button";
            this.generator_button.Size = new System.Drawing.Size(269, 23);
            this.generator_button.TabIndex = 14;
            this.generator_button.Text = "RegEx generieren";
            this.generator_button.UseVisualStyleBackColor = true;
            this.generator_button.Click += new System.EventHandler(this.generator_button_Click);
            // 
            // suffix_textBox
            // 
            this.suffix_textBox.Location = new System.Drawing.Point(181, 139);
            this.suffix_textBox.Name = "suffix_textBox";
            this.suffix_textBox.Size = new System.Drawing.Size(72, 20);
            this.suffix_textBox.TabIndex = 9;
            // 
            // suffix_label
            // 
            this.suffix_label.AutoSize = true;
            this.suffix_label.Location = new System.Drawing.Point(139, 142);
            this.suffix_label.Name = "suffix_label";
            this.suffix_label.Size = new System.Drawing.Size(36, 13);
            this.suffix_label.TabIndex = 8;
            this.suffix_label.Text = "Suffix:";
            // 
            // prefix_textBox
            // 
            this.prefix_textBox.Location = new System.Drawing.Point(49, 139);
            this.prefix_textBox.Name = "prefix_textBox";
            this.prefix_textBox.Size = new System.Drawing.Size(72, 20);
            this.prefix_textBox.TabIndex = 7;
            // 
            // prefix_label
            // 
            this.prefix_label.AutoSize = true;
            this.prefix_label.Location = new System.Drawing.Point(7, 142);
            this.prefix_label.Name = "prefix_label";
            this.prefix_label.Size = new System.Drawing.Size(36, 13);
            this.prefix_label.TabIndex = 6;
            this.prefix_label.Text = "Präfix:";
            // 
            // weitere_zeichen_textBox
            // 
            this.weitere_zeichen_textBox.Enabled = false;
            this.weitere_zeichen_textBox.Location = new System.Drawing.Point(27, 109);
            this.weitere_zeichen_textBox.Name = "weitere_zeichen_textBox";
            this.weitere_zeichen_textBox.Size = new System.Drawing.Size(226, 20);
            this.weitere_zeichen_textBox.TabIndex = 5;
            // 
            // weitere_zeichen_checkBox
            // 
            this.weitere_zeichen_checkBox.AutoSize = true;
            this.weitere_zeichen_checkBox.Location = new System.Drawing.Point(10, 91);
            this.weitere_zeichen_checkBox.Name = "weitere_zeichen_checkBox";
            this.weitere_zeichen_checkBox.Size = new System.Drawing.Size(111, 17);
            this.weitere_zeichen_checkBox.TabIndex = 4;
            this.weitere_zeichen_checkBox.Text = "Weitere Zeichen...";
            this.weitere_zeichen_checkBox.UseVisualStyleBackColor = true;
            this.weitere_zeichen_checkBox.CheckedChanged += new System.EventHandler(this.weitere_zeichen_checkBox_CheckedChanged);
            // 
            // kleinbuchstaben_checkBox
            // 
            this.kleinbuchstaben_checkBox.AutoSize = true;
            this.kleinbuchstaben_checkBox.Location = new System.Drawing.Point(10, 68);
            this.kleinbuchstaben_checkBox.Name = "kleinbuchstaben_checkBox";
            this.kleinbuchstaben_checkBox.Size = new System.Drawing.Size(105, 17);
            this.kleinbuchstaben_checkBox.TabIndex = 3;
            this.kleinbuchstaben_checkBox.Text = "Kleinbuchstaben";
            this.kleinbuchstaben_checkBox.UseVisualStyleBackColor = true;
            // 
            // grossbuchstaben_checkBox
            // 
            this.grossbuchstaben_checkBox.AutoSize = true;
            this.grossbuchstaben_checkBox.Location = new System.Drawing.Point(10, 45);
            this.grossbuchstaben_checkBox.Name = "grossbuchstaben_checkBox";
            this.grossbuchstaben_checkBox.Size = new System.Drawing.Size(105, 17);
            this.grossbuchstaben_checkBox.TabIndex = 2;
            this.grossbuchstaben_checkBox.Text = "Großbuchstaben";
            this.grossbuchstaben_checkBox.UseVisualStyleBackColor = true;
            // 
            // inhalt_label
            // 
            this.inhalt_label.AutoSize = true;
            this.inhalt_label.Location = new System.Drawing.Point(7, 6);
            this.inhalt_label.Name = "inhalt_label";
            this.inhalt_label.Size = new System.Drawing.Size(36, 13);
            this.inhalt_label.TabIndex = 0;
            this.inhalt_label.Text = "Inhalt:";
            // 
            // ziffern_checkBox
            // 
            this.ziffern_checkBox.AutoSize = true;
            this.ziffern_checkBox.Location = new System.Drawing.Point(10, 22);
            this.ziffern_checkBox.Name = "ziffern_checkBox";
            this.ziffern_checkBox.Size = new System.Drawing.Size(56, 17);
            this.ziffern_checkBox.TabIndex = 1;
            this.ziffern_checkBox.Text = "Ziffern";
            this.ziffern_checkBox.UseVisualStyleBackColor = true;
            // 
            // test_panel
            // 
            this.test_panel.BackColor = System.Drawing.SystemColors.Control;
            this.test_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.test_panel.Controls.Add(this.ergebnis_label);
            this.test_panel.Controls.Add(this.uebernahme_button);
            this.test_panel.Controls.Add(this.ergebnis_text_label);
            this.test_panel.Controls.Add(this.test_textBox);
            this.test_panel.Controls.Add(this.test_label);
            this.test_panel.Controls.Add(this.regex_textBox);
            this.test_panel.Controls.Add(this.regex_label);
            this.test_panel.Location = new System.Drawing.Point(2, 233);
            this.test_panel.Name = "test_panel";
            this.test_panel.Size = new System.Drawing.Size(277, 110);
            this.test_panel.TabIndex = 1;
            // 
            // ergebnis_label
            // 
            this.ergebnis_label.AutoSize = true;
            this.ergebnis_label.Location = new System.Drawing.Point(97, 57);
            this.ergebnis_label.Name = "ergebnis_label";
            this.ergebnis_label.Size = new System.Drawing.Size(25, 13);
            this.ergebnis_label.TabIndex = 20;
            this.ergebnis_label.Text = "???";
            // 
            // uebernahme_button
            // 
            this.uebernahme_button.Location = new System.Drawing.Point(3, 81);
            this.uebernahme_button.Name = "uebernahme_button";
            this.uebernahme_button.Size = new System.Drawing.Size(269, 23);
            this.uebernahme_button.TabIndex = 21;
            this.uebernahme_button.Text = "RegEx übernehmen...";
            this.uebernahme_button.UseVisualStyleBackColor = true;
            this.uebernahme_button.Click += new System.EventHandler(this.uebernahme_button_Click);
            // 
            // ergebnis_text_label
            // 
            this.ergebnis_text_label.AutoSize = true;
            this.ergebnis_text_label.Location = new System.Drawing.Point(47, 57);
            this.ergebnis_text_label.Name = "ergebnis_text_label";
            this.ergebnis_text_label.Size = new System.Drawing.Size(51, 13);
            this.ergebnis_text_label.TabIndex = 19;
            this.ergebnis_text_label.Text = "Ergebnis:";
            // 
            // test_textBox
            // 
            this.test_textBox.Location = new System.Drawing.Point(50, 34);
            this.test_textBox.Name = "test_textBox";
            this.test_textBox.Size = new System.Drawing.Size(203, 20);
            this.test_textBox.TabIndex = 18;
            this.test_textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.test_textBox_KeyUp);
            // 
            // test_label
            // 
            this.test_label.AutoSize = true;
            this.test_label.Location = new System.Drawing.Point(3, 37);
            this.test_label.Name = "test_label";
            this.test_label.Size = new System.Drawing.Size(31, 13);
            this.test_label.TabIndex = 17;
            this.test_label.Text = "Test:";
            // 
            // regex_textBox
            // 
            this.regex_textBox.Location = new System.Drawing.Point(50, 8);
            this.regex_textBox.Name = "regex_textBox";
            this.regex_textBox.Size = new System.Drawing.Size(203, 20);
            this.regex_textBox.TabIndex = 16;
            this.regex_textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.regex_textBox_KeyUp);
            // 
            // regex_label
            // 
            this.regex_label.AutoSize = true;
            this.regex_label.Location = new System.Drawing.Point(3, 11);
            this.regex_label.Name = "regex_label";
            this.regex_label.Size = new System.Drawing.Size(42, 13);
            this.regex_label.TabIndex = 15;
            this.regex_label.Text = "RegEx:";
            // 
            // BarcodeProfil_RegExAssist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(281, 345);
            this.Controls.Add(this.test_panel);
            this.Controls.Add(this.generator_panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BarcodeProfil_RegExAssist";
            this.Text = "CalreTo <version> - RegEx-Assistent";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BarcodeProfil_RegExAssist_FormClosed);
            this.Load += new System.EventHandler(this.BarcodeProfil_RegExAssist_Load);
            this.generator_panel.ResumeLayout(false);
            this.generator_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.laenge_numericUpDown)).EndInit();
            this.test_panel.ResumeLayout(false);
            this.test_panel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel generator_panel;
        private System.Windows.Forms.Button generator_button;
        private System.Windows.Forms.TextBox suffix_textBox;
        private System.Windows.Forms.Label suffix_label;
        private System.Windows.Forms.TextBox prefix_textBox;
        private System.Windows.Forms.Label prefix_label;
        private System.Windows.Forms.TextBox weitere_zeichen_textBox;
        private System.Windows.Forms.CheckBox weitere_zeichen_checkBox;
        private System.Windows.Forms.CheckBox kleinbuchstaben_checkBox;
        private System.Windows.Forms.CheckBox grossbuchstaben_checkBox;
        private System.Windows.Forms.Label inhalt_label;
        private System.Windows.Forms.CheckBox ziffern_checkBox;
        private System.Windows.Forms.Label laenge_hinweis_label;
        private System.Windows.Forms.NumericUpDown laenge_numericUpDown;
        private System.Windows.Forms.CheckBox laenge_checkBox;
        private System.Windows.Forms.Label laenge_label;
        private System.Windows.Forms.Panel test_panel;
        private System.Windows.Forms.Button uebernahme_button;
        private System.Windows.Forms.Label ergebnis_text_label;
        private System.Windows.Forms.TextBox test_textBox;
        private System.Windows.Forms.Label test_label;
        private System.Windows.Forms.TextBox regex_textBox;
        private System.Windows.Forms.Label regex_label;
        private System.Windows.Forms.Label ergebnis_label;
    }
}
