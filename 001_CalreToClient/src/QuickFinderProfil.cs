/*
 * Edits one QuickFinder profile in a modal dialog against a live DocuWare connection and hands the
 * result back to the caller. A static entry point builds the form, Load connects, fills the
 * archive, assignment-type and permission lists, and then applies any profile passed in. Picking
 * an archive refills the search-dialog list, and picking a dialog refills the field grid, so each
 * selection change cascades into the next. Every edit re-runs ZeigeFehler, which colours the
 * section labels red where input is missing. Saving copies the control state into a new profile
 * object and closes; discarding or closing otherwise leaves that object null.
 */
using CalreTo.Remoting;
using CalreTo.Shared;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalreTo.Client
{
    internal partial class QuickFinderProfil : Form
    {
        /// <summary>
        /// Connection settings are kept from the constructor because the connection itself is only
        /// opened in the Load handler.
        /// </summary>
        private readonly string docuware_ps_baseurl;
        private readonly string docuware_org;
        private readonly string docuware_username;
        private readonly string docuware_password;
        /// <summary>
        /// Result of the dialog: it is assigned only by a successful save and returned by
        /// ProfilAendern and NeuesProfil, so it stays null after discard, close or a failed save.
        /// </summary>
        private Remoting.QuickFinderProfil profil;
        /// <summary>
        /// Profile to show on load; null means a new profile, and in that case
        /// ProfileinstellungenLaden does nothing.
        /// </summary>
        private Remoting.QuickFinderProfil profil_loadfrom;
        private DocuWare.Platform.ServerClient.ServiceConnection ps;
        /// <summary>
        /// Set just before every programmatic Close so that the FormClosing handler closes without
        /// asking for confirmation.
        /// </summary>
        private bool force_closing;
        /// <summary>
        /// Scan code of the captured hotkey; -1 means no key was read yet, and ZeigeFehler treats
        /// any negative value as missing when a hotkey is needed.
        /// </summary>
        private int hotkey_scancode = -1;
        private KeyHook keyhook;
        /// <summary>
        /// True only between a click on the read-key button and the next key event, so exactly one
        /// key is captured per click.
        /// </summary>
        private bool keyhook_readmode;

        /// <summary>
        /// Private so that instances come only from ProfilAendern or NeuesProfil, which also set
        /// profil_loadfrom before the dialog is shown.
        /// </summary>
        private QuickFinderProfil(string docuware_ps_baseurl, string docuware_org, string docuware_username, string docuware_password)
        {
            this.docuware_ps_baseurl = docuware_ps_baseurl;
            this.docuware_org = docuware_org;
            this.docuware_username = docuware_username;
            this.docuware_password = docuware_password;
            // The grid helpers below need the controls, so InitializeComponent has to run first.
            InitializeComponent();
            Shared_Tools.SetDoubleBuffered(suchmaske_dataGridView, true);
            Tools.RaiseCurrentCellDirtyStateChangedOnMono(suchmaske_dataGridView);
            Shared_Tools.SetFormVersionText(this);
            // The hook is created for the form's lifetime and its events are ignored unless
            // keyhook_readmode is set; it is disposed in the FormClosed handler.
            keyhook = new KeyHook();
            keyhook.KeyEvent += KeyHook_KeyEvent;
        }

        private void QuickFinderProfil_Load(object sender, EventArgs e)
        {
            //Load-Handler
            try
            {
                // Trailing slashes are trimmed before the platform path is appended, so a base URL
                // of "X/" and "X" both give "X/docuware/platform".
                ps = Shared_Extensions_Tools.ServiceConnection_Create(new Uri($"{docuware_ps_baseurl.TrimEnd('/')}/docuware/platform"), docuware_username, docuware_password, docuware_org, httpClientHandler: Shared.Extensions.HttpMessageRetryHandler.Create(), userAgent: MainForm.version.UserAgent);

            }
            catch (Exception ex)
            {
                // On a failed connection the form closes with force_closing set, so no "discard
                // changes?" prompt appears.
                ps = null;
                MessageBox.Show($"Es konnte keine Verbindung zum DocuWare hergestellt werden.\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                force_closing = true;
                Close();
                return;
            }
            try
            {
                // Only the first organization of the connection is used, and baskets are filtered
                // out so that only real file cabinets can be chosen.
                List<DocuWare.Platform.ServerClient.FileCabinet> archives = ps.Organizations[0].GetFileCabinetsFromFilecabinetsRelation().FileCabinet.Where(p => (p.IsBasket == false)).ToList();
                // Without any archive the form cannot work, so it closes instead of showing empty
                // lists.
                if (archives.Count <= 0)
                {
                    MessageBox.Show("Dem aktuell angemeldeten Benutzer sind keine Archive zugeordnet. Bitte überprüfen sie die Einstellungen im DocuWare.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    force_closing = true;
                    Close();
                    return;
                }
                // These items must exist before an archive is selected, because selecting one
                // fills the grid and every new row takes Items[0] as its initial assignment type.
                Suchmaske_Zuweisungsart_Column.Items.Add(new DataWrapper("-", 0));
                Suchmaske_Zuweisungsart_Column.Items.Add(new DataWrapper("fester Wert", (int)Feld_Zuweisungsart.fester_wert));
                Suchmaske_Zuweisungsart_Column.Items.Add(new DataWrapper("Suchbegriff", (int)Feld_Zuweisungsart.suchbegriff));
                Suchmaske_Zuweisungsart_Column.Items.Add(new DataWrapper("Tagesdatum", (int)Feld_Zuweisungsart.tagesdatum));
                for (int i = 0; i < archives.Count; i++)
                {
                    // The lower-cased cabinet id is the combo item's data; later lookups against
                    // it compare case-insensitively.
                    DataWrapper dw = new DataWrapper(archives[i].Name, data: archives[i].Id.ToLower());
                    archiv_comboBox.Items.Add(dw);
                }
                // The combo box is sorted, so index 0 is the alphabetically first archive; the
                // change from -1 raises archiv_comboBox_SelectedIndexChanged, which loads that
                // archive's search dialogs and in turn the field grid.
                archiv_comboBox.SelectedIndex = 0;

                // Each of the three permission sources is read in its own try block, so a failure
                // for users, roles or groups still lets the other two fill the list.
                try
                {
                    //Benutzer
                    List<DocuWare.Platform.ServerClient.User> users = ps.Organizations[0].GetUsersFromUsersRelation().User;
                    for (int i = 0; i < users.Count; i++)
                    {
                        // The list entry is re-read through its self relation so that the Active
                        // flag can be checked; only active users are offered.
                        DocuWare.Platform.ServerClient.User user = users[i].GetUserFromSelfRelation();
                        if (user.Active == true)
                        {
                            DataWrapper dw = new DataWrapper($"Benutzer: {user.Name}", data: new Berechtigung()
                            {
                                berechtigungsart = Berechtigungsart.benutzer,
                                guid = user.Id,
                            });
                            berechtigung_verfuegbar_listBox.Items.Add(dw);
                        }
                    }
                }
                catch (Exception)
                {
                    // For users the failure is reported as information and loading continues;
                    // failures for roles and groups below are ignored without a message.
                    MessageBox.Show($"Bei der Ermittlung der DocuWare Benutzer ist ein Fehler aufgetreten. Möglicherweise verfügen sie nicht über genügend Berechtigungen, um Benutzerdaten zu lesen.", "Info!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                try
                {
                    //Rollen
                    List<DocuWare.Platform.ServerClient.Role> roles = ps.Organizations[0].GetRolesFromRolesRelation().Item;
                    for (int i = 0; i < roles.Count; i++)
                    {
                        DocuWare.Platform.ServerClient.Role role = roles[i].GetRoleFromSelfRelation();
                        if (role.Active == true)
                        {
                            // The Berechtigung in the item's data carries type and GUID; these two
                            // values are what ProfileinstellungenLaden matches and what saving
                            // writes into the profile.
                            DataWrapper dw = new DataWrapper($"Rolle: {role.Name}", data: new Berechtigung()
                            {
                                berechtigungsart = Berechtigungsart.rolle,
                                guid = role.Id,
                            });
                            berechtigung_verfuegbar_listBox.Items.Add(dw);
                        }
                    }
                }
                catch (Exception)
                {
                }
                try
                {
                    //Gruppen
                    List<DocuWare.Platform.ServerClient.Group> groups = ps.Organizations[0].GetGroupsFromGroupsRelation().Item;
                    for (int i = 0; i < groups.Count; i++)
                    {
                        DocuWare.Platform.ServerClient.Group group = groups[i].GetGroupFromSelfRelation();
                        if (group.Active == true)
                        {
                            DataWrapper dw = new DataWrapper($"Gruppe: {group.Name}", data: new Berechtigung()
                            {
                                berechtigungsart = Berechtigungsart.gruppe,
                                guid = group.Id,
                            });
                            berechtigung_verfuegbar_listBox.Items.Add(dw);
                        }
                    }
                }
                catch (Exception)
                {
                }
                // The stored profile is applied only after archives and all permissions are
                // listed, because it selects and moves existing list entries rather than creating
                // them.
                ProfileinstellungenLaden();
                ZeigeHotkeyText();
                ZeigeFehler();
            }
            catch (Exception ex)
            {
                // Any other failure during loading closes the form without the confirmation
                // prompt.
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                force_closing = true;
                Close();
            }
        }

        /// <summary>
        /// Only a close started by the user asks for confirmation; programmatic closes set
        /// force_closing, and other close reasons such as shutdown pass straight through.
        /// </summary>
        private void QuickFinderProfil_FormClosing(object sender, FormClosingEventArgs e)
        {
            //FormClosing-Handler
            if ((force_closing == false) && (e.CloseReason == CloseReason.UserClosing))
            {
                // The close is cancelled first and re-allowed only on a Yes answer.
                e.Cancel = true;
                if (MessageBox.Show($"Alle Änderungen gehen verloren.\r\n\r\nWollen sie das Fenster wirklich schließen?", "FRAGE?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    e.Cancel = false;
                }
            }
        }

        private void QuickFinderProfil_FormClosed(object sender, FormClosedEventArgs e)
        {
            //FormClosed-Handler
            try
            {
                // The connection may be null when connecting failed in Load, so it is only
                // disconnected when present.
                if (ps != null)
                {
                    ps.Disconnect();
                    ps = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The key hook is released even when disconnecting threw, since that exception is
            // caught above.
            keyhook.Dispose();
            keyhook = null;
            Shared_Tools.RunGC();
        }

        /// <summary>
        /// Returns the edited profile after a save, or null when the user discards, closes the
        /// window or an error occurs.
        /// </summary>
        internal static Remoting.QuickFinderProfil ProfilAendern(string docuware_ps_baseurl, string docuware_org, string docuware_username, string docuware_password, Remoting.QuickFinderProfil profil)
        {
            try
            {
                QuickFinderProfil frm = new QuickFinderProfil(docuware_ps_baseurl, docuware_org, docuware_username, docuware_password);
                frm.StartPosition = FormStartPosition.CenterScreen;
                // The form works on the result of Copy() rather than on the passed profile; the
                // result profile is always a new object built at save time.
                frm.profil_loadfrom = (Remoting.QuickFinderProfil)profil.Copy();
                try
                {
                    // Exceptions from the modal loop are swallowed, so the caller still gets
                    // frm.profil, which is null unless the save ran to the end.
                    frm.ShowDialog();
                }
                catch (Exception)
                {
                }
                return frm.profil;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Same flow as ProfilAendern, but with no profile to load, so the form starts from the
        /// designer defaults and the saved profile gets no GUID copied from a loaded one.
        /// </summary>
        internal static Remoting.QuickFinderProfil NeuesProfil(string docuware_ps_baseurl, string docuware_org, string docuware_username, string docuware_password)
        {
            try
            {
                QuickFinderProfil frm = new QuickFinderProfil(docuware_ps_baseurl, docuware_org, docuware_username, docuware_password);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.profil_loadfrom = null;
                try
                {
                    frm.ShowDialog();
                }
                catch (Exception)
                {
                }
                return frm.profil;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        private void ProfileinstellungenLaden()
        {
            //Profileinstellungen laden
            try
            {
                // For a new profile nothing is loaded and the designer defaults stay in place.
                if (profil_loadfrom != null)
                {
                    bool ok_archiv = false;
                    bool ok_suchmaske = false;
                    //Profilname
                    profilname_textBox.Text = profil_loadfrom.profilname;
                    //Profil ist aktiv
                    aktiv_checkBox.Checked = profil_loadfrom.aktiv;
                    zeige_dok_wenn_ein_treffer_checkBox.Checked = profil_loadfrom.zeige_dok_wenn_ein_treffer;
                    query_in_invariantculture_checkBox.Checked = profil_loadfrom.abfrage_in_invariantculture;
                    //Hotkey
                    hotkey_aktiv_checkBox.Checked = profil_loadfrom.hotkey.aktiv;
                    // Only the field is set here; ZeigeHotkeyText, called after this method in
                    // Load, shows the key.
                    hotkey_scancode = profil_loadfrom.hotkey.scancode;
                    hotkey_alt_checkBox.Checked = profil_loadfrom.hotkey.mod_alt;
                    hotkey_altgr_checkBox.Checked = profil_loadfrom.hotkey.mod_altgr;
                    hotkey_shift_checkBox.Checked = profil_loadfrom.hotkey.mod_shift;
                    hotkey_strg_checkBox.Checked = profil_loadfrom.hotkey.mod_strg;
                    //Feld Verknüpfung
                    switch (profil_loadfrom.feld_verknuepfung)
                    {
                        case Logische_Verknuepfung.oder: oder_verknuepfung_radioButton.Checked = true; break;
                        case Logische_Verknuepfung.und: und_verknuepfung_radioButton.Checked = true; break;
                    }
                    //Suchmodus
                    switch (profil_loadfrom.suchmodus)
                    {
                        case QuickFinder_Suchmodus.normal: suchmodus_normal_radioButton.Checked = true; break;
                        case QuickFinder_Suchmodus.selektion: suchmodus_selektion_radioButton.Checked = true; break;
                        case QuickFinder_Suchmodus.zwischenablage: suchmodus_zwischenablage_radioButton.Checked = true; break;
                        case QuickFinder_Suchmodus.selektion_und_zwischenablage: suchmodus_selektionzwischenablage_radioButton.Checked = true; break;
                        case QuickFinder_Suchmodus.eingabeaufforderung: suchmodus_eingabeaufforderung_radioButton.Checked = true; break;
                        case QuickFinder_Suchmodus.ocr: suchmodus_ocr_radioButton.Checked = true; break;
                    }
                    //Archiv
                    for (int i = 0; i < archiv_comboBox.Items.Count; i++)
                    {
                        // Setting SelectedIndex raises archiv_comboBox_SelectedIndexChanged, which
                        // refills the search dialog list for that archive before the search-dialog
                        // lookup below runs.
                        if (((DataWrapper)archiv_comboBox.Items[i]).data.ToString().Equals(profil_loadfrom.archiv_guid, StringComparison.InvariantCultureIgnoreCase) == true)
                        {
                            archiv_comboBox.SelectedIndex = i;
                            ok_archiv = true;
                            break;
                        }
                    }
                    //Suchmaske
                    if (ok_archiv == true)
                    {
                        // A stored dialog GUID is searched from index 1 on, skipping the "-"
                        // placeholder that has no data; a null or empty GUID selects the
                        // placeholder and counts as found.
                        if ((profil_loadfrom.suchmaske_guid != null) && (profil_loadfrom.suchmaske_guid.Equals("") == false))
                        {
                            for (int i = 1; i < suchmaske_comboBox.Items.Count; i++)
                            {
                                if (((DataWrapper)suchmaske_comboBox.Items[i]).data.ToString().Equals(profil_loadfrom.suchmaske_guid, StringComparison.InvariantCultureIgnoreCase) == true)
                                {
                                    // This raises suchmaske_comboBox_SelectedIndexChanged, which
                                    // rebuilds the grid rows, so the stored assignments are
                                    // applied to the new rows afterwards.
                                    suchmaske_comboBox.SelectedIndex = i;
                                    ok_suchmaske = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            suchmaske_comboBox.SelectedIndex = 0;
                            ok_suchmaske = true;
                        }
                        if (ok_suchmaske == true)
                        {
                            // Rows are matched to stored assignments by DB field name, ignoring
                            // case; the first matching assignment wins, and stored assignments for
                            // fields that have no row are dropped.
                            for (int i = 0; i < suchmaske_dataGridView.Rows.Count; i++)
                            {
                                string field = suchmaske_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.DBFieldName].Value.ToString();
                                foreach (Zuweisung zuweisung in profil_loadfrom.zuweisungen)
                                {
                                    if (field.Equals(zuweisung.dbfieldname, StringComparison.InvariantCultureIgnoreCase) == true)
                                    {
                                        // The assignment type is found by the id stored in the
                                        // column's item list; if no id matches, the type cell
                                        // keeps its current value, while the value cell below is
                                        // still set.
                                        for (int j = 0; j < Suchmaske_Zuweisungsart_Column.Items.Count; j++)
                                        {
                                            if (((DataWrapper)Suchmaske_Zuweisungsart_Column.Items[j]).id == (int)zuweisung.zuweisungsart)
                                            {
                                                suchmaske_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value = Suchmaske_Zuweisungsart_Column.Items[j];
                                                break;
                                            }
                                        }
                                        suchmaske_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert].Value = zuweisung.wert;
                                        break;
                                    }
                                }
                            }
                            // A null sender skips the editing-control check in the handler, so the
                            // read-only state and colours of the value cells are applied to all
                            // rows; rows with no assignment get their value cleared there.
                            suchmaske_dataGridView_CurrentCellDirtyStateChanged(null, EventArgs.Empty);
                        }
                    }
                    //Berechtigungen
                    List<object> berechtigungen = new List<object>(); //Berechtigungen, welche nachher verschoben werden sollen
                    // The list is walked backwards only to collect matches; the actual moving
                    // happens afterwards in one call, so the loop never changes the list it
                    // iterates.
                    for (int b0 = berechtigung_verfuegbar_listBox.Items.Count - 1; b0 >= 0; b0--) //Alle verfügbaren Berechtigungen durchlaufen
                    {
                        object b1 = berechtigung_verfuegbar_listBox.Items[b0]; //aktuelles Listenitem
                        Remoting.Berechtigung b2 = (Remoting.Berechtigung)((DataWrapper)b1).data; //Berechtigungsobjekt holen
                        foreach (Remoting.Berechtigung b3 in profil_loadfrom.berechtigungen) //im Profil hinterlegte Berechtigungen durchlaufen
                        {
                            // A permission matches only when both type and GUID agree, the GUID
                            // ignoring case; stored permissions whose user, role or group is not
                            // in the available list are not shown and are not written back on
                            // save.
                            if (b2.berechtigungsart == b3.berechtigungsart && b2.guid.Equals(b3.guid, StringComparison.InvariantCultureIgnoreCase) == true)
                            {
                                berechtigungen.Add(b1); //gefunden, also zur Verschiebeliste hinzufügen
                                break;
                            }
                        }
                    }
                    VerschiebeBerechtigungen(berechtigung_verfuegbar_listBox, berechtigung_gewaehlt_listBox, berechtigungen); //Verschiebe-Aktion ausführen
                    // When the archive is missing the search dialog is also reported missing,
                    // since ok_suchmaske is never set in that case.
                    if ((ok_archiv == false) || (ok_suchmaske == false))
                    {
                        MessageBox.Show("" +
                            $"Beim Laden des Profils sind folgende Fehler aufgetreten:" +
                            (ok_archiv ? "" : $"\r\n-> Archiv wurde nicht gefunden") +
                            (ok_suchmaske ? "" : $"\r\n-> Suchmaske wurde nicht gefunden") +
                            "\r\n\r\n" +
                            (ok_archiv ? "Bitte korrigieren sie die Einstellungen..." : "Die Einstellungen werden geschlossen..."), "ERROR!", MessageBoxButtons.OK, ok_archiv ? MessageBoxIcon.Warning : MessageBoxIcon.Error);
                        // A missing search dialog leaves the form open with a warning; a missing
                        // archive closes it without the confirmation prompt.
                        if (ok_archiv == false)
                        {
                            //Fenster schließen, da zumindest der Archivname muss ja stimmen damit alles weitere stimmen kann!!!
                            force_closing = true;
                            Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Raised by the key hook for key events; outside read mode the event is ignored, and
        /// inside it the first key ends read mode and becomes the hotkey.
        /// </summary>
        private void KeyHook_KeyEvent(KeyHook.KeyInfo keyinfo)
        {
            if (keyhook_readmode == true)
            {
                keyhook_readmode = false;
                hotkey_scancode = keyinfo.scancode;
                ZeigeHotkeyText();
                ZeigeFehler();
            }
        }

        /// <summary>
        /// The name check in ZeigeFehler is re-run on each key release so that the label colour
        /// follows the text length.
        /// </summary>
        private void profilname_textBox_KeyUp(object sender, KeyEventArgs e)
        {
            //Feldüberwachung (feste Länge) KeyUp-Handler
            ZeigeFehler();
        }

        /// <summary>
        /// Rebuilds the search dialog list for the selected archive; the rebuild in turn drives the
        /// grid through the search dialog handler.
        /// </summary>
        private void archiv_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Archiv wurde geändert
            try
            {
                // Index 0 is the "-" placeholder, selected when the archive has no default search
                // dialog.
                const int EMPTY = 0;
                int default_idx = EMPTY;
                string archiv_guid = (string)((DataWrapper)archiv_comboBox.SelectedItem).data;
                // Only search dialogs of this archive are kept, dialogs named "custom" in any case
                // are left out, and the rest are sorted by display name.
                List<DocuWare.Platform.ServerClient.DialogInfo> dialoginfos = ps.Organizations[0].GetDialogInfosFromDialogsRelation().Dialog.Where(d => (d.FileCabinetId.Equals(archiv_guid, StringComparison.InvariantCultureIgnoreCase) == true)
                                                                                                                                                && d.Type == DocuWare.Platform.ServerClient.DialogTypes.Search
                                                                                                                                                && d.DisplayName.Equals("custom", StringComparison.InvariantCultureIgnoreCase) == false).OrderBy(d => d.DisplayName).ToList();
                suchmaske_comboBox.Items.Clear();
                // The placeholder carries no data, which the search dialog handler reads as "no
                // dialog" and answers with an empty grid.
                suchmaske_comboBox.Items.Add(new DataWrapper("-"));
                for (int i = 0; i < dialoginfos.Count; i++)
                {
                    DocuWare.Platform.ServerClient.DialogInfo dialoginfo = dialoginfos[i];
                    string display_name = dialoginfo.DisplayName;
                    string sm_guid = dialoginfo.Id;
                    if (dialoginfo.IsDefault == true)
                    {
                        display_name += " (★)";
                        // The placeholder shifts every dialog by one position; with dialogs A and
                        // B where B is the default, the items are "-", "A", "B (★)" and
                        // default_idx is 2. If several dialogs are marked default, the last one
                        // wins.
                        default_idx = i + 1;
                    }
                    suchmaske_comboBox.Items.Add(new DataWrapper(display_name, data: sm_guid));
                }
                // Setting the index raises suchmaske_comboBox_SelectedIndexChanged, which fills
                // the grid for the chosen dialog.
                suchmaske_comboBox.SelectedIndex = default_idx;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void suchmaske_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Suchmaske wurde geändert
            try
            {
                // The grid is cleared before the null check, so choosing the placeholder leaves an
                // empty grid and ZeigeFehler marks the search dialog as missing.
                string suchmaske_guid = (string)((DataWrapper)suchmaske_comboBox.SelectedItem).data;
                suchmaske_dataGridView.Rows.Clear();
                ZeigeFehler();
                if (suchmaske_guid != null)
                {
                    // The dialog is looked up again by id among all dialogs to get its full
                    // definition with fields.
                    List<DocuWare.Platform.ServerClient.DialogInfo> dialoginfos = ps.Organizations[0].GetDialogInfosFromDialogsRelation().Dialog.Where(d => d.Id.Equals(suchmaske_guid, StringComparison.InvariantCultureIgnoreCase) == true).ToList();
                    if (dialoginfos.Count >= 1)
                    {
                        DocuWare.Platform.ServerClient.Dialog dialog = dialoginfos[0].GetDialogFromSelfRelation();
                        for (int i = 0; i < dialog.Fields.Count; i++)
                        {
                            DocuWare.Platform.ServerClient.DialogField field = dialog.Fields[i];
                            if (field.Visible == true)
                            {
                                // Only visible fields get rows; the stored index i counts all
                                // fields of the dialog, hidden ones included, and the field type
                                // is stored as its int value in a hidden column.
                                suchmaske_dataGridView.Rows.Add(new object[] { i, field.DBFieldName, (int)field.DWFieldType, field.DlgLabel, Suchmaske_Zuweisungsart_Column.Items[0], "" });
                                DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)suchmaske_dataGridView.Rows[suchmaske_dataGridView.Rows.Count - 1].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart]; //aktuell hinzugefügte Zelle
                                // Each cell gets its own item list instead of the column list, so
                                // that the offered choices can differ per field.
                                cb.Items.Clear();
                                for (int j = 0; j < Suchmaske_Zuweisungsart_Column.Items.Count; j++)
                                {
                                    Feld_Zuweisungsart zuweisungsart = (Feld_Zuweisungsart)((DataWrapper)Suchmaske_Zuweisungsart_Column.Items[j]).id;
                                    // The daily-date assignment is left out exactly when the field
                                    // is neither Date nor DateTime; every other assignment type is
                                    // offered for every field.
                                    if ((((field.DWFieldType != DocuWare.Platform.ServerClient.DWFieldType.Date) && (field.DWFieldType != DocuWare.Platform.ServerClient.DWFieldType.DateTime)) && (zuweisungsart == Feld_Zuweisungsart.tagesdatum)) == false)
                                    {
                                        cb.Items.Add(Suchmaske_Zuweisungsart_Column.Items[j]);
                                    }
                                }
                            }
                        }
                        // Called with a null sender so the editing-control check is skipped and
                        // the value cells get their initial read-only state and colours.
                        suchmaske_dataGridView_CurrentCellDirtyStateChanged(null, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies the chosen assignment types to the value cells: it commits the pending edit,
        /// then sets each value cell's editability, content and colour from its row's type, and
        /// re-runs ZeigeFehler.
        /// </summary>
        private void suchmaske_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //wird bei jeder Änderung ausgelöst
            try
            {
                // For real grid events only a combo box edit goes on, so typing in a value cell
                // does not commit on each keystroke; internal calls pass a null sender to skip
                // this check.
                if ((sender != null) && (suchmaske_dataGridView.EditingControl.GetType() != typeof(DataGridViewComboBoxEditingControl))) return;
                // Validate, EndEdit and CommitEdit push the choice in the open combo box into the
                // cell, so the loop below reads the new type instead of the old one.
                Validate();
                suchmaske_dataGridView.EndEdit();
                suchmaske_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);

                //Wert und Quellefeld
                for (int i = 0; i < suchmaske_dataGridView.Rows.Count; i++)
                {
                    DataGridViewTextBoxCell tb_wert = (DataGridViewTextBoxCell)suchmaske_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert]; //Textbox gemappt
                    DataGridViewComboBoxCell cb_zuweisungsart = (DataGridViewComboBoxCell)suchmaske_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart]; //Combobox gemappt
                    Feld_Zuweisungsart sel_zuweisungsart = Feld_Zuweisungsart.keine_zuweisung;
                    for (int j = 0; j < cb_zuweisungsart.Items.Count; j++)
                    {
                        // The type is resolved by comparing the cell value with each item's string
                        // form; without a match the row counts as having no assignment.
                        if (cb_zuweisungsart.Value.Equals(cb_zuweisungsart.Items[j].ToString()) == true)
                        {
                            sel_zuweisungsart = (Feld_Zuweisungsart)((DataWrapper)cb_zuweisungsart.Items[j]).id;
                            break;
                        }
                    }
                    switch (sel_zuweisungsart)
                    {
                        case Feld_Zuweisungsart.keine_zuweisung:
                            // Without an assignment the value is cleared and locked, so no stale
                            // text is saved for that field.
                            tb_wert.Value = "";
                            tb_wert.ReadOnly = true;
                            tb_wert.Style.BackColor = Color.Wheat; //keine Zuweisung
                            break;
                        case Feld_Zuweisungsart.fester_wert:
                            // A fixed value is the only type where the user types the value, so
                            // only here is the cell editable and its text kept.
                            tb_wert.ReadOnly = false;
                            tb_wert.Style.BackColor = Color.White; //ganz normal
                            break;
                        default:
                            // Every other type, such as search term or daily date, gets its value
                            // elsewhere, so the cell is cleared and locked.
                            tb_wert.Value = "";
                            tb_wert.ReadOnly = true;
                            tb_wert.Style.BackColor = Color.LightGreen; //keine weiteren Angaben notwendig
                            break;
                    }
                }
                //Anzeigen
                ZeigeFehler();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a new profile object from the controls and closes the form; the checks of
        /// ZeigeFehler are not consulted here.
        /// </summary>
        private void speichern_button_Click(object sender, EventArgs e)
        {
            //Click-Handler
            try
            {
                DataWrapper sel_archiv = (DataWrapper)archiv_comboBox.SelectedItem;
                DataWrapper sel_suchmaske = (DataWrapper)suchmaske_comboBox.SelectedItem;
                //Neues Profil erstellen und alle Profileinstellungen in das Profil abspeichern
                profil = new Remoting.QuickFinderProfil();
                profil.aktiv = aktiv_checkBox.Checked;
                profil.profilname = profilname_textBox.Text;
                profil.zeige_dok_wenn_ein_treffer = zeige_dok_wenn_ein_treffer_checkBox.Checked;
                profil.abfrage_in_invariantculture = query_in_invariantculture_checkBox.Checked;
                // Both combo boxes must have a selection here, since their data is read without a
                // null check; the "-" placeholder gives a null search dialog GUID.
                profil.archiv_guid = (string)sel_archiv.data;
                profil.suchmaske_guid = (string)sel_suchmaske.data;
                // Defaults first, then the checked radio button overrides them; if none is
                // checked, these defaults are kept.
                profil.feld_verknuepfung = Logische_Verknuepfung.und; //Standard-Einstellung
                profil.suchmodus = QuickFinder_Suchmodus.normal; //Standard-Einstellung
                profil.zuweisungen = new List<Zuweisung>();
                profil.hotkey = new Hotkey();
                profil.berechtigungen = new List<Berechtigung>();
                //Feld Verknüpfung
                if (und_verknuepfung_radioButton.Checked == true)
                {
                    profil.feld_verknuepfung = Logische_Verknuepfung.und;
                }
                if (oder_verknuepfung_radioButton.Checked == true)
                {
                    profil.feld_verknuepfung = Logische_Verknuepfung.oder;
                }
                //Suchmodus
                if (suchmodus_normal_radioButton.Checked == true)
                {
                    profil.suchmodus = QuickFinder_Suchmodus.normal;
                }
                if (suchmodus_selektion_radioButton.Checked == true)
                {
                    profil.suchmodus = QuickFinder_Suchmodus.selektion;
                }
                if (suchmodus_zwischenablage_radioButton.Checked == true)
                {
                    profil.suchmodus = QuickFinder_Suchmodus.zwischenablage;
                }
                if (suchmodus_selektionzwischenablage_radioButton.Checked == true)
                {
                    profil.suchmodus = QuickFinder_Suchmodus.selektion_und_zwischenablage;
                }
                if (suchmodus_eingabeaufforderung_radioButton.Checked == true)
                {
                    profil.suchmodus = QuickFinder_Suchmodus.eingabeaufforderung;
                }
                if (suchmodus_ocr_radioButton.Checked == true)
                {
                    profil.suchmodus = QuickFinder_Suchmodus.ocr;
                }
                //Zuweisungen
                for (int i = 0; i < suchmaske_dataGridView.Rows.Count; i++)
                {
                    // The grid holds only rows for the currently selected search dialog, so only
                    // those fields can end up in the saved assignments.
                    string sel_feld = suchmaske_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.DBFieldName].Value.ToString(); //Feldname
                    Feld_Zuweisungsart sel_zuweisungsart = Feld_Zuweisungsart.keine_zuweisung;
                    string sel_wert = suchmaske_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert].Value != null ? suchmaske_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert].Value.ToString() : ""; //Textbox Wert (kann null sein)
                    for (int j = 0; j < Suchmaske_Zuweisungsart_Column.Items.Count; j++)
                    {
                        // The type is resolved by comparing the cell value with each item's text;
                        // a row with no match is treated as having no assignment.
                        if (suchmaske_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value.ToString().Equals(((DataWrapper)Suchmaske_Zuweisungsart_Column.Items[j]).text) == true)
                        {
                            sel_zuweisungsart = (Feld_Zuweisungsart)((DataWrapper)Suchmaske_Zuweisungsart_Column.Items[j]).id;
                            break;
                        }
                    }
                    if (sel_zuweisungsart != Feld_Zuweisungsart.keine_zuweisung) //das leere Feld nicht in die Liste aufnehmen, weil das irgendwann zu Problemen führt!
                    {
                        Zuweisung zuweisung = new Zuweisung();
                        zuweisung.dbfieldname = sel_feld;
                        zuweisung.zuweisungsart = sel_zuweisungsart;
                        zuweisung.wert = sel_wert;
                        profil.zuweisungen.Add(zuweisung);
                    }
                }
                //Hotkey
                profil.hotkey.aktiv = hotkey_aktiv_checkBox.Checked;
                // A scan code of -1 is saved as is when no key was ever read.
                profil.hotkey.scancode = hotkey_scancode;
                profil.hotkey.mod_alt = hotkey_alt_checkBox.Checked;
                profil.hotkey.mod_altgr = hotkey_altgr_checkBox.Checked;
                profil.hotkey.mod_shift = hotkey_shift_checkBox.Checked;
                profil.hotkey.mod_strg = hotkey_strg_checkBox.Checked;
                //Berechtigungen
                for (int i = 0; i < berechtigung_gewaehlt_listBox.Items.Count; i++)
                {
                    // Only the chosen list box is read; the available list plays no part in the
                    // saved profile.
                    Berechtigung b = (Berechtigung)((DataWrapper)berechtigung_gewaehlt_listBox.Items[i]).data;
                    profil.berechtigungen.Add(b);
                }
                //GUID des Profils, falls geändert wird anstatt ein neues Profil angelegt wird!
                if (profil_loadfrom != null)
                {
                    // When an existing profile is edited, its GUID is carried over so the caller
                    // gets the same identity back; a new profile keeps whatever GUID the new
                    // object starts with.
                    profil.guid = profil_loadfrom.guid;
                }
                //Fenster schließen
                force_closing = true;
                Close();
            }
            catch (Exception ex)
            {
                // A failed save leaves no partial profile behind and keeps the form open, so the
                // caller still gets null if the user then closes it.
                profil = null;
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void verwerfen_button_Click(object sender, EventArgs e)
        {
            //Click-Handler
            if (MessageBox.Show("Wollen sie wirklich alle Änderungen verwerfen?", "FRAGE?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Closing with force_closing set skips the second prompt; profil stays as it was,
                // null unless an earlier save attempt had finished, which always closes the form.
                force_closing = true;
                Close();
            }
        }

        private void hotkey_taste_lesen_button_Click(object sender, EventArgs e)
        {
            // The label shows the prompt until KeyHook_KeyEvent overwrites it with the captured
            // key.
            hotkey_taste_lesen_label.Text = "Taste:   !PUSH!";
            keyhook_readmode = true;
        }

        private void all_berechtigung_listBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListBox sel_lst = (ListBox)sender;
            // IndexFromPoint gives a negative index when the double click misses every item, and
            // then nothing moves.
            int idx = sel_lst.IndexFromPoint(new Point(e.X, e.Y));
            if (idx >= 0)
            {
                object item = sel_lst.Items[idx];
                sel_lst.Items.Remove(item);
                // The same handler serves both list boxes and moves the clicked item to the other
                // one; both boxes are sorted, so it lands in its sorted place.
                if (sender == berechtigung_verfuegbar_listBox)
                {
                    berechtigung_gewaehlt_listBox.Items.Add(item);
                }
                if (sender == berechtigung_gewaehlt_listBox)
                {
                    berechtigung_verfuegbar_listBox.Items.Add(item);
                }
            }
        }

        private void berechtigung_nach_rechts_button_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves all selected entries at once; with none selected nothing moves and only
                // ZeigeFehler runs.
                VerschiebeBerechtigungen(berechtigung_verfuegbar_listBox, berechtigung_gewaehlt_listBox, berechtigung_verfuegbar_listBox.SelectedItems);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void berechtigung_nach_links_button_Click(object sender, EventArgs e)
        {
            try
            {
                VerschiebeBerechtigungen(berechtigung_gewaehlt_listBox, berechtigung_verfuegbar_listBox, berechtigung_gewaehlt_listBox.SelectedItems);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shared by the hotkey checkbox and all search mode radio buttons, since each of them
        /// changes the hotkey or search mode checks.
        /// </summary>
        private void diverse_CheckedChanged(object sender, EventArgs e)
        {
            ZeigeFehler();
        }

        private void VerschiebeBerechtigungen(ListBox quelle, ListBox ziel, ListBox.SelectedObjectCollection objekte)
        {
            // The selection is copied into a plain list first, because removing items from the
            // source list box changes its SelectedItems collection while it would still be
            // enumerated.
            List<object> listitems = new List<object>(); //Muss da sein, weil sonst die Verschieberei nicht richtig funktioniert!
            foreach (object o in objekte)
            {
                listitems.Add(o);
            }
            VerschiebeBerechtigungen(quelle, ziel, listitems);
        }

        /// <summary>
        /// Each item is removed from the source and added to the target one at a time; ZeigeFehler
        /// runs once at the end so the permission label reflects the new count.
        /// </summary>
        private void VerschiebeBerechtigungen(ListBox quelle, ListBox ziel, List<object> objekte)
        {
            foreach (object item in objekte)
            {
                quelle.Items.Remove(item);
                ziel.Items.Add(item);
            }
            ZeigeFehler();
        }

        private void ZeigeHotkeyText()
        {
            // Falls back to '?' when scan2ascii gives null; the raw scan code is always shown in
            // parentheses.
            hotkey_taste_lesen_label.Text = $"Taste:   '{(KeyHook.scan2ascii(hotkey_scancode) ?? '?')}'   ({hotkey_scancode})";
        }

        /// <summary>
        /// Only colours the section labels; it blocks nothing, and each label turns red when its
        /// check fails.
        /// </summary>
        private void ZeigeFehler()
        {
            bool profilname_ok = profilname_textBox.Text.Length > 0;
            // Index 0 is the "-" placeholder, so a search dialog counts as chosen only at a higher
            // index.
            bool suchmaske_ok = suchmaske_comboBox.SelectedIndex != 0;
            bool suchmodus_ok = true;
            // Standard search needs no hotkey; every other search mode needs a captured key and
            // the hotkey checkbox. For example, selection mode with scan code -1 makes the hotkey
            // label red.
            bool hotkey_ok = suchmodus_normal_radioButton.Checked || ((hotkey_scancode >= 0) && hotkey_aktiv_checkBox.Checked);
            bool berechtigung_ok = berechtigung_gewaehlt_listBox.Items.Count > 0;
            // Only a search term assignment makes the search mode matter; the first row with one
            // decides, and the loop stops there.
            for (int i = 0; i < suchmaske_dataGridView.Rows.Count; i++)
            {
                Feld_Zuweisungsart sel_zuweisungsart = Feld_Zuweisungsart.keine_zuweisung;
                for (int j = 0; j < Suchmaske_Zuweisungsart_Column.Items.Count; j++)
                {
                    if (suchmaske_dataGridView.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value.ToString().Equals(((DataWrapper)Suchmaske_Zuweisungsart_Column.Items[j]).text) == true)
                    {
                        sel_zuweisungsart = (Feld_Zuweisungsart)((DataWrapper)Suchmaske_Zuweisungsart_Column.Items[j]).id;
                        break;
                    }
                }
                if (sel_zuweisungsart == Feld_Zuweisungsart.suchbegriff)
                {
                    //Suchmodus darf bei "Suchbegriff" nicht auf "-Standardsuche-" gesetzt sein!
                    suchmodus_ok = !suchmodus_normal_radioButton.Checked;
                    break;
                }
            }
            profilname_label.ForeColor = profilname_ok ? SystemColors.ControlText : Color.Red;
            suchmaske_label.ForeColor = suchmaske_ok ? SystemColors.ControlText : Color.Red;
            suchmodus_label.ForeColor = suchmodus_ok ? SystemColors.ControlText : Color.Red;
            hotkey_label.ForeColor = hotkey_ok ? SystemColors.ControlText : Color.Red;
            berechtigung_label.ForeColor = berechtigung_ok ? SystemColors.ControlText : Color.Red;
        }
    }
}
