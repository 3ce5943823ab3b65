/*
 * Provides the server's shared helpers: text and list normalization, launching external programs
 * with a time limit, deciding whether a scheduled profile is due in the current minute, and
 * converting between plain values and DocuWare index fields, including table fields. Table data
 * moves as Table objects: GetTable reads them from a document, MergeTables combines them, and the
 * Table overload of GetDocumentIndexField turns them back into one table index field. Every cell
 * goes through GetFileCabinetField under the name "table[column]", and the per-value overload
 * checks it against the cabinet's field definition. Index field lists can be saved to and loaded
 * from a Base64 file. The file also checks installed file versions at startup and writes to the
 * Windows event log.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

using DocuWare.Platform.ServerClient;

using CalreTo.Data.SDK;
using CalreTo.Remoting;
using CalreTo.Shared;

using INT32 = System.Int32;

namespace CalreTo.Server
{
  internal static class Tools
  {
    /// <summary>
    /// Minutes per hour; WOCHE_IN_MINUTEN below is built from it as 60 * 24 * 7 = 10080.
    /// </summary>
    private const int STUNDE_IN_MINUTEN = 60;
    private const int WOCHE_IN_MINUTEN = STUNDE_IN_MINUTEN * 24 * 7;

    /// <summary>
    /// Reference point at midnight of a Monday; ProfileShouldRunNow adds the schedule value in
    /// minutes to it to get a weekday and time of day.
    /// </summary>
    private static readonly DateTime ZEITPUNKT_MONTAG_0UHR = new DateTime(1982, 9, 6);

    /// <summary>
    /// Matching is case-insensitive, so "TRUE" and "True" both give true. Null, empty text, "null"
    /// and any unrecognized text all give null.
    /// </summary>
    internal static bool? TextToNullableBoolean(string text)
    {
      bool? result = null;
      if (text != null)
      {
        switch (text.ToLower())
        {
          case "":
          case "null":
            break;
          case "true":
            result = true;
            break;
          case "false":
            result = false;
            break;
        }
      }
      return result;
    }

    /// <summary>
    /// Inverse of TextToNullableBoolean: null becomes "", which that method reads back as null, so
    /// a value survives the round trip.
    /// </summary>
    internal static string NullableBooleanToText(bool? value)
    {
      string result = "";
      if (value.HasValue)
      {
        result = value.Value ? "True" : "False";
      }
      return result;
    }

    /// <summary>
    /// Gives German text for log output; any value outside the enum's named members yields "???".
    /// </summary>
    internal static string ReturnCodeToString(StartProcess_ReturnCode returncode)
    {
      switch (returncode)
      {
        case StartProcess_ReturnCode.OK:
          return "OK";
        case StartProcess_ReturnCode.Timeout:
          return "Timeout";
        case StartProcess_ReturnCode.Filename_Not_Exists:
          return "Datei nicht gefunden";
        case StartProcess_ReturnCode.Filename_Not_Valid:
          return "Dateiname ist ungültig";
        case StartProcess_ReturnCode.Exception:
          return "Exception wurde ausgelöst";
        default:
          return "???";
      }
    }

    /// <summary>
    /// Walks the list from the end so that RemoveAt never shifts an entry that has not been visited
    /// yet. Each entry is first optionally turned from null into "", then trimmed and cut to
    /// max_length (max_length &lt;= 0 means no limit). Only RemoveEmptyEntries removes anything,
    /// and it drops both null and "" entries. Example with the defaults: [" a ", null, "   "]
    /// becomes ["a"], because the third entry is empty after trimming.
    /// </summary>
    internal static void NormalizeList(List<string> list, bool null_to_emptytext = false, StringSplitOptions stringsplitoptions = StringSplitOptions.RemoveEmptyEntries, bool trim_values = true, int max_length = -1)
    {
      Shared_Tools.Assert(list != null, "Tools.NormalizeList(...): Parameter: \"list\" darf nicht NULL sein.");

      for (INT32 i = list.Count - 1; i >= 0; i--)
      {
        // Runs before the null check below, so with null_to_emptytext set a null entry is treated
        // as "" and is removed under RemoveEmptyEntries.
        if (null_to_emptytext && list[i] == null)
        {
          list[i] = "";
        }
        if (list[i] != null)
        {
          if (trim_values)
          {
            list[i] = list[i].Trim();
          }
          // Truncation comes after trimming, so the limit counts only the visible characters.
          if (max_length > 0 && max_length < list[i].Length)
          {
            list[i] = list[i].Substring(0, max_length);
          }
        }
        switch (stringsplitoptions)
        {
          case StringSplitOptions.RemoveEmptyEntries:
            if (list[i] == null || list[i].Length == 0)
            {
              list.RemoveAt(i);
            }
            break;
        }
      }
    }

    /// <summary>
    /// Splits with StringSplitOptions.None and leaves the chosen option to NormalizeList, which
    /// applies it after trimming. With RemoveEmptyEntries this also drops pieces that hold only
    /// spaces, which String.Split alone would keep. The separator string comes from
    /// Shared_Tools.TrennzeichenToString.
    /// </summary>
    internal static List<string> SplitText(string text, Trennzeichen trennzeichen, StringSplitOptions stringsplitoptions = StringSplitOptions.RemoveEmptyEntries, bool trim_values = true, int max_length = -1)
    {
      Shared_Tools.Assert(text != null, "Tools.SplitText(...): Parameter: \"text\" darf nicht NULL sein.");

      String separator = Shared_Tools.TrennzeichenToString(trennzeichen);
      List<string> result = text.Split(new[] { separator }, StringSplitOptions.None).ToList<string>();
      NormalizeList(result, false, stringsplitoptions, trim_values, max_length);
      return result;
    }

    /// <summary>
    /// Runs the file and waits at most timeout seconds. If all three account values are set, the
    /// process starts under that account through RunAs and its output is not captured. Otherwise it
    /// starts directly and its stdout and stderr are echoed to the console. OK means only that the
    /// process ended in time; the exit code is not checked. An exception becomes the Exception
    /// code, and the caught exception is handed back through the out parameter.
    /// </summary>
    internal static StartProcess_ReturnCode StartProcess(string useraccount_domain, string useraccount_username, string useraccount_password, string filename, string arguments, INT32 timeout, out Exception exception)
    {
      exception = null;
      try
      {
        if (filename == null)
        {
          return StartProcess_ReturnCode.Filename_Not_Valid;
        }
        // A missing file is reported as its own code instead of failing later inside
        // Process.Start.
        if (!File.Exists(filename))
        {
          return StartProcess_ReturnCode.Filename_Not_Exists;
        }
        // The program's own folder becomes its working directory in both branches.
        FileInfo fileinfo = new FileInfo(filename);

        Process process = null;
        // Only when all three credentials are non-null; if any one is null, the process runs under
        // the current account.
        if (useraccount_domain != null && useraccount_username != null && useraccount_password != null)
        {
          Console.WriteLine("Tools.StartProcess(...): In diesem Modus ist eine Umleitung der Ausgabestreams nicht möglich.");
          process = new RunAs()
          {
            ApplicationName = null,
            CommandLine = "\"" + filename + "\" " + arguments,
            CurrentDirectory = fileinfo.DirectoryName,
            Domain = useraccount_domain,
            UserName = useraccount_username,
            Password = useraccount_password,
            LogonFlagsInstance = RunAs.LogonFlags.LOGON_WITH_PROFILE
          }.StartProcess();
        }
        else
        {
          process = new Process
          {
            EnableRaisingEvents = false,
            StartInfo = new ProcessStartInfo
            {
              FileName = filename,
              Arguments = arguments,
              WorkingDirectory = fileinfo.DirectoryName,
              UseShellExecute = false,
              RedirectStandardOutput = true,
              RedirectStandardError = true
            }
          };

          // Lines arrive asynchronously on other threads once BeginOutputReadLine and
          // BeginErrorReadLine have been called after Start.
          process.OutputDataReceived += new DataReceivedEventHandler(StartProcess_ConsoleWriter.OutputDataReceived);
          process.ErrorDataReceived += new DataReceivedEventHandler(StartProcess_ConsoleWriter.ErrorDataReceived);

          process.Start();
          process.BeginOutputReadLine();
          process.BeginErrorReadLine();
        }

        // The timeout is given in seconds and WaitForExit expects milliseconds. Example: 30
        // becomes 30000. On timeout the process is killed and Timeout is returned without closing
        // it.
        if (!process.WaitForExit(timeout * 1000))
        {
          process.Kill();
          return StartProcess_ReturnCode.Timeout;
        }
        // WaitForExit with a time limit does not wait for the asynchronous output handlers to
        // finish, so this short pause lets the last output lines be written before the process is
        // closed.
        Thread.Sleep(100);

        process.Close();
        process = null;

        return StartProcess_ReturnCode.OK;
      }
      catch (Exception ex)
      {
        exception = ex;
        return StartProcess_ReturnCode.Exception;
      }
    }

    /// <summary>
    /// Result of StartProcess; ReturnCodeToString maps each member to log text.
    /// </summary>
    internal enum StartProcess_ReturnCode
    {
      OK,
      Timeout,
      Filename_Not_Valid,
      Filename_Not_Exists,
      Exception
    }

    /// <summary>
    /// Echoes a child process's output lines to the console, tagged "OUT" or "ERR".
    /// </summary>
    private static class StartProcess_ConsoleWriter
    {
      internal static void OutputDataReceived(object sender, DataReceivedEventArgs e)
      {
        WriteLine("OUT", e.Data);
      }

      internal static void ErrorDataReceived(object sender, DataReceivedEventArgs e)
      {
        WriteLine("ERR", e.Data);
      }

      private static void WriteLine(string typ, string text)
      {
        // A null line signals that the stream has closed, so nothing is printed for it.
        if (text == null)
        {
          return;
        }
        Console.WriteLine("<{0}>:   {1}",
          typ,
          text
          );
      }
    }

    /// <summary>
    /// Decides whether a profile is due in the given minute. The schedule value is read as a count
    /// of minutes, and its range selects the rule: below 10080 it is an interval within the day,
    /// from 10080 to 20159 it is a weekly time, and from 20160 to 30239 it is a daily time. Zero,
    /// and any larger value, never runs. Only the hour, minute and weekday of akt_min are used.
    /// </summary>
    internal static bool ProfileShouldRunNow(DateTime akt_min, AutoStart_Modis autostart_modus)
    {
      // The enum value is read as an unsigned 16-bit number, so the check below only catches zero.
      UInt16 modus = (UInt16)autostart_modus;
      if (modus <= 0)
      {
        return false;
      }
      switch (modus / WOCHE_IN_MINUTEN)
      {
        case 0:
          {
            // Minutes since midnight. Example: schedule value 15 at 14:30 gives 870, and 870 % 15
            // == 0, so the profile runs at every quarter hour starting at midnight.
            int spread = ((akt_min.Hour * STUNDE_IN_MINUTEN) + akt_min.Minute);
            int modulo = modus;
            return (spread % modulo) == 0;
          }
        case 1:
          {
            // Example: value 13470 is 10080 + 2 * 1440 + 510, which lands on Wednesday 08:30. The
            // profile then runs every Wednesday at 08:30. The bitwise AND of 1 with the three 0/1
            // flags equals 1 only when weekday, hour and minute all match.
            DateTime start = ZEITPUNKT_MONTAG_0UHR.AddMinutes(modus);
            return
              (1 &
              (akt_min.DayOfWeek == start.DayOfWeek ? 1 : 0) &
              (akt_min.Hour == start.Hour ? 1 : 0) &
              (akt_min.Minute == start.Minute ? 1 : 0)) == 1;
          }
        case 2:
          {
            // The value minus 20160 (two whole weeks) gives a time of day, and the weekday is
            // ignored. Example: 20580 is 20160 + 420, so the profile runs every day at 07:00.
            DateTime start = ZEITPUNKT_MONTAG_0UHR.AddMinutes(modus);
            return
              (1 &
              (akt_min.Hour == start.Hour ? 1 : 0) &
              (akt_min.Minute == start.Minute ? 1 : 0)) == 1;
          }
      }
      return false;
    }

    /// <summary>
    /// Returns null when the organization has no trash-bin link or the request for it fails. The
    /// throw in the else branch sends the missing-link case to the same console message.
    /// </summary>
    internal static TrashBin GetTrashBin(Organization org)
    {
      TrashBin result = null;
      try
      {
        if (!string.IsNullOrEmpty(org.TrashBinRelationLink))
        {
          result = org.GetTrashBinFromTrashBinRelation();
        }
        else
        {
          throw new Exception();
        }
      }
      catch (Exception)
      {
        Console.WriteLine("Tools.GetTrashBin(...): Das DocuWare System unterstützt keine Papierkörbe.");
      }
      return result;
    }

    #region Datenfelder-Verwaltung

    /// <summary>
    /// Resolves a field name into the cabinet's field definition. Shared_Tools.GetFieldDefinition
    /// splits the name into a field part and, for table fields, a column part. For a table, the
    /// matching column of that field is returned. Names are compared without regard to case. The
    /// result is null if the name cannot be parsed, the field is missing, or the column is missing.
    /// </summary>
    internal static FileCabinetFieldBase GetFileCabinetField(FileCabinet archiv, string dbfieldname)
    {
      Shared_Tools.Assert(archiv != null, "Tools.GetFileCabinetField(...): Parameter: \"archiv\" darf nicht NULL sein.");
      Shared_Tools.Assert(dbfieldname != null, "Tools.GetFileCabinetField(...): Parameter: \"dbfieldname\" darf nicht NULL sein.");

      FileCabinetFieldBase field = null;

      Shared_Tools.FieldDefinition fielddefinition = Shared_Tools.GetFieldDefinition(dbfieldname);
      if (fielddefinition != null)
      {
        FileCabinetField field_ = null;
        foreach (FileCabinetField field_temp in archiv.Fields)
        {
          if (field_temp.DBFieldName.Equals(fielddefinition.dbfieldname_field, StringComparison.InvariantCultureIgnoreCase))
          {
            field_ = field_temp;
            break;
          }
        }
        // When the table field itself is not found, this falls to the else branch with field_
        // still null, so the result is null as well.
        if (field_ != null && fielddefinition.is_table)
        {
          foreach (FileCabinetFieldBase field_column_temp in field_.TableFieldColumns)
          {
            if (field_column_temp.DBFieldName.Equals(fielddefinition.dbfieldname_column, StringComparison.InvariantCultureIgnoreCase))
            {
              field = field_column_temp;
              break;
            }
          }
        }
        else
        {
          field = field_;
        }
      }

      return field;
    }

    /// <summary>
    /// A single field name paired with its value.
    /// </summary>
    internal class Field
    {
      internal string dbfieldname = null;
      internal object wert = null;
    }

    /// <summary>
    /// Table data arranged by column: each Table_Column holds its values by row index, so row i is
    /// made of the i-th value of every column. Columns may hold different numbers of values.
    /// </summary>
    internal class Table
    {
      internal string dbfieldname = null;
      internal readonly List<Table_Column> columns = new List<Table_Column>();
    }

    internal class Table_Column
    {
      internal string dbfieldname = null;
      internal readonly List<object> werte = new List<object>();
    }

    /// <summary>
    /// Wraps the single value in a one-element list. For Keyword fields, that value's text is then
    /// split at the separator.
    /// </summary>
    internal static DocumentIndexField GetDocumentIndexField(FileCabinet archiv, string dbfieldname, object wert, Trennzeichen trennzeichen = Trennzeichen.kein_trennzeichen)
    {
      return GetDocumentIndexField(archiv, dbfieldname, new List<object>() { wert }, trennzeichen);
    }

    /// <summary>
    /// Builds an index field whose value is converted to the cabinet's type for that field. The
    /// field must exist and must be a user field, not a system field. A null or empty list counts
    /// as one null value. Only the first value is used, except for Keyword fields that receive
    /// several values. A null value still yields a field with the type set and Item null (or an
    /// empty keywords or table object). Unsupported field types throw.
    /// </summary>
    internal static DocumentIndexField GetDocumentIndexField(FileCabinet archiv, string dbfieldname, List<object> werte, Trennzeichen trennzeichen = Trennzeichen.kein_trennzeichen)
    {
      Shared_Tools.Assert(archiv != null, "Tools.GetDocumentIndexField(...): Parameter: \"archiv\" darf nicht NULL sein.");
      Shared_Tools.Assert(dbfieldname != null, "Tools.GetDocumentIndexField(...): Parameter: \"dbfieldname\" darf nicht NULL sein.");

      FileCabinetFieldBase filecabinetfield = GetFileCabinetField(archiv, dbfieldname);
      Shared_Tools.Assert(filecabinetfield != null, "Tools.GetDocumentIndexField(...): Das Indexfeld: " + dbfieldname + " wurde nicht gefunden.");
      Shared_Tools.Assert(filecabinetfield.Scope == FileCabinetFieldScope.User, "Tools.GetDocumentIndexField(...): Das Indexfeld: " + dbfieldname + " ist ein System-Indexfeld.");


      if (werte == null || werte.Count == 0)
      {
        werte = new List<object>() { null };
      }
      object wert = werte[0];

      DocumentIndexField result = new DocumentIndexField()
      {
        FieldName = filecabinetfield.DBFieldName,
        Item = null
      };
      switch (filecabinetfield.DWFieldType)
      {
        case DWFieldType.Text:
          if (wert != null)
          {
            string text = wert.ToString();
            text = Shared_Tools.ReplaceInvalidXmlCharacters(text, null);
            // Text is cut to the defined field length after invalid XML characters are replaced.
            // Example: length 10 and "Hello World!!" gives "Hello Worl". Memo fields below are not
            // truncated.
            if (filecabinetfield.Length < text.Length)
            {
              text = text.Substring(0, filecabinetfield.Length);
            }
            result.Item = text;
          }
          result.ItemElementName = ItemChoiceType.String;
          break;
        case DWFieldType.Memo:
          if (wert != null)
          {
            string text = wert.ToString();
            text = Shared_Tools.ReplaceInvalidXmlCharacters(text, null);
            result.Item = text;
          }
          result.ItemElementName = ItemChoiceType.Memo;
          break;
        case DWFieldType.Keyword:
          if (wert != null)
          {
            List<string> list;
            // A DocumentIndexFieldKeywords value is passed through as it is. Anything else becomes
            // a list of strings, with every entry trimmed, emptied entries dropped, and each entry
            // cut to the field length.
            if (wert.GetType() != typeof(DocumentIndexFieldKeywords))
            {
              if (werte.Count == 1)
              {
                list = SplitText(wert.ToString(), trennzeichen, StringSplitOptions.RemoveEmptyEntries, true, filecabinetfield.Length);
              }
              else
              {
                list = new List<string>();
                // Every element must be a string, because Cast<string> throws on any other element
                // type.
                list.InsertRange(0, werte.Cast<string>().ToList<string>());
                NormalizeList(list, false, StringSplitOptions.RemoveEmptyEntries, true, filecabinetfield.Length);
              }
              list = Shared_Tools.ReplaceInvalidXmlCharacters(list, null);
              result.Item = new DocumentIndexFieldKeywords() { Keyword = list };
            }
            else
            {
              result.Item = wert;
            }
          }
          else
          {
            result.Item = new DocumentIndexFieldKeywords();
          }
          result.ItemElementName = ItemChoiceType.Keywords;
          break;
        case DWFieldType.Decimal:
        case DWFieldType.Numeric:
          if (wert != null)
          {
            // Both numeric types are parsed from the value's text, so numbers and numeric strings
            // are handled the same way.
            decimal d = Shared_Tools.Decimal_ParseExt(wert.ToString());
            if (filecabinetfield.DWFieldType == DWFieldType.Numeric)
            {
              Shared_Tools.DecimalToInt32(d, filecabinetfield.Precision);
            }
            result.Item = d;
          }
          result.ItemElementName = ItemChoiceType.Decimal;
          break;
        case DWFieldType.Date:
          if (wert != null)
          {
            // A DateTime is used directly and any other value is parsed from its text. Only the
            // date part is stored.
            DateTime d = wert is DateTime dt ? dt : Shared_Tools.DateTime_ParseExt(wert.ToString());
            result.Item = d.Date;
          }
          result.ItemElementName = ItemChoiceType.Date;
          break;
        case DWFieldType.DateTime:
          if (wert != null)
          {
            DateTime d = wert is DateTime dt ? dt : Shared_Tools.DateTime_ParseExt(wert.ToString());
            // A DateTime whose Kind is Local or Unspecified is treated as local time and converted
            // to UTC.
            result.Item = d.ToUniversalTime();
          }
          result.ItemElementName = ItemChoiceType.DateTime;
          break;
        case DWFieldType.Table:
          if (wert != null)
          {
            // Table values must already be built, for example by the Table overload below.
            Shared_Tools.Assert(wert.GetType() == typeof(DocumentIndexFieldTable), "Tools.GetDocumentIndexField(...): Der Wert vom Indexfeld: " + dbfieldname + " muss vom Typ: DocumentIndexFieldTable sein.");
            result.Item = wert;
          }
          else
          {
            result.Item = new DocumentIndexFieldTable();
          }
          result.ItemElementName = ItemChoiceType.Table;
          break;
        default:
          throw new Exception("Tools.GetDocumentIndexField(...): Nicht unterstützter DocuWare-Feldtyp: " + filecabinetfield.DWFieldType.ToString());
      }

      return result;
    }

    /// <summary>
    /// Turns column-oriented Table data into one table index field. Rows are produced by index
    /// until no column has a value at that index. Each cell is converted by the per-value overload
    /// under the name "table[column]", so every cell is checked against its column's definition. A
    /// cell that fails is logged and left out of its row, and the other cells of that row are kept.
    /// </summary>
    internal static DocumentIndexField GetDocumentIndexField(FileCabinet archiv, Table tabelle, Trennzeichen trennzeichen = Trennzeichen.kein_trennzeichen)
    {
      Shared_Tools.Assert(archiv != null, "Tools.GetDocumentIndexField(...): Parameter: \"archiv\" darf nicht NULL sein.");
      Shared_Tools.Assert(tabelle != null, "Tools.GetDocumentIndexField(...): Parameter: \"tabelle\" darf nicht NULL sein.");

      DocumentIndexFieldTable tableWerte = new DocumentIndexFieldTable()
      {
        Row = new List<DocumentIndexFieldTableRow>()
      };

      #region Trennzeichen berücksichtigen

      // With a separator, a column holding a single non-null value is split into one value per
      // row. StringSplitOptions.None keeps empty pieces, so positions stay aligned across columns.
      // This replaces the values inside the caller's Table_Column objects.
      if (trennzeichen != Trennzeichen.kein_trennzeichen)
      {
        foreach (Table_Column column in tabelle.columns)
        {
          if (column.werte.Count == 1 && column.werte[0] != null)
          {
            List<string> werte = SplitText(column.werte[0].ToString(), trennzeichen, StringSplitOptions.None, true, -1);
            column.werte.Clear();
            column.werte.AddRange(werte);
          }
        }
      }

      #endregion

      // No end condition here: the loop stops at the first index where no column has a value.
      // Example: column A with 3 values and column B with 1 value gives row 0 with A and B, rows 1
      // and 2 with A only, and a stop at index 3.
      for (int zeilen_index = 0; ; zeilen_index++)
      {
        bool any = false;
        DocumentIndexFieldTableRow tableRow = new DocumentIndexFieldTableRow()
        {
          ColumnValue = new List<DocumentIndexField>()
        };
        foreach (Table_Column spalte in tabelle.columns)
        {
          if (zeilen_index < spalte.werte.Count)
          {
            string dbfieldname = tabelle.dbfieldname + "[" + spalte.dbfieldname + "]";
            try
            {
              DocumentIndexField field = GetDocumentIndexField(archiv, dbfieldname, spalte.werte[zeilen_index], Trennzeichen.kein_trennzeichen);
              tableRow.ColumnValue.Add(field);
            }
            catch (Exception)
            {
              Console.WriteLine(
                "[" + DateTime.Now.ToString() + "]: Fehler beim Setzen der Metadaten.\r\n" +
                "-> DbFieldName: " + dbfieldname + " Zeile: " + zeilen_index.ToString() + " Wert: " + spalte.werte[zeilen_index].ToString()
                );
            }
            // The row counts as present even when its cells failed conversion; it is only left out
            // below if no cell succeeded.
            any = true;
          }
        }
        if (!any)
        {
          break;
        }
        if (tableRow.ColumnValue.Count > 0)
        {
          tableWerte.Row.Add(tableRow);
        }
      }

      // The built table goes through the per-value overload, so it gets the Table case and the
      // field checks.
      return GetDocumentIndexField(archiv, tabelle.dbfieldname, tableWerte);
    }

    /// <summary>
    /// Reads a table field from a document into column-oriented form. It stops at the first field
    /// whose name matches regardless of case. If no field matches, the result has no columns. If
    /// the field is not a table or reading throws, the message is printed and null is returned.
    /// </summary>
    internal static Table GetTable(Document document, string dbfieldname)
    {
      Table result = null;

      try
      {
        Table result_temp = new Table() { dbfieldname = dbfieldname };
        foreach (DocumentIndexField documentindexfield in document.Fields)
        {
          if (documentindexfield.FieldName.Equals(dbfieldname, StringComparison.InvariantCultureIgnoreCase))
          {
            Shared_Tools.Assert(documentindexfield.ItemElementName == ItemChoiceType.Table, "Bei dem Indexfeld: " + dbfieldname + " handelt es sich um KEIN Tabellenfeld.");
            DocumentIndexFieldTable tabelle = (DocumentIndexFieldTable)documentindexfield.Item;

            for (int i = 0; i < tabelle.Row.Count; i++)
            {
              foreach (DocumentIndexField tabellenzelle in tabelle.Row[i].ColumnValue)
              {
                Table_Column column = null;
                foreach (Table_Column column_temp in result_temp.columns)
                {
                  if (column_temp.dbfieldname.Equals(tabellenzelle.FieldName, StringComparison.InvariantCultureIgnoreCase))
                  {
                    column = column_temp;
                    break;
                  }
                }
                if (column == null)
                {
                  column = new Table_Column() { dbfieldname = tabellenzelle.FieldName };
                  result_temp.columns.Add(column);
                }
                // Pads the column with nulls so that its value index equals the row index.
                // Example: a column first seen in row 2 gets null, null and then its value.
                // Columns are not padded after their last cell, so their lengths can differ.
                while (column.werte.Count < i)
                {
                  column.werte.Add(null);
                }
                column.werte.Add(tabellenzelle.Item);
              }
            }
            break;
          }
        }
        result = result_temp;
      }
      catch (Exception e)
      {
        Console.WriteLine(
          "Tools.GetTable(...): Die Tabelle: " + dbfieldname + " konnte nicht gelesen werden\r\n" +
          "-> " + e.Message
        );
      }

      return result;
    }

    /// <summary>
    /// Combines the columns of several tables under the first table's name. Column names match
    /// regardless of case. A new column is appended. An existing one is replaced in place when
    /// overwrite_columns is set, so the latest table wins; otherwise the first one seen is kept.
    /// Null tables after the first are skipped. Column objects are reused, not copied.
    /// </summary>
    internal static Table MergeTables(bool overwrite_columns, params Table[] tabellen)
    {
      Shared_Tools.Assert(tabellen != null && tabellen.Length > 0 && tabellen[0] != null, "Tools.MergeTables(...): Parameter: \"tabellen\" darf nicht NULL oder LEER sein.");

      Table result = new Table() { dbfieldname = tabellen[0].dbfieldname };

      foreach (Table akt_tabelle in tabellen)
      {
        if (akt_tabelle != null)
        {
          foreach (Table_Column akt_column in akt_tabelle.columns)
          {
            int akt_column_index_erg = -1;
            for (int result_column_index = 0; result_column_index < result.columns.Count; result_column_index++)
            {
              if (result.columns[result_column_index].dbfieldname.Equals(
                akt_column.dbfieldname, StringComparison.InvariantCultureIgnoreCase))
              {
                akt_column_index_erg = result_column_index;
                break;
              }
            }
            if (akt_column_index_erg < 0)
            {
              result.columns.Add(akt_column);
            }
            else if (overwrite_columns)
            {
              // Inserting before the old column and then removing the shifted old one keeps the
              // column at its original position.
              result.columns.Insert(akt_column_index_erg, akt_column);
              result.columns.RemoveAt(akt_column_index_erg + 1);
            }
          }
        }
      }

      return result;
    }

    #endregion

    #region Datenfelder-Funktions-Set

    /// <summary>
    /// Serializable mirror of an index field. The value type is stored as a plain integer. For
    /// keyword fields Item holds a List&lt;string&gt;, and for table fields it holds a list of
    /// rows, each a list of these records.
    /// </summary>
    [Serializable]
    private class SerializableDocumentIndexField
    {
      internal string FieldName;
      internal object Item;
      internal Int32 ItemElementName;
    }

    /// <summary>
    /// Reverse of SaveDocumentIndexFields: reads ANSI text, decodes Base64, deserializes, and
    /// rebuilds the keyword and table wrapper objects. Any failure returns null, not an empty list,
    /// so callers can tell a missing or broken file from an empty one.
    /// </summary>
    internal static List<DocumentIndexField> LoadDocumentIndexFields(string path)
    {
      List<DocumentIndexField> result = new List<DocumentIndexField>();
      try
      {
        string content = File.ReadAllText(path, Const.Encoding_ANSI);
        List<SerializableDocumentIndexField> indexfields = (List<SerializableDocumentIndexField>)Shared_Tools.Deserialize(Convert.FromBase64String(content));

        for (int outer = 0; outer < indexfields.Count; outer++)
        {
          SerializableDocumentIndexField f1 = indexfields[outer];
          DocumentIndexField f2 = new DocumentIndexField()
          {
            FieldName = f1.FieldName,
            ItemElementName = (ItemChoiceType)f1.ItemElementName
          };
          switch (f2.ItemElementName)
          {
            case ItemChoiceType.Keywords:
              f2.Item = new DocumentIndexFieldKeywords() { Keyword = (List<String>)f1.Item };
              break;
            case ItemChoiceType.Table:
              f2.Item = new DocumentIndexFieldTable()
              {
                Row = new List<DocumentIndexFieldTableRow>()
              };
              foreach (List<SerializableDocumentIndexField> row in (List<List<SerializableDocumentIndexField>>)f1.Item)
              {
                DocumentIndexFieldTableRow r2 = new DocumentIndexFieldTableRow()
                {
                  ColumnValue = new List<DocumentIndexField>()
                };
                foreach (SerializableDocumentIndexField c1 in row)
                {
                  // Cell values are restored as they were stored, without converting the keyword
                  // or table form.
                  DocumentIndexField c2 = new DocumentIndexField()
                  {
                    FieldName = c1.FieldName,
                    ItemElementName = (ItemChoiceType)c1.ItemElementName,
                    Item = c1.Item
                  };
                  r2.ColumnValue.Add(c2);
                }
                ((DocumentIndexFieldTable)f2.Item).Row.Add(r2);
              }
              break;
            default:
              f2.Item = f1.Item;
              break;
          }
          result.Add(f2);
        }
      }
      catch (Exception)
      {
        return null;
      }
      return result;
    }

    /// <summary>
    /// Writes the fields as Base64 text of the serialized mirror list, in the ANSI encoding that
    /// LoadDocumentIndexFields expects. Fields whose Item is null are left out. Returns false on
    /// any failure.
    /// </summary>
    internal static bool SaveDocumentIndexFields(List<DocumentIndexField> fields, string path)
    {
      try
      {
        List<SerializableDocumentIndexField> indexfields = new List<SerializableDocumentIndexField>();
        for (int outer = 0; outer < fields.Count; outer++)
        {
          DocumentIndexField f1 = fields[outer];
          if (f1.Item != null)
          {
            SerializableDocumentIndexField f2 = new SerializableDocumentIndexField()
            {
              FieldName = f1.FieldName,
              ItemElementName = (Int32)f1.ItemElementName
            };
            switch (f1.ItemElementName)
            {
              case ItemChoiceType.Keywords:
                // Only the keyword list is stored; LoadDocumentIndexFields wraps it again in
                // DocumentIndexFieldKeywords.
                f2.Item = ((DocumentIndexFieldKeywords)f1.Item).Keyword;
                break;
              case ItemChoiceType.Table:
                f2.Item = new List<List<SerializableDocumentIndexField>>();
                foreach (DocumentIndexFieldTableRow row in ((DocumentIndexFieldTable)f1.Item).Row)
                {
                  List<SerializableDocumentIndexField> r2 = new List<SerializableDocumentIndexField>();
                  foreach (DocumentIndexField c1 in row.ColumnValue)
                  {
                    SerializableDocumentIndexField c2 = new SerializableDocumentIndexField()
                    {
                      FieldName = c1.FieldName,
                      ItemElementName = (Int32)c1.ItemElementName,
                      Item = c1.Item
                    };
                    r2.Add(c2);
                  }
                  ((List<List<SerializableDocumentIndexField>>)f2.Item).Add(r2);
                }
                break;
              default:
                f2.Item = f1.Item;
                break;
            }
            indexfields.Add(f2);
          }
        }
        string content = Convert.ToBase64String(Shared_Tools.Serialize(indexfields));
        File.WriteAllText(path, content, Const.Encoding_ANSI);
      }
      catch (Exception)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Reloads the document and looks for read-only fields whose name also appears on a field that
    /// is not read-only. For each such field it sends a null, read-only entry with ForceUpdate.
    /// Nothing is sent when no such pair exists.
    /// </summary>
    internal static void RepairSystemIndexFields(Document document)
    {
      List<DocumentIndexField> indexfields = new List<DocumentIndexField>();
      Document akt_document = document.GetDocumentFromSelfRelation();
      // ToList takes a snapshot of the read-only fields before the inner search walks the same
      // Fields collection.
      foreach (DocumentIndexField akt_field in akt_document.Fields.Where<DocumentIndexField>(f => f.ReadOnly).ToList<DocumentIndexField>())
      {
        if (akt_document.Fields.Where<DocumentIndexField>(f => f.FieldName.Equals(akt_field.FieldName, StringComparison.InvariantCultureIgnoreCase) && !f.ReadOnly).Any())
        {
          indexfields.Add(
            new DocumentIndexField()
            {
              FieldName = akt_field.FieldName,
              FieldLabel = akt_field.FieldName,
              ItemElementName = akt_field.ItemElementName,
              Item = null,
              IsNull = true,
              ReadOnly = true
            }
          );
        }
      }
      if (indexfields.Count > 0)
      {
        document.PutToFieldsRelationForDocumentIndexFields(
          new UpdateIndexFieldsInfo()
          {
            Field = indexfields,
            ForceUpdate = true
          }
        );
        Console.WriteLine("Tools.RepairSystemIndexFields(...): Es wurden fehlerhafte System-Indexfelder erkannt und korrigiert.");
      }
    }

    #endregion

    #region Dateien und Abhängigkeiten prüfen

    /// <summary>
    /// Prints one status line per expected file and per add-on assembly. Each line is green when
    /// the check passes, yellow when a file's version differs, and red when a file is missing or
    /// unreadable. The console color is restored after every line. Any exception outside the
    /// per-file checks ends the check and prints only its message.
    /// </summary>
    internal static void CheckFilesAndDependencies(CalreTo.Remoting.Version server_version)
    {
      ConsoleColor original = ConsoleRedirector.ForegroundColor;
      Console.WriteLine("[{0}]: Prüfe Dateien und Abhängigkeiten...", DateTime.Now);
      try
      {
        CalreTo.Remoting.Version productversion = server_version;
        // Core files must match the server's version in major.minor.build form.
        string productversion_string_7 = productversion.ToString("{M}.{m}.{b}");

        // Each entry holds a file name, a category label for output, and the version prefix the
        // file's version must start with.
        foreach (string[] fileversion_low in new string[][]
        {
          new string[] { "CalreTo.Client.exe",                  "CORE", productversion_string_7 },
          new string[] { "CalreTo.Server.exe",                  "CORE", productversion_string_7 },
          new string[] { "CalreTo.Tools.ChangeBitness.exe",     "CORE", productversion_string_7 },

          new string[] { "CalreTo.Data.SDK.dll",                "CORE", productversion_string_7 },
          new string[] { "CalreTo.Remoting.dll",                "CORE", productversion_string_7 },
          new string[] { "CalreTo.Shared.dll",                  "CORE", productversion_string_7 },
          new string[] { "CalreTo.Shared.Extensions.dll",       "CORE", productversion_string_7 },

          new string[] { "DocuWare.Platform.ServerClient.dll",      "DEP",  "16.11.1"               },
          new string[] { "DocuWare.Platform.ServerClient.Extensions.dll",     "DEP",  "14.11.1"         },
          new string[] { "DocuWare.RestClient.dll",                 "DEP",  "10.7.84.5371"          },
          new string[] { "DocuWare.UriTemplates.dll",               "DEP",  "10.7.84.5371"          },

          new string[] { "Polly.dll",                               "DEP",  "8.6.6.5454"            },
          new string[] { "Polly.Core.dll",                          "DEP",  "8.6.6.5454"            },
          new string[] { "Polly.Extensions.Http.dll",               "DEP",  "3.0.0"                 },
          new string[] { "Polly.Contrib.WaitAndRetry.dll",          "DEP",  "1.1.1"                 },

          new string[] { "GDPicture.NET.10.dll",                    "DEP",  "10.2.0.37"             },
          new string[] { "Magick.NET.Core.dll",                     "DEP",  "14.11.1"               },
          new string[] { "Magick.NET-Q16-AnyCPU.dll",               "DEP",  "14.11.1"               },

          new string[] { "BouncyCastle.Cryptography.dll",           "DEP",  "2.6.2.46322"           },
          new string[] { "GemBox.Email.dll",                        "DEP",  "2026.3.100.462"        },
          new string[] { "GemBox.Document.dll",                     "DEP",  "2026.3.103.462"        }
        })
        {
          string filepath = Shared_Tools.GetProgPath() + "\\" + fileversion_low[0];
          string fileversion = null;
          try
          {
            // A missing file or missing version data leaves fileversion null, and the file is
            // reported as an error.
            fileversion = FileVersionInfo.GetVersionInfo(filepath).FileVersion;
          }
          catch (Exception)
          {
          }
          if (fileversion != null)
          {
            bool fileversion_equal = true;

            string fileversion_reduced = fileversion;
            while (fileversion_reduced.EndsWith(".0"))
            {
              fileversion_reduced = fileversion_reduced.Substring(0, fileversion_reduced.Length - 2);
            }

            fileversion_equal &= fileversion.StartsWith(fileversion_low[2]);

            Console.Write("[{0}]: {1} ({2})... ", fileversion_low[1], fileversion_low[0], fileversion_reduced);
            ConsoleRedirector.ForegroundColor = fileversion_equal ? ConsoleColor.Green : ConsoleColor.Yellow;
            Console.WriteLine("{0}", fileversion_equal ? "OK!" : "WARNING!");
            ConsoleRedirector.ForegroundColor = original;
          }
          else
          {
            Console.Write("[{0}]: {1} ({2})... ", fileversion_low[1], fileversion_low[0], "0.0.0.0");
            ConsoleRedirector.ForegroundColor = ConsoleColor.Red;
            Console.WriteLine("{0}", "ERROR!");
            ConsoleRedirector.ForegroundColor = original;
          }
        }
        // Add-on assemblies are the program-folder files that match the search pattern. One counts
        // as valid when any of its types has IDataSource as the base type of its base type.
        foreach (string filepath in Directory.GetFiles(Shared_Tools.GetProgPath(), Const.IDataSource_Assembly_SearchPattern))
        {
          bool check = false;
          FileInfo fileinfo = new FileInfo(filepath);
          string fileversion = FileVersionInfo.GetVersionInfo(filepath).FileVersion;
          while (fileversion.EndsWith(".0"))
          {
            fileversion = fileversion.Substring(0, fileversion.Length - 2);
          }
          Console.Write("[ADDON]: {0} ({1})... ", fileinfo.Name, fileversion);
          try
          {
            foreach (Type exportedType in Assembly.LoadFrom(filepath).GetTypes())
            {
              if (exportedType.BaseType != null &&
                  exportedType.BaseType.BaseType != null &&
                  exportedType.BaseType.BaseType == typeof(IDataSource)
                  )
              {
                check = true;
                break;
              }
            }
          }
          catch (Exception)
          {
          }
          ConsoleRedirector.ForegroundColor = check ? ConsoleColor.Green : ConsoleColor.Red;
          Console.WriteLine("{0}", check ? "OK!" : "ERROR!");
          ConsoleRedirector.ForegroundColor = original;
        }
      }
      catch (Exception exception)
      {
        Console.WriteLine("Exception!!!\r\n-> {0}", exception.Message);
      }
    }

    #endregion

    #region Ereignisanzeige

    /// <summary>
    /// Writes an entry under the source "CalreTo.Server.exe". The text holds the server version
    /// line, the given timestamp (or the current time if none is given), and the message. Any
    /// exception is swallowed, so a failed log write never reaches the caller.
    /// </summary>
    internal static void WriteToEventLog(string event_text, EventLogEntryType event_type, Int32 event_id, CalreTo.Remoting.Version server_version, DateTime? timestamp = null)
    {
      try
      {
        string text = "";

        // Allgemeiner Teil:
        // -----------------
        text += server_version.ToString("CalreTo.Server.exe (Version {M}.{m}.{b}{S}) - {B}Bit");
        text += "\r\n";
        text += "\r\n";

        text += "Zeitpunkt:";
        text += "\r\n";
        text += timestamp != null ? timestamp.ToString() : DateTime.Now.ToString();
        text += "\r\n";
        text += "\r\n";

        text += "Meldung:";
        text += "\r\n";
        text += event_text;

        EventLog.WriteEntry("CalreTo.Server.exe", text, event_type, event_id);
      }
      catch (Exception)
      {
      }
    }

    #endregion
  }
}
