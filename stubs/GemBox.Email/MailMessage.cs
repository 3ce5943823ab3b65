// Stand-in for GemBox.Email (assembly GemBox.Email): mail messages, addresses and attachments.
// Hands on to MimeKit: a MailMessage wraps a MimeMessage.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace GemBox.Email
{
	/// <summary>The stand-in has no licensing: a key unlocks nothing and is not checked.</summary>
	public static class ComponentInfo
	{
		public static void SetLicense(string serialKey)
		{
		}
	}

	public enum MailMessageFormat
	{
		Eml,
		Msg
	}

	public class MailAddress
	{
		public string Address { get; }
		public string DisplayName { get; }

		internal MailAddress(MailboxAddress mailbox)
		{
			Address = mailbox.Address;
			DisplayName = mailbox.Name;
		}
	}

	public class MailAddressCollection : List<MailAddress>
	{
		internal MailAddressCollection(InternetAddressList list) : base(list.Mailboxes.Select(m => new MailAddress(m)))
		{
		}
	}

	public class AttachmentCollection : List<Attachment>
	{
	}

	/// <summary>A part of the mail that is not one of its bodies: a file, an inline image or an attached mail.</summary>
	public class Attachment
	{
		private readonly MimeEntity entity;
		private MemoryStream data;

		internal Attachment(MimeEntity entity)
		{
			this.entity = entity;
		}

		public string FileName => entity.ContentDisposition?.FileName ?? entity.ContentType.Name;

		public string ContentId => entity.ContentId;

		/// <summary>The decoded content (an attached mail as it is written).</summary>
		public Stream Data
		{
			get
			{
				if (data == null)
				{
					data = new MemoryStream();
					if (entity is MimePart part)
					{
						part.Content?.DecodeTo(data);
					}
					else
					{
						((MessagePart)entity).Message?.WriteTo(data);
					}
					data.Position = 0;
				}
				return data;
			}
		}

		/// <summary>The content in base64, as it is carried in the mail.</summary>
		public Mime.ContentEntity MimeEntity
		{
			get
			{
				Data.Position = 0;
				return new Mime.ContentEntity()
				{
					Charset = Encoding.ASCII,
					Content = Encoding.ASCII.GetBytes(Convert.ToBase64String(((MemoryStream)Data).ToArray())),
					ContentType = entity.ContentType.MimeType,
					TransferEncoding = Mime.ContentTransferEncoding.Base64
				};
			}
		}
	}

	public class MailMessage
	{
		private readonly MimeMessage message;

		internal MailMessage(MimeMessage message)
		{
			this.message = message;
			// Every part but the text bodies, inline images included
			foreach (MimeEntity entity in message.BodyParts)
			{
				bool body = entity is TextPart text && !text.IsAttachment && (text.IsHtml || text.IsPlain);
				if (!body)
				{
					Attachments.Add(new Attachment(entity));
				}
			}
		}

		/// <summary>Only .eml (MIME) can be read; .msg (Outlook) is not supported by the stand-in.</summary>
		public static MailMessage Load(string path, MailMessageFormat format)
		{
			if (format != MailMessageFormat.Eml)
			{
				throw new NotSupportedException("Outlook .msg files are not supported.");
			}
			return new MailMessage(MimeMessage.Load(path));
		}

		public void Save(string path) => message.WriteTo(path);

		public string Id => message.MessageId;
		public DateTime Date => message.Date.UtcDateTime;
		public string Subject => message.Subject;
		public string BodyHtml => message.HtmlBody;
		public string BodyText => message.TextBody;
		public MailAddressCollection From => new MailAddressCollection(message.From);
		public MailAddressCollection To => new MailAddressCollection(message.To);
		public MailAddressCollection Cc => new MailAddressCollection(message.Cc);
		public MailAddressCollection Bcc => new MailAddressCollection(message.Bcc);
		public MailAddressCollection ReplyTo => new MailAddressCollection(message.ReplyTo);
		public AttachmentCollection Attachments { get; } = new AttachmentCollection();
	}
}

namespace GemBox.Email.Mime
{
	public enum ContentTransferEncoding
	{
		Base64
	}

	public class ContentEntity
	{
		public Encoding Charset { get; internal set; }
		/// <summary>The content as encoded by TransferEncoding.</summary>
		public byte[] Content { get; internal set; }
		public string ContentType { get; internal set; }
		public ContentTransferEncoding TransferEncoding { get; internal set; }
	}
}
