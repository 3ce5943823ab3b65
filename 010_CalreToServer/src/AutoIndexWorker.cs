/*
 * Runs the AutoIndex job: it checks the license, then does the work on a new thread that holds a
 * shared lock, logs into DocuWare and handles each active profile in order. For each active
 * profile it runs an optional pre program and resolves the archive and the success and failure
 * baskets. It loads a data-source driver from assemblies in the program folder, connects it and
 * finds the configured database and table. Documents found by a fixed-value search are looked up
 * row by row in that table, their index fields are patched from the hit or miss assignments, and
 * they are moved to the matching basket. Progress is published through the status fields of
 * Remoting.parent, and ThreadMonitor receives heartbeats throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.IO;

using DocuWare.Platform.ServerClient;
using DocuWare.Platform.ServerClient.Extensions;
using CalreTo.Remoting;
using CalreTo.Shared;
using CalreTo.Data.SDK;

namespace CalreTo.Server
{
	class AutoIndexWorker
	{
		/// <summary>
		/// Does only the license check on the caller's thread, then starts a Worker and returns at
		/// once without waiting. On a failed check it sets status 1, an error text and a
		/// StatusException, and no thread is started.
		/// </summary>
		internal static void RunOnce(List<AutoIndexProfil> profile)
		{
			// Both checks must pass: a valid license and the AutoIndex module in it. Each failure
			// has its own message.
			CalreTo.Remoting.LicenseInfos license = CalreTo.Remoting.Config.me.GetLicenseInfos();
			if (license.license_is_valid)
			{
				if (!license.license_contains_autoindex)
				{
					Remoting.parent.status_no = 1;
					Remoting.parent.status_text = "Lizenzprüfung: AutoIndex (ERROR!)";
					Remoting.parent.status_exception = new CalreTo.Remoting.StatusException("Das Modul: \"AutoIndex\" ist nicht lizenziert.");
					Console.WriteLine("[" + DateTime.Now.ToString() + "]: Das Modul: \"AutoIndex\" ist nicht lizenziert.");
					return;
				}
			}
			else {
				Remoting.parent.status_no = 1;
				Remoting.parent.status_text = "Lizenzprüfung: AutoIndex (ERROR!)";
				Remoting.parent.status_exception = new CalreTo.Remoting.StatusException("Die aktuelle Lizenz ist ungültig.");
				Console.WriteLine("[" + DateTime.Now.ToString() + "]: Die aktuelle Lizenz ist ungültig.");
				return;
			}

			var worker = new Worker(profile);
			worker.Start();
		}
	
		/// <summary>
		/// Holds one profile list and processes it once on its own thread.
		/// </summary>
		class Worker
		{
			private Thread thread;
			private List<AutoIndexProfil> profile;

			/// <summary>
			/// Scratch folder below the program path. It is handed to the driver's Init and emptied
			/// after each profile that runs fully.
			/// </summary>
			private string temp_pfad = Shared_Tools.GetProgPath() + "\\Temp\\AutoIndex";

			internal Worker(List<AutoIndexProfil> profile)
			{
				this.profile = profile;
			}

			internal void Start()
			{
				// A new Thread is a foreground thread by default, so a running job keeps the
				// process alive until it finishes.
				thread = new Thread(new ThreadStart(this.WorkerThread));
				thread.Start();
			}

			private void WorkerThread()
			{
				// An empty list returns before the lock is taken, so there is no ThreadMonitor
				// entry and no DocuWare login.
				if (profile.Count <= 0) return;

				// Serializes this run with any other code that locks Service.lock_obj, so two runs
				// never overlap. A second Start waits here until the first one releases the lock.
				lock (Service.lock_obj)
				{
					// Paired with ThreadMonitor.Remove at the end of the lock block. Every step in
					// between sits inside the try, so Remove is still reached after an exception.
					ThreadMonitor.Add();
					ServiceConnection? connection = null;
					// Read again here because its AutoIndex license level decides which driver
					// types may be used.
					LicenseInfos license = CalreTo.Remoting.Config.me.GetLicenseInfos();

					Console.WriteLine("[" + DateTime.Now.ToString() + "]: AutoIndex wurde gestartet.");

					try
					{
						if (!Directory.Exists(temp_pfad)) Directory.CreateDirectory(temp_pfad);

						// -------------------------------------------
						// DocuWare-Login
						// -------------------------------------------

						Console.WriteLine("[" + DateTime.Now.ToString() + "]: DocuWare-Login.");
						Remoting.parent.status_no = 1;
						Remoting.parent.status_text = "Verbindung zu DocuWare herstellen...";
						Remoting.parent.status_percent = 0;
						// The connection is kept only so that logout can be skipped when the login
						// never succeeded.
						connection = DocuWareHelper.Login();

						// -------------------------------------------
						// AutoIndex loop
						// -------------------------------------------

						for (int i = 0; i < profile.Count; i++)
						{
							// Inactive profiles are skipped without any status or log output.
							if (profile[i].aktiv)
							{
								ThreadMonitor.Update();

								Console.WriteLine("[" + DateTime.Now.ToString() + "][" + i.ToString() + "]: Aktives Profil: " + profile[i].profilname);
								Remoting.parent.status_profil = profile[i].profilname;

								// -------------------------------------------
								// Run Application: Pre
								// -------------------------------------------

								if(profile[i].runapp_pre_filename.Length > 0)
								{
									// The profile's timeout is passed to the monitor before the
									// program starts, and the plain Update at the end of this
									// block resets it afterwards.
									ThreadMonitor.Update((uint)profile[i].runapp_pre_timeout);

									// Used only for the log. With run-as disabled, StartProcess
									// gets null for domain, user and password.
									string RunAs_UserName = profile[i].runapp_runas_enabled ? profile[i].runapp_runas_domain + "\\" + profile[i].runapp_runas_username : "Dienstkonto";

									Remoting.parent.status_no = 1;
									Remoting.parent.status_text = "Programm ausführen...";
									Remoting.parent.status_percent = 0;

									Console.WriteLine("[" + DateTime.Now.ToString() + "][" + i.ToString() + "]: Programm wird gestartet...");
									Console.WriteLine("-> Benutzerkonto: " + RunAs_UserName);
									Console.WriteLine("-> Filename: " + profile[i].runapp_pre_filename);
									Console.WriteLine("-> Arguments: " + profile[i].runapp_pre_args);
									Console.WriteLine("-> Timeout: " + profile[i].runapp_pre_timeout.ToString() + "s ");

									Exception? ex = null;
									Tools.StartProcess_ReturnCode ret = Tools.StartProcess(profile[i].runapp_runas_enabled ? profile[i].runapp_runas_domain : null, profile[i].runapp_runas_enabled ? profile[i].runapp_runas_username : null, profile[i].runapp_runas_enabled ? profile[i].runapp_runas_password : null, profile[i].runapp_pre_filename, profile[i].runapp_pre_args, profile[i].runapp_pre_timeout, out ex);

									Console.WriteLine("[" + DateTime.Now.ToString() + "][" + i.ToString() + "]: Programm wurde beendet.");
									Console.WriteLine("-> Code: " + ((int)ret).ToString() + " (" + Tools.ReturnCodeToString(ret) + ")");
									// A failing pre program is reported but does not stop the
									// profile. Indexing still goes ahead.
									if (ex != null)
									{
										Remoting.parent.status_exception = new CalreTo.Remoting.StatusException("Programm ausführen (Pre-AutoIndex):\r\n" + ex.Message);
										Console.WriteLine("-> Exception: " + ex.Message);
									}

									ThreadMonitor.Update();
								}

								// -------------------------------------------
								// Informationen sammeln
								// -------------------------------------------

								Remoting.parent.status_no = 1;
								Remoting.parent.status_text = "Informationen sammeln...";
								Remoting.parent.status_percent = 0;
								Console.WriteLine("[" + DateTime.Now.ToString() + "][" + i.ToString() + "]: Informationen sammeln...");

								// Each lookup may return null. Only a missing archive, or a
								// missing failure basket that has a GUID configured, counts as a
								// settings error. A missing success basket only means that hits
								// are not moved.
								FileCabinet? filecabinet = DocuWareHelper.GetFileCabinet(profile[i].archiv_guid, DocuWareHelper.FileCabinetInfo_Typ.Archiv);
								FileCabinet? filecabinet_success = DocuWareHelper.GetFileCabinet(profile[i].erfolg_verschieben_in_briefkorb_guid, DocuWareHelper.FileCabinetInfo_Typ.Briefkorb);
								FileCabinet? filecabinet_fault = DocuWareHelper.GetFileCabinet(profile[i].misserfolg_verschieben_in_briefkorb_guid, DocuWareHelper.FileCabinetInfo_Typ.Briefkorb);


								IAutoIndexDataSource? autoindex_datasource = null;
								bool autoindex_datasource_opened = false;
								IAutoIndexDataSource.Database? ext_database = null;
								IAutoIndexDataSource.Table? ext_table = null;

								// Each assembly that matches the search pattern is loaded in turn.
								// The first type that fits, and whose license levels include the
								// current one, becomes the driver.
								foreach (string file in System.IO.Directory.GetFiles(CalreTo.Shared.Shared_Tools.GetProgPath() + "\\.", CalreTo.Shared.Const.IDataSource_Assembly_SearchPattern))
								{
									try
									{
										Assembly assembly = Assembly.LoadFrom(file);
										foreach (Type type in assembly.GetTypes())
										{
											// The check is on the direct BaseType, so a type that
											// derives from IAutoIndexDataSource only through
											// another class is not matched. The namespace must
											// equal the profile's connector name, ignoring case.
											if (type.BaseType == typeof(IAutoIndexDataSource) && type.Namespace.Equals(profile[i].ext_db_connector, StringComparison.InvariantCultureIgnoreCase))
											{
												// ThreadMonitor.Update is passed as the heartbeat
												// delegate, so the driver can report progress during
												// long calls.
												autoindex_datasource = (IAutoIndexDataSource?)Activator.CreateInstance(type, new object[] { new IDataSource.PerformHeartBeat_Delegate(ThreadMonitor.Update) });
												// A type that fits but lacks the license level is
												// dropped, and the search goes on with the next
												// type.
												if (autoindex_datasource.LicenseLevels.Contains(license.license_level_autoindex) == false)
												{
													autoindex_datasource = null;
												}
												else
												{
													autoindex_datasource.SetConfig(profile[i].ext_db_connector_config);
													break;
												}
											}
										}
									}
									catch (Exception) { }

									if (autoindex_datasource != null) break;
								}

								Remoting.parent.status_no = 1;
								Remoting.parent.status_text = "Verbindung zur externen Datenbank herstellen...";
								Remoting.parent.status_percent = 0;
								Console.Write("[" + DateTime.Now.ToString() + "][" + i.ToString() + "]: Verbindung zur ext. Datenbank herstellen... ");
								if (autoindex_datasource != null)
								{
									autoindex_datasource_opened = true;
									// Because of the short-circuit, OpenConnection runs only when
									// Init returned true. For example, Init false leaves the flag
									// false and the connection is never attempted.
									autoindex_datasource_opened &= (autoindex_datasource_opened && autoindex_datasource.Init(new IAutoIndexDataSource.Settings(temp_pfad)));
									autoindex_datasource_opened &= (autoindex_datasource_opened && autoindex_datasource.OpenConnection());
									Console.WriteLine(autoindex_datasource_opened ? "OK!" : "ERROR!");
								}
								else {
									Console.WriteLine("ERROR!");
								}

								// Datenbank ermitteln
								if (autoindex_datasource_opened)
								{
									// A null list or no case-insensitive name match leaves
									// ext_database null, and the settings check below then fails.
									List<IAutoIndexDataSource.Database> databases = autoindex_datasource.GetDatabases();
									if (databases != null)
									{
										for (int j = 0; j < databases.Count; j++)
										{
											if (databases[j].dbname.Equals(profile[i].ext_db_database_name, StringComparison.InvariantCultureIgnoreCase))
											{
												ext_database = databases[j];
												break;
											}
										}
									}
								}

								// Tabelle ermitteln
								if (ext_database != null)
								{
									List<IAutoIndexDataSource.Table> tables = autoindex_datasource.GetTables(ext_database);
									if (tables != null)
									{
										for (int j = 0; j < tables.Count; j++)
										{
											// A schema of "*" accepts any schema. Otherwise the
											// schema and the table name must both match, ignoring
											// case, and the first table that matches wins.
											if(profile[i].ext_db_schema_name.Equals("*") || profile[i].ext_db_schema_name.Equals(tables[j].schema, StringComparison.InvariantCultureIgnoreCase))
											if (profile[i].ext_db_table_name.Equals(tables[j].tabname, StringComparison.InvariantCultureIgnoreCase))
											{
												ext_table = tables[j];
												break;
											}
										}
									}
								}

								// A missing failure basket counts as an error only when a GUID was
								// configured. With an empty or null GUID, misses simply stay in
								// the archive.
								bool fault_briefkorb_fehlt = ((profile[i].misserfolg_verschieben_in_briefkorb_guid != null) && (profile[i].misserfolg_verschieben_in_briefkorb_guid != String.Empty) && (filecabinet_fault == null));

								// In this branch the post program, the status reset, the closing
								// of the driver and the emptying of the temp folder are not
								// reached for this profile. The loop then moves on to the next
								// profile.
								if ((filecabinet == null) || (autoindex_datasource == null) || (autoindex_datasource_opened == false) || (ext_database == null) || (ext_table == null) || fault_briefkorb_fehlt)
								{
									Console.WriteLine("-> Einstellungen sind fehlerhaft!");
									Console.WriteLine("   -> Archiv: " + (filecabinet != null ? "OK" : "ERROR!"));
									Console.WriteLine("   -> Treiber: " + (autoindex_datasource != null ? "OK" : "ERROR!"));
									if (autoindex_datasource != null)
									{
										Console.WriteLine("   -> Datenbankverbindung: " + (autoindex_datasource_opened ? "OK" : "ERROR!"));
										if (autoindex_datasource_opened)
										{
											Console.WriteLine("   -> Datenbank: " + (ext_database != null ? "OK" : "ERROR!"));
											if (ext_database != null)
											{
												Console.WriteLine("   -> Tabelle: " + (ext_table != null ? "OK" : "ERROR!"));
											}
										}
									}
									Console.WriteLine("   -> Misserfolg Briefkorb: " + (!fault_briefkorb_fehlt ? "OK" : "ERROR!"));
									Remoting.parent.status_no = 1;
									// Appends to the last status text, which here is the database
									// connection text.
									Remoting.parent.status_text += " (ERROR!)";
									Remoting.parent.status_exception = new CalreTo.Remoting.StatusException("Die Einstellungen von Profil: \"" + profile[i].profilname + "\" sind fehlerhaft. Bitte überprüfen sie die Profilkonfiguration!");
								}
								else
								{
									// -------------------------------------------
									//  Dokumente suchen
									// -------------------------------------------

									Remoting.parent.status_no = 1;
									Remoting.parent.status_text = "Zu indexierende Dokumente suchen...";
									Remoting.parent.status_percent = 0;
									Console.WriteLine("[" + DateTime.Now.ToString() + "][" + i.ToString() + "]: Zu indexierende Dokumente suchen...");

									// Expression bauen
									DialogExpression expression = new DialogExpression();
									expression.Operation = DialogExpressionOperation.And;
									expression.Condition = new List<DialogExpressionCondition>();
									// A single query returns at most 10000 documents.
									expression.Count = 10000;
									for (int j = 0; j < profile[i].suche_zuweisungen.Count; j++)
									{
										CalreTo.Remoting.Zuweisung zuweisung = profile[i].suche_zuweisungen[j];
										// Only fixed values are allowed as archive search
										// conditions, and every condition is combined with And.
										if (zuweisung.zuweisungsart == Feld_Zuweisungsart.fester_wert)
										{
											expression.Condition.Add(new DialogExpressionCondition()
											{
												DBName = zuweisung.dbfieldname,
												Value = new List<string>() { zuweisung.wert }
											});
										}
										else {
											// This throw leaves the profile loop through the outer
											// catch, so the remaining profiles are skipped, but
											// the logout still runs.
											throw new Exception("Zuweisungsart: \"" + zuweisung.zuweisungsart.ToString() + "\" ist nicht zulässig.");
										}
									}

									// The search goes through the archive's custom search dialog,
									// using the conditions built above.
									DocumentsQueryResult ResultList = filecabinet.GetDialogFromCustomSearchRelation().Query.PostToDialogExpressionRelationForDocumentsQueryResult(expression);
									// With no matches only a log line is written. The post program
									// and the cleanup still run.
									if (ResultList.Items.Count > 0)
									{
										Remoting.parent.status_text = "[?/?]: Dokument wird indexiert...";
										Remoting.parent.status_percent = 0;
										Console.WriteLine("[" + DateTime.Now.ToString() + "][" + i.ToString() + "]: Dokumente werden indexiert... (" + ResultList.Items.Count + " Dokumente)");

										// dok_erfolg counts hits whose index patch went through.
										// dok_fehler counts documents whose patch threw.
										int dok_erfolg = 0, dok_fehler = 0;

										// Fieldinfo vom Table holen
										List<IAutoIndexDataSource.Field> ext_table_fieldinfo = autoindex_datasource.GetFields(ext_table);

										// Zuweisungen vorverarbeiten
										List<CalreTo.Remoting.Zuweisung> datenbank_suche_zuweisungen = profile[i].verknuepfung_zuweisungen;

										// Durchlaufe alle DWDOCIDs
										for (int i4 = 0; i4 < ResultList.Items.Count; i4++)
										{
											// Sent once per document, so a long batch keeps
											// reporting to the monitor.
											ThreadMonitor.Update();

											// Becomes true when a row was read. It is set back to
											// false if patching the index throws, and it then
											// decides which basket the document goes to.
											bool treffer = false;
											Remoting.parent.status_text = "[" + (i4 + 1).ToString() + "/" + ResultList.Items.Count.ToString() + "]: Dokument wird indexiert...";
											// Integer division: document 3 of 8 gives 300 / 8 = 37
											// percent.
											Remoting.parent.status_percent = (short)(((i4 + 1) * 100) / ResultList.Items.Count);

											Document document = ResultList.Items[i4];

											// -------------------------------------------
											//  Suche in der Datenbank ausführen.
											// -------------------------------------------

											List<IAutoIndexDataSource.Value> datenbank_suche_werte = new List<IAutoIndexDataSource.Value>();
											for (int j = 0; j < datenbank_suche_zuweisungen.Count; j++)
											{
												IAutoIndexDataSource.Field? field = null;
												// The profile's column name is matched to the
												// table's field info, ignoring case. An unknown
												// column adds no value for this assignment.
												for (int this_value = 0; this_value < ext_table_fieldinfo.Count; this_value++)
												{
													if (ext_table_fieldinfo[this_value].fieldname.Equals(datenbank_suche_zuweisungen[j].dbfieldname, StringComparison.InvariantCultureIgnoreCase))
													{
														field = ext_table_fieldinfo[this_value];
														break;
													}
												}

												if (field != null)
												{
													switch (datenbank_suche_zuweisungen[j].zuweisungsart)
													{
														case Feld_Zuweisungsart.fester_wert:
															datenbank_suche_werte.Add(new IAutoIndexDataSource.Value()
															{
																field = field,
																value = datenbank_suche_zuweisungen[j].wert
															});
															break;

														case Feld_Zuweisungsart.db_feld:
															// Here the profile value names a document field; if
															// the document has no such field, no search value is
															// added and the document counts as not found.
															for (int this_value = 0; this_value < document.Fields.Count; this_value++)
															{
																if (document.Fields[this_value].FieldName.Equals(datenbank_suche_zuweisungen[j].wert, StringComparison.InvariantCultureIgnoreCase))
																{
																	datenbank_suche_werte.Add(new IAutoIndexDataSource.Value()
																	{
																		field = field,
																		value = document.Fields[this_value].Item
																	});
																	break;
																}
															}
															break;

														default:
															// An unsupported assignment type aborts the whole
															// run through the outer catch.
															throw new Exception("Zuweisungsart: \"" + datenbank_suche_zuweisungen[j].zuweisungsart.ToString() + "\" ist nicht zulässig.");
													}
												}
											}

											// Zu mappende Felder
											List<Tools.Field> tomap_fields = new List<Tools.Field>();

											// Read from Database
											autoindex_datasource.StartReader(ext_table, datenbank_suche_werte);
											// Only the first row returned by the reader is used
											// for the success assignments. A condition that could not
											// be formed (column or document field missing) finds no row.
											if ((datenbank_suche_werte.Count == datenbank_suche_zuweisungen.Count) && autoindex_datasource.Read())
											{
												// Zuweisungen vorverarbeiten
												List<CalreTo.Remoting.Zuweisung> datenbank_erfolg_zuweisungen = profile[i].zuweisung_erfolg_zuweisungen;

												// Erfolgreich
												for (int j = 0; j < datenbank_erfolg_zuweisungen.Count; j++)
												{
													// The success assignments fill tomap_fields from the
													// current row. For db_feld, wert holds a column name
													// of the external table, not a value.
													switch (datenbank_erfolg_zuweisungen[j].zuweisungsart)
													{
														case Feld_Zuweisungsart.fester_wert:
															tomap_fields.Add(new Tools.Field()
															{
																dbfieldname = datenbank_erfolg_zuweisungen[j].dbfieldname,
																wert = datenbank_erfolg_zuweisungen[j].wert,
															});
															break;

														case Feld_Zuweisungsart.leer:
															tomap_fields.Add(new Tools.Field()
															{
																dbfieldname = datenbank_erfolg_zuweisungen[j].dbfieldname,
																wert = null
															});
															break;

														// DateTime.Now is taken when each document is
														// processed, so the documents of one batch get
														// different timestamps.
														case Feld_Zuweisungsart.zeitstempel:
															tomap_fields.Add(new Tools.Field()
															{
																dbfieldname = datenbank_erfolg_zuweisungen[j].dbfieldname,
																wert = DateTime.Now,
															});
															break;

														case Feld_Zuweisungsart.db_feld:

															IAutoIndexDataSource.Field? field = null;
															for (int this_value = 0; this_value < ext_table_fieldinfo.Count; this_value++)
															{
																if (ext_table_fieldinfo[this_value].fieldname.Equals(datenbank_erfolg_zuweisungen[j].wert, StringComparison.InvariantCultureIgnoreCase))
																{
																	field = ext_table_fieldinfo[this_value];
																	break;
																}
															}

															// An unknown column, DBNull or a null result adds no
															// entry, so that index field is not part of the
															// patch.
															if ((field != null) && (autoindex_datasource.IsDBNull(field) == false))
															{
																object? val = autoindex_datasource.GetData(field);
																if(val != null)
																{
																	tomap_fields.Add(new Tools.Field()
																	{
																		dbfieldname = datenbank_erfolg_zuweisungen[j].dbfieldname,
																		wert = val
																	});
																}
															}
															break;

														default:
															throw new Exception("Zuweisungsart: \"" + datenbank_erfolg_zuweisungen[j].zuweisungsart.ToString() + "\" ist nicht zulässig.");
													}
												}

												treffer = true;
											}
											else {

												// Zuweisungen vorverarbeiten
												List<CalreTo.Remoting.Zuweisung> datenbank_misserfolg_zuweisungen = profile[i].zuweisung_misserfolg_zuweisungen;

												// Misserfolg
												for (int j = 0; j < datenbank_misserfolg_zuweisungen.Count; j++)
												{
													// The miss assignments allow only fixed values and
													// empty. A db_feld or timestamp assignment here
													// throws and ends the whole run.
													switch (datenbank_misserfolg_zuweisungen[j].zuweisungsart)
													{
														case Feld_Zuweisungsart.fester_wert:
															tomap_fields.Add(new Tools.Field()
															{
																dbfieldname = datenbank_misserfolg_zuweisungen[j].dbfieldname,
																wert = datenbank_misserfolg_zuweisungen[j].wert
															});
															break;

														case Feld_Zuweisungsart.leer:
															tomap_fields.Add(new Tools.Field()
															{
																dbfieldname = datenbank_misserfolg_zuweisungen[j].dbfieldname,
																wert = null
															});
															break;

														default:
															throw new Exception("Zuweisungsart: \"" + datenbank_misserfolg_zuweisungen[j].zuweisungsart.ToString() + "\" ist nicht zulässig.");
													}
												}
											}
											// Called for every document because StartReader was
											// called for every document, including the ones where
											// Read was skipped.
											autoindex_datasource.EndReader();

											// ---------------------------------------
											// Zuweisungen sind jetzt in: tomap_fields
											// ---------------------------------------

											// -------------------------------------------
											//  Indexierung ausführen.
											// -------------------------------------------

											if (tomap_fields.Count > 0)
											{
												// Any exception from building or sending the patch
												// marks the document as an error instead of ending
												// the run.
												try
												{
													DocumentIndexFields patch_indexfields = new DocumentIndexFields()
													{
														Field = new List<DocumentIndexField>()
													};

													List<Tools.Table> patch_tables = new List<Tools.Table>();
													foreach (Tools.Field field in tomap_fields)
													{
														// The field definition tells whether the name
														// addresses a column of a table field. If so, it
														// gives the table field's and the column's names.
														CalreTo.Shared.Shared_Tools.FieldDefinition fieldDefinition = CalreTo.Shared.Shared_Tools.GetFieldDefinition(field.dbfieldname);

														if (!fieldDefinition.is_table)
														{
															try
															{
																// A failure on one plain field is logged and that
																// field is left out. The other fields are still
																// patched.
																DocumentIndexField patch_indexfield = Tools.GetDocumentIndexField(filecabinet, field.dbfieldname, field.wert, profile[i].trennzeichen);
																patch_indexfields.Field.Add(patch_indexfield);
															}
															catch(Exception)
															{
																Console.WriteLine("[" + DateTime.Now.ToString() + "]: Fehler beim Setzen der Metadaten.\r\n-> DbFieldName: " + field.dbfieldname + " Wert: " + field.wert);
															}
														}
														else {
															// Sammeln und beim Schluss speichern.
															Tools.Table? table = null;
															// Columns are grouped per table field, ignoring
															// case, so each table field gets a single merged
															// entry.
															foreach (Tools.Table t in patch_tables)
															{
																if (t.dbfieldname.Equals(fieldDefinition.dbfieldname_field, StringComparison.InvariantCultureIgnoreCase))
																{
																	table = t;
																	break;
																}
															}

															if (table == null)
															{
																table = new Tools.Table()
																{
																	dbfieldname = fieldDefinition.dbfieldname_field
																};
																patch_tables.Add(table);
															}

															// Spalte einfügen
															Tools.Table_Column column = new Tools.Table_Column()
															{
																dbfieldname = fieldDefinition.dbfieldname_column
															};
															// Each mapped value becomes one column holding at
															// most one string. A null value adds the column with
															// no value.
															if (field.wert != null)
															{
																column.werte.Add(field.wert.ToString());
															}
															table.columns.Add(column);
														}
													}

													// Tabellen patchen
													if (patch_tables.Count > 0)
													{
														// The document is reloaded before its current table
														// contents are read for the merge below. The
														// reloaded object is also the one that receives the
														// patch.
														document = document.GetDocumentFromSelfRelation();

														foreach (Tools.Table table in patch_tables)
														{
															try
															{
																Tools.Table? table_cur = Tools.GetTable(document, table.dbfieldname);
																// The merge combines the stored table with the
																// collected columns. A failure here skips only that
																// table and leaves a warning.
																Tools.Table table_merg = Tools.MergeTables(true, table_cur, table);
																DocumentIndexField patch_indexfield = Tools.GetDocumentIndexField(filecabinet, table_merg, profile[i].trennzeichen);
																patch_indexfields.Field.Add(patch_indexfield);
															}
															catch (Exception ex)
															{
																Console.WriteLine("[" + DateTime.Now.ToString() + "][" + i.ToString() + "]: Warnung: " + ex.Message);
															}
														}
													}

													// Patchen
													document.PutToFieldsRelationForDocumentIndexFields(patch_indexfields);

													// Only a hit counts as success. A miss that was
													// patched with its miss values adds to neither
													// counter.
													if (treffer)
													{
														dok_erfolg++;
													}
												}
												catch(Exception ex)
												{
													// Resetting treffer sends the document to the
													// failure basket, if one is configured.
													Console.WriteLine("-> Das Dokument: " + document.Id + " konnte nicht indexiert werden.\r\n  -> " + ex.Message);
													dok_fehler++;
													treffer = false;
												}
											}

											// -------------------------------------------
											//  Verschieben der Dokumente
											// -------------------------------------------

											if (treffer && (filecabinet_success != null))
											{
												// Erfolgreich verschieben
												DocumentsTransferInfo info = new DocumentsTransferInfo()
												{
													Documents = new List<Document>() { document.GetDocumentFromSelfRelation() },
													SourceFileCabinetId = filecabinet.Id,
													KeepSource = false
												};

												// A document whose index patch threw is not moved
												// here, because the catch resets treffer.
												Tools.RepairSystemIndexFields(filecabinet_success.PostToTransferRelationForDocumentsQueryResult(info).Items[0]);
											}
											// treffer does not change between the two checks, so
											// at most one of the two moves happens. With no
											// matching basket the document stays in the archive.
											if (!treffer && (filecabinet_fault != null))
											{
												// Misserfolg verschieben
												DocumentsTransferInfo info = new DocumentsTransferInfo()
												{
													Documents = new List<Document>() { document.GetDocumentFromSelfRelation() },
													SourceFileCabinetId = filecabinet.Id,
													KeepSource = false
												};

												Tools.RepairSystemIndexFields(filecabinet_fault.PostToTransferRelationForDocumentsQueryResult(info).Items[0]);
											}
										}

										// The miss figure is what remains. For example, 10
										// documents with 6 successes and 1 error give 3. A hit
										// with no assignments is moved but counted here, because
										// dok_erfolg grows only after a patch.
										Console.WriteLine("-> Erfolg: " + dok_erfolg.ToString() + "   Misserfolg: " + (ResultList.Items.Count - dok_erfolg - dok_fehler).ToString() + "   Fehler: " + dok_fehler.ToString());
									}
									else
									{
										Console.WriteLine("[" + DateTime.Now.ToString() + "][" + i.ToString() + "]: Es wurden keine zu indexierenden Dokumente gefunden.");
									}

									// -------------------------------------------
									// Run Application: Post
									// -------------------------------------------

									if (profile[i].runapp_post_filename.Length > 0)
									{
										// As with the pre program, the timeout goes to the monitor
										// before the start, and the plain Update follows once the
										// program has ended.
										ThreadMonitor.Update((uint)profile[i].runapp_post_timeout);

										string RunAs_UserName = profile[i].runapp_runas_enabled ? profile[i].runapp_runas_domain + "\\" + profile[i].runapp_runas_username : "Dienstkonto";

										Remoting.parent.status_no = 1;
										Remoting.parent.status_text = "Programm ausführen...";
										Remoting.parent.status_percent = 100;

										Console.WriteLine("[" + DateTime.Now.ToString() + "][" + i.ToString() + "]: Programm wird gestartet...");
										Console.WriteLine("-> Benutzerkonto: " + RunAs_UserName);
										Console.WriteLine("-> Filename: " + profile[i].runapp_post_filename);
										Console.WriteLine("-> Arguments: " + profile[i].runapp_post_args);
										Console.WriteLine("-> Timeout: " + profile[i].runapp_post_timeout.ToString() + "s ");

										Exception? ex = null;
										Tools.StartProcess_ReturnCode ret = Tools.StartProcess(profile[i].runapp_runas_enabled ? profile[i].runapp_runas_domain : null, profile[i].runapp_runas_enabled ? profile[i].runapp_runas_username : null, profile[i].runapp_runas_enabled ? profile[i].runapp_runas_password : null, profile[i].runapp_post_filename, profile[i].runapp_post_args, profile[i].runapp_post_timeout, out ex);

										Console.WriteLine("[" + DateTime.Now.ToString() + "][" + i.ToString() + "]: Programm wurde beendet.");
										Console.WriteLine("-> Code: " + ((int)ret).ToString() + " (" + Tools.ReturnCodeToString(ret) + ")");
										if (ex != null)
										{
											// Reported like the pre program; the cleanup below
											// still runs.
											Remoting.parent.status_exception = new CalreTo.Remoting.StatusException("Programm ausführen (Post-AutoIndex):\r\n" + ex.Message);
											Console.WriteLine("-> Exception: " + ex.Message);
										}

										ThreadMonitor.Update();
									}

									// Status wieder zurücksetzen.
									Remoting.parent.status_no = 0;
									// The status goes back to idle after each fully processed
									// profile, before the next profile sets it again.
									Remoting.parent.status_profil = "";
									Remoting.parent.status_text = "inaktiv";
									Remoting.parent.status_percent = 0;

									// Datenbankverbindung schliessen.
									autoindex_datasource.CloseConnection();
									// The driver is closed per profile, and the next profile loads
									// a new one.
									autoindex_datasource.Dispose();

									// -------------------------------------------
									// Leere das Temp-Verzeichnis
									// -------------------------------------------

									Console.Write("[" + DateTime.Now.ToString() + "][" + i.ToString() + "]: Temp-Ordner wird geleert... ");
									// Empties the driver's scratch folder so that files do not
									// pile up from one profile to the next.
									Console.WriteLine(CalreTo.Shared.Shared_Tools.TruncatePath(temp_pfad, true, true) ? "OK!" : "ERROR!");
								}
							}
						}
					}
					catch (Exception ex)
					{
						// Any exception that escapes the profile loop ends it. Remaining profiles
						// are skipped, and the logout below still runs.
						Console.WriteLine("[" + DateTime.Now.ToString() + "]: Exception!!!\r\n-> " + ex.Message);
						Remoting.parent.status_no = 0;
						Remoting.parent.status_text += " (ERROR!)";
						Remoting.parent.status_exception = new CalreTo.Remoting.StatusException(ex.Message);
					}

					// -------------------------------------------
					// DocuWare-Logout
					// -------------------------------------------

					if (connection != null)
					{
						Console.WriteLine("[" + DateTime.Now.ToString() + "]: DocuWare-Logout.");
						try
						{
							// A logout failure is reported like a run failure and does not stop
							// the rest of the cleanup.
							DocuWareHelper.Logout();
						}
						catch (Exception ex)
						{
							Console.WriteLine("[" + DateTime.Now.ToString() + "]: Exception!!!\r\n-> " + ex.Message);
							Remoting.parent.status_no = 0;
							Remoting.parent.status_text += " (ERROR!)";
							Remoting.parent.status_exception = new CalreTo.Remoting.StatusException(ex.Message);
						}
					}

					Console.WriteLine("[" + DateTime.Now.ToString() + "]: AutoIndex wurde beendet.");
					ThreadMonitor.Remove();
				}

				// Runs after the lock has been released, so waiting runs are not held up by it.
				Shared.Shared_Tools.RunGC();
			}
		}
	}
}
