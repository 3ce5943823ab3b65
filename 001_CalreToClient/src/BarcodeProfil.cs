/*
 * Edits a single barcode profile in a modal dialog. ProfilAendern and NeuesProfil create the form,
 * give it an optional copy of an existing profile and show it. They return the profile assembled
 * on save, or null when nothing was saved. On Load the form connects to the DocuWare platform,
 * fills the archive, basket, autostart, barcode type and assignment choices, and then pushes the
 * loaded profile into those controls and into the viewer's frames. Each frame in the viewer
 * carries its BarcodeProfil_Erkennungsschema as passthrough_obj, and the frame controls show only
 * the frame at akt_rahmen_id. UpdateAktRahmenData must therefore copy those controls back before
 * another frame is selected, moved or copied, or the profile is saved. A sample document is kept
 * as PDF bytes, rendered one page at a time into the viewer and scanned by the recognition test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using CalreTo.Remoting;
using CalreTo.Shared;
using CalreTo.Shared.Extensions;
using DocuWare.Platform.ServerClient;
using GdPicture10;

namespace CalreTo.Client {
    internal partial class BarcodeProfil : Form {
        /// <summary>
        /// DocuWare connection settings handed in by the static entry points; BarcodeProfil_Load
        /// builds the platform connection from them and nothing else reads them.
        /// </summary>
        private readonly string docuware_ps_baseurl;
        private readonly string docuware_org;
        private readonly string docuware_username;
        private readonly string docuware_password;
        /// <summary>
        /// Result handed back to the caller. It stays null unless speichern_button_Click runs
        /// through, and it is set back to null if building it throws.
        /// </summary>
        private CalreTo.Remoting.BarcodeProfil profil;
        /// <summary>
        /// Copy of the profile being edited, or null for a new one; ProfileinstellungenLaden reads
        /// it once on Load, and saving takes only its guid from it.
        /// </summary>
        private CalreTo.Remoting.BarcodeProfil profil_loadfrom;
        private ServiceConnection ps;
        /// <summary>
        /// Set before every Close issued by the code, so BarcodeProfil_FormClosing lets the form
        /// close without asking the user to confirm.
        /// </summary>
        private bool force_closing;
        /// <summary>
        /// Index of the frame whose settings the frame controls currently show. At -1 no frame is
        /// bound, and UpdateAktRahmenData writes nothing back.
        /// </summary>
        private int akt_rahmen_id = -1;
        /// <summary>
        /// One-based page of the sample document shown in the viewer, -1 when none is loaded; the
        /// page buttons change it freely and UpdateBeispieldokument clamps it to the page count.
        /// </summary>
        private int beispieldokument_seite = -1;
        /// <summary>
        /// An empty array means no sample document; the page buttons, UpdateBeispieldokument and
        /// the recognition test all check for Length 0 before doing anything.
        /// </summary>
        private byte[] beispieldokument_pdf = new byte[0];
        /// <summary>
        /// Expert settings shared by the expert dialog, image import (resolution override) and the
        /// recognition test (scan resolution); replaced by the loaded profile's object when editing
        /// an existing profile.
        /// </summary>
        private CalreTo.Remoting.BarcodeProfil_Experteneinstellungen experteneinstellungen = new CalreTo.Remoting.BarcodeProfil_Experteneinstellungen();
        /// <summary>
        /// Cleared while the viewer moves a frame, so any UpdateAktRahmenData call reached during
        /// the move (for instance through rahmen_comboBox_SelectedIndexChanged) returns at once
        /// instead of writing the controls into a frame whose index has just shifted.
        /// </summary>
        private bool update_rahmen_data_enabled = true;
        /// <summary>
        /// Text the Zuweisungsart cell had when editing began; CellEndEdit compares against it and
        /// clears the Wert cell only if the kind really changed.
        /// </summary>
        private string zuweisungen_dataGridView_zuweisung_beginedit = "";
        /// <summary>
        /// Parses the range display text "von: 1; bis: 100 -&gt; ...": group 1 is the start, group
        /// 2 the end. Between ";" and "bis:" the pattern allows exactly one space, which matches
        /// the text the code writes itself.
        /// </summary>
        private static readonly Regex barcode_bereich_regex = new Regex("von:[ ]+([0-9]+);[ ]bis:[ ]+([0-9]+)", RegexOptions.Compiled);
        /// <summary>
        /// Parses the regex display text "[0]: .+ -&gt; ...": group 1 is the start index. Group 2
        /// is everything after ": ", including the " -&gt; [Doppelklick zum Ändern]" tail, which
        /// callers strip by subtracting its length.
        /// </summary>
        private static readonly Regex barcode_bereich_regex_regex = new Regex(@"\[([0-9]+)\]:\ (.+)", RegexOptions.Compiled);
        /// <summary>
        /// One result row of the recognition test: the raw barcode text, the type the reader
        /// reported, its checksum flag, whether it passes the current frame settings, and the cut
        /// value with prefix and suffix.
        /// </summary>
        private struct Erkennungstest_Datensatz {
            public string barcode_text;
            public Barcode1DReaderType barcode_typ;
            public bool barcode_checksumme;
            public bool gueltig;
            public string barcode_rueckgabewert;
        }
        /// <summary>
        /// Cell indexes of zuweisungen_dataGridView. They must match the order in which
        /// InitializeComponent adds the columns, because every cell access in this class goes
        /// through these values.
        /// </summary>
        private enum Zuweisung_DGV_Columns : int {
            Id = 0,
            DBFieldName = 1,
            FeldTyp = 2,
            Praezision = 3,
            Feld = 4,
            Zuweisungsart = 5,
            Wert = 6,
        }
        /// <summary>
        /// The constructor is private, so the form is only built through ProfilAendern or
        /// NeuesProfil, which set profil_loadfrom before ShowDialog raises Load.
        /// </summary>
        private BarcodeProfil(string docuware_ps_baseurl, string docuware_org, string docuware_username, string docuware_password) {
            this.docuware_ps_baseurl = docuware_ps_baseurl;
            this.docuware_org = docuware_org;
            this.docuware_username = docuware_username;
            this.docuware_password = docuware_password;
            InitializeComponent();
            Shared.Shared_Tools.SetDoubleBuffered(zuweisungen_dataGridView, true);
            // Keeps the grid's dirty-state event firing where Mono would not raise it, so
            // assignment kind changes are committed as soon as they are picked.
            Tools.RaiseCurrentCellDirtyStateChangedOnMono(zuweisungen_dataGridView);
            // Lets files be dropped onto the viewer; viewer_pictureBox_DragEnter and
            // viewer_pictureBox_DragDrop handle them.
            viewer_pictureBox.AllowDrop = true;
            // Registers each configured key with the GdPicture license manager before any imaging
            // or PDF object in this form is created.
            GdPicture10.LicenseManager lm = new GdPicture10.LicenseManager();
            foreach (string s in CalreTo.Shared.Const.License_GdPicture_NET_10) {
                lm.RegisterKEY(s);
            }
            Shared.Shared_Tools.SetFormVersionText(this);
        }
        //--------------------------------------------------
        private void BarcodeProfil_Load(object sender, EventArgs e) {
            try {
                // Builds the platform address from the base URL with its trailing slashes trimmed,
                // so a base ending in "/" still yields a single slash before "docuware/platform";
                // a retry handler and the client's user agent go with the connection.
                ps = Shared.Shared_Extensions_Tools.ServiceConnection_Create(new Uri($"{docuware_ps_baseurl.TrimEnd('/')}/docuware/platform"), docuware_username, docuware_password, docuware_org, null, HttpMessageRetryHandler.Create(), MainForm.version.UserAgent);
            } catch (Exception ex) {
                // ps is cleared so BarcodeProfil_FormClosed skips Disconnect, and force_closing
                // lets the Close pass without the confirmation prompt.
                ps = null;
                MessageBox.Show($"Es konnte keine Verbindung zum DocuWare hergestellt werden.\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                force_closing = true;
                Close();
                return;
            }
            try {
                // Splits the first organization's file cabinets into archives and baskets; the
                // cabinet relation is fetched once for each list.
                List<FileCabinet> fc_not_basket = ps.Organizations[0].GetFileCabinetsFromFilecabinetsRelation().FileCabinet.Where(p => !p.IsBasket).ToList();
                List<FileCabinet> fc_basket = ps.Organizations[0].GetFileCabinetsFromFilecabinetsRelation().FileCabinet.Where(p => p.IsBasket).ToList();
                // At least one archive is required: archiv_comboBox.SelectedIndex is set to 0
                // below, and saving reads the selected archive's data unconditionally.
                if (fc_not_basket.Count <= 0) {
                    MessageBox.Show("Dem aktuell angemeldeten Benutzer sind keine Archive zugeordnet. Bitte überprüfen sie die Einstellungen im DocuWare.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    force_closing = true;
                    Close();
                    return;
                }
                // Master list of the six assignment kinds; each wrapper's id carries the
                // Feld_Zuweisungsart value. Rows receive a filtered copy of this list, and code
                // elsewhere maps a cell back to its kind by comparing texts against these items.
                Zuweisungsart_Column.Items.Add(new DataWrapper("-", (int)Feld_Zuweisungsart.keine_zuweisung));
                Zuweisungsart_Column.Items.Add(new DataWrapper("Barcode - komplett", (int)Feld_Zuweisungsart.barcode));
                Zuweisungsart_Column.Items.Add(new DataWrapper("Barcode - Bereich", (int)Feld_Zuweisungsart.barcode_bereich));
                Zuweisungsart_Column.Items.Add(new DataWrapper("Barcode - Bereich (RegEx)", (int)Feld_Zuweisungsart.barcode_bereich_regex));
                Zuweisungsart_Column.Items.Add(new DataWrapper("fester Wert", (int)Feld_Zuweisungsart.fester_wert));
                Zuweisungsart_Column.Items.Add(new DataWrapper("Tagesdatum", (int)Feld_Zuweisungsart.tagesdatum));
                for (int i = 0; i < fc_not_basket.Count; i++) {
                    // Archive ids are stored in lower case; ProfileinstellungenLaden and
                    // archiv_comboBox_SelectedIndexChanged compare them case-insensitively anyway.
                    DataWrapper dw = new DataWrapper(fc_not_basket[i].Name, null, fc_not_basket[i].Id.ToLower());
                    archiv_comboBox.Items.Add(dw);
                }
                // Selecting index 0 raises archiv_comboBox_SelectedIndexChanged, which fills the
                // assignment grid with the fields of that archive.
                archiv_comboBox.SelectedIndex = 0;
                // Index -1 adds a "-" entry with null data before the real baskets. The source and
                // target combos share the same wrapper objects, and a null data value means "no
                // basket" in the label checks and on save.
                for (int i = -1; i < fc_basket.Count; i++) {
                    DataWrapper dw = null;
                    if (i < 0) {
                        dw = new DataWrapper("-", null, null);
                    } else {
                        dw = new DataWrapper(fc_basket[i].Name, null, fc_basket[i].Id.ToLower());
                    }
                    quellbriefkorb_comboBox.Items.Add(dw);
                    zielbriefkorb_comboBox.Items.Add(dw);
                }
                // Setting the index raises the basket SelectedIndexChanged handlers, which colour
                // their labels red when the selected entry carries no basket.
                quellbriefkorb_comboBox.SelectedIndex = 0;
                zielbriefkorb_comboBox.SelectedIndex = 0;
                // Adds one wrapper per autostart mode, skipping modes for which
                // GetDataWrapperFromAutostartModi returns null, and preselects the entry for
                // kein_autostart.
                for (int i = 0; i < Enum.GetValues(typeof(AutoStart_Modis)).Length; i++) {
                    DataWrapper dw = Tools.GetDataWrapperFromAutostartModi((AutoStart_Modis)Enum.GetValues(typeof(AutoStart_Modis)).GetValue(i));
                    if (dw != null) {
                        autostart_comboBox.Items.Add(dw);
                        if ((int)dw.data == (int)AutoStart_Modis.kein_autostart) {
                            autostart_comboBox.SelectedItem = dw;
                        }
                    }
                }
                // Barcode types are listed in the order of Enum.GetValues. The name and the value
                // are taken at the same index, so each wrapper's id holds the numeric Barcode_Typ
                // that UpdateAktRahmenData later reads back.
                for (int i = 0; i < Enum.GetValues(typeof(Barcode_Typ)).Length; i++) {
                    string typ_name = (Enum.GetNames(typeof(Barcode_Typ)))[i];
                    int typ_wert = ((int[])Enum.GetValues(typeof(Barcode_Typ)))[i];
                    if (i == 0) { // ist ALL
                        typ_name = "Alle Barcodetypen";
                    }
                    DataWrapper dw = new DataWrapper(typ_name, typ_wert);
                    barcode_typ_comboBox.Items.Add(dw);
                }
                // Runs only after every combo box is filled, because loading selects entries by
                // matching their data against the profile's guids and modes.
                ProfileinstellungenLaden();
                // Calls the name check by hand, so an empty profile name is shown in red right
                // away.
                profilname_textBox_KeyUp(null, new KeyEventArgs(Keys.None)); // check
                // The handler is attached only after ProfileinstellungenLaden has added the stored
                // frames to the viewer.
                viewer_pictureBox.OnSelectRahmen += viewer_pictureBox_OnSelectRahmen;
                // Rebuilds rahmen_comboBox with index 0 selected. Through
                // rahmen_comboBox_SelectedIndexChanged this loads the first frame's settings, or
                // disables the frame controls when only the "-" entry exists.
                viewer_pictureBox_OnSelectRahmen(0, null, BarcodeProfil_Viewer.Event_Reason.None); // Force update
            } catch (Exception ex) {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                force_closing = true;
                Close();
            }
        }
        //--------------------------------------------------
        private void BarcodeProfil_FormClosing(object sender, FormClosingEventArgs e) {
            // Only a close started by the user (title bar button, Alt+F4) without force_closing is
            // held back. Closes from the code and closes for other reasons pass without a
            // question.
            if (!force_closing && e.CloseReason == CloseReason.UserClosing) {
                e.Cancel = true; // Im Normalfall Schließen nur über Buttons zulassen
                if (MessageBox.Show($"Alle Änderungen gehen verloren.\r\n\r\nWollen sie das Fenster wirklich schließen?", "FRAGE?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    e.Cancel = false;
                }
            }
        }
        private void BarcodeProfil_FormClosed(object sender, FormClosedEventArgs e) {
            // Disconnects the platform session once the dialog is gone; an error here is only
            // reported, since the form is already closed.
            try {
                if (ps != null) {
                    ps.Disconnect();
                    ps = null;
                }
            } catch (Exception ex) {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Shared.Shared_Tools.RunGC();
        }
        //--------------------------------------------------
        internal static CalreTo.Remoting.BarcodeProfil ProfilAendern(string docuware_ps_baseurl, string docuware_org, string docuware_username, string docuware_password, CalreTo.Remoting.BarcodeProfil profil) {
            try {
                BarcodeProfil barcode_profil = new BarcodeProfil(docuware_ps_baseurl, docuware_org, docuware_username, docuware_password);
                barcode_profil.StartPosition = FormStartPosition.CenterScreen;
                barcode_profil.profil_loadfrom = (CalreTo.Remoting.BarcodeProfil)profil.Copy();
                try {
                    barcode_profil.ShowDialog();
                } catch (Exception) { }
                return barcode_profil.profil;
            } catch (Exception ex) {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// With profil_loadfrom null, ProfileinstellungenLaden leaves the designer defaults in
        /// place, and saving copies no guid into the new profile.
        /// </summary>
        internal static CalreTo.Remoting.BarcodeProfil NeuesProfil(string docuware_ps_baseurl, string docuware_org, string docuware_username, string docuware_password) {
            try {
                BarcodeProfil barcode_profil = new BarcodeProfil(docuware_ps_baseurl, docuware_org, docuware_username, docuware_password);
                barcode_profil.StartPosition = FormStartPosition.CenterScreen;
                barcode_profil.profil_loadfrom = null;
                try {
                    barcode_profil.ShowDialog();
                } catch (Exception) { }
                return barcode_profil.profil;
            } catch (Exception ex) {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        //--------------------------------------------------
        private void viewer_pictureBox_DragEnter(object sender, DragEventArgs e) {
            // Only data offered in the "FileName" format is accepted; any other drag shows the
            // None effect, so the drop is refused.
            bool dataAvailable = e.Data.GetDataPresent("FileName");
            e.Effect = dataAvailable ? DragDropEffects.Copy : DragDropEffects.None;
        }
        private void viewer_pictureBox_DragDrop(object sender, DragEventArgs e) {
            // Only the first dropped file is used, and only if it exists; the file extension
            // decides in LoadBeispieldokument whether it is read as a PDF or converted from an
            // image.
            string[] data = (string[])e.Data.GetData("FileName");
            if (data != null && data.Length > 0) {
                string filename = data[0];
                if (filename != null) {
                    if (File.Exists(filename)) {
                        LoadBeispieldokument(filename);
                    }
                }
            }
        }
        //--------------------------------------------------
        private void viewer_pictureBox_OnSelectRahmen(int rahmen_index, BarcodeProfil_Viewer.Rahmen rahmen, BarcodeProfil_Viewer.Event_Reason grund) {
            try {
                rahmen_comboBox.Items.Clear();
                if (viewer_pictureBox.GetRahmenCount() > 0) {
                    for (int i = 0; i < viewer_pictureBox.GetRahmenCount(); i++) {
                        BarcodeProfil_Erkennungsschema erkennungsschema = null;
                        // A frame without a schema gets a temporary empty one here only to build
                        // its caption; rahmen_comboBox_SelectedIndexChanged is what stores a new
                        // schema on the frame.
                        if (viewer_pictureBox.GetRahmen(i).passthrough_obj != null) {
                            erkennungsschema = (BarcodeProfil_Erkennungsschema)viewer_pictureBox.GetRahmen(i).passthrough_obj;
                        } else {
                            erkennungsschema = new BarcodeProfil_Erkennungsschema();
                        }
                        string text = "";
                        text += $"Rahmen {(i + 1)}";
                        if (erkennungsschema.bezeichnung != null && !erkennungsschema.bezeichnung.Equals("")) {
                            text += $"  -  {erkennungsschema.bezeichnung}";
                        }
                        DataWrapper dw = new DataWrapper(text, i, erkennungsschema);
                        rahmen_comboBox.Items.Add(dw);
                        // If rahmen_index is outside the frame range, no entry is selected here.
                        if (i == rahmen_index) {
                            rahmen_comboBox.SelectedIndex = i;
                        }
                    }
                } else {
                    // With no frames, the single "-" entry has a null id, and the selection
                    // handler disables every frame control.
                    rahmen_comboBox.Items.Add(new DataWrapper("-", null, null));
                    rahmen_comboBox.SelectedIndex = 0;
                }
            } catch (Exception ex) {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //--------------------------------------------------
        private void ProfileinstellungenLaden() {
            try {
                if (profil_loadfrom != null) {
                    bool archiv_ok = false;
                    // An empty basket guid counts as found, because the "-" entry is a valid
                    // choice for it; a missing archive has no such default.
                    bool quellbriefkorb_ok = profil_loadfrom.quellbriefkorb_guid.Equals("");
                    bool zielbriefkorb_ok = profil_loadfrom.zielbriefkorb_guid.Equals("");
                    //--------------------
                    profilname_textBox.Text = profil_loadfrom.profilname;
                    aktiv_checkBox.Checked = profil_loadfrom.aktiv;
                    //--------------------
                    dokumente_ablegen_checkBox.Checked = profil_loadfrom.ablage_in_archiv;
                    dokumente_trennen_checkBox.Checked = profil_loadfrom.dokumente_trennen;
                    unerkannte_dokumente_verschieben_checkBox.Checked = profil_loadfrom.unerkannte_dokumente_verschieben;
                    manueller_start_checkBox.Checked = profil_loadfrom.manuell_startbar;
                    //--------------------
                    experteneinstellungen = profil_loadfrom.experteneinstellungen;
                    //--------------------
                    for (int i = 0; i < archiv_comboBox.Items.Count; i++) {
                        DataWrapper dw = (DataWrapper)archiv_comboBox.Items[i];
                        if (profil_loadfrom.archiv_guid.Equals(dw.data.ToString(), StringComparison.InvariantCultureIgnoreCase)) {
                            archiv_ok = true;
                            archiv_comboBox.SelectedIndex = i;
                            break;
                        }
                    }
                    for (int i = 0; i < quellbriefkorb_comboBox.Items.Count; i++) {
                        DataWrapper dw = (DataWrapper)quellbriefkorb_comboBox.Items[i];
                        // Skips the "-" entry, whose data is null, so only real baskets are
                        // compared with the stored guid.
                        if (dw.data != null) {
                            if (profil_loadfrom.quellbriefkorb_guid.Equals(dw.data.ToString(), StringComparison.InvariantCultureIgnoreCase)) {
                                quellbriefkorb_ok = true;
                                quellbriefkorb_comboBox.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    for (int i = 0; i < zielbriefkorb_comboBox.Items.Count; i++) {
                        DataWrapper dw = (DataWrapper)zielbriefkorb_comboBox.Items[i];
                        if (dw.data != null) {
                            if (profil_loadfrom.zielbriefkorb_guid.Equals(dw.data.ToString(), StringComparison.InvariantCultureIgnoreCase)) {
                                zielbriefkorb_ok = true;
                                zielbriefkorb_comboBox.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    for (int i = 0; i < autostart_comboBox.Items.Count; i++) {
                        DataWrapper dw = (DataWrapper)autostart_comboBox.Items[i];
                        // Matches the stored autostart mode against each wrapper's data; if none
                        // matches, the kein_autostart preselection from Load stays.
                        if (profil_loadfrom.autostart_modus == (AutoStart_Modis)dw.data) {
                            autostart_comboBox.SelectedIndex = i;
                            break;
                        }
                    }
                    //--------------------
                    for (int i = 0; i < profil_loadfrom.erkennungsschemen.Count; i++) {
                        Rahmen r = profil_loadfrom.erkennungsschemen[i].rahmen;
                        BarcodeProfil_Viewer.Rahmen barcode_rahmen = new BarcodeProfil_Viewer.Rahmen();
                        barcode_rahmen.rahmen = new RectangleF(r.links, r.oben, r.breite, r.hoehe);
                        barcode_rahmen.passthrough_obj = profil_loadfrom.erkennungsschemen[i];
                        viewer_pictureBox.AddRahmen(barcode_rahmen, false);
                    }
                    //--------------------
                    beispieldokument_seite = profil_loadfrom.beispieldokument_seite;
                    beispieldokument_pdf = profil_loadfrom.beispieldokument_pdf;
                    UpdateBeispieldokument();
                    //--------------------
                    if (!archiv_ok || !quellbriefkorb_ok || !zielbriefkorb_ok) {
                        MessageBox.Show($"" +
                            $"Beim Laden des Profils sind folgende Fehler aufgetreten:" +
                            (archiv_ok ? "" : $"\r\n-> Archiv wurde nicht gefunden") +
                            (quellbriefkorb_ok ? "" : $"\r\n-> Quellbriefkorb wurde nicht gefunden") +
                            (zielbriefkorb_ok ? "" : $"\r\n-> Zielbriefkorb wurde nicht gefunden") +
                            $"\r\n\r\n" +
                            $"{(archiv_ok ? "Bitte korrigieren sie die Einstellungen..." : "Die Einstellungen werden geschlossen...")}", "ERROR!", MessageBoxButtons.OK, archiv_ok ? MessageBoxIcon.Exclamation : MessageBoxIcon.Error);
                        if (!archiv_ok) {
                            force_closing = true;
                            Close();
                        }
                    }
                }
            } catch (Exception ex) {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //--------------------------------------------------
        private void archiv_comboBox_SelectedIndexChanged(object sender, EventArgs e) {
            // Rebuilds the assignment grid for the selected archive, one row per user field that
            // is not a table field. Each row starts with the cabinet's field position, DB name,
            // type as int, precision, display name, the kind "-" and an empty value.
            try {
                zuweisungen_dataGridView.Rows.Clear();
                DataWrapper cfg = (DataWrapper)archiv_comboBox.SelectedItem;
                if (cfg.data != null) {
                    string guid = cfg.data.ToString();
                    FileCabinet fc_akt = null;
                    // Looks the selected cabinet up again by id, comparing case-insensitively; if
                    // it is not found, the grid simply stays empty.
                    List<FileCabinet> fc = ps.Organizations[0].GetFileCabinetsFromFilecabinetsRelation().FileCabinet;
                    for (int i = 0; i < fc.Count; i++) {
                        if (fc[i].Id.Equals(guid, StringComparison.InvariantCultureIgnoreCase)) {
                            fc_akt = fc[i];
                            break;
                        }
                    }
                    if (fc_akt == null) { return; }
                    List<FileCabinetField> fields = fc_akt.GetFileCabinetFromSelfRelation().Fields;
                    for (int i = 0; i < fields.Count; i++) {
                        FileCabinetField field = fields[i];
                        if (field.Scope == FileCabinetFieldScope.User) {
                            if (field.DWFieldType != DWFieldType.Table) {
                                zuweisungen_dataGridView.Rows.Add(i, field.DBFieldName, (int)field.DWFieldType, field.Precision, field.DisplayName, Zuweisungsart_Column.Items[0], "");
                                // Each row gets its own filtered list of kinds. Int and Decimal
                                // fields cannot take Tagesdatum, and Date and DateTime fields
                                // cannot take any of the three barcode kinds. A Date field
                                // therefore offers only "-", "fester Wert" and "Tagesdatum".
                                DataGridViewComboBoxCell ComboBoxCell = (DataGridViewComboBoxCell)zuweisungen_dataGridView.Rows[zuweisungen_dataGridView.Rows.Count - 1].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart];
                                ComboBoxCell.Items.Clear();
                                for (int j = 0; j < Zuweisungsart_Column.Items.Count; j++) {
                                    Feld_Zuweisungsart zuweisungsart = (Feld_Zuweisungsart)((DataWrapper)Zuweisungsart_Column.Items[j]).id.Value;
                                    if ((field.DWFieldType != DWFieldType.Int && field.DWFieldType != DWFieldType.Decimal) || (zuweisungsart != Feld_Zuweisungsart.tagesdatum)) {
                                        if ((field.DWFieldType != DWFieldType.Date && field.DWFieldType != DWFieldType.DateTime) || (zuweisungsart != Feld_Zuweisungsart.barcode)) {
                                            if ((field.DWFieldType != DWFieldType.Date && field.DWFieldType != DWFieldType.DateTime) || (zuweisungsart != Feld_Zuweisungsart.barcode_bereich)) {
                                                if ((field.DWFieldType != DWFieldType.Date && field.DWFieldType != DWFieldType.DateTime) || (zuweisungsart != Feld_Zuweisungsart.barcode_bereich_regex)) {
                                                    ComboBoxCell.Items.Add(Zuweisungsart_Column.Items[j]);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Keeps the user's current sort, or sorts by field display name ascending when
                    // no column is sorted yet.
                    DataGridViewColumn sortedCol = zuweisungen_dataGridView.SortedColumn ?? Feld_Column;
                    ListSortDirection sortDirection = (zuweisungen_dataGridView.SortOrder == SortOrder.Descending) ? ListSortDirection.Descending : ListSortDirection.Ascending;
                    zuweisungen_dataGridView.Sort(sortedCol, sortDirection);
                    // Calling with a null sender skips the editing-control check, so every row
                    // gets the style of its kind right away.
                    zuweisungen_dataGridView_CurrentCellDirtyStateChanged(null, new EventArgs());
                }
            } catch (Exception ex) {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// UpdateAktRahmenData runs first, while akt_rahmen_id still points at the frame being
        /// left, so its edits go into that frame's schema before the controls are reloaded from the
        /// newly selected frame.
        /// </summary>
        private void rahmen_comboBox_SelectedIndexChanged(object sender, EventArgs e) {
            bool aktiv = false;
            try {
                UpdateAktRahmenData();
                bool dw_istRahmen = ((DataWrapper)rahmen_comboBox.SelectedItem).id.HasValue;
                // The archive can only be changed while no frame is selected, because assignments
                // stored in the frames refer to that archive's DB field names.
                archiv_comboBox.Enabled = !dw_istRahmen;
                bezeichnung_aendern_button.Enabled = dw_istRahmen;
                rahmen_loeschen_button.Enabled = dw_istRahmen;
                rahmen_optionen_button.Enabled = dw_istRahmen;
                barcode_typ_comboBox.Enabled = dw_istRahmen;
                erkennungsschema_textBox.Enabled = dw_istRahmen;
                erkennungsschema_regex_assist_button.Enabled = dw_istRahmen;
                auslesebereich_von_numericUpDown.Enabled = dw_istRahmen;
                auslesebereich_bis_numericUpDown.Enabled = dw_istRahmen;
                prefix_textBox.Enabled = dw_istRahmen;
                suffix_textBox.Enabled = dw_istRahmen;
                erkennungstest_button.Enabled = dw_istRahmen;
                erweiterte_einstellungen_button.Enabled = dw_istRahmen;
                zuweisungen_dataGridView.Enabled = dw_istRahmen;
                // -------------------------
                erweiterte_einstellungen_button.ForeColor = SystemColors.ControlText;
                // Resets every row to the first kind in its own list ("-") before the schema's
                // assignments are applied, so fields with no assignment in this frame end up
                // unassigned.
                for (int i = 0; i < zuweisungen_dataGridView.Rows.Count; i++) {
                    zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value = ((DataGridViewComboBoxCell)zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart]).Items[0];
                }
                // With every row set to "-", this restyle clears all Wert cells and marks them
                // read-only.
                zuweisungen_dataGridView_CurrentCellDirtyStateChanged(null, new EventArgs()); // disable
                if (dw_istRahmen) {
                    int rahmen_index = ((DataWrapper)rahmen_comboBox.SelectedItem).id.Value;
                    // A newly drawn frame receives its empty schema the first time it is selected.
                    if (viewer_pictureBox.GetRahmen(rahmen_index).passthrough_obj == null) {
                        viewer_pictureBox.GetRahmen(rahmen_index).passthrough_obj = new BarcodeProfil_Erkennungsschema();
                    }
                    BarcodeProfil_Erkennungsschema erkennungsschema = (BarcodeProfil_Erkennungsschema)viewer_pictureBox.GetRahmen(rahmen_index).passthrough_obj;
                    viewer_pictureBox.SelectRahmen(rahmen_index, false);
                    // -------------------------
                    for (int i = 0; i < barcode_typ_comboBox.Items.Count; i++) {
                        if (((DataWrapper)barcode_typ_comboBox.Items[i]).id.Value == (int)erkennungsschema.barcode_typ) {
                            barcode_typ_comboBox.SelectedIndex = i;
                            break;
                        }
                    }
                    mit_checksumme_checkBox.Checked = erkennungsschema.checksumme_pruefen;
                    erkennungsschema_textBox.Text = erkennungsschema.erkennungsschema_regex;
                    auslesebereich_von_numericUpDown.Value = erkennungsschema.auslesebereich_von;
                    auslesebereich_bis_numericUpDown.Value = erkennungsschema.auslesebereich_bis;
                    prefix_textBox.Text = erkennungsschema.prefix;
                    suffix_textBox.Text = erkennungsschema.suffix;
                    barcode_fallback_textBox.Text = erkennungsschema.fallback_barcode;
                    // The advanced settings button turns red when any advanced option is in use:
                    // an override that is set, an attached PDF, the separator flag or a file name
                    // override.
                    aktiv |= (erkennungsschema.uebersteuern_ablage_in_archiv != null);
                    aktiv |= (erkennungsschema.uebersteuern_zielbriefkorb_guid != null);
                    aktiv |= (erkennungsschema.uebersteuern_identische_barcodes_ignorieren != null);
                    aktiv |= (erkennungsschema.anzuhaengendes_dokument_pdf != null && erkennungsschema.anzuhaengendes_dokument_pdf.Length > 0);
                    aktiv |= erkennungsschema.barcode_ist_trenner;
                    aktiv |= (erkennungsschema.uebersteuern_dateiname != null);
                    if (aktiv) {
                        erweiterte_einstellungen_button.ForeColor = Color.Red;
                    }
                    // Matches each stored assignment to a grid row by DB field name, ignoring
                    // case; assignments whose field is not in the grid are dropped. Stored values
                    // are turned into display text. For example, a range "3;8" becomes "von: 3;
                    // bis: 8 -> [Doppelklick zum Ändern]".
                    for (int i = 0; i < erkennungsschema.zuweisungen.Count; i++) {
                        Zuweisung zuweisung = erkennungsschema.zuweisungen[i];
                        for (int j = 0; j < zuweisungen_dataGridView.Rows.Count; j++) {
                            if (zuweisung.dbfieldname.Equals(zuweisungen_dataGridView.Rows[j].Cells[(int)Zuweisung_DGV_Columns.DBFieldName].Value.ToString(), StringComparison.InvariantCultureIgnoreCase)) {
                                for (int k = 0; k < Zuweisungsart_Column.Items.Count; k++) {
                                    if (((DataWrapper)Zuweisungsart_Column.Items[k]).id.Value == (int)zuweisung.zuweisungsart) {
                                        zuweisungen_dataGridView.Rows[j].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value = Zuweisungsart_Column.Items[k];
                                        break;
                                    }
                                }
                                string s = zuweisung.wert;
                                if (zuweisung.zuweisungsart == Feld_Zuweisungsart.barcode_bereich) {
                                    //von: 1; bis: 100
                                    string[] words = s.Split(new char[] { ';' });
                                    if (words.Length == 2) {
                                        s = $"von: {words[0]}; bis: {words[1]} -> [Doppelklick zum Ändern]";
                                    }
                                }
                                if (zuweisung.zuweisungsart == Feld_Zuweisungsart.barcode_bereich_regex) {
                                    //[0]: .+
                                    string[] words = s.Split(new char[] { ';' }, 2);
                                    if (words.Length == 2) {
                                        s = $"[{words[0]}]: {words[1]} -> [Doppelklick zum Ändern]";
                                    }
                                }
                                zuweisungen_dataGridView.Rows[j].Cells[(int)Zuweisung_DGV_Columns.Wert].Value = s;
                                break;
                            }
                        }
                    }
                    // The fallback barcode box is shown only for frames marked as fallback.
                    barcode_fallback_textBox.Visible = barcode_fallback_label.Visible = erkennungsschema.fallback;
                    // Restyles the rows, colours the pattern box and validates the values.
                    // akt_rahmen_id is set only at the end, so if loading fails, the catch leaves
                    // it at -1 and no half-loaded controls are written back.
                    zuweisungen_dataGridView_CurrentCellDirtyStateChanged(null, new EventArgs()); // update styles
                    erkennungsschema_textBox_KeyUp(null, new KeyEventArgs(Keys.None)); // update styles
                    CheckWerte();
                    akt_rahmen_id = rahmen_index;
                }
            } catch (Exception ex) {
                akt_rahmen_id = -1;
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void rahmen_loeschen_button_Click(object sender, EventArgs e) {
            try {
                if (MessageBox.Show($"Sind sie sicher?", "Frage?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    // akt_rahmen_id is cleared before the delete, so the reselection that follows
                    // does not write the current controls into the frame that moves into this
                    // index.
                    int rahmen_index = ((DataWrapper)rahmen_comboBox.SelectedItem).id.Value;
                    akt_rahmen_id = -1;
                    viewer_pictureBox.DeleteRahmen(rahmen_index);
                }
            } catch (Exception ex) {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Prepares the options menu for the current frame. Moving up needs an index above 0, and
        /// moving down needs an index below the last one. For example, with 3 frames and index 2,
        /// only the two upward moves are enabled. The toggle items show the action that a click
        /// would perform.
        /// </summary>
        private void rahmen_optionen_button_Click(object sender, EventArgs e) {
            Control control = (Control)sender;
            //--------------------
            int rahmen_anz = viewer_pictureBox.GetRahmenCount();
            BarcodeProfil_Erkennungsschema erkennungsschema = (BarcodeProfil_Erkennungsschema)viewer_pictureBox.GetRahmen(akt_rahmen_id).passthrough_obj;
            //--------------------
            bool kann_hoch = (akt_rahmen_id > 0);
            bool kann_runter = (akt_rahmen_id < (rahmen_anz - 1));
            //--------------------
            rahmen_erste_pos_toolStripMenuItem.Enabled = kann_hoch;
            rahmen_hoch_toolStripMenuItem.Enabled = kann_hoch;
            rahmen_runter_toolStripMenuItem.Enabled = kann_runter;
            rahmen_letzte_pos_toolStripMenuItem.Enabled = kann_runter;
            //--------------------
            if (erkennungsschema.aktiv) {
                rahmen_aktivieren_deaktivieren_toolStripMenuItem.Text = "Deaktivieren";
                rahmen_aktivieren_deaktivieren_toolStripMenuItem.Image = Properties.Resources.kreuz;
            } else {
                rahmen_aktivieren_deaktivieren_toolStripMenuItem.Text = "Aktivieren";
                rahmen_aktivieren_deaktivieren_toolStripMenuItem.Image = Properties.Resources.haken;
            }
            if (erkennungsschema.fallback) {
                rahmen_fallback_toolStripMenuItem.Text = "Kein Fallback";
                rahmen_fallback_toolStripMenuItem.Image = Properties.Resources.kreuz;
            } else {
                rahmen_fallback_toolStripMenuItem.Text = "Fallback";
                rahmen_fallback_toolStripMenuItem.Image = Properties.Resources.haken;
            }
            //--------------------
            rahmen_optionen_contextMenuStrip.Show(control, new Point(0, control.Height));
        }
        private void bezeichnung_aendern_button_Click(object sender, EventArgs e) {
            BarcodeProfil_Erkennungsschema erkennungsschema = (BarcodeProfil_Erkennungsschema)viewer_pictureBox.GetRahmen(akt_rahmen_id).passthrough_obj;
            // Stores the name the rename dialog returns, then rebuilds the frame list so the
            // caption shows the new name.
            erkennungsschema.bezeichnung = BarcodeProfil_Bezeichnung_Aendern.GetBezeichnung(erkennungsschema.bezeichnung);
            viewer_pictureBox_OnSelectRahmen(akt_rahmen_id, null, BarcodeProfil_Viewer.Event_Reason.None); // Force Update
        }
        //--------------------------------------------------
        private void erkennungsschema_textBox_KeyUp(object sender, KeyEventArgs e) {
            try {
                // The Regex is built only to test the pattern: an invalid pattern throws and the
                // text turns red; the object itself is not used.
                Regex regex = new Regex(erkennungsschema_textBox.Text);
                erkennungsschema_textBox.ForeColor = SystemColors.ControlText;
            } catch (Exception) {
                erkennungsschema_textBox.ForeColor = Color.Red;
            }
        }
        private void zuweisungen_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
            // Add ComboBox selected value change to the end of the editing
            try {
                // When raised by the grid, only edits in a combo box column are handled. The
                // code's own calls pass a null sender to skip this check and just restyle.
                if (sender != null && zuweisungen_dataGridView.EditingControl.GetType() != typeof(DataGridViewComboBoxEditingControl)) {
                    return;
                }
                // Commits the picked kind right away instead of waiting for the cell to lose
                // focus, so the value cell's style follows the choice immediately.
                this.Validate();
                zuweisungen_dataGridView.EndEdit();
                zuweisungen_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                // -------------
                for (int i = 0; i < zuweisungen_dataGridView.Rows.Count; i++) {
                    DataGridViewTextBoxCell Cell_Wert = (DataGridViewTextBoxCell)zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert];
                    DataGridViewComboBoxCell Cell_Zuweisungsart = (DataGridViewComboBoxCell)zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart];
                    Feld_Zuweisungsart z_art = Feld_Zuweisungsart.keine_zuweisung;
                    // Finds the row's kind by comparing the cell value with each item's text; if
                    // nothing matches, the row is treated as "-".
                    for (int j = 0; j < Cell_Zuweisungsart.Items.Count; j++) {
                        if (Cell_Zuweisungsart.Value.Equals(Cell_Zuweisungsart.Items[j].ToString())) {
                            z_art = (Feld_Zuweisungsart)((DataWrapper)Cell_Zuweisungsart.Items[j]).id.Value;
                            break;
                        }
                    }
                    switch (z_art) {
                        // Only a fixed value can be typed; every other kind makes the value cell
                        // read-only.
                        case Feld_Zuweisungsart.fester_wert: {
                                Cell_Wert.ReadOnly = false;
                                Cell_Wert.Style.BackColor = Color.White;
                            }
                            break;
                        case Feld_Zuweisungsart.keine_zuweisung:
                            Cell_Wert.Value = "";
                            Cell_Wert.ReadOnly = true;
                            Cell_Wert.Style.BackColor = Color.Wheat;
                            break;
                        case Feld_Zuweisungsart.barcode_bereich:
                            Cell_Wert.ReadOnly = true;
                            Cell_Wert.Style.BackColor = Color.LightGreen;
                            // A range row with no text yet gets the default range 1 to 100;
                            // double-clicking the cell opens the dialog to change it.
                            if (Cell_Wert.Value == null || Cell_Wert.Value.ToString().Length < 1) {
                                Cell_Wert.Value = "von: 1; bis: 100 -> [Doppelklick zum Ändern]";
                            }
                            break;
                        case Feld_Zuweisungsart.barcode_bereich_regex:
                            Cell_Wert.ReadOnly = true;
                            Cell_Wert.Style.BackColor = Color.LightGreen;
                            // A regex range row with no text yet gets the default "start 0,
                            // pattern .+".
                            if (Cell_Wert.Value == null || Cell_Wert.Value.ToString().Length < 1) {
                                Cell_Wert.Value = "[0]: .+ -> [Doppelklick zum Ändern]";
                            }
                            break;
                        // Barcode and Tagesdatum need no input, so the value is cleared.
                        default: // Barcode, Tagesdatum
                            Cell_Wert.Value = "";
                            Cell_Wert.ReadOnly = true;
                            Cell_Wert.Style.BackColor = Color.LightGreen;
                            break;
                    }
                }
                CheckWerte();
            } catch (Exception ex) {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Writes the frame controls and the grid back into the schema of the frame at
        /// akt_rahmen_id. It does nothing while disabled or with no frame bound. The rectangle
        /// comes from the viewer frame itself, and the assignment list is rebuilt from the grid.
        /// </summary>
        private void UpdateAktRahmenData() {
            if (!update_rahmen_data_enabled) { return; }
            try {
                if (akt_rahmen_id < 0) {
                    return;
                }
                // Ends any open cell edit first, so a value still being typed is included.
                zuweisungen_dataGridView.EndEdit();
                int index = akt_rahmen_id;
                BarcodeProfil_Viewer.Rahmen barcode_rahmen = viewer_pictureBox.GetRahmen(index);
                BarcodeProfil_Erkennungsschema erkennungsschema = (BarcodeProfil_Erkennungsschema)barcode_rahmen.passthrough_obj;
                erkennungsschema.rahmen.links = barcode_rahmen.rahmen.Left;
                erkennungsschema.rahmen.oben = barcode_rahmen.rahmen.Top;
                erkennungsschema.rahmen.breite = barcode_rahmen.rahmen.Width;
                erkennungsschema.rahmen.hoehe = barcode_rahmen.rahmen.Height;
                erkennungsschema.barcode_typ = (Barcode_Typ)((DataWrapper)barcode_typ_comboBox.SelectedItem).id.Value;
                erkennungsschema.erkennungsschema_regex = erkennungsschema_textBox.Text;
                // The range boxes have a minimum of 1 and the default maximum of 100, so the short
                // cast cannot overflow.
                erkennungsschema.auslesebereich_von = (short)auslesebereich_von_numericUpDown.Value;
                erkennungsschema.auslesebereich_bis = (short)auslesebereich_bis_numericUpDown.Value;
                erkennungsschema.prefix = prefix_textBox.Text;
                erkennungsschema.suffix = suffix_textBox.Text;
                erkennungsschema.fallback_barcode = barcode_fallback_textBox.Text;
                // Only rows with a kind other than "-" become assignments; values are stored
                // without their display text.
                erkennungsschema.zuweisungen = new List<Zuweisung>();
                for (int i = 0; i < zuweisungen_dataGridView.Rows.Count; i++) {
                    string dbfieldname = zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.DBFieldName].Value.ToString();
                    Feld_Zuweisungsart zuweisungsart = Feld_Zuweisungsart.keine_zuweisung;
                    string wert = zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert].Value != null ? zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert].Value.ToString() : "";
                    for (int j = 0; j < Zuweisungsart_Column.Items.Count; j++) {
                        if (zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value.ToString().Equals(((DataWrapper)Zuweisungsart_Column.Items[j]).text)) {
                            zuweisungsart = (Feld_Zuweisungsart)((DataWrapper)Zuweisungsart_Column.Items[j]).id.Value;
                            break;
                        }
                    }
                    if (zuweisungsart != Feld_Zuweisungsart.keine_zuweisung) {
                        if (zuweisungsart == Feld_Zuweisungsart.barcode_bereich) {
                            //von: 1; bis: 100 -> [Doppelklick zum Ändern]
                            Match m = barcode_bereich_regex.Match(wert);
                            if (m.Groups.Count == 3) {
                                wert = $"{m.Groups[1].Value};{m.Groups[2].Value}";
                            }
                        }
                        if (zuweisungsart == Feld_Zuweisungsart.barcode_bereich_regex) {
                            //[0]: .+ -> [Doppelklick zum Ändern]
                            Match m = barcode_bereich_regex_regex.Match(wert);
                            if (m.Groups.Count == 3) {
                                // Cuts the fixed tail off group 2. For example, "[2]: [A-Z]+ ->
                                // [Doppelklick zum Ändern]" has group 2 "[A-Z]+ -> [Doppelklick
                                // zum Ändern]", which leaves "[A-Z]+", stored as "2;[A-Z]+".
                                int AnzZeichenOhneAnhang = m.Groups[2].Value.Length - " -> [Doppelklick zum Ändern]".Length;
                                wert = $"{m.Groups[1].Value};{m.Groups[2].Value.Substring(0, AnzZeichenOhneAnhang)}";
                            }
                        }
                        Zuweisung zuweisung = new Zuweisung();
                        zuweisung.dbfieldname = dbfieldname;
                        zuweisung.zuweisungsart = zuweisungsart;
                        zuweisung.wert = wert;
                        erkennungsschema.zuweisungen.Add(zuweisung);
                    }
                }
            } catch (Exception ex) {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //--------------------------------------------------
        private void speichern_button_Click(object sender, EventArgs e) {
            try {
                // Saves the open frame first, so its latest edits are part of the saved schemas.
                UpdateAktRahmenData();
                DataWrapper dw_archiv = (DataWrapper)archiv_comboBox.SelectedItem;
                DataWrapper dw_quellbriefkorb = (DataWrapper)quellbriefkorb_comboBox.SelectedItem;
                DataWrapper dw_zielbriefkorb = (DataWrapper)zielbriefkorb_comboBox.SelectedItem;
                DataWrapper dw_autostart = (DataWrapper)autostart_comboBox.SelectedItem;
                //--------------------
                profil = new CalreTo.Remoting.BarcodeProfil();
                profil.aktiv = aktiv_checkBox.Checked;
                profil.profilname = profilname_textBox.Text;
                profil.archiv_guid = (string)dw_archiv.data;
                profil.ablage_in_archiv = dokumente_ablegen_checkBox.Checked;
                profil.quellbriefkorb_guid = dw_quellbriefkorb.data != null ? (string)dw_quellbriefkorb.data : "";
                profil.zielbriefkorb_guid = dw_zielbriefkorb.data != null ? (string)dw_zielbriefkorb.data : "";
                profil.manuell_startbar = manueller_start_checkBox.Checked;
                profil.dokumente_trennen = dokumente_trennen_checkBox.Checked;
                profil.unerkannte_dokumente_verschieben = unerkannte_dokumente_verschieben_checkBox.Checked;
                profil.autostart_modus = (AutoStart_Modis)dw_autostart.data;
                profil.beispieldokument_seite = beispieldokument_seite;
                profil.beispieldokument_pdf = beispieldokument_pdf;
                profil.experteneinstellungen = experteneinstellungen;
                profil.erkennungsschemen = new List<BarcodeProfil_Erkennungsschema>();
                //---
                if (profil_loadfrom != null) {
                    // Keeps the guid of an edited profile, so the result replaces that profile
                    // rather than appearing as a new one.
                    profil.guid = profil_loadfrom.guid;
                }
                // Schemas are added by reference in frame order, so the profile's order follows
                // the viewer's frame order.
                for (int i = 0; i < viewer_pictureBox.GetRahmenCount(); i++) {
                    BarcodeProfil_Erkennungsschema erkennungsschema = (BarcodeProfil_Erkennungsschema)viewer_pictureBox.GetRahmen(i).passthrough_obj;
                    profil.erkennungsschemen.Add(erkennungsschema);
                }
                // Closing without a prompt ends ShowDialog, and the entry point returns profil.
                force_closing = true;
                Close();
            } catch (Exception ex) {
                profil = null;
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void verwerfen_button_Click(object sender, EventArgs e) {
            // Discarding leaves profil null, so the entry point returns null.
            if (MessageBox.Show("Wollen sie wirklich alle Änderungen verwerfen?", "FRAGE?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                force_closing = true;
                Close();
            }
        }
        //--------------------------------------------------
        private void experten_einstellungen_button_Click(object sender, EventArgs e) {
            (new BarcodeProfil_Experteneinstellungen(experteneinstellungen)).ShowDialog();
        }
        //--------------------------------------------------
        private void profilname_textBox_KeyUp(object sender, KeyEventArgs e) {
            // An empty profile name only turns its label red; saving does not check it.
            bool check = profilname_textBox.Text.Length > 0;
            profilname_label.ForeColor = check ? SystemColors.ControlText : Color.Red;
        }
        private void quellbriefkorb_comboBox_SelectedIndexChanged(object sender, EventArgs e) {
            // A basket set to "-" turns its label red; saving still stores it as an empty guid.
            bool check = ((DataWrapper)quellbriefkorb_comboBox.SelectedItem).data != null;
            quellbriefkorb_label.ForeColor = check ? SystemColors.ControlText : Color.Red;
        }
        private void zielbriefkorb_comboBox_SelectedIndexChanged(object sender, EventArgs e) {
            bool check = ((DataWrapper)zielbriefkorb_comboBox.SelectedItem).data != null;
            zielbriefkorb_label.ForeColor = check ? SystemColors.ControlText : Color.Red;
        }
        //--------------------------------------------------
        private void dokument_laden_button_Click(object sender, EventArgs e) {
            // One filter covers every supported type at once, followed by one filter per type.
            OpenFileDialog ofd = new OpenFileDialog();
            string s = "";
            s += $@"Alle Bilddateien|*.pdf;*.bmp;*.jpg;*.gif;*.tif;*.tiff;*.dwtiff;*.png;*.heic;*.svg";
            s += $@"|";
            s += $@"PDF-Dateien|*.pdf";
            s += $@"|";
            s += $@"BMP-Dateien|*.bmp";
            s += $@"|";
            s += $@"JPG-Dateien|*.jpg";
            s += $@"|";
            s += $@"GIF-Dateien|*.gif";
            s += $@"|";
            s += $@"TIF-Dateien|*.tif;*.tiff;*.dwtiff";
            s += $@"|";
            s += $@"PNG-Dateien|*.png";
            s += $@"|";
            s += $@"HEIC-Dateien|*.heic";
            s += $@"|";
            s += $@"SVG-Dateien|*.svg";
            ofd.Filter = s;
            if (ofd.ShowDialog() == DialogResult.OK) {
                LoadBeispieldokument(ofd.FileName);
            }
        }
        private void seite_vor_button_Click(object sender, EventArgs e) {
            // Page numbers are not bounded here; UpdateBeispieldokument clamps them. For example,
            // "Seite vor" on page 4 of 4 asks for page 5 and lands on 4 again.
            if (beispieldokument_pdf.Length == 0) { return; }
            beispieldokument_seite += 1;
            UpdateBeispieldokument();
        }
        private void seite_zurueck_button_Click(object sender, EventArgs e) {
            if (beispieldokument_pdf.Length == 0) { return; }
            beispieldokument_seite -= 1;
            UpdateBeispieldokument();
        }
        /// <summary>
        /// Loads a sample document into beispieldokument_pdf, always starting at page 1. A PDF is
        /// read as is. Any other file is loaded as an image and converted into a new PDF with one
        /// page per image or TIFF page, and the result is shown by UpdateBeispieldokument.
        /// </summary>
        private void LoadBeispieldokument(string filename) {
            try {
                // The check is case-insensitive and only looks at the name ending in "pdf".
                if (filename.ToLower().EndsWith("pdf")) {
                    beispieldokument_pdf = File.ReadAllBytes(filename);
                    beispieldokument_seite = 1;
                } else {
                    using (MemoryStream ms = new MemoryStream()) {
                        GdPictureImaging gdpi = new GdPictureImaging();
                        int imageid = Shared.Shared_Extensions_Tools.CreateGdPictureImageFromFileEx(gdpi, filename, true);
                        // ----------
                        GdPicturePDF gdpdf = new GdPicturePDF();
                        gdpdf.NewPDF(true);
                        // Editable multi-page TIFFs become one PDF page per TIFF page; the TIFF
                        // pages are numbered from 1.
                        if (gdpi.TiffIsEditableMultiPage(imageid)) {
                            for (int i = 1; i <= gdpi.TiffGetPageCount(imageid); i++) {
                                gdpi.TiffSelectPage(imageid, i);
                                // If the expert settings ask for it, the image resolution is
                                // overridden before each page is added.
                                if (experteneinstellungen.import_bild_zu_pdf_uebersteuern) {
                                    gdpi.SetHorizontalResolution(imageid, experteneinstellungen.import_bild_zu_pdf_aufloesung);
                                    gdpi.SetVerticalResolution(imageid, experteneinstellungen.import_bild_zu_pdf_aufloesung);
                                }
                                gdpdf.AddImageFromGdPictureImage(imageid, false, true);
                            }
                        } else {
                            if (experteneinstellungen.import_bild_zu_pdf_uebersteuern) {
                                gdpi.SetHorizontalResolution(imageid, experteneinstellungen.import_bild_zu_pdf_aufloesung);
                                gdpi.SetVerticalResolution(imageid, experteneinstellungen.import_bild_zu_pdf_aufloesung);
                            }
                            gdpdf.AddImageFromGdPictureImage(imageid, false, true);
                        }
                        gdpdf.SaveToStream(ms, true);
                        gdpdf.CloseDocument();
                        gdpdf = null;
                        gdpi.ReleaseGdPictureImage(imageid);
                        gdpi = null;
                        // The stream is rewound after saving, so the whole PDF is copied into the
                        // byte array.
                        ms.Seek(0, SeekOrigin.Begin);
                        beispieldokument_pdf = new byte[ms.Length];
                        ms.Read(beispieldokument_pdf, 0, beispieldokument_pdf.Length);
                        beispieldokument_seite = 1;
                    }
                }
                UpdateBeispieldokument();
            } catch (Exception ex) {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Renders the current page of the sample PDF at 300 dpi into the viewer. The page number
        /// is clamped first: 0 becomes 1, and a page past the end becomes the last page.
        /// </summary>
        private void UpdateBeispieldokument() {
            try {
                bool bild_geladen = false;
                if (beispieldokument_pdf.Length == 0) { return; }
                using (MemoryStream ms = new MemoryStream(beispieldokument_pdf)) {
                    GdPictureImaging gdpi = new GdPictureImaging();
                    GdPicturePDF gdpdf = new GdPicturePDF();
                    gdpdf.LoadFromStream(ms);
                    int anzahl_seiten = gdpdf.GetPageCount();
                    if (anzahl_seiten > 0) {
                        if (beispieldokument_seite < 1) {
                            beispieldokument_seite = 1;
                        }
                        if (beispieldokument_seite > anzahl_seiten) {
                            beispieldokument_seite = anzahl_seiten;
                        }
                        gdpdf.SelectPage(beispieldokument_seite);
                        int id = gdpdf.RenderPageToGdPictureImage(300, true);
                        Image img = gdpi.GetBitmapFromGdPictureImage(id);
                        if (img != null) {
                            aktuelle_seite_label.Text = $"Seite {beispieldokument_seite} / {anzahl_seiten}";
                            // Scales the page to 750 pixels wide, keeping its aspect ratio. For
                            // example, a 2480 x 3508 render gives 750 x 1060, since 3508 * 750 /
                            // 2480 is 1060.9 in integer arithmetic.
                            viewer_pictureBox.Image = new Bitmap(img, new Size(750, img.Height * 750 / img.Width));
                            bild_geladen = true;
                        }
                        gdpi.ReleaseGdPictureImage(id);
                    }
                    // If no page image came out, the document is dropped and the viewer shows the
                    // blank A4 placeholder again, so later checks see Length 0.
                    if (!bild_geladen) {
                        beispieldokument_pdf = new byte[0];
                        beispieldokument_seite = -1;
                        viewer_pictureBox.Image = Properties.Resources.A4;
                        aktuelle_seite_label.Text = $"Seite ? / ?";
                        MessageBox.Show($"Die Datei konnte nicht geladen werden.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    gdpdf.CloseDocument();
                    gdpi = null;
                    gdpdf = null;
                }
            } catch (Exception ex) {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs garbage collection after the render in both cases, success and failure.
            Shared.Shared_Tools.RunGC();
        }
        //--------------------------------------------------
        private void erkennungsschema_regex_assist_button_Click(object sender, EventArgs e) {
            // The assistant receives the text box itself; afterwards the pattern colour is checked
            // again.
            BarcodeProfil_RegExAssist regExAssist = new BarcodeProfil_RegExAssist(erkennungsschema_textBox);
            regExAssist.StartPosition = FormStartPosition.CenterParent;
            regExAssist.ShowDialog();
            erkennungsschema_textBox_KeyUp(null, new KeyEventArgs(Keys.None));
        }
        /// <summary>
        /// Tests the current, unsaved frame controls against the shown page. The page is rendered
        /// at the expert scan resolution, converted to 1 bpp and scanned for 1D barcodes. Every
        /// barcode with text is listed, and gueltig tells whether it passes type, checksum, pattern
        /// and frame position.
        /// </summary>
        private void erkennungstest_button_Click(object sender, EventArgs e) {
            try {
                if (beispieldokument_pdf.Length == 0) {
                    MessageBox.Show("Bitte laden sie ein Beispieldokument.", "INFO!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                BarcodeProfil_Viewer.Rahmen barcode_rahmen = viewer_pictureBox.GetRahmen(((DataWrapper)rahmen_comboBox.SelectedItem).id.Value);
                using (MemoryStream ms = new MemoryStream(beispieldokument_pdf)) {
                    GdPictureImaging gdpi = new GdPictureImaging();
                    GdPicturePDF gdpdf = new GdPicturePDF();
                    gdpdf.LoadFromStream(ms);
                    gdpdf.SelectPage(beispieldokument_seite);
                    int id = gdpdf.RenderPageToGdPictureImageEx(experteneinstellungen.barcode_erkennung_aufloesung, false);
                    gdpi.ConvertTo1Bpp(id);
                    gdpi.Barcode1DReaderDoScan(id);
                    List<Erkennungstest_Datensatz> erkennungstest_datensatz = new List<Erkennungstest_Datensatz>();
                    // The barcode reader numbers its results from 1 to the barcode count.
                    for (int i = 1; i <= gdpi.Barcode1DReaderGetBarcodeCount(); i++) {
                        Erkennungstest_Datensatz tmp = default(Erkennungstest_Datensatz);
                        tmp.barcode_text = gdpi.Barcode1DReaderGetBarcodeValue(i);
                        tmp.barcode_typ = gdpi.Barcode1DReaderGetBarcodeType(i);
                        tmp.barcode_checksumme = gdpi.Barcode1DReaderBarcodeHasChecksum(i);
                        tmp.gueltig = true;
                        tmp.barcode_rueckgabewert = gdpi.Barcode1DReaderGetBarcodeValue(i);
                        if (tmp.barcode_text != null) {
                            if (tmp.barcode_text.Length > 0) {
                                // Takes the minimum and maximum over the four corner points, since
                                // a rotated barcode's corners can come in any order.
                                float x_min = gdpi.Barcode1DReaderGetBarcodeX1(i);
                                if (x_min > gdpi.Barcode1DReaderGetBarcodeX2(i)) { x_min = gdpi.Barcode1DReaderGetBarcodeX2(i); }
                                if (x_min > gdpi.Barcode1DReaderGetBarcodeX3(i)) { x_min = gdpi.Barcode1DReaderGetBarcodeX3(i); }
                                if (x_min > gdpi.Barcode1DReaderGetBarcodeX4(i)) { x_min = gdpi.Barcode1DReaderGetBarcodeX4(i); }
                                float x_max = gdpi.Barcode1DReaderGetBarcodeX1(i);
                                if (x_max < gdpi.Barcode1DReaderGetBarcodeX2(i)) { x_max = gdpi.Barcode1DReaderGetBarcodeX2(i); }
                                if (x_max < gdpi.Barcode1DReaderGetBarcodeX3(i)) { x_max = gdpi.Barcode1DReaderGetBarcodeX3(i); }
                                if (x_max < gdpi.Barcode1DReaderGetBarcodeX4(i)) { x_max = gdpi.Barcode1DReaderGetBarcodeX4(i); }
                                float y_min = gdpi.Barcode1DReaderGetBarcodeY1(i);
                                if (y_min > gdpi.Barcode1DReaderGetBarcodeY2(i)) { y_min = gdpi.Barcode1DReaderGetBarcodeY2(i); }
                                if (y_min > gdpi.Barcode1DReaderGetBarcodeY3(i)) { y_min = gdpi.Barcode1DReaderGetBarcodeY3(i); }
                                if (y_min > gdpi.Barcode1DReaderGetBarcodeY4(i)) { y_min = gdpi.Barcode1DReaderGetBarcodeY4(i); }
                                float y_max = gdpi.Barcode1DReaderGetBarcodeY1(i);
                                if (y_max < gdpi.Barcode1DReaderGetBarcodeY2(i)) { y_max = gdpi.Barcode1DReaderGetBarcodeY2(i); }
                                if (y_max < gdpi.Barcode1DReaderGetBarcodeY3(i)) { y_max = gdpi.Barcode1DReaderGetBarcodeY3(i); }
                                if (y_max < gdpi.Barcode1DReaderGetBarcodeY4(i)) { y_max = gdpi.Barcode1DReaderGetBarcodeY4(i); }
                                // Clamps the box to the image and converts it to percent of the
                                // page size. For example, x 600 on a width of 2480 gives 24.19.
                                // This box is then compared with the frame rectangle.
                                if (x_min < 0) { x_min = 0; }
                                if (x_max > gdpi.GetWidth(id)) { x_max = gdpi.GetWidth(id); }
                                if (y_min < 0) { y_min = 0; }
                                if (y_max > gdpi.GetHeight(id)) { y_max = gdpi.GetHeight(id); }
                                x_min = (float)(100.0 * x_min / gdpi.GetWidth(id));
                                x_max = (float)(100.0 * x_max / gdpi.GetWidth(id));
                                y_min = (float)(100.0 * y_min / gdpi.GetHeight(id));
                                y_max = (float)(100.0 * y_max / gdpi.GetHeight(id));
                                // The selected type passes when it is "All" or when its name pairs
                                // with the reader's integer type code in this list; any other
                                // combination fails.
                                Barcode_Typ akt_barcode_typ = (Barcode_Typ)((DataWrapper)barcode_typ_comboBox.SelectedItem).id.Value;
                                bool barcode_typ_ok = false;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.All;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.ADD2 && (int)tmp.barcode_typ == 1048576;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.ADD5 && (int)tmp.barcode_typ == 524288;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.BcdMatrix && (int)tmp.barcode_typ == 128;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.Code128 && (int)tmp.barcode_typ == 4096;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.Code39 && (int)tmp.barcode_typ == 32;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.Code93 && (int)tmp.barcode_typ == 16384;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.Codeabar && (int)tmp.barcode_typ == 64;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.DataLogic2of5 && (int)tmp.barcode_typ == 256;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.EAN13 && (int)tmp.barcode_typ == 32768;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.EAN8 && (int)tmp.barcode_typ == 131072;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.Iata2of5 && (int)tmp.barcode_typ == 8;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.Industrial2of5 && (int)tmp.barcode_typ == 1;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.Interleaved2of5 && (int)tmp.barcode_typ == 4;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.Inverted2of5 && (int)tmp.barcode_typ == 2;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.Matrix2of5 && (int)tmp.barcode_typ == 16;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.UPCA && (int)tmp.barcode_typ == 65536;
                                barcode_typ_ok |= akt_barcode_typ == Barcode_Typ.UPCE && (int)tmp.barcode_typ == 262144;
                                tmp.gueltig &= barcode_typ_ok;
                                // With the checksum option on, a barcode without a checksum is
                                // invalid.
                                tmp.gueltig &= !mit_checksumme_checkBox.Checked || gdpi.Barcode1DReaderBarcodeHasChecksum(i);
                                // The first match of the pattern must be as long as the whole
                                // text, so the pattern has to match the entire barcode from its
                                // start.
                                tmp.gueltig &= new Regex(erkennungsschema_textBox.Text).Match(tmp.barcode_text).Length == tmp.barcode_text.Length;
                                // The barcode box must lie fully inside the selected frame.
                                tmp.gueltig &= (barcode_rahmen.rahmen.Top <= y_min);
                                tmp.gueltig &= (barcode_rahmen.rahmen.Left <= x_min);
                                tmp.gueltig &= (barcode_rahmen.rahmen.Bottom >= y_max);
                                tmp.gueltig &= (barcode_rahmen.rahmen.Right >= x_max);
                                // Cuts the one-based, inclusive read range out of the value,
                                // clamped to its length. For example, range 3 to 6 on "ABCDEFGH"
                                // gives indexes 2 to 5, "CDEF". Range 3 to 100 on the same value
                                // is clamped to index 7, giving "CDEFGH".
                                int ausschnitt_von = (int)auslesebereich_von_numericUpDown.Value - 1;
                                int ausschnitt_bis = (int)auslesebereich_bis_numericUpDown.Value - 1;
                                if (ausschnitt_bis < ausschnitt_von) { ausschnitt_bis = ausschnitt_von; }
                                if (ausschnitt_von < 0) { ausschnitt_von = 0; }
                                if (ausschnitt_von >= tmp.barcode_rueckgabewert.Length) { ausschnitt_von = tmp.barcode_rueckgabewert.Length - 1; }
                                if (ausschnitt_bis < 0) { ausschnitt_bis = 0; }
                                if (ausschnitt_bis >= tmp.barcode_rueckgabewert.Length) { ausschnitt_bis = tmp.barcode_rueckgabewert.Length - 1; }
                                tmp.barcode_rueckgabewert = tmp.barcode_rueckgabewert.Substring(ausschnitt_von, ausschnitt_bis - ausschnitt_von + 1);
                                // Prefix and suffix are added after the cut. For example, prefix
                                // "X" gives "XCDEF".
                                tmp.barcode_rueckgabewert = prefix_textBox.Text + tmp.barcode_rueckgabewert + suffix_textBox.Text;
                                erkennungstest_datensatz.Add(tmp);
                            }
                        }
                    }
                    gdpi.ReleaseGdPictureImage(id);
                    gdpdf.CloseDocument();
                    gdpi = null;
                    gdpdf = null;
                    //Ausgabe der ermittelten Barcodes
                    if (erkennungstest_datensatz.Count > 0) {
                        BarcodeProfil_Erkennungstest erkennungstest = new BarcodeProfil_Erkennungstest();
                        erkennungstest.StartPosition = FormStartPosition.CenterParent;
                        for (int i = 0; i < erkennungstest_datensatz.Count; i++) {
                            // Drops the first 15 characters of the reader type's name for display.
                            object[] objs = new object[] {
                                erkennungstest_datensatz[i].barcode_typ.ToString().Substring(15),
                                erkennungstest_datensatz[i].barcode_text,
                                erkennungstest_datensatz[i].barcode_checksumme,
                                erkennungstest_datensatz[i].gueltig,
                                erkennungstest_datensatz[i].barcode_rueckgabewert
                            };
                            erkennungstest.ergebnis_dataGridView.Rows.Add(objs);
                            // Column 3 holds the validity flag, coloured green or pink, also when
                            // selected.
                            erkennungstest.ergebnis_dataGridView.Rows[erkennungstest.ergebnis_dataGridView.Rows.Count - 1].Cells[3].Style.BackColor = erkennungstest_datensatz[i].gueltig ? Color.LightGreen : Color.LightPink;
                            erkennungstest.ergebnis_dataGridView.Rows[erkennungstest.ergebnis_dataGridView.Rows.Count - 1].Cells[3].Style.SelectionBackColor = erkennungstest_datensatz[i].gueltig ? Color.LightGreen : Color.LightPink;
                        }
                        erkennungstest.ShowDialog();
                    } else {
                        MessageBox.Show("Es wurden keine Barcodes gefunden.", "INFO!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            } catch (Exception ex) {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void erweiterte_einstellungen_button_Click(object sender, EventArgs e) {
            // Saves the open frame first, because the dialog edits its schema object and the
            // reload afterwards reads from it.
            UpdateAktRahmenData();
            BarcodeProfil_Erkennungsschema erkennungsschema = (BarcodeProfil_Erkennungsschema)viewer_pictureBox.GetRahmen(akt_rahmen_id).passthrough_obj;
            List<DataWrapper> briefkoerbe = zielbriefkorb_comboBox.Items.Cast<DataWrapper>().ToList();
            BarcodeProfil_Erweiterte_Einstellungen erweiterte_einstellungen = new BarcodeProfil_Erweiterte_Einstellungen(erkennungsschema, briefkoerbe, experteneinstellungen);
            erweiterte_einstellungen.StartPosition = FormStartPosition.CenterParent;
            erweiterte_einstellungen.ShowDialog();

            // Reloads the frame through the selection handler, which first writes the controls
            // back and then shows the changed schema, including the red marker on the advanced
            // settings button.
            rahmen_comboBox_SelectedIndexChanged(null, new EventArgs()); // Force update
        }
        /// <summary>
        /// Double-clicking a value cell of a range or regex range row opens the matching dialog
        /// with the values parsed from the cell, then writes the result back as display text. Other
        /// columns and kinds are ignored.
        /// </summary>
        private void zuweisungen_dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }
            if (e.ColumnIndex != (int)Zuweisung_DGV_Columns.Wert) { return; }
            Feld_Zuweisungsart zuweisungsart = Feld_Zuweisungsart.keine_zuweisung;
            for (int j = 0; j < Zuweisungsart_Column.Items.Count; j++) {
                if (zuweisungen_dataGridView.Rows[e.RowIndex].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value.ToString().Equals(((DataWrapper)Zuweisungsart_Column.Items[j]).text)) {
                    zuweisungsart = (Feld_Zuweisungsart)((DataWrapper)Zuweisungsart_Column.Items[j]).id.Value;
                    break;
                }
            }
            if (zuweisungsart == Feld_Zuweisungsart.barcode_bereich) {
                // Start values used when the cell text does not match the range pattern.
                short Bereich_Von = 1;
                short Bereich_Bis = 10;
                //von: 1; bis: 100
                string Bereich_Wert = zuweisungen_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                Match m = barcode_bereich_regex.Match(Bereich_Wert);
                if (m.Groups.Count == 3) {
                    _ = short.TryParse(m.Groups[1].Value, out Bereich_Von);
                    _ = short.TryParse(m.Groups[2].Value, out Bereich_Bis);
                }
                BarcodeProfil_Bereich_Aendern.BereichAendern(zuweisungen_dataGridView.Rows[e.RowIndex].Cells[(int)Zuweisung_DGV_Columns.Feld].Value.ToString(), ref Bereich_Von, ref Bereich_Bis);
                zuweisungen_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = $"von: {Bereich_Von}; bis: {Bereich_Bis} -> [Doppelklick zum Ändern]";
            }
            if (zuweisungsart == Feld_Zuweisungsart.barcode_bereich_regex) {
                short ausschnitt_von = 0;
                string ausschnitt_regex = ".+";
                //[0]: .+
                string Wert = zuweisungen_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                Match m = barcode_bereich_regex_regex.Match(Wert);
                if (m.Groups.Count == 3) {
                    // Strips the fixed tail from group 2 to get the bare pattern, as
                    // UpdateAktRahmenData does.
                    int AnzZeichenOhneAnhang = m.Groups[2].Value.Length - " -> [Doppelklick zum Ändern]".Length;
                    _ = short.TryParse(m.Groups[1].Value, out ausschnitt_von);
                    ausschnitt_regex = m.Groups[2].Value.Substring(0, AnzZeichenOhneAnhang);
                }
                BarcodeProfil_Bereich_RegEx_Aendern.BereichAendern(zuweisungen_dataGridView.Rows[e.RowIndex].Cells[(int)Zuweisung_DGV_Columns.Feld].Value.ToString(), ref ausschnitt_von, ref ausschnitt_regex);
                zuweisungen_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = $"[{ausschnitt_von}]: {ausschnitt_regex} -> [Doppelklick zum Ändern]";
            }
        }
        private void zuweisungen_dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
            // Remembers the kind as it was when editing began, for the comparison in CellEndEdit.
            if (e.ColumnIndex == (int)Zuweisung_DGV_Columns.Zuweisungsart) {
                zuweisungen_dataGridView_zuweisung_beginedit = zuweisungen_dataGridView.Rows[e.RowIndex].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value.ToString();
            }
        }
        private void zuweisungen_dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            // Setze Wert bei Änderung der Zuweisung in Spalte Wert zurück
            if (e.ColumnIndex == (int)Zuweisung_DGV_Columns.Zuweisungsart) {
                string zuweisung_endedit = zuweisungen_dataGridView.Rows[e.RowIndex].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value.ToString();
                // A changed kind clears the value, so text from the old kind is not reused; the
                // restyle then fills in the new kind's default display text.
                if (!zuweisungen_dataGridView_zuweisung_beginedit.Equals(zuweisung_endedit)) {
                    zuweisungen_dataGridView.Rows[e.RowIndex].Cells[(int)Zuweisung_DGV_Columns.Wert].Value = null;
                }
                zuweisungen_dataGridView_CurrentCellDirtyStateChanged(null, new EventArgs()); // update styles
            }
            CheckWerte();
        }
        /// <summary>
        /// Validates each row and colours its value red when it is not acceptable. A fixed value
        /// must parse as a number for Int or Decimal fields, and for Int it must also convert with
        /// the row's precision. For Date and DateTime fields it must parse as a date. Barcode kinds
        /// on Int or Decimal fields always get a warning and red text.
        /// </summary>
        private void CheckWerte() {
            try {
                for (int i = 0; i < zuweisungen_dataGridView.Rows.Count; i++) {
                    Feld_Zuweisungsart zuweisungsart = Feld_Zuweisungsart.keine_zuweisung;
                    bool check;
                    string wert;
                    DWFieldType dbfeldtyp;
                    int dec_max_digits;
                    for (int j = 0; j < Zuweisungsart_Column.Items.Count; j++) {
                        if (zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value.ToString().Equals(((DataWrapper)Zuweisungsart_Column.Items[j]).text)) {
                            zuweisungsart = (Feld_Zuweisungsart)((DataWrapper)Zuweisungsart_Column.Items[j]).id.Value;
                            break;
                        }
                    }
                    //---
                    check = true;
                    // Reads the value as a string; a null or non-string value counts as empty, and
                    // an empty fixed value is not checked.
                    wert = zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert].Value as string;
                    dbfeldtyp = (DWFieldType)zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.FeldTyp].Value;
                    dec_max_digits = (int)zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Praezision].Value;
                    //---
                    zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert].ToolTipText = "";
                    if (wert == null) {
                        wert = "";
                    }
                    if (zuweisungsart == Feld_Zuweisungsart.fester_wert && wert.Length > 0) {
                        switch (dbfeldtyp) {
                            case DWFieldType.Int:
                            case DWFieldType.Decimal:
                                try {
                                    decimal dec = Shared.Shared_Tools.Decimal_ParseExt(wert);
                                    if (dbfeldtyp == DWFieldType.Int) {
                                        Shared.Shared_Tools.DecimalToInt32(dec, dec_max_digits);
                                    }
                                    check = true;
                                } catch (Exception) {
                                    check = false;
                                }
                                zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert].ToolTipText = check ? "" : "Der Wert ist ungültig! Geben sie bitte einen gültigen numerischen Wert ein.";
                                break;
                            case DWFieldType.Date:
                            case DWFieldType.DateTime:
                                try {
                                    _ = Shared.Shared_Tools.DateTime_ParseExt(wert);
                                    check = true;
                                } catch (Exception) {
                                    check = false;
                                }
                                zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert].ToolTipText = check ? "" : "Der Wert ist ungültig! Geben sie bitte ein gültiges Datum ein.";
                                break;
                            default:
                                check = true;
                                zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert].ToolTipText = "";
                                break;
                        }
                    }
                    if (zuweisungsart == Feld_Zuweisungsart.barcode || zuweisungsart == Feld_Zuweisungsart.barcode_bereich || zuweisungsart == Feld_Zuweisungsart.barcode_bereich_regex) {
                        if (dbfeldtyp == DWFieldType.Int || dbfeldtyp == DWFieldType.Decimal) {
                            // For the plain barcode kind on a numeric field, the warning replaces
                            // the cell text; for the range kinds it only goes into the tooltip, so
                            // their range text is kept.
                            if (zuweisungsart == Feld_Zuweisungsart.barcode) {
                                zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert].Value = "ACHTUNG! Barcode muss numerisch sein!";
                            }
                            zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert].ToolTipText = "ACHTUNG! Barcode muss numerisch sein!";
                            check = false;
                        } else {
                            if (zuweisungsart == Feld_Zuweisungsart.barcode) {
                                // A plain barcode row on a non-numeric field gets an empty value,
                                // which also clears an earlier warning.
                                zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert].Value = "";
                            }
                        }
                    }
                    zuweisungen_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert].Style.ForeColor = check ? SystemColors.ControlText : Color.Red;
                }
            } catch (Exception ex) {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //--------------------------------------------------
        private void rahmen_move_toolStripMenuItem_Click(object sender, EventArgs e) {
            // Computes the target index: 0 for first, one lower or higher for up and down, and
            // int.MaxValue for last, which is passed to MoveRahmen unchanged.
            int newPos = akt_rahmen_id;
            if (sender == rahmen_erste_pos_toolStripMenuItem) {
                newPos = 0;
            }
            if (sender == rahmen_hoch_toolStripMenuItem) {
                newPos -= 1;
            }
            if (sender == rahmen_runter_toolStripMenuItem) {
                newPos += 1;
            }
            if (sender == rahmen_letzte_pos_toolStripMenuItem) {
                newPos = int.MaxValue;
            }
            // The open frame is saved before the move, because UpdateAktRahmenData is blocked
            // while MoveRahmen runs.
            UpdateAktRahmenData();
            update_rahmen_data_enabled = false;
            viewer_pictureBox.MoveRahmen(akt_rahmen_id, newPos);
            update_rahmen_data_enabled = true;
        }
        private void rahmen_aktivieren_deaktivieren_toolStripMenuItem_Click(object sender, EventArgs e) {
            BarcodeProfil_Erkennungsschema erkennungsschema = (BarcodeProfil_Erkennungsschema)viewer_pictureBox.GetRahmen(akt_rahmen_id).passthrough_obj;
            // Toggles whether the frame is active, then rebuilds the frame list with this frame
            // selected.
            erkennungsschema.aktiv = !erkennungsschema.aktiv;
            viewer_pictureBox_OnSelectRahmen(akt_rahmen_id, null, BarcodeProfil_Viewer.Event_Reason.None); // Force Update
        }
        private void rahmen_fallback_toolStripMenuItem_Click(object sender, EventArgs e) {
            BarcodeProfil_Erkennungsschema erkennungsschema = (BarcodeProfil_Erkennungsschema)viewer_pictureBox.GetRahmen(akt_rahmen_id).passthrough_obj;
            erkennungsschema.fallback = !erkennungsschema.fallback;
            // The fallback box is cleared when fallback is switched off, so the write-back during
            // the reselection stores an empty fallback barcode.
            if (!erkennungsschema.fallback) { barcode_fallback_textBox.Text = ""; }
            viewer_pictureBox_OnSelectRahmen(akt_rahmen_id, null, BarcodeProfil_Viewer.Event_Reason.None); // Force Update
        }
        private void rahmen_kopieren_toolStripMenuItem_Click(object sender, EventArgs e) {
            // The open frame is saved first, so the copy includes its latest edits.
            UpdateAktRahmenData(); //Aktuelles übernehmen
            BarcodeProfil_Viewer.Rahmen neuer_rahmen = new BarcodeProfil_Viewer.Rahmen();
            BarcodeProfil_Viewer.Rahmen aktueller_rahmen = viewer_pictureBox.GetRahmen(akt_rahmen_id);
            // The new frame gets the same rectangle and a Copy of the schema. The copy starts
            // inactive and gets the name suffix " - Kopie"; an unnamed frame at index 0 becomes
            // "Rahmen 1 - Kopie".
            neuer_rahmen.rahmen = aktueller_rahmen.rahmen;
            neuer_rahmen.passthrough_obj = ((BarcodeProfil_Erkennungsschema)aktueller_rahmen.passthrough_obj).Copy();
            BarcodeProfil_Erkennungsschema erkennungsschema = (BarcodeProfil_Erkennungsschema)neuer_rahmen.passthrough_obj;
            erkennungsschema.aktiv = false;
            if (erkennungsschema.bezeichnung.Length > 0) {
                erkennungsschema.bezeichnung += " - Kopie";
            } else {
                erkennungsschema.bezeichnung = $"Rahmen {akt_rahmen_id + 1}" + " - Kopie";
            }
            viewer_pictureBox.AddRahmen(neuer_rahmen, true);
        }
    }
}
