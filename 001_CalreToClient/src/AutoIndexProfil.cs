/*
 * Provides the modal dialog that creates or edits an AutoIndex profile. It connects to the
 * DocuWare platform with the given credentials, lists file cabinets, baskets and the data-source
 * drivers found in plug-in assemblies, and lets the user pick a driver, database and table. Setup
 * runs in a fixed chain: choosing a driver builds the connector and its settings controls,
 * connecting fills the database list, choosing a database fills the table list, and confirming the
 * table fills the four assignment grids and unlocks the other tabs and the save button. When a
 * profile is edited, ProfileinstellungenLaden replays this chain by selecting items and calling
 * PerformClick, and the confirm handler then writes the stored assignments and extras back into
 * the controls. Saving builds a new profile into the profil field, which the static entry points
 * return after the dialog closes; the force_closing flag lets closes started by the code skip the
 * user's confirmation.
 */
using CalreTo.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Contexts;
using System.Windows.Forms;

namespace CalreTo.Client
{
	internal partial class AutoIndexProfil : Form
	{
		/// <summary>
		/// Column order shared by all four grids as laid out in the designer.
		/// </summary>
		private enum Zuweisung_DGV_Columns
		{
			/// <summary>
			/// Hidden column holding the row's position in the sorted source list when the grid was
			/// filled; neither save nor restore reads it.
			/// </summary>
			Id = 0,
			/// <summary>
			/// Hidden key column, headed FeldId. In the search grid and both assignment grids it
			/// holds the DocuWare DBFieldName, with table columns written as Table[Column]; in the
			/// link grid it holds the external field name. Save and restore match stored
			/// assignments to rows through this column, ignoring case.
			/// </summary>
			DBFieldName = 1,
			Feld = 2,
			/// <summary>
			/// Combo column whose items are DataWrapper options: the id is a Feld_Zuweisungsart,
			/// and for field options the data carries the field object or the field name.
			/// </summary>
			Zuweisungsart = 3,
			/// <summary>
			/// Free text, kept only for the fester_wert option; the dirty-state handler blanks and
			/// locks it for every other option.
			/// </summary>
			Wert = 4
		}

		/// <summary>
		/// Connection inputs kept for the Load handler, which opens the platform connection from
		/// them; the license info filters which drivers are offered.
		/// </summary>
		readonly string docuware_ps_baseurl;
		readonly string docuware_org;
		readonly string docuware_username;
		readonly string docuware_password;
		readonly Remoting.LicenseInfos license_infos;
		/// <summary>
		/// Result handed back to the caller. It stays null until a save succeeds, and the save
		/// handler's catch resets it to null, so a failed save never returns a half-built profile.
		/// </summary>
		Remoting.AutoIndexProfil profil;
		/// <summary>
		/// Copy of the profile being edited, or null for a new profile; null also makes the table
		/// confirmation ask first and hides the change-settings button.
		/// </summary>
		Remoting.AutoIndexProfil profil_loadfrom;
		/// <summary>
		/// Platform session opened in Load; it is null after a failed connect and is disconnected
		/// when the form closes.
		/// </summary>
		DocuWare.Platform.ServerClient.ServiceConnection ps;
		/// <summary>
		/// Set before every close the code starts itself, so the closing handler does not ask the
		/// user to confirm.
		/// </summary>
		bool force_closing;
		/// <summary>
		/// Working instance of the selected driver. It is closed and disposed whenever the driver
		/// changes and when the form closes, and its GetConfig result is stored in the profile.
		/// </summary>
		Data.SDK.IAutoIndexDataSource akt_connector;
		/// <summary>
		/// False until the table selection is confirmed. While false, the tab control refuses every
		/// tab except the first; the change-settings button sets it back to false.
		/// </summary>
		bool aktuelle_einstellungen_sind_vollstaendig;
		/// <summary>
		/// Text of the assignment cell when editing began; CellEndEdit compares it with the new
		/// text to decide whether the value cell must be cleared.
		/// </summary>
		string all_dataGridView_zuweisung_beginedit = "";

		/// <summary>
		/// Private constructor: callers go through NeuesProfil or ProfilAendern, which also set
		/// profil_loadfrom before the dialog shows. The platform connection is opened later in
		/// Load, not here.
		/// </summary>
		AutoIndexProfil(string docuware_ps_baseurl, string docuware_org, string docuware_username, string docuware_password, Remoting.LicenseInfos license_infos)
		{
			this.docuware_ps_baseurl = docuware_ps_baseurl;
			this.docuware_org = docuware_org;
			this.docuware_username = docuware_username;
			this.docuware_password = docuware_password;
			this.license_infos = license_infos;

			this.InitializeComponent();
			Shared.Shared_Tools.SetFormVersionText(this);
			// Receives the same four grids that share
			// all_dataGridView_CurrentCellDirtyStateChanged, whose immediate commit of combo
			// choices drives the value-cell locking.
			Tools.RaiseCurrentCellDirtyStateChangedOnMono(this.suche_dataGridView, this.verknuepfung_dataGridView, this.zuweisung_erfolg_dataGridView, this.zuweisung_misserfolg_dataGridView);
		}

