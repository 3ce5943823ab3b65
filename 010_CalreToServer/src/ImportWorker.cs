using CalreTo.Data.SDK;
using CalreTo.Remoting;
using CalreTo.Shared;
using CalreTo.Shared.Extensions;
using System.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Threading;
using DWFileCabinet = DocuWare.Platform.ServerClient.FileCabinet;
using DWServiceConnection = DocuWare.Platform.ServerClient.ServiceConnection;
using DWDocumentIndexField = DocuWare.Platform.ServerClient.DocumentIndexField;
using DWEasyFileUploadExtensions = DocuWare.Platform.ServerClient.EasyFileUploadExtensions;

namespace CalreTo.Server
{
    class ImportWorker
    {
        #region Classes

        private class Worker
        {
            internal Worker(List<ImportProfil> profile)
            {
                this.profile = profile;
            }

            internal void Start()
            {
                thread = new Thread(WorkerThread);

                thread.Start();
            }

            private void WorkerThread()
            {
                if ( profile.Count <= 0 ) return;

                lock ( Service.lock_obj )
                {
                    ThreadMonitor.Add();

                    DWServiceConnection sc = null;

                    var licinfo = ((Config)Config.me).GetLicenseInfos();

                    Console.WriteLine("[" + DateTime.Now.ToString() + "]: Import wurde gestartet.");

                    try
                    {
                        if ( !Directory.Exists(temp_pfad) ) Directory.CreateDirectory(temp_pfad);

                        DWFileCabinet default_basket = null;

                        for ( int pi = 0; pi < profile.Count; pi++ )
                        {
                            ThreadMonitor.Update();

                            ImportProfil p = profile[pi];

                            if ( p.aktiv )
                            {
                                Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "]: Aktives Profil: " + p.profilname);

                                Remoting.parent.status_profil = p.profilname;

                                IImportDataSource connector = null;

                                string[] dlls = Directory.GetFiles(Shared_Tools.GetProgPath() + @"\.", Const.IDataSource_Assembly_SearchPattern);

                                for ( int dllindex = 0; dllindex < dlls.Length; dllindex++ )
                                {
                                    string dll = dlls[dllindex];

                                    try
                                    {
                                        Type[] types = Assembly.LoadFrom(dll).GetTypes();

                                        for ( int typeindex = 0; typeindex < types.Length; typeindex++ )
                                        {
                                            Type type = types[typeindex];

                                            if ( type.BaseType == typeof(IImportDataSource) && type.Namespace.Equals(p.ext_im_connector, StringComparison.InvariantCultureIgnoreCase) )
                                            {
                                                connector = (IImportDataSource)Activator.CreateInstance(type, new object[] { new IDataSource.PerformHeartBeat_Delegate(ThreadMonitor.Update) });
                                                
                                                if ( !connector.LicenseLevels.Contains(licinfo.license_level_import) )
                                                {
                                                    connector = null;
                                                }
                                                else
                                                {
                                                    connector.SetConfig(p.ext_im_connector_config);

                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    catch ( Exception ex )
                                    {
#if DEBUG
                                        Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "]: Exception!: " + dll + "\r\n-> " + ex.Message);
#endif
                                    }

                                    if ( connector != null ) break;
                                }

                                if ( connector != null )
                                {
                                    Remoting.parent.status_no = 1;
                                    Remoting.parent.status_text = "Konnektor wird konfiguriert...";
                                    Remoting.parent.status_percent = 0;

                                    Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "]: Konnektor wird konfiguriert.");

                                    List<IImportDataSource.Zuweisung_Anfrage> zuweisungen_request = new List<IImportDataSource.Zuweisung_Anfrage>();

                                    foreach ( Zuweisung z in p.zuweisungen )
                                    {
                                        IImportDataSource.Zuweisung_Anfrage zr = null;

                                        switch ( z.zuweisungsart )
                                        {
                                            case Feld_Zuweisungsart.db_feld:
                                                zr = new IImportDataSource.Zuweisung_Anfrage(z.dbfieldname, IImportDataSource.Zuweisung_Anfrage_Zuweisungsart.db_feld, z.wert);

                                                break;

                                            case Feld_Zuweisungsart.tagesdatum:
                                                zr = new IImportDataSource.Zuweisung_Anfrage(z.dbfieldname, IImportDataSource.Zuweisung_Anfrage_Zuweisungsart.fester_wert, DateTime.Now.ToString("d"));

                                                break;

                                            case Feld_Zuweisungsart.zeitstempel:
                                                zr = new IImportDataSource.Zuweisung_Anfrage(z.dbfieldname, IImportDataSource.Zuweisung_Anfrage_Zuweisungsart.fester_wert, DateTime.Now);

                                                break;

                                            case Feld_Zuweisungsart.fester_wert:
                                                zr = new IImportDataSource.Zuweisung_Anfrage(z.dbfieldname, IImportDataSource.Zuweisung_Anfrage_Zuweisungsart.fester_wert, z.wert);

                                                break;

                                            default:
                                                Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "]: -> Ungültige Zuweisungsart: \"" + z.zuweisungsart.ToString() + "\"");
                                                break;
                                        }

                                        if ( zr != null ) zuweisungen_request.Add(zr);
                                    }

                                    try
                                    {
                                        Shared_Tools.Assert(connector.SetConfig(p.ext_im_connector_config), "Beim Setzen der Einstellungen des Konnektors ist ein Fehler aufgetreten.");
                                        Shared_Tools.Assert(connector.IsConfigValid(), "Die Einstellungen des Konnektors sind ungültig.");

                                        IImportDataSource.Settings settings = new IImportDataSource.Settings(p.archiv_guid, p.basket_guid, zuweisungen_request, temp_pfad);

                                        Shared_Tools.Assert(connector.Init(settings), "Beim Initalisieren des Konnektors ist ein Fehler aufgetreten.");
                                    }
                                    catch ( Exception ex )
                                    {
                                        Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "]: Exception!!!\r\n-> " + ex.Message);

                                        Remoting.parent.status_no = 0;
                                        Remoting.parent.status_text = Remoting.parent.status_text + " (ERROR!)";

                                        Remoting.parent.status_exception = new StatusException(ex.Message);

                                        continue;
                                    }

                                    Remoting.parent.status_no = 1;
                                    Remoting.parent.status_text = "Zu importierende Dokumente ermitteln...";
                                    Remoting.parent.status_percent = 0;

                                    Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "]: Zu importierende Dokumente werden ermittelt.");

                                    int doc_count = connector.GetDocumentCount();

                                    Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "]: Es wurden " + doc_count.ToString() + " Dokumente ermittelt.");
                                
                                    if ( doc_count > 0 )
                                    {
                                        if ( sc == null )
                                        {
                                            Console.WriteLine("[" + DateTime.Now.ToString() + "]: DocuWare-Login.");

                                            Remoting.parent.status_no = 1;
                                            Remoting.parent.status_text = "Verbindung zu DocuWare herstellen...";
                                            Remoting.parent.status_percent = 0;

                                            sc = DocuWareHelper.Login();

                                            try
                                            {
                                                default_basket = DocuWareHelper.GetDefaultWebBasket();

                                                Shared_Tools.Assert(default_basket != null);
                                            }
                                            catch ( Exception )
                                            {
                                                Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "]: Warnung: Der Standardbriefkorb konnte nicht ermittelt werden.");
                                            }
                                        }

                                        for ( int i = 0; i < doc_count; i++ )
                                        {
                                            ThreadMonitor.Update();

                                            Remoting.parent.status_text = "[" + (i+1).ToString() + "/" + doc_count.ToString() + "]: Dokument wird importiert...";
                                            Remoting.parent.status_percent = (short)(((i + 1) * 100) / doc_count);

                                            Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "][" + (i+1).ToString() + "/" + doc_count.ToString() + "]: Dokument wird importiert...");

                                            IImportDataSource.ImportStatus import_status = IImportDataSource.ImportStatus.erfolgreich;

                                            try
                                            {
                                                IImportDataSource.Document document = connector.NextDocument();

                                                Shared_Tools.Assert(document != null, "Der Konnektor hat kein Dokument geliefert!");

                                                DWFileCabinet archive = null;
                                                DWFileCabinet basket = null;

                                                bool default_basket_use = false;

                                                if ( document.archiv_guid != null && document.archiv_guid.Length > 0 )
                                                {
                                                    archive = DocuWareHelper.GetFileCabinet(document.archiv_guid, DocuWareHelper.FileCabinetInfo_Typ.Archiv);

                                                    if ( archive == null )
                                                    {
                                                        Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "]: Warnung: Archiv mit Id: \"" + document.archiv_guid + "\" wurde nicht gefunden.");

                                                        import_status = IImportDataSource.ImportStatus.erfolgreich_mit_fehlern;
                                                    }
                                                }

                                                if ( document.basket_guid != null && document.basket_guid.Length > 0 )
                                                {
                                                    basket = DocuWareHelper.GetFileCabinet(document.basket_guid, DocuWareHelper.FileCabinetInfo_Typ.Briefkorb);

                                                    if ( basket == null )
                                                    {
                                                        Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "]: Warnung: Briefkorb mit Id: \"" + document.basket_guid + "\" wurde nicht gefunden.");

                                                        default_basket_use = true;

                                                        import_status = IImportDataSource.ImportStatus.erfolgreich_mit_fehlern;
                                                    }
                                                }

                                                if ( default_basket_use || (basket == null && archive == null) )
                                                {
                                                    Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "]: Warnung: Der Standardbriefkorb wird für die Ablage genutzt.");

                                                    Shared_Tools.Assert(default_basket != null, "Es ist kein Standardbriefkorb vorhanden. Der Import des Dokuments kann nicht durchgeführt werden.");

                                                    basket = default_basket;

                                                    import_status = IImportDataSource.ImportStatus.erfolgreich_mit_fehlern;
                                                }

                                                List<FileInfo> files = new List<FileInfo>();
                                                List<DWDocumentIndexField> indices = new List<DWDocumentIndexField>();

                                                DWFileCabinet ParentObject = basket != null ? basket : archive;

                                                if ( document.import_files != null )
                                                {
                                                    foreach ( string file in document.import_files )
                                                    {
                                                        Shared_Tools.Assert(Shared_Tools.CheckEffectiveFilePermission(file, FileSystemRights.Delete), "Dokument kann nicht importiert werden, da auf die Eingabedateien nicht genügend Berechtigungen vorhanden sind.");
                                                    }
                                                }

                                                foreach ( string file in document.document_files )
                                                {
                                                    Shared_Tools.Assert(Shared_Tools.CheckEffectiveFilePermission(file, FileSystemRights.ReadData | FileSystemRights.ReadExtendedAttributes | FileSystemRights.ReadAttributes | FileSystemRights.Delete | FileSystemRights.ReadPermissions), "Dokument kann nicht importiert werden, da auf die Eingabedateien nicht genügend Berechtigungen vorhanden sind.");

                                                    files.Add(new FileInfo(file));
                                                }

                                                if ( archive != null )
                                                {
                                                    List<Tools.Table> tables = new List<Tools.Table>();

                                                    foreach ( IImportDataSource.Zuweisung_Antwort z in document.zuweisungen )
                                                    {
                                                        try
                                                        {
                                                            Shared_Tools.FieldDefinition fdef = Shared_Tools.GetFieldDefinition(z.dbfieldname);

                                                            if ( !fdef.is_table )
                                                            {
                                                                DWDocumentIndexField index = Tools.GetDocumentIndexField(archive, fdef.dbfieldname_field, z.werte, (Trennzeichen)document.trennzeichen);

                                                                indices.Add(index);
                                                            }
                                                            else
                                                            {
                                                                Tools.Table table = null;

                                                                foreach ( Tools.Table t in tables )
                                                                {
                                                                    if ( t.dbfieldname.Equals(fdef.dbfieldname_field, StringComparison.InvariantCultureIgnoreCase) )
                                                                    {
                                                                        table = t;
                                                                        break;
                                                                    }
                                                                }

                                                                if ( table == null )
                                                                {
                                                                    table = new Tools.Table() { dbfieldname = fdef.dbfieldname_field };

                                                                    tables.Add(table);
                                                                }

                                                                Tools.Table_Column column = new Tools.Table_Column() { dbfieldname = fdef.dbfieldname_column };
                                                                column.werte.AddRange(z.werte);
                                                                table.columns.Add(column);
                                                            }
                                                        }
                                                        catch ( Exception )
                                                        {
                                                            Console.WriteLine("[" + DateTime.Now.ToString() + "]: Fehler beim Setzen der Metadaten.\r\n-> DbFieldName: " + z.dbfieldname + " Wert: " + z.werte[0]?.ToString());

                                                            import_status = IImportDataSource.ImportStatus.erfolgreich_mit_fehlern;
                                                        }
                                                    }

                                                    foreach ( Tools.Table t in tables )
                                                    {
                                                        try
                                                        {
                                                            DWDocumentIndexField index = Tools.GetDocumentIndexField(archive, t, (Trennzeichen)document.trennzeichen);

                                                            indices.Add(index);
                                                        }
                                                        catch ( Exception ex )
                                                        {
                                                            Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "]: Warnung: " + ex.Message);

                                                            import_status = IImportDataSource.ImportStatus.erfolgreich_mit_fehlern;
                                                        }
                                                    }

                                                }

