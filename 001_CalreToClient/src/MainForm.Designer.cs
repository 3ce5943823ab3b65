namespace CalreTo.Client {
    internal partial class MainForm {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button start_button;
        private System.Windows.Forms.Button config_button;
        private System.Windows.Forms.ProgressBar status_progressBar;
        private System.Windows.Forms.Label status_label;
        private System.Windows.Forms.Label profil_label;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.start_button = new System.Windows.Forms.Button();
            this.config_button = new System.Windows.Forms.Button();
            this.status_progressBar = new System.Windows.Forms.ProgressBar();
            this.status_label = new System.Windows.Forms.Label();
            this.profil_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // start_button
            // 
            this.start_button.Enabled = false;
            this.start_button.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.start_button.Location = new System.Drawing.Point(3, 3);
            this.start_button.Name = "start_button";
            this.start_button.Size = new System.Drawing.Size(309, 37);
            this.start_button.TabIndex = 0;
            this.start_button.Text = "Profile manuell starten...";
            this.start_button.UseVisualStyleBackColor = true;
            this.start_button.Click += new System.EventHandler(this.start_button_Click);
            // 
            // config_button
            // 
            this.config_button.Enabled = false;
            this.config_button.ForeColor = System.Drawing.Color.Maroon;
            this.config_button.Location = new System.Drawing.Point(318, 3);
            this.config_button.Name = "config_button";
            this.config_button.Size = new System.Drawing.Size(116, 37);
            this.config_button.TabIndex = 1;
            this.config_button.Text = "Einstellungen";
            this.config_button.UseVisualStyleBackColor = true;
            this.config_button.Click += new System.EventHandler(this.config_button_Click);
            // 
            // status_progressBar
            // 
            this.status_progressBar.Location = new System.Drawing.Point(3, 53);
            this.status_progressBar.Name = "status_progressBar";
            this.status_progressBar.Size = new System.Drawing.Size(431, 23);
            this.status_progressBar.TabIndex = 2;
            // 
            // status_label
            // 
            this.status_label.AutoSize = true;
            this.status_label.Location = new System.Drawing.Point(0, 92);
            this.status_label.Name = "status_label";
            this.status_label.Size = new System.Drawing.Size(90, 13);
            this.status_label.TabIndex = 4;
            this.status_label.Text = "Status: Loading...";
            // 
            // profil_label
            // 
            this.profil_label.AutoSize = true;
            this.profil_label.Location = new System.Drawing.Point(0, 79);
            this.profil_label.Name = "profil_label";
            this.profil_label.Size = new System.Drawing.Size(33, 13);
            this.profil_label.TabIndex = 3;
            this.profil_label.Text = "Profil:";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 107);
            this.Controls.Add(this.profil_label);
            this.Controls.Add(this.start_button);
            this.Controls.Add(this.config_button);
            this.Controls.Add(this.status_progressBar);
            this.Controls.Add(this.status_label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "CalreTo <version>";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
