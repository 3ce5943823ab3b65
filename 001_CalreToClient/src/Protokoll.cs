/*
 * Shows the service's history log in a read-only rich text box and lets the user refresh it, save
 * it to a text file, toggle word wrap and start profiles from a context menu. All of it goes
 * through the IRemoting connection passed to the constructor. The constructor builds the context
 * menu, and the Shown handler does the first load and starts a one-second timer. That timer drives
 * the optional auto-refresh and a once-per-minute GC call. The shared flag timer_enabled pauses
 * the timer's work while a refresh, save, modal dialog or context menu is active. The history
 * field is only assigned by update_button_Click, and the right-click handler reads
 * history.enabled, so it depends on a load having already happened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalreTo.Remoting;
using CalreTo.Shared;

namespace CalreTo.Client
{
    internal partial class Protokoll : Form
    {
        private readonly IRemoting remoting;
        private readonly Config config;
        private readonly Timer timer;
        /// <summary>
        /// Keeps the designer text with its &lt;max_zeilen&gt; and &lt;last_update&gt;
        /// placeholders, so each refresh fills in the original template rather than the
        /// already-filled label.
        /// </summary>
        private readonly string infos_label_text;
        private readonly ContextMenuStrip contextmenu;
        private readonly ToolStripMenuItem kopieren_menuitem, einstellungen_menuitem;
        private History history;
        /// <summary>
        /// highlighting_enabled starts false, which is why the "aus" highlighting item gets the
        /// checkmark at construction.
        /// </summary>
        private bool highlighting_enabled, timer_enabled = false;
        /// <summary>
        /// -1 never matches a real minute (0 to 59), so the first enabled tick always runs the GC.
        /// </summary>
        private int timer_akt_minute = -1;
        private DateTime timer_last_refresh = DateTime.Now;
        /// <summary>
        /// A value of zero or less means auto-refresh is off; it starts at -1, matching the
        /// initially checked "aus" entry.
        /// </summary>
        private int timer_refresh_interval = -1;

        #region Form allgemein

        internal Protokoll(IRemoting remoting, Config config)
        {
            InitializeComponent();
            Shared.Shared_Tools.SetDoubleBuffered(protokoll_richTextBox, true);
            this.remoting = remoting;
            this.config = config;
            this.infos_label_text = infos_label.Text;
            Shared.Shared_Tools.SetFormVersionText(this);
            // Appended after SetFormVersionText, so the server start time follows the version
            // title.
            this.Text = this.Text + $" (Service-Startzeitpunkt: {remoting.GetServerStartTime().ToString(Const.DateTime_Format_DateTime_deDE)})";
            // One-second ticks mean auto-refresh fires on the first tick after the interval is
            // exceeded, not at the exact second.
            this.timer = new Timer() { Interval = 1000 };
            this.timer.Tick += this.timer_Tick;
            this.contextmenu = new ContextMenuStrip();

            #region Context menu
            this.contextmenu.Items.Add("Alle manuell ausführbare Profile starten", Properties.Resources.start_green_background, (a, b) => Tools.StartProfile(remoting));
            this.contextmenu.Items.Add("-");

            ToolStripMenuItem import_mi = (ToolStripMenuItem)this.contextmenu.Items.Add("Import-Profile starten...", Properties.Resources.start_round);
            ToolStripMenuItem barcode_mi = (ToolStripMenuItem)this.contextmenu.Items.Add("Barcode-Profile starten...", Properties.Resources.start_round);
            ToolStripMenuItem autoindex_mi = (ToolStripMenuItem)this.contextmenu.Items.Add("AutoIndex-Profile starten...", Properties.Resources.start_round);

            this.contextmenu.Items.Add("-");

            ToolStripMenuItem highlighting_mi = (ToolStripMenuItem)this.contextmenu.Items.Add("Hightlighting...", Properties.Resources.highlight);
            ToolStripMenuItem autorefresh_mi = (ToolStripMenuItem)this.contextmenu.Items.Add("Automatische Aktualisierung...", Properties.Resources.aktualisieren);

            this.contextmenu.Items.Add("-");

            // Reuses the Ctrl+C key handler through a synthetic KeyEventArgs, so menu and keyboard
            // copy share the same newline conversion and error message.
            this.kopieren_menuitem = (ToolStripMenuItem)this.contextmenu.Items.Add("Kopieren", Properties.Resources.kopieren, (a, b) => this.protokoll_richTextBox_KeyDown(a, new KeyEventArgs(Keys.C | Keys.Control)));

            this.contextmenu.Items.Add("-");

            // Select over the whole length: Mono's RichTextBox.SelectAll selects nothing when the text
            // ends with a line break.
            this.contextmenu.Items.Add("Alles auswählen", Properties.Resources.select_all, (a, b) => this.protokoll_richTextBox.Select(0, this.protokoll_richTextBox.TextLength));

            this.contextmenu.Items.Add("-");

            // Pauses the timer for as long as the modal settings dialog is open, and hands the
            // dialog the most recently loaded history.
            this.einstellungen_menuitem = (ToolStripMenuItem)this.contextmenu.Items.Add("Einstellungen", Properties.Resources.tools, (a, b) =>
            {
                this.timer_enabled = false;
                new Protokoll_Einstellungen(this.history, remoting).ShowDialog();
                this.timer_enabled = true;
            });
            #endregion

            #region Highlighting
            // Builds the two entries "an" and "aus". Each click handler captures its own enabled
            // value, moves the checkmark to the clicked item and reloads through
            // update_button_Click so the new highlighting mode applies at once.
            foreach (bool enabled in new bool[] { true, false })
            {
                highlighting_mi.DropDownItems.Add(enabled ? "an" : "aus", (enabled == this.highlighting_enabled) ? Properties.Resources.haken : null, (a, b) =>
                {
                    this.highlighting_enabled = enabled;
                    foreach (ToolStripItem tsmi in highlighting_mi.DropDownItems)
                        tsmi.Image = (a == tsmi) ? Properties.Resources.haken : null;

                    this.update_button_Click(a, b);
                });
            }
            #endregion

            #region Refresh Interval
            // Adds one entry per configured interval: positive values are labelled "N Sekunden",
            // and values of zero or less are labelled "aus" and start checked. Choosing an entry
            // only stores the interval; timer_Tick acts on it.
            foreach (int refresh_interval in Const.History_AutoRefresh_Intervals)
            {
                autorefresh_mi.DropDownItems.Add(refresh_interval > 0 ? refresh_interval.ToString() + " Sekunden" : "aus", refresh_interval > 0 ? null : Properties.Resources.haken, (a, b) =>
                {
                    this.timer_refresh_interval = refresh_interval;
                    foreach (ToolStripItem tsmi in autorefresh_mi.DropDownItems)
                        tsmi.Image = (a == tsmi) ? Properties.Resources.haken : null;
                });

                // A separator follows each "aus" entry to set it apart from the timed choices.
                if (refresh_interval <= 0)
                    autorefresh_mi.DropDownItems.Add("-");
            }
            #endregion

            #region Alle Profile
            // Three passes (0 = import, 1 = barcode, 2 = autoindex). Each fills its submenu with
            // three bulk-start items and then one item per active profile.
            for (int profil_typ = 0; profil_typ <= 2; profil_typ++)
            {
                ToolStripMenuItem miProfil = null;
                List<RunnableProfil> profile = null;

                EventHandler eva = null, evm = null, evn = null;

                switch (profil_typ)
                {
                    case 0:
                        miProfil = import_mi;
                        profile = config.import_profile.Cast<RunnableProfil>().ToList();
                        // The filters run when the item is clicked, so they reflect the config
                        // object at click time: eva passes every active profile, and evn passes
                        // active profiles that are not manually startable.
                        eva = (a, b) => remoting.StartImport(config.import_profile.Where(p => p.aktiv).ToList());
                        evm = (a, b) => remoting.StartImport();
                        evn = (a, b) => remoting.StartImport(config.import_profile.Where(p => p.aktiv && !p.manuell_startbar).ToList());
                        break;

                    case 1:
                        miProfil = barcode_mi;
                        profile = config.barcode_profile.Cast<RunnableProfil>().ToList();
                        eva = (a, b) => remoting.StartBarcodeerkennung(config.barcode_profile.Where(p => p.aktiv).ToList());
                        evm = (a, b) => remoting.StartBarcodeerkennung();
                        evn = (a, b) => remoting.StartBarcodeerkennung(config.barcode_profile.Where(p => p.aktiv && !p.manuell_startbar).ToList());
                        break;

                    case 2:
                        miProfil = autoindex_mi;
                        profile = config.autoindex_profile.Cast<RunnableProfil>().ToList();
                        eva = (a, b) => remoting.StartAutoIndex(config.autoindex_profile.Where(p => p.aktiv).ToList());
                        evm = (a, b) => remoting.StartAutoIndex();
                        evn = (a, b) => remoting.StartAutoIndex(config.autoindex_profile.Where(p => p.aktiv && !p.manuell_startbar).ToList());
                        break;
                }

                miProfil.DropDownItems.Add("Alle Profile starten", Properties.Resources.start_no_background, eva);
                miProfil.DropDownItems.Add("-");
                miProfil.DropDownItems.Add("Alle manuell ausführbare Profile starten", Properties.Resources.start_green_background, evm);
                miProfil.DropDownItems.Add("Alle nicht manuell ausführbare Profile starten", Properties.Resources.start_red_background, evn);
                miProfil.DropDownItems.Add("-");

                // Inactive profiles get no menu item. Each item casts the profile back to the
                // remoting type for its pass and shows a green icon if it is manually startable,
                // red otherwise.
                foreach (RunnableProfil profil in profile)
                {
                    if (!profil.aktiv) continue;

                    EventHandler ev = null;

                    switch (profil_typ)
                    {
                        case 0:
                            ev = (a, b) => remoting.StartImport(new List<Remoting.ImportProfil> { (Remoting.ImportProfil)profil });
                            break;

                        case 1:
                            ev = (a, b) => remoting.StartBarcodeerkennung(new List<Remoting.BarcodeProfil> { (Remoting.BarcodeProfil)profil });
                            break;

                        case 2:
                            ev = (a, b) => remoting.StartAutoIndex(new List<Remoting.AutoIndexProfil> { (Remoting.AutoIndexProfil)profil });
                            break;
                    }

                    Image miImage2 = profil.manuell_startbar ? Properties.Resources.start_green_background : Properties.Resources.start_red_background;
                    miProfil.DropDownItems.Add(profil.profilname, miImage2, ev);
                }
            }
            #endregion

            // The timer stays paused while the menu is open, so a refresh does not replace the
            // text under an open menu.
            this.contextmenu.Opening += this.Contextmenu_Opening;
            this.contextmenu.Closed += this.Contextmenu_Closed;
        }

        /// <summary>
        /// Loads the log once before enabling the timer, so the first auto-refresh interval counts
        /// from this load.
        /// </summary>
        private void Protokoll_Shown(object sender, EventArgs e)
        {
            this.update_button_Click(sender, e);
            this.timer_enabled = true;
            this.timer.Start();
        }

        private void Protokoll_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.timer_enabled = false;
            this.timer.Stop();
        }

        private void Protokoll_FormClosed(object sender, FormClosedEventArgs e) => Shared.Shared_Tools.RunGC();

        #endregion

        #region Timer
        private void timer_Tick(object sender, EventArgs e)
        {
            if (this.timer_enabled)
            {
                DateTime now = DateTime.Now;

                // Automatische Aktualisierung
                if (this.timer_refresh_interval > 0)
                {
                    // Example: with a 30-second interval and the last refresh at 10:00:00, a tick
                    // at 10:00:30.4 exceeds 30 and refreshes. update_button_Click then resets
                    // timer_last_refresh, starting the next interval.
                    if ((now - this.timer_last_refresh).TotalSeconds > this.timer_refresh_interval)
                        this.update_button_Click(sender, e);
                }

                // Garbage-Collector im Minutentakt
                if (this.timer_akt_minute != now.Minute)
                {
                    // Runs once each time the wall-clock minute changes while the timer is
                    // enabled, not every 60 ticks.
                    this.timer_akt_minute = now.Minute;
                    Shared.Shared_Tools.RunGC();
                }
            }
        }
        #endregion

        #region RichTextBox
        private void Contextmenu_Opening(object sender, CancelEventArgs e) => this.timer_enabled = false;
        private void Contextmenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Returns focus to the log box and resumes the timer that Contextmenu_Opening paused.
            this.protokoll_richTextBox.Focus();
            this.timer_enabled = true;
        }

        private void protokoll_richTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The Apps key opens the context menu at the box's top-left corner by simulating a
            // right-click at (0,0).
            if (e.KeyData == Keys.Apps) // Applications Key (das neben der rechten Strg-Taste)
            {
                this.protokoll_richTextBox_MouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            }

            if (e.Control)
            {
                // Ctrl+C and Ctrl+Insert copy only a non-empty selection, converting \n line ends
                // to \r\n first.
                if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)
                {
                    try
                    {
                        string selected_text = this.protokoll_richTextBox.SelectedText;
                        if (selected_text != null && selected_text.Length > 0)
                        {
                            selected_text = selected_text.Replace("\n", "\r\n");
                            Tools.Clipboard_SetText(selected_text);
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Der Text konnte nicht in die Zwischenablage geschrieben werden.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Suppressed even when nothing was copied or copying failed, so the box's own
                    // copy handling never runs after this one.
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void protokoll_richTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                protokoll_richTextBox.Focus();
                // Kopieren is enabled only with a selection, and Einstellungen only when the
                // loaded history reports itself enabled.
                this.kopieren_menuitem.Enabled = protokoll_richTextBox.SelectionLength > 0;
                this.einstellungen_menuitem.Enabled = this.history.enabled;
                contextmenu.Show(protokoll_richTextBox.PointToScreen(e.Location));
            }
        }
        #endregion

        #region ToolStrip / Options
        /// <summary>
        /// Pauses the timer during the file dialog and the write. The file holds the info label
        /// line, a start marker, the log text with \r\n line ends and an end marker, written in
        /// Const.Encoding_OS. Write errors are shown, not thrown.
        /// </summary>
        private void save_button_Click(object sender, EventArgs e)
        {
            this.timer_enabled = false;
            this.protokoll_richTextBox.Focus();
            SaveFileDialog ofd = new SaveFileDialog() { Filter = "Textdatei|*.txt" };

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string all = "";
                all = all + infos_label.Text + "\r\n";
                all += "\r\n";
                all += "--------------------------\r\n";
                all += "<Start - Protokollausgabe>\r\n";
                all += "--------------------------\r\n";
                all += "\r\n";
                all += this.protokoll_richTextBox.Text.Replace("\n", "\r\n");
                all += "\r\n";
                all += "-------------------------\r\n";
                all += "<Ende - Protokollausgabe>\r\n";
                all += "-------------------------\r\n";

                try
                {
                    File.WriteAllText(ofd.FileName, all, Const.Encoding_OS);
                    MessageBox.Show("Das Protokoll wurde erfolgreich exportiert.", "INFO!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Es ist ein Fehler aufgetreten.\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            this.timer_enabled = true;
        }

        /// <summary>
        /// Pauses the timer, fetches a fresh history, records the refresh time and redraws the box.
        /// It then rebuilds the info label from the saved template and resumes the timer.
        /// </summary>
        private void update_button_Click(object sender, EventArgs e)
        {
            this.timer_enabled = false;
            this.protokoll_richTextBox.Focus();
            this.history = remoting.GetHistory();
            this.timer_last_refresh = DateTime.Now;
            Tools.FillRichTextBoxWithHistory(this.protokoll_richTextBox, this.history, this.highlighting_enabled, true);
            // Moves the caret to the end and scrolls there so the newest entries are visible after
            // each reload.
            this.protokoll_richTextBox.SelectionStart = this.protokoll_richTextBox.Text.Length;
            this.protokoll_richTextBox.ScrollToCaret();
            string infos_text = this.infos_label_text;
            // For example, max_lines 500 yields "Max. Anzahl Zeilen: 500; Letzte Aktualisierung: "
            // followed by the refresh time as dd.MM.yyyy HH:mm:ss.
            infos_text = infos_text.Replace("<max_zeilen>", this.history.max_lines.ToString());
            infos_text = infos_text.Replace("<last_update>", this.timer_last_refresh.ToString("dd.MM.yyyy HH:mm:ss"));
            this.infos_label.Text = infos_text;
            Shared.Shared_Tools.RunGC();
            this.timer_enabled = true;
        }

        private void wordwrap_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            protokoll_richTextBox.Focus();
            // Word wrap follows the checkbox, which the designer sets checked, so wrapping is on
            // when the window opens.
            protokoll_richTextBox.WordWrap = this.wordwrap_checkBox.Checked;
        }

        private void close_button_Click(object sender, EventArgs e) => Close();
        #endregion
    }
}
