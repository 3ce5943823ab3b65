using System.Collections.Generic;
using static CalreTo.Data.SDK.IAutoIndexDataSource;

namespace CalreTo.Data.SDK
{
    /// <summary>
    /// Eine IAutoIndexDataSource stellt die API für den Autoindex zur Verfügung.
    /// Sie muss eine Überschreibung der Basisklasse IDataSource sein.
    /// </summary>
    public abstract class IAutoIndexDataSource : IDataSource
    {
        /// <summary>
        /// Basiskonstruktor
        /// </summary>
        public IAutoIndexDataSource(IDataSource.PerformHeartBeat_Delegate PerformHeartBeat) : base(PerformHeartBeat)
        {
        }

        /// <summary>
        /// Settings passed to Init before any reader is started; temp_pfad is stored as given, with
        /// no null check.
        /// </summary>
        public class Settings
        {
            public readonly string temp_pfad;

            public Settings(string temp_pfad)
            {
                this.temp_pfad = temp_pfad;
            }
        }

        /// <summary>
        /// Describes one database of the data source; the owning Table and Field objects hold a
        /// reference to it, so it must outlive them.
        /// </summary>
        public class Database
        {
            /// <summary>
            /// Eindeutiger Schlüssel für die Datenquelle, der extern nicht interpretiert wird.
            /// </summary>
            public readonly int id;

            /// <summary>
            /// Interner Name der Datenbank
            /// </summary>
            public readonly string dbname;

            /// <summary>
            /// Wenn dieser Parameter auf NULL steht, wird im UserInterface der "dbname" verwendet.
            /// </summary>
            public readonly string displaytext;

            /// <summary>
            /// Auf diesen Parameter besteht kein Zugriff von außen.
            /// Nutzen Sie ihn, um zusätzliche Informationen speichern zu können, die Sie benötigen.
            /// </summary>
            public readonly object obj;

            /// <summary>
            /// dbname is required because ToString falls back to it; displaytext and obj may stay
            /// null.
            /// </summary>
            public Database(int id, string dbname, string displaytext = null, object obj = null)
            {
                // Tools.Assert throws a plain Exception, so a null dbname fails construction
                // instead of surfacing later in ToString.
                Tools.Assert(dbname != null, "IAutoIndexDataSource.Database(...): Parameter: \"dbname\" darf nicht NULL sein.");

                this.id = id;
                this.dbname = dbname;
                this.displaytext = displaytext;
                this.obj = obj;
            }

            /// <summary>
            /// The text shown in the user interface: displaytext when it is neither null nor empty,
            /// otherwise dbname.
            /// </summary>
            override public string ToString()
            {
                if (!(displaytext == null || displaytext.Equals("")))
                    return displaytext;
                else
                {
                    string rtn = dbname;
                    // An empty dbname would give an invisible entry, so a fixed placeholder is
                    // shown instead; for example dbname "" with no displaytext yields "<LEER>".
                    if (dbname.Length == 0)
                        rtn = "<LEER>";
                    return rtn;
                }
            }
        }

        /// <summary>
        /// Describes one table; it always belongs to exactly one Database, which cannot be null.
        /// </summary>
        public class Table
        {
            /// <summary>
            /// Eindeutiger Schlüssel für die Datenquelle, der extern nicht interpretiert wird.
            /// </summary>
            public readonly int id;

            /// <summary>
            /// Gibt die Datenbank an, zu der die Tabelle gehört.
            /// </summary>
            public readonly Database database;

            /// <summary>
            /// Gibt das Datenbank-Schema an, wenn es zutrifft, ansonsten einen leeren String.
            /// </summary>
            public readonly string schema;

            /// <summary>
            /// Interner Name der Tabelle
            /// </summary>
            public readonly string tabname;

            /// <summary>
            /// Wenn dieser Parameter auf NULL steht, wird im UserInterface der "tabname" verwendet.
            /// </summary>
            public readonly string displaytext;

            /// <summary>
            /// Auf diesen Parameter besteht kein Zugriff von außen.
            /// Nutzen Sie ihn, um zusätzliche Informationen speichern zu können, die Sie benötigen.
            /// </summary>
            public readonly object obj;

