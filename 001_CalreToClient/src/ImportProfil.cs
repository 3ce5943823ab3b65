/*
 * Shows a modal dialog that creates or edits one import profile and returns it as a
 * Remoting.ImportProfil. NeuesProfil and ProfilAendern build the form, optionally hand it a copy
 * of an existing profile in profil_loadfrom, and return whatever the form left in profil. On Load
 * it connects to the DocuWare platform, lists auto-start modes, finds import driver types in
 * assemblies in the program folder, and splits the file cabinets into archives and baskets.
 * Picking a driver creates akt_connector and moves its settings controls into the form. Applying
 * them unlocks the archive, basket and assignment grid, and Save writes all controls back into a
 * new profile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalreTo.Data.SDK;
using CalreTo.Remoting;
using CalreTo.Shared;
using CalreTo.Shared.Extensions;
using DocuWare.Platform.ServerClient;

namespace CalreTo.Client
{
	internal partial class ImportProfil : Form
	{
		#region FIELD - FIELDS

		#region readonly fields

		/// <summary>
		/// Its license_level_import decides which driver types are offered in treiber_comboBox
		/// during Load.
		/// </summary>
		private readonly LicenseInfos license_infos;

		#endregion readonly fields

		#region private fields

		/// <summary>
		/// These four connection values are read only in ImportProfil_Load to open the platform
		/// connection.
		/// </summary>
		private String docuware_ps_baseurl;
		private String docuware_org;
		private String docuware_username;
		private String docuware_password;
		/// <summary>
		/// Result handed back to the static callers: it stays null unless speichern_button_Click
		/// completes, and that method resets it to null when building fails.
		/// </summary>
		private Remoting.ImportProfil profil;
		/// <summary>
		/// Copy of the profile being edited, or null for a new one; ProfileinstellungenLaden,
		/// treiber_uebernehmen_button_Click and the saved guid all depend on it.
		/// </summary>
		private Remoting.ImportProfil profil_loadfrom;
		/// <summary>
		/// Platform connection opened in Load, set to null when connecting fails, and disconnected
		/// in FormClosed.
		/// </summary>
		private ServiceConnection ps;
		/// <summary>
		/// Set to true before every Close() issued by this code, so that ImportProfil_FormClosing
		/// lets the form close without asking.
		/// </summary>
		private Boolean force_closing;
		/// <summary>
		/// Instance of the selected driver type; it is replaced and disposed on every driver change
		/// and on close, and is null while "-" is selected. The archive, basket and grid handlers
		/// return early while it is null.
		/// </summary>
		private IImportDataSource akt_connector;

		#endregion private fields

		#endregion FIELD - FIELDS

		#region CONSTRUCTOR

		/// <summary>
		/// Private, so the form is created only through NeuesProfil or ProfilAendern.
		/// </summary>
		private ImportProfil(String docuware_ps_baseurl, String docuware_org, String docuware_username, String docuware_password, LicenseInfos license_infos)
		{
			this.docuware_ps_baseurl = docuware_ps_baseurl;
			this.docuware_org        = docuware_org;
			this.docuware_username   = docuware_username;
			this.docuware_password   = docuware_password;
			this.license_infos       = license_infos;

			InitializeComponent();

			// These calls must follow InitializeComponent, because they work on controls that it
			// creates.
			Shared_Tools.SetDoubleBuffered(this.zuweisungen_dataGridView, true);
			Tools.RaiseCurrentCellDirtyStateChangedOnMono(this.zuweisungen_dataGridView);
			Shared_Tools.SetFormVersionText(this);
		}

		#endregion CONSTRUCTOR

		#region EVENT-METHODS

		/// <summary>
		/// The order of steps matters: the connection must exist before the file cabinets can be
		/// read, and the driver and cabinet lists must be filled before ProfileinstellungenLaden
		/// searches them.
		/// </summary>
		private void ImportProfil_Load(Object sender, EventArgs e)
		{
			try
			{
				// Trailing slashes are trimmed first, so a base URL ending in "/" or "//" still
				// yields exactly one slash before "docuware/platform".
				this.ps = Shared_Extensions_Tools.ServiceConnection_Create(new Uri(docuware_ps_baseurl.TrimEnd('/') + "/docuware/platform"), this.docuware_username, this.docuware_password, this.docuware_org, null, HttpMessageRetryHandler.Create(), MainForm.version.UserAgent);
			}
			catch (Exception ex)
			{
				// Because force_closing is set, a failed connection closes the form without the
				// "really close?" question.
				this.ps = null;
				MessageBox.Show($"Es konnte keine Verbindung zum DocuWare hergestellt werden.\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.force_closing = true;
				this.Close();
				return;
			}

			// Each AutoStart_Modis value is wrapped by the helper, and values for which it returns
			// null are left out. The entry whose data is -1 becomes the preselected item.
			for (Int32 i = 0; i < Enum.GetValues(typeof(AutoStart_Modis)).Length; i++)
			{
				DataWrapper datawrapper = Tools.GetDataWrapperFromAutostartModi((AutoStart_Modis)Enum.GetValues(typeof(AutoStart_Modis)).GetValue(i));
				if (datawrapper != null)
				{
					this.autostart_comboBox.Items.Add(datawrapper);

					if ((Int32)datawrapper.data == -1)
					{
						this.autostart_comboBox.SelectedItem = datawrapper;
					}
				}
			}

			// Index 0 is a "-" entry whose data is null. Selecting it raises
			// treiber_comboBox_SelectedIndexChanged with a null type, so no connector exists and
			// the driver group is shown in red.
			this.treiber_comboBox.Items.Clear();
			this.treiber_comboBox.Items.Add(new DataWrapper("-", null, null));
			this.treiber_comboBox.SelectedIndex = 0;

			// Each matching file is loaded, and only types whose direct base type is
			// IImportDataSource count. A probe instance with a no-op heartbeat supplies the
			// license levels, name and version. Only the Type is stored, and a fresh instance is
			// created when the entry is selected. A failure in one file shows a message, and the
			// loop goes on with the next file.
			foreach (String file in Directory.GetFiles($"{Shared_Tools.GetProgPath()}\\.", $"{Const.IDataSource_Assembly_SearchPattern}"))
			{
				try
				{
					Assembly assembly = Assembly.LoadFrom(file);
					foreach (Type type in assembly.GetTypes())
					{
						if (type.BaseType == typeof(IImportDataSource))
						{
							IImportDataSource dataSource = (IImportDataSource)Activator.CreateInstance(type, new IDataSource.PerformHeartBeat_Delegate((uSeconds) => { return; }));
							if (dataSource.LicenseLevels.Contains(this.license_infos.license_level_import))
							{
								DataWrapper datawrapper = new DataWrapper($"{dataSource.GetModuleName()} ({dataSource.GetModuleVersion()})", null, type);
								this.treiber_comboBox.Items.Add(datawrapper);
							}
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// Only the first organization of the connection is used.
			List<FileCabinet> filecabinets = ps.Organizations[0].GetFileCabinetsFromFilecabinetsRelation().FileCabinet;

			// Both lists start with a "-" entry whose data is null, which the save code turns into
			// a null guid.
			archiv_comboBox.Items.Add(new DataWrapper("-", null, null));
			briefkorb_comboBox.Items.Add(new DataWrapper("-", null, null));
			archiv_comboBox.SelectedIndex    = 0;
			briefkorb_comboBox.SelectedIndex = 0;

			foreach (FileCabinet filecabinet in filecabinets)
			{
				// The entry keeps the cabinet fetched through its self relation, because
				// archiv_comboBox_SelectedIndexChanged reads its Fields. IsBasket decides which of
				// the two lists receives it.
				FileCabinet fc = filecabinet.GetFileCabinetFromSelfRelation();
				DataWrapper dw = new DataWrapper(filecabinet.Name, null, fc);
				if (!filecabinet.IsBasket)
				{
					archiv_comboBox.Items.Add(dw);
				}
				else
				{
					briefkorb_comboBox.Items.Add(dw);
				}
			}

			if (((archiv_comboBox.Items.Count - 1) == 0) /* -1 weil eines der Items "-" ist*/)
			{
				MessageBox.Show($"Dem aktuell angemeldeten Benutzer sind keine Archive zugeordnet. Bitte überprüfen sie die Einstellungen im DocuWare.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.force_closing = true;
				this.Close();
				return;
			}
			
			// Only now are all combo boxes filled, so restoring a saved driver, archive and basket
			// can find their entries.
			this.ProfileinstellungenLaden();

			// Called once by hand so that an empty name field marks its label red as soon as the
			// form opens.
			profilname_textBox_KeyUp(null, new KeyEventArgs(Keys.None));
		}

		/// <summary>
		/// Close() called from code also reports CloseReason.UserClosing, so force_closing is the
		/// only thing that skips the question. The close is cancelled first and allowed again only
		/// when the user answers Yes.
		/// </summary>
		private void ImportProfil_FormClosing(Object sender, FormClosingEventArgs e)
		{
			if (!this.force_closing && (e.CloseReason == CloseReason.UserClosing))
			{
				e.Cancel = true;
				if (MessageBox.Show($"Alle Änderungen gehen verloren.\r\n\r\nWollen sie das Fenster wirklich schließen?", "FRAGE?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					e.Cancel = false;
				}
			}
		}

		/// <summary>
		/// The connector is disposed before the platform connection is dropped. An error is shown,
		/// but Shared_Tools.RunGC still runs afterwards.
		/// </summary>
		private void ImportProfil_FormClosed(Object sender, FormClosedEventArgs e)
		{
			try
			{
				if (this.akt_connector != null)
				{
					this.akt_connector.Dispose();
					this.akt_connector = null;
				}

				if (this.ps != null)
				{
					this.ps.Disconnect();
					this.ps = null;
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			Shared_Tools.RunGC();
		}

		#endregion EVENT-METHODS

		#region STATIC-METHODS

		/// <summary>
		/// The form works on the result of profil.Copy() and never on the caller's reference. It
		/// returns the newly built profile after a save, and null when the dialog is closed any
		/// other way or construction fails. Exceptions from ShowDialog are swallowed, and whatever
		/// profil holds at that point is returned.
		/// </summary>
		internal static Remoting.ImportProfil ProfilAendern(String docuware_ps_baseurl, String docuware_org, String docuware_username, String docuware_password, Remoting.ImportProfil profil, LicenseInfos license_infos)
		{
			try
			{
				ImportProfil import_profil = new ImportProfil(docuware_ps_baseurl, docuware_org, docuware_username, docuware_password, license_infos);

				import_profil.StartPosition  = FormStartPosition.CenterScreen;
				import_profil.profil_loadfrom = (Remoting.ImportProfil)profil.Copy();

				try
				{
					import_profil.ShowDialog();
				}
				catch (Exception) { }

				return import_profil.profil;
			}
			catch (Exception ex)
			{
				MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
		}

		/// <summary>
		/// Same flow as ProfilAendern but with profil_loadfrom null, so nothing is restored and the
		/// saved profile receives no guid from this form.
		/// </summary>
		internal static Remoting.ImportProfil NeuesProfil(String docuware_ps_baseurl, String docuware_org, String docuware_username, String docuware_password, LicenseInfos license_infos)
		{
			try
			{
				ImportProfil import_profil = new ImportProfil(docuware_ps_baseurl, docuware_org, docuware_username, docuware_password, license_infos);

				import_profil.StartPosition  = FormStartPosition.CenterScreen;
				import_profil.profil_loadfrom = null;

				try
				{
					import_profil.ShowDialog();
				}
				catch (Exception) { }

				return import_profil.profil;
			}
			catch (Exception ex)
			{
				MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
		}

		#endregion STATIC-METHODS

		#region METHODS

		/// <summary>
		/// Only recolors the label, red for an empty name; it does not block saving.
		/// </summary>
		private void profilname_textBox_KeyUp(Object sender, KeyEventArgs e)
		{
			try
			{
				Boolean check_result = profilname_textBox.Text.Length > 0;
				profilname_label.ForeColor = check_result ? SystemColors.ControlText : Color.Red;
			}
			catch (Exception ex)
			{
				MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Builds a fresh profile from the controls. akt_connector is non-null here, because the
		/// save button is enabled only after treiber_uebernehmen_button_Click has accepted a
		/// connector. The connector is stored by its type's namespace, and ProfileinstellungenLaden
		/// matches that against the namespaces of the listed types.
		/// </summary>
		private void speichern_button_Click(Object sender, EventArgs e)
		{
			try
			{
				DataWrapper autostart       = (DataWrapper)autostart_comboBox.SelectedItem;
				DataWrapper treiber         = (DataWrapper)treiber_comboBox.SelectedItem;
				DataWrapper archiv          = (DataWrapper)archiv_comboBox.SelectedItem;
				DataWrapper briefkorb       = (DataWrapper)briefkorb_comboBox.SelectedItem;

				profil = new Remoting.ImportProfil();
				profil.aktiv                    = aktiv_checkBox.Checked;
				profil.profilname               = profilname_textBox.Text;
				profil.manuell_startbar         = manueller_start_checkBox.Checked;
				profil.autostart_modus          = (AutoStart_Modis)autostart.data;
				profil.ext_im_connector         = akt_connector.GetType().Namespace;
				profil.ext_im_connector_config  = akt_connector.GetConfig();
				profil.archiv_guid              = archiv.data != null ? ((FileCabinet)archiv.data).Id : null;
				profil.basket_guid              = briefkorb.data != null ? ((FileCabinet)briefkorb.data).Id : null;

				// Keeping the loaded guid makes the edited profile replace the original rather
				// than being a new one.
				if (profil_loadfrom != null)
				{
					profil.guid = profil_loadfrom.guid;
				}


				// Each row's Zuweisungsart text is matched case-insensitively against the text of
				// the column items. Rows with no match or with "-" are left out. Example: "Feld:
				// KUNDE" yields db_feld with wert "KUNDE" taken from the item's data. "fester
				// Wert" with "ABC" in the Wert cell yields wert "ABC".
				foreach (DataGridViewRow dataGridViewRow_loop in zuweisungen_dataGridView.Rows)
				{
					Feld_Zuweisungsart zuweisungsart      = Feld_Zuweisungsart.keine_zuweisung;
					String             zuweisungsart_wert = "";

					foreach (DataWrapper dw in this.Zuweisungsart_Column.Items)
					{
						if (dataGridViewRow_loop.Cells[(Int32)Zuweisung_DGV_Columns.Zuweisungsart].Value.ToString().Equals(dw.ToString(), StringComparison.InvariantCultureIgnoreCase))
						{
							Object dw_data = dw.data;

							zuweisungsart      = (Feld_Zuweisungsart)dw.id;
							zuweisungsart_wert = dw_data != null ? dw_data.ToString() : "";
							break;
						}
					}

					if (zuweisungsart != Feld_Zuweisungsart.keine_zuweisung)
					{
						Zuweisung zuweisung = new Zuweisung();

						if (zuweisungsart == Feld_Zuweisungsart.db_feld)
						{
							zuweisung.dbfieldname   = dataGridViewRow_loop.Cells[(Int32)Zuweisung_DGV_Columns.DBFieldName].Value.ToString();
							zuweisung.zuweisungsart = zuweisungsart;
							zuweisung.wert          = zuweisungsart_wert;
						}
						else
						{
							Object wert = dataGridViewRow_loop.Cells[(Int32)Zuweisung_DGV_Columns.Wert].Value;

							zuweisung.dbfieldname   = dataGridViewRow_loop.Cells[(Int32)Zuweisung_DGV_Columns.DBFieldName].Value.ToString();
							zuweisung.zuweisungsart = zuweisungsart;
							zuweisung.wert          = wert != null ? wert.ToString() : "";
						}

						profil.zuweisungen.Add(zuweisung);
					}
				}

				// Skips the close confirmation so that the saved profil reaches the caller.
				force_closing = true;
				Close();
			}
			catch (Exception ex)
			{
				// The form stays open after an error, and the caller gets null unless a later save
				// attempt succeeds.
				profil = null;
				MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Closes without touching profil, which is still null here, so the caller receives null.
		/// </summary>
		private void verwerfen_button_Click(Object sender, EventArgs e)
		{
			if (MessageBox.Show($"Wollen sie wirklich alle Änderungen verwerfen?", "FRAGE?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				force_closing = true;
				Close();
			}
		}

		/// <summary>
		/// Does anything only when editing. Setting SelectedIndex raises
		/// treiber_comboBox_SelectedIndexChanged, which creates akt_connector. That is why
		/// SetConfig must come after it and PerformClick last, since the click restores the
		/// archive, basket and assignments.
		/// </summary>
		private void ProfileinstellungenLaden()
		{
			try
			{
				if (profil_loadfrom != null)
				{
					profilname_textBox.Text            = profil_loadfrom.profilname;
					aktiv_checkBox.Checked             = profil_loadfrom.aktiv;
					manueller_start_checkBox.Checked   = profil_loadfrom.manuell_startbar;

					// The auto-start entry is found by comparing its data with the saved mode;
					// without a match the preselection from Load stays.
					for (Int32 i = 0; i < this.autostart_comboBox.Items.Count; i++)
					{
						DataWrapper datawrapper = (DataWrapper)this.autostart_comboBox.Items[i];
						if (profil_loadfrom.autostart_modus == (AutoStart_Modis)datawrapper.data)
						{
							this.autostart_comboBox.SelectedIndex = i;
							break;
						}
					}

					Boolean gefunden = false;
					for (Int32 i = 0; i < this.treiber_comboBox.Items.Count; i++)
					{
						DataWrapper datawrapper = (DataWrapper)this.treiber_comboBox.Items[i];

						if ((datawrapper.data != null) && (profil_loadfrom.ext_im_connector.Equals(((Type)datawrapper.data).Namespace, StringComparison.InvariantCultureIgnoreCase)))
						{
							gefunden = true;

							this.treiber_comboBox.SelectedIndex = i;
							this.akt_connector.SetConfig(profil_loadfrom.ext_im_connector_config);
							this.treiber_uebernehmen_button.PerformClick();
							break;
						}
					}

					// A saved driver that is no longer offered, because its file is missing or the
					// license level excludes it, closes the dialog without a result.
					if (!gefunden)
					{
						MessageBox.Show($"Beim Laden des Profils sind folgende Fehler aufgetreten:\r\n-> Treiber wurde nicht gefunden\r\n\r\nDie Einstellungen werden geschlossen...", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.force_closing = true;
						this.Close();
					}


				}
			}
			catch (Exception ex)
			{
				MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Any previous connector is disposed before a new one is created. Red marks the pending
		/// step: the driver group while "-" is selected, and the settings group once a driver's
		/// settings still need applying.
		/// </summary>
		private void treiber_comboBox_SelectedIndexChanged(Object sender, EventArgs e)
		{
			try
			{
				if (akt_connector != null)
				{
					akt_connector.Dispose();
					akt_connector = null;
				}

				Type      datawrapper_type    = (Type)((DataWrapper)this.treiber_comboBox.SelectedItem).data;

				this.treiber_einstellungen_groupBox.Controls.Clear();
				this.treiber_uebernehmen_button.Enabled  = false;
				this.treiber_groupBox.ForeColor              = Color.Red;
				this.treiber_einstellungen_groupBox.ForeColor  = SystemColors.ControlText;

				if (datawrapper_type == null)
				{
					this.akt_connector = null;
				}
				else
				{
					IImportDataSource dataSource = (IImportDataSource)Activator.CreateInstance(datawrapper_type, new IDataSource.PerformHeartBeat_Delegate((uSeconds) => { return; }));
					this.akt_connector = dataSource;

					Form config_form = dataSource.GetConfigDialog();

					// The loop always takes Controls[0], because adding a control to another
					// parent removes it from config_form.Controls, which shrinks the count. Each
					// control is moved 15 pixels down below the group caption; for example, Top 10
					// becomes 25.
					while (config_form.Controls.Count > 0)
					{
						Control element = config_form.Controls[0];

						element.ForeColor = SystemColors.ControlText;
						element.Top       += 15;

						this.treiber_einstellungen_groupBox.Controls.Add(element);
					}

					this.treiber_uebernehmen_button.Enabled = true;
					this.treiber_groupBox.ForeColor             = SystemColors.ControlText;
					this.treiber_einstellungen_groupBox.ForeColor = Color.Red;
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Rejects invalid settings. Otherwise it locks the driver choice and its settings, enables
		/// Save and the change button, and enables archive and basket according to the connector's
		/// configurability. The grid is enabled only when the archive is enabled too. The two
		/// handler calls then rebuild the grid and recolor the labels for the current selection.
		/// </summary>
		private void treiber_uebernehmen_button_Click(Object sender, EventArgs e)
		{
			try
			{
				if (!this.akt_connector.IsConfigValid())
				{
					MessageBox.Show($"Die Einstellungen sind unvollständig oder fehlerhaft.\r\n\r\nBitte prüfen sie ihre Eingaben.", "Konfigurationsfehler!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				this.speichern_button.Enabled                          = true;
				this.treiber_groupBox.Enabled                              = false;
				this.akt_connector.SetConfigDialogEnabled(false, this.treiber_einstellungen_groupBox);
				this.treiber_uebernehmen_button.Enabled                    = false;
				this.treiber_aendern_button.Enabled                        = true;
				this.archiv_comboBox.Enabled                               = this.akt_connector.Konfigurierbarkeit_Archiv_Guid() != IImportDataSource.Konfigurierbarkeit.nicht_konfigurierbar;
				this.briefkorb_comboBox.Enabled                            = this.akt_connector.Konfigurierbarkeit_Basket_Guid() != IImportDataSource.Konfigurierbarkeit.nicht_konfigurierbar;
				this.zuweisungen_dataGridView.Enabled                      = this.archiv_comboBox.Enabled && (this.akt_connector.Konfigurierbarkeit_Zuweisungen() != IImportDataSource.Konfigurierbarkeit.nicht_konfigurierbar);

				this.archiv_comboBox_SelectedIndexChanged(null, new EventArgs());
				this.briefkorb_comboBox_SelectedIndexChanged(null, new EventArgs());

				// While editing, every apply restores the saved archive, basket and assignments,
				// which the warning in treiber_aendern_button_Click mentions. Setting
				// SelectedIndex already raises the handler, and the explicit call rebuilds the
				// grid again. The loop does not break, so the last matching entry wins.
				if (profil_loadfrom != null)
				{
					if ((profil_loadfrom.archiv_guid != null) && (profil_loadfrom.archiv_guid.Length > 0))
					{
						Boolean gefunden = false;
						for (Int32 i = 0; i < this.archiv_comboBox.Items.Count; i++)
						{
							FileCabinet fc = (FileCabinet)((DataWrapper)this.archiv_comboBox.Items[i]).data;
							if ((fc != null) && (fc.Id.Equals(profil_loadfrom.archiv_guid, StringComparison.InvariantCultureIgnoreCase)))
							{
								this.archiv_comboBox.SelectedIndex = i;
								gefunden                           = true;

								this.archiv_comboBox_SelectedIndexChanged(null, new EventArgs());
							}
						}

						// For a missing archive, Yes keeps the form open for editing and No closes
						// it without a result.
						if (!gefunden)
						{
							if (MessageBox.Show($"Beim Laden des Profils sind folgende Fehler aufgetreten:\r\n-> Archiv wurde nicht gefunden\r\n\r\nMöchten sie die Einstellungen überarbeiten?", "ERROR!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
							{
								this.force_closing = true;
								this.Close();
								return;
							}
						}
					}

					if ((profil_loadfrom.basket_guid != null) && (profil_loadfrom.basket_guid.Length > 0))
					{
						Boolean gefunden = false;
						for (Int32 i = 0; i < this.briefkorb_comboBox.Items.Count; i++)
						{
							FileCabinet fc = (FileCabinet)((DataWrapper)this.briefkorb_comboBox.Items[i]).data;
							if ((fc != null) && (fc.Id.Equals(profil_loadfrom.basket_guid, StringComparison.InvariantCultureIgnoreCase)))
							{
								this.briefkorb_comboBox.SelectedIndex  = i;
								gefunden = true;

								this.briefkorb_comboBox_SelectedIndexChanged(null, new EventArgs());
							}
						}

						// Same choice as for the archive: No closes without a result.
						if (!gefunden)
						{
							if (MessageBox.Show($"Beim Laden des Profils sind folgende Fehler aufgetreten:\r\n-> Briefkorb wurde nicht gefunden\r\n\r\nMöchten sie die Einstellungen überarbeiten?", "ERROR!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
							{
								this.force_closing = true;
								this.Close();
								return;
							}
						}
					}

					// A row is found by DBFieldName, ignoring case. The assignment kind must match
					// by id, and for db_feld the item's field name must also equal wert. Example:
					// {dbfieldname "NAME", db_feld, wert "KUNDE"} selects "Feld: KUNDE" in the
					// NAME row. Missing rows or kinds only produce a warning and are dropped on
					// the next save.
					foreach (Remoting.Zuweisung zuweisung in profil_loadfrom.zuweisungen)
					{
						DataGridViewRow    dataGridViewRow_ausgewaehlt        = null;
						DataWrapper        datawrapper_zuweisung              = null;

						foreach (DataGridViewRow dataGridViewRow_loop in zuweisungen_dataGridView.Rows)
						{
							String dbfieldname = (String)dataGridViewRow_loop.Cells[(Int32)Zuweisung_DGV_Columns.DBFieldName].Value;

							if (zuweisung.dbfieldname.Equals(dbfieldname, StringComparison.InvariantCultureIgnoreCase))
							{
								dataGridViewRow_ausgewaehlt = dataGridViewRow_loop;
								break;
							}
						}

						if (dataGridViewRow_ausgewaehlt == null)
						{
							MessageBox.Show($"Das Feld: \"{zuweisung.dbfieldname}\" wurde nicht gefunden.\nAlle Referenzen dieses Feldes werden entfernt!", "WARNUNG!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							continue;
						}

						foreach (DataWrapper dataWrapper_item in this.Zuweisungsart_Column.Items)
						{
							Boolean              gefunden            = false;
							Feld_Zuweisungsart   dataWrapper_item_id = (Feld_Zuweisungsart)dataWrapper_item.id;

							gefunden |= dataWrapper_item_id == zuweisung.zuweisungsart;

							if (dataWrapper_item_id == Feld_Zuweisungsart.db_feld)
							{
								gefunden &= dataWrapper_item.data.ToString().Equals(zuweisung.wert, StringComparison.InvariantCultureIgnoreCase);
							}

							if (gefunden)
							{
								datawrapper_zuweisung = dataWrapper_item;
								break;
							}
						}

						if (datawrapper_zuweisung == null)
						{
							MessageBox.Show($"Das Feld: \"{zuweisung.wert}\" wurde nicht gefunden\nAlle Referenzen dieses Feldes werden entfernt!", "WARNUNG!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							continue;
						}

						// The cell receives the DataWrapper itself; the save code compares it by
						// its text.
						dataGridViewRow_ausgewaehlt.Cells[(Int32)Zuweisung_DGV_Columns.Zuweisungsart].Value = datawrapper_zuweisung;
						dataGridViewRow_ausgewaehlt.Cells[(Int32)Zuweisung_DGV_Columns.Wert].Value              = zuweisung.wert;
					}

					// Updates the editability and colors of the Wert cells, and the assignment
					// label, for the restored values.
					this.zuweisungen_dataGridView_CurrentCellDirtyStateChanged(null, new EventArgs());
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// After confirmation it resets archive and basket to "-", clears the grid and labels,
		/// unlocks the driver settings, and disables Save until settings are applied again. It does
		/// not restore anything itself; that happens on the next apply.
		/// </summary>
		private void treiber_aendern_button_Click(Object sender, EventArgs e)
		{
			if (MessageBox.Show($"" +
                $"Änderungen an der Konfiguration der externen Datenquelle sind sehr gefährlich.\n\n" +
                $"Hinweise:\n" +
                $"1.) Nach der Änderung der externen Datenquellen werden die Einstellungen der letzten Profilspeicherung wiederhergestellt. Ungespeicherte Änderungen gehen verloren!\n" +
                $"2.) Falls Datenbank-Felder nach der Änderung der Datenquelle nicht mehr vorhanden sind, dann werden sie im Profil verworfen.\n\n" +
                $"Wollen sie die externe Datenquelle wirklich ändern???", "Frage?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{

				this.archiv_comboBox.SelectedIndex                                           = 0;
				this.briefkorb_comboBox.SelectedIndex                                        = 0;
				this.zuweisungen_dataGridView.Rows.Clear();
				this.archiv_label.ForeColor                                                  = SystemColors.ControlText;
				this.briefkorb_label.ForeColor                                               = SystemColors.ControlText;
				this.zuweisung_label.ForeColor                                               = SystemColors.ControlText;

				this.speichern_button.Enabled                                                = false;
				this.treiber_groupBox.Enabled                                                    = true;
				this.akt_connector.SetConfigDialogEnabled(true, this.treiber_einstellungen_groupBox);
				this.treiber_uebernehmen_button.Enabled                                      = true;
				this.treiber_aendern_button.Enabled                                          = false;
				this.archiv_comboBox.Enabled                                                 = false;
				this.briefkorb_comboBox.Enabled                                              = false;
				this.zuweisungen_dataGridView.Enabled                                        = false;
			}
		}

		/// <summary>
		/// Rebuilds the assignment grid for the chosen archive. The options are four fixed kinds
		/// plus one "Feld: name" entry per connector field, sorted, with a null field list treated
		/// as empty. Each non-system cabinet field becomes a row, and table fields give one row per
		/// column. Example: table POS with column MENGE gets DBFieldName "POS[MENGE]". Every row
		/// starts with "-". The label is red when an archive is required and "-" is chosen.
		/// </summary>
		private void archiv_comboBox_SelectedIndexChanged(Object sender, EventArgs e)
		{
			try
			{
				if (akt_connector == null)
				{
					return;
				}

				DataWrapper dw = (DataWrapper)this.archiv_comboBox.SelectedItem;

				this.zuweisungen_dataGridView.Rows.Clear();

				this.archiv_label.ForeColor = this.akt_connector.Konfigurierbarkeit_Archiv_Guid() == IImportDataSource.Konfigurierbarkeit.muss_konfiguriert_werden ? Color.Red : SystemColors.ControlText;

				// Only an entry whose data is exactly a FileCabinet fills the grid; for "-" the
				// grid stays empty.
				if ((dw.data != null) && (dw.data.GetType() == typeof(FileCabinet)))
				{
					this.archiv_label.ForeColor     = SystemColors.ControlText;

					FileCabinet filecabinet         = ((FileCabinet)dw.data);

					List<DataWrapper> zuweisungsarten    = new List<DataWrapper>();

					List<String> dbFelder = this.akt_connector.GetFields();

					if (dbFelder == null) dbFelder = new List<String>();

					// New rows start with
					// zuweisungsarten[(Int32)Feld_Zuweisungsart.keine_zuweisung]. That is the "-"
					// entry only while that enum value equals its position here (0), so keep these
					// four entries in enum order.
					zuweisungsarten.Add(new DataWrapper("-", (Int32)Feld_Zuweisungsart.keine_zuweisung, null));
					zuweisungsarten.Add(new DataWrapper("fester Wert", (Int32)Feld_Zuweisungsart.fester_wert, null));
					zuweisungsarten.Add(new DataWrapper("Tagesdatum", (Int32)Feld_Zuweisungsart.tagesdatum, null));
					zuweisungsarten.Add(new DataWrapper("Zeitstempel", (Int32)Feld_Zuweisungsart.zeitstempel, null));

					dbFelder = dbFelder.OrderBy(f => f).ToList();

					foreach (String DBFieldName in dbFelder)
					{
						zuweisungsarten.Add(new DataWrapper($"Feld: {DBFieldName}", (Int32)Feld_Zuweisungsart.db_feld, DBFieldName));
					}

					this.Zuweisungsart_Column.Items.Clear();
					foreach (var item in zuweisungsarten)
					{
						this.Zuweisungsart_Column.Items.Add(item);
					}

					// A running counter across all rows, table columns included, fills the hidden
					// ID column.
					Int32 id = 0;
					foreach (FileCabinetField dw_loop in filecabinet.Fields)
					{
						if (dw_loop.Scope != FileCabinetFieldScope.System)
						{
							if (dw_loop.DWFieldType != DWFieldType.Table)
							{
								zuweisungen_dataGridView.Rows.Add(
									id++,
									dw_loop.DBFieldName,
									new DataWrapper(dw_loop.DisplayName, null, dw_loop),
									zuweisungsarten[(Int32)Feld_Zuweisungsart.keine_zuweisung],
									""
									);
							}
							else
							{
								foreach (FileCabinetFieldBase tableFieldColumn in dw_loop.TableFieldColumns)
								{
									zuweisungen_dataGridView.Rows.Add(
										id++,
										$"{dw_loop.DBFieldName}[{tableFieldColumn.DBFieldName}]",
										new DataWrapper($"{dw_loop.DisplayName}[{tableFieldColumn.DisplayName}]", null, tableFieldColumn),
										zuweisungsarten[(Int32)Feld_Zuweisungsart.keine_zuweisung],
										""
										);
								}
							}
						}
					}
				}

				// Sorted by the displayed field name; the refresh then sets each row's Wert cell
				// state and the label color.
				zuweisungen_dataGridView.Sort(Feld_Column, ListSortDirection.Ascending);
				zuweisungen_dataGridView_CurrentCellDirtyStateChanged(null, new EventArgs());
			}
			catch (Exception ex)
			{
				MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The basket label turns red only when the connector requires a basket and "-" is
		/// selected.
		/// </summary>
		private void briefkorb_comboBox_SelectedIndexChanged(Object sender, EventArgs e)
		{
			try
			{
				if (akt_connector == null)
				{
					return;
				}

				DataWrapper dw = (DataWrapper)this.briefkorb_comboBox.SelectedItem;

				Boolean result = true;
				result &= this.akt_connector.Konfigurierbarkeit_Basket_Guid() == IImportDataSource.Konfigurierbarkeit.muss_konfiguriert_werden;
				result &= dw.data == null;
				this.briefkorb_label.ForeColor = result ? Color.Red : SystemColors.ControlText;
			}
			catch (Exception ex)
			{
				MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Returns while a non-combo editor is active, so typing in Wert is not committed on every
		/// keystroke. A combo choice is committed at once so that the row reacts immediately.
		/// </summary>
		private void zuweisungen_dataGridView_CurrentCellDirtyStateChanged(Object sender, EventArgs e)
		{
			try
			{
				if (akt_connector == null)
				{
					return;
				}

				DataGridView dgv = zuweisungen_dataGridView;

				if ((dgv.EditingControl != null) && (!dgv.EditingControl.GetType().Equals(typeof(DataGridViewComboBoxEditingControl))))
				{
					return;
				}

				Validate();

				dgv.EndEdit();
				dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);

				DataWrapper dw = (DataWrapper)this.archiv_comboBox.SelectedItem;

				// The steps are applied in order: (archive chosen OR archive required) AND
				// assignments required, then AND for each row having "-". Example: archive chosen,
				// assignments required and every row "-" gives red; one assigned row makes the
				// label normal.
				Boolean result = true;
				result &= dw.data != null;
				result |= this.akt_connector.Konfigurierbarkeit_Archiv_Guid() == IImportDataSource.Konfigurierbarkeit.muss_konfiguriert_werden;
				result &= this.akt_connector.Konfigurierbarkeit_Zuweisungen() == IImportDataSource.Konfigurierbarkeit.muss_konfiguriert_werden;

				foreach (DataGridViewRow dgvRow in dgv.Rows)
				{
					DataGridViewTextBoxCell  dgvWert            = (DataGridViewTextBoxCell)dgvRow.Cells[(Int32)Zuweisung_DGV_Columns.Wert];
					DataGridViewComboBoxCell dgvZuweisungsart   = (DataGridViewComboBoxCell)dgvRow.Cells[(Int32)Zuweisung_DGV_Columns.Zuweisungsart];
					Feld_Zuweisungsart       zuweisungsart      = Feld_Zuweisungsart.keine_zuweisung;

					// The cell value is compared with each item's text to find the kind; with no
					// match the row counts as having no assignment.
					for (Int32 i = 0; i < dgvZuweisungsart.Items.Count; i++)
					{
						if (dgvZuweisungsart.Value.Equals(dgvZuweisungsart.Items[i].ToString()))
						{
							zuweisungsart = (Feld_Zuweisungsart)((DataWrapper)dgvZuweisungsart.Items[i]).id;
							break;
						}
					}

					// Only "fester Wert" keeps Wert editable (white). Other kinds clear it and
					// lock it (light green), and "-" clears and locks it (wheat).
					if (zuweisungsart != Feld_Zuweisungsart.keine_zuweisung)
					{
						if (zuweisungsart == Feld_Zuweisungsart.fester_wert)
						{
							dgvWert.ReadOnly             = false;
							dgvWert.Style.BackColor  = Color.White;
						}
						else
						{
							dgvWert.Value                = "";
							dgvWert.ReadOnly             = true;
							dgvWert.Style.BackColor  = Color.LightGreen;
						}
					}
					else
					{
						dgvWert.Value                = "";
						dgvWert.ReadOnly             = true;
						dgvWert.Style.BackColor  = Color.Wheat;
					}

					result &= zuweisungsart == Feld_Zuweisungsart.keine_zuweisung;
				}

				this.zuweisung_label.ForeColor = result ? Color.Red : SystemColors.ControlText;
			}
			catch (Exception ex)
			{
				MessageBox.Show($"Es ist ein Fehler aufgetreten!\r\n-> {ex.Message}", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion METHODS

		#region HELPER-CLASSES

		/// <summary>
		/// The values must match the column order set in InitializeComponent: ID, DBFieldName,
		/// Feld, Zuweisungsart, Wert.
		/// </summary>
		private enum Zuweisung_DGV_Columns : Int32
		{
			Id = 0,
			DBFieldName = 1,
			Feld = 2,
			Zuweisungsart = 3,
			Wert = 4
		}

		#endregion HELPER-CLASSES
	}
}
