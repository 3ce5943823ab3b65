/*
 * Asks the user for a new designation text in a modal dialog and returns it. GetBezeichnung stores
 * the old text in bezeichnung_new before showing the form, and Load copies it into the text box.
 * Only the OK path, by button or the Return key, overwrites it, so Abbruch, Escape or closing the
 * window return the old text unchanged.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CalreTo.Client
{
    internal class BarcodeProfil_Bezeichnung_Aendern : Form
    {
        private System.ComponentModel.IContainer components;
        private Label bezeichnung_label;
        private TextBox bezeichnung_textBox;
        private Button ok_button;
        private Button abbruch_button;
        /// <summary>
        /// Carries the old text into the dialog and the accepted text out; GetBezeichnung reads it
        /// after ShowDialog returns.
        /// </summary>
        private string bezeichnung_new;

        private BarcodeProfil_Bezeichnung_Aendern()
        {
            InitializeComponent();
        }

        internal static string GetBezeichnung(string bezeichnung_old)
        {
            var BarcodeProfil_Bezeichnung_Ändern = new BarcodeProfil_Bezeichnung_Aendern()
            {
                StartPosition = FormStartPosition.CenterParent,
                bezeichnung_new = bezeichnung_old
            };
            BarcodeProfil_Bezeichnung_Ändern.ShowDialog();
            return BarcodeProfil_Bezeichnung_Ändern.bezeichnung_new;
        }

        private void BarcodeProfil_Bezeichnung_Aendern_Load(object sender, EventArgs e)
        {
            Shared.Shared_Tools.SetFormVersionText(this);
            bezeichnung_textBox.Text = bezeichnung_new;
            // Puts the caret after the last character with nothing selected, so typing continues
            // the existing text.
            bezeichnung_textBox.Select(bezeichnung_textBox.Text.Length, 0);
        }

        private void BarcodeProfil_Bezeichnung_Aendern_FormClosed(object sender, FormClosedEventArgs e)
        {
            Shared.Shared_Tools.RunGC();
        }

        private void ok_button_Click(object sender, EventArgs e)
        {
            // The text is taken exactly as entered, without trimming, so an empty box returns an
            // empty string.
            bezeichnung_new = bezeichnung_textBox.Text;
            Close();
        }

        private void abbruch_button_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bezeichnung_textBox_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Return and Escape reuse the button handlers, which ignore sender and e, so
                    // null and an empty EventArgs are enough.
                    ok_button_Click(null, new EventArgs());
                    break;
                case Keys.Escape:
                    abbruch_button_Click(null, new EventArgs());
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeProfil_Bezeichnung_Aendern));
            this.bezeichnung_label = new System.Windows.Forms.Label();
            this.bezeichnung_textBox = new System.Windows.Forms.TextBox();
            this.ok_button = new System.Windows.Forms.Button();
            this.abbruch_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bezeichnung_label
            // 
            this.bezeichnung_label.AutoSize = true;
            this.bezeichnung_label.Location = new System.Drawing.Point(12, 15);
            this.bezeichnung_label.Name = "bezeichnung_label";
            this.bezeichnung_label.Size = new System.Drawing.Size(72, 13);
            this.bezeichnung_label.TabIndex = 0;
            this.bezeichnung_label.Text = "Bezeichnung:";
            // 
            // bezeichnung_textBox
            // 
            this.bezeichnung_textBox.Location = new System.Drawing.Point(90, 12);
            this.bezeichnung_textBox.Name = "bezeichnung_textBox";
            this.bezeichnung_textBox.Size = new System.Drawing.Size(310, 20);
            this.bezeichnung_textBox.TabIndex = 1;
            this.bezeichnung_textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.bezeichnung_textBox_KeyUp);
            // 
            // ok_button
            // 
            this.ok_button.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.ok_button.Location = new System.Drawing.Point(15, 44);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(279, 23);
            this.ok_button.TabIndex = 2;
            this.ok_button.Text = "Bezeichnung übernehmen...";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // abbruch_button
            // 
            this.abbruch_button.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.abbruch_button.Location = new System.Drawing.Point(295, 44);
            this.abbruch_button.Name = "abbruch_button";
            this.abbruch_button.Size = new System.Drawing.Size(105, 23);
            this.abbruch_button.TabIndex = 3;
            this.abbruch_button.Text = "Abbruch";
            this.abbruch_button.UseVisualStyleBackColor = true;
            this.abbruch_button.Click += new System.EventHandler(this.abbruch_button_Click);
            // 
            // BarcodeProfil_Bezeichnung_Aendern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 78);
            this.Controls.Add(this.abbruch_button);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.bezeichnung_textBox);
            this.Controls.Add(this.bezeichnung_label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BarcodeProfil_Bezeichnung_Aendern";
            this.Text = "CalreTo <version> - Bezeichnung ändern...";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BarcodeProfil_Bezeichnung_Aendern_FormClosed);
            this.Load += new System.EventHandler(this.BarcodeProfil_Bezeichnung_Aendern_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
