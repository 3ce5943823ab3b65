/*
 * Shows a small modal dialog for editing a numeric range (von/bis) of a named barcode profile
 * field and returns the result through ref parameters. The static BereichAendern builds the form,
 * fills the name label and both spinners, and blocks on ShowDialog. It copies the fields von and
 * bis back only when ok_button_Click has set ok, so Abbruch or closing the window leaves the
 * caller's values untouched.
 */
using System;
using System.Windows.Forms;

namespace CalreTo.Client
{
    internal class BarcodeProfil_Bereich_Aendern : Form
    {
        /// <summary>
        /// Set only by ok_button_Click; BereichAendern reads it after ShowDialog returns to decide
        /// whether to copy von and bis back.
        /// </summary>
        private bool ok;
        private short von = 1;
        private short bis = 100;
        private System.ComponentModel.IContainer components;
        private Label feldname_label;
        private Label feldname_value_label;
        private Label von_label;
        private Label bis_label;
        private NumericUpDown von_numericUpDown;
        private NumericUpDown bis_numericUpDown;
        private Button ok_button;
        private Button abbruch_button;
        private Panel panel1;
        private Label label1;

        private BarcodeProfil_Bereich_Aendern()
        {
            InitializeComponent();
        }

        private void BarcodeProfil_Bereich_Aendern_Load(object sender, EventArgs e)
        {
            Shared.Shared_Tools.SetFormVersionText(this);
        }
        private void BarcodeProfil_Bereich_Aendern_FormClosed(object sender, FormClosedEventArgs e)
        {
            Shared.Shared_Tools.RunGC();
        }

        internal static void BereichAendern(string feldname, ref short von, ref short bis)
        {
            var BereichAendern = new BarcodeProfil_Bereich_Aendern
            {
                StartPosition = FormStartPosition.CenterParent
            };
            // The width passed to Tools.ShrinkText is the gap from the name label to the von
            // column, 138 − 10 = 128 pixels at design size.
            BereichAendern.feldname_value_label.Text = Tools.ShrinkText(BereichAendern.CreateGraphics(), BereichAendern.feldname_value_label.Font, feldname, BereichAendern.von_label.Left - BereichAendern.feldname_value_label.Left);
            // The designer sets Minimum to 1 and leaves Maximum at the NumericUpDown default of
            // 100, so a von or bis outside 1..100 makes these assignments throw
            // ArgumentOutOfRangeException.
            BereichAendern.von_numericUpDown.Value = von;
            BereichAendern.bis_numericUpDown.Value = bis;
            BereichAendern.ShowDialog();
            if (BereichAendern.ok)
            {
                von = BereichAendern.von;
                bis = BereichAendern.bis;
            }
        }

        private void ok_button_Click(object sender, EventArgs e)
        {
            ok = true;
            // The short casts cannot overflow because both spinners are limited to 1..100.
            von = (short)von_numericUpDown.Value;
            bis = (short)bis_numericUpDown.Value;
            Close();
        }

        private void abbruch_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeProfil_Bereich_Aendern));
            this.feldname_label = new System.Windows.Forms.Label();
            this.feldname_value_label = new System.Windows.Forms.Label();
            this.von_label = new System.Windows.Forms.Label();
            this.bis_label = new System.Windows.Forms.Label();
            this.von_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.bis_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ok_button = new System.Windows.Forms.Button();
            this.abbruch_button = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.von_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bis_numericUpDown)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // feldname_label
            // 
            this.feldname_label.AutoSize = true;
            this.feldname_label.Location = new System.Drawing.Point(10, 12);
            this.feldname_label.Name = "feldname_label";
            this.feldname_label.Size = new System.Drawing.Size(56, 13);
            this.feldname_label.TabIndex = 0;
            this.feldname_label.Text = "Feldname:";
            // 
            // feldname_value_label
            // 
            this.feldname_value_label.AutoSize = true;
            this.feldname_value_label.Location = new System.Drawing.Point(10, 30);
            this.feldname_value_label.Name = "feldname_value_label";
            this.feldname_value_label.Size = new System.Drawing.Size(35, 13);
            this.feldname_value_label.TabIndex = 1;
            this.feldname_value_label.Text = "label2";
            // 
            // von_label
            // 
            this.von_label.AutoSize = true;
            this.von_label.Location = new System.Drawing.Point(138, 12);
            this.von_label.Name = "von_label";
            this.von_label.Size = new System.Drawing.Size(28, 13);
            this.von_label.TabIndex = 2;
            this.von_label.Text = "von:";
            // 
            // bis_label
            // 
            this.bis_label.AutoSize = true;
            this.bis_label.Location = new System.Drawing.Point(221, 12);
            this.bis_label.Name = "bis_label";
            this.bis_label.Size = new System.Drawing.Size(23, 13);
            this.bis_label.TabIndex = 3;
            this.bis_label.Text = "bis:";
            // 
            // von_numericUpDown
            // 
            this.von_numericUpDown.Location = new System.Drawing.Point(141, 28);
            this.von_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.von_numericUpDown.Name = "von_numericUpDown";
            this.von_numericUpDown.Size = new System.Drawing.Size(57, 20);
            this.von_numericUpDown.TabIndex = 4;
            this.von_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // bis_numericUpDown
            // 
            this.bis_numericUpDown.Location = new System.Drawing.Point(224, 28);
            this.bis_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.bis_numericUpDown.Name = "bis_numericUpDown";
            this.bis_numericUpDown.Size = new System.Drawing.Size(57, 20);
            this.bis_numericUpDown.TabIndex = 5;
            this.bis_numericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // ok_button
            // 
            this.ok_button.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.ok_button.Location = new System.Drawing.Point(2, 66);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(214, 23);
            this.ok_button.TabIndex = 6;
            this.ok_button.Text = "Bereich übernehmen...";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // abbruch_button
            // 
            this.abbruch_button.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.abbruch_button.Location = new System.Drawing.Point(219, 66);
            this.abbruch_button.Name = "abbruch_button";
            this.abbruch_button.Size = new System.Drawing.Size(77, 23);
            this.abbruch_button.TabIndex = 7;
            this.abbruch_button.Text = "Abbruch";
            this.abbruch_button.UseVisualStyleBackColor = true;
            this.abbruch_button.Click += new System.EventHandler(this.abbruch_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.feldname_label);
            this.panel1.Controls.Add(this.von_label);
            this.panel1.Controls.Add(this.bis_numericUpDown);
            this.panel1.Controls.Add(this.bis_label);
            this.panel1.Controls.Add(this.von_numericUpDown);
            this.panel1.Controls.Add(this.feldname_value_label);
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(294, 62);
            this.panel1.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(207, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "-";
            // 
            // BarcodeProfil_Bereich_Aendern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 90);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.abbruch_button);
            this.Controls.Add(this.ok_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BarcodeProfil_Bereich_Aendern";
            this.Text = "CalreTo <version> - Bereich ändern...";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BarcodeProfil_Bereich_Aendern_FormClosed);
            this.Load += new System.EventHandler(this.BarcodeProfil_Bereich_Aendern_Load);
            ((System.ComponentModel.ISupportInitialize)(this.von_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bis_numericUpDown)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
