// Stand-in for DocuWare's client library (DocuWare.Platform.ServerClient), backed by a local folder.
// File cabinets (archives) and baskets with their field schema, read from <root>/cabinets/<id>/cabinet.xml.

using System.Collections.Generic;

namespace DocuWare.Platform.ServerClient
{
	/// <summary>
	/// Pairs of names that no switch of the callers uses together share one value.
	/// </summary>
	public enum DWFieldType
	{
		Text = 0,
		StringFieldType = Text,
		Keyword = 1,
		Keywords = Keyword,
		Memo = 2,
		Int = 3,
		Numeric = Int,
		Decimal = 4,
		Double = 5,
		Date = 6,
		DateTime = 7,
		Time = 8,
		Table = 9,
		Attachment = 10
	}

	public enum FileCabinetFieldScope
	{
		System = 0,
		User = 1
	}

	public class FileCabinetFieldBase
	{
		public string DBFieldName { get; set; }
		public string DisplayName { get; set; }
		public DWFieldType DWFieldType { get; set; }
		public FileCabinetFieldScope Scope { get; set; }
		public int Length { get; set; }
		public int Precision { get; set; }
	}

	public class FileCabinetField : FileCabinetFieldBase
	{
		public List<FileCabinetFieldBase> TableFieldColumns { get; set; } = new List<FileCabinetFieldBase>();
	}

	/// <summary>
	/// The entries of the organization's list carry no fields; the self relation reads the whole cabinet.
	/// </summary>
	public class FileCabinet
	{
		internal FolderStore Store;

		public string Id { get; set; }
		public string Name { get; set; }
		public bool IsBasket { get; set; }
		public bool Default { get; set; }
		public List<FileCabinetField> Fields { get; set; } = new List<FileCabinetField>();

		public FileCabinet GetFileCabinetFromSelfRelation()
		{
			return Store.LoadCabinet(Id, false);
		}

		/// <summary>
		/// All documents of the cabinet or basket, in the order of their ids.
		/// </summary>
		public DocumentsQueryResult GetDocumentsQueryResultFromDocumentsRelation()
		{
			return new DocumentsQueryResult { Items = Store.Search(Id, new DialogExpression()) };
		}

		/// <summary>
		/// The custom search covers every field of the cabinet.
		/// </summary>
		public Dialog GetDialogFromCustomSearchRelation()
		{
			Store.Check();
			return new Dialog { Query = new DialogQuery { Store = Store, FileCabinetId = Id } };
		}

		/// <summary>
		/// Copies the documents into this cabinet (each gets a new id and new system fields); without KeepSource they
		/// are removed from the source cabinet.
		/// </summary>
		public DocumentsQueryResult PostToTransferRelationForDocumentsQueryResult(DocumentsTransferInfo transferInfo)
		{
			return new DocumentsQueryResult { Items = Store.Transfer(Id, transferInfo) };
		}
	}

	public class DocumentsTransferInfo
	{
		public List<Document> Documents { get; set; } = new List<Document>();
		public string SourceFileCabinetId { get; set; }
		public bool KeepSource { get; set; }
	}

	public class DocumentsQueryResult
	{
		public List<Document> Items { get; set; } = new List<Document>();
	}
}
