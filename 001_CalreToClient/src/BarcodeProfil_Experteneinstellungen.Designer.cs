using CalreTo.Shared;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

namespace CalreTo.Client
{
    partial class BarcodeProfil_Experteneinstellungen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeProfil_Experteneinstellungen));
            this.PDF_Text_zu_Bild_groupBox = new System.Windows.Forms.GroupBox();
            this.PDF_Text_zu_Bild_Qualitaet_label2 = new System.Windows.Forms.Label();
            this.PDF_Text_zu_Bild_Qualitaet_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PDF_Text_zu_Bild_Qualitaet_label = new System.Windows.Forms.Label();
            this.PDF_Text_zu_Bild_Aufloesung_label2 = new System.Windows.Forms.Label();
            this.PDF_Text_zu_Bild_Aufloesung_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PDF_Text_zu_Bild_konvertieren_checkBox = new System.Windows.Forms.CheckBox();
            this.PDF_Text_zu_Bild_Aufloesung_label = new System.Windows.Forms.Label();
            this.PDF_Text_zu_Bild_konvertieren_label = new System.Windows.Forms.Label();
            this.Barcodeerkennung_Aufloesung_label2 = new System.Windows.Forms.Label();
            this.Barcodeerkennung_Aufloesung_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Barcodeerkennung_Aufloesung_label = new System.Windows.Forms.Label();
            this.speichern_button = new System.Windows.Forms.Button();
            this.abbruch_button = new System.Windows.Forms.Button();
            this.Barcodeerkennung_Aufloesung_groupBox = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.standardwerte_button = new System.Windows.Forms.Button();
            this.diverse_Optionen_groupBox = new System.Windows.Forms.GroupBox();
            this.Doks_in_Papierkorb_behalten_checkBox = new System.Windows.Forms.CheckBox();
            this.Barcodeerkennung_aktiviert_checkBox = new System.Windows.Forms.CheckBox();
            this.Bereits_verarbeitete_Doks_ueberspringen_checkBox = new System.Windows.Forms.CheckBox();
            this.Werte_Indexfelder_uebernehmen_checkBox = new System.Windows.Forms.CheckBox();
            this.Identische_Barcodes_auf_Folgeseiten_ignorieren_checkBox = new System.Windows.Forms.CheckBox();
            this.Anmerkungsebenen_verschmelzen_checkBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Import_Bild_zu_PDF_groupBox = new System.Windows.Forms.GroupBox();
            this.Import_Bild_zu_PDF_Qualitaet_label2 = new System.Windows.Forms.Label();
            this.Import_Bild_zu_PDF_Qualitaet_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Import_Bild_zu_PDF_Qualitaet_label = new System.Windows.Forms.Label();
            this.Import_Bild_zu_PDF_Uebersteuern_checkBox = new System.Windows.Forms.CheckBox();
            this.Import_Bild_zu_PDF_Uebersteuern_label = new System.Windows.Forms.Label();
            this.Import_Bild_zu_PDF_Aufloesung_label2 = new System.Windows.Forms.Label();
            this.Import_Bild_zu_PDF_Aufloesung_label = new System.Windows.Forms.Label();
            this.Import_Bild_zu_PDF_Aufloesung_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PDF_Text_zu_Bild_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PDF_Text_zu_Bild_Qualitaet_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PDF_Text_zu_Bild_Aufloesung_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Barcodeerkennung_Aufloesung_numericUpDown)).BeginInit();
            this.Barcodeerkennung_Aufloesung_groupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.diverse_Optionen_groupBox.SuspendLayout();
            this.Import_Bild_zu_PDF_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Import_Bild_zu_PDF_Qualitaet_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Import_Bild_zu_PDF_Aufloesung_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PDF_Text_zu_Bild_groupBox
            // 
            this.PDF_Text_zu_Bild_groupBox.Controls.Add(this.PDF_Text_zu_Bild_Qualitaet_label2);
            this.PDF_Text_zu_Bild_groupBox.Controls.Add(this.PDF_Text_zu_Bild_Qualitaet_numericUpDown);
            this.PDF_Text_zu_Bild_groupBox.Controls.Add(this.PDF_Text_zu_Bild_Qualitaet_label);
            this.PDF_Text_zu_Bild_groupBox.Controls.Add(this.PDF_Text_zu_Bild_Aufloesung_label2);
            this.PDF_Text_zu_Bild_groupBox.Controls.Add(this.PDF_Text_zu_Bild_Aufloesung_numericUpDown);
            this.PDF_Text_zu_Bild_groupBox.Controls.Add(this.PDF_Text_zu_Bild_konvertieren_checkBox);
            this.PDF_Text_zu_Bild_groupBox.Controls.Add(this.PDF_Text_zu_Bild_Aufloesung_label);
            this.PDF_Text_zu_Bild_groupBox.Controls.Add(this.PDF_Text_zu_Bild_konvertieren_label);
            this.PDF_Text_zu_Bild_groupBox.Location = new System.Drawing.Point(224, 3);
            this.PDF_Text_zu_Bild_groupBox.Name = "PDF_Text_zu_Bild_groupBox";
            this.PDF_Text_zu_Bild_groupBox.Size = new System.Drawing.Size(215, 100);
            this.PDF_Text_zu_Bild_groupBox.TabIndex = 10;
            this.PDF_Text_zu_Bild_groupBox.TabStop = false;
            this.PDF_Text_zu_Bild_groupBox.Text = "PDF: Text-zu-Bild - Konvertierung:";
            // 
            // PDF_Text_zu_Bild_Qualitaet_label2
            // 
            this.PDF_Text_zu_Bild_Qualitaet_label2.AutoSize = true;
            this.PDF_Text_zu_Bild_Qualitaet_label2.Location = new System.Drawing.Point(176, 72);
            this.PDF_Text_zu_Bild_Qualitaet_label2.Name = "PDF_Text_zu_Bild_Qualitaet_label2";
            this.PDF_Text_zu_Bild_Qualitaet_label2.Size = new System.Drawing.Size(15, 13);
            this.PDF_Text_zu_Bild_Qualitaet_label2.TabIndex = 18;
            this.PDF_Text_zu_Bild_Qualitaet_label2.Text = "%";
            // 
            // PDF_Text_zu_Bild_Qualitaet_numericUpDown
            // 
            this.PDF_Text_zu_Bild_Qualitaet_numericUpDown.Location = new System.Drawing.Point(107, 70);
            this.PDF_Text_zu_Bild_Qualitaet_numericUpDown.Name = "PDF_Text_zu_Bild_Qualitaet_numericUpDown";
            this.PDF_Text_zu_Bild_Qualitaet_numericUpDown.Size = new System.Drawing.Size(63, 20);
            this.PDF_Text_zu_Bild_Qualitaet_numericUpDown.TabIndex = 17;
            // 
            // PDF_Text_zu_Bild_Qualitaet_label
            // 
            this.PDF_Text_zu_Bild_Qualitaet_label.AutoSize = true;
            this.PDF_Text_zu_Bild_Qualitaet_label.Location = new System.Drawing.Point(16, 72);
            this.PDF_Text_zu_Bild_Qualitaet_label.Name = "PDF_Text_zu_Bild_Qualitaet_label";
            this.PDF_Text_zu_Bild_Qualitaet_label.Size = new System.Drawing.Size(46, 13);
            this.PDF_Text_zu_Bild_Qualitaet_label.TabIndex = 16;
            this.PDF_Text_zu_Bild_Qualitaet_label.Text = "Qualität:";
            // 
            // PDF_Text_zu_Bild_Aufloesung_label2
            // 
            this.PDF_Text_zu_Bild_Aufloesung_label2.AutoSize = true;
            this.PDF_Text_zu_Bild_Aufloesung_label2.Location = new System.Drawing.Point(176, 46);
            this.PDF_Text_zu_Bild_Aufloesung_label2.Name = "PDF_Text_zu_Bild_Aufloesung_label2";
            this.PDF_Text_zu_Bild_Aufloesung_label2.Size = new System.Drawing.Size(25, 13);
            this.PDF_Text_zu_Bild_Aufloesung_label2.TabIndex = 15;
            this.PDF_Text_zu_Bild_Aufloesung_label2.Text = "DPI";
            // 
            // PDF_Text_zu_Bild_Aufloesung_numericUpDown
            // 
            this.PDF_Text_zu_Bild_Aufloesung_numericUpDown.Location = new System.Drawing.Point(107, 44);
            this.PDF_Text_zu_Bild_Aufloesung_numericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.PDF_Text_zu_Bild_Aufloesung_numericUpDown.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.PDF_Text_zu_Bild_Aufloesung_numericUpDown.Name = "PDF_Text_zu_Bild_Aufloesung_numericUpDown";
            this.PDF_Text_zu_Bild_Aufloesung_numericUpDown.Size = new System.Drawing.Size(63, 20);
            this.PDF_Text_zu_Bild_Aufloesung_numericUpDown.TabIndex = 14;
            this.PDF_Text_zu_Bild_Aufloesung_numericUpDown.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // PDF_Text_zu_Bild_konvertieren_checkBox
            // 
            this.PDF_Text_zu_Bild_konvertieren_checkBox.AutoSize = true;
            this.PDF_Text_zu_Bild_konvertieren_checkBox.Location = new System.Drawing.Point(107, 25);
            this.PDF_Text_zu_Bild_konvertieren_checkBox.Name = "PDF_Text_zu_Bild_konvertieren_checkBox";
            this.PDF_Text_zu_Bild_konvertieren_checkBox.Size = new System.Drawing.Size(15, 14);
            this.PDF_Text_zu_Bild_konvertieren_checkBox.TabIndex = 12;
            this.PDF_Text_zu_Bild_konvertieren_checkBox.UseVisualStyleBackColor = true;
            this.PDF_Text_zu_Bild_konvertieren_checkBox.CheckedChanged += new System.EventHandler(this.CheckBoxen_CheckedChanged);
            // 
            // PDF_Text_zu_Bild_Aufloesung_label
            // 
            this.PDF_Text_zu_Bild_Aufloesung_label.AutoSize = true;
            this.PDF_Text_zu_Bild_Aufloesung_label.Location = new System.Drawing.Point(16, 46);
            this.PDF_Text_zu_Bild_Aufloesung_label.Name = "PDF_Text_zu_Bild_Aufloesung_label";
            this.PDF_Text_zu_Bild_Aufloesung_label.Size = new System.Drawing.Size(57, 13);
            this.PDF_Text_zu_Bild_Aufloesung_label.TabIndex = 13;
            this.PDF_Text_zu_Bild_Aufloesung_label.Text = "Auflösung:";
            // 
            // PDF_Text_zu_Bild_konvertieren_label
            // 
            this.PDF_Text_zu_Bild_konvertieren_label.AutoSize = true;
            this.PDF_Text_zu_Bild_konvertieren_label.Location = new System.Drawing.Point(16, 25);
            this.PDF_Text_zu_Bild_konvertieren_label.Name = "PDF_Text_zu_Bild_konvertieren_label";
            this.PDF_Text_zu_Bild_konvertieren_label.Size = new System.Drawing.Size(51, 13);
            this.PDF_Text_zu_Bild_konvertieren_label.TabIndex = 11;
            this.PDF_Text_zu_Bild_konvertieren_label.Text = "Aktiviert?";
            // 
            // Barcodeerkennung_Aufloesung_label2
            // 
            this.Barcodeerkennung_Aufloesung_label2.AutoSize = true;
            this.Barcodeerkennung_Aufloesung_label2.Location = new System.Drawing.Point(176, 27);
            this.Barcodeerkennung_Aufloesung_label2.Name = "Barcodeerkennung_Aufloesung_label2";
            this.Barcodeerkennung_Aufloesung_label2.Size = new System.Drawing.Size(25, 13);
            this.Barcodeerkennung_Aufloesung_label2.TabIndex = 22;
            this.Barcodeerkennung_Aufloesung_label2.Text = "DPI";
            // 
            // Barcodeerkennung_Aufloesung_numericUpDown
            // 
            this.Barcodeerkennung_Aufloesung_numericUpDown.Location = new System.Drawing.Point(107, 25);
            this.Barcodeerkennung_Aufloesung_numericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Barcodeerkennung_Aufloesung_numericUpDown.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.Barcodeerkennung_Aufloesung_numericUpDown.Name = "Barcodeerkennung_Aufloesung_numericUpDown";
            this.Barcodeerkennung_Aufloesung_numericUpDown.Size = new System.Drawing.Size(63, 20);
            this.Barcodeerkennung_Aufloesung_numericUpDown.TabIndex = 21;
            this.Barcodeerkennung_Aufloesung_numericUpDown.Value = new decimal(new int[] {
            244,
            0,
            0,
            0});
            // 
            // Barcodeerkennung_Aufloesung_label
            // 
            this.Barcodeerkennung_Aufloesung_label.AutoSize = true;
            this.Barcodeerkennung_Aufloesung_label.Location = new System.Drawing.Point(16, 27);
            this.Barcodeerkennung_Aufloesung_label.Name = "Barcodeerkennung_Aufloesung_label";
            this.Barcodeerkennung_Aufloesung_label.Size = new System.Drawing.Size(57, 13);
            this.Barcodeerkennung_Aufloesung_label.TabIndex = 20;
            this.Barcodeerkennung_Aufloesung_label.Text = "Auflösung:";
            // 
            // speichern_button
            // 
            this.speichern_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.speichern_button.Location = new System.Drawing.Point(3, 337);
            this.speichern_button.Name = "speichern_button";
            this.speichern_button.Size = new System.Drawing.Size(437, 23);
            this.speichern_button.TabIndex = 31;
            this.speichern_button.Text = "Änderungen speichern";
            this.speichern_button.UseVisualStyleBackColor = true;
            this.speichern_button.Click += new System.EventHandler(this.speichern_button_Click);
            // 
            // abbruch_button
            // 
            this.abbruch_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.abbruch_button.Location = new System.Drawing.Point(240, 360);
            this.abbruch_button.Name = "abbruch_button";
            this.abbruch_button.Size = new System.Drawing.Size(200, 23);
            this.abbruch_button.TabIndex = 33;
            this.abbruch_button.Text = "Änderungen verwerfen";
            this.abbruch_button.UseVisualStyleBackColor = true;
            this.abbruch_button.Click += new System.EventHandler(this.abbruch_button_Click);
            // 
            // Barcodeerkennung_Aufloesung_groupBox
            // 
            this.Barcodeerkennung_Aufloesung_groupBox.Controls.Add(this.Barcodeerkennung_Aufloesung_label2);
            this.Barcodeerkennung_Aufloesung_groupBox.Controls.Add(this.Barcodeerkennung_Aufloesung_label);
            this.Barcodeerkennung_Aufloesung_groupBox.Controls.Add(this.Barcodeerkennung_Aufloesung_numericUpDown);
            this.Barcodeerkennung_Aufloesung_groupBox.Location = new System.Drawing.Point(3, 107);
            this.Barcodeerkennung_Aufloesung_groupBox.Name = "Barcodeerkennung_Aufloesung_groupBox";
            this.Barcodeerkennung_Aufloesung_groupBox.Size = new System.Drawing.Size(215, 62);
            this.Barcodeerkennung_Aufloesung_groupBox.TabIndex = 19;
            this.Barcodeerkennung_Aufloesung_groupBox.TabStop = false;
            this.Barcodeerkennung_Aufloesung_groupBox.Text = "Barcodeerkennung:";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.standardwerte_button);
            this.panel1.Controls.Add(this.diverse_Optionen_groupBox);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.Import_Bild_zu_PDF_groupBox);
            this.panel1.Controls.Add(this.speichern_button);
            this.panel1.Controls.Add(this.Barcodeerkennung_Aufloesung_groupBox);
            this.panel1.Controls.Add(this.PDF_Text_zu_Bild_groupBox);
            this.panel1.Controls.Add(this.abbruch_button);
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(444, 388);
            this.panel1.TabIndex = 12;
            // 
            // standardwerte_button
            // 
            this.standardwerte_button.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.standardwerte_button.Location = new System.Drawing.Point(3, 360);
            this.standardwerte_button.Name = "standardwerte_button";
            this.standardwerte_button.Size = new System.Drawing.Size(237, 23);
            this.standardwerte_button.TabIndex = 32;
            this.standardwerte_button.Text = "Standardwerte wiederherstellen";
            this.standardwerte_button.UseVisualStyleBackColor = true;
            this.standardwerte_button.Click += new System.EventHandler(this.standardwerte_button_Click);
            // 
            // diverse_Optionen_groupBox
            // 
            this.diverse_Optionen_groupBox.Controls.Add(this.Doks_in_Papierkorb_behalten_checkBox);
            this.diverse_Optionen_groupBox.Controls.Add(this.Barcodeerkennung_aktiviert_checkBox);
            this.diverse_Optionen_groupBox.Controls.Add(this.Bereits_verarbeitete_Doks_ueberspringen_checkBox);
            this.diverse_Optionen_groupBox.Controls.Add(this.Werte_Indexfelder_uebernehmen_checkBox);
            this.diverse_Optionen_groupBox.Controls.Add(this.Identische_Barcodes_auf_Folgeseiten_ignorieren_checkBox);
            this.diverse_Optionen_groupBox.Controls.Add(this.Anmerkungsebenen_verschmelzen_checkBox);
            this.diverse_Optionen_groupBox.Location = new System.Drawing.Point(3, 175);
            this.diverse_Optionen_groupBox.Name = "diverse_Optionen_groupBox";
            this.diverse_Optionen_groupBox.Size = new System.Drawing.Size(435, 161);
            this.diverse_Optionen_groupBox.TabIndex = 25;
            this.diverse_Optionen_groupBox.TabStop = false;
            this.diverse_Optionen_groupBox.Text = "diverse Optionen:";
            // 
            // Doks_in_Papierkorb_behalten_checkBox
            // 
            this.Doks_in_Papierkorb_behalten_checkBox.AutoSize = true;
            this.Doks_in_Papierkorb_behalten_checkBox.Location = new System.Drawing.Point(18, 112);
            this.Doks_in_Papierkorb_behalten_checkBox.Name = "Doks_in_Papierkorb_behalten_checkBox";
            this.Doks_in_Papierkorb_behalten_checkBox.Size = new System.Drawing.Size(196, 17);
            this.Doks_in_Papierkorb_behalten_checkBox.TabIndex = 30;
            this.Doks_in_Papierkorb_behalten_checkBox.Text = "Dokumente in Papierkorb behalten?";
            this.Doks_in_Papierkorb_behalten_checkBox.UseVisualStyleBackColor = true;
            // 
            // Barcodeerkennung_aktiviert_checkBox
            // 
            this.Barcodeerkennung_aktiviert_checkBox.AutoSize = true;
            this.Barcodeerkennung_aktiviert_checkBox.Location = new System.Drawing.Point(18, 135);
            this.Barcodeerkennung_aktiviert_checkBox.Name = "Barcodeerkennung_aktiviert_checkBox";
            this.Barcodeerkennung_aktiviert_checkBox.Size = new System.Drawing.Size(176, 17);
            this.Barcodeerkennung_aktiviert_checkBox.TabIndex = 31;
            this.Barcodeerkennung_aktiviert_checkBox.Text = "Barcodeerkennung ist aktiviert?";
            this.Barcodeerkennung_aktiviert_checkBox.UseVisualStyleBackColor = true;
            // 
            // Bereits_verarbeitete_Doks_ueberspringen_checkBox
            // 
            this.Bereits_verarbeitete_Doks_ueberspringen_checkBox.AutoSize = true;
            this.Bereits_verarbeitete_Doks_ueberspringen_checkBox.Location = new System.Drawing.Point(18, 89);
            this.Bereits_verarbeitete_Doks_ueberspringen_checkBox.Name = "Bereits_verarbeitete_Doks_ueberspringen_checkBox";
            this.Bereits_verarbeitete_Doks_ueberspringen_checkBox.Size = new System.Drawing.Size(239, 17);
            this.Bereits_verarbeitete_Doks_ueberspringen_checkBox.TabIndex = 29;
            this.Bereits_verarbeitete_Doks_ueberspringen_checkBox.Text = "Bereits verarbeitete Dokumente überspringen";
            this.Bereits_verarbeitete_Doks_ueberspringen_checkBox.UseVisualStyleBackColor = true;
            // 
            // Werte_Indexfelder_uebernehmen_checkBox
            // 
            this.Werte_Indexfelder_uebernehmen_checkBox.AutoSize = true;
            this.Werte_Indexfelder_uebernehmen_checkBox.Location = new System.Drawing.Point(18, 19);
            this.Werte_Indexfelder_uebernehmen_checkBox.Name = "Werte_Indexfelder_uebernehmen_checkBox";
            this.Werte_Indexfelder_uebernehmen_checkBox.Size = new System.Drawing.Size(190, 17);
            this.Werte_Indexfelder_uebernehmen_checkBox.TabIndex = 26;
            this.Werte_Indexfelder_uebernehmen_checkBox.Text = "Werte der Indexfelder übernehmen";
            this.Werte_Indexfelder_uebernehmen_checkBox.UseVisualStyleBackColor = true;
            // 
            // Identische_Barcodes_auf_Folgeseiten_ignorieren_checkBox
            // 
            this.Identische_Barcodes_auf_Folgeseiten_ignorieren_checkBox.AutoSize = true;
            this.Identische_Barcodes_auf_Folgeseiten_ignorieren_checkBox.Location = new System.Drawing.Point(18, 66);
            this.Identische_Barcodes_auf_Folgeseiten_ignorieren_checkBox.Name = "Identische_Barcodes_auf_Folgeseiten_ignorieren_checkBox";
            this.Identische_Barcodes_auf_Folgeseiten_ignorieren_checkBox.Size = new System.Drawing.Size(247, 17);
            this.Identische_Barcodes_auf_Folgeseiten_ignorieren_checkBox.TabIndex = 28;
            this.Identische_Barcodes_auf_Folgeseiten_ignorieren_checkBox.Text = "Identische Barcodes auf Folgeseiten ignorieren";
            this.Identische_Barcodes_auf_Folgeseiten_ignorieren_checkBox.UseVisualStyleBackColor = true;
            // 
            // Anmerkungsebenen_verschmelzen_checkBox
            // 
            this.Anmerkungsebenen_verschmelzen_checkBox.AutoSize = true;
            this.Anmerkungsebenen_verschmelzen_checkBox.Location = new System.Drawing.Point(18, 42);
            this.Anmerkungsebenen_verschmelzen_checkBox.Name = "Anmerkungsebenen_verschmelzen_checkBox";
            this.Anmerkungsebenen_verschmelzen_checkBox.Size = new System.Drawing.Size(280, 17);
            this.Anmerkungsebenen_verschmelzen_checkBox.TabIndex = 27;
            this.Anmerkungsebenen_verschmelzen_checkBox.Text = "Anmerkungsebenen mit dem Dokument verschmelzen";
            this.Anmerkungsebenen_verschmelzen_checkBox.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(249, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "wenn Sie wissen was sie tun !!!";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(240, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Ändern Sie diese Einstellungen nur, ";
            // 
            // Import_Bild_zu_PDF_groupBox
            // 
            this.Import_Bild_zu_PDF_groupBox.Controls.Add(this.Import_Bild_zu_PDF_Qualitaet_label2);
            this.Import_Bild_zu_PDF_groupBox.Controls.Add(this.Import_Bild_zu_PDF_Qualitaet_numericUpDown);
            this.Import_Bild_zu_PDF_groupBox.Controls.Add(this.Import_Bild_zu_PDF_Qualitaet_label);
            this.Import_Bild_zu_PDF_groupBox.Controls.Add(this.Import_Bild_zu_PDF_Uebersteuern_checkBox);
            this.Import_Bild_zu_PDF_groupBox.Controls.Add(this.Import_Bild_zu_PDF_Uebersteuern_label);
            this.Import_Bild_zu_PDF_groupBox.Controls.Add(this.Import_Bild_zu_PDF_Aufloesung_label2);
            this.Import_Bild_zu_PDF_groupBox.Controls.Add(this.Import_Bild_zu_PDF_Aufloesung_label);
            this.Import_Bild_zu_PDF_groupBox.Controls.Add(this.Import_Bild_zu_PDF_Aufloesung_numericUpDown);
            this.Import_Bild_zu_PDF_groupBox.Location = new System.Drawing.Point(3, 3);
            this.Import_Bild_zu_PDF_groupBox.Name = "Import_Bild_zu_PDF_groupBox";
            this.Import_Bild_zu_PDF_groupBox.Size = new System.Drawing.Size(215, 100);
            this.Import_Bild_zu_PDF_groupBox.TabIndex = 1;
            this.Import_Bild_zu_PDF_groupBox.TabStop = false;
            this.Import_Bild_zu_PDF_groupBox.Text = "Import: Bild-zu-PDF - Konvertierung:";
            // 
            // Import_Bild_zu_PDF_Qualitaet_label2
            // 
            this.Import_Bild_zu_PDF_Qualitaet_label2.AutoSize = true;
            this.Import_Bild_zu_PDF_Qualitaet_label2.Location = new System.Drawing.Point(176, 72);
            this.Import_Bild_zu_PDF_Qualitaet_label2.Name = "Import_Bild_zu_PDF_Qualitaet_label2";
            this.Import_Bild_zu_PDF_Qualitaet_label2.Size = new System.Drawing.Size(15, 13);
            this.Import_Bild_zu_PDF_Qualitaet_label2.TabIndex = 9;
            this.Import_Bild_zu_PDF_Qualitaet_label2.Text = "%";
            // 
            // Import_Bild_zu_PDF_Qualitaet_numericUpDown
            // 
            this.Import_Bild_zu_PDF_Qualitaet_numericUpDown.Location = new System.Drawing.Point(107, 70);
            this.Import_Bild_zu_PDF_Qualitaet_numericUpDown.Name = "Import_Bild_zu_PDF_Qualitaet_numericUpDown";
            this.Import_Bild_zu_PDF_Qualitaet_numericUpDown.Size = new System.Drawing.Size(63, 20);
            this.Import_Bild_zu_PDF_Qualitaet_numericUpDown.TabIndex = 8;
            // 
            // Import_Bild_zu_PDF_Qualitaet_label
            // 
            this.Import_Bild_zu_PDF_Qualitaet_label.AutoSize = true;
            this.Import_Bild_zu_PDF_Qualitaet_label.Location = new System.Drawing.Point(16, 72);
            this.Import_Bild_zu_PDF_Qualitaet_label.Name = "Import_Bild_zu_PDF_Qualitaet_label";
            this.Import_Bild_zu_PDF_Qualitaet_label.Size = new System.Drawing.Size(46, 13);
            this.Import_Bild_zu_PDF_Qualitaet_label.TabIndex = 7;
            this.Import_Bild_zu_PDF_Qualitaet_label.Text = "Qualität:";
            // 
            // Import_Bild_zu_PDF_Uebersteuern_checkBox
            // 
            this.Import_Bild_zu_PDF_Uebersteuern_checkBox.AutoSize = true;
            this.Import_Bild_zu_PDF_Uebersteuern_checkBox.Location = new System.Drawing.Point(107, 25);
            this.Import_Bild_zu_PDF_Uebersteuern_checkBox.Name = "Import_Bild_zu_PDF_Uebersteuern_checkBox";
            this.Import_Bild_zu_PDF_Uebersteuern_checkBox.Size = new System.Drawing.Size(15, 14);
            this.Import_Bild_zu_PDF_Uebersteuern_checkBox.TabIndex = 3;
            this.Import_Bild_zu_PDF_Uebersteuern_checkBox.UseVisualStyleBackColor = true;
            this.Import_Bild_zu_PDF_Uebersteuern_checkBox.CheckedChanged += new System.EventHandler(this.CheckBoxen_CheckedChanged);
            // 
            // Import_Bild_zu_PDF_Uebersteuern_label
            // 
            this.Import_Bild_zu_PDF_Uebersteuern_label.AutoSize = true;
            this.Import_Bild_zu_PDF_Uebersteuern_label.Location = new System.Drawing.Point(16, 25);
            this.Import_Bild_zu_PDF_Uebersteuern_label.Name = "Import_Bild_zu_PDF_Uebersteuern_label";
            this.Import_Bild_zu_PDF_Uebersteuern_label.Size = new System.Drawing.Size(71, 13);
            this.Import_Bild_zu_PDF_Uebersteuern_label.TabIndex = 2;
            this.Import_Bild_zu_PDF_Uebersteuern_label.Text = "Übersteuern?";
            // 
            // Import_Bild_zu_PDF_Aufloesung_label2
            // 
            this.Import_Bild_zu_PDF_Aufloesung_label2.AutoSize = true;
            this.Import_Bild_zu_PDF_Aufloesung_label2.Location = new System.Drawing.Point(176, 46);
            this.Import_Bild_zu_PDF_Aufloesung_label2.Name = "Import_Bild_zu_PDF_Aufloesung_label2";
            this.Import_Bild_zu_PDF_Aufloesung_label2.Size = new System.Drawing.Size(25, 13);
            this.Import_Bild_zu_PDF_Aufloesung_label2.TabIndex = 6;
            this.Import_Bild_zu_PDF_Aufloesung_label2.Text = "DPI";
            // 
            // Import_Bild_zu_PDF_Aufloesung_label
            // 
            this.Import_Bild_zu_PDF_Aufloesung_label.AutoSize = true;
            this.Import_Bild_zu_PDF_Aufloesung_label.Location = new System.Drawing.Point(16, 46);
            this.Import_Bild_zu_PDF_Aufloesung_label.Name = "Import_Bild_zu_PDF_Aufloesung_label";
            this.Import_Bild_zu_PDF_Aufloesung_label.Size = new System.Drawing.Size(80, 13);
            this.Import_Bild_zu_PDF_Aufloesung_label.TabIndex = 4;
            this.Import_Bild_zu_PDF_Aufloesung_label.Text = "Auflösung (src):";
            // 
            // Import_Bild_zu_PDF_Aufloesung_numericUpDown
            // 
            this.Import_Bild_zu_PDF_Aufloesung_numericUpDown.Location = new System.Drawing.Point(107, 44);
            this.Import_Bild_zu_PDF_Aufloesung_numericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Import_Bild_zu_PDF_Aufloesung_numericUpDown.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.Import_Bild_zu_PDF_Aufloesung_numericUpDown.Name = "Import_Bild_zu_PDF_Aufloesung_numericUpDown";
            this.Import_Bild_zu_PDF_Aufloesung_numericUpDown.Size = new System.Drawing.Size(63, 20);
            this.Import_Bild_zu_PDF_Aufloesung_numericUpDown.TabIndex = 5;
            this.Import_Bild_zu_PDF_Aufloesung_numericUpDown.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // BarcodeProfil_Experteneinstellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 392);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BarcodeProfil_Experteneinstellungen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CalreTo <version> - Experteneinstellungen...";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BarcodeProfil_Experteneinstellungen_FormClosed);
            this.Load += new System.EventHandler(this.BarcodeProfil_Experteneinstellungen_Load);
            this.PDF_Text_zu_Bild_groupBox.ResumeLayout(false);
            this.PDF_Text_zu_Bild_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PDF_Text_zu_Bild_Qualitaet_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PDF_Text_zu_Bild_Aufloesung_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Barcodeerkennung_Aufloesung_numericUpDown)).EndInit();
            this.Barcodeerkennung_Aufloesung_groupBox.ResumeLayout(false);
            this.Barcodeerkennung_Aufloesung_groupBox.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.diverse_Optionen_groupBox.ResumeLayout(false);
            this.diverse_Optionen_groupBox.PerformLayout();
            this.Import_Bild_zu_PDF_groupBox.ResumeLayout(false);
            this.Import_Bild_zu_PDF_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Import_Bild_zu_PDF_Qualitaet_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Import_Bild_zu_PDF_Aufloesung_numericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox PDF_Text_zu_Bild_groupBox;
        private System.Windows.Forms.Label PDF_Text_zu_Bild_konvertieren_label;
        private System.Windows.Forms.Label Barcodeerkennung_Aufloesung_label;
        private System.Windows.Forms.Label PDF_Text_zu_Bild_Aufloesung_label;
        private System.Windows.Forms.Label Barcodeerkennung_Aufloesung_label2;
        private System.Windows.Forms.Label PDF_Text_zu_Bild_Aufloesung_label2;
        private System.Windows.Forms.NumericUpDown Barcodeerkennung_Aufloesung_numericUpDown;
        private System.Windows.Forms.NumericUpDown PDF_Text_zu_Bild_Aufloesung_numericUpDown;
        private System.Windows.Forms.CheckBox PDF_Text_zu_Bild_konvertieren_checkBox;
        private System.Windows.Forms.Button speichern_button;
        private System.Windows.Forms.Button abbruch_button;
        private System.Windows.Forms.GroupBox Barcodeerkennung_Aufloesung_groupBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox Import_Bild_zu_PDF_groupBox;
        private System.Windows.Forms.Label Import_Bild_zu_PDF_Aufloesung_label2;
        private System.Windows.Forms.Label Import_Bild_zu_PDF_Aufloesung_label;
        private System.Windows.Forms.NumericUpDown Import_Bild_zu_PDF_Aufloesung_numericUpDown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox Import_Bild_zu_PDF_Uebersteuern_checkBox;
        private System.Windows.Forms.Label Import_Bild_zu_PDF_Uebersteuern_label;
        private System.Windows.Forms.Label Import_Bild_zu_PDF_Qualitaet_label2;
        private System.Windows.Forms.NumericUpDown Import_Bild_zu_PDF_Qualitaet_numericUpDown;
        private System.Windows.Forms.Label Import_Bild_zu_PDF_Qualitaet_label;
        private System.Windows.Forms.Label PDF_Text_zu_Bild_Qualitaet_label2;
        private System.Windows.Forms.NumericUpDown PDF_Text_zu_Bild_Qualitaet_numericUpDown;
        private System.Windows.Forms.Label PDF_Text_zu_Bild_Qualitaet_label;
        private System.Windows.Forms.GroupBox diverse_Optionen_groupBox;
        private System.Windows.Forms.CheckBox Anmerkungsebenen_verschmelzen_checkBox;
        private System.Windows.Forms.CheckBox Identische_Barcodes_auf_Folgeseiten_ignorieren_checkBox;
        private System.Windows.Forms.CheckBox Werte_Indexfelder_uebernehmen_checkBox;
        private System.Windows.Forms.Button standardwerte_button;
        private System.Windows.Forms.CheckBox Bereits_verarbeitete_Doks_ueberspringen_checkBox;
        private System.Windows.Forms.CheckBox Barcodeerkennung_aktiviert_checkBox;
        private System.Windows.Forms.CheckBox Doks_in_Papierkorb_behalten_checkBox;
    }
}
