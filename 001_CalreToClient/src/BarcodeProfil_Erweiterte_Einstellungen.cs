/*
 * Edits the override settings of one barcode recognition scheme in a modal dialog. The constructor
 * keeps the scheme, the target-basket list and the expert settings, and copies the scheme's
 * attachment reference into a working field. Load fills the controls from the scheme and
 * ShowDocument builds a thumbnail from the working attachment. Loading or removing a document only
 * replaces the working field, and the scheme itself is written only when the save button is
 * clicked, so closing any other way leaves it as it was. Images picked by the user are converted
 * to PDF first, so the attachment is always held as PDF bytes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GdPicture10;
using CalreTo.Remoting;
using CalreTo.Shared;

namespace CalreTo.Client
{
    internal partial class BarcodeProfil_Erweiterte_Einstellungen : Form
    {
        #region Field(s)
        /// <summary>
        /// Save writes its values into this object rather than returning a result, so the caller
        /// sees them through its own reference.
        /// </summary>
        private readonly BarcodeProfil_Erkennungsschema schema;
        /// <summary>
        /// Entries whose data is null are skipped; the data of the rest is compared as a string
        /// with the scheme's basket guid.
        /// </summary>
        private readonly List<DataWrapper> zielbriefkoerbe;
        /// <summary>
        /// Read only when an image is converted to PDF, to decide whether its resolution is
        /// overridden.
        /// </summary>
        private readonly Remoting.BarcodeProfil_Experteneinstellungen experteneinstellungen;
        /// <summary>
        /// Working copy of the attachment. An empty array means no document, and ShowDocument reads
        /// its Length, so it is expected to be non-null.
        /// </summary>
        private  byte[] anzuhaengendes_dokument_pdf;
        #endregion

        #region Constructor
        internal BarcodeProfil_Erweiterte_Einstellungen(BarcodeProfil_Erkennungsschema schema, List<DataWrapper> zielbriefkoerbe, Remoting.BarcodeProfil_Experteneinstellungen experteneinstellungen)
        {
            InitializeComponent();

            this.schema = schema;
            this.zielbriefkoerbe = zielbriefkoerbe;
            this.experteneinstellungen = experteneinstellungen;
            // Load and remove assign a new array here instead of writing into this one, so the
            // scheme keeps its old attachment until save copies the reference back.
            this.anzuhaengendes_dokument_pdf = schema.anzuhaengendes_dokument_pdf;
        }
        #endregion

        #region Event-Handler

        #region Load/Close Form
        private void BarcodeProfil_Erweiterte_Einstellungen_Load(object sender, EventArgs e)
        {
            try
            {
                Shared_Tools.SetFormVersionText(this);

                // Three-state choice shared by two combo boxes: null means no override, true and
                // false override the base setting.
                List<DataWrapper> ablage_Uebersteuern = new List<DataWrapper>();
                List<DataWrapper> zielbriefkoerbe_Tmp = new List<DataWrapper>();

                ablage_Uebersteuern.Add(new DataWrapper("(nicht übersteuern)", null, null));
                ablage_Uebersteuern.Add(new DataWrapper("Ja", null, true));
                ablage_Uebersteuern.Add(new DataWrapper("Nein", null, false));

                for (int i = 0; i < ablage_Uebersteuern.Count; i++)
                {
                    dokumente_ablegen_comboBox.Items.Add(ablage_Uebersteuern[i]);

                    // Comparing two bool? values matches null with null, so a scheme without an
                    // override selects index 0. Each stored value matches one of the three
                    // entries, so one index ends up selected.
                    if (schema.uebersteuern_ablage_in_archiv == (bool?)ablage_Uebersteuern[i].data)
                    {
                        dokumente_ablegen_comboBox.SelectedIndex = i;
                    }

                    identische_barcodes_ignorieren_comboBox.Items.Add(ablage_Uebersteuern[i]);

                    if (schema.uebersteuern_identische_barcodes_ignorieren == (bool?)ablage_Uebersteuern[i].data)
                    {
                        identische_barcodes_ignorieren_comboBox.SelectedIndex = i;
                    }
                }

                // Index 0 is the "no override" placeholder, and its null data is what save writes
                // back when it stays selected.
                zielbriefkoerbe_Tmp.Add(new DataWrapper("(nicht übersteuern)", null, null));

                for (int i = 0; i < zielbriefkoerbe.Count; i++)
                {
                    if (zielbriefkoerbe[i].data != null)
                    {
                        zielbriefkoerbe_Tmp.Add(zielbriefkoerbe[i]);
                    }
                }

                for (int i = 0; i < zielbriefkoerbe_Tmp.Count; i++)
                {
                    zielbriefkorb_comboBox.Items.Add(zielbriefkoerbe_Tmp[i]);

                    // Index 0 is selected first and a later guid match replaces it. If the guid is
                    // set but absent from the list, index 0 stays selected and the warning below
                    // fires; with duplicate guids the last match wins.
                    if (i == 0 || ((schema.uebersteuern_zielbriefkorb_guid != null) && schema.uebersteuern_zielbriefkorb_guid.Equals((string)zielbriefkoerbe_Tmp[i].data)))
                    {
                        zielbriefkorb_comboBox.SelectedIndex = i;
                    }
                }

                barcode_trennblatt_checkBox.Checked = schema.barcode_ist_trenner;

                if (schema.uebersteuern_dateiname != null)
                {
                    // Checking the box fires CheckedChanged, which enables the text box before the
                    // stored name is put into it.
                    dateiname_checkBox.Checked = true;
                    dateiname_textBox.Text = schema.uebersteuern_dateiname;
                }

                // Sets the thumbnail, the page label and which of the load and remove buttons is
                // enabled.
                ShowDocument();

                // Index 0 with a guid set means no match was found; saving without choosing a
                // basket would then clear the override.
                if ((schema.uebersteuern_zielbriefkorb_guid != null) && zielbriefkorb_comboBox.SelectedIndex == 0)
                {
                    MessageBox.Show("Der Zielbriefkorb: \"" + schema.uebersteuern_zielbriefkorb_guid + "\" konnte nicht gefunden werden.\r\n\r\nBitte korrigieren sie die Einstellungen...", "WARNUNG!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Any failure here leaves the dialog open with whatever controls were already
                // filled.
                MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BarcodeProfil_Erweiterte_Einstellungen_FormClosed(object sender, FormClosedEventArgs e)
        {
            Shared_Tools.RunGC();
        }
        #endregion

        #region Button-Events
        private void speichern_button_Click(object sender, EventArgs e)
        {
            try
            {
                // The combo boxes are drop-down lists, and Load selects an item in each, so
                // SelectedItem holds one of the DataWrapper entries.
                schema.uebersteuern_ablage_in_archiv = (bool?)((DataWrapper)dokumente_ablegen_comboBox.SelectedItem).data;
                schema.uebersteuern_zielbriefkorb_guid = (string)((DataWrapper)zielbriefkorb_comboBox.SelectedItem).data;
                schema.uebersteuern_identische_barcodes_ignorieren = (bool?)((DataWrapper)identische_barcodes_ignorieren_comboBox.SelectedItem).data;
                schema.anzuhaengendes_dokument_pdf = this.anzuhaengendes_dokument_pdf;
                schema.barcode_ist_trenner = barcode_trennblatt_checkBox.Checked;
                // The name is kept only when the box is checked and text is present; checked with
                // empty text stores null, the same as unchecked.
                schema.uebersteuern_dateiname = dateiname_checkBox.Checked && dateiname_textBox.Text.Length > 0 ? dateiname_textBox.Text : null;

                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void abbruch_button_Click(object sender, EventArgs e)
        {
            // Nothing was written to the scheme before this point, so every change made in the
            // dialog is discarded.
            Close();
        }
        #endregion

        #region - Dokument - 
        private void dokument_laden_button_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();

                // Filter entries are description|patterns pairs joined by '|'. The first entry
                // combines every supported extension.
                string datei_filter = "";
                datei_filter += "Alle Bilddateien|*.pdf;*.bmp;*.jpg;*.gif;*.tif;*.tiff;*.dwtiff;*.png;*.heic;*.svg";
                datei_filter += "|";
                datei_filter += "PDF-Dateien|*.pdf";
                datei_filter += "|";
                datei_filter += "BMP-Dateien|*.bmp";
                datei_filter += "|";
                datei_filter += "JPG-Dateien|*.jpg";
                datei_filter += "|";
                datei_filter += "GIF-Dateien|*.gif";
                datei_filter += "|";
                datei_filter += "TIF-Dateien|*.tif;*.tiff;*.dwtiff";
                datei_filter += "|";
                datei_filter += "PNG-Dateien|*.png";
                datei_filter += "|";
                datei_filter += "HEIC-Dateien|*.heic";
                datei_filter += "|";
                datei_filter += "SVG-Dateien|*.svg";
                ofd.Filter = datei_filter;

                DialogResult dr = ofd.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    // The extension check is case-insensitive. A PDF is stored byte for byte, and
                    // ShowDocument rejects it afterwards if no page can be rendered.
                    if (ofd.FileName.ToLower().EndsWith("pdf"))
                    {
                        this.anzuhaengendes_dokument_pdf = File.ReadAllBytes(ofd.FileName);
                    }
                    else
                    {
                        // Any other image is turned into a new PDF built in memory.
                        GdPictureImaging gdPictureImaging = new GdPictureImaging();
                        int imageID = gdPictureImaging.CreateGdPictureImageFromFileEx(ofd.FileName, true);
                        GdPicturePDF pdf = new GdPicturePDF();
                        pdf.NewPDF(true);

                        // For an editable multi-page TIFF, each page is selected by its 1-based
                        // number and added as its own PDF page; any other image yields a single
                        // page.
                        if (gdPictureImaging.TiffIsEditableMultiPage(imageID))
                        {
                            for (int pageNumber = 1; pageNumber <= gdPictureImaging.TiffGetPageCount(imageID); pageNumber++)
                            {
                                gdPictureImaging.TiffSelectPage(imageID, pageNumber);

                                // The expert resolution is set before the page is added, so the
                                // added image carries that resolution.
                                if (experteneinstellungen.import_bild_zu_pdf_uebersteuern)
                                {
                                    gdPictureImaging.SetHorizontalResolution(imageID, experteneinstellungen.import_bild_zu_pdf_aufloesung);
                                    gdPictureImaging.SetVerticalResolution(imageID, experteneinstellungen.import_bild_zu_pdf_aufloesung);
                                }

                                pdf.AddImageFromGdPictureImage(imageID, false, true);
                            }
                        }
                        else
                        {
                            if (experteneinstellungen.import_bild_zu_pdf_uebersteuern)
                            {
                                gdPictureImaging.SetHorizontalResolution(imageID, experteneinstellungen.import_bild_zu_pdf_aufloesung);
                                gdPictureImaging.SetVerticalResolution(imageID, experteneinstellungen.import_bild_zu_pdf_aufloesung);
                            }

                            pdf.AddImageFromGdPictureImage(imageID, false, true);
                        }

                        using (MemoryStream msPDF = new MemoryStream())
                        {
                            pdf.SaveToStream(msPDF, true);
                            // SaveToStream leaves the position at the end; without rewinding, Read
                            // would copy nothing into the new array.
                            msPDF.Seek(0, SeekOrigin.Begin);

                            // The array is sized to the stream length, so it holds exactly the
                            // saved PDF.
                            this.anzuhaengendes_dokument_pdf = new byte[msPDF.Length];
                            msPDF.Read(this.anzuhaengendes_dokument_pdf, 0, this.anzuhaengendes_dokument_pdf.Length);
                        }

                        // Closes the PDF and releases the image held by the imaging object once
                        // the bytes have been copied out.
                        pdf.CloseDocument();
                        pdf = null;

                        gdPictureImaging.ReleaseGdPictureImage(imageID);
                        gdPictureImaging = null;
                    }

                    // Refreshes the thumbnail and page count; on a render failure this clears the
                    // attachment again.
                    ShowDocument();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dokument_entfernen_button_Click(object sender, EventArgs e)
        {
            // An empty array, not null, marks "no document", which ShowDocument checks through
            // Length.
            this.anzuhaengendes_dokument_pdf = new byte[] { };
            ShowDocument();
        }
        #endregion

        #region - weitere Optionen -        
        private void dateiname_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            dateiname_textBox.Enabled = dateiname_checkBox.Checked;

            if (!dateiname_checkBox.Checked)
            {
                // Clearing the text means a later re-check starts empty, and save stores null
                // anyway while unchecked.
                dateiname_textBox.Text = "";
            }
        }

        private void dateiname_textBox_Leave(object sender, EventArgs e)
        {
            // Runs when focus leaves the box; every character that is invalid in a file name is
            // replaced with '_'.
            dateiname_textBox.Text = Shared_Tools.ReplaceInvalidFilenameCharacters(dateiname_textBox.Text, '_');
        }
        #endregion
        #endregion

        #region Sonstige Methoden
        private void ShowDocument()
        {
            try
            {
                // Starts from the "document present" state and switches to the empty state below
                // if needed.
                dokument_laden_button.Enabled = false;
                dokument_entfernen_button.Enabled = true;

                this.anzahl_seiten_label.Text = "0 Seiten";
                // Centers the label under the picture box: with Left 33, width 71 and label width
                // 46 this gives 33 + 35 - 23 = 45.
                this.anzahl_seiten_label.Left = this.dokument_anhaengen_pictureBox.Left + this.dokument_anhaengen_pictureBox.Width / 2 - this.anzahl_seiten_label.Width / 2;
                this.dokument_anhaengen_pictureBox.Image = null;

                if (this.anzuhaengendes_dokument_pdf.Length == 0)
                {
                    dokument_laden_button.Enabled = true;
                    dokument_entfernen_button.Enabled = false;

                    this.dokument_anhaengen_pictureBox.Width = 71;
                    this.dokument_anhaengen_pictureBox.Height = 100;

                    // Centers the box vertically in the group box: height 150 and box height 100
                    // give Top = 75 - 50 = 25.
                    this.dokument_anhaengen_pictureBox.Top = this.dokument_anhaengen_groupBox.Height / 2 - this.dokument_anhaengen_pictureBox.Height / 2;

                    this.anzahl_seiten_label.Top = this.dokument_anhaengen_pictureBox.Bottom + 5;
                    this.anzahl_seiten_label.Text = "kein Dokument geladen";
                    this.anzahl_seiten_label.Left = this.dokument_anhaengen_pictureBox.Left + this.dokument_anhaengen_pictureBox.Width / 2 - this.anzahl_seiten_label.Width / 2;

                    return;
                }

                bool success = false;

                using (MemoryStream msPDF = new MemoryStream(this.anzuhaengendes_dokument_pdf))
                {
                    GdPictureImaging gdPictureImaging = new GdPictureImaging();
                    GdPicturePDF pdfDocument = new GdPicturePDF();
                    pdfDocument.LoadFromStream(msPDF);

                    int pageCount = pdfDocument.GetPageCount();

                    if (pageCount > 0)
                    {
                        pdfDocument.SelectPage(1);
                        // Only the first page is rendered, at 300 dpi, as the source for the
                        // thumbnail.
                        int imageID = pdfDocument.RenderPageToGdPictureImage(300, true);

                        Image image = gdPictureImaging.GetBitmapFromGdPictureImage(imageID);

                        if (image != null)
                        {
                            // Wide pages are scaled to width 71, all others to height 100, keeping
                            // the aspect ratio with integer division. A 2480x3508 page becomes
                            // 70x100; a 3508x2480 page becomes 71x50.
                            if (image.Height < image.Width)
                            {
                                this.dokument_anhaengen_pictureBox.Image = new Bitmap(image, new System.Drawing.Size(71, (image.Height * 71) / image.Width));
                            }
                            else
                            {
                                this.dokument_anhaengen_pictureBox.Image = new Bitmap(image, new System.Drawing.Size((image.Width * 100) / image.Height, 100));
                            }

                            // The box takes the thumbnail's size so that centering uses the real
                            // image dimensions.
                            this.dokument_anhaengen_pictureBox.Width = this.dokument_anhaengen_pictureBox.Image.Width;
                            this.dokument_anhaengen_pictureBox.Height = this.dokument_anhaengen_pictureBox.Image.Height;

                            this.dokument_anhaengen_pictureBox.Top = this.dokument_anhaengen_groupBox.Height / 2 - this.dokument_anhaengen_pictureBox.Height / 2;

                            this.anzahl_seiten_label.Top = this.dokument_anhaengen_pictureBox.Bottom + 5;
                            // Singular only for exactly one page: "1 Seite", but "0 Seiten" and "3
                            // Seiten".
                            this.anzahl_seiten_label.Text = pageCount.ToString() + " Seite" + (pageCount != 1 ? "n" : "");
                            this.anzahl_seiten_label.Left = this.dokument_anhaengen_pictureBox.Left + this.dokument_anhaengen_pictureBox.Width / 2 - this.anzahl_seiten_label.Width / 2;

                            success = true;
                        }

                        gdPictureImaging.ReleaseGdPictureImage(imageID);
                    }

                    // Reached when the PDF has no pages or no bitmap came back. The remove handler
                    // sets an empty array and calls this method again, which takes the empty
                    // branch, and only then is the error shown.
                    if (!success)
                    {
                        dokument_entfernen_button_Click(null, new EventArgs());
                        MessageBox.Show("Die Datei konnte nicht geladen werden.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    pdfDocument.CloseDocument();
                    gdPictureImaging = null;
                    pdfDocument = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Shared_Tools.RunGC();
        }
        #endregion
    }
}