            /// <summary>
            /// schema defaults to an empty string rather than null, so ToString can test its Length
            /// without a null check; passing null explicitly is rejected.
            /// </summary>
            public Table(int id, Database database, string tabname, string schema = "", string displaytext = null, object obj = null)
            {
                Tools.Assert(database != null, "IAutoIndexDataSource.Table(...): Parameter: \"database\" darf nicht NULL sein.");
                Tools.Assert(tabname != null, "IAutoIndexDataSource.Table(...): Parameter: \"tabname\" darf nicht NULL sein.");
                Tools.Assert(schema != null, "IAutoIndexDataSource.Table(...): Parameter: \"schema\" darf nicht NULL sein.");

                this.id = id;
                this.database = database;
                this.schema = schema;
                this.tabname = tabname;
                this.displaytext = displaytext;
                this.obj = obj;
            }

            /// <summary>
            /// Unlike Database, an empty tabname gets no placeholder and shows as an empty string
            /// or as the schema with a trailing dot.
            /// </summary>
            override public string ToString()
            {
                if (!(displaytext == null || displaytext.Length == 0))
                    return displaytext;
                else
                {
                    string rtn = tabname;
                    // The schema prefix is added only when set; for example schema "dbo" and
                    // tabname "Kunden" give "dbo.Kunden", while an empty schema gives just
                    // "Kunden".
                    if (schema.Length > 0) rtn = schema + "." + rtn;
                    return rtn;
                }
            }
        }

        /// <summary>
        /// Describes one column of a Table; fieldname and datatype are both required, and datatype
        /// is the database type name as text.
        /// </summary>
        public class Field
        {
            /// <summary>
            /// Eindeutiger Schlüssel für die Datenquelle, der extern nicht interpretiert wird.
            /// </summary>
            public readonly int id;

            /// <summary>
            /// Gibt die Tabelle an, zu der das Feld gehört.
            /// </summary>
            public readonly Table table;

            /// <summary>
            /// Interner Feldname
            /// </summary>
            public readonly string fieldname;

            /// <summary>
            /// Datenbank-Datentyp des Feldes.
            /// </summary>
            public readonly string datatype;

            /// <summary>
            /// Wenn dieser Parameter auf NULL steht, wird im UserInterface der "fieldname" verwendet.
            /// </summary>
            public readonly string displaytext;

            /// <summary>
            /// Auf diesen Parameter besteht kein Zugriff von außen.
            /// Nutzen Sie ihn, um zusätzliche Informationen speichern zu können, die Sie benötigen.
            /// </summary>
            public readonly object obj;

            /// <summary>
            /// Gibt die Verwendbarkeit des Feldes an, wo es verwendet werden soll.
            /// </summary>
            public readonly Field_Usage field_usage;

            /// <summary>
            /// Passing null for field_usage is the same as passing a default Field_Usage, so the
            /// field is allowed both as link and as assignment.
            /// </summary>
            public Field(int id, Table table, string fieldname, string datatype, string displaytext = null, object obj = null, Field_Usage field_usage = null)
            {
                Tools.Assert(table != null, "IAutoIndexDataSource.Field(...): Parameter: \"table\" darf nicht NULL sein.");
                Tools.Assert(fieldname != null, "IAutoIndexDataSource.Field(...): Parameter: \"fieldname\" darf nicht NULL sein.");
                Tools.Assert(datatype != null, "IAutoIndexDataSource.Field(...): Parameter: \"datatype\" darf nicht NULL sein.");
                
                this.id = id;
                this.table = table;
                this.fieldname = fieldname;
                this.datatype = datatype;
                this.displaytext = displaytext;
                this.obj = obj;
                // Replacing null here guarantees field_usage is never null, so callers can read
                // its flags directly.
                this.field_usage = (field_usage == null) ? new Field_Usage() : field_usage;
            }

            /// <summary>
            /// Shows displaytext when non-empty, otherwise fieldname without the table or schema
            /// name.
            /// </summary>
            override public string ToString()
            {
                string rtn = fieldname;
                if (!(displaytext == null || displaytext.Equals("")))
                    return displaytext;
                else
                    return rtn;
            }
        }

