using System.Collections.Generic;

namespace CalreTo.Data.SDK
{
    /// <summary>
    /// Eine IImportDataSource muss sich von einer IDataSource ableiten.
    /// Sie ist die Klasse für den Batch-Import von Dokumenten.
    /// </summary>
    public abstract class IImportDataSource : IDataSource
    {
        /// <summary>
        /// Basiskonstruktor
        /// </summary>
        /// <param name="PerformHeartBeat">Ihre Ausführungsklasse kann über die angegebene Methode ("PerformHeartBeat_Delegate") im Fehlerfall eine Watchdog-Funktionalität nutzen.</param>
        public IImportDataSource(PerformHeartBeat_Delegate PerformHeartBeat) : base(PerformHeartBeat) {}

        /// <summary>
        /// Gibt wieder, ob die letzte Konfiguration gültig ist
        /// </summary>
        abstract public bool IsConfigValid();

        /// <summary>
        /// Diese Methode gibt die Liste aller Felder wieder, die für den Barcode-Import zur Verfügung stehen.
        /// </summary>
        /// <returns>Gibt die Felder wieder.</returns>
        abstract public List<string> GetFields();

        /// <summary>
        /// Diese Methode gibt alle der beiden versteckten Felder die Konfigurier-Eigenschaft wieder.
        /// </summary>
        abstract public Konfigurierbarkeit Konfigurierbarkeit_Archiv_Guid();

        /// <summary>
        /// Diese Methode gibt alle der beiden versteckten Felder die Konfigurier-Eigenschaft wieder.
        /// </summary>
        abstract public Konfigurierbarkeit Konfigurierbarkeit_Basket_Guid();

        /// <summary>
        /// Diese Methode gibt zurück, ob Zuweisungen in der Konfiguration akzeptiert werden.
        /// Wenn es nicht konfigurierbar ist, wird die Benutzeroberfläche die Menüs ausblenden.
        /// </summary>
        abstract public Konfigurierbarkeit Konfigurierbarkeit_Zuweisungen();

        /// <summary>
        /// One configured assignment: a target field name with either a fixed value or a source
        /// field name, chosen by zuweisungsart.
        /// </summary>
        public class Zuweisung_Anfrage
        {
            /// <summary>
            /// Both dbfieldname and wert must be non-null; with db_feld the wert holds a field name
            /// rather than the value itself.
            /// </summary>
            public Zuweisung_Anfrage(string dbfieldname, Zuweisung_Anfrage_Zuweisungsart zuweisungsart, object wert)
            {
                Tools.Assert(dbfieldname != null, "IImportDataSource.Zuweisung_Anfrage(...): Parameter: \"dbfieldname\" darf nicht NULL sein.");
                Tools.Assert(wert != null, "IImportDataSource.Zuweisung_Anfrage(...): Parameter: \"wert\" darf nicht NULL sein.");

                this.dbfieldname = dbfieldname;
                this.zuweisungsart = zuweisungsart;
                this.wert = wert;
            }

            /// <summary>
            /// Gibt das zuzuweisende Datenbankfeld an
            /// </summary>
            public readonly string dbfieldname;

            /// <summary>
            /// Gibt die Zuweisungsart an
            /// </summary>
            public readonly Zuweisung_Anfrage_Zuweisungsart zuweisungsart;

            /// <summary>
            /// Gibt den Wert an, der bei der Zuweisungsart genutzt werden soll.
            /// Bei der Zuweisungsart "fester_wert" ist es der feste Wert, der zugewiesen werden soll.
            /// Bei der Zuweisungsart "db_feld" ist es der Feldname aus der gewählten Datenquelle, dessen Wert zur Dokumentenlaufzeit angefordert werden soll.
            /// </summary>
            public readonly object wert;
        }

        /// <summary>
        /// The resolved result of an assignment for one document; a field can receive several
        /// values.
        /// </summary>
        public class Zuweisung_Antwort
        {
            public Zuweisung_Antwort(string dbfieldname, List<object> werte)
            {
                Tools.Assert(dbfieldname != null, "IImportDataSource.Zuweisung_Antwort(...): Parameter: \"dbfieldname\" darf nicht NULL sein.");
                // An empty list is rejected just like null, so every answer carries at least one
                // value; a field with no value should be left out of the list instead.
                Tools.Assert(werte != null && werte.Count > 0, "IImportDataSource.Zuweisung_Antwort(...): Parameter: \"wert\" darf nicht NULL oder LEER sein.");

                this.dbfieldname = dbfieldname;
                this.werte = werte;
            }

            /// <summary>
            /// Gibt das zuzuweisende Datenbankfeld an
            /// </summary>
            public readonly string dbfieldname;

            /// <summary>
            /// Gibt alle zugewiesenen Werte zurück
            /// </summary>
            public readonly List<object> werte;
        }

        /// <summary>
        /// Passed to Init; archiv_guid, basket_guid and temp_pfad may be null, but the assignment
        /// list must exist, and may be empty.
        /// </summary>
        public class Settings
        {
            public Settings(string archiv_guid, string basket_guid, List<Zuweisung_Anfrage> zuweisungen, string temp_pfad)
            {
                Tools.Assert(zuweisungen != null, "IImportDataSource.Settings(...): Parameter: \"zuweisungen\" darf nicht NULL sein.");

                this.archiv_guid = archiv_guid;
                this.basket_guid = basket_guid;
                this.zuweisungen = zuweisungen;
                this.temp_pfad = temp_pfad;
            }

