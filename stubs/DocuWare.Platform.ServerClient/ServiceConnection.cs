// Stand-in for DocuWare's client library (DocuWare.Platform.ServerClient), backed by a local folder.
// Written from the calls in this project; the store format is described in FolderStore.cs.

using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Linq;

namespace DocuWare.Platform.ServerClient
{
	/// <summary>
	/// Not used by the stand-in; callers pass null.
	/// </summary>
	public enum DWProductTypes
	{
	}

	/// <summary>
	/// A connection to the store. Only "file:" URIs can be reached: the path minus "/docuware/platform" is the store's root.
	/// </summary>
	public class ServiceConnection
	{
		private readonly FolderStore store;
		private readonly string user;
		private readonly string password;
		private readonly string organization;

		private ServiceConnection(FolderStore store, string user, string password, string organization)
		{
			this.store = store;
			this.user = user;
			this.password = password;
			this.organization = organization;
		}

		/// <summary>
		/// Like the real client, Create does not check the credentials; the first read of Organizations does.
		/// </summary>
		public static ServiceConnection Create(Uri serviceUri, string user, string password, string organization, DWProductTypes? licenseType, HttpMessageHandler httpClientHandler, ProductInfoHeaderValue[] userAgent)
		{
			string root = serviceUri.IsFile ? serviceUri.LocalPath.TrimEnd('/', '\\') : null;
			if (root != null && root.Replace('\\', '/').EndsWith("/docuware/platform", StringComparison.OrdinalIgnoreCase))
			{
				root = root.Substring(0, root.Length - "/docuware/platform".Length);
			}
			if (root == null || !File.Exists(Path.Combine(root, FolderStore.OrganizationFile)))
			{
				throw new HttpRequestException("An error occurred while sending the request: the server " + serviceUri + " cannot be reached.");
			}
			return new ServiceConnection(new FolderStore(root), user, password, organization);
		}

		/// <summary>
		/// The store holds one organization. A wrong organization name, user or password throws here.
		/// </summary>
		public Organization[] Organizations
		{
			get
			{
				XElement org = store.LoadOrganization();
				bool ok = (string.IsNullOrEmpty(organization) || organization.Equals((string)org.Attribute("Name"), StringComparison.OrdinalIgnoreCase))
					&& org.Elements("User").Any(u => user != null && user.Equals((string)u.Attribute("Name"), StringComparison.OrdinalIgnoreCase)
						&& (string)u.Attribute("Password") == password && ((bool?)u.Attribute("Active") ?? true));
				if (!ok)
				{
					throw new UnauthorizedAccessException("Logon failed: unknown organization, user name or password (401 Unauthorized).");
				}
				return new[] { new Organization { Store = store } };
			}
		}

		/// <summary>
		/// Ends the connection; every later call on it or on objects read through it throws.
		/// </summary>
		public void Disconnect()
		{
			store.Closed = true;
		}
	}
}
