// Stand-in for DocuWare's client library (DocuWare.Platform.ServerClient), backed by a local folder.
// The organization with its users, roles and groups, read from <root>/organization.xml.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DocuWare.Platform.ServerClient
{
	public class Organization
	{
		internal FolderStore Store;

		public string TrashBinRelationLink => new Uri(Path.Combine(Store.Root, "trash")).AbsoluteUri;

		public FileCabinets GetFileCabinetsFromFilecabinetsRelation()
		{
			return new FileCabinets { FileCabinet = Store.LoadCabinets(true) };
		}

		public Users GetUsersFromUsersRelation()
		{
			return new Users { User = Store.LoadMembers<User>() };
		}

		public Roles GetRolesFromRolesRelation()
		{
			return new Roles { Item = Store.LoadMembers<Role>() };
		}

		public Groups GetGroupsFromGroupsRelation()
		{
			return new Groups { Item = Store.LoadMembers<Group>() };
		}

		public DialogInfos GetDialogInfosFromDialogsRelation()
		{
			return new DialogInfos { Dialog = Store.LoadDialogInfos() };
		}

		/// <summary>
		/// The documents deleted from any cabinet, kept in <root>/trash/<document id>.
		/// </summary>
		public TrashBin GetTrashBinFromTrashBinRelation()
		{
			Store.Check();
			return new TrashBin { Store = Store };
		}
	}

	public class TrashBin
	{
		internal FolderStore Store;

		/// <summary>
		/// Deletes the given documents from the trash bin for good.
		/// </summary>
		public BatchDeleteResult PostToBatchDeleteRelationForBatchDeleteResult(BatchDeleteDocumentsSource source)
		{
			return new BatchDeleteResult { Id = Store.Purge(source.Id) };
		}
	}

	public class BatchDeleteDocumentsSource
	{
		public List<int> Id { get; set; } = new List<int>();
	}

	/// <summary>
	/// The ids of the documents that were in the trash bin and are deleted now.
	/// </summary>
	public class BatchDeleteResult
	{
		public List<int> Id { get; set; } = new List<int>();
	}

	public class FileCabinets
	{
		public List<FileCabinet> FileCabinet { get; set; } = new List<FileCabinet>();
	}

	public class Users
	{
		public List<User> User { get; set; } = new List<User>();
	}

	public class Roles
	{
		public List<Role> Item { get; set; } = new List<Role>();
	}

	public class Groups
	{
		public List<Group> Item { get; set; } = new List<Group>();
	}

	public class DialogInfos
	{
		public List<DialogInfo> Dialog { get; set; } = new List<DialogInfo>();
	}

	/// <summary>
	/// A user, role or group of the organization (element name = the class name).
	/// </summary>
	public abstract class OrganizationMember
	{
		internal FolderStore Store;

		public string Id { get; set; }
		public string Name { get; set; }
		public bool Active { get; set; }

		internal T Reload<T>() where T : OrganizationMember, new()
		{
			return Store.LoadMembers<T>().First(m => m.Id.Equals(Id, StringComparison.OrdinalIgnoreCase));
		}
	}

	public class User : OrganizationMember
	{
		public User GetUserFromSelfRelation() => Reload<User>();
	}

	public class Role : OrganizationMember
	{
		public Role GetRoleFromSelfRelation() => Reload<Role>();
	}

	public class Group : OrganizationMember
	{
		public Group GetGroupFromSelfRelation() => Reload<Group>();
	}
}