            /// <summary>
            /// Dieses Feld gibt die GUID des Karteireiter an. Es existiert nur, wenn die Eigenschaft "Konfigurierbarkeit_Archiv_Guid" nicht auf "nicht_konfigurierbar" steht.
            /// </summary>
            public readonly string archiv_guid;

            /// <summary>
            /// Dieses Feld gibt die GUID des Stapels an. Es existiert nur, wenn die Eigenschaft "Konfigurierbarkeit_Basket_Guid" nicht auf "nicht_konfigurierbar" steht.
            /// </summary>
            public readonly string basket_guid;

            /// <summary>
            /// Enthält alle Zuweisungen, die für die Konfiguration hinterlegt sind.
            /// </summary>
            public readonly List<Zuweisung_Anfrage> zuweisungen;

            /// <summary>
            /// Gibt den Pfad zu einem temporären Ordner an, der vom Programm für eine serverunabhängige Operation mit Barcode-Dateien genutzt werden kann.
            /// </summary>
            public readonly string temp_pfad;
        }

        /// <summary>
        /// One document returned by NextDocument; page files and assignments are required lists,
        /// while the GUIDs and import_files may be null.
        /// </summary>
        public class Document
        {
            /// <summary>
            /// The separator defaults to kein_trennzeichen and import_files to null, so plain
            /// documents need only the first four arguments.
            /// </summary>
            public Document(string archiv_guid, string basket_guid, List<string> document_files, List<Zuweisung_Antwort> zuweisungen, Trennzeichen trennzeichen = Trennzeichen.kein_trennzeichen, List<string> import_files = null)
            {
                Tools.Assert(document_files != null, "IImportDataSource.Document(...): Parameter: \"document_files\" darf nicht NULL sein.");
                Tools.Assert(zuweisungen != null, "IImportDataSource.Document(...): Parameter: \"zuweisungen\" darf nicht NULL sein.");

                this.archiv_guid = archiv_guid;
                this.basket_guid = basket_guid;
                this.document_files = document_files;
                this.zuweisungen = zuweisungen;
                this.trennzeichen = trennzeichen;
                this.import_files = import_files;
            }

            /// <summary>
            /// Enthält die GUID des Karteireiter, in den das Dokument importiert werden soll. Wenn NULL, dann ist die Zuweisung nicht konfiguriert worden
            /// </summary>
            public readonly string archiv_guid;

            /// <summary>
            /// Enthält die GUID des Stapels, in den das Dokument importiert werden soll. Wenn NULL, dann ist die Zuweisung nicht konfiguriert
            /// </summary>
            public readonly string basket_guid;

            /// <summary>
            /// Enthält das Trennzeichen für dieses Dokument
            /// </summary>
            public readonly Trennzeichen trennzeichen;

            /// <summary>
            /// Enthält die Seiten für das Dokument. Jedes Element repräsentiert genau eine Seite und den Dateipfad zu ihr
            /// </summary>
            public readonly List<string> document_files;

            /// <summary>
            /// Enthält weitere Dateiposition, die als Attachment anderen Attachments und seiten des Dokumentes hinzugefügt werden soll. Dies betrifft in der Regel NUR Word-/Excel-Dokumente, die über ein Makro verbunden wurden.
            /// Der Nutzer erwartet, dass mehrere Importvorgänge zu einem Dokument zusammengefasst werden.
            /// </summary>
            public readonly List<string> import_files;

            /// <summary>
            /// Enthält alle Zuweisungen, die anhand der Zuweisungseinstellungen dem Dokument zugewiesen wurden
            /// </summary>
            public readonly List<Zuweisung_Antwort> zuweisungen;
        }

        /// <summary>
        /// Expected call order is Init, then GetDocumentCount and NextDocument, reporting each
        /// result via SetImportStatus, and finally End.
        /// </summary>
        abstract public bool Init(Settings settings);

        abstract public int GetDocumentCount();

        abstract public Document NextDocument();

        abstract public bool SetImportStatus(ImportStatus status);

        abstract public void End();

        public enum Konfigurierbarkeit
        {
            /// <summary>
            /// Nicht konfigurierbar. Das Feld ist nutzbar und kann einen Wert enthalten, der dann genutzt wird. Das UserInterface wird es aber nicht als nutzbar anzeigen.
            /// </summary>
            nicht_konfigurierbar,
            /// <summary>
            /// Kann konfiguriert werden. Das Feld ist nutzbar und wird auch dem Nutzer angezeigt.
            /// </summary>
            kann_konfiguriert_werden,
            /// <summary>
            /// Muss konfiguriert werden. Das Feld wird als nutzbar angezeigt.
            /// </summary>
            muss_konfiguriert_werden,
        }

        public enum Trennzeichen
        {
            kein_trennzeichen,
            semikolon,
            komma,
            tabulator,
            nullzeichen,
            pipe,
        }

        public enum Zuweisung_Anfrage_Zuweisungsart
        {
            fester_wert,
            db_feld,
        }

        public enum ImportStatus
        {
            erfolgreich,
            erfolgreich_mit_fehlern,
            kritischer_fehler,
        }
    }
}
