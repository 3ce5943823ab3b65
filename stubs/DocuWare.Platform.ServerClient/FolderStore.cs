// Stand-in for DocuWare's client library (DocuWare.Platform.ServerClient), backed by a local folder.
//
// The store is a folder of plain XML files that can be written by hand (names compare without case):
//
//   <root>/organization.xml       <Organization Name="Muster GmbH">
//                                   <User Id="U1" Name="admin" Password="geheim" Active="true" />
//                                   <Role Id="R1" Name="Buchhaltung" Active="true" />
//                                   <Group Id="G1" Name="Alle" Active="true" />
//                                 </Organization>
//   <root>/cabinets/<id>/cabinet.xml
//                                 a file cabinet (archive) or basket; the folder name is its Id:
//                                 <FileCabinet Name="Rechnungen" IsBasket="false" Default="false">
//                                   <Field DBFieldName="FIRMA" DisplayName="Firma" DWFieldType="Text" Scope="User" Length="40" />
//                                   <Field DBFieldName="POSITIONEN" DisplayName="Positionen" DWFieldType="Table">
//                                     <Column DBFieldName="BETRAG" DisplayName="Betrag" DWFieldType="Decimal" Precision="2" />
//                                   </Field>
//                                   <Dialog Id="D1" DisplayName="Suche" Type="Search" IsDefault="true">
//                                     <Field DBFieldName="FIRMA" DlgLabel="Firma" Visible="true" />
//                                   </Dialog>
//                                 </FileCabinet>
//                                 DWFieldType: a name of the enum DWFieldType; Scope: User (default) or System;
//                                 text and keyword fields need a Length (longer values are cut to it by the callers).
//   <root>/cabinets/<id>/<document id>/fields.xml
//                                 the index values, with the system fields DWDOCID and DWSTOREDATETIME (ReadOnly):
//                                 <Fields>
//                                   <Field FieldName="FIRMA"><String>ACME</String></Field>
//                                   <Field FieldName="DATUM"><Date>2024-01-31</Date></Field>
//                                   <Field FieldName="BETRAG"><Decimal>12.50</Decimal></Field>
//                                   <Field FieldName="STICHWORT"><Keywords><Keyword>a</Keyword></Keywords></Field>
//                                   <Field FieldName="POSITIONEN"><Table><Row>
//                                     <ColumnValue FieldName="BETRAG"><Decimal>1</Decimal></ColumnValue></Row></Table></Field>
//                                   <Field FieldName="DWSTOREDATETIME" ReadOnly="true"><DateTime>2024-01-31T10:00:00</DateTime></Field>
//                                 </Fields>
//   <root>/cabinets/<id>/<document id>/<n>_<file name>
//                                 the document's files, n = 1, 2, ... in upload order
//   <root>/nextid                 the last document id given out; ids are unique in the whole store
//   <root>/trash/<document id>/   a deleted document, until it is deleted from the trash bin
//
// One lock guards all reads and writes of documents and the id counter, which is also opened without sharing.

