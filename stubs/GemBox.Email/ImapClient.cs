// Stand-in for GemBox.Email (assembly GemBox.Email): the IMAP client. Hands on to MailKit's ImapClient.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using System.Security.Authentication;
using GemBox.Email.Security;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;

namespace GemBox.Email.Security
{
	/// <summary>The numbers are stored in configurations: keep them.</summary>
	public enum ConnectionSecurity
	{
		Auto = 0,
		None = 1,
		Implicit = 2,
		StartTls = 3
	}
}

namespace GemBox.Email.Imap
{
	public enum ImapAuthentication
	{
		XOAuth2
	}

	public class ImapFolderInfo
	{
		/// <summary>The full name of the folder.</summary>
		public string Name { get; internal set; }
	}

	public class ImapMessageInfo
	{
		public string Uid { get; internal set; }
		/// <summary>System flags as "\Seen", "\Deleted", ..., and the keywords.</summary>
		public List<string> Flags { get; } = new List<string>();
	}

	public class ImapClient : IDisposable
	{
		private static readonly Dictionary<MessageFlags, string> flag_names = new Dictionary<MessageFlags, string>()
		{
			{ MessageFlags.Seen, "\\Seen" }, { MessageFlags.Answered, "\\Answered" }, { MessageFlags.Flagged, "\\Flagged" },
			{ MessageFlags.Deleted, "\\Deleted" }, { MessageFlags.Draft, "\\Draft" }, { MessageFlags.Recent, "\\Recent" }
		};

		private readonly MailKit.Net.Imap.ImapClient client = new MailKit.Net.Imap.ImapClient();
		private readonly string host;
		private readonly int port;
		private readonly ConnectionSecurity security;
		private IMailFolder selected;

		public ImapClient(string host, int port, ConnectionSecurity security, RemoteCertificateValidationCallback remoteCertificateValidationCallback)
		{
			this.host = host;
			this.port = port;
			this.security = security;
			client.ServerCertificateValidationCallback = remoteCertificateValidationCallback;
		}

		public bool IsConnected => client.IsConnected;

		public void Connect(SslProtocols sslProtocols)
		{
			SecureSocketOptions[] options = { SecureSocketOptions.Auto, SecureSocketOptions.None, SecureSocketOptions.SslOnConnect, SecureSocketOptions.StartTls };
			client.SslProtocols = sslProtocols;
			client.Connect(host, port, options[(int)security]);
		}

		public void Authenticate(string userName, string password) => client.Authenticate(userName, password);

		/// <summary>
		/// This stub does not read the mechanism argument: every call signs in with OAuth2 through
		/// MailKit, whatever value is passed, while GemBox.Email authenticates with the mechanism
		/// it is given.
		/// </summary>
		public void Authenticate(string userName, string accessToken, ImapAuthentication mechanism) => client.Authenticate(new SaslMechanismOAuth2(userName, accessToken));

		public IList<ImapFolderInfo> ListFolders()
		{
			IEnumerable<IMailFolder> folders = client.GetFolders(client.PersonalNamespaces[0]).Prepend(client.Inbox);
			return folders.Select(f => f.FullName).Distinct().Select(n => new ImapFolderInfo() { Name = n }).ToList();
		}

		public void SelectFolder(string name)
		{
			selected = client.GetFolder(name);
			selected.Open(FolderAccess.ReadWrite);
		}

		public IList<ImapMessageInfo> ListMessages()
		{
			List<ImapMessageInfo> list = new List<ImapMessageInfo>();
			if (selected.Count == 0)
			{
				return list;
			}
			foreach (IMessageSummary summary in selected.Fetch(0, -1, MessageSummaryItems.UniqueId | MessageSummaryItems.Flags))
			{
				ImapMessageInfo info = new ImapMessageInfo() { Uid = summary.UniqueId.ToString() };
				info.Flags.AddRange(flag_names.Where(f => summary.Flags.Value.HasFlag(f.Key)).Select(f => f.Value));
				info.Flags.AddRange(summary.Keywords);
				list.Add(info);
			}
			return list;
		}

		/// <summary>The message is fetched without marking it seen.</summary>
		public MailMessage GetMessage(string uid, bool peek) => new MailMessage(selected.GetMessage(UniqueId.Parse(uid)));

		public void MoveMessage(string uid, string destinationFolder) => selected.MoveTo(UniqueId.Parse(uid), client.GetFolder(destinationFolder));

		/// <summary>Marks the message deleted; with expunge it is also removed from the folder.</summary>
		public void DeleteMessage(string uid, bool expunge)
		{
			UniqueId id = UniqueId.Parse(uid);
			selected.AddFlags(id, MessageFlags.Deleted, true);
			if (expunge)
			{
				if (client.Capabilities.HasFlag(ImapCapabilities.UidPlus))
				{
					selected.Expunge(new[] { id });
				}
				else
				{
					selected.Expunge();
				}
			}
		}

		public void Disconnect() => client.Disconnect(true);

		public void Dispose() => client.Dispose();
	}
}