		/// <summary>
		/// Fills every list before any profile is restored. Each failure path closes with
		/// force_closing set, so the user is not asked to confirm and the result stays null.
		/// </summary>
		private void AutoIndexProfil_Load(object sender, EventArgs e)
		{
			try
			{
				try
				{
					// Trailing slashes are trimmed before the fixed platform path is appended, so
					// a base URL given with or without a final slash yields the same endpoint.
					Uri url = new Uri(docuware_ps_baseurl.TrimEnd('/') + "/docuware/platform");
					this.ps = Shared.Shared_Extensions_Tools.ServiceConnection_Create(url,
						docuware_username,
						docuware_password,
						docuware_org,
						null,
						CalreTo.Shared.Extensions.HttpMessageRetryHandler.Create(),
						MainForm.version.UserAgent);
				}
				catch (Exception ex)
				{
					// A failed connection ends the dialog at once; force_closing suppresses the
					// discard prompt and profil stays null, so the caller receives null.
					this.ps = null;
					MessageBox.Show("Es konnte keine Verbindung zum DocuWare hergestellt werden.\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					force_closing = true;
					this.Close();
					return;
				}

				// File cabinets of the first organization are split by IsBasket. Real archives
				// feed the archive combo and baskets feed the two move-to-basket combos; both
				// lists are sorted by name.
				List<DocuWare.Platform.ServerClient.FileCabinet> archive = this.ps.Organizations[0].GetFileCabinetsFromFilecabinetsRelation().FileCabinet
					.Where(p => !p.IsBasket)
					.OrderBy(p => p.Name)
					.ToList();
				List<DocuWare.Platform.ServerClient.FileCabinet> briefkoerbe = this.ps.Organizations[0].GetFileCabinetsFromFilecabinetsRelation().FileCabinet
					.Where(p => p.IsBasket)
					.OrderBy(p => p.Name)
					.ToList();

				// Each AutoStart_Modis value is offered when Tools returns a wrapper for it. The
				// wrapper whose data is -1 becomes the initial selection, which a loaded profile
				// may override later.
				for (int i = 0; i < Enum.GetValues(typeof(Remoting.AutoStart_Modis)).Length; i++)
				{
					var data = Tools.GetDataWrapperFromAutostartModi((Remoting.AutoStart_Modis)Enum.GetValues(typeof(Remoting.AutoStart_Modis)).GetValue(i));
					if (data != null)
					{
						this.autostart_comboBox.Items.Add(data);
						if ((int)data.data == -1)
							this.autostart_comboBox.SelectedItem = data;
					}
				}

				// The placeholder is the entry without a driver type. Selecting it here runs the
				// driver handler down its no-driver path, which leaves the connect button
				// disabled.
				this.externe_db_treiber_comboBox.Items.Clear();
				this.externe_db_treiber_comboBox.Items.Add(new DataWrapper("-"));
				this.externe_db_treiber_comboBox.SelectedIndex = 0;

				// Plug-in assemblies are found by the shared search pattern in the program
				// directory. Every type whose direct base class is IAutoIndexDataSource counts as
				// a driver; a type that derives through an intermediate class is not picked up,
				// because only BaseType is compared.
				foreach (string _dll in Directory.GetFiles(Shared.Shared_Tools.GetProgPath() + @"\.", CalreTo.Shared.Const.IDataSource_Assembly_SearchPattern))
				{
					try
					{
						var datei = Assembly.LoadFrom(_dll);
						Type[] assemblys = datei.GetTypes();

						foreach (Type assembly in assemblys)
						{
							if (assembly.BaseType == typeof(Data.SDK.IAutoIndexDataSource))
							{
								// A temporary instance with a no-op heartbeat callback is created
								// only to read its license levels, name and version. The combo
								// stores the Type, and the driver handler creates the working
								// instance later.
								Data.SDK.IAutoIndexDataSource connector = (Data.SDK.IAutoIndexDataSource)Activator.CreateInstance(assembly, new Data.SDK.IDataSource.PerformHeartBeat_Delegate((uint _) => { }));

								// Drivers whose LicenseLevels lack the current AutoIndex license
								// level are left out, so reopening a profile that uses such a
								// driver reports the driver as not found.
								if (connector.LicenseLevels.Contains(license_infos.license_level_autoindex))
								{
									DataWrapper dw = new DataWrapper(connector.GetModuleName() + " (" + connector.GetModuleVersion() + ")", null, assembly);
									this.externe_db_treiber_comboBox.Items.Add(dw);
								}
							}
						}
					}
					catch (Exception ex)
					{
						// A faulty assembly is reported, but the scan continues with the next
						// file.
						MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}


				// Separator options; index 2, Komma, is the default until a loaded profile's
				// separator is selected.
				this.extras_trennzeichen_comboBox.Items.Clear();
				this.extras_trennzeichen_comboBox.Items.Add(new DataWrapper("kein Trennzeichen", data: Remoting.Trennzeichen.kein_trennzeichen));
				this.extras_trennzeichen_comboBox.Items.Add(new DataWrapper("Semikolon", data: Remoting.Trennzeichen.semikolon));
				this.extras_trennzeichen_comboBox.Items.Add(new DataWrapper("Komma", data: Remoting.Trennzeichen.komma));
				this.extras_trennzeichen_comboBox.Items.Add(new DataWrapper("Tabulator", data: Remoting.Trennzeichen.tabulator));
				this.extras_trennzeichen_comboBox.Items.Add(new DataWrapper("Nullzeichen", data: Remoting.Trennzeichen.nullzeichen));
				this.extras_trennzeichen_comboBox.Items.Add(new DataWrapper("Pipe", data: Remoting.Trennzeichen.pipe));
				this.extras_trennzeichen_comboBox.SelectedIndex = 2;

				// Nothing can be configured without at least one archive, so the dialog closes and
				// the caller receives null.
				if (archive.Count <= 0)
				{
					MessageBox.Show("Dem aktuell angemeldeten Benutzer sind keine Archive zugeordnet. Bitte überprüfen sie die Einstellungen im DocuWare.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					force_closing = true;
					this.Close();
					return;
				}

				for (int i = 0; i < archive.Count; i++)
				{
					// Archive ids are stored lowercased; the archive lookups in
					// ProfileinstellungenLaden and in the confirm handler compare them ignoring
					// case.
					DataWrapper dw = new DataWrapper(archive[i].Name, data: archive[i].Id.ToLower());
					this.archiv_comboBox.Items.Add(dw);
				}

				this.archiv_comboBox.SelectedIndex = 0;


				// Index 0 of both basket combos is the "-" entry, meaning no move. The same
				// wrapper object for each basket is added to both lists.
				this.extras_erfolg_verschieben_in_briefkorb_comboBox.Items.Add(new DataWrapper("-"));
				this.extras_misserfolg_verschieben_in_briefkorb_comboBox.Items.Add(new DataWrapper("-"));
				this.extras_erfolg_verschieben_in_briefkorb_comboBox.SelectedIndex = 0;
				this.extras_misserfolg_verschieben_in_briefkorb_comboBox.SelectedIndex = 0;

				for (int i = 0; i < briefkoerbe.Count; i++)
				{
					DataWrapper dw = new DataWrapper(briefkoerbe[i].Name, data: briefkoerbe[i].Id.ToLower());
					this.extras_erfolg_verschieben_in_briefkorb_comboBox.Items.Add(dw);
					this.extras_misserfolg_verschieben_in_briefkorb_comboBox.Items.Add(dw);
				}

				// Runs only after all combos are filled, because restoring a profile selects items
				// in them; the KeyUp call then colours the name label for the initial text.
				ProfileinstellungenLaden();
				this.profilname_textBox_KeyUp(null, new KeyEventArgs(Keys.None));
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				force_closing = true;
				this.Close();
			}
		}

		private void AutoIndex_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Only a close started by the user without force_closing asks for confirmation;
				// answering No keeps e.Cancel true and the dialog stays open.
				if (!force_closing && e.CloseReason == CloseReason.UserClosing)
				{
					e.Cancel = true;

					if (MessageBox.Show("Alle Änderungen gehen verloren.\r\n\r\nWollen sie das Fenster wirklich schließen?", "FRAGE?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
						e.Cancel = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void AutoIndexProfil_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				// Releases the driver connection and the platform session, and nulls both fields
				// so nothing touches them afterwards.
				if (akt_connector != null)
				{
					akt_connector.CloseConnection();
					akt_connector.Dispose();
					akt_connector = null;
				}

				if (ps != null)
				{
					ps.Disconnect();
					ps = null;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Runs whether or not the cleanup above threw.
			Shared.Shared_Tools.RunGC();
		}

		internal static Remoting.AutoIndexProfil ProfilAendern(string docuware_ps_baseurl, string docuware_org, string docuware_username, string docuware_password, Remoting.AutoIndexProfil profil, Remoting.LicenseInfos license_infos)
		{
			try
			{
				AutoIndexProfil aip = new AutoIndexProfil(docuware_ps_baseurl, docuware_org, docuware_username, docuware_password, license_infos);
				aip.StartPosition = FormStartPosition.CenterScreen;
				// The dialog works on the result of Copy and never assigns to the argument; what
				// returns is a profile newly built on save, or null.
				aip.profil_loadfrom = (Remoting.AutoIndexProfil)profil.Copy();
				try
				{
					// Exceptions escaping ShowDialog are swallowed, so the caller still receives
					// whatever profil holds, which is null unless a save succeeded.
					aip.ShowDialog();
				}
				catch (Exception)
				{
				}
				return aip.profil;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
		}

		internal static Remoting.AutoIndexProfil NeuesProfil(string docuware_ps_baseurl, string docuware_org, string docuware_username, string docuware_password, Remoting.LicenseInfos license_infos)
		{
			try
			{
				AutoIndexProfil aip = new AutoIndexProfil(docuware_ps_baseurl, docuware_org, docuware_username, docuware_password, license_infos);
				aip.StartPosition = FormStartPosition.CenterScreen;
				// A null loadfrom marks a new profile: the table confirmation asks for consent,
				// and the change-settings button is hidden.
				aip.profil_loadfrom = null;
				try
				{
					aip.ShowDialog();
				}
				catch (Exception)
				{
				}
				return aip.profil;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
		}

		/// <summary>
		/// Builds a brand-new profile from the controls rather than updating the loaded one, so
		/// only the guid is carried over from it. Save is enabled only after the table
		/// confirmation, so the connector and the database and table selections are set when this
		/// runs.
		/// </summary>
		private void speichern_button_Click(object sender, EventArgs e)
		{
			try
			{
				DataWrapper dw_archiv = (DataWrapper)archiv_comboBox.SelectedItem;
				DataWrapper dw_autostart = (DataWrapper)autostart_comboBox.SelectedItem;
				DataWrapper dw_externe_db_treiber = (DataWrapper)externe_db_treiber_comboBox.SelectedItem;
				DataWrapper dw_externe_db_dbtab_database = (DataWrapper)externe_db_dbtab_database_comboBox.SelectedItem;
				DataWrapper dw_externe_db_dbtab_table = (DataWrapper)externe_db_dbtab_table_comboBox.SelectedItem;

				this.profil = new Remoting.AutoIndexProfil();
				this.profil.aktiv = aktiv_checkBox.Checked;
				this.profil.profilname = profilname_textBox.Text;
				this.profil.archiv_guid = (string)dw_archiv.data;
				this.profil.manuell_startbar = manueller_start_checkBox.Checked;
				this.profil.autostart_modus = (Remoting.AutoStart_Modis)dw_autostart.data;
				// The driver is recorded by the namespace of its type, which
				// ProfileinstellungenLaden matches against the driver combo's types. The driver
				// configuration comes from the connector's own GetConfig.
				this.profil.ext_db_connector = akt_connector.GetType().Namespace;
				this.profil.ext_db_connector_config = akt_connector.GetConfig();
				this.profil.ext_db_database_name = ((Data.SDK.IAutoIndexDataSource.Database)dw_externe_db_dbtab_database.data).dbname;
				// Schema and table name both come from the Table object selected in the table
				// combo.
				this.profil.ext_db_schema_name = ((Data.SDK.IAutoIndexDataSource.Table)dw_externe_db_dbtab_table.data).schema;
				this.profil.ext_db_table_name = ((Data.SDK.IAutoIndexDataSource.Table)dw_externe_db_dbtab_table.data).tabname;

				this.profil.trennzeichen = (Remoting.Trennzeichen)((DataWrapper)extras_trennzeichen_comboBox.SelectedItem).data;
				this.profil.erfolg_verschieben_in_briefkorb_guid = (string)((DataWrapper)extras_erfolg_verschieben_in_briefkorb_comboBox.SelectedItem).data;
				this.profil.misserfolg_verschieben_in_briefkorb_guid = (string)((DataWrapper)extras_misserfolg_verschieben_in_briefkorb_comboBox.SelectedItem).data;

				this.profil.runapp_runas_enabled = extras_benutzeranmeldung_checkBox.Checked;
				this.profil.runapp_runas_domain = extras_benutzeranmeldung_domain_textBox.Text;
				this.profil.runapp_runas_username = extras_benutzeranmeldung_username_textBox.Text;
				this.profil.runapp_runas_password = extras_benutzeranmeldung_password_textBox.Text;

				this.profil.runapp_pre_filename = extras_preai_filename_textBox.Text;
				this.profil.runapp_pre_args = extras_preai_args_textBox.Text;
				this.profil.runapp_pre_timeout = (int)extras_preai_timeout_numericUpDown.Value;
				this.profil.runapp_post_filename = extras_postai_filename_textBox.Text;
				this.profil.runapp_post_args = extras_postai_args_textBox.Text;
				this.profil.runapp_post_timeout = (int)extras_postai_timeout_numericUpDown.Value;

				// Keeping the loaded guid makes the result identify the same profile that was
				// edited; a new profile keeps whatever guid its constructor gives it.
				if (profil_loadfrom != null)
					this.profil.guid = profil_loadfrom.guid;

				// Reads the four grids in the same order and with the same mapping as the restore
				// loop in the confirm handler. Rows are added to the lists of the new profile,
				// which must already exist.
				for (int i = 0; i < 4; i++)
				{
					DataGridView dgv_temp = null;
					DataGridViewComboBoxColumn comboBoxColumn_temp = null;
					List<Remoting.Zuweisung> zuweisungen_temp = null;

					switch (i)
					{
						case 0: //suche
							dgv_temp = suche_dataGridView;
							comboBoxColumn_temp = suche_zuweisungsart_Column;
							zuweisungen_temp = profil.suche_zuweisungen;
							break;
						case 1: //verknuepfung
							dgv_temp = verknuepfung_dataGridView;
							comboBoxColumn_temp = verknuepfung_zuweisungsart_Column;
							zuweisungen_temp = profil.verknuepfung_zuweisungen;
							break;
						case 2: //zuweisung1
							dgv_temp = zuweisung_erfolg_dataGridView;
							comboBoxColumn_temp = zuweisung_erfolg_zuweisungsart_Column;
							zuweisungen_temp = profil.zuweisung_erfolg_zuweisungen;
							break;
						case 3: //zuweisung2
							dgv_temp = zuweisung_misserfolg_dataGridView;
							comboBoxColumn_temp = zuweisung_misserfolg_zuweisungsart_Column;
							zuweisungen_temp = profil.zuweisung_misserfolg_zuweisungen;
							break;
					}

					for (int j = 0; j < dgv_temp.Rows.Count; j++)
					{
						// The assignment type is recovered by comparing the cell's text with each
						// option's text, ignoring case; the first match supplies the id and, for
						// field options, the field reference.
						Remoting.Feld_Zuweisungsart dgv_rowcell_cell3_value_datawrapper_id = 0;
						string dgv_rowcell_cell3_value_datawrapper_data = "";
						for (int k = 0; k < comboBoxColumn_temp.Items.Count; k++)
						{
							if (dgv_temp.Rows[j].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value.ToString().Equals(comboBoxColumn_temp.Items[k].ToString(), StringComparison.InvariantCultureIgnoreCase))
							{
								var dw_temp_data = ((DataWrapper)comboBoxColumn_temp.Items[k]).data;
								var dw_temp_data_toString = "";
								if (dw_temp_data != null)
								{
									// Options in the success grid carry an external Field, which
									// is saved by its fieldname. Options in the link grid carry
									// the DocuWare DBFieldName string, which is saved as is. Fixed
									// options carry no data and give an empty string.
									if (dw_temp_data.GetType() == typeof(Data.SDK.IAutoIndexDataSource.Field))
										dw_temp_data_toString = ((Data.SDK.IAutoIndexDataSource.Field)dw_temp_data).fieldname;
									else
										dw_temp_data_toString = dw_temp_data.ToString();
								}
								dgv_rowcell_cell3_value_datawrapper_id = (Remoting.Feld_Zuweisungsart)((DataWrapper)comboBoxColumn_temp.Items[k]).id;
								dgv_rowcell_cell3_value_datawrapper_data = dw_temp_data_toString;
								break;
							}
						}

						// A row whose type matches no item, or resolves to keine_zuweisung, is not saved at all.
						if (dgv_rowcell_cell3_value_datawrapper_id != Remoting.Feld_Zuweisungsart.keine_zuweisung)
						{
							Remoting.Zuweisung zuweisung_temp = new Remoting.Zuweisung();
							if (dgv_rowcell_cell3_value_datawrapper_id == Remoting.Feld_Zuweisungsart.db_feld) //Ausnahmebehandlung wg. Umbenennung vom Indexfeld!
							{
								// For field options the value cell is ignored, and wert holds the
								// chosen field's name instead, for example the external column
								// picked in the success grid.
								zuweisung_temp.dbfieldname = dgv_temp.Rows[j].Cells[(int)Zuweisung_DGV_Columns.DBFieldName].Value.ToString();
								zuweisung_temp.zuweisungsart = dgv_rowcell_cell3_value_datawrapper_id;
								zuweisung_temp.wert = dgv_rowcell_cell3_value_datawrapper_data;
							}
							else
							{
								// Other types take the typed text, and an empty cell is stored as
								// an empty string. The dirty-state handler blanks every type
								// except fester_wert, so only fixed values carry text.
								var zuweisung_temp_wert = dgv_temp.Rows[j].Cells[(int)Zuweisung_DGV_Columns.Wert].Value;
								zuweisung_temp.dbfieldname = dgv_temp.Rows[j].Cells[(int)Zuweisung_DGV_Columns.DBFieldName].Value.ToString();
								zuweisung_temp.zuweisungsart = dgv_rowcell_cell3_value_datawrapper_id;
								zuweisung_temp.wert = zuweisung_temp_wert == null ? "" : zuweisung_temp_wert.ToString();
							}
							zuweisungen_temp.Add(zuweisung_temp);
						}
					}
				}

				// Checks whether at least one search field is also written on success, comparing
				// dbfieldname ignoring case. For example, searching on field A while success sets
				// only B gives no overlap, and so does an empty search list. The warning is shown,
				// but the profile is still saved.
				bool contains_fields_of_search = false;
				foreach (var db_indexfeld_search in profil.suche_zuweisungen)
				{
					foreach (var db_indexfeld_zuweisung_erfolg in profil.zuweisung_erfolg_zuweisungen)
					{
						contains_fields_of_search |= db_indexfeld_search.dbfieldname.Equals(db_indexfeld_zuweisung_erfolg.dbfieldname, StringComparison.InvariantCultureIgnoreCase);
						if (contains_fields_of_search)
							break;
					}

					if (contains_fields_of_search)
						break;
				}

				if (!contains_fields_of_search)
					MessageBox.Show("Durch das Profil werden keine Indexfelder zugewiesen, die als Suchkriterien genutzt werden. Hierdurch kann eine Endlosschleife entstehen.", "WARNUNG!", MessageBoxButtons.OK, MessageBoxIcon.Warning);

				// force_closing skips the discard prompt, and the new profile stays in profil for
				// the static caller.
				this.force_closing = true;
				this.Close();
			}
			catch (Exception ex)
			{
				// A failed save keeps the dialog open and discards the partial profile.
				this.profil = null;
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void verwerfen_button_Click(object sender, EventArgs e)
		{
			try
			{
				// Closing here leaves profil null, so the caller receives null.
				if (MessageBox.Show("Wollen sie wirklich alle Änderungen verwerfen?", "FRAGE?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					this.force_closing = true;
					this.Close();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Restores the connection part of a loaded profile by driving the UI in the order a user
		/// would: archive, driver with its stored config, connect, database, table, then confirm.
		/// Each step relies on event handlers that fill the next combo, so the order cannot change.
		/// A missing archive or driver closes the dialog; a missing database or table lets the user
		/// choose to reconfigure instead.
		/// </summary>
		void ProfileinstellungenLaden()
		{
			try
			{
				#region loadfrom

				if (profil_loadfrom != null)
				{
					// Details shown with any load error. The schema prefix is added only when a
					// schema is set, so schema S with table T is shown as S.T.
					string info = "";
					info += "Weitere Informationen:\r\n";
					info += "Archiv: " + this.profil_loadfrom.archiv_guid + "\r\n";
					info += "Treiber: " + this.profil_loadfrom.ext_db_connector + "\r\n";
					info += "Datenbank: " + this.profil_loadfrom.ext_db_database_name + "\r\n";
					info += "Tabelle: " + (this.profil_loadfrom.ext_db_schema_name.Length > 0 ? this.profil_loadfrom.ext_db_schema_name + "." : "") + this.profil_loadfrom.ext_db_table_name + "\r\n";
					bool _found_archiv = false;
					bool _found_ext_db_connector = false;
					bool _found_ext_db_database = false;
					bool _found_ext_db_table = false;

					this.profilname_textBox.Text = this.profil_loadfrom.profilname;
					this.aktiv_checkBox.Checked = this.profil_loadfrom.aktiv;
					this.manueller_start_checkBox.Checked = this.profil_loadfrom.manuell_startbar;
					for (int i = 0; i < this.archiv_comboBox.Items.Count; i++)
					{
						DataWrapper dw = (DataWrapper)this.archiv_comboBox.Items[i];
						// Compared ignoring case against the lowercased ids stored in Load.
						if (profil_loadfrom.archiv_guid.Equals((string)dw.data, StringComparison.InvariantCultureIgnoreCase))
						{
							_found_archiv = true;
							this.archiv_comboBox.SelectedIndex = i;
							break;
						}
					}

					// Without the archive the DocuWare fields cannot be read, so the dialog closes
					// and the caller receives null.
					if (!_found_archiv)
					{
						MessageBox.Show("" +
							"Beim Laden des Profils sind folgende Fehler aufgetreten:\r\n" +
							"-> Archiv wurde nicht gefunden\r\n" +
							"\r\n" + info + "\r\n" +
							"Die Einstellungen werden geschlossen...", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
						force_closing = true;
						Close();
						return;
					}

					// A stored mode that matches no item keeps the default selected in Load.
					for (int i = 0; i < this.autostart_comboBox.Items.Count; i++)
					{
						DataWrapper dw = (DataWrapper)this.autostart_comboBox.Items[i];
						if (this.profil_loadfrom.autostart_modus == (Remoting.AutoStart_Modis)dw.data)
						{
							this.autostart_comboBox.SelectedIndex = i;
							break;
						}
					}

					for (int i = 0; i < this.externe_db_treiber_comboBox.Items.Count; i++)
					{
						DataWrapper dw = (DataWrapper)this.externe_db_treiber_comboBox.Items[i];
						// Placeholder entries have no Type and are skipped; a driver matches when
						// its type's namespace equals the stored connector name, ignoring case.
						if (dw.data != null && this.profil_loadfrom.ext_db_connector.Equals(((Type)dw.data).Namespace, StringComparison.InvariantCultureIgnoreCase))
						{
							_found_ext_db_connector = true;
							// Selecting the driver fires its SelectedIndexChanged, which creates
							// akt_connector, moves its settings controls into the form and enables
							// the connect button. Only then can the stored config be applied and
							// the connect handler run, and that handler fills the database list
							// searched next.
							this.externe_db_treiber_comboBox.SelectedIndex = i;
							this.akt_connector.SetConfig(this.profil_loadfrom.ext_db_connector_config);
							this.externe_db_verbinden_button.PerformClick();
							break;
						}
					}

					if (!_found_ext_db_connector)
					{
						MessageBox.Show("" +
							"Beim Laden des Profils sind folgende Fehler aufgetreten:\r\n" +
							"-> Treiber wurde nicht gefunden\r\n" +
							"\r\n" + info + "\r\n" +
							"Die Einstellungen werden geschlossen...", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
						force_closing = true;
						Close();
						return;
					}

					// Selecting a database fires its handler, which loads that database's tables
					// for the table search below.
					for (int i = 0; i < this.externe_db_dbtab_database_comboBox.Items.Count; i++)
					{
						DataWrapper dw = (DataWrapper)this.externe_db_dbtab_database_comboBox.Items[i];
						if (dw.data != null)
						{
							Data.SDK.IAutoIndexDataSource.Database dbtab = (Data.SDK.IAutoIndexDataSource.Database)dw.data;
							if (dbtab.dbname != null &&
								profil_loadfrom.ext_db_database_name.Equals(dbtab.dbname, StringComparison.InvariantCultureIgnoreCase))
							{
								_found_ext_db_database = true;
								this.externe_db_dbtab_database_comboBox.SelectedIndex = i;
								break;
							}
						}
					}

					if (!_found_ext_db_database)
					{
						// Yes leaves the dialog open for manual reselection, with the
						// change-settings button hidden and the driver combo widened into its
						// space, as for a new profile. No closes the dialog with null as result.
						// Either way the rest of the restore is skipped.
						if (MessageBox.Show("" +
							"Beim Laden des Profils sind folgende Fehler aufgetreten:\r\n" +
							"-> Datenbank wurde nicht gefunden\r\n" +
							"\r\n" + info + "\r\n" +
							"Möchten sie die Einstellungen überarbeiten?", "ERROR!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
						{
							this.externe_db_treiber_einstellungen_aendern_button.Visible = false;
							// The combo is stretched to end where the hidden button ended; with
							// the designer layout that is 690 + 124 - 6, a width of 808.
							this.externe_db_treiber_comboBox.Width = externe_db_treiber_einstellungen_aendern_button.Right - externe_db_treiber_comboBox.Left;
						}
						else
						{
							force_closing = true;
							Close();
						}
						return;
					}

					for (int i = 0; i < this.externe_db_dbtab_table_comboBox.Items.Count; i++)
					{
						DataWrapper dw = (DataWrapper)this.externe_db_dbtab_table_comboBox.Items[i];
						if (dw.data != null)
						{
							Data.SDK.IAutoIndexDataSource.Table dbtab = (Data.SDK.IAutoIndexDataSource.Table)dw.data;
							// A stored schema of "*" matches any schema, so the first table with
							// that name in any schema is chosen; otherwise schema and table name
							// must both match, ignoring case.
							if (dbtab.tabname != null &&
								((profil_loadfrom.ext_db_schema_name.Equals("*") || profil_loadfrom.ext_db_schema_name.Equals(dbtab.schema, StringComparison.InvariantCultureIgnoreCase)) &&
								profil_loadfrom.ext_db_table_name.Equals(dbtab.tabname, StringComparison.InvariantCultureIgnoreCase)))
							{
								_found_ext_db_table = true;
								// Selecting the table enables the confirm button. The click then
								// runs the confirm handler, which for a loaded profile skips its
								// question and restores all assignments and extras.
								this.externe_db_dbtab_table_comboBox.SelectedIndex = i;
								this.externe_db_dbtab_ok_button.PerformClick();
								break;
							}
						}
					}

					if (!_found_ext_db_table)
					{
						if (MessageBox.Show("" +
							"Beim Laden des Profils sind folgende Fehler aufgetreten:\r\n" +
							"-> Tabelle wurde nicht gefunden\r\n" +
							"\r\n" + info + "\r\n" +
							"Möchten sie die Einstellungen überarbeiten?", "ERROR!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
						{
							this.externe_db_treiber_einstellungen_aendern_button.Visible = false;
							this.externe_db_treiber_comboBox.Width = externe_db_treiber_einstellungen_aendern_button.Right - externe_db_treiber_comboBox.Left;
						}
						else
						{
							force_closing = true;
							Close();
						}
						return;
					}
				}
				else
				{
					// A new profile has no saved connection to change, so the button is hidden and
					// its space goes to the driver combo.
					this.externe_db_treiber_einstellungen_aendern_button.Visible = false;
					this.externe_db_treiber_comboBox.Width = externe_db_treiber_einstellungen_aendern_button.Right - externe_db_treiber_comboBox.Left;
				}

				#endregion loadfrom
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}




		private void unten_tabControl_Selecting(object sender, TabControlCancelEventArgs e)
		{
			try
			{
				// Until the table confirmation sets the flag, only the first tab, the connection
				// setup, can be opened; any other tab is refused with a hint.
				if (this.aktuelle_einstellungen_sind_vollstaendig == false && e.TabPageIndex != 0)
				{
					// The switch is undone by resetting SelectedIndex. Mono's TabControl would still
					// show the clicked page, so there the event is cancelled as well.
					this.unten_tabControl.SelectedIndex = 0;
					e.Cancel = Type.GetType("Mono.Runtime") != null;
					MessageBox.Show("Bevor sie mit der Konfiguration fortfahren können, müssen sie eine Datenbank-Tabelle auswählen und auf \"Einstellungen übernehmen\" drücken.", "INFO!", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}




		/// <summary>
		/// Switching drivers first disposes the previous connector and removes its settings
		/// controls, so at most one connector exists at a time. A red foreground marks the step the
		/// user must do next: first the driver box, then, once a driver is chosen, the settings
		/// box.
		/// </summary>
		private void externe_db_treiber_comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (akt_connector != null)
				{
					akt_connector.CloseConnection();
					akt_connector.Dispose();
					akt_connector = null;
				}

				var type = (Type)((DataWrapper)this.externe_db_treiber_comboBox.SelectedItem).data;
				this.externe_db_einstellungen_groupBox.Controls.Clear();
				this.externe_db_verbinden_button.Enabled = false;

				this.externe_db_treiber_groupBox.ForeColor = Color.Red;
				this.externe_db_einstellungen_groupBox.ForeColor = SystemColors.ControlText;
				this.externe_db_treiber_einstellungen_aendern_button.ForeColor = Color.Red;

				if (type == null)
				{
					akt_connector = null;
					return;
				}

				// The working connector gets the same no-op heartbeat callback as the probe
				// instances in Load.
				Data.SDK.IAutoIndexDataSource connector = (Data.SDK.IAutoIndexDataSource)Activator.CreateInstance(type, new Data.SDK.IDataSource.PerformHeartBeat_Delegate((uint _) => { }));
				akt_connector = connector;
				var config_dialog = connector.GetConfigDialog();

				// Adding a control to the group box removes it from the config dialog's
				// collection. The inner loop therefore drains the dialog at index 0 until it is
				// empty, and the outer loop ends after that single pass. Each control moves 15
				// pixels down to clear the group box caption.
				for (int i = 0; i < config_dialog.Controls.Count; i++)
				{
					while (config_dialog.Controls.Count > 0)
					{
						var control = config_dialog.Controls[i];
						control.ForeColor = SystemColors.ControlText;
						control.Top += 15;
						this.externe_db_einstellungen_groupBox.Controls.Add(control);
					}
				}

				// Connecting is possible only once a connector exists.
				this.externe_db_verbinden_button.Enabled = true;

				this.externe_db_treiber_groupBox.ForeColor = SystemColors.ControlText;
				this.externe_db_einstellungen_groupBox.ForeColor = Color.Red;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Reopens the connection setup of a loaded profile: the tabs lock again, saving is
		/// disabled, and archive, driver and settings become editable. Confirming a table
		/// afterwards reloads the assignments from the profile as last saved rather than from the
		/// grids, because profil_loadfrom is not changed here.
		/// </summary>
		private void externe_db_treiber_einstellungen_aendern_button_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("" +
				"Änderungen an der Konfiguration der externen Datenquelle sind sehr gefährlich.\n\n" +
				"Hinweise:\n" +
				"1.) Nach der Änderung der externen Datenquellen werden die Einstellungen der letzten Profilspeicherung wiederhergestellt. Ungespeicherte Änderungen gehen verloren!\n" +
				"2.) Falls Datenbank-Felder nach der Änderung der Datenquelle nicht mehr vorhanden sind, dann werden sie im Profil verworfen.\n\n" +
				"Wollen sie die externe Datenquelle wirklich ändern???", "Frage?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.aktuelle_einstellungen_sind_vollstaendig = false;
				this.speichern_button.Enabled = false;
				this.archiv_comboBox.Enabled = true;
				this.externe_db_treiber_comboBox.Enabled = true;

				this.externe_db_treiber_einstellungen_aendern_button.Enabled = false;
				// The connector is handed the group box holding its settings controls and switches
				// them back to editable.
				this.akt_connector.SetConfigDialogEnabled(true, this.externe_db_einstellungen_groupBox);
				this.externe_db_verbinden_button.Enabled = true;
			}
		}

		private void externe_db_verbinden_button_Click(object sender, EventArgs e)
		{
			try
			{
				// On success the driver and its settings are locked, so the database list stays
				// consistent with the open connection. A false result only shows a message and
				// leaves everything editable.
				if (akt_connector.OpenConnection())
				{
					this.externe_db_treiber_comboBox.Enabled = false;
					this.akt_connector.SetConfigDialogEnabled(false, this.externe_db_einstellungen_groupBox);
					this.externe_db_verbinden_button.Enabled = false;

					this.externe_db_dbtab_database_comboBox.Enabled = true;
					this.externe_db_dbtab_table_comboBox.Enabled = true;
					this.externe_db_dbtab_database_comboBox.Items.Clear();
					this.externe_db_dbtab_database_comboBox.Items.Add(new DataWrapper("-"));
					this.externe_db_dbtab_table_comboBox.Items.Add(new DataWrapper("-"));
					// Selecting the placeholder fires the database handler, which resets the table
					// list to its own placeholder.
					this.externe_db_dbtab_database_comboBox.SelectedIndex = 0;
					this.externe_db_dbtab_table_comboBox.SelectedIndex = 0;

					// Each database is wrapped with its ToString as display text and the object
					// itself as data; the restore later matches it by dbname.
					List<Data.SDK.IAutoIndexDataSource.Database> dbs = akt_connector.GetDatabases();

					for (int i = 0; i < dbs.Count; i++)
					{
						this.externe_db_dbtab_database_comboBox.Items.Add(new DataWrapper(dbs[i].ToString(), data: dbs[i]));
					}

					this.externe_db_einstellungen_groupBox.ForeColor = SystemColors.ControlText;
					this.externe_db_dbtab_database_label.ForeColor = Color.Red;
					this.externe_db_dbtab_table_label.ForeColor = Color.Red;
				}
				else
				{
					MessageBox.Show("Es konnte keine Verbindung zur Datenbank aufgebaut werden.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Every database change empties the table list first, so a table from an earlier database
		/// can never be confirmed; the placeholder, which has no data, stops here.
		/// </summary>
		private void externe_db_dbtab_database_comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				this.externe_db_dbtab_table_comboBox.Items.Clear();
				this.externe_db_dbtab_table_comboBox.Items.Add(new DataWrapper("-"));
				this.externe_db_dbtab_table_comboBox.SelectedIndex = 0;
				var val = ((DataWrapper)(this.externe_db_dbtab_database_comboBox.SelectedItem)).data;
				if (val == null)
					return;

				List<Data.SDK.IAutoIndexDataSource.Table> tabs = akt_connector.GetTables((Data.SDK.IAutoIndexDataSource.Database)val);

				for (int i = 0; i < tabs.Count; i++)
				{
					this.externe_db_dbtab_table_comboBox.Items.Add(new DataWrapper(tabs[i].ToString(), data: tabs[i]));
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void externe_db_dbtab_table_comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				var val = ((DataWrapper)(this.externe_db_dbtab_table_comboBox.SelectedItem)).data;
				// The confirm button is usable only while a real table, not the placeholder, is
				// selected.
				this.externe_db_dbtab_ok_button.Enabled = (val != null);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Reads the DocuWare fields of the selected archive and the external fields of the
		/// selected table, builds the options and rows of all four grids, locks the connection
		/// setup and enables saving. For a loaded profile it then writes the stored assignments and
		/// extras into the controls. Previous rows and options are cleared first, so running it
		/// again after changing the settings starts from scratch.
		/// </summary>
		private void externe_db_dbtab_ok_button_Click(object sender, EventArgs e)
		{
			try
			{
				bool answer_ok = true;
				// Only a new profile asks, because afterwards archive and connection are locked; a
				// loaded profile reaches this through PerformClick, where no question is wanted.
				if (profil_loadfrom == null)
					answer_ok = (MessageBox.Show("Wenn sie die Einstellungen übernehmen, dann können die Verbindungseinstellungen zur externen Datenbank und das DocuWare-Archiv nicht mehr verändert werden.\r\n\r\nWollen sie die Einstellungen jetzt übernehmen?", "FRAGE?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
				if (answer_ok)
				{
					DocuWare.Platform.ServerClient.FileCabinet archiv = null;
					List<Data.SDK.IAutoIndexDataSource.Field> db_felder = new List<Data.SDK.IAutoIndexDataSource.Field>();
					List<DataWrapper> docuware_indexfelder = new List<DataWrapper>();
					suche_dataGridView.Rows.Clear();
					verknuepfung_dataGridView.Rows.Clear();
					zuweisung_erfolg_dataGridView.Rows.Clear();
					zuweisung_misserfolg_dataGridView.Rows.Clear();
					suche_zuweisungsart_Column.Items.Clear();
					verknuepfung_zuweisungsart_Column.Items.Clear();
					zuweisung_erfolg_zuweisungsart_Column.Items.Clear();
					zuweisung_misserfolg_zuweisungsart_Column.Items.Clear();
					List<DocuWare.Platform.ServerClient.FileCabinet> archive = ps.Organizations[0].GetFileCabinetsFromFilecabinetsRelation().FileCabinet
						.Where(p => !p.IsBasket)
						.ToList();

					// The full cabinet, with its field list, is fetched through the self relation
					// of the entry whose id matches the selected archive, ignoring case. If none
					// matches, archiv stays null and reading its fields below throws into the
					// catch.
					var matched_archive_guid = ((DataWrapper)archiv_comboBox.SelectedItem).data.ToString();
					for (int i = 0; i < archive.Count; i++)
					{
						if (matched_archive_guid.Equals(archive[i].Id, StringComparison.InvariantCultureIgnoreCase))
						{
							archiv = archive[i].GetFileCabinetFromSelfRelation();
							break;
						}
					}


					// Fields of the selected external table; they are sorted below by their text.
					db_felder = akt_connector.GetFields(((Data.SDK.IAutoIndexDataSource.Table)((DataWrapper)this.externe_db_dbtab_table_comboBox.SelectedItem).data));
					for (int j = 0; j < archiv.Fields.Count(); j++)
					{
						// A table-type DocuWare field is expanded into one entry per column: field
						// P with column Q gives the key P[Q] and a display text built the same way
						// from the display names. Every entry keeps the scope as id, the database
						// name as data and the cabinet field itself as an extra value.
						if (archiv.Fields[j].DWFieldType == DocuWare.Platform.ServerClient.DWFieldType.Table)
						{
							foreach (var item in archiv.Fields[j].TableFieldColumns)
							{
								DataWrapper data_static = new DataWrapper(archiv.Fields[j].DisplayName + "[" + item.DisplayName + "]", (int)archiv.Fields[j].Scope, archiv.Fields[j].DBFieldName + "[" + item.DBFieldName + "]", archiv.Fields[j]);
								docuware_indexfelder.Add(data_static);
							}
						}
						else
						{
							DataWrapper data_static = new DataWrapper(archiv.Fields[j].DisplayName, (int)archiv.Fields[j].Scope, archiv.Fields[j].DBFieldName, archiv.Fields[j]);
							docuware_indexfelder.Add(data_static);
						}
					}


					db_felder = db_felder.OrderBy(f => f.ToString()).ToList();
					docuware_indexfelder = docuware_indexfelder.OrderBy(f => f.text).ToList();

					{
						// Options 0 to 3 are the fixed types: none, fixed value, clear field and
						// timestamp. Every external field is appended after them as a db_feld
						// option whose data is the Field.
						var db_schnittstelle_zuweisungsarten = new List<DataWrapper>();
						db_schnittstelle_zuweisungsarten.Add(new DataWrapper("-", id: (int)Remoting.Feld_Zuweisungsart.keine_zuweisung, data: null));
						db_schnittstelle_zuweisungsarten.Add(new DataWrapper("fester Wert", id: (int)Remoting.Feld_Zuweisungsart.fester_wert, data: null));
						db_schnittstelle_zuweisungsarten.Add(new DataWrapper("Indexfeld leeren", id: (int)Remoting.Feld_Zuweisungsart.leer, data: null));
						db_schnittstelle_zuweisungsarten.Add(new DataWrapper("Zeitstempel", id: (int)Remoting.Feld_Zuweisungsart.zeitstempel, data: null));

						for (int i = 0; i < db_felder.Count; i++)
						{
							db_schnittstelle_zuweisungsarten.Add(new DataWrapper("Feld: " + db_felder[i].ToString(), id: (int)Remoting.Feld_Zuweisungsart.db_feld, data: db_felder[i]));
						}

						// The search grid gets only "-" and "fester Wert", both assignment grids
						// get all four fixed types, and external field options go only to the
						// success grid and only for fields whose usage allows assignment. With 3
						// external fields of which 2 allow assignment, the success grid offers 6
						// options, the failure grid 4 and the search grid 2.
						for (int i = 0; i < db_schnittstelle_zuweisungsarten.Count; i++)
						{
							if (i < 4)
							{
								zuweisung_erfolg_zuweisungsart_Column.Items.Add(db_schnittstelle_zuweisungsarten[i]);
								zuweisung_misserfolg_zuweisungsart_Column.Items.Add(db_schnittstelle_zuweisungsarten[i]);

								if (i < 2)
									suche_zuweisungsart_Column.Items.Add(db_schnittstelle_zuweisungsarten[i]);
							}
							else if (((Data.SDK.IAutoIndexDataSource.Field)db_schnittstelle_zuweisungsarten[i].data).field_usage.zuweisung)
							{
								zuweisung_erfolg_zuweisungsart_Column.Items.Add(db_schnittstelle_zuweisungsarten[i]);
							}
						}

						for (int i = 0; i < docuware_indexfelder.Count; i++)
						{
							// The cabinet field stored in the wrapper decides which grids receive
							// the row.
							DocuWare.Platform.ServerClient.FileCabinetField docuware_feld = (DocuWare.Platform.ServerClient.FileCabinetField)docuware_indexfelder[i][1];

							// Columns follow Zuweisung_DGV_Columns, and every row starts on "-"
							// with an empty value. The same value array is added to up to three
							// grids.
							object[] row = new object[]
							{
								i,
								(string)docuware_indexfelder[i].data,
								new DataWrapper(docuware_indexfelder[i].text, docuware_indexfelder[i].id, null),
								db_schnittstelle_zuweisungsarten[0],
								""
							};
							// The search grid gets every non-table field, with system fields shown
							// in dark red; the assignment grids get every non-system field, table
							// columns included.
							if (docuware_feld.DWFieldType != DocuWare.Platform.ServerClient.DWFieldType.Table)
							{
								this.suche_dataGridView.Rows.Add(row);
								if (docuware_feld.Scope == DocuWare.Platform.ServerClient.FileCabinetFieldScope.System)
								{
									this.suche_dataGridView.Rows[this.suche_dataGridView.Rows.Count - 1].Cells[(int)Zuweisung_DGV_Columns.Feld].Style.ForeColor = Color.DarkRed;
								}
							}

							if (docuware_feld.Scope != DocuWare.Platform.ServerClient.FileCabinetFieldScope.System)
							{
								this.zuweisung_erfolg_dataGridView.Rows.Add(row);
								this.zuweisung_misserfolg_dataGridView.Rows.Add(row);
							}
						}

						// Rows are sorted alphabetically by the field column. Save and restore
						// find rows by key, not by position, so the order does not affect them.
						this.suche_dataGridView.Sort(suche_feld_Column, ListSortDirection.Ascending);
						this.zuweisung_erfolg_dataGridView.Sort(zuweisung_erfolg_feld_Column, ListSortDirection.Ascending);
						this.zuweisung_misserfolg_dataGridView.Sort(zuweisung_misserfolg_feld_Column, ListSortDirection.Ascending);
					}


					{
						// The link grid is inverted: its rows are external fields and its options
						// are DocuWare fields. Only "-" and "fester Wert" are fixed options here.
						verknuepfung_zuweisungsart_Column.Items.Add(new DataWrapper("-", id: (int)Remoting.Feld_Zuweisungsart.keine_zuweisung, data: null));
						verknuepfung_zuweisungsart_Column.Items.Add(new DataWrapper("fester Wert", id: (int)Remoting.Feld_Zuweisungsart.fester_wert, data: null));

						for (int i = 0; i < docuware_indexfelder.Count; i++)
						{
							DocuWare.Platform.ServerClient.FileCabinetField docuware_feld = (DocuWare.Platform.ServerClient.FileCabinetField)docuware_indexfelder[i][1];

							// Because && binds tighter than ||, a field qualifies when it is
							// neither a system nor a table field, or when its database name is
							// dwdocid, whatever its scope or type.
							if (docuware_feld.Scope != DocuWare.Platform.ServerClient.FileCabinetFieldScope.System && docuware_feld.DWFieldType != DocuWare.Platform.ServerClient.DWFieldType.Table || docuware_indexfelder[i].data.ToString().Equals("dwdocid", StringComparison.InvariantCultureIgnoreCase)) //besondere ausnahmefelder
							{
								// The option's data is the DocuWare DBFieldName string; save
								// stores it as wert, and restore matches it by ToString.
								verknuepfung_zuweisungsart_Column.Items.Add(new DataWrapper("Feld: " + docuware_indexfelder[i].text,
									id: (int)Remoting.Feld_Zuweisungsart.db_feld,
									data: docuware_indexfelder[i].data));
							}
						}


						for (int i = 0; i < db_felder.Count; i++)
						{
							Data.SDK.IAutoIndexDataSource.Field db_feld = db_felder[i];

							// Only external fields whose usage allows linking become rows, and the
							// hidden key column holds the external fieldname.
							if (db_feld.field_usage.verknuepfung)
							{
								object[] row = new object[]
								{
									i,
									db_feld.fieldname,
									new DataWrapper(db_feld.ToString(), data: db_feld),
									verknuepfung_zuweisungsart_Column.Items[0],
									""
								};
								verknuepfung_dataGridView.Rows.Add(row);
							}
						}

						this.verknuepfung_dataGridView.Sort(verknuepfung_feld_Column, ListSortDirection.Ascending);
					}



					// From here on the archive and the database and table choice are fixed; only
					// the change-settings button can reopen them.
					this.archiv_comboBox.Enabled = false;
					this.externe_db_dbtab_database_comboBox.Enabled = false;
					this.externe_db_dbtab_table_comboBox.Enabled = false;
					this.externe_db_dbtab_ok_button.Enabled = false;
					this.speichern_button.Enabled = true;
					this.aktuelle_einstellungen_sind_vollstaendig = true;

					this.archiv_label.ForeColor = SystemColors.ControlText;
					this.externe_db_dbtab_database_label.ForeColor = SystemColors.ControlText;
					this.externe_db_dbtab_table_label.ForeColor = SystemColors.ControlText;


					// Runs the dirty-state handler once per grid to lock and colour the value
					// cells of the freshly filled rows, all of which start on "-".
					all_dataGridView_CurrentCellDirtyStateChanged(suche_dataGridView, new EventArgs());
					all_dataGridView_CurrentCellDirtyStateChanged(verknuepfung_dataGridView, new EventArgs());
					all_dataGridView_CurrentCellDirtyStateChanged(zuweisung_erfolg_dataGridView, new EventArgs());
					all_dataGridView_CurrentCellDirtyStateChanged(zuweisung_misserfolg_dataGridView, new EventArgs());

					if (this.profil_loadfrom != null)
					{
						// Each stored assignment is placed by finding its row by key and its
						// option by id. An entry whose row or option is gone is reported and
						// skipped, so the next save drops it.
						for (int i = 0; i < 4; i++)
						{
							DataGridView dgv_temp = null;
							DataGridViewComboBoxColumn comboBoxColumn_temp = null;
							List<Remoting.Zuweisung> zuweisungen_temp = null;

							switch (i)
							{
								case 0: //suche
									dgv_temp = suche_dataGridView;
									comboBoxColumn_temp = suche_zuweisungsart_Column;
									zuweisungen_temp = profil_loadfrom.suche_zuweisungen;
									break;
								case 1: //verknuepfung
									dgv_temp = verknuepfung_dataGridView;
									comboBoxColumn_temp = verknuepfung_zuweisungsart_Column;
									zuweisungen_temp = profil_loadfrom.verknuepfung_zuweisungen;
									break;
								case 2: //zuweisung1
									dgv_temp = zuweisung_erfolg_dataGridView;
									comboBoxColumn_temp = zuweisung_erfolg_zuweisungsart_Column;
									zuweisungen_temp = profil_loadfrom.zuweisung_erfolg_zuweisungen;
									break;
								case 3: //zuweisung2
									dgv_temp = zuweisung_misserfolg_dataGridView;
									comboBoxColumn_temp = zuweisung_misserfolg_zuweisungsart_Column;
									zuweisungen_temp = profil_loadfrom.zuweisung_misserfolg_zuweisungen;
									break;
							}

							for (int j = 0; j < zuweisungen_temp.Count; j++)
							{
								int dgv_row_index = -1;
								object dgv_row_cell_value = null;
								for (int k = 0; k < dgv_temp.Rows.Count; k++)
								{
									if (dgv_temp.Rows[k].Cells[(int)Zuweisung_DGV_Columns.DBFieldName].Value.ToString().Equals(zuweisungen_temp[j].dbfieldname, StringComparison.InvariantCultureIgnoreCase))
									{
										dgv_row_index = k;
										break;
									}
								}

								if (dgv_row_index < 0)
								{
									MessageBox.Show("Das Feld: \"" + zuweisungen_temp[j].dbfieldname + "\" wurde nicht gefunden.\nAlle Referenzen dieses Feldes werden entfernt!", "WARNUNG!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
									continue;
								}

								
								for(int k = 0; k < comboBoxColumn_temp.Items.Count; k++)
								{
									// In the success grid several options share the db_feld id, so
									// a db_feld entry also needs the option's external fieldname
									// to equal the stored wert. The other grids take the first
									// option with the right id.
									if (((DataWrapper)comboBoxColumn_temp.Items[k]).id == (int)zuweisungen_temp[j].zuweisungsart)
									{
										if (i == 2 && zuweisungen_temp[j].zuweisungsart == Remoting.Feld_Zuweisungsart.db_feld && ((Data.SDK.IAutoIndexDataSource.Field)((DataWrapper)comboBoxColumn_temp.Items[k]).data).fieldname.ToString().Equals(zuweisungen_temp[j].wert, StringComparison.InvariantCultureIgnoreCase) == false)
											continue;

										dgv_row_cell_value = comboBoxColumn_temp.Items[k];
										break;
									}
								}

								if (dgv_row_cell_value == null)
								{
									if (zuweisungen_temp[j].zuweisungsart == Remoting.Feld_Zuweisungsart.db_feld)
									{
										MessageBox.Show("Das Feld: \"" + zuweisungen_temp[j].wert + "\" wurde nicht gefunden.\nAlle Referenzen dieses Feldes werden entfernt!", "WARNUNG!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
									}
									continue;
								}

								// The link grid's db_feld options also share one id, so the right
								// one is looked up again by its data, the DocuWare field name,
								// equal to the stored wert. If none matches, the row stays on "-".
								if (((DataWrapper)dgv_row_cell_value).id == (int)Remoting.Feld_Zuweisungsart.db_feld) //spezial behandlung
								{
									if (dgv_temp != verknuepfung_dataGridView)
									{
										dgv_temp.Rows[dgv_row_index].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value = dgv_row_cell_value;
									}
									else
									{
										var suche = zuweisungen_temp[j].wert;
										for (int k = 0; k < comboBoxColumn_temp.Items.Count; k++)
										{
											if (((DataWrapper)comboBoxColumn_temp.Items[k]).data != null && ((DataWrapper)comboBoxColumn_temp.Items[k]).data.ToString().Equals(suche, StringComparison.InvariantCultureIgnoreCase))
											{
												dgv_temp.Rows[dgv_row_index].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value = comboBoxColumn_temp.Items[k];
												break;
											}

										}
									}
								}
								else
								{
									//normaler modus
									dgv_temp.Rows[dgv_row_index].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value = dgv_row_cell_value;
								}

								// The stored wert is written for every type. The dirty-state call
								// after this loop blanks it again for every row except
								// fester_wert, so that call must come after this line.
								dgv_temp.Rows[dgv_row_index].Cells[(int)Zuweisung_DGV_Columns.Wert].Value = zuweisungen_temp[j].wert;
							}

							all_dataGridView_CurrentCellDirtyStateChanged(dgv_temp, new EventArgs());
						}

						// The change-settings button becomes usable only after a complete restore.
						this.externe_db_treiber_einstellungen_aendern_button.Enabled = true;

						//
						//Weitere Optionen
						//

						for (int i = 0; i < extras_trennzeichen_comboBox.Items.Count; i++)
						{
							// A stored separator without a matching item leaves the Komma default.
							if ((Remoting.Trennzeichen)((DataWrapper)extras_trennzeichen_comboBox.Items[i]).data == profil_loadfrom.trennzeichen)
							{
								extras_trennzeichen_comboBox.SelectedIndex = i;
								break;
							}
						}

						{
							// A null or empty guid means no move and selects "-"; a guid that no
							// longer exists resets to "-" with a warning. The comparison is
							// case-sensitive, and guids saved by this form come from the same
							// lowercased ids built in Load.
							if (profil_loadfrom.erfolg_verschieben_in_briefkorb_guid != null && profil_loadfrom.erfolg_verschieben_in_briefkorb_guid.Length > 0)
							{
								bool found_profil_erfolg_verschieben_in_briefkorb_guid = false;
								for (int i = 0; i < extras_erfolg_verschieben_in_briefkorb_comboBox.Items.Count; i++)
								{
									string temp_value = (string)((DataWrapper)extras_erfolg_verschieben_in_briefkorb_comboBox.Items[i]).data;
									if (temp_value != null && temp_value.Equals(profil_loadfrom.erfolg_verschieben_in_briefkorb_guid))
									{
										extras_erfolg_verschieben_in_briefkorb_comboBox.SelectedIndex = i;
										found_profil_erfolg_verschieben_in_briefkorb_guid = true;
										break;
									}
								}

								if (!found_profil_erfolg_verschieben_in_briefkorb_guid)
								{
									extras_erfolg_verschieben_in_briefkorb_comboBox.SelectedIndex = 0;
									MessageBox.Show("Der Briefkorb: \"" + profil_loadfrom.erfolg_verschieben_in_briefkorb_guid + "\" wurde nicht gefunden.\nDie Auswahl wird entfernt!", "WARNUNG!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
							}
							else
							{
								extras_erfolg_verschieben_in_briefkorb_comboBox.SelectedIndex = 0;
							}
						}

						{
							// Same rules as for the success basket.
							if (profil_loadfrom.misserfolg_verschieben_in_briefkorb_guid != null && profil_loadfrom.misserfolg_verschieben_in_briefkorb_guid.Length > 0)
							{
								bool found_profil_misserfolg_verschieben_in_briefkorb_guid = false;
								for (int i = 0; i < extras_misserfolg_verschieben_in_briefkorb_comboBox.Items.Count; i++)
								{
									string temp_value = (string)((DataWrapper)extras_misserfolg_verschieben_in_briefkorb_comboBox.Items[i]).data;
									if (temp_value != null && temp_value.Equals(profil_loadfrom.misserfolg_verschieben_in_briefkorb_guid))
									{
										extras_misserfolg_verschieben_in_briefkorb_comboBox.SelectedIndex = i;
										found_profil_misserfolg_verschieben_in_briefkorb_guid = true;
										break;
									}
								}

								if (!found_profil_misserfolg_verschieben_in_briefkorb_guid)
								{
									extras_misserfolg_verschieben_in_briefkorb_comboBox.SelectedIndex = 0;
									MessageBox.Show("Der Briefkorb: \"" + profil_loadfrom.misserfolg_verschieben_in_briefkorb_guid + "\" wurde nicht gefunden.\nDie Auswahl wird entfernt!", "WARNUNG!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
							}
							else
							{
								extras_misserfolg_verschieben_in_briefkorb_comboBox.SelectedIndex = 0;
							}
						}


						//
						//Erweitert
						//

						extras_benutzeranmeldung_checkBox.Checked = this.profil_loadfrom.runapp_runas_enabled;
						extras_benutzeranmeldung_domain_textBox.Text = this.profil_loadfrom.runapp_runas_domain;
						extras_benutzeranmeldung_username_textBox.Text = this.profil_loadfrom.runapp_runas_username;
						extras_benutzeranmeldung_password_textBox.Text = this.profil_loadfrom.runapp_runas_password;
						// Setting Checked fires the handler only when the state changes. This
						// explicit call makes the enabled state match in every case, and for a
						// disabled run-as it clears the three boxes just filled.
						extras_benutzeranmeldung_checkBox_CheckedChanged(extras_benutzeranmeldung_checkBox, new EventArgs());

						extras_preai_filename_textBox.Text = this.profil_loadfrom.runapp_pre_filename;
						extras_preai_args_textBox.Text = this.profil_loadfrom.runapp_pre_args;
						// A stored timeout outside the control's range of 15 to 3600 makes the
						// Value setter throw, which ends the restore in the catch below.
						extras_preai_timeout_numericUpDown.Value = this.profil_loadfrom.runapp_pre_timeout;

						extras_postai_filename_textBox.Text = this.profil_loadfrom.runapp_post_filename;
						extras_postai_args_textBox.Text = this.profil_loadfrom.runapp_post_args;
						extras_postai_timeout_numericUpDown.Value = this.profil_loadfrom.runapp_post_timeout;


						// Called last so the loaded filenames decide which argument and timeout
						// controls are enabled; a block with an empty filename has its loaded
						// arguments and timeout reset.
						UpdateOberfläche();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void profilname_textBox_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// Only colours the label red for an empty name; it does not affect the save
				// button.
				bool profilname_textBox_ok = (profilname_textBox.Text.Length > 0);
				this.profilname_label.ForeColor = (profilname_textBox_ok ? SystemColors.ControlText : Color.Red);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Remembers the assignment text when a type cell starts editing, so CellEndEdit can tell
		/// whether it changed.
		/// </summary>
		private void all_dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (sender == null) return;
			DataGridView dgv = (DataGridView)sender;

			if (e.ColumnIndex == (int)Zuweisung_DGV_Columns.Zuweisungsart)
			{
				all_dataGridView_zuweisung_beginedit = dgv.Rows[e.RowIndex].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value.ToString();
			}
		}

		private void all_dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (sender == null) return;
				if (e.ColumnIndex == (int)Zuweisung_DGV_Columns.Zuweisungsart)
				{
					DataGridView dgv = (DataGridView)sender;
					string value_new = dgv.Rows[e.RowIndex].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart].Value.ToString();

					// When the type changed, the old value no longer applies and is cleared;
					// choosing the same type again keeps it.
					if (!all_dataGridView_zuweisung_beginedit.Equals(value_new))
					{
						dgv.Rows[e.RowIndex].Cells[(int)Zuweisung_DGV_Columns.Wert].Value = null;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Handles every dirty-state change in the four grids and is also called directly after
		/// they are filled or restored. Edits in text cells are ignored. A combo change is
		/// committed at once so the value cells update while the dropdown is still active; then
		/// every row's value cell is locked and coloured from its type.
		/// </summary>
		private void all_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			try
			{
				if (sender == null) return;
				DataGridView dgv = (DataGridView)sender;
				if (dgv.EditingControl != null && dgv.EditingControl.GetType() != typeof(DataGridViewComboBoxEditingControl)) return;

				// Validate, EndEdit and CommitEdit push the pending combo choice into the cell
				// value before the rows are read.
				this.Validate();
				dgv.EndEdit();
				dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);

				for (int i = 0; i < dgv.Rows.Count; i++)
				{
					DataGridViewTextBoxCell cell_val = (DataGridViewTextBoxCell)dgv.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Wert]; //wert
					DataGridViewComboBoxCell cell_combobox = (DataGridViewComboBoxCell)dgv.Rows[i].Cells[(int)Zuweisung_DGV_Columns.Zuweisungsart]; //zuweisungsart

					// The type is found by comparing the cell value with each option's text; a
					// value that matches no option keeps id 0.
					Remoting.Feld_Zuweisungsart cell_combobox_value_id = 0;
					for (int j = 0; j < cell_combobox.Items.Count; j++)
					{
						if (cell_combobox.Value.Equals(cell_combobox.Items[j].ToString()))
						{
							cell_combobox_value_id = (Remoting.Feld_Zuweisungsart)((DataWrapper)cell_combobox.Items[j]).id;
							break;
						}
					}

					// Only fester_wert leaves the value editable, on white. "-" is locked on wheat
					// and every other type is locked on light green, and both of those clear the
					// text.
					switch (cell_combobox_value_id)
					{
						case Remoting.Feld_Zuweisungsart.keine_zuweisung:
							cell_val.Value = "";
							cell_val.ReadOnly = true;
							cell_val.Style.BackColor = Color.Wheat;
							break;
						case Remoting.Feld_Zuweisungsart.fester_wert:
							cell_val.ReadOnly = false;
							cell_val.Style.BackColor = Color.White;
							break;
						case Remoting.Feld_Zuweisungsart.zeitstempel:
						case Remoting.Feld_Zuweisungsart.leer:
						case Remoting.Feld_Zuweisungsart.db_feld:
						default:
							cell_val.Value = "";
							cell_val.ReadOnly = true;
							cell_val.Style.BackColor = Color.LightGreen;
							break;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es ist ein Fehler aufgetreten!\r\n-> " + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Enables the three credential boxes along with the checkbox and clears them when it is
		/// unchecked, so a disabled run-as saves empty credentials.
		/// </summary>
		private void extras_benutzeranmeldung_checkBox_CheckedChanged(object sender, EventArgs e)
		{
			bool temp_bool = extras_benutzeranmeldung_checkBox.Checked;

			this.extras_benutzeranmeldung_domain_textBox.Enabled = temp_bool;
			this.extras_benutzeranmeldung_username_textBox.Enabled = temp_bool;
			this.extras_benutzeranmeldung_password_textBox.Enabled = temp_bool;

			if (!temp_bool)
			{
				this.extras_benutzeranmeldung_domain_textBox.Text = "";
				this.extras_benutzeranmeldung_username_textBox.Text = "";
				this.extras_benutzeranmeldung_password_textBox.Text = "";
			}
		}

		/// <summary>
		/// Shared by both open buttons: the sender decides which filename box receives the chosen
		/// .exe, .bat or .cmd path, and UpdateOberfläche then enables that block's argument and
		/// timeout fields.
		/// </summary>
		private void extras_prepostai_filename_open_button_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "Ausführbare Dateien|*.exe;*.bat;*.cmd";
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				TextBox tb_obj = null;
				if (sender == extras_preai_filename_open_button) tb_obj = extras_preai_filename_textBox;
				if (sender == extras_postai_filename_open_button) tb_obj = extras_postai_filename_textBox;
				if (tb_obj == null) return;

				tb_obj.Text = ofd.FileName;
				UpdateOberfläche();
			}
		}

		/// <summary>
		/// Clearing a filename also makes UpdateOberfläche clear its arguments and reset its
		/// timeout to 60.
		/// </summary>
		private void extras_prepostai_filename_delete_button_Click(object sender, EventArgs e)
		{
			TextBox tb_obj = null;
			if (sender == extras_preai_filename_delete_button) tb_obj = extras_preai_filename_textBox;
			if (sender == extras_postai_filename_delete_button) tb_obj = extras_postai_filename_textBox;
			if (tb_obj == null) return;
			tb_obj.Text = "";
			UpdateOberfläche();
		}

		/// <summary>
		/// Keeps each pre and post block consistent: arguments and timeout are editable only while
		/// a filename is set, and without one they return to empty and 60 seconds, the designer
		/// default.
		/// </summary>
		void UpdateOberfläche()
		{
			bool preai_active = extras_preai_filename_textBox.Text.Length > 0;
			bool postai_active = extras_postai_filename_textBox.Text.Length > 0;

			extras_preai_args_textBox.Enabled = preai_active;
			extras_preai_timeout_numericUpDown.Enabled = preai_active;
			if (!preai_active)
			{
				extras_preai_timeout_numericUpDown.Value = 60;
				extras_preai_args_textBox.Text = "";
			}

			extras_postai_args_textBox.Enabled = postai_active;
			extras_postai_timeout_numericUpDown.Enabled = postai_active;
			if (!postai_active)
			{
				extras_postai_timeout_numericUpDown.Value = 60;
				extras_postai_args_textBox.Text = "";
			}
		}
	}
}