using DocuWare.Platform.ServerClient.Extensions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DocuWare.Platform.ServerClient
{
	internal sealed class FolderStore
	{
		internal const string OrganizationFile = "organization.xml";
		private const string FieldsFile = "fields.xml";

		private static readonly object sync = new object();
		private static readonly XmlSerializer fields_serializer = new XmlSerializer(typeof(List<DocumentIndexField>), new XmlRootAttribute("Fields"));

		internal readonly string Root;
		internal volatile bool Closed;

		internal FolderStore(string root)
		{
			Root = root;
		}

		private string CabinetsDir => Path.Combine(Root, "cabinets");

		/// <summary>
		/// Cabinet ids compare without case, as the server's GUIDs do.
		/// </summary>
		private string CabinetDir(string id)
		{
			return Directory.GetDirectories(CabinetsDir).FirstOrDefault(d => Same(Path.GetFileName(d), id)) ?? Path.Combine(CabinetsDir, id);
		}

		internal void Check()
		{
			if (Closed) throw new InvalidOperationException("The connection to the server has been closed.");
		}

		private static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

		private static T ParseEnum<T>(XAttribute value, T fallback) where T : struct => value == null ? fallback : (T)Enum.Parse(typeof(T), value.Value, true);

		#region Organization, cabinets and dialogs

		internal XElement LoadOrganization()
		{
			Check();
			return XDocument.Load(Path.Combine(Root, OrganizationFile)).Root;
		}

		internal List<T> LoadMembers<T>() where T : OrganizationMember, new()
		{
			return LoadOrganization().Elements(typeof(T).Name)
				.Select(e => new T { Store = this, Id = (string)e.Attribute("Id"), Name = (string)e.Attribute("Name"), Active = (bool?)e.Attribute("Active") ?? true }).ToList();
		}

		private XElement LoadCabinetXml(string id)
		{
			Check();
			return XDocument.Load(Path.Combine(CabinetDir(id), "cabinet.xml")).Root;
		}

		internal List<FileCabinet> LoadCabinets(bool light)
		{
			Check();
			return Directory.GetDirectories(CabinetsDir).Where(d => File.Exists(Path.Combine(d, "cabinet.xml")))
				.Select(d => LoadCabinet(Path.GetFileName(d), light)).OrderBy(fc => fc.Name).ToList();
		}

		/// <summary>
		/// A light cabinet (as listed by the organization) comes without its fields.
		/// </summary>
		internal FileCabinet LoadCabinet(string id, bool light)
		{
			XElement x = LoadCabinetXml(id);
			return new FileCabinet
			{
				Store = this,
				Id = Path.GetFileName(CabinetDir(id)),
				Name = (string)x.Attribute("Name") ?? id,
				IsBasket = (bool?)x.Attribute("IsBasket") ?? false,
				Default = (bool?)x.Attribute("Default") ?? false,
				Fields = light ? new List<FileCabinetField>() : x.Elements("Field")
					.Select(f => ReadField(new FileCabinetField { TableFieldColumns = f.Elements("Column").Select(c => ReadField(new FileCabinetFieldBase(), c)).ToList() }, f)).ToList()
			};
		}

		private static T ReadField<T>(T field, XElement x) where T : FileCabinetFieldBase
		{
			field.DBFieldName = (string)x.Attribute("DBFieldName");
			field.DisplayName = (string)x.Attribute("DisplayName") ?? field.DBFieldName;
			field.DWFieldType = ParseEnum(x.Attribute("DWFieldType"), DWFieldType.Text);
			field.Scope = ParseEnum(x.Attribute("Scope"), FileCabinetFieldScope.User);
			field.Length = (int?)x.Attribute("Length") ?? 0;
			field.Precision = (int?)x.Attribute("Precision") ?? 0;
			return field;
		}

		internal List<DialogInfo> LoadDialogInfos()
		{
			return LoadCabinets(true).SelectMany(fc => LoadCabinetXml(fc.Id).Elements("Dialog").Select(d => new DialogInfo
			{
				Store = this,
				Id = (string)d.Attribute("Id"),
				FileCabinetId = fc.Id,
				DisplayName = (string)d.Attribute("DisplayName"),
				Type = ParseEnum(d.Attribute("Type"), DialogTypes.Search),
				IsDefault = (bool?)d.Attribute("IsDefault") ?? false
			})).ToList();
		}

		internal Dialog LoadDialog(string cabinet_id, string dialog_id)
		{
			List<FileCabinetField> fields = LoadCabinet(cabinet_id, false).Fields;
			XElement dialog = LoadCabinetXml(cabinet_id).Elements("Dialog").First(d => Same((string)d.Attribute("Id"), dialog_id));
			return new Dialog
			{
				Query = new DialogQuery { Store = this, FileCabinetId = cabinet_id },
				Fields = dialog.Elements("Field").Select(f => new DialogField
				{
					DBFieldName = (string)f.Attribute("DBFieldName"),
					DlgLabel = (string)f.Attribute("DlgLabel") ?? (string)f.Attribute("DBFieldName"),
					Visible = (bool?)f.Attribute("Visible") ?? true,
					DWFieldType = fields.FirstOrDefault(c => Same(c.DBFieldName, (string)f.Attribute("DBFieldName")))?.DWFieldType ?? DWFieldType.Text
				}).ToList()
			};
		}

		#endregion

		#region Documents

		private string DocumentDir(string cabinet_id, int id) => Path.Combine(CabinetDir(cabinet_id), id.ToString(CultureInfo.InvariantCulture));

		internal Document LoadDocument(string cabinet_id, int id)
		{
			lock (sync)
			{
				Check();
				string dir = DocumentDir(cabinet_id, id);
				if (!Directory.Exists(dir)) throw new InvalidOperationException("404 Not Found: the document " + id + " is not in the file cabinet " + cabinet_id + ".");
				string fields_file = Path.Combine(dir, FieldsFile);
				List<DocumentIndexField> fields = new List<DocumentIndexField>();
				if (File.Exists(fields_file))
				{
					using (var reader = File.OpenText(fields_file)) fields = (List<DocumentIndexField>)fields_serializer.Deserialize(reader);
				}
				return new Document
				{
					Store = this,
					FileCabinetId = cabinet_id,
					Id = id,
					Fields = fields,
					Sections = SectionFiles.InUploadOrder(Directory.GetFiles(dir).Where(f => !Same(Path.GetFileName(f), FieldsFile))).Select(f => new Section { File = f }).ToList()
				};
			}
		}

		private void SaveFields(string cabinet_id, int id, List<DocumentIndexField> fields)
		{
			using (var writer = new StreamWriter(Path.Combine(DocumentDir(cabinet_id, id), FieldsFile), false, new UTF8Encoding(false)))
			{
				fields_serializer.Serialize(writer, fields);
			}
		}

		/// <summary>
		/// The next document id from the counter file; a missing counter starts after the highest id in the store.
		/// </summary>
		private int NextId()
		{
			using (var stream = new FileStream(Path.Combine(Root, "nextid"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
			{
				byte[] buffer = new byte[32];
				string text = Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)).Trim();
				int id = 1 + (text.Length > 0 ? int.Parse(text, CultureInfo.InvariantCulture) : Directory.GetDirectories(CabinetsDir).SelectMany(Directory.GetDirectories)
					.Select(d => int.TryParse(Path.GetFileName(d), out int n) ? n : 0).DefaultIfEmpty(0).Max());
				buffer = Encoding.ASCII.GetBytes(id.ToString(CultureInfo.InvariantCulture));
				stream.SetLength(0);
				stream.Write(buffer, 0, buffer.Length);
				return id;
			}
		}

		/// <summary>
		/// A new document from files (path, name) and index values; read-only values are replaced by new system fields.
		/// </summary>
		internal Document AddDocument(string cabinet_id, IEnumerable<KeyValuePair<string, string>> files, IEnumerable<DocumentIndexField> fields)
		{
			lock (sync)
			{
				Check();
				if (!File.Exists(Path.Combine(CabinetDir(cabinet_id), "cabinet.xml"))) throw new InvalidOperationException("404 Not Found: the file cabinet " + cabinet_id + " does not exist.");
				int id = NextId();
				string dir = DocumentDir(cabinet_id, id);
				Directory.CreateDirectory(dir);
				int n = 0;
				foreach (KeyValuePair<string, string> file in files)
				{
					File.Copy(file.Key, Path.Combine(dir, ++n + "_" + file.Value));
				}
				List<DocumentIndexField> stored = fields.Where(f => f != null && !f.ReadOnly).ToList();
				stored.Add(new DocumentIndexField { FieldName = "DWDOCID", ItemElementName = ItemChoiceType.Decimal, Item = (decimal)id, ReadOnly = true });
				stored.Add(new DocumentIndexField { FieldName = "DWSTOREDATETIME", ItemElementName = ItemChoiceType.DateTime, Item = DateTime.Now, ReadOnly = true });
				SaveFields(cabinet_id, id, stored);
				return LoadDocument(cabinet_id, id);
			}
		}

		internal List<Document> Transfer(string target_id, DocumentsTransferInfo info)
		{
			lock (sync)
			{
				List<Document> moved = new List<Document>();
				foreach (Document document in info.Documents)
				{
					Document source = LoadDocument(info.SourceFileCabinetId, document.Id);
					moved.Add(AddDocument(target_id, source.Sections.Select(s => new KeyValuePair<string, string>(s.File, SectionFiles.Name(s.File))), source.Fields));
					if (!info.KeepSource) Directory.Delete(DocumentDir(info.SourceFileCabinetId, document.Id), true);
				}
				return moved;
			}
		}

		/// <summary>
		/// Each given field replaces the document's fields of that name; read-only ones only with force.
		/// </summary>
		internal DocumentIndexFields UpdateFields(Document document, List<DocumentIndexField> fields, bool force)
		{
			lock (sync)
			{
				List<DocumentIndexField> current = LoadDocument(document.FileCabinetId, document.Id).Fields;
				foreach (DocumentIndexField field in fields)
				{
					int index = current.FindIndex(f => Same(f.FieldName, field.FieldName));
					if (!force && (field.ReadOnly || current.Any(f => f.ReadOnly && Same(f.FieldName, field.FieldName))))
					{
						throw new InvalidOperationException("400 Bad Request: the field " + field.FieldName + " is read-only.");
					}
					current.RemoveAll(f => Same(f.FieldName, field.FieldName));
					current.Insert(index < 0 ? current.Count : index, field);
				}
				SaveFields(document.FileCabinetId, document.Id, current);
				return new DocumentIndexFields { Field = current };
			}
		}

		private string TrashDir(int id) => Path.Combine(Root, "trash", id.ToString(CultureInfo.InvariantCulture));

		/// <summary>
		/// A deleted document's folder moves to <root>/trash/<document id>.
		/// </summary>
		internal void Delete(Document document)
		{
			lock (sync)
			{
				LoadDocument(document.FileCabinetId, document.Id);
				Directory.CreateDirectory(Path.Combine(Root, "trash"));
				Directory.Move(DocumentDir(document.FileCabinetId, document.Id), TrashDir(document.Id));
			}
		}

		internal List<int> Purge(List<int> ids)
		{
			lock (sync)
			{
				Check();
				List<int> deleted = ids.Where(id => Directory.Exists(TrashDir(id))).ToList();
				deleted.ForEach(id => Directory.Delete(TrashDir(id), true));
				return deleted;
			}
		}

		internal Stream Download(Document document)
		{
			return SectionFiles.Zip(LoadDocument(document.FileCabinetId, document.Id).Sections.Select(s => s.File));
		}

		#endregion

		#region Search

		internal List<Document> Search(string cabinet_id, DialogExpression expression)
		{
			lock (sync)
			{
				Check();
				IEnumerable<Document> hits = Directory.GetDirectories(CabinetDir(cabinet_id))
					.Select(d => int.TryParse(Path.GetFileName(d), out int id) ? id : -1).Where(id => id >= 0).OrderBy(id => id)
					.Select(id => LoadDocument(cabinet_id, id))
					.Where(d => expression.Condition.All(c => c.Value.Any(v => d.Fields.Any(f => Same(f.FieldName, c.DBName) && Matches(f, v)))));
				IOrderedEnumerable<Document> sorted = hits.OrderBy(d => 0);
				foreach (SortedField sort in expression.SortOrder)
				{
					sorted = sort.Direction == SortDirection.Desc ? sorted.ThenByDescending(d => Value(d, sort.Field), value_comparer) : sorted.ThenBy(d => Value(d, sort.Field), value_comparer);
				}
				return sorted.Take(expression.Count > 0 ? expression.Count : int.MaxValue).ToList();
			}
		}

		private static object Value(Document document, string name) => document.Fields.FirstOrDefault(f => Same(f.FieldName, name))?.Item;

		private static readonly Comparer<object> value_comparer = Comparer<object>.Create((a, b) =>
			a == null || b == null ? (a == null ? 0 : 1) - (b == null ? 0 : 1)
			: a.GetType() == b.GetType() && a is IComparable c ? c.CompareTo(b)
			: string.Compare(a.ToString(), b.ToString(), StringComparison.OrdinalIgnoreCase));

		private static bool Matches(DocumentIndexField field, string value)
		{
			switch (field.Item)
			{
				case string text:
					return Like(text, value);
				case DocumentIndexFieldKeywords keywords:
					return keywords.Keyword.Any(k => Like(k, value));
				case decimal number:
					return (decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal d)
						|| decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out d)) && number == d;
				case DateTime date:
					return (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime t) || DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out t))
						&& (field.ItemElementName == ItemChoiceType.Date ? date.Date == t.Date : date == t);
				default:
					return false;
			}
		}

		private static bool Like(string text, string pattern)
		{
			return Regex.IsMatch(text, "^" + Regex.Escape(pattern).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		}

		#endregion
	}
}
