/*
 * Imports e-mails from one IMAP folder as documents for the import framework, with every setting
 * held in the controls of the configuration form. Init logs in through that form and resolves the
 * source, target and error folders. GetDocumentCount downloads every message not flagged as
 * deleted, trims and filters its attachments, and moves rejected messages to the error folder.
 * NextDocument then writes the next message's attachments and/or the mail itself to temp files and
 * maps mail fields to assignments, and SetImportStatus files that message and deletes its temp
 * files. GetConfig and SetConfig turn the form's controls into XML and back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CalreTo.Data.SDK;
using CalreTo.Remoting;
using CalreTo.Shared;
using GemBox.Email;
using GemBox.Email.Imap;
using GemBox.Email.Security;
using static CalreTo.Shared.Shared_Extensions_Tools;
using static CalreTo.Shared.Shared_Tools;

namespace CalreTo.Data.Import.IMAP
{
    /// <summary>
    /// Calls must run in order: Init, then GetDocumentCount, then NextDocument and SetImportStatus
    /// in pairs for each document, then End. The client, folder names, message list and cursor are
    /// the state these calls share.
    /// </summary>
    internal sealed class DataSource : IImportDataSource
    {
        /// <summary>
        /// GetConfig stores these enum values as integers and SetConfig matches them back by
        /// integer. Reordering or inserting members therefore changes the meaning of saved
        /// configurations.
        /// </summary>
        internal enum Server_Authentifizierung { basis, exo_oauth2 };
        internal enum Reihenfolge { Email_zuerst, Anhaege_zuerst };
        internal enum Filtermodus { verbieten, erlauben };
        internal enum Fehlermodus_Anhang { fehlerordner, anhang_verwerfen };

        /// <summary>
        /// Init accepts these names as the target or error folder even though no server folder has
        /// them. The source folder must always exist on the server.
        /// </summary>
        internal static readonly List<String> special_destination_folders = new List<String>() { "<DELETE MESSAGES>", "<EXPUNGE MESSAGES>" };

        private IImportDataSource.Settings settings = null;
        /// <summary>
        /// Settings are read from this form's controls at each call rather than copied, so control
        /// values at call time decide the behaviour.
        /// </summary>
        private DataSource_Form config_form = new DataSource_Form();
        private IDataSource.PerformHeartBeat_Delegate PerformHeartBeat = null;

        private ImapClient imap_client = null;
        private String quelle_folder_name = null;
        private String ziel_folder_name = null;
        private String fehler_folder_name = null;
        /// <summary>
        /// Holds the messages that passed download and filtering. GetDocumentCount fills it, End
        /// and a failed count set it to null, and NextDocument and SetImportStatus fail into their
        /// catch blocks while it is null.
        /// </summary>
        private List<Message> valid_messages = null;
        /// <summary>
        /// Index of the message last returned by NextDocument. It is -1 before the first call, and
        /// SetImportStatus acts on the message at this index.
        /// </summary>
        private Int32 valid_messages_idx = -1;


        /// <summary>
        /// The delegate goes to the base constructor and is also kept here so GetDocumentCount can
        /// signal progress during long downloads.
        /// </summary>
        public DataSource(IDataSource.PerformHeartBeat_Delegate PerformHeartBeat) : base(PerformHeartBeat)
        {
            GemBox.Email.ComponentInfo.SetLicense(Const.License_GemBox_Email);
            this.PerformHeartBeat = PerformHeartBeat;
        }

        public sealed override String GetModuleName() => "Internet Message Access Protocol (IMAP) - Konnektor";
        public sealed override String GetModuleVersion() => Shared_Tools.GetVersion(null, Assembly.GetExecutingAssembly().GetName().Version).ToString("{M}.{m}.{b}{S}");

        /// <summary>
        /// Releases the form and the client. Unlike End, it does not call Disconnect first.
        /// </summary>
        public sealed override void Dispose()
        {
            if (config_form != null)
            {
                config_form.Dispose();
                config_form = null;
            };

            if (imap_client != null)
            {
                imap_client.Dispose();
                imap_client = null;
            };
        }

        /// <summary>
        /// These names must match the cases of the switch in NextDocument exactly. A name present
        /// here but missing there makes NextDocument throw and return no document.
        /// </summary>
        public sealed override List<String> GetFields() => new List<String>()
            {
                "Id", "Datum", "Betreff", "E-Mail Body", "E-Mail Body - Text", "E-Mail Body - HTML",
                "To - komplett", "To - Anzeigename", "To - E-Mail Adresse",
                "From - komplett", "From - Anzeigename", "From - E-Mail Adresse",
                "CC - komplett", "CC - Anzeigename", "CC - E-Mail Adresse",
                "BCC - komplett", "BCC - Anzeigename", "BCC - E-Mail Adresse",
                "ReplyTo - komplett", "ReplyTo - Anzeigename", "ReplyTo - E-Mail Adresse",
                "Alle Empfänger - komplett", "Alle Empfänger - Anzeigename", "Alle Empfänger - E-Mail Adresse",
            };

        /// <summary>
        /// The archive and the field assignments must be configured. The basket may be left unset.
        /// </summary>
        public sealed override IImportDataSource.Konfigurierbarkeit Konfigurierbarkeit_Archiv_Guid() => IImportDataSource.Konfigurierbarkeit.muss_konfiguriert_werden;
        public sealed override IImportDataSource.Konfigurierbarkeit Konfigurierbarkeit_Basket_Guid() => IImportDataSource.Konfigurierbarkeit.kann_konfiguriert_werden;
        public sealed override IImportDataSource.Konfigurierbarkeit Konfigurierbarkeit_Zuweisungen() => IImportDataSource.Konfigurierbarkeit.muss_konfiguriert_werden;


        /// <summary>
        /// Returns false on any failure, and in that case has already called End so no half-open
        /// connection remains. On success the source folder is left selected on the client, which
        /// ListMessages in GetDocumentCount relies on.
        /// </summary>
        public sealed override Boolean Init(IImportDataSource.Settings settings)
        {
            Boolean result = false;

            try
            {
                this.settings = settings;
                this.imap_client = config_form.Login();

                // Folders are matched to the combo box text by exact, case-sensitive name. If
                // several share a name, the first one wins.
                var folders = imap_client.ListFolders();
                var quelle_folder = folders.Where(f => f.Name.Equals(config_form.ordner_quelle_comboBox.Text)).ElementAtOrDefault(0);
                var ziel_folder = folders.Where(f => f.Name.Equals(config_form.ordner_ziel_comboBox.Text)).ElementAtOrDefault(0);
                var fehler_folder = folders.Where(f => f.Name.Equals(config_form.ordner_fehler_comboBox.Text)).ElementAtOrDefault(0);
                // A missing source folder always fails here. A missing target or error folder
                // fails only when its name is not one of the special destination names.
                Assert(quelle_folder != null && (ziel_folder != null || special_destination_folders.Contains(config_form.ordner_ziel_comboBox.Text)) && (fehler_folder != null || special_destination_folders.Contains(config_form.ordner_fehler_comboBox.Text)), "Es konnten nicht alle Ordner ermittelt werden.");

                imap_client.SelectFolder(quelle_folder.Name);
                this.quelle_folder_name = config_form.ordner_quelle_comboBox.Text;
                this.ziel_folder_name = config_form.ordner_ziel_comboBox.Text;
                this.fehler_folder_name = config_form.ordner_fehler_comboBox.Text;

                result = true;
            }
            catch (Exception e)
            {
                End();
                Console.WriteLine($"[{MethodInfo.GetCurrentMethod().DeclaringType.FullName}.{MethodInfo.GetCurrentMethod().Name}(...)]: Exception!\r\n-> {e.Message}");
            }

            // The cursor is reset whether or not the login succeeded, so a new run starts at the
            // first message.
            valid_messages_idx = -1;

            return result;
        }


        /// <summary>
        /// Every message is downloaded here, before the first NextDocument call. The returned count
        /// is the number of messages left after filtering, or 0 when any unexpected error occurs.
        /// </summary>
        public sealed override Int32 GetDocumentCount()
        {
            try
            {
                Assert(imap_client != null, "Es besteht im Moment keine Verbindung zu einem IMAP Server.");

                Boolean mailbilder = config_form.wo_bilder_speichern_checkBox.Checked;
                Boolean attachments_mit_filter = config_form.filter_attachment_checkbox.Checked;

                // A fresh list on each call means calling this twice downloads everything again.
                // Messages already moved to the error folder are no longer in the source folder.
                valid_messages = new List<Message>();

                var uids = imap_client.ListMessages();

                for (Int32 i = 0; i < uids.Count; i++)
                {
                    // Called once per listed message, deleted ones included, so the caller keeps
                    // getting a signal during long downloads.
                    PerformHeartBeat(0);

                    var uid = uids.ElementAt(i);

                    // Messages flagged \Deleted stay in the folder until expunged. Skipping them
                    // keeps them from being imported a second time.
                    if (uid.Flags.Contains("\\Deleted") == false)
                    {
                        Console.WriteLine($"[{MethodInfo.GetCurrentMethod().DeclaringType.FullName}.{MethodInfo.GetCurrentMethod().Name}(...)][" + (i + 1) + "/" + uids.Count + "]: E-Mail wird heruntergeladen.");

                        try
                        {
                            var message = imap_client.GetMessage(uid.Uid, true);
                            // Attachments without a file name are dropped here and never counted,
                            // filtered or saved.
                            var attachments = message.Attachments.Where(a => a.FileName != null).ToList();

                            // With image saving off, an attachment whose ContentId appears in the
                            // HTML body is treated as an embedded picture and dropped. An
                            // attachment with no ContentId always stays.
                            if (mailbilder == false)
                            {
                                var message_bodyhtml = message.BodyHtml ?? "";
                                attachments = attachments.Where(a => a.ContentId == null || !message_bodyhtml.Contains(a.ContentId)).ToList();
                            };

                            valid_messages.Add(new Message(uid.Uid, message, attachments, null, true));
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine($"[{MethodInfo.GetCurrentMethod().DeclaringType.FullName}.{MethodInfo.GetCurrentMethod().Name}(...)]: Nachricht: \"{uid.Uid}\" wird in den Fehlerordner verschoben, da sie nicht gelesen werden konnte.\r\n-> {e.Message}");
                            Tools.ImapClient_MoveMessage_Ex(imap_client, uid.Uid, fehler_folder_name);
                        };
                    };
                };

                if (valid_messages.Count > 0)
                {
                    Filtermodus filter_attachment_modus = (Filtermodus)((DataWrapper)config_form.filter_attachment_modus_comboBox.SelectedItem).data;
                    Fehlermodus_Anhang filter_attachment_fehlermodus_anhang = (Fehlermodus_Anhang)((DataWrapper)config_form.filter_attachment_fehlermodus_anhang_comboBox.SelectedItem).data;
                    // An empty pattern leaves the regex null. The two filter modes treat that null
                    // differently below.
                    var regex = config_form.filter_attachment_filename_regex_textBox.Text.Length > 0 ? new System.Text.RegularExpressions.Regex(config_form.filter_attachment_filename_regex_textBox.Text, System.Text.RegularExpressions.RegexOptions.Compiled) : null;
                    // Spaces are removed before splitting, so "pdf, tif" yields "pdf" and "tif",
                    // while empty entries such as the one from a trailing comma are discarded.
                    var endungen = config_form.filter_attachment_erweiterungen_textBox.Text.Replace(" ", "").Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    var endungen_ignorieren = config_form.filter_erweiterungen_ignorieren_textBox.Text.Replace(" ", "").Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    // Both loops run backwards so that RemoveAt on the current index does not
                    // shift items that have not been visited yet.
                    for (Int32 j = valid_messages.Count - 1; j >= 0; j--)
                    {
                        var message = valid_messages[j];

                        for (Int32 k = message.Attachments.Count - 1; k >= 0; k--)
                        {
                            var attachment = message.Attachments[k];
                            // The file name is passed through CreateTempFilename only to get a
                            // path whose Extension can be read. The leading dot is then trimmed,
                            // so "a.PDF" gives "PDF", which the case-insensitive comparisons below
                            // match against "pdf".
                            var fi_file = new FileInfo(CreateTempFilename(GetProgPath(), attachment.FileName, null, CreateTempFilename_DoubletMode.obfuscate, CreateTempFilename_NamingMode.orginal));
                            var ext = fi_file.Extension.TrimStart(new Char[] { '.' });
                            var valid = true;

                            // Extensions on the ignore list are removed even when the filter
                            // checkbox is off. Removed attachments never count as invalid.
                            if (endungen_ignorieren.Contains(ext, StringComparer.InvariantCultureIgnoreCase))
                            {
                                message.Attachments.RemoveAt(k);
                            }
                            else if (attachments_mit_filter)
                            {
                                switch (filter_attachment_modus)
                                {
                                    // Forbid mode: an attachment is invalid if the regex matches
                                    // its name or its extension is listed. With no regex and an
                                    // empty list, every attachment passes.
                                    case Filtermodus.verbieten:
                                        valid &= regex != null ? regex.IsMatch(attachment.FileName) == false : true;
                                        valid &= endungen.Contains(ext, StringComparer.InvariantCultureIgnoreCase) == false;
                                        break;

                                    // Allow mode: an attachment is valid only if the regex exists
                                    // and matches and its extension is listed. With an empty
                                    // pattern nothing passes. With ".*" and list "pdf", "x.pdf"
                                    // passes and "x.doc" fails.
                                    case Filtermodus.erlauben:
                                        valid &= regex != null ? regex.IsMatch(attachment.FileName) : false;
                                        valid &= endungen.Contains(ext, StringComparer.InvariantCultureIgnoreCase);
                                        break;
                                };

                                if (valid == false)
                                {
                                    // In error-folder mode the attachment stays and the whole
                                    // message is marked invalid. In discard mode only this
                                    // attachment is removed, and the message can still pass.
                                    switch (filter_attachment_fehlermodus_anhang)
                                    {
                                        case Fehlermodus_Anhang.fehlerordner:
                                            message.Valid = false;
                                            break;
                                        case Fehlermodus_Anhang.anhang_verwerfen:
                                            message.Attachments.RemoveAt(k);
                                            break;
                                    };
                                };
                            };
                        };

                        // The count range applies to the attachments left after filtering and is
                        // checked even with the filter off. With 1 to 3, a mail whose only
                        // attachment was discarded ends with 0 and is rejected.
                        Int32 flt_nr_min = (Int32)config_form.filter_anhaenge_anzahl_von_numericupdown.Value;
                        Int32 flt_nr_max = (Int32)config_form.filter_anhaenge_anzahl_bis_numericupdown.Value;

                        message.Valid &= message.Attachments.Count >= flt_nr_min;
                        message.Valid &= message.Attachments.Count <= flt_nr_max;

                        // Rejected messages are moved to the error folder at once and removed from
                        // the list, so the returned count covers only importable messages.
                        if (!message.Valid)
                        {
                            Console.WriteLine($"[{MethodInfo.GetCurrentMethod().DeclaringType.FullName}.{MethodInfo.GetCurrentMethod().Name}(...)]: Nachricht: \"{message.MailMessage.Id}\" wird wegen Filterkriterien in den Fehlerordner verschoben.");
                            Tools.ImapClient_MoveMessage_Ex(imap_client, message.Uid, fehler_folder_name);
                            valid_messages.RemoveAt(j);
                        };
                    };
                };
            }
            catch (Exception e)
            {
                // Setting the list to null on failure makes later NextDocument and SetImportStatus
                // calls fail into their catch blocks instead of working on a partly built list.
                valid_messages = null;
                Console.WriteLine($"[{MethodInfo.GetCurrentMethod().DeclaringType.FullName}.{MethodInfo.GetCurrentMethod().Name}(...)]: Exception!\r\n-> {e.Message}");
            };

            return valid_messages != null ? valid_messages.Count : 0;
        }

        /// <summary>
        /// Returns null on any failure. After the last message the index runs past the list, the
        /// access throws, and the catch turns that into null too.
        /// </summary>
        public sealed override IImportDataSource.Document NextDocument()
        {
            IImportDataSource.Document document = null;

            try
            {
                Assert(valid_messages_idx < valid_messages.Count, "Es sind keine weiteren Dokumente vorhanden.");

                Boolean save_mail = config_form.wo_email_speichern_checkbox.Checked;
                Boolean save_attachments = config_form.wo_anhaenge_speichern_checkBox.Checked;
                Reihenfolge order = (Reihenfolge)((DataWrapper)config_form.wo_reihenfolge_comboBox.SelectedItem).data;
                IImportDataSource.Trennzeichen trennzeichen = (IImportDataSource.Trennzeichen)((DataWrapper)config_form.wo_trennzeichen_comboBox.SelectedItem).data;

                // The cursor is advanced before the read, so the first call after
                // GetDocumentCount, with the index at -1, reads index 0.
                var message = valid_messages[++valid_messages_idx];

                if (save_attachments)
                {
                    foreach (Attachment attachment in message.Attachments)
                    {
                        var filename = attachment.FileName;
                        // Passing "email.eml" gives CreateTempFilename the name the mail itself is
                        // saved under below.
                        var temp_filename = CreateTempFilename(settings.temp_pfad, filename, new String[] { "email.eml" });

                        using (Stream output = File.OpenWrite(temp_filename))
                        {
                            // The attachment stream is rewound so the copy starts at its first
                            // byte no matter how far it was read before.
                            attachment.Data.Seek(0, SeekOrigin.Begin);
                            attachment.Data.CopyTo(output);
                        };

                        // Each file path is recorded on the message so that SetImportStatus can
                        // delete it afterwards.
                        message.Files.Add(temp_filename);
                    };
                };

                if (save_mail)
                {
                    // The mail is always saved under this one fixed name in the temp folder. Each
                    // document's file therefore replaces the previous one, and SetImportStatus
                    // deletes it.
                    var email_filename = settings.temp_pfad + "\\email.eml";
                    message.MailMessage.Save(email_filename);

                    // The mail goes first when attachments are not saved or when mail-first order
                    // is chosen. Otherwise it goes after the attachments. With only the mail
                    // saved, its position makes no difference.
                    if (!save_attachments || order == Reihenfolge.Email_zuerst)
                    {
                        message.Files.Insert(0, email_filename);
                    }
                    else
                    {
                        message.Files.Add(email_filename);
                    };
                };

                var result = new List<IImportDataSource.Zuweisung_Antwort>();

                // Each assignment yields one answer. A db_feld assignment reads its value from the
                // mail field named by wert, and any other kind passes wert through unchanged.
                foreach (var item in settings.zuweisungen)
                {
                    var feldname = item.dbfieldname;
                    var zuweisungsart = item.zuweisungsart;
                    List<Object> values = new List<Object>() { item.wert };
                    if (zuweisungsart == IImportDataSource.Zuweisung_Anfrage_Zuweisungsart.db_feld)
                    {
                        switch (item.wert.ToString())
                        {
                            case "Id":
                                values = new List<Object>() { message.MailMessage.Id };
                                break;

                            // The mail date is converted to local time before it is handed on.
                            case "Datum":
                                values = new List<Object>() { message.MailMessage.Date.ToLocalTime() };
                                break;

                            case "Betreff":
                                values = new List<Object>() { message.MailMessage.Subject };
                                break;

                            // The HTML body is preferred, and the plain-text body is used only
                            // when HTML is null.
                            case "E-Mail Body":
                                values = new List<Object>() { message.MailMessage.BodyHtml ?? message.MailMessage.BodyText };
                                break;

                            case "E-Mail Body - Text":
                                values = new List<Object>() { message.MailMessage.BodyText };
                                break;

                            case "E-Mail Body - HTML":
                                values = new List<Object>() { message.MailMessage.BodyHtml };
                                break;

                            // For each address field, (true, true) gives the full form, (true,
                            // false) the display name and (false, true) the address, matching the
                            // field name suffixes.
                            case "To - komplett":
                                values = new List<Object>() { message.MailMessage.To.MailAddressCollection_ToString(trennzeichen, true, true) };
                                break;

                            case "To - Anzeigename":
                                values = new List<Object>() { message.MailMessage.To.MailAddressCollection_ToString(trennzeichen, true, false) };
                                break;

                            case "To - E-Mail Adresse":
                                values = new List<Object>() { message.MailMessage.To.MailAddressCollection_ToString(trennzeichen, false, true) };
                                break;

                            case "From - komplett":
                                values = new List<Object>() { message.MailMessage.From.MailAddressCollection_ToString(trennzeichen, true, true) };
                                break;

                            case "From - Anzeigename":
                                values = new List<Object>() { message.MailMessage.From.MailAddressCollection_ToString(trennzeichen, true, false) };
                                break;

                            case "From - E-Mail Adresse":
                                values = new List<Object>() { message.MailMessage.From.MailAddressCollection_ToString(trennzeichen, false, true) };
                                break;

                            case "CC - komplett":
                                values = new List<Object>() { message.MailMessage.Cc.MailAddressCollection_ToString(trennzeichen, true, true) };
                                break;

                            case "CC - Anzeigename":
                                values = new List<Object>() { message.MailMessage.Cc.MailAddressCollection_ToString(trennzeichen, true, false) };
                                break;

                            case "CC - E-Mail Adresse":
                                values = new List<Object>() { message.MailMessage.Cc.MailAddressCollection_ToString(trennzeichen, false, true) };
                                break;

                            case "BCC - komplett":
                                values = new List<Object>() { message.MailMessage.Bcc.MailAddressCollection_ToString(trennzeichen, true, true) };
                                break;

                            case "BCC - Anzeigename":
                                values = new List<Object>() { message.MailMessage.Bcc.MailAddressCollection_ToString(trennzeichen, true, false) };
                                break;

                            case "BCC - E-Mail Adresse":
                                values = new List<Object>() { message.MailMessage.Bcc.MailAddressCollection_ToString(trennzeichen, false, true) };
                                break;

                            case "ReplyTo - komplett":
                                values = new List<Object>() { message.MailMessage.ReplyTo.MailAddressCollection_ToString(trennzeichen, true, true) };
                                break;

                            case "ReplyTo - Anzeigename":
                                values = new List<Object>() { message.MailMessage.ReplyTo.MailAddressCollection_ToString(trennzeichen, true, false) };
                                break;

                            case "ReplyTo - E-Mail Adresse":
                                values = new List<Object>() { message.MailMessage.ReplyTo.MailAddressCollection_ToString(trennzeichen, false, true) };
                                break;

                            // Collects To, Cc and Bcc into one string. From and ReplyTo are not
                            // included.
                            case "Alle Empfänger - komplett":
                                values = new List<Object>() { new List<MailAddressCollection>() { message.MailMessage.To, message.MailMessage.Cc, message.MailMessage.Bcc }.MailAddressCollection_ToString(trennzeichen, true, true) };
                                break;

                            case "Alle Empfänger - Anzeigename":
                                values = new List<Object>() { new List<MailAddressCollection>() { message.MailMessage.To, message.MailMessage.Cc, message.MailMessage.Bcc }.MailAddressCollection_ToString(trennzeichen, true, false) };
                                break;

                            case "Alle Empfänger - E-Mail Adresse":
                                values = new List<Object>() { new List<MailAddressCollection>() { message.MailMessage.To, message.MailMessage.Cc, message.MailMessage.Bcc }.MailAddressCollection_ToString(trennzeichen, false, true) };
                                break;

                            // An unknown name aborts the whole document: the catch logs it and
                            // NextDocument returns null.
                            default:
                                throw new Exception("Unbekanntes DB-Feld: \"" + item.wert.ToString() + "\".");
                        };
                    };
                    result.Add(new IImportDataSource.Zuweisung_Antwort(feldname, values));
                };

                // The separator chosen for the address fields is passed with the document as well.
                document = new IImportDataSource.Document(settings.archiv_guid, settings.basket_guid, message.Files, result, trennzeichen);
            }
            catch (Exception e)
            {
                Console.WriteLine("[CalreTo.Data.Import.IMAP.NextDocument(...)]: Exception!\r\n-> " + e.Message);
            };

            return document;
        }

        /// <summary>
        /// Moves the current message to the target folder, or to the error folder on kritischer_fehler, and then
        /// deletes its temp files. The files are deleted even when the move fails. The result is
        /// true only if both the move and all deletions worked.
        /// </summary>
        public sealed override Boolean SetImportStatus(IImportDataSource.ImportStatus status)
        {
            Boolean status1 = true;
            Boolean status2 = true;

            try
            {
                // This relies on NextDocument having run first. At index -1, or with no message
                // list, the access throws, and the outer catch sets both results to false and
                // deletes nothing.
                Assert(valid_messages_idx < valid_messages.Count, "Der Status kann für das aktuelle ungültige Dokument NICHT gesetzt werden.");
                var message = valid_messages[valid_messages_idx];

                try
                {
                    // Every status except a critical error counts as success, and the message goes
                    // to the target folder.
                    if (status != IImportDataSource.ImportStatus.kritischer_fehler)
                    {
                        Tools.ImapClient_MoveMessage_Ex(imap_client, message.Uid, ziel_folder_name);
                    }
                    else
                    {
                        Tools.ImapClient_MoveMessage_Ex(imap_client, message.Uid, fehler_folder_name);
                    };
                }
                catch (Exception e)
                {
                    status1 = false;
                    Console.WriteLine("[CalreTo.Data.Import.IMAP.SetImportStatus(...)]: Exception!\r\n-> " + e.Message);
                };

                // The deleted files include the saved mail, so the fixed file name is free again
                // for the next document.
                foreach (var file in message.Files)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception ex)
                    {
                        status2 = false;
                        Console.WriteLine("[CalreTo.Data.Import.IMAP.SetImportStatus(...)]: Exception!\r\n-> " + ex.Message);
                    };
                };
            }
            catch (Exception e)
            {
                status1 = false;
                status2 = false;
                Console.WriteLine("[CalreTo.Data.Import.IMAP.SetImportStatus(...)]: Exception!\r\n-> " + e.Message);
            };

            return status1 & status2;
        }

        /// <summary>
        /// Leaves the object ready for a new Init. The message list and folder names are cleared,
        /// and the cursor is reset by Init instead of here.
        /// </summary>
        public sealed override void End()
        {
            if (imap_client != null)
            {
                if (imap_client.IsConnected)
                {
                    imap_client.Disconnect();
                };
                imap_client.Dispose();
                imap_client = null;
            };

            this.quelle_folder_name = null;
            this.ziel_folder_name = null;
            this.fehler_folder_name = null;
            this.valid_messages = null;
        }

        public sealed override Form GetConfigDialog() => config_form;
        /// <summary>
        /// Turns the configuration groups on or off together, for example while an import is
        /// running.
        /// </summary>
        public sealed override void SetConfigDialogEnabled(Boolean Enabled, Control Parent = null)
        {
            config_form.server_groupBox.Enabled = Enabled;
            config_form.server_login_button.Enabled = Enabled;
            config_form.ordner_groupBox.Enabled = Enabled;
            config_form.wo_groupBox.Enabled = Enabled;
            config_form.filter_groupbox.Enabled = Enabled;
            config_form.filter_kommagetrennt_label.Enabled = Enabled;
        }

        /// <summary>
        /// Returns null on any failure, for example when a combo box has nothing selected and the
        /// cast of its SelectedItem throws. Booleans are written as "True" or "False" and enum
        /// choices as their integer values, which SetConfig reads back the same way.
        /// </summary>
        public sealed override String GetConfig()
        {
            String data = null;

            try
            {
                MemoryStream ms = new MemoryStream();

                // Disposing the reader also disposes the memory stream. The stream is rewound
                // after Save so that ReadToEnd returns the whole document.
                using (StreamReader sr = new StreamReader(ms))
                {
                    XmlDocument doc = new XmlDocument();
                    XmlElement root_element = doc.CreateElement("CONFIG");

                    root_element.AppendChild(getXmlElement(doc, "Server_Host", config_form.server_host_textBox.Text));
                    root_element.AppendChild(getXmlElement(doc, "Server_Port", config_form.server_port_numericUpDown.Value.ToString()));
                    root_element.AppendChild(getXmlElement(doc, "Server_Benutzername", config_form.server_benutzername_textBox.Text));
                    root_element.AppendChild(getXmlElement(doc, "Server_Passwort", config_form.server_passwort_textBox.Text));
                    root_element.AppendChild(getXmlElement(doc, "Server_Auth_Mode", ((Int32)(Server_Authentifizierung)((DataWrapper)config_form.server_auth_mode_comboBox.SelectedItem).data).ToString()));

                    root_element.AppendChild(getXmlElement(doc, "Server_OAuth2_Tenant_Id", config_form.server_oauth2_tenant_id_textBox.Text));
                    root_element.AppendChild(getXmlElement(doc, "Server_OAuth2_Client_Id", config_form.server_oauth2_client_id_textBox.Text));
                    root_element.AppendChild(getXmlElement(doc, "Server_OAuth2_Client_Secret", config_form.server_oauth2_client_secret_TextBox.Text));

                    root_element.AppendChild(getXmlElement(doc, "Server_Verschluesselung", ((Int32)((DataWrapper)config_form.server_verschluesselung_comboBox.SelectedItem).data).ToString()));
                    root_element.AppendChild(getXmlElement(doc, "Server_Zertifikat_vertrauen", config_form.server_zertifikate_vertrauen_checkbox.Checked ? "True" : "False"));

                    root_element.AppendChild(getXmlElement(doc, "Ordner_Quelle", config_form.ordner_quelle_comboBox.Text));
                    root_element.AppendChild(getXmlElement(doc, "Ordner_Ziel", config_form.ordner_ziel_comboBox.Text));
                    root_element.AppendChild(getXmlElement(doc, "Ordner_Fehler", config_form.ordner_fehler_comboBox.Text));

                    root_element.AppendChild(getXmlElement(doc, "WO_Email_speichern", config_form.wo_email_speichern_checkbox.Checked ? "True" : "False"));
                    root_element.AppendChild(getXmlElement(doc, "WO_Anhaenge_speichern", config_form.wo_anhaenge_speichern_checkBox.Checked ? "True" : "False"));
                    root_element.AppendChild(getXmlElement(doc, "WO_Bilder_speichern", config_form.wo_bilder_speichern_checkBox.Checked ? "True" : "False"));
                    root_element.AppendChild(getXmlElement(doc, "WO_Reihenfolge", ((Int32)(Reihenfolge)((DataWrapper)config_form.wo_reihenfolge_comboBox.SelectedItem).data).ToString()));
                    root_element.AppendChild(getXmlElement(doc, "WO_Trennzeichen", ((Int32)(IImportDataSource.Trennzeichen)((DataWrapper)config_form.wo_trennzeichen_comboBox.SelectedItem).data).ToString()));

                    root_element.AppendChild(getXmlElement(doc, "Filter_Aktiv", config_form.filter_attachment_checkbox.Checked ? "True" : "False"));
                    root_element.AppendChild(getXmlElement(doc, "Filter_Modus", ((Int32)(Filtermodus)((DataWrapper)config_form.filter_attachment_modus_comboBox.SelectedItem).data).ToString()));
                    root_element.AppendChild(getXmlElement(doc, "Filter_Dateiname", config_form.filter_attachment_filename_regex_textBox.Text));
                    root_element.AppendChild(getXmlElement(doc, "Filter_Erweiterungen", config_form.filter_attachment_erweiterungen_textBox.Text));
                    root_element.AppendChild(getXmlElement(doc, "Filter_Fehlermodus_Anhang", ((Int32)(Fehlermodus_Anhang)((DataWrapper)config_form.filter_attachment_fehlermodus_anhang_comboBox.SelectedItem).data).ToString()));
                    root_element.AppendChild(getXmlElement(doc, "Filter_Anhaenge_Anzahl_von", ((Int32)config_form.filter_anhaenge_anzahl_von_numericupdown.Value).ToString()));
                    root_element.AppendChild(getXmlElement(doc, "Filter_Anhaenge_Anzahl_bis", ((Int32)config_form.filter_anhaenge_anzahl_bis_numericupdown.Value).ToString()));
                    root_element.AppendChild(getXmlElement(doc, "Filter_Erweiterungen_ignorieren", config_form.filter_erweiterungen_ignorieren_textBox.Text));

                    doc.AppendChild(root_element);
                    doc.Save(ms);

                    ms.Seek(0, SeekOrigin.Begin);
                    data = sr.ReadToEnd();
                };
            }
            catch (Exception e)
            {
                Console.WriteLine("[CalreTo.Data.Import.IMAP.GetConfig()]: Exception!\r\n-> " + e.Message);
            };

            return data;
        }

        /// <summary>
        /// Returns false if any required element is missing or does not parse. The controls changed
        /// before the failure keep their new values.
        /// </summary>
        public sealed override Boolean SetConfig(String config)
        {
            Boolean result = false;

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(config);
                XmlElement root = doc.DocumentElement;

                // The integer ids are parsed before any control is touched, so a missing or
                // non-numeric id aborts without changing the form.
                Int32 ver_ssl_mode = Int32.Parse(root["Server_Verschluesselung"].InnerText);
                Int32 ordning_id = Int32.Parse(root["WO_Reihenfolge"].InnerText);
                Int32 trennzeichen_id = Int32.Parse(root["WO_Trennzeichen"].InnerText);
                Int32 filter_modus_id = Int32.Parse(root["Filter_Modus"].InnerText);
                Int32 fehlermodus_anhang_id = Int32.Parse(root["Filter_Fehlermodus_Anhang"].InnerText);

                config_form.server_host_textBox.Text = root["Server_Host"].InnerText;
                // NumericUpDown rejects values outside its Minimum to Maximum range by throwing,
                // which makes SetConfig return false.
                config_form.server_port_numericUpDown.Value = Int32.Parse(root["Server_Port"].InnerText);
                config_form.server_benutzername_textBox.Text = root["Server_Benutzername"].InnerText;
                config_form.server_passwort_textBox.Text = root["Server_Passwort"].InnerText;
                config_form.server_zertifikate_vertrauen_checkbox.Checked = root["Server_Zertifikat_vertrauen"].InnerText.Equals("True");

                config_form.ordner_quelle_comboBox.Text = root["Ordner_Quelle"].InnerText;
                config_form.ordner_ziel_comboBox.Text = root["Ordner_Ziel"].InnerText;
                config_form.ordner_fehler_comboBox.Text = root["Ordner_Fehler"].InnerText;

                config_form.wo_email_speichern_checkbox.Checked = root["WO_Email_speichern"].InnerText.Equals("True");
                config_form.wo_anhaenge_speichern_checkBox.Checked = root["WO_Anhaenge_speichern"].InnerText.Equals("True");
                config_form.wo_bilder_speichern_checkBox.Checked = root["WO_Bilder_speichern"].InnerText.Equals("True");

                config_form.filter_attachment_checkbox.Checked = root["Filter_Aktiv"].InnerText.Equals("True");
                config_form.filter_attachment_erweiterungen_textBox.Text = root["Filter_Erweiterungen"].InnerText;
                config_form.filter_anhaenge_anzahl_von_numericupdown.Value = Int32.Parse(root["Filter_Anhaenge_Anzahl_von"].InnerText);
                config_form.filter_anhaenge_anzahl_bis_numericupdown.Value = Int32.Parse(root["Filter_Anhaenge_Anzahl_bis"].InnerText);
                config_form.filter_erweiterungen_ignorieren_textBox.Text = root["Filter_Erweiterungen_ignorieren"].InnerText;

                // The file-name pattern is optional. When it is missing and allow mode is stored,
                // ".*" is used so that only the extension list decides. In forbid mode the text
                // box keeps its current value.
                try
                {
                    config_form.filter_attachment_filename_regex_textBox.Text = root["Filter_Dateiname"].InnerText;
                }
                catch (Exception)
                {
                    if (filter_modus_id == (Int32)Filtermodus.erlauben)
                    {
                        config_form.filter_attachment_filename_regex_textBox.Text = ".*";
                    };
                };

                // The OAuth values and auth mode are optional and share one try block. If the
                // tenant id is missing, the client id, secret and auth mode are left as they were,
                // and no error is reported.
                try
                {
                    config_form.server_oauth2_tenant_id_textBox.Text = root["Server_OAuth2_Tenant_Id"].InnerText;
                    config_form.server_oauth2_client_id_textBox.Text = root["Server_OAuth2_Client_Id"].InnerText;
                    config_form.server_oauth2_client_secret_TextBox.Text = root["Server_OAuth2_Client_Secret"].InnerText;

                    Int32 ver_auth_mode = Int32.Parse(root["Server_Auth_Mode"].InnerText);
                    foreach (var item in config_form.server_auth_mode_comboBox.Items)
                    {
                        if ((Int32)(Server_Authentifizierung)((DataWrapper)item).data == ver_auth_mode)
                        {
                            config_form.server_auth_mode_comboBox.SelectedItem = item;
                            break;
                        };
                    };
                }
                catch (Exception)
                {
                };

                // Each combo box gets the item whose stored integer matches. When none matches,
                // the current selection stays unchanged.
                foreach (var item in config_form.server_verschluesselung_comboBox.Items)
                {
                    if ((Int32)(ConnectionSecurity)((DataWrapper)item).data == ver_ssl_mode)
                    {
                        config_form.server_verschluesselung_comboBox.SelectedItem = item;
                        break;
                    };
                };

                foreach (var item in config_form.wo_reihenfolge_comboBox.Items)
                {
                    if ((Int32)(Reihenfolge)((DataWrapper)item).data == ordning_id)
                    {
                        config_form.wo_reihenfolge_comboBox.SelectedItem = item;
                        break;
                    };
                };

                foreach (var item in config_form.wo_trennzeichen_comboBox.Items)
                {
                    if ((Int32)(IImportDataSource.Trennzeichen)((DataWrapper)item).data == trennzeichen_id)
                    {
                        config_form.wo_trennzeichen_comboBox.SelectedItem = item;
                        break;
                    };
                };

                foreach (var item in config_form.filter_attachment_modus_comboBox.Items)
                {
                    if ((Int32)(Filtermodus)((DataWrapper)item).data == filter_modus_id)
                    {
                        config_form.filter_attachment_modus_comboBox.SelectedItem = item;
                        break;
                    };
                };

                foreach (var item in config_form.filter_attachment_fehlermodus_anhang_comboBox.Items)
                {
                    if ((Int32)(Fehlermodus_Anhang)((DataWrapper)item).data == fehlermodus_anhang_id)
                    {
                        config_form.filter_attachment_fehlermodus_anhang_comboBox.SelectedItem = item;
                        break;
                    };
                };

                result = true;
            }
            catch (Exception e)
            {
                Console.WriteLine("[CalreTo.Data.Import.IMAP.SetConfig()]: Exception!\r\n-> " + e.Message);
            };

            return result;
        }

        /// <summary>
        /// Checks only that required texts are not empty. A password is needed for basic
        /// authentication, while every other mode needs tenant id, client id and client secret. An
        /// auth-mode item must be selected, since index -1 makes the Items access throw.
        /// </summary>
        public sealed override Boolean IsConfigValid()
        {
            Boolean result = true;
            var auth_mode = (Server_Authentifizierung)((DataWrapper)config_form.server_auth_mode_comboBox.Items[config_form.server_auth_mode_comboBox.SelectedIndex]).data;

            result &= config_form.server_host_textBox.Text.Length > 0;
            result &= config_form.server_benutzername_textBox.Text.Length > 0;
            result &= config_form.ordner_quelle_comboBox.Text.Length > 0;
            result &= config_form.ordner_fehler_comboBox.Text.Length > 0;
            result &= config_form.ordner_ziel_comboBox.Text.Length > 0;

            if (auth_mode == Server_Authentifizierung.basis)
            {
                result &= config_form.server_passwort_textBox.Text.Length > 0;
            }
            else
            {
                result &= config_form.server_oauth2_tenant_id_textBox.Text.Length > 0;
                result &= config_form.server_oauth2_client_id_textBox.Text.Length > 0;
                result &= config_form.server_oauth2_client_secret_TextBox.Text.Length > 0;
            };

            return result;
        }

        /// <summary>
        /// One downloaded mail with the attachments still to be imported, the temp files written
        /// for it, and whether it passed filtering. The list references are read-only, but the
        /// lists themselves are changed during filtering and saving.
        /// </summary>
        class Message
        {
            public readonly String Uid;
            public readonly MailMessage MailMessage;
            public readonly List<Attachment> Attachments;
            public readonly List<String> Files;
            /// <summary>
            /// The default is false, but GetDocumentCount creates messages with true and the filter
            /// checks only AND further conditions onto it.
            /// </summary>
            public Boolean Valid;

            public Message(String Uid, MailMessage MailMessage, List<Attachment> Attachments = null, List<String> Files = null, Boolean Valid = false)
            {
                this.Uid = Uid;
                this.MailMessage = MailMessage;
                this.Attachments = Attachments ?? new List<Attachment>();
                this.Files = Files ?? new List<String>();
                this.Valid = Valid;
            }
        }
    }
}
