using System.Drawing;
using System.Windows.Forms;
using System;

namespace CalreTo.Client
{
    partial class Protokoll
    {
        private System.ComponentModel.IContainer components;

        private Panel protokoll_panel;
        private Panel toolbar_panel;
        private RichTextBox protokoll_richTextBox;
        private Button update_button, close_button;
        private Label infos_label;
        private Button save_button;
        private CheckBox wordwrap_checkBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Protokoll));
            this.protokoll_panel = new System.Windows.Forms.Panel();
            this.protokoll_richTextBox = new System.Windows.Forms.RichTextBox();
            this.toolbar_panel = new System.Windows.Forms.Panel();
            this.wordwrap_checkBox = new System.Windows.Forms.CheckBox();
            this.save_button = new System.Windows.Forms.Button();
            this.infos_label = new System.Windows.Forms.Label();
            this.close_button = new System.Windows.Forms.Button();
            this.update_button = new System.Windows.Forms.Button();
            this.protokoll_panel.SuspendLayout();
            this.toolbar_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // protokoll_panel
            // 
            this.protokoll_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.protokoll_panel.Controls.Add(this.protokoll_richTextBox);
            this.protokoll_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.protokoll_panel.Location = new System.Drawing.Point(0, 0);
            this.protokoll_panel.Name = "protokoll_panel";
            this.protokoll_panel.Size = new System.Drawing.Size(1084, 611);
            this.protokoll_panel.TabIndex = 0;
            // 
            // protokoll_richTextBox
            // 
            this.protokoll_richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.protokoll_richTextBox.BackColor = System.Drawing.Color.Black;
            this.protokoll_richTextBox.Font = new System.Drawing.Font("Consolas", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.protokoll_richTextBox.ForeColor = System.Drawing.Color.White;
            this.protokoll_richTextBox.Location = new System.Drawing.Point(1, 1);
            this.protokoll_richTextBox.Name = "protokoll_richTextBox";
            this.protokoll_richTextBox.ReadOnly = true;
            this.protokoll_richTextBox.Size = new System.Drawing.Size(1080, 580);
            this.protokoll_richTextBox.TabIndex = 0;
            this.protokoll_richTextBox.Text = "";
            this.protokoll_richTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.protokoll_richTextBox_KeyDown);
            this.protokoll_richTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.protokoll_richTextBox_MouseDown);
            // 
            // toolbar_panel
            // 
            this.toolbar_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolbar_panel.Controls.Add(this.wordwrap_checkBox);
            this.toolbar_panel.Controls.Add(this.save_button);
            this.toolbar_panel.Controls.Add(this.infos_label);
            this.toolbar_panel.Controls.Add(this.close_button);
            this.toolbar_panel.Controls.Add(this.update_button);
            this.toolbar_panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolbar_panel.Location = new System.Drawing.Point(0, 580);
            this.toolbar_panel.Name = "toolbar_panel";
            this.toolbar_panel.Size = new System.Drawing.Size(1084, 31);
            this.toolbar_panel.TabIndex = 1;
            // 
            // wordwrap_checkBox
            // 
            this.wordwrap_checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wordwrap_checkBox.AutoSize = true;
            this.wordwrap_checkBox.Checked = true;
            this.wordwrap_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wordwrap_checkBox.Location = new System.Drawing.Point(841, 7);
            this.wordwrap_checkBox.Name = "wordwrap_checkBox";
            this.wordwrap_checkBox.Size = new System.Drawing.Size(102, 17);
            this.wordwrap_checkBox.TabIndex = 3;
            this.wordwrap_checkBox.Text = "Zeilenumbruch?";
            this.wordwrap_checkBox.UseVisualStyleBackColor = true;
            this.wordwrap_checkBox.CheckedChanged += new System.EventHandler(this.wordwrap_checkBox_CheckedChanged);
            // 
            // save_button
            // 
            this.save_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.save_button.Location = new System.Drawing.Point(3, 3);
            this.save_button.Name = "save_button";
            this.save_button.Size = new System.Drawing.Size(164, 23);
            this.save_button.TabIndex = 0;
            this.save_button.Text = "Protokoll in Datei speichern";
            this.save_button.UseVisualStyleBackColor = true;
            this.save_button.Click += new System.EventHandler(this.save_button_Click);
            // 
            // infos_label
            // 
            this.infos_label.AutoSize = true;
            this.infos_label.Location = new System.Drawing.Point(309, 8);
            this.infos_label.Name = "infos_label";
            this.infos_label.Size = new System.Drawing.Size(344, 13);
            this.infos_label.TabIndex = 2;
            this.infos_label.Text = "Max. Anzahl Zeilen: <max_zeilen>; Letzte Aktualisierung: <last_update>";
            // 
            // close_button
            // 
            this.close_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.close_button.ForeColor = System.Drawing.Color.Maroon;
            this.close_button.Location = new System.Drawing.Point(949, 3);
            this.close_button.Name = "close_button";
            this.close_button.Size = new System.Drawing.Size(130, 23);
            this.close_button.TabIndex = 4;
            this.close_button.Text = "Fenster schließen";
            this.close_button.UseVisualStyleBackColor = true;
            this.close_button.Click += new System.EventHandler(this.close_button_Click);
            // 
            // update_button
            // 
            this.update_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.update_button.Location = new System.Drawing.Point(173, 3);
            this.update_button.Name = "update_button";
            this.update_button.Size = new System.Drawing.Size(130, 23);
            this.update_button.TabIndex = 1;
            this.update_button.Text = "Protokoll aktualisieren";
            this.update_button.UseVisualStyleBackColor = true;
            this.update_button.Click += new System.EventHandler(this.update_button_Click);
            // 
            // Protokoll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 611);
            this.Controls.Add(this.toolbar_panel);
            this.Controls.Add(this.protokoll_panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(950, 100);
            this.Name = "Protokoll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CalreTo <version> - Protokoll";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Protokoll_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Protokoll_FormClosed);
            this.Shown += new System.EventHandler(this.Protokoll_Shown);
            this.protokoll_panel.ResumeLayout(false);
            this.toolbar_panel.ResumeLayout(false);
            this.toolbar_panel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
