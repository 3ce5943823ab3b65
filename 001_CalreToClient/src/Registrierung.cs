/*
 * Shows the license and server feature status fetched over an IRemoting connection, and lets the
 * user import a new license file. On Load, UpdateLicInfos reads the license infos and the feature
 * reply and writes them into display-only labels and checkboxes. The import button reads the
 * BINARY element of a chosen XML file into the shared Config, sends that config back through
 * SetConfig, and then reruns UpdateLicInfos so the display shows the new license. Errors on either
 * path are caught and shown in a message box instead of being passed on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using CalreTo.Shared;
using CalreTo.Remoting;

namespace CalreTo.Client {

    internal class Registrierung : Form {

        /// <summary>
        /// Config object handed in by the caller. The import button overwrites its lizenz field, so
        /// the caller's instance sees that change too.
        /// </summary>
        private readonly Config config;
        private readonly IRemoting remoting;

        private IContainer components;
        private Panel panel;
        private Button load_license_button;
        private Label lizenznehmer_text;
        private Label lizenznehmer_label;
        private Label lizenztyp_text;
        private Label lizenztyp_label;
        private Label produkt_text;
        private Label produkt_label;
        private Label gueltig_bis_text;
        private Label gueltig_bis_label;
        private GroupBox allgemein_groupBox;
        private GroupBox module_groupBox;
        private Label autoindex_label;
        private CheckBox autoindex_checkBox;
        private Label barcode_label;
        private CheckBox barcode_checkBox;
        private Label status_text;
        private Label status_label;
        private CheckBox quickfinder_checkBox;
        private Label quickfinder_label;
        private Label import_label;
        private CheckBox import_checkBox;
        private GroupBox feature_groupBox;
        private CheckBox servicesocket_checkBox;
        private Label servicesocket_label;
        private CheckBox fail2ban_checkBox;
        private Label fail2ban_label;
        private CheckBox ocr_checkBox;
        private Label ocr_label;
        private CheckBox imagemagick_checkBox;
        private Label imagemagick_label;
        private CheckBox office_checkBox;
        private Label office_label;
        private CheckBox email_checkBox;
        private Label email_label;
        private Label autoindex_level_label;
        private Label import_level_label;

        internal Registrierung(Config config, IRemoting remoting) {           
            // InitializeComponent runs first so that all controls and the form's title exist
            // before the fields are set and SetFormVersionText receives the form.
            InitializeComponent();

            this.config = config;
            this.remoting = remoting;

            Shared_Tools.SetFormVersionText(this);
        }

        private void Registrierung_Load(object sender, EventArgs e) {
            UpdateLicInfos();
        }

        private void Registrierung_FormClosed(object sender, FormClosedEventArgs e) {
            Shared_Tools.RunGC();
        }

        #region - eigene Funktionen -

        /// <summary>
        /// Both remote calls finish before any control is touched, so a failure there leaves the
        /// placeholder or previous values unchanged. An exception later on, for example from a null
        /// owner string, leaves the controls set so far already updated.
        /// </summary>
        private void UpdateLicInfos() {
            try {
                LicenseInfos lizenz_infos = remoting.GetLicenseInfos();
                Feature_Reply feature_reply = remoting.GetFeatures();

                this.produkt_text.Text = lizenz_infos.license_validfor;
                this.lizenztyp_text.Text = lizenz_infos.license_typ;
                // Labels treat a single & as a mnemonic marker, so each one is doubled: "A & B"
                // becomes "A && B" and displays with its ampersand.
                this.lizenznehmer_text.Text = lizenz_infos.license_owner.Replace("&", "&&");

                this.gueltig_bis_text.Text = lizenz_infos.license_validto.ToString(Const.DateTime_Format_Date_deDE);
                // The formatted date is overwritten for the two sentinel values: MinValue shows
                // nothing and MaxValue shows "unbegrenzt". These checks must stay after the
                // formatting line.
                if (lizenz_infos.license_validto == DateTime.MinValue) {
                    this.gueltig_bis_text.Text = "";
                }
                if (lizenz_infos.license_validto == DateTime.MaxValue) {
                    this.gueltig_bis_text.Text = "unbegrenzt";
                }

                this.import_checkBox.Checked = lizenz_infos.license_contains_import;
                this.barcode_checkBox.Checked = lizenz_infos.license_contains_barcode;
                this.autoindex_checkBox.Checked = lizenz_infos.license_contains_autoindex;
                this.quickfinder_checkBox.Checked = lizenz_infos.license_contains_quickfinder;
                this.import_level_label.Text = "L:" + lizenz_infos.license_level_import.ToString();
                // A level of 0 keeps the label hidden, as the designer starts it. A level of 3
                // shows "L:3".
                this.import_level_label.Visible = lizenz_infos.license_level_import != 0;
                this.autoindex_level_label.Text = "L:" + lizenz_infos.license_level_autoindex.ToString();
                this.autoindex_level_label.Visible = lizenz_infos.license_level_autoindex != 0;

                // Checked reflects Enabled, while the background colour reflects Available, so one
                // box can show both states, for example checked but red when a feature is enabled
                // yet not available. The designer sets AutoCheck to false, so users cannot toggle
                // these boxes.
                this.servicesocket_checkBox.Checked = feature_reply.servicesocket.Enabled;
                this.fail2ban_checkBox.Checked = feature_reply.fail2ban.Enabled;
                this.ocr_checkBox.Checked = feature_reply.ocr.Enabled;
                this.imagemagick_checkBox.Checked = feature_reply.imagemagick.Enabled;
                this.office_checkBox.Checked = feature_reply.office.Enabled;
                this.email_checkBox.Checked = feature_reply.email.Enabled;

                this.servicesocket_checkBox.BackColor = feature_reply.servicesocket.Available ? Color.Green : Color.Red;
                this.fail2ban_checkBox.BackColor = feature_reply.fail2ban.Available ? Color.Green : Color.Red;
                this.ocr_checkBox.BackColor = feature_reply.ocr.Available ? Color.Green : Color.Red;
                this.imagemagick_checkBox.BackColor = feature_reply.imagemagick.Available ? Color.Green : Color.Red;
                this.office_checkBox.BackColor = feature_reply.office.Available ? Color.Green : Color.Red;
                this.email_checkBox.BackColor = feature_reply.email.Available ? Color.Green : Color.Red;

                this.status_text.Text = lizenz_infos.license_is_valid ? "gültig" : "NICHT gültig";
                this.status_text.ForeColor = lizenz_infos.license_is_valid ? Color.DarkGreen : Color.Red;
            } catch (Exception e) {
                MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + e.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        private void load_license_button_Click(object sender, EventArgs e) {
            try {
                OpenFileDialog dialog = new OpenFileDialog {
                    Filter = "CalreTo Lizenz Datei|*.xml"
                };

                // Cancelling the dialog leaves both config and the display untouched.
                if (dialog.ShowDialog() == DialogResult.OK) {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, loading does not fetch external resources referenced by
                    // the file.
                    doc.XmlResolver = null;
                    doc.Load(dialog.FileName);

                    XmlElement root = doc.DocumentElement;
                    // The indexer returns the first child element named BINARY. If there is none
                    // it yields null, and the resulting exception lands in the catch below with
                    // the generic import message.
                    config.lizenz = root["BINARY"].InnerText;

                    // config is changed before SetConfig is called, so if the remote call throws,
                    // the local Config already holds the new license text while the display is not
                    // refreshed.
                    remoting.SetConfig(config);
                    UpdateLicInfos();
                }
            } catch (Exception) {
                MessageBox.Show("Die Lizenzdatei konnte nicht importiert werden.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the control tree. Value labels start as "???" and the level labels start hidden
        /// until UpdateLicInfos fills them, and the Load, FormClosed and button Click handlers are
        /// attached here.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Registrierung));
            this.panel = new Panel();
            this.feature_groupBox = new GroupBox();
            this.email_checkBox = new CheckBox();
            this.email_label = new Label();
            this.office_checkBox = new CheckBox();
            this.office_label = new Label();
            this.imagemagick_checkBox = new CheckBox();
            this.imagemagick_label = new Label();
            this.ocr_checkBox = new CheckBox();
            this.ocr_label = new Label();
            this.fail2ban_checkBox = new CheckBox();
            this.fail2ban_label = new Label();
            this.servicesocket_checkBox = new CheckBox();
            this.servicesocket_label = new Label();
            this.status_text = new Label();
            this.status_label = new Label();
            this.module_groupBox = new GroupBox();
            this.autoindex_level_label = new Label();
            this.import_level_label = new Label();
            this.import_label = new Label();
            this.import_checkBox = new CheckBox();
            this.quickfinder_checkBox = new CheckBox();
            this.quickfinder_label = new Label();
            this.autoindex_label = new Label();
            this.autoindex_checkBox = new CheckBox();
            this.barcode_label = new Label();
            this.barcode_checkBox = new CheckBox();
            this.allgemein_groupBox = new GroupBox();
            this.produkt_label = new Label();
            this.gueltig_bis_text = new Label();
            this.lizenznehmer_label = new Label();
            this.gueltig_bis_label = new Label();
            this.lizenznehmer_text = new Label();
            this.produkt_text = new Label();
            this.lizenztyp_label = new Label();
            this.lizenztyp_text = new Label();
            this.load_license_button = new Button();
            this.panel.SuspendLayout();
            this.feature_groupBox.SuspendLayout();
            this.module_groupBox.SuspendLayout();
            this.allgemein_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BorderStyle = BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.feature_groupBox);
            this.panel.Controls.Add(this.status_text);
            this.panel.Controls.Add(this.status_label);
            this.panel.Controls.Add(this.module_groupBox);
            this.panel.Controls.Add(this.allgemein_groupBox);
            this.panel.Location = new Point(1, 1);
            this.panel.Name = "panel";
            this.panel.Size = new Size(346, 283);
            this.panel.TabIndex = 0;
            // 
            // feature_groupBox
            // 
            this.feature_groupBox.Controls.Add(this.email_checkBox);
            this.feature_groupBox.Controls.Add(this.email_label);
            this.feature_groupBox.Controls.Add(this.office_checkBox);
            this.feature_groupBox.Controls.Add(this.office_label);
            this.feature_groupBox.Controls.Add(this.imagemagick_checkBox);
            this.feature_groupBox.Controls.Add(this.imagemagick_label);
            this.feature_groupBox.Controls.Add(this.ocr_checkBox);
            this.feature_groupBox.Controls.Add(this.ocr_label);
            this.feature_groupBox.Controls.Add(this.fail2ban_checkBox);
            this.feature_groupBox.Controls.Add(this.fail2ban_label);
            this.feature_groupBox.Controls.Add(this.servicesocket_checkBox);
            this.feature_groupBox.Controls.Add(this.servicesocket_label);
            this.feature_groupBox.Location = new Point(10, 180);
            this.feature_groupBox.Name = "feature_groupBox";
            this.feature_groupBox.Size = new Size(324, 79);
            this.feature_groupBox.TabIndex = 2;
            this.feature_groupBox.TabStop = false;
            this.feature_groupBox.Text = "Features:";
            // 
            // email_checkBox
            // 
            this.email_checkBox.AutoCheck = false;
            this.email_checkBox.AutoSize = true;
            this.email_checkBox.Location = new Point(256, 55);
            this.email_checkBox.Name = "email_checkBox";
            this.email_checkBox.Size = new Size(15, 14);
            this.email_checkBox.TabIndex = 11;
            this.email_checkBox.UseVisualStyleBackColor = true;
            // 
            // email_label
            // 
            this.email_label.AutoSize = true;
            this.email_label.Location = new Point(175, 56);
            this.email_label.Name = "email_label";
            this.email_label.Size = new Size(39, 13);
            this.email_label.TabIndex = 10;
            this.email_label.Text = "E-Mail:";
            // 
            // office_checkBox
            // 
            this.office_checkBox.AutoCheck = false;
            this.office_checkBox.AutoSize = true;
            this.office_checkBox.Location = new Point(101, 55);
            this.office_checkBox.Name = "office_checkBox";
            this.office_checkBox.Size = new Size(15, 14);
            this.office_checkBox.TabIndex = 9;
            this.office_checkBox.UseVisualStyleBackColor = true;
            // 
            // office_label
            // 
            this.office_label.AutoSize = true;
            this.office_label.Location = new Point(17, 56);
            this.office_label.Name = "office_label";
            this.office_label.Size = new Size(38, 13);
            this.office_label.TabIndex = 8;
            this.office_label.Text = "Office:";
            // 
            // imagemagick_checkBox
            // 
            this.imagemagick_checkBox.AutoCheck = false;
            this.imagemagick_checkBox.AutoSize = true;
            this.imagemagick_checkBox.Location = new Point(256, 38);
            this.imagemagick_checkBox.Name = "imagemagick_checkBox";
            this.imagemagick_checkBox.Size = new Size(15, 14);
            this.imagemagick_checkBox.TabIndex = 7;
            this.imagemagick_checkBox.UseVisualStyleBackColor = true;
            // 
            // imagemagick_label
            // 
            this.imagemagick_label.AutoSize = true;
            this.imagemagick_label.Location = new Point(175, 38);
            this.imagemagick_label.Name = "imagemagick_label";
            this.imagemagick_label.Size = new Size(74, 13);
            this.imagemagick_label.TabIndex = 6;
            this.imagemagick_label.Text = "ImageMagick:";
            // 
            // ocr_checkBox
            // 
            this.ocr_checkBox.AutoCheck = false;
            this.ocr_checkBox.AutoSize = true;
            this.ocr_checkBox.Location = new Point(101, 38);
            this.ocr_checkBox.Name = "ocr_checkBox";
            this.ocr_checkBox.Size = new Size(15, 14);
            this.ocr_checkBox.TabIndex = 5;
            this.ocr_checkBox.UseVisualStyleBackColor = true;
            // 
            // ocr_label
            // 
            this.ocr_label.AutoSize = true;
            this.ocr_label.Location = new Point(17, 38);
            this.ocr_label.Name = "ocr_label";
            this.ocr_label.Size = new Size(33, 13);
            this.ocr_label.TabIndex = 4;
            this.ocr_label.Text = "OCR:";
            // 
            // fail2ban_checkBox
            // 
            this.fail2ban_checkBox.AutoCheck = false;
            this.fail2ban_checkBox.AutoSize = true;
            this.fail2ban_checkBox.Location = new Point(256, 21);
            this.fail2ban_checkBox.Name = "fail2ban_checkBox";
            this.fail2ban_checkBox.Size = new Size(15, 14);
            this.fail2ban_checkBox.TabIndex = 3;
            this.fail2ban_checkBox.UseVisualStyleBackColor = true;
            // 
            // fail2ban_label
            // 
            this.fail2ban_label.AutoSize = true;
            this.fail2ban_label.Location = new Point(175, 20);
            this.fail2ban_label.Name = "fail2ban_label";
            this.fail2ban_label.Size = new Size(51, 13);
            this.fail2ban_label.TabIndex = 2;
            this.fail2ban_label.Text = "Fail2Ban:";
            // 
            // servicesocket_checkBox
            // 
            this.servicesocket_checkBox.AutoCheck = false;
            this.servicesocket_checkBox.AutoSize = true;
            this.servicesocket_checkBox.BackColor = SystemColors.Control;
            this.servicesocket_checkBox.Location = new Point(101, 21);
            this.servicesocket_checkBox.Name = "servicesocket_checkBox";
            this.servicesocket_checkBox.Size = new Size(15, 14);
            this.servicesocket_checkBox.TabIndex = 1;
            this.servicesocket_checkBox.UseVisualStyleBackColor = false;
            // 
            // servicesocket_label
            // 
            this.servicesocket_label.AutoSize = true;
            this.servicesocket_label.Location = new Point(17, 21);
            this.servicesocket_label.Name = "servicesocket_label";
            this.servicesocket_label.Size = new Size(44, 13);
            this.servicesocket_label.TabIndex = 0;
            this.servicesocket_label.Text = "Socket:";
            // 
            // status_text
            // 
            this.status_text.AutoSize = true;
            this.status_text.Location = new Point(105, 262);
            this.status_text.Name = "status_text";
            this.status_text.Size = new Size(25, 13);
            this.status_text.TabIndex = 4;
            this.status_text.Text = "???";
            // 
            // status_label
            // 
            this.status_label.AutoSize = true;
            this.status_label.Location = new Point(7, 262);
            this.status_label.Name = "status_label";
            this.status_label.Size = new Size(83, 13);
            this.status_label.TabIndex = 3;
            this.status_label.Text = "aktueller Status:";
            // 
            // module_groupBox
            // 
            this.module_groupBox.Controls.Add(this.autoindex_level_label);
            this.module_groupBox.Controls.Add(this.import_level_label);
            this.module_groupBox.Controls.Add(this.import_label);
            this.module_groupBox.Controls.Add(this.import_checkBox);
            this.module_groupBox.Controls.Add(this.quickfinder_checkBox);
            this.module_groupBox.Controls.Add(this.quickfinder_label);
            this.module_groupBox.Controls.Add(this.autoindex_label);
            this.module_groupBox.Controls.Add(this.autoindex_checkBox);
            this.module_groupBox.Controls.Add(this.barcode_label);
            this.module_groupBox.Controls.Add(this.barcode_checkBox);
            this.module_groupBox.Location = new Point(10, 108);
            this.module_groupBox.Name = "module_groupBox";
            this.module_groupBox.Size = new Size(324, 66);
            this.module_groupBox.TabIndex = 1;
            this.module_groupBox.TabStop = false;
            this.module_groupBox.Text = "Module:";
            // 
            // autoindex_level_label
            // 
            this.autoindex_level_label.AutoSize = true;
            this.autoindex_level_label.Location = new Point(272, 20);
            this.autoindex_level_label.Name = "autoindex_level_label";
            this.autoindex_level_label.Size = new Size(37, 13);
            this.autoindex_level_label.TabIndex = 5;
            this.autoindex_level_label.Text = "99999";
            this.autoindex_level_label.Visible = false;
            // 
            // import_level_label
            // 
            this.import_level_label.AutoSize = true;
            this.import_level_label.Location = new Point(117, 20);
            this.import_level_label.Name = "import_level_label";
            this.import_level_label.Size = new Size(37, 13);
            this.import_level_label.TabIndex = 2;
            this.import_level_label.Text = "99999";
            this.import_level_label.Visible = false;
            // 
            // import_label
            // 
            this.import_label.AutoSize = true;
            this.import_label.Location = new Point(17, 20);
            this.import_label.Name = "import_label";
            this.import_label.Size = new Size(39, 13);
            this.import_label.TabIndex = 0;
            this.import_label.Text = "Import:";
            // 
            // import_checkBox
            // 
            this.import_checkBox.AutoCheck = false;
            this.import_checkBox.AutoSize = true;
            this.import_checkBox.Location = new Point(101, 20);
            this.import_checkBox.Name = "import_checkBox";
            this.import_checkBox.Size = new Size(15, 14);
            this.import_checkBox.TabIndex = 1;
            this.import_checkBox.UseVisualStyleBackColor = true;
            // 
            // quickfinder_checkBox
            // 
            this.quickfinder_checkBox.AutoCheck = false;
            this.quickfinder_checkBox.AutoSize = true;
            this.quickfinder_checkBox.Location = new Point(256, 38);
            this.quickfinder_checkBox.Name = "quickfinder_checkBox";
            this.quickfinder_checkBox.Size = new Size(15, 14);
            this.quickfinder_checkBox.TabIndex = 9;
            this.quickfinder_checkBox.UseVisualStyleBackColor = true;
            // 
            // quickfinder_label
            // 
            this.quickfinder_label.AutoSize = true;
            this.quickfinder_label.Location = new Point(172, 38);
            this.quickfinder_label.Name = "quickfinder_label";
            this.quickfinder_label.Size = new Size(67, 13);
            this.quickfinder_label.TabIndex = 8;
            this.quickfinder_label.Text = "QuickFinder:";
            // 
            // autoindex_label
            // 
            this.autoindex_label.AutoSize = true;
            this.autoindex_label.Location = new Point(172, 20);
            this.autoindex_label.Name = "autoindex_label";
            this.autoindex_label.Size = new Size(58, 13);
            this.autoindex_label.TabIndex = 3;
            this.autoindex_label.Text = "AutoIndex:";
            // 
            // autoindex_checkBox
            // 
            this.autoindex_checkBox.AutoCheck = false;
            this.autoindex_checkBox.AutoSize = true;
            this.autoindex_checkBox.Location = new Point(256, 20);
            this.autoindex_checkBox.Name = "autoindex_checkBox";
            this.autoindex_checkBox.Size = new Size(15, 14);
            this.autoindex_checkBox.TabIndex = 4;
            this.autoindex_checkBox.UseVisualStyleBackColor = true;
            // 
            // barcode_label
            // 
            this.barcode_label.AutoSize = true;
            this.barcode_label.Location = new Point(17, 38);
            this.barcode_label.Name = "barcode_label";
            this.barcode_label.Size = new Size(50, 13);
            this.barcode_label.TabIndex = 6;
            this.barcode_label.Text = "Barcode:";
            // 
            // barcode_checkBox
            // 
            this.barcode_checkBox.AutoCheck = false;
            this.barcode_checkBox.AutoSize = true;
            this.barcode_checkBox.Location = new Point(101, 37);
            this.barcode_checkBox.Name = "barcode_checkBox";
            this.barcode_checkBox.Size = new Size(15, 14);
            this.barcode_checkBox.TabIndex = 7;
            this.barcode_checkBox.UseVisualStyleBackColor = true;
            // 
            // allgemein_groupBox
            // 
            this.allgemein_groupBox.Controls.Add(this.produkt_label);
            this.allgemein_groupBox.Controls.Add(this.gueltig_bis_text);
            this.allgemein_groupBox.Controls.Add(this.lizenznehmer_label);
            this.allgemein_groupBox.Controls.Add(this.gueltig_bis_label);
            this.allgemein_groupBox.Controls.Add(this.lizenznehmer_text);
            this.allgemein_groupBox.Controls.Add(this.produkt_text);
            this.allgemein_groupBox.Controls.Add(this.lizenztyp_label);
            this.allgemein_groupBox.Controls.Add(this.lizenztyp_text);
            this.allgemein_groupBox.Location = new Point(10, 4);
            this.allgemein_groupBox.Name = "allgemein_groupBox";
            this.allgemein_groupBox.Size = new Size(324, 100);
            this.allgemein_groupBox.TabIndex = 0;
            this.allgemein_groupBox.TabStop = false;
            this.allgemein_groupBox.Text = "Allgemein:";
            // 
            // produkt_label
            // 
            this.produkt_label.AutoSize = true;
            this.produkt_label.Location = new Point(17, 22);
            this.produkt_label.Name = "produkt_label";
            this.produkt_label.Size = new Size(47, 13);
            this.produkt_label.TabIndex = 0;
            this.produkt_label.Text = "Produkt:";
            // 
            // gueltig_bis_text
            // 
            this.gueltig_bis_text.AutoSize = true;
            this.gueltig_bis_text.Location = new Point(98, 70);
            this.gueltig_bis_text.Name = "gueltig_bis_text";
            this.gueltig_bis_text.Size = new Size(25, 13);
            this.gueltig_bis_text.TabIndex = 7;
            this.gueltig_bis_text.Text = "???";
            // 
            // lizenznehmer_label
            // 
            this.lizenznehmer_label.AutoSize = true;
            this.lizenznehmer_label.Location = new Point(17, 54);
            this.lizenznehmer_label.Name = "lizenznehmer_label";
            this.lizenznehmer_label.Size = new Size(75, 13);
            this.lizenznehmer_label.TabIndex = 4;
            this.lizenznehmer_label.Text = "Lizenznehmer:";
            // 
            // gueltig_bis_label
            // 
            this.gueltig_bis_label.AutoSize = true;
            this.gueltig_bis_label.Location = new Point(17, 70);
            this.gueltig_bis_label.Name = "gueltig_bis_label";
            this.gueltig_bis_label.Size = new Size(51, 13);
            this.gueltig_bis_label.TabIndex = 6;
            this.gueltig_bis_label.Text = "gültig bis:";
            // 
            // lizenznehmer_text
            // 
            this.lizenznehmer_text.AutoSize = true;
            this.lizenznehmer_text.Location = new Point(98, 54);
            this.lizenznehmer_text.Name = "lizenznehmer_text";
            this.lizenznehmer_text.Size = new Size(25, 13);
            this.lizenznehmer_text.TabIndex = 5;
            this.lizenznehmer_text.Text = "???";
            // 
            // produkt_text
            // 
            this.produkt_text.AutoSize = true;
            this.produkt_text.Location = new Point(98, 22);
            this.produkt_text.Name = "produkt_text";
            this.produkt_text.Size = new Size(25, 13);
            this.produkt_text.TabIndex = 1;
            this.produkt_text.Text = "???";
            // 
            // lizenztyp_label
            // 
            this.lizenztyp_label.AutoSize = true;
            this.lizenztyp_label.Location = new Point(17, 38);
            this.lizenztyp_label.Name = "lizenztyp_label";
            this.lizenztyp_label.Size = new Size(54, 13);
            this.lizenztyp_label.TabIndex = 2;
            this.lizenztyp_label.Text = "Lizenztyp:";
            // 
            // lizenztyp_text
            // 
            this.lizenztyp_text.AutoSize = true;
            this.lizenztyp_text.Location = new Point(98, 38);
            this.lizenztyp_text.Name = "lizenztyp_text";
            this.lizenztyp_text.Size = new Size(25, 13);
            this.lizenztyp_text.TabIndex = 3;
            this.lizenztyp_text.Text = "???";
            // 
            // load_license_button
            // 
            this.load_license_button.Location = new Point(0, 285);
            this.load_license_button.Name = "load_license_button";
            this.load_license_button.Size = new Size(347, 23);
            this.load_license_button.TabIndex = 5;
            this.load_license_button.Text = "neue Lizenz einlesen...";
            this.load_license_button.UseVisualStyleBackColor = true;
            this.load_license_button.Click += new EventHandler(this.load_license_button_Click);
            // 
            // Registrierung
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(348, 308);
            this.Controls.Add(this.load_license_button);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Registrierung";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CalreTo <version> - Registrierung";
            this.FormClosed += new FormClosedEventHandler(this.Registrierung_FormClosed);
            this.Load += new EventHandler(this.Registrierung_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.feature_groupBox.ResumeLayout(false);
            this.feature_groupBox.PerformLayout();
            this.module_groupBox.ResumeLayout(false);
            this.module_groupBox.PerformLayout();
            this.allgemein_groupBox.ResumeLayout(false);
            this.allgemein_groupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
