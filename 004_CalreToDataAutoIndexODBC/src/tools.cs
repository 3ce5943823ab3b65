/*
 * Static helpers for the ODBC indexer, with no shared state. A character scan splits a query's
 * select list into column and alias pairs, and a connection's driver file name picks the
 * identifier delimiters and the escape map that EscapeString then applies to literal text. The
 * rest classify data type names as numeric, give Mono a minimal ODBC schema description so
 * GetSchema works, and read system DSN names from the registry.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using CalreTo.Data.SDK;
using CalreTo.Shared;
using Microsoft.Win32;

namespace CalreTo.Data.AutoIndex.ODBC
{
    internal static class Tools
    {
        /// <summary>
        /// One select-list entry: the expression text before AS and the alias after it, empty when
        /// none is given.
        /// </summary>
        internal struct Column
        {
            public string column_name;
            public string column_alias;
        }

        /// <summary>
        /// Example trace: "SELECT a, SUM(b,c) AS 'total' FROM t" yields (a, "") and (SUM(b,c),
        /// total); the comma inside the parentheses does not split, and scanning stops at the first
        /// top-level FROM.
        /// </summary>
        internal static List<Column> GetColumns(string query)
        {
            List<Column> columns = new List<Column>();

            bool select_erkannt = false;
            bool as_erkannt = false;
            short klammerebenen = 0;
            short eckigeklammerebenen = 0;
            string column_wert = "";
            string column_alias = "";

            // CRLF pairs and tabs become spaces so the space-delimited keyword matches below also
            // find keywords at line starts and ends.
            query = query.Replace("\r\n", " ");
            query = query.Replace("\t", " ");

            for (int i = 0; i < query.Length; i++)
            {
                if (select_erkannt == false && Shared_Tools.Substring_StartsWith(query, i, "SELECT ", StringComparison.InvariantCultureIgnoreCase))
                {
                    select_erkannt = true;
                    // Skips "SELECT"; the loop increment then steps over the trailing space, so
                    // scanning resumes at the first select-list character.
                    i += 6;
                }
                else if (select_erkannt == true)
                {
                    // Keywords and commas count only at depth zero, so commas in function calls
                    // and AS or FROM inside bracketed names stay part of the column text.
                    if (klammerebenen == 0 && eckigeklammerebenen == 0)
                    {
                        if (Shared_Tools.Substring_StartsWith(query, i, " FROM ", StringComparison.InvariantCultureIgnoreCase))
                        {
                            select_erkannt = false;
                            GetColumns_InsertToList(columns, ref column_wert, ref column_alias);
                            break;
                        }
                        else if (Shared_Tools.Substring_StartsWith(query, i, " AS ", StringComparison.InvariantCultureIgnoreCase))
                        {
                            as_erkannt = true;
                            // " AS " is four characters: this jump plus the loop increment lands
                            // on the first alias character, and the matched space before AS is
                            // never added to the value.
                            i += 3;
                            continue;
                        }
                        else if (query[i] == ',')
                        {
                            as_erkannt = false;
                            GetColumns_InsertToList(columns, ref column_wert, ref column_alias);
                            continue;
                        }
                    }

                    // Bracket characters are still appended below, so they remain part of the
                    // column text.
                    if (query[i] == '(') { klammerebenen++; }
                    if (query[i] == ')') { klammerebenen--; }

                    if (query[i] == '[') { eckigeklammerebenen++; }
                    if (query[i] == ']') { eckigeklammerebenen--; }

                    if (!as_erkannt) { column_wert += query[i].ToString(); }
                    else { column_alias += query[i].ToString(); }
                }
            }

            // A select list with no top-level FROM runs to the end of the text, so its last entry
            // is flushed here.
            if (select_erkannt)
            {
                select_erkannt = false;
                GetColumns_InsertToList(columns, ref column_wert, ref column_alias);
            }

            return columns;
        }
        /// <summary>
        /// Flushes one entry and resets both buffers through ref for the next; an entry whose value
        /// is blank after trimming is dropped with its alias, e.g. the empty one in "a,,b". The
        /// alias loses surrounding spaces and single quotes, so 'total' becomes total.
        /// </summary>
        static void GetColumns_InsertToList(List<Column> list, ref string wert, ref string alias)
        {
            wert = wert.Trim();
            alias = alias.Trim(' ', '\'');

            if (!String.IsNullOrEmpty(wert)) { list.Add(new Column() { column_name = wert, column_alias = alias }); }

            wert = "";
            alias = "";
        }

        /// <summary>
        /// Per-driver SQL text conventions: the characters placed around identifiers and a map of
        /// substrings to replace in literal text.
        /// </summary>
        internal struct DriverInfos
        {
            internal string delimiter_anfang;
            internal string delimiter_ende;
            internal Dictionary<string, string> escape_zeichen;

            /// <summary>
            /// Null arguments become empty delimiters and a map that doubles single quotes.
            /// </summary>
            internal DriverInfos(string delimiter_anfang = null, string delimiter_ende = null, Dictionary<string, string> escape_zeichen = null)
            {
                this.delimiter_anfang = delimiter_anfang ?? "";
                this.delimiter_ende = delimiter_ende ?? "";
                this.escape_zeichen = escape_zeichen ?? new Dictionary<string, string>()
                { { "'", "''" } };
            }
        }

        internal static DriverInfos GetDriverInfos(OdbcConnection connection)
        {
            // The parameterless new on a struct gives the default value, not the optional-argument
            // constructor. Unknown drivers therefore get empty delimiters and the default escape map.
            DriverInfos rueckgabe = new DriverInfos(null);

            if (connection != null && connection.Driver != null )
            {
                // Versioned file names are folded to one key, e.g. "SQLNCLI11.DLL" becomes
                // "sqlnclix.dll" and gets square brackets, "psqlodbc35w.dll" becomes
                // "psqlodbcx.dll" and gets double quotes; a null connection or driver keeps the
                // defaults.
                string driver = connection.Driver.ToLower();
                if (driver.StartsWith("sqlncli") && driver.EndsWith(".dll")) { driver = "sqlnclix.dll"; }
                if (driver.StartsWith("msodbcsql") && driver.EndsWith(".dll")) { driver = "msodbcsqlxx.dll"; }
                if (driver.StartsWith("myodbc") && driver.EndsWith(".dll")) { driver = "myodbcx.dll"; }
                if (driver.StartsWith("psqlodbc") && (driver.EndsWith(".dll") || driver.EndsWith(".so"))) { driver = "psqlodbcx.dll"; }
                // unixODBC (Linux) names the MariaDB driver libmaodbc.so
                if (driver == "libmaodbc.so") { driver = "maodbc.dll"; }

                switch (driver)
                {
                    case "odbcjt32.dll": //Jet 4.0
                        rueckgabe = new DriverInfos("[", "]");
                        break;
                    case "sqlsrv32.dll": //MSSQL2000
                    case "sqlnclix.dll": //MSSQL2005, MSSQL2008, MSSQL2012, MSSQL2014, MSSQL2016, MSSQL2017
                    case "aceodbc.dll": //MSAccess2007
                    case "msodbcsqlxx.dll": //MSSQL2017, MSSQL2019
                        rueckgabe = new DriverInfos("[", "]");
                        break;
                    case "myodbcx.dll": //MySQL2012, MySQL2013, MySQL2015, MySQL2019
                    case "maodbc.dll": //MariaDB
                        // MySQL and MariaDB use backticks and backslash escapes, so a backslash in
                        // the text is doubled and a quote becomes \'.
                        rueckgabe = new DriverInfos("`", "`",
                            new Dictionary<string, string>()
                            { { @"\", @"\\" }, { "'", @"\'" } });
                        break;
                    case "psqlodbcx.dll": //Postgresql9
                        rueckgabe = new DriverInfos("\"", "\"");
                        break;
                }
            }

            return rueckgabe;
        }

        /// <summary>
        /// Applies each replacement to the whole text in the map's enumeration order; with the
        /// MySQL map, "a\b'c" becomes "a\\b\'c" only because backslashes are replaced before
        /// quotes, otherwise the added backslash would be doubled again. A null text is returned as
        /// is.
        /// </summary>
        internal static string EscapeString(string text, DriverInfos driverinfos)
        {
            string rueckgabe = text;

            if (text != null && driverinfos.escape_zeichen != null)
            { 
                foreach (string von in driverinfos.escape_zeichen.Keys)
                {
                    string nach = von;
                    driverinfos.escape_zeichen.TryGetValue(von, out nach);

                    rueckgabe = rueckgabe.Replace(von, nach);
                }
            }

            return rueckgabe;
        }

        /// <summary>
        /// Case-insensitive substring test, so names such as "BIGINT", "smallint" or
        /// "DECIMAL(10,2)" count as numeric; null or empty gives false.
        /// </summary>
        internal static bool DatatypeIsNumeric(string datatype)
        {
            bool rueckgabe = false;
            if (datatype != null && datatype.Length > 0)
            {
                string datatypelower = datatype.ToLower();
                rueckgabe |= datatypelower.Contains("float");
                rueckgabe |= datatypelower.Contains("double");
                rueckgabe |= datatypelower.Contains("int");
                rueckgabe |= datatypelower.Contains("short");
                rueckgabe |= datatypelower.Contains("single");
                rueckgabe |= datatypelower.Contains("real");
                rueckgabe |= datatypelower.Contains("dec");
                rueckgabe |= datatypelower.Contains("numeric");
                rueckgabe |= datatypelower.Contains("number");
            }
            return rueckgabe;
        }
        
        /// <summary>
        /// Mono's System.Data lacks the description of the ODBC metadata collections
        /// (OdbcMetaData.xml), so every GetSchema call throws there. In that case the connection's
        /// pool group gets a metadata factory built from this short description of Tables, Views
        /// and Columns; System.Data still fills them itself (SQLTables, SQLColumns). Where the
        /// description exists, as on the .NET Framework, nothing is changed.
        /// </summary>
        internal static void SetOdbcMetaData(OdbcConnection connection)
        {
            const BindingFlags intern = BindingFlags.NonPublic | BindingFlags.Instance;
            Assembly system_data = typeof(OdbcConnection).Assembly;
            if (system_data.GetManifestResourceNames().Any(o => o.EndsWith("OdbcMetaData.xml")))
                return;

            // PoolGroup and MetaDataFactory are internal members of System.Data, reached by
            // reflection; the factory sits on the pool group, so connections sharing that group
            // reuse the one built here.
            object poolgroup = typeof(OdbcConnection).GetProperty("PoolGroup", intern).GetValue(connection);
            PropertyInfo factory = poolgroup.GetType().GetProperty("MetaDataFactory", intern);
            if (factory.GetValue(poolgroup) != null)
                return;

            // Builds the description with one MetaDataCollections entry per name; only these three
            // collections are described.
            string xml = "<MetaData>";
            foreach (string collection in new[] { OdbcMetaDataCollectionNames.Tables, OdbcMetaDataCollectionNames.Views, OdbcMetaDataCollectionNames.Columns })
                xml += "<MetaDataCollections><CollectionName>" + collection + "</CollectionName><PopulationMechanism>PrepareCollection</PopulationMechanism></MetaDataCollections>";
            xml += "</MetaData>";

            // Calls the nonpublic constructor with the XML stream, the server version twice and
            // the connection; reading ServerVersion needs an open connection.
            factory.SetValue(poolgroup, Activator.CreateInstance(system_data.GetType("System.Data.Odbc.OdbcMetaDataFactory"), intern, null,
                new object[] { new MemoryStream(Encoding.UTF8.GetBytes(xml)), connection.ServerVersion, connection.ServerVersion, connection }, null));
        }

        internal static List<string> GetSystemOdbcDataSources()
        {
            List<string> rueckgabe = new List<string>();

            try
            {
                string whereistheregistry;
                // A 32-bit process on 64-bit Windows reads the WOW6432Node path.
                if (System.Environment.Is64BitOperatingSystem && !System.Environment.Is64BitProcess) 
                { whereistheregistry = @"SOFTWARE\WOW6432Node\ODBC\ODBC.INI\ODBC Data Sources"; }
                else { whereistheregistry = @"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources"; }

                RegistryKey registrykey = Registry.LocalMachine.OpenSubKey(whereistheregistry);
                if (registrykey != null)
                {
                    // Each value name under this HKLM key is one system DSN, returned sorted; user
                    // DSNs are not listed, and a missing key or any exception leaves the list
                    // empty.
                    rueckgabe = registrykey.GetValueNames().ToList();
                    rueckgabe = rueckgabe.OrderBy(o => o).ToList();
                }
            }
            catch (Exception)
            {
            }

            return rueckgabe;
        }
    }
}
