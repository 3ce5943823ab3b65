// Stand-in for DocuWare's client library (DocuWare.Platform.ServerClient), backed by a local folder.
// Documents: their files (sections) and index values, kept in <root>/cabinets/<id>/<document id>/.

using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace DocuWare.Platform.ServerClient
{
	public class Document
	{
		internal FolderStore Store;
		internal string FileCabinetId;

		public int Id { get; set; }
		public List<DocumentIndexField> Fields { get; set; } = new List<DocumentIndexField>();
		public List<Section> Sections { get; set; } = new List<Section>();

		public Document GetDocumentFromSelfRelation()
		{
			return Store.LoadDocument(FileCabinetId, Id);
		}

		public DocumentIndexFields PutToFieldsRelationForDocumentIndexFields(DocumentIndexFields fields)
		{
			return Store.UpdateFields(this, fields.Field, false);
		}

		public DocumentIndexFields PutToFieldsRelationForDocumentIndexFields(UpdateIndexFieldsInfo fields)
		{
			return Store.UpdateFields(this, fields.Field, fields.ForceUpdate);
		}

		/// <summary>
		/// Moves the document into the organization's trash bin.
		/// </summary>
		public void DeleteSelfRelation()
		{
			Store.Delete(this);
		}

		/// <summary>
		/// Always a ZIP of the document's files in upload order, whatever the download settings.
		/// </summary>
		public Stream PostToFileDownloadRelationForStream(FileDownload download)
		{
			return Store.Download(this);
		}
	}

	/// <summary>
	/// One file of a document.
	/// </summary>
	public class Section
	{
		internal string File;
	}

	/// <summary>
	/// ItemElementName says which element holds the value in fields.xml; its numbers are stored by callers and stay fixed.
	/// </summary>
	public enum ItemChoiceType
	{
		String = 0,
		Memo = 1,
		Keywords = 2,
		Decimal = 3,
		Date = 4,
		DateTime = 5,
		Table = 6
	}

	[XmlType("Field")]
	public class DocumentIndexField
	{
		[XmlAttribute]
		public string FieldName { get; set; }
		[XmlAttribute]
		public string FieldLabel { get; set; }
		[XmlAttribute, DefaultValue(false)]
		public bool IsNull { get; set; }
		[XmlAttribute, DefaultValue(false)]
		public bool ReadOnly { get; set; }

		[XmlElement("String", typeof(string))]
		[XmlElement("Memo", typeof(string))]
		[XmlElement("Keywords", typeof(DocumentIndexFieldKeywords))]
		[XmlElement("Decimal", typeof(decimal))]
		[XmlElement("Date", typeof(System.DateTime), DataType = "date")]
		[XmlElement("DateTime", typeof(System.DateTime))]
		[XmlElement("Table", typeof(DocumentIndexFieldTable))]
		[XmlChoiceIdentifier(nameof(ItemElementName))]
		public object Item { get; set; }

		[XmlIgnore]
		public ItemChoiceType ItemElementName { get; set; }
	}

	public class DocumentIndexFieldKeywords
	{
		[XmlElement("Keyword")]
		public List<string> Keyword { get; set; } = new List<string>();
	}

	public class DocumentIndexFieldTable
	{
		[XmlElement("Row")]
		public List<DocumentIndexFieldTableRow> Row { get; set; } = new List<DocumentIndexFieldTableRow>();
	}

	public class DocumentIndexFieldTableRow
	{
		[XmlElement("ColumnValue")]
		public List<DocumentIndexField> ColumnValue { get; set; } = new List<DocumentIndexField>();
	}

	public class DocumentIndexFields
	{
		public List<DocumentIndexField> Field { get; set; } = new List<DocumentIndexField>();
	}

	/// <summary>
	/// With ForceUpdate read-only fields may be written too.
	/// </summary>
	public class UpdateIndexFieldsInfo
	{
		public List<DocumentIndexField> Field { get; set; } = new List<DocumentIndexField>();
		public bool ForceUpdate { get; set; }
	}

	public enum FileDownloadType
	{
		Auto = 0
	}

	public class FileDownload
	{
		public FileDownloadType TargetFileType { get; set; }
		public bool KeepAnnotations { get; set; }
		public bool AutoPrint { get; set; }
		public bool DirectDownload { get; set; }
	}

	public static class EasyFileUploadExtensions
	{
		/// <summary>
		/// Stores the files as one new document with the given index values (plus DWDOCID and DWSTOREDATETIME).
		/// </summary>
		public static Document EasyUploadDocument(this FileCabinet fileCabinet, FileInfo[] files, params DocumentIndexField[] indexFields)
		{
			return fileCabinet.Store.AddDocument(fileCabinet.Id, files.Select(f => new KeyValuePair<string, string>(f.FullName, f.Name)), indexFields);
		}
	}
}
