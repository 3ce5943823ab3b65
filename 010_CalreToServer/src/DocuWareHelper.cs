/*
 * Keeps one shared DocuWare connection and a cache of its file cabinets and baskets, with all
 * access guarded by lock_obj. Login reuses the connection unless the login settings have changed,
 * in which case it resets and reconnects. GetFileCabinet fills the cabinet cache on first use once
 * a connection exists. Logout only marks the connection as pending. PerformHeartBeat disconnects
 * and resets it 15 seconds later, and a Login in between cancels the pending logout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DW = DocuWare.Platform.ServerClient;
using CalreTo.Remoting;
using CalreTo.Shared;
using CalreTo.Shared.Extensions;

namespace CalreTo.Server
{
    static class DocuWareHelper
    {

        #region Methods



        internal static DW.ServiceConnection Login()
        {
            lock ( lock_obj )
            {
                // Cancels any pending logout so the heartbeat cannot disconnect the connection
                // this call returns.
                last_logout_second = -1;

                // If the login data has changed since then, a new connection is established.
                var config = Config.me;
                // Joining base URL, organization, user and password gives one key, so a change in
                // any of them makes it differ from sc_login.
                string login = string.Join("\n", config.docuware_login_ps_baseurl, config.docuware_login_org, config.docuware_login_username, config.docuware_login_password);
                if ( sc != null && login != sc_login )
                {
                    // Clears the connection and the cabinet cache, so the branch below reconnects
                    // with the new settings.
                    Reset();
                }

                if ( sc == null )
                {
                    Console.WriteLine("[" + DateTime.Now.ToString() + "][DocuWareHelper.Login]: Verbindung zu DocuWare hestellen.");

                    Uri uri = new Uri(config.docuware_login_ps_baseurl.TrimEnd('/') + "/docuware/platform");
                    string username = config.docuware_login_username;
                    string password = config.docuware_login_password;
                    string organization = config.docuware_login_org;

                    var message_handler = HttpMessageRetryHandler.Create();
                    var user_agent = Service.server_version.UserAgent;

                    sc = Shared_Extensions_Tools.ServiceConnection_Create(uri, username, password, organization, null, message_handler, user_agent);
                    sc_login = login;
                }
                else
                {
                    Console.WriteLine("[" + DateTime.Now.ToString() + "][DocuWareHelper.Login]: Vorhandene Verbindung zu DocuWare wird genutzt.");
                }

                return sc;
            }
        }

        internal static DW.FileCabinet GetDefaultWebBasket()
        {
            return GetFileCabinet("*", FileCabinetInfo_Typ.Briefkorb);
        }

        internal static DW.FileCabinet GetFileCabinet(string id, FileCabinetInfo_Typ typ)
        {
            lock ( lock_obj )
            {
                // A null or empty id returns null before the connection is even checked.
                if ( id == null || id.Length <= 0 ) return null;

                DW.FileCabinet filecabinet = null;

                // Without a connection this returns null and leaves the cache unloaded, so Login
                // must run first.
                if ( sc != null )
                {
                    if ( filecabinetinfos == null )
                    {
                        filecabinetinfos = new List<FileCabinetInfo>();
                        
                        // Only the first organization of the connection is read.
                        foreach ( var fc in sc.Organizations[0].GetFileCabinetsFromFilecabinetsRelation().FileCabinet )
                        {
                            filecabinetinfos.Add(new FileCabinetInfo() { Typ = fc.IsBasket ? FileCabinetInfo_Typ.Briefkorb : FileCabinetInfo_Typ.Archiv, FileCabinet = fc, Default = fc.Default, SelfRelation = false });
                        }

                        Console.WriteLine("[" + DateTime.Now.ToString() + "][DocuWareHelper.GetFileCabinet]: Alle Archive und Briefkörbe laden.");
                    }

                    FileCabinetInfo fcinfo = null;

                    // "*" picks the first cabinet of the requested type that is flagged as
                    // default, as GetDefaultWebBasket does for baskets.
                    if ( !id.Equals("*") )
                    {
                        fcinfo = filecabinetinfos.Where(f => f.FileCabinet.Id.Equals(id,StringComparison.InvariantCultureIgnoreCase) && f.Typ.Equals(typ)).FirstOrDefault();
                    }
                    else
                    {
                        fcinfo = filecabinetinfos.Where(f => f.Default && f.Typ.Equals(typ)).FirstOrDefault();
                    }

                    if ( fcinfo != null )
                    {
                        // An archive entry is replaced by its self-relation on first lookup, and
                        // the flag stops it being fetched again; baskets are used as listed.
                        if ( fcinfo.Typ == FileCabinetInfo_Typ.Archiv && !fcinfo.SelfRelation )
                        {
                            fcinfo.FileCabinet = fcinfo.FileCabinet.GetFileCabinetFromSelfRelation();
                            fcinfo.SelfRelation = true;

                            Console.WriteLine("[" + DateTime.Now.ToString() + "][DocuWareHelper.GetFileCabinet]: SelfRelation vom Archiv: \"" + fcinfo.FileCabinet.Name + "\" ermitteln.");
                        }

                        filecabinet = fcinfo.FileCabinet;
                    }
                }

                return filecabinet;
            }
        }

        private class FileCabinetInfo
        {
            public FileCabinetInfo_Typ Typ;
            public DW.FileCabinet FileCabinet;
            public bool Default;
            public bool SelfRelation;
        }

        internal enum FileCabinetInfo_Typ
        {
            Archiv = 1,
            Briefkorb = 2
        }

        internal static void Logout()
        {
            lock ( lock_obj )
            {
                if ( sc != null )
                {
                    // Only the second of the minute is stored; the actual disconnect is left to
                    // PerformHeartBeat.
                    last_logout_second = DateTime.Now.Second;

                    Console.WriteLine("[" + DateTime.Now.ToString() + "][DocuWareHelper.Logout]: Logout für die vorhandene Verbindung zu DocuWare wird vorgemerkt.");
                }
            }
        }

        /// <summary>
        /// Takes no lock of its own; Login and PerformHeartBeat call it while holding lock_obj.
        /// </summary>
        internal static void Reset(bool show_message = true)
        {
            sc = null;
            filecabinetinfos = null;

            last_logout_second = -1;

            if ( show_message ) Console.WriteLine("[" + DateTime.Now.ToString() + "][DocuWareHelper.Reset]: Reset wurde durchgeführt.");
        }

        internal static void PerformHeartBeat()
        {
            lock ( lock_obj )
            {
            try
            {
                // Read once into a local; lock_obj keeps Login, Logout and GetFileCabinet out
                // during this check.
                int l = last_logout_second;

                if ( l >= 0 )
                {
                    // Elapsed seconds are taken modulo a minute: logout at second 55, now at
                    // second 5, gives -50 + 60 = 10, so no disconnect yet; at second 10 it gives
                    // 15 and the connection is closed. A gap of 70 seconds also reads as 10.
                    int d = DateTime.Now.Second - l;
                    d = d < 0 ? d + 60 : d;

                    if ( d >= 15 )
                    {
                        Console.WriteLine("[" + DateTime.Now.ToString() + "][DocuWareHelper.PerformHeartBeat]: Verbindung zu DocuWare wird beendet.");

                        sc.Disconnect();

                        Reset(false);

                        Shared_Tools.RunGC();
                    }
                }
            }
            catch ( Exception ex )
            {
                Console.WriteLine("[" + DateTime.Now.ToString() + "][DocuWareHelper.PerformHeartBeat]: Exception:\r\n-> " + ex.Message);

                // If the disconnect throws, the state is still cleared, so the next Login builds a
                // fresh connection.
                Reset(false);
            }
            }
        }
        
        #endregion

        #region Variables

        /// <summary>
        /// sc_login holds the settings key that sc was created with, and filecabinetinfos is the
        /// cabinet cache, which stays null until it is loaded.
        /// </summary>
        private static DW.ServiceConnection sc = null;
        private static string sc_login = null;
        private static List<FileCabinetInfo> filecabinetinfos = null;
        /// <summary>
        /// -1 means no logout is pending; any other value is the second at which Logout was called.
        /// </summary>
        private static volatile int last_logout_second = -1;

        private static readonly object lock_obj = new object();

        #endregion
    }
}