        /// <summary>
        /// Both flags default to true, so a field created without explicit usage can serve as link
        /// criterion and as value assignment.
        /// </summary>
        public class Field_Usage
        {
            /// <summary>
            /// Feld kann als Verknüpfungskriterium für Bestandsdaten verwendet werden
            /// </summary>
            public readonly bool verknuepfung;

            /// <summary>
            /// Feld kann als Zuweisung für die Werte der Bestandsdaten verwendet werden
            /// </summary>
            public readonly bool zuweisung;
            public Field_Usage(bool verknuepfung = true, bool zuweisung = true)
            {
                this.verknuepfung = verknuepfung;
                this.zuweisung = zuweisung;
            }
        }

        /// <summary>
        /// A field paired with a value, used as a filter entry for StartReader; being a struct, a
        /// default instance has a null field and a null value.
        /// </summary>
        public struct Value
        {
            /// <summary>
            /// Repräsentiert die Information des Datenbank-Feldes
            /// </summary>
            public Field field;

            /// <summary>
            /// Repräsentiert den zugewiesenen Wert des Datenbank-Feldes
            /// </summary>
            public object value;
        }

        /// <summary>
        /// Diese Methode öffnet eine Verbindung zur Datenquelle.
        /// </summary>
        /// <returns>Gibt an, ob der Vorgang erfolgt ist.</returns>
        abstract public bool OpenConnection();

        /// <summary>
        /// Diese Methode schließt eine bereits offene Verbindung zur Datenquelle.
        /// </summary>
        /// <returns>Gibt an, ob der Vorgang erfolgt ist.</returns>
        abstract public bool CloseConnection();

        /// <summary>
        /// Diese Methode ermittelt alle verfügbaren Datenbanken in der Datenquelle.
        /// </summary>
        /// <returns>Gibt die abgerufenen Datenbanken zurück.</returns>
        abstract public List<Database> GetDatabases();

        /// <summary>
        /// Diese Methode ermittelt alle verfügbaren Tabellen innerhalb einer Datenbank in der Datenquelle.
        /// </summary>
        /// <returns>Gibt die abgerufenen Tabellen zurück.</returns>
        abstract public List<Table> GetTables(Database database);

        /// <summary>
        /// Diese Methode ermittelt alle verfügbaren Felder innerhalb einer Tabelle in der Datenquelle.
        /// </summary>
        /// <returns>Gibt die abgerufenen Felder zurück.</returns>
        abstract public List<Field> GetFields(Table table);

        /// <summary>
        /// Diese Methode initialisiert die Suche nach Objekten. Sie muss vor "Read" aufgerufen werden.
        /// </summary>
        /// <param name="settings">Die Einstellungen für die Suche.</param>
        abstract public bool Init(Settings settings);

        /// <summary>
        /// Diese Methode beginnt die Auswertung der Daten. Danach kann "Read" aufgerufen werden.
        /// </summary>
        /// <param name="table">Die Tabelle, aus der die Daten ausgegeben werden sollen.</param>
        /// <param name="where">Die Werte, nach denen die Daten gefiltert werden sollen.</param>
        /// <returns>Gibt an, ob der Vorgang ohne Fehler möglich war.</returns>
        abstract public bool StartReader(Table table, List<Value> where);

        /// <summary>
        /// Diese Methode beginnt die Auswertung des nächsten Datensatzes.
        /// </summary>
        /// <returns>Gibt an, ob es einen nächsten Datensatz gibt.</returns>
        abstract public bool Read();

        /// <summary>
        /// Diese Methode gibt die Daten eines Feldes im aktuellen Datensatz aus.
        /// </summary>
        /// <param name="field">Das Feld des zu ermittelnden Wertes</param>
        /// <returns>Der Wert</returns>
        abstract public object GetData(Field field);

        /// <summary>
        /// Diese Methode zeigt an, ob ein Datenbankfeld NULL ist
        /// </summary>
        /// <returns>Wahr, wenn das Datenbankfeld NULL ist</returns>
        abstract public bool IsDBNull(Field field);

        /// <summary>
        /// Diese Methode beendet die Auswertung der Daten.
        /// </summary>
        /// <returns>Gibt an, ob der Vorgang erfolgreich war.</returns>
        abstract public bool EndReader();
    }
}
