/*
 * Connects to an ODBC data source named in a configuration dialog and exposes its catalogs, tables
 * or views, columns and rows through the IAutoIndexDataSource contract. A caller opens the
 * connection, walks GetDatabases, GetTables and GetFields, then runs StartReader, Read with
 * GetData or IsDBNull per row, and EndReader. The dialog's query-type index picks the mode: either
 * a plain table read whose SELECT is built from column metadata, or a user-written SQL statement
 * with an optional condition. The connection, the open reader, the reader's column list and a
 * per-table field cache are shared state across these calls, and the configuration round-trips as
 * XML through GetConfig and SetConfig.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

using CalreTo.Data.SDK;
using CalreTo.Shared;

namespace CalreTo.Data.AutoIndex.ODBC
{
	/// <summary>
	/// Holds at most one connection and one open reader at a time; StartReader replaces the reader
	/// and its column list, so readers cannot be nested.
	/// </summary>
	internal sealed class DataSource : IAutoIndexDataSource
	{
		/// <summary>
		/// Values are produced by casting the dialog combo box's SelectedIndex, so they must match
		/// the position of the items in that combo box.
		/// </summary>
		internal enum AbfrageTyp
		{
			Tabelle = 0,
			SQL_Abfrage = 1,
		}

		/// <summary>
		/// Null when no connection is open; OpenConnection sets it and CloseConnection or a failed
		/// open clears it, and the query methods return null while it is null.
		/// </summary>
		private System.Data.Odbc.OdbcConnection connection;
		/// <summary>
		/// The reader opened by StartReader, read by Read, GetData and IsDBNull, and released by
		/// EndReader.
		/// </summary>
		private System.Data.Odbc.OdbcDataReader reader;
		/// <summary>
		/// Columns of the current reader in select order; GetData and IsDBNull turn a field name
		/// into a reader ordinal by its position in this list.
		/// </summary>
		private List<IAutoIndexDataSource.Field> reader_fields;
		/// <summary>
		/// The dialog's controls are the only store of DSN, user, password, query type, SQL text
		/// and condition; every mode decision reads them live.
		/// </summary>
		private DataSource_Form config_form = new DataSource_Form();
		/// <summary>
		/// Caches GetFields results per table for the lifetime of a connection, because StartReader
		/// calls GetFields again for every read.
		/// </summary>
		private readonly Dictionary<IAutoIndexDataSource.Table, List<IAutoIndexDataSource.Field>> fields_cache = new Dictionary<IAutoIndexDataSource.Table, List<IAutoIndexDataSource.Field>>();

		public DataSource(PerformHeartBeat_Delegate PerformHeartBeat) :
			base(PerformHeartBeat)
		{
		}

		// ####################################################################################################

		public override sealed string GetModuleName()
		{
			// Both module methods build the same version object from this assembly's version and
			// differ only in the format pattern they pass to ToString.
			CalreTo.Remoting.Version Version = Shared_Tools.GetVersion(null, Assembly.GetExecutingAssembly().GetName().Version);

			return Version.ToString("Open Database Connectivity (ODBC) - {B}-Bit - Konnektor");
		}

		public override sealed string GetModuleVersion()
		{
			CalreTo.Remoting.Version Version = Shared_Tools.GetVersion(null, Assembly.GetExecutingAssembly().GetName().Version);

			return Version.ToString("{M}.{m}.{b}{S}");
		}

		// ####################################################################################################

		public override sealed void Dispose()
		{
			// CloseConnection closes the connection and clears the field cache before the dialog
			// is released.
			this.CloseConnection();

			if (this.connection != null)
			{
				this.connection.Dispose();
				this.connection = null;
			}

			if (this.config_form != null)
			{
				this.config_form.Dispose();
				this.config_form = null;
			}
		}

		/// <summary>
		/// Settings are not used; initialisation always reports success.
		/// </summary>
		public override sealed bool Init(Settings settings)
		{
			return true;
		}

		// ####################################################################################################

		public override sealed bool OpenConnection()
		{
			bool result = true;

			try
			{
				// DSN, user and password come straight from the dialog, so SetConfig or the user
				// must fill those fields before this is called.
				System.Data.Odbc.OdbcConnectionStringBuilder cstr = new System.Data.Odbc.OdbcConnectionStringBuilder();
				cstr.Add("DSN", this.config_form.dsn_comboBox.Text);
				cstr.Add("Uid", this.config_form.uid_textBox.Text);
				cstr.Add("Pwd", this.config_form.pwd_textBox.Text);
				this.connection = new System.Data.Odbc.OdbcConnection(cstr.ConnectionString);
				// Tools.SetOdbcMetaData is handed the connection right after it is opened, before
				// any schema query runs.
				this.connection.Open();
				Tools.SetOdbcMetaData(this.connection);
			}
			catch (Exception ex)
			{
				// On any failure the connection reference is dropped, so later calls see no
				// connection and return null or false; the reason is only written to the console.
				result = false;
				this.connection = null;
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.DataSource]: ERROR!" + "\r\n" + "-> " + ex.Message);
			}

			return result;
		}

		public override sealed bool CloseConnection()
		{
			bool result = true;

			try
			{
				if (this.connection != null)
					this.connection.Close();
			}
			catch (Exception ex)
			{
				// A failed Close is reported as false, but the connection is still dropped and the
				// cache cleared below, so the object is in the closed state either way.
				result = false;
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.DataSource]: ERROR!" + "\r\n" + "-> " + ex.Message);
			}

			this.connection = null;

			// Clearing here makes the next connection rebuild every field list from metadata.
			this.fields_cache.Clear();

			return result;
		}

		public override sealed List<IAutoIndexDataSource.Database> GetDatabases()
		{
			if (this.connection == null)
				return null;

			// Collects the distinct TABLE_CAT values of both tables and views; each new name gets
			// the current list length as its index, so the first catalog is 0, the second 1, and
			// so on.
			List<IAutoIndexDataSource.Database> databases = new List<Database>();

			try
			{
				System.Data.DataTable oDataTable;

				oDataTable = this.connection.GetSchema(System.Data.Odbc.OdbcMetaDataCollectionNames.Tables);
				for (int i = 0; i < oDataTable.Rows.Count; i++)
				{
					string dbname = oDataTable.Rows[i][oDataTable.Columns["TABLE_CAT"].Ordinal].ToString();
					// A catalog that owns both tables and views is added only once, when it first
					// appears.
					if (databases.Where(o => o.dbname.Equals(dbname)).Count() <= 0)
						databases.Add(new Database(databases.Count, dbname, obj: null));
				}
				oDataTable = null;

				oDataTable = this.connection.GetSchema(System.Data.Odbc.OdbcMetaDataCollectionNames.Views);
				for (int i = 0; i < oDataTable.Rows.Count; i++)
				{
					string dbname = oDataTable.Rows[i][oDataTable.Columns["TABLE_CAT"].Ordinal].ToString();
					if (databases.Where(o => o.dbname.Equals(dbname)).Count() <= 0)
						databases.Add(new Database(databases.Count, dbname, obj: null));
				}
				oDataTable = null;
			}
			catch (Exception ex)
			{
				// On an error the catalogs found so far are returned, not null.
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.DataSource]: ERROR!" + "\r\n" + "-> " + ex.Message);
			}

			return databases;
		}

		public override sealed List<IAutoIndexDataSource.Table> GetTables(Database database)
		{
			// If nothing is selected the index is -1, which matches neither mode and ends in the
			// exception below; the same holds in GetFields and StartReader.
			AbfrageTyp abfrage_typ = (AbfrageTyp)this.config_form.abfrage_typ_comboBox.SelectedIndex;

			if (abfrage_typ == AbfrageTyp.Tabelle)
				return this.Tabelle_GetTables(database);

			if (abfrage_typ == AbfrageTyp.SQL_Abfrage)
				return this.SQL_GetTables(database);

			throw new Exception();
		}

		public override sealed List<IAutoIndexDataSource.Field> GetFields(Table table)
		{
			List<IAutoIndexDataSource.Field> fields = new List<IAutoIndexDataSource.Field>();

			// Cached lists are returned as they are, so callers share one list per table until
			// CloseConnection clears the cache.
			if (this.fields_cache.ContainsKey(table) && (this.fields_cache.TryGetValue(table, out fields)))
			{
				// Found inside cache!
				return fields;
			}

			AbfrageTyp abfrage_typ = (AbfrageTyp)this.config_form.abfrage_typ_comboBox.SelectedIndex;

			if (abfrage_typ == AbfrageTyp.Tabelle)
				fields = this.Tabelle_GetFields(table);
			else
			if (abfrage_typ == AbfrageTyp.SQL_Abfrage)
				fields = this.SQL_GetFields(table);
			else
				throw new Exception();

			// Whatever the mode method returned, including an empty list after a logged error, is
			// cached and returned again for the same table.
			this.fields_cache.Add(table, fields);

			return fields;
		}

		public override sealed bool StartReader(Table table, List<Value> where)
		{
			AbfrageTyp abfrage_typ = (AbfrageTyp)this.config_form.abfrage_typ_comboBox.SelectedIndex;

			if (abfrage_typ == AbfrageTyp.Tabelle)
				return this.Tabelle_StartReader(table, where);

			if (abfrage_typ == AbfrageTyp.SQL_Abfrage)
				return this.SQL_StartReader(table, where);

			throw new Exception();
		}

		/// <summary>
		/// Returns false with no open reader, at the end of the rows, or when the driver throws.
		/// </summary>
		public override sealed bool Read()
		{
			bool result = false;

			try
			{
				if (this.reader == null)
					return false;

				result = this.reader.Read();
			}
			catch (Exception ex)
			{
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.DataSource]: ERROR!" + "\r\n" + "-> " + ex.Message);
				return false;
			}

			return result;
		}

		public override sealed object GetData(Field field)
		{
			object result = null;

			try
			{
				if (this.reader == null)
					return null;

				// Finds the column by name in reader_fields and reads the reader column at the
				// same ordinal; this relies on the SELECT listing columns in reader_fields order.
				// A name not in the list yields null.
				for (int i = 0; i < this.reader_fields.Count; i++)
				{
					if (this.reader_fields[i].fieldname.Equals(field.fieldname))
					{
						result = this.reader.GetValue(i);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.DataSource]: ERROR!" + "\r\n" + "-> " + ex.Message);
				return null;
			}

			return result;
		}

		public override sealed bool IsDBNull(Field field)
		{
			bool result = true;

			try
			{
				if (this.reader == null)
					return true;

				// Uses the same name-to-ordinal lookup as GetData; an unknown field, a missing
				// reader or an error all report true, so such values are treated as empty.
				for (int i = 0; i < this.reader_fields.Count; i++)
				{
					if (this.reader_fields[i].fieldname.Equals(field.fieldname))
					{
						result = this.reader.IsDBNull(i);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.DataSource]: ERROR!" + "\r\n" + "-> " + ex.Message);
				return true;
			}

			return result;
		}

		public override sealed bool EndReader()
		{
			try
			{
				// Returns false when no reader is open, so a second EndReader reports false.
				if (this.reader == null)
					return false;

				this.reader.Close();
				this.reader = null;
			}
			catch (Exception ex)
			{
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.DataSource]: ERROR!" + "\r\n" + "-> " + ex.Message);
				return false;
			}

			return true;
		}

		// ####################################################################################################

		// Returns the Config-Dialog.
		public override sealed Form GetConfigDialog()
		{
			return this.config_form;
		}

		// Returns the configuration as an string.
		public override sealed string GetConfig()
		{
			// Writes the six dialog values as child elements of a CONFIG root into a memory stream
			// and reads them back as text; the StreamReader's using block releases the stream as
			// well. Returns null if anything throws.
			string result = null;

			try
			{
				MemoryStream oStream = new MemoryStream();

				using (StreamReader reader = new StreamReader(oStream))
				{
					XmlDocument oDocument = new XmlDocument();
					XmlElement oConfigElement = oDocument.CreateElement("CONFIG");

					XmlElement oElement;
					oElement = Shared_Tools.getXmlElement(oDocument, "DSN", this.config_form.dsn_comboBox.Text);
					oConfigElement.AppendChild(oElement);
					oElement = Shared_Tools.getXmlElement(oDocument, "UID", this.config_form.uid_textBox.Text);
					oConfigElement.AppendChild(oElement);
					oElement = Shared_Tools.getXmlElement(oDocument, "PWD", this.config_form.pwd_textBox.Text);
					oConfigElement.AppendChild(oElement);
					// The query type is stored as the combo box index, so SetConfig restores it by
					// index.
					oElement = Shared_Tools.getXmlElement(oDocument, "Abfragetyp", this.config_form.abfrage_typ_comboBox.SelectedIndex.ToString());
					oConfigElement.AppendChild(oElement);
					oElement = Shared_Tools.getXmlElement(oDocument, "SQL-Abfrage", this.config_form.sql_abfrage_textBox.Text);
					oConfigElement.AppendChild(oElement);
					oElement = Shared_Tools.getXmlElement(oDocument, "SQL-Bedingung", this.config_form.bedingung_textBox.Text);
					oConfigElement.AppendChild(oElement);

					oDocument.AppendChild(oConfigElement);
					oDocument.Save(oStream);
					oStream.Seek(0, SeekOrigin.Begin);
					result = reader.ReadToEnd();
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.GetConfig()]: Exception!" + "\r\n" + "-> " + ex.Message);
			}

			return result;
		}

		// Uses the config-string to setup the DataSource.
		public override sealed bool SetConfig(string config)
		{
			// Only a non-null string that does not begin with "<CONFIG>" is treated as the legacy
			// format; a null string goes to the XML parse, whose failure is caught and reported as
			// false.
			if (config != null)
			if (config.StartsWith("<CONFIG>") == false)
			{
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.SetConfig()]: Legacy-Konfiguration wurde erkannt.");

				return this.SetConfig_Legacy(config);
			}

			bool result = false;

			try
			{
				XmlDocument oDocument = new XmlDocument();
				oDocument.LoadXml(config);

				XmlElement oConfigElement = oDocument.DocumentElement;
				// Elements are looked up by name, so their order does not matter, but a missing
				// element throws, and fields already set before it stay changed while false is
				// returned.
				this.config_form.dsn_comboBox.Text = oConfigElement["DSN"].InnerText;
				this.config_form.uid_textBox.Text = oConfigElement["UID"].InnerText;
				this.config_form.pwd_textBox.Text = oConfigElement["PWD"].InnerText;
				// A non-numeric or out-of-range index makes the assignment throw, which also ends
				// in false.
				this.config_form.abfrage_typ_comboBox.SelectedIndex = int.Parse(oConfigElement["Abfragetyp"].InnerText);
				this.config_form.sql_abfrage_textBox.Text = oConfigElement["SQL-Abfrage"].InnerText;
				this.config_form.bedingung_textBox.Text = oConfigElement["SQL-Bedingung"].InnerText;
				result = true;
			}
			catch (Exception ex)
			{
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.SetConfig()]: ERROR!" + "\r\n" + "-> " + ex.Message);
			}

			return result;
		}

		// Uses the legacy config-string to setup the DataSource.
		private bool SetConfig_Legacy(string config)
		{
			try
			{
				// The legacy format is null-character separated: DSN, user and password, then
				// optionally query type, SQL text and condition. For example "DSN\0USER\0PWD" sets
				// only the first three fields and returns true.
				string[] splitted = config.Split('\0');

				this.config_form.dsn_comboBox.Text = splitted[0];
				this.config_form.uid_textBox.Text = splitted[1];
				this.config_form.pwd_textBox.Text = splitted[2];
				// With four or five parts the read of parts 4 or 5 throws, so false is returned
				// after the earlier fields were already set.
				if (splitted.Length > 3)
				{
					this.config_form.abfrage_typ_comboBox.SelectedIndex = int.Parse(splitted[3]);
					this.config_form.sql_abfrage_textBox.Text = splitted[4];
					this.config_form.bedingung_textBox.Text = splitted[5];
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.SetConfig_Legacy()]: ERROR!" + "\r\n" + "-> " + ex.Message);
				return false;
			}

			return true;
		}

		// ####################################################################################################

		internal List<IAutoIndexDataSource.Table> SQL_GetTables(Database database)
		{
			if (this.connection == null)
				return null;

			List<IAutoIndexDataSource.Table> tables = new List<Table>();

			// SQL mode exposes one pseudo-table named "SQL-Statement" with an empty schema,
			// whatever catalog is passed in.
			tables.Add(new Table(0, database, "SQL-Statement", ""));

			return tables;
		}

		internal List<IAutoIndexDataSource.Field> SQL_GetFields(Table table)
		{
			if (this.connection == null)
				return null;

			List<IAutoIndexDataSource.Field> fields = new List<IAutoIndexDataSource.Field>();

			try
			{
				// A '*' in the SQL text means the columns cannot be read from the text, so the
				// statement is run with its condition and the column names are taken from the
				// reader's schema table.
				if (this.config_form.sql_abfrage_textBox.Text.Contains('*'))
				{
					string SQL = "";
					SQL += this.config_form.sql_abfrage_textBox.Text;
					if (this.config_form.bedingung_textBox.Text.Length > 0)
					{
						SQL += " ";
						SQL += "WHERE ";
						SQL += this.config_form.bedingung_textBox.Text;
					}

					System.Data.Odbc.OdbcCommand command = this.connection.CreateCommand();
					command.CommandText = SQL;
					System.Data.Odbc.OdbcDataReader oDataReader = command.ExecuteReader();
					try
					{
						// The schema table is read only after Read returns a row, so a query that
						// returns no rows gives an empty field list.
						if (oDataReader.Read())
						{
							System.Data.DataTable oDataTable = oDataReader.GetSchemaTable();

							for (int i = 0; i < oDataTable.Rows.Count; i++)
							{
								string fieldname = oDataTable.Rows[i][oDataTable.Columns["ColumnName"].Ordinal].ToString();
								// Column types are not taken from the result; every field gets the
								// datatype "DotNetObject".
								fields.Add(new Field(fields.Count, table, fieldname, datatype: "DotNetObject"));
							}
						}
					}
					catch (Exception ex)
					{
						Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.DataSource]: ERROR!" + "\r\n" + "-> " + ex.Message);
					}

					oDataReader.Close();
				}
				else
				{
					// Without '*', Tools.GetColumns derives the columns from the SQL text itself
					// without running it, and each alias becomes the field's display text.
					List<Tools.Column> columns = Tools.GetColumns(this.config_form.sql_abfrage_textBox.Text);
					for (int i = 0; i < columns.Count; i++)
					{
						string fieldname = columns[i].column_name;
						fields.Add(new Field(i, table, fieldname, datatype: "DotNetObject", displaytext: columns[i].column_alias));
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.DataSource]: ERROR!" + "\r\n" + "-> " + ex.Message);
			}

			return fields;
		}

		internal bool SQL_StartReader(Table table, List<Value> where)
		{
			try
			{
				// Any condition value that is null cancels the read before the SQL is built.
				for (int i = 0; i < where.Count; i++)
				{
					if (where[i].value == null)
						return false;
				}

				// Goes through GetFields so the cache is used; no columns means nothing to read
				// and false is returned.
				this.reader_fields = this.GetFields(table);
				if (this.reader_fields.Count <= 0)
					return false;

				List<object> parameters = new List<object>();

				string SQL = "";
				SQL += this.config_form.sql_abfrage_textBox.Text;
				// A WHERE clause is added when there is a configured condition, match values, or
				// both.
				if ((this.config_form.bedingung_textBox.Text.Length > 0) || ((where != null) && (where.Count > 0)))
				{
					SQL += " ";
					SQL += "WHERE ";
					if (this.config_form.bedingung_textBox.Text.Length > 0)
					{
						SQL += "( " + this.config_form.bedingung_textBox.Text + " )";
						if (where.Count > 0)
							SQL += " AND ";
					}
					// Example: SQL "SELECT A FROM T", condition "B = 1" and two match values on
					// fields K and J give "SELECT A FROM T WHERE ( B = 1 ) AND ( K ) = ? AND ( J )
					// = ?", with both values passed as strings.
					for (int i = 0; i < where.Count; i++)
					{
						if (i > 0)
							SQL += " AND ";
						SQL += "( " + where[i].field.fieldname + " )" + " = " + "?";
						parameters.Add(where[i].value.ToString());
					}
				}

				System.Data.Odbc.OdbcCommand command = this.connection.CreateCommand();
				command.CommandText = SQL;
				for (int i = 0; i < parameters.Count; i++)
					command.Parameters.AddWithValue("@p" + i.ToString(CultureInfo.InvariantCulture), parameters[i]);
				// The new reader replaces any earlier one; GetData and IsDBNull then use the
				// reader_fields set above.
				this.reader = command.ExecuteReader();
			}
			catch (Exception ex)
			{
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.DataSource]: ERROR!" + "\r\n" + "-> " + ex.Message);
				return false;
			}

			return true;
		}

		// ####################################################################################################

		internal List<IAutoIndexDataSource.Table> Tabelle_GetTables(Database database)
		{
			if (this.connection == null)
				return null;

			List<IAutoIndexDataSource.Table> tables = new List<Table>();

			try
			{
				System.Data.DataTable oDataTable;

				// Restricts the catalog to the given database and keeps schema and name; a table
				// or view whose schema and name are already listed is skipped, and indexes follow
				// list length.
				oDataTable = this.connection.GetSchema(System.Data.Odbc.OdbcMetaDataCollectionNames.Tables, new string[] { database.dbname, null, null });
				for (int i = 0; i < oDataTable.Rows.Count; i++)
				{
					string schema = oDataTable.Rows[i][oDataTable.Columns["TABLE_SCHEM"].Ordinal].ToString();
					string tabelle = oDataTable.Rows[i][oDataTable.Columns["TABLE_NAME"].Ordinal].ToString();
					if (tables.Where(o => (o.schema.Equals(schema) && (o.tabname.Equals(tabelle)))).Count() <= 0)
						tables.Add(new Table(tables.Count, database, tabname: tabelle, schema: schema));
				}
				oDataTable = null;

				oDataTable = this.connection.GetSchema(System.Data.Odbc.OdbcMetaDataCollectionNames.Views, new string[] { database.dbname, null, null });
				for (int i = 0; i < oDataTable.Rows.Count; i++)
				{
					string schema = oDataTable.Rows[i][oDataTable.Columns["TABLE_SCHEM"].Ordinal].ToString();
					string view = oDataTable.Rows[i][oDataTable.Columns["TABLE_NAME"].Ordinal].ToString();
					if (tables.Where(o => (o.schema.Equals(schema) && (o.tabname.Equals(view)))).Count() <= 0)
						tables.Add(new Table(tables.Count, database, tabname: view, schema: schema));
				}
				oDataTable = null;
			}
			catch (Exception ex)
			{
				// On an error the tables and views found so far are returned.
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.DataSource]: ERROR!" + "\r\n" + "-> " + ex.Message);
			}

			return tables;
		}

		internal List<IAutoIndexDataSource.Field> Tabelle_GetFields(Table table)
		{
			if (this.connection == null)
				return null;

			List<IAutoIndexDataSource.Field> fields = new List<IAutoIndexDataSource.Field>();

			try
			{
				// An empty schema becomes null so the column query does not restrict by schema.
				string schema = table.schema.Length > 0 ? table.schema : null;

				System.Data.DataTable oDataTable;

				// The catalog restriction is null, so only schema and table name narrow the
				// columns returned.
				oDataTable = this.connection.GetSchema(System.Data.Odbc.OdbcMetaDataCollectionNames.Columns, new string[] { null, schema, table.tabname, null });
				for (int i = 0; i < oDataTable.Rows.Count; i++)
				{
					string fieldname = oDataTable.Rows[i][oDataTable.Columns["COLUMN_NAME"].Ordinal].ToString();
					string datatype = oDataTable.Rows[i][oDataTable.Columns["TYPE_NAME"].Ordinal].ToString();
					// Duplicate column names are kept once, with the type of their first row, so
					// ordinals in reader_fields stay unique.
					if (fields.Where(o => (o.fieldname.Equals(fieldname))).Count() <= 0)
						fields.Add(new Field(fields.Count, table, fieldname: fieldname, datatype: datatype));
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.DataSource]: ERROR!" + "\r\n" + "-> " + ex.Message);
			}

			return fields;
		}

		internal bool Tabelle_StartReader(Table table, List<Value> where)
		{
			try
			{
				for (int i = 0; i < where.Count; i++)
				{
					if (where[i].value == null)
						return false;
				}

				// Tools.GetDriverInfos supplies the opening and closing delimiters that are
				// wrapped around each column, schema and table name below.
				Tools.DriverInfos driver_infos = Tools.GetDriverInfos(this.connection);

				this.reader_fields = this.GetFields(table);
				if (this.reader_fields.Count <= 0)
					return false;

				List<object> parameters = new List<object>();

				string SQL = "";
				SQL += "SELECT";
				// The select list follows reader_fields in order, which is what lets GetData and
				// IsDBNull use list positions as reader ordinals.
				for (int i = 0; i < this.reader_fields.Count; i++)
				{
					if (i > 0)
						SQL += ",";
					SQL += " " + driver_infos.delimiter_anfang + this.reader_fields[i] + driver_infos.delimiter_ende;
				}
				SQL += " ";
				SQL += "FROM ";
				// The schema prefix is written only when the table has a schema, giving either
				// delimited schema, dot and table, or the delimited table alone.
				if (table.schema.Length > 0)
				{
					SQL += driver_infos.delimiter_anfang;
					SQL += table.schema;
					SQL += driver_infos.delimiter_ende;
					SQL += ".";
				}
				SQL += driver_infos.delimiter_anfang;
				SQL += table.tabname;
				SQL += driver_infos.delimiter_ende;
				if ((where != null) && (where.Count > 0))
				{
					SQL += " ";
					SQL += "WHERE ";
					for (int i = 0; i < where.Count; i++)
					{
						Value whr = where[i];

						// A field whose datatype is not numeric per Tools.DatatypeIsNumeric is
						// bound as a string.
						bool fieldname_is_string = !Tools.DatatypeIsNumeric(whr.field.datatype);

						if (i > 0)
							SQL += " AND ";

						Type whr_value_type = whr.value.GetType();

						// Double and decimal values are truncated to int before binding, so 4.9
						// becomes 4 and -2.5 becomes -2.
						if (whr_value_type == typeof(System.Double))
							whr.value = (int)((System.Double)whr.value);

						if (whr_value_type == typeof(System.Decimal))
							whr.value = (int)((System.Decimal)whr.value);

						decimal parsed_number;
						// Values that do not parse as an invariant-culture number are bound as
						// strings even for numeric columns; for example "12" on a numeric column
						// binds decimal 12, while "12a" binds the string "12a".
						if (!decimal.TryParse(whr.value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out parsed_number))
							fieldname_is_string = true;

						SQL += driver_infos.delimiter_anfang + whr.field + driver_infos.delimiter_ende + " = " + "?";
						parameters.Add(fieldname_is_string ? (object)whr.value.ToString() : (object)parsed_number);
					}
				}

				System.Data.Odbc.OdbcCommand command = this.connection.CreateCommand();
				command.CommandText = SQL;
				// As in SQL mode, parameters are bound by position in the order of the '?' marks
				// added above.
				for (int i = 0; i < parameters.Count; i++)
					command.Parameters.AddWithValue("@p" + i.ToString(CultureInfo.InvariantCulture), parameters[i]);
				this.reader = command.ExecuteReader();
			}
			catch (Exception ex)
			{
				Console.WriteLine("[CalreTo.Data.AutoIndex.ODBC.DataSource]: ERROR!" + "\r\n" + "-> " + ex.Message);
				return false;
			}

			return true;
		}
	}
}
