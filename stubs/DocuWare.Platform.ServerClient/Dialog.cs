// Stand-in for DocuWare's client library (DocuWare.Platform.ServerClient), backed by a local folder.
// Search dialogs (the <Dialog> elements of cabinet.xml) and dialog-expression searches.

using System.Collections.Generic;

namespace DocuWare.Platform.ServerClient
{
	public enum DialogTypes
	{
		Search = 0
	}

	public class DialogInfo
	{
		internal FolderStore Store;

		public string Id { get; set; }
		public string FileCabinetId { get; set; }
		public DialogTypes Type { get; set; }
		public string DisplayName { get; set; }
		public bool IsDefault { get; set; }

		public Dialog GetDialogFromSelfRelation()
		{
			return Store.LoadDialog(FileCabinetId, Id);
		}
	}

	public class Dialog
	{
		public List<DialogField> Fields { get; set; } = new List<DialogField>();
		public DialogQuery Query { get; set; }
	}

	/// <summary>
	/// DWFieldType comes from the cabinet's field of the same name.
	/// </summary>
	public class DialogField
	{
		public string DBFieldName { get; set; }
		public string DlgLabel { get; set; }
		public bool Visible { get; set; }
		public DWFieldType DWFieldType { get; set; }
	}

	public class DialogQuery
	{
		internal FolderStore Store;
		internal string FileCabinetId;

		/// <summary>
		/// All conditions must hold; a condition holds when the field matches any of its values (case-insensitive, "*" as
		/// wildcard, numbers and dates compared as values, a keyword field through any keyword). The hits are ordered by id,
		/// then by SortOrder, and cut to Count (0 = all).
		/// </summary>
		public DocumentsQueryResult PostToDialogExpressionRelationForDocumentsQueryResult(DialogExpression expression)
		{
			return new DocumentsQueryResult { Items = Store.Search(FileCabinetId, expression) };
		}
	}

	public enum DialogExpressionOperation
	{
		And = 0
	}

	public class DialogExpression
	{
		public DialogExpressionOperation Operation { get; set; }
		public List<DialogExpressionCondition> Condition { get; set; } = new List<DialogExpressionCondition>();
		public int Count { get; set; }
		public List<SortedField> SortOrder { get; set; } = new List<SortedField>();
	}

	public class DialogExpressionCondition
	{
		public string DBName { get; set; }
		public List<string> Value { get; set; } = new List<string>();
	}

	public enum SortDirection
	{
		Desc = 1
	}

	public class SortedField
	{
		internal string Field;
		internal SortDirection Direction;

		public static SortedField Create(string field, SortDirection direction)
		{
			return new SortedField { Field = field, Direction = direction };
		}
	}
}