                                                DWEasyFileUploadExtensions.EasyUploadDocument(ParentObject, files.ToArray(), indices.ToArray());

                                                Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "][" + (i+1).ToString() + "/" + doc_count.ToString() + "]: Dokument wurde erfolgreich importiert.");
                                            }
                                            catch ( Exception ex )
                                            {
                                                import_status = IImportDataSource.ImportStatus.kritischer_fehler;

                                                Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "][" + (i+1).ToString() + "/" + doc_count.ToString() + "]: Dokument wurde NICHT erfolgreich importiert.");
                                                Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "][" + (i+1).ToString() + "/" + doc_count.ToString() + "]: -> " + ex.Message);
                                            }

                                            Console.Write("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "][" + (i+1).ToString() + "/" + doc_count.ToString() + "]: Importstatus: \"" + import_status.ToString() + "\" wird zurückgemeldet... ");

                                            try
                                            {
                                                Shared_Tools.Assert(connector.SetImportStatus(import_status), "Beim Zurückmelden des Status ist ein Fehler aufgetreten.");

                                                Console.WriteLine("OK!");
                                            }
                                            catch ( Exception ex )
                                            {
                                                Console.WriteLine("Exception!!!\r\n-> " + ex.Message);
                                            }
                                        }
                                    }

                                    Remoting.parent.status_no = 0;
                                    Remoting.parent.status_profil = "";
                                    Remoting.parent.status_text = "inaktiv";
                                    Remoting.parent.status_percent = 0;

                                    connector.End();
                                    connector.Dispose();
                                }
                                else
                                {
                                    Console.WriteLine("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "]: Exception!!!\r\n-> Der Konnektor konnte nicht gefunden werden.");

                                    Remoting.parent.status_no = 0;
                                    Remoting.parent.status_text = Remoting.parent.status_text + " (ERROR!)";

                                    Remoting.parent.status_exception = new StatusException("Der Konnektor konnte nicht gefunden werden.");
                                }
                                
                                Console.Write("[" + DateTime.Now.ToString() + "][" + pi.ToString() + "]: Temp-Ordner wird geleert... ");

                                Console.WriteLine(Shared_Tools.TruncatePath(temp_pfad, true, true) ? "OK!" : "ERROR!");
                            }
                        }
                    }
                    catch ( Exception ex )
                    {
                        Console.WriteLine("[" + DateTime.Now.ToString() + "]: Exception!!!\r\n-> " + ex.Message);

                        Remoting.parent.status_no = 0;
                        Remoting.parent.status_text = Remoting.parent.status_text + " (ERROR!)";

                        Remoting.parent.status_exception = new StatusException(ex.Message);
                    }

                    if ( sc != null )
                    {
                        Console.WriteLine("[" + DateTime.Now.ToString() + "]: DocuWare-Logout.");

                        try
                        {
                            DocuWareHelper.Logout();
                        }
                        catch ( Exception ex )
                        {
                            Console.WriteLine("[" + DateTime.Now.ToString() + "]: Exception!!!\r\n-> " + ex.Message);

                            Remoting.parent.status_no = 0;
                            Remoting.parent.status_text = Remoting.parent.status_text + " (ERROR!)";

                            Remoting.parent.status_exception = new StatusException(ex.Message);
                        }
                    }

                    Console.WriteLine("[" + DateTime.Now.ToString() + "]: Import wurde beendet.");

                    ThreadMonitor.Remove();
                }

                Shared_Tools.RunGC();
            }

            private Thread thread;

            private List<ImportProfil> profile;
            private string temp_pfad = Shared_Tools.GetProgPath() + @"\Temp\Import";
        }
        
        #endregion
        #region Methods

        internal static void RunOnce(List<ImportProfil> profile)
        {
            LicenseInfos licinfos = ((Config)Config.me).GetLicenseInfos();

            if ( licinfos.license_is_valid )
            {
                if ( !licinfos.license_contains_import )
                {
                    Remoting.parent.status_no = 1;
                    Remoting.parent.status_text = "Lizenzprüfung: Import (ERROR!)";

                    Remoting.parent.status_exception = new StatusException("Das Modul: \"Import\" ist nicht lizenziert.");

                    Console.WriteLine("[" + DateTime.Now.ToString() + "]: Das Modul: \"Import\" ist nicht lizenziert.");

                    return;
                }
            }
            else
            {
                Remoting.parent.status_no = 1;
                Remoting.parent.status_text = "Lizenzprüfung: Import (ERROR!)";

                Remoting.parent.status_exception = new StatusException("Die aktuelle Lizenz ist ungültig.");

                Console.WriteLine("[" + DateTime.Now.ToString() + "]: Die aktuelle Lizenz ist ungültig.");

                return;
            }

            new Worker(profile).Start();
        }

        #endregion
    }
}
