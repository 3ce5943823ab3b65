/*
 * Turns an .eml or .msg mail file into a PDF, and can also export its attachments as separate
 * files. Convert loads the message, then appends an HTML header table (AddHeader) and the body
 * (AddBody) to one DocumentModel and saves it. When export is enabled, it writes every real
 * attachment to the temp path. Attachments that are mail files themselves go back through Convert,
 * and their outputs take the place of the raw file. ReplaceEmbeddedImages turns cid: image
 * references into data URIs so that AddBody's resource filter still lets them load.
 */
using CalreTo.Data.SDK;
using GemBox.Document;
using GemBox.Email;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace CalreTo.Shared
{
	internal static class MailToPDF
	{
		#region Members, Constructors and Destructors

		/// <summary>
		/// Captures the value of each img tag's src attribute, quotes excluded, using lookbehind
		/// and lookahead so that Match.Index and Length cover only the URL.
		/// </summary>
		private static readonly Regex src_regex;
		private static readonly string[] supported_extensions;

		/// <summary>
		/// Runs once before the first use of the class, so both GemBox licenses are set before any
		/// mail is loaded or any document is created.
		/// </summary>
		static MailToPDF()
		{
			src_regex = new Regex("(?<=<img.+?src=[\"'])(.+?)(?=[\"'].*?>)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
			supported_extensions = new string[] { ".eml", ".msg" };

			GemBox.Email.ComponentInfo.SetLicense(Const.License_GemBox_Email);
			GemBox.Document.ComponentInfo.SetLicense(Const.License_GemBox_Document);
		}

		#endregion Members, Constructors and Destructors

		#region Methods

		/// <summary>
		/// The check uses the extension only and ignores case, so "Mail.EML" passes and a file
		/// without an extension fails.
		/// </summary>
		internal static bool IsFileSupported(string filename)
		{
			FileInfo fileinfo = new FileInfo(filename);
			return (supported_extensions.Contains(fileinfo.Extension, StringComparer.InvariantCultureIgnoreCase));
		}

		/// <summary>
		/// Returns false if any step throws, here or in a nested call. output_files still holds
		/// every file produced before the failure, in order: this mail's PDF first, then the
		/// attachments or their converted outputs.
		/// </summary>
		internal static bool Convert(string file_path, string temp_path, out List<string> output_files, bool export_attachments = true, bool rekursiv = true, bool download_external_content = false)
		{
			bool retvalue = true;
			output_files = new List<string>();

			try
			{
				// These checks run inside the try, so a failed check is logged and reported as a
				// false return rather than passed on to the caller.
				Shared_Tools.Assert(file_path != null, "Der Parameter: \"file_path\" darf nicht NULL sein.");
				Shared_Tools.Assert(temp_path != null, "Der Parameter: \"temp_dir\" darf nicht NULL sein.");
				Shared_Tools.Assert(IsFileSupported(file_path), "Die Dateierweiterung wird nicht unterstützt.");

				// Build temporary filename
				FileInfo fileinfo = new FileInfo(file_path);
				// The PDF name is the mail's file name with its extension swapped, e.g.
				// "Offer.msg" becomes "Offer.pdf", and CreateTempFilename places it under
				// temp_path.
				string output_file = Shared_Tools.CreateTempFilename(temp_path, fileinfo.Name.Substring(0, fileinfo.Name.Length - fileinfo.Extension.Length) + ".pdf");

				// The format comes from the file's content signature, not from its extension, so
				// an .eml file that holds MSG data is still parsed as MSG.
				MailMessageFormat format = FileSignature.CheckSignature(file_path, FileSignature.Format.MSG) ? MailMessageFormat.Msg : MailMessageFormat.Eml;
				MailMessage message = MailMessage.Load(file_path, format);
				DocumentModel document = new DocumentModel();

				// Add mail header
				AddHeader(message, document);
				// Add body text
				AddBody(message, document, download_external_content);

				// Save document
				document.Save(output_file);
				// The mail's own PDF is added before any attachment, so it is always the first
				// entry of a successful call.
				output_files.Add(output_file);

				// Export attachments
				if (export_attachments == true)
				{
					foreach (Attachment Attachment in message.Attachments)
					{
						// Inline images referenced by the HTML body and .p7s signature files are
						// skipped here, just as they are left out of the header's attachment list.
						if (IsAttachment(Attachment, message.BodyHtml))
						{
							// Build temporary filename
							string filename = Path.GetFileName(Attachment.FileName);

							// Get extension from content type
							if (filename.Contains('.') == false)
							{
								// For an attachment name without a dot, the extension comes from
								// the data's signature; if no signature is found, the name gets
								// ".eml" so that the recursive check below treats it as a mail.
								FileSignature.Signature signature = FileSignature.GetSignatureByStream(Attachment.Data);
								filename += "." + (signature != null ? signature.Extension : "eml");
							}

							// Export attachment to temp path
							string attachment_filename = Shared_Tools.CreateTempFilename(temp_path, filename);
							using (FileStream fs = File.OpenWrite(attachment_filename))
							{
								// The stream is rewound before copying because the signature check
								// above may have read from it.
								Attachment.Data.Seek(0, SeekOrigin.Begin);
								Attachment.Data.CopyTo(fs);
							}

							// Convert embedded mails as well
							if (rekursiv == true && IsFileSupported(attachment_filename) == true)
							{
								// Nested mails never download external content, whatever the
								// caller chose. Using &= means one failing nested mail makes the
								// whole result false, but its files are still collected.
								retvalue &= Convert(attachment_filename, temp_path, out List<string> attachment_files, export_attachments, rekursiv, download_external_content: false);

								output_files.AddRange(attachment_files);
								// The raw nested mail file is removed because its PDF and
								// attachments have taken its place in output_files.
								File.Delete(attachment_filename);
							}
							else
							{
								output_files.Add(attachment_filename);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions are only written to the console; the caller sees them only as the
				// false return value.
				retvalue = false;
				Console.WriteLine("[MailToPDF.Convert()]: Exception!\r\n-> " + ex.Message);
			}

			return (retvalue);
		}

		#endregion Methods

		#region Helper

		/// <summary>
		/// The header is appended as HTML, then two line breaks as plain text, so the body that
		/// AddBody appends next starts below the table.
		/// </summary>
		private static void AddHeader(MailMessage message, DocumentModel document)
		{
			string mail_html = "";

			// Build list of attachments
			string mail_attachments = "";
			foreach (Attachment attachment in message.Attachments)
			{
				if (IsAttachment(attachment, message.BodyHtml))
				{
					// Attachment names are joined with "; ". GetTableRow later splits them on ';'
					// to put one name on each line.
					mail_attachments += mail_attachments.Length > 0 ? "; " : "";
					mail_attachments += attachment.FileName;
				}
			}

			// Rows with empty data are left out by AddHeader_GetTableRow, so a mail without Cc,
			// for example, has no Cc row.
			mail_html = "<html>" +
							"<body style=\"margin: 0cm; font-size:11.0pt; font-family:Calibri,sans-serif;\">" +
								"<font style=\"font-size:14.0pt;\"><b><u>E-Mail</u></b></font>" +
								"<br><br>" +
									"<table border=0 cellspacing=1 cellpadding=2 bgcolor=#999999 width=100%>" +
										AddHeader_GetTableRow("Datum:", message.Date.ToLocalTime().ToString(Const.DateTime_Format_Full_deDE)) +
										AddHeader_GetTableRow("Von:", Shared_Extensions_Tools.MailAddressCollection_ToString(message.From, trennzeichen: IImportDataSource.Trennzeichen.semikolon, show_displayname: true, show_email: true), true) +
										AddHeader_GetTableRow("An:", Shared_Extensions_Tools.MailAddressCollection_ToString(message.To, trennzeichen: IImportDataSource.Trennzeichen.semikolon, show_displayname: true, show_email: true), true) +
										AddHeader_GetTableRow("Cc:", Shared_Extensions_Tools.MailAddressCollection_ToString(message.Cc, trennzeichen: IImportDataSource.Trennzeichen.semikolon, show_displayname: true, show_email: true), true) +
										AddHeader_GetTableRow("Bcc:", Shared_Extensions_Tools.MailAddressCollection_ToString(message.Bcc, trennzeichen: IImportDataSource.Trennzeichen.semikolon, show_displayname: true, show_email: true), true) +
										AddHeader_GetTableRow("Betreff:", message.Subject) +
										AddHeader_GetTableRow("Attachments:", mail_attachments, true) +
									"</table>" +
							"</body>" +
						"</html>";

			// Insert mail header as HTML
			document.Content.End.LoadText(mail_html, LoadOptions.HtmlDefault);
			// Insert new lines
			document.Content.End.LoadText("\r\n\r\n", LoadOptions.TxtDefault);
		}

		/// <summary>
		/// Returns an empty string when column or data is null or empty. With replace_semicolon,
		/// each ';'-separated part is HTML-encoded on its own and the parts are joined with
		/// &lt;br&gt;, e.g. "A &lt;a@x&gt;;B" becomes "A &amp;lt;a@x&amp;gt;&lt;br&gt;B".
		/// </summary>
		private static string AddHeader_GetTableRow(string column, string data, bool replace_semicolon = false)
		{
			string retvalue = "";

			if (string.IsNullOrEmpty(column) == false && string.IsNullOrEmpty(data) == false)
			{
				string encoded_data = HttpUtility.HtmlEncode(data);

				if (replace_semicolon == true)
				{
					encoded_data = "";

					string[] split = data.Split(';');
					for (int i = 0; i < split.Length; i++)
					{
						if (encoded_data.Length > 0)
						{
							encoded_data += "<br>";
						}
						encoded_data += HttpUtility.HtmlEncode(split[i]);
					}
				}

				retvalue = $"<tr bgcolor=#ffffff><td valign=top>{HttpUtility.HtmlEncode(column)}</td><td>{encoded_data}</td></tr>";
			}

			return (retvalue);
		}

		/// <summary>
		/// Uses the HTML body when it is non-empty, otherwise the plain text body. The handler is
		/// attached to the options object taken from LoadOptions.HtmlDefault.
		/// </summary>
		private static void AddBody(MailMessage message, DocumentModel document, bool download_external_content)
		{
			if (String.IsNullOrEmpty(message.BodyHtml) == false)
			{
				HtmlLoadOptions html_options = LoadOptions.HtmlDefault;
				html_options.ResourceLoading += delegate (object sender, ResourceLoadingEventArgs e)
				{
					bool cancel = false;

					// A resource whose Uri is null is never cancelled. When downloads are allowed,
					// nothing is cancelled.
					if (download_external_content == false)
					{
						// Cancels every resource except data URIs unless downloads were allowed.
						cancel = (e.Uri != null && (e.Uri.IsAbsoluteUri == false || string.Equals(e.Uri.Scheme, "data", StringComparison.OrdinalIgnoreCase) == false));
					}

					e.Cancel = (cancel);
				};

				// cid: images are replaced with data URIs first, so they pass the filter above
				// even when external downloads are off.
				document.Content.End.LoadText(ReplaceEmbeddedImages(message.BodyHtml, message.Attachments), html_options);
			}
			else
			{
				// No HTML body, use the text one
				document.Content.End.LoadText(message.BodyText, LoadOptions.TxtDefault);
			}
		}

		/// <summary>
		/// Replacing from the last match backwards keeps the Index values of earlier matches valid,
		/// even though each data URI has a different length from the text it replaces.
		/// </summary>
		private static string ReplaceEmbeddedImages(string htmlBody, AttachmentCollection attachments)
		{
			MatchCollection matches = src_regex.Matches(htmlBody);

			// Iterate matches from last to first
			for (int i = matches.Count - 1; i >= 0; i--)
			{
				Match match = matches[i];
				// Removes "cid:" so that "cid:img1@x" is compared as "img1@x" against each
				// attachment's ContentId; a src with no matching ContentId is left as it is.
				string imageId = match.Value.Replace("cid:", "");

				// Find embedded attachment
				Attachment attachment = attachments.FirstOrDefault(a => a.ContentId == imageId);

				// The data URI is built from the MIME entity's raw content decoded with its
				// charset, labelled with its content type and transfer encoding name.
				if (attachment != null)
				{
					// Get attachment mime entity
					GemBox.Email.Mime.ContentEntity entity = attachment.MimeEntity;

					// Get attachment content string
					string content = entity.Charset.GetString(entity.Content);

					// Create data URI string
					string data_uri = "data:" + (string)entity.ContentType + ";" + entity.TransferEncoding.ToString() + "," + content;

					// Replace match with data URI string
					htmlBody = htmlBody.Substring(0, match.Index) + data_uri + htmlBody.Substring(match.Index + match.Length);
				}
			}

			return (htmlBody);
		}

		/// <summary>
		/// An attachment counts only if its ContentId is absent or does not appear in the HTML
		/// body, and its file name exists and does not end in ".p7s" (ignoring case).
		/// </summary>
		private static bool IsAttachment(Attachment attachment, string mailmessage_bodyhtml)
		{
			bool retvalue = true;

			// A mail without an HTML body is treated as an empty string, so only the file name
			// rule can exclude an attachment.
			mailmessage_bodyhtml = mailmessage_bodyhtml ?? "";

			retvalue &= (attachment.ContentId == null || mailmessage_bodyhtml.Contains(attachment.ContentId) == false);
			retvalue &= (attachment.FileName != null && attachment.FileName.EndsWith(".p7s", StringComparison.InvariantCultureIgnoreCase) == false);

			return (retvalue);
		}

		#endregion Helper
	}
}
