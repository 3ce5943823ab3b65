/*
 * Reads a PDF file as one string and extracts the files embedded in it. Load drives the steps in a
 * fixed order. ParsePdf finds the last startxref offset and walks the chain of classic xref tables
 * and cross-reference streams through Prev and XRefStm. It then resolves entries for objects
 * packed in object streams and reads every referenced object. ReadEmbeddedFiles then looks for
 * Filespec dictionaries whose EF entry leads to a stream, and decodes that stream into bytes. All
 * state sits in instance fields: pdf_content must be present while parsing, pdf_xrefs must be
 * complete before objects are loaded, and pdf_objs must be complete before embedded files are
 * searched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CalreTo.Shared {

	/// <summary>
	/// One instance holds one parsed file; Load is the only path shown that fills it, and small
	/// problems are only written to the console as warnings.
	/// </summary>
	internal class PdfParser {

		#region Enums/Structs

		/// <summary>
		/// Tracks which part of a classic xref section the current line belongs to; entry lines are
		/// only parsed while the status stays XRef.
		/// </summary>
		private enum ReadPdfStructure_Status {
			None,
			XRef,
			Trailer,
			StartXRef,
		}

		/// <summary>
		/// One indirect object. obj_ptr is an absolute index into pdf_content; data_ptr, data_len
		/// and data_stream_ptr are relative to obj_ptr, and data holds the text from obj_ptr
		/// through "endobj", so ReadStream slices data directly. Pointers are -1 when unknown.
		/// obj_idx &gt;= 0 marks an object taken from an object stream, whose obj_ptr, number and
		/// generation are those of the containing stream. structured_data is either raw text or a
		/// Dictionary&lt;string, object&gt; tree.
		/// </summary>
		private struct Obj {
			public int obj_ptr;
			public int obj_number;
			public int gen_number;
			public int obj_idx;
			public string data;
			public object structured_data;
			public int data_ptr;
			public int data_len;
			public int data_stream_ptr;
			public int data_stream_len;
		}

		/// <summary>
		/// One xref section, tagged with the offset it was read from; its entries keep file order.
		/// </summary>
		private struct XRef {
			public int xref_ptr;
			public List<XRef_Data> data;
		}

		/// <summary>
		/// flag is 'n' for used and 'f' for free. For compressed entries from a cross-reference
		/// stream, obj_ptr starts at -1, ref_obj_number is the object stream's number and obj_idx
		/// the position inside it; SetMissingXRefObjPtr later copies the stream's offset into
		/// obj_ptr.
		/// </summary>
		private struct XRef_Data {
			public int obj_number;
			public int gen_number;
			public int obj_ptr;
			public int obj_idx;
			public int ref_obj_number;
			public int ref_gen_number;
			public char flag;
		}

		/// <summary>
		/// Trailer values are kept as raw text such as "1 0 R", or empty when the key is absent.
		/// </summary>
		private struct Trailer {
			public string size;
			public string root;
			public string encrypt;
			public string info;
			public string id;
		}

		internal struct EmbeddedFile_ObjInfos {
			public int obj_number;
			public int gen_number;
			public int obj_idx;
		}

		/// <summary>
		/// name is the unescaped F value of the Filespec; obj_infos identifies the stream object
		/// and is used to skip duplicates.
		/// </summary>
		internal struct EmbeddedFile {
			public string name;
			public byte[] data;
			public EmbeddedFile_ObjInfos obj_infos;
		}

		#endregion Enums/Structs

		#region Konst.

		/// <summary>
		/// Streams are cut from the text and turned back into bytes with this same encoding, so
		/// binary data survives only if it maps every byte to one char and back.
		/// </summary>
		private static readonly Encoding pdf_encoding = Const.Encoding_ANSI;
		private static readonly char[] eol_chars = new char[] { '\r', '\n' };
		/// <summary>
		/// The PDF whitespace set: NUL, tab, CR, LF, form feed and space.
		/// </summary>
		private static readonly char[] whitespace_chars = new char[] { '\0', '\t', '\r', '\n', '\f', ' ' };
		private static readonly char[] delimiter_chars = new char[] { '(', ')', '<', '>', '[', ']', '{', '}', '/', '%' };
		/// <summary>
		/// Open and close delimiters are counted one by one to track nesting, so "&lt;&lt;" adds
		/// two levels and "&gt;&gt;" removes two.
		/// </summary>
		private static readonly char[] delimiter_open_chars = new char[] { '(', '<', '[', '{' };
		private static readonly char[] delimiter_close_chars = new char[] { ')', '>', ']', '}' };
		/// <summary>
		/// The static regex fields call PrepRegex while the class initializes, which reads
		/// whitespace_chars; that field must stay declared above them. "{ws}" inside a pattern
		/// becomes the escaped whitespace set.
		/// </summary>
		private static readonly Regex pdf_version_regex = new Regex(PrepRegex(@"^%PDF-([12]\.[0-9]{1})"), RegexOptions.Compiled);
		/// <summary>
		/// Matches a whole value of the form "12 0 R".
		/// </summary>
		private static readonly Regex indirect_reference_regex = new Regex(PrepRegex(@"^([0-9]+)[{ws}]+([0-9])+[{ws}]+R$"), RegexOptions.Compiled);
		/// <summary>
		/// Subsection header "first count", e.g. "0 6".
		/// </summary>
		private static readonly Regex xref_header_regex = new Regex(PrepRegex(@"^([0-9]+)[{ws}]+([0-9]+)$"), RegexOptions.Compiled);
		/// <summary>
		/// Classic entry such as "0000000017 00000 n": a 10-digit offset, a 5-digit generation and
		/// a one-letter flag, with at most one trailing char.
		/// </summary>
		private static readonly Regex xref_entry_regex = new Regex(PrepRegex(@"^([0-9]{10})[{ws}]([0-9]{5})[{ws}]([a-z]{1}).?$"), RegexOptions.Compiled);
		/// <summary>
		/// Group 1 is everything between the first "&lt;&lt;" and the last "&gt;&gt;", because the
		/// inner group is greedy.
		/// </summary>
		private static readonly Regex obj_data_dictionary_regex = new Regex(PrepRegex(@"^[{ws}]*<<((.|\n)*)>>[{ws}]*"), RegexOptions.Compiled);
		/// <summary>
		/// Numeric array such as "[1 2 1]"; each number is one capture of group 1.
		/// </summary>
		private static readonly Regex obj_data_num_array_regex = new Regex(PrepRegex(@"^\[(?:(?:[{ws}]+)?([0-9]+))+(?:[{ws}]+)?]"), RegexOptions.Compiled);
		/// <summary>
		/// Object stream header of "number offset" pairs; group 3 collects the offsets.
		/// </summary>
		private static readonly Regex objstm_header_regex = new Regex(PrepRegex(@"^(([0-9]+)[{ws}]+([0-9]+)[{ws}]+)+"), RegexOptions.Compiled);
		/// <summary>
		/// A literal string in parentheses with no ')' inside; the parentheses are stripped by
		/// UnEscapeString.
		/// </summary>
		private static readonly Regex string_regex = new Regex(PrepRegex(@"^[\(]([^\)]*)[\)]$"), RegexOptions.Compiled);
		/// <summary>
		/// Octal escape with exactly three digits, e.g. "\101".
		/// </summary>
		private static readonly Regex string_char_code_regex = new Regex(PrepRegex(@"\\([0-9]{3})"), RegexOptions.Compiled);
		private static readonly Regex xref_keyword_regex = new Regex(PrepRegex(@"^[{ws}]*xref[{ws}]*$"), RegexOptions.Compiled);
		private static readonly Regex trailer_keyword_regex = new Regex(PrepRegex(@"^[{ws}]*trailer[{ws}]*$"), RegexOptions.Compiled);
		private static readonly Regex startxref_keyword_regex = new Regex(PrepRegex(@"^[{ws}]*startxref([{ws}]+[0-9]+)?[{ws}]*$"), RegexOptions.Compiled);
		private static readonly Regex eof_keyword_regex = new Regex(PrepRegex(@"^[{ws}]*%%EOF[{ws}]*$"), RegexOptions.Compiled);

		#endregion Konst.

		#region Membervars

		private string pdf_version = "";
		private List<Obj> pdf_objs = new List<Obj>();
		private List<XRef> pdf_xrefs = new List<XRef>();
		/// <summary>
		/// Offsets of xref sections already read; a Prev chain that points back to one of them ends
		/// there.
		/// </summary>
		private HashSet<int> pdf_xref_ptrs_read = new HashSet<int>();
		private Trailer pdf_trailer;
		private List<EmbeddedFile> pdf_embeddedfiles = new List<EmbeddedFile>();
		/// <summary>
		/// The whole file as text; every pointer in this class indexes into it. Load sets it to
		/// null after a successful parse.
		/// </summary>
		private string pdf_content;

		#endregion Membervars

		#region Properties

		/// <summary>
		/// Returns a copy, so callers cannot change the internal list.
		/// </summary>
		internal EmbeddedFile[] EmbeddedFiles { get { return pdf_embeddedfiles.ToArray(); } }

		#endregion Properties

		#region Methoden

		/// <summary>
		/// Any exception from parsing, such as a failed int.Parse or an index out of range, is
		/// caught here. It is printed and makes Load return null.
		/// </summary>
		internal static PdfParser Load(string file) {
			var data = new PdfParser();
			try {
				data.pdf_content = File.ReadAllText(file, pdf_encoding);
				data.ParsePdf();
				data.CheckData();
				data.ReadEmbeddedFiles();
				data.pdf_content = null;
			}
			catch (Exception ex) {
				data = null;
				Console.WriteLine("[PdfParser.Load()]: Error! -> " + ex.Message);
			}
			return data;
		}

		private void ParsePdf() {
			// Only the first 8 characters are checked; "%PDF-1.7" yields the version "1.7".
			var pdf_version_text = (pdf_content.Length >= 8 ? pdf_content.Substring(0, 8) : "");
			var pdf_version_match = pdf_version_regex.Match(pdf_version_text);
			if (pdf_version_match.Success) {
				this.pdf_version = pdf_version_match.Groups[1].Value;
			}
			else { throw new Exception("Ungültige PDF-Datei."); }

			// Scans the file backwards word by word. Once "%%EOF" is seen, the next word that
			// matches startxref takes the word just to its right as the offset. For
			// "startxref\n1234\n%%EOF\n": "%%EOF" sets the flag, "1234" becomes endword_prev, and
			// "startxref" then sets xref_ptr to 1234.
			var xref_ptr = -1;
			char akt_char;
			var pdf_eof_found = false;
			var endword_end = pdf_content.Length - 1;
			var endword_prev = "";
			for (int i = pdf_content.Length - 1; i >= 0; i--) {
				akt_char = pdf_content[i];
				// Reaching index 0 forces the pending word to be flushed even without whitespace
				// before it.
				if (whitespace_chars.Contains(akt_char) || i == 0) {
					if (endword_end >= 0) {
						var endword = pdf_content.Substring(i + 1, endword_end - i);
						if (pdf_eof_found && startxref_keyword_regex.IsMatch(endword)) {
							xref_ptr = int.Parse(endword_prev);
							break;
						}
						if (eof_keyword_regex.IsMatch(endword)) {
							pdf_eof_found = true;
						}
						endword_prev = endword;
						endword_end = -1;
					}
				}
				else if (endword_end < 0) {
					endword_end = i;
				}
			}
			if (xref_ptr >= 0) {
				ReadPdfStructure(xref_ptr);
			}
			else { throw new Exception("\"startxref\" konnte nicht gefunden werden."); }

			// Must run before LoadObjs, which reads objects only by obj_ptr; compressed entries
			// get their stream's offset here.
			SetMissingXRefObjPtr();

			LoadObjs();
		}

		private void LoadObjs() {
			var xref_data_list = new List<XRef_Data>();
			// Sections are appended oldest first, so going backwards puts the newest entry for
			// each number and generation first, and that entry wins.
			for (int i = pdf_xrefs.Count() - 1; i >= 0; i--) {
				for (int j = 0; j < pdf_xrefs[i].data.Count(); j++) {
					var akt_xref_data = pdf_xrefs[i].data[j];
					if (!xref_data_list.Where(x => x.obj_number == akt_xref_data.obj_number && x.gen_number == akt_xref_data.gen_number).Any()) {
						xref_data_list.Add(akt_xref_data);
					}
				}
			}
			// Free entries are removed after the merge, so a newer free entry still hides an older
			// used entry of the same number.
			xref_data_list = xref_data_list.Where(x => x.flag != 'f').ToList();

			// Compressed entries share their object stream's offset, so Distinct reads each stream
			// only once; offsets below 1 give null from ReadObjFromPointer and are dropped.
			var xref_obj_ptr_list = xref_data_list.Select(x => x.obj_ptr).Distinct().ToList();
			foreach (var akt_data_ptr in xref_obj_ptr_list) {
				var obj = ReadObjFromPointer(akt_data_ptr);
				if (obj != null) {
					pdf_objs.Add((Obj)obj);
				}
			}
		}

		private void ReadPdfStructure(int xref_ptr) {
			if (!pdf_xref_ptrs_read.Add(xref_ptr)) {
				Console.WriteLine("[PdfParser.ReadPdfStructure()]: Warnung! -> XRef-Tabelle an Position " + xref_ptr.ToString() + " wurde bereits gelesen.");
				return;
			}
			// Text other than "xref" at the offset is taken as a cross-reference stream object.
			// Its Prev chain is read first, so older sections land earlier in pdf_xrefs.
			if (!pdf_content.Substring(xref_ptr, 4).Equals("xref")) {
				var xref_stm_prev = GetParameterStringValue(ReadObjFromPointer(xref_ptr), "Prev", false);
				if (xref_stm_prev.Length > 0) {
					ReadPdfStructure(int.Parse(xref_stm_prev));
				}
				XRef xref_stm = ReadXRefStmData(xref_ptr);
				pdf_xrefs.Add(xref_stm);
				return;
			}

			// Tokens here are whole lines: akt_word_start marks the first character after a line
			// break, and empty lines are skipped.
			var akt_word_start = -1;
			var akt_trailer_start = -1;
			var akt_obj_number = 0;
			var akt_line_status = ReadPdfStructure_Status.None;
			var akt_line_status_old = ReadPdfStructure_Status.None;
			var akt_xref = new XRef() {
				xref_ptr = xref_ptr,
				data = new List<XRef_Data>()
			};
			object akt_data = "";
			for (int i = xref_ptr; i < pdf_content.Length; i++) {
				var akt_char = pdf_content[i];
				akt_line_status_old = akt_line_status;
				if (eol_chars.Contains(akt_char)) {
					if (akt_word_start >= 0) {
						var akt_line_token = pdf_content.Substring(akt_word_start, i - akt_word_start);

						if (xref_keyword_regex.IsMatch(akt_line_token)) {
							akt_line_status = ReadPdfStructure_Status.XRef;
						}
						if (trailer_keyword_regex.IsMatch(akt_line_token)) {
							// The trailer dictionary starts just past the line break after
							// "trailer". With "\r\n" after the keyword at i, the start is i + 2;
							// with "\n" it is i + 1.
							akt_trailer_start = RemoveLineFeedFromPointer(i - 1, true) + 1;
							akt_line_status = ReadPdfStructure_Status.Trailer;
						}
						// The trailer text ends before the line break that precedes the startxref
						// line. Prev is followed before this section is added, which keeps
						// pdf_xrefs ordered oldest first, and the break stops the scan.
						if (startxref_keyword_regex.IsMatch(akt_line_token)) {
							// Without a trailer line akt_data stays an empty string, and every
							// trailer lookup below returns empty.
							if (akt_trailer_start > 0) {
								akt_data = (Dictionary<string, object>)ResolveObjData(pdf_content.Substring(akt_trailer_start, RemoveLineFeedFromPointer(i - akt_line_token.Length, false) - akt_trailer_start));
								var akt_prev = GetParameterStringValue(akt_data, "Prev", false);
								if (akt_prev.Length > 0) {
									ReadPdfStructure(int.Parse(akt_prev));
								}
							}

							akt_line_status = ReadPdfStructure_Status.StartXRef;
							break;
						}
						// Entries are parsed only when the status was XRef before this line too,
						// so the "xref" keyword line itself is never read as an entry.
						if ((akt_line_status_old == akt_line_status) && akt_line_status_old == ReadPdfStructure_Status.XRef) {
							// Object numbers come from a running counter. A header "5 2" sets it
							// to 5, so the next two entries become objects 5 and 6.
							var match = xref_entry_regex.Match(akt_line_token);
							if (match.Success) {
								akt_xref.data.Add(new XRef_Data() {
									obj_number = akt_obj_number,
									gen_number = int.Parse(match.Groups[2].Value),
									obj_ptr = int.Parse(match.Groups[1].Value),
									obj_idx = -1,
									flag = match.Groups[3].Value[0],
									ref_obj_number = -1,
									ref_gen_number = -1,
								});
								akt_obj_number++;
							}

							var match2 = xref_header_regex.Match(akt_line_token);
							if (match2.Success) {
								akt_obj_number = int.Parse(match2.Groups[1].Value);
							}
						}
						akt_word_start = -1;
					}
				}
				else if (akt_word_start < 0) { akt_word_start = i; }
			}
			pdf_xrefs.Add(akt_xref);

			// Every call overwrites pdf_trailer. Calls for older sections finish first, so the
			// trailer of the newest section is the one kept; key lookup ignores case.
			var pdf_trailer_size = GetParameterStringValue(akt_data, "Size", false);
			var pdf_trailer_root = GetParameterStringValue(akt_data, "Root", false);
			var pdf_trailer_encrypt = GetParameterStringValue(akt_data, "Encrypt", false);
			var pdf_trailer_info = GetParameterStringValue(akt_data, "Info", false);
			var pdf_trailer_id = GetParameterStringValue(akt_data, "Id", false);
			var pdf_xrefstm_ptr_string = GetParameterStringValue(akt_data, "XRefStm", false);
			pdf_trailer.size = (pdf_trailer_size.Length > 0 ? pdf_trailer_size : "");
			pdf_trailer.root = (pdf_trailer_root.Length > 0 ? pdf_trailer_root : "");
			pdf_trailer.encrypt = (pdf_trailer_encrypt.Length > 0 ? pdf_trailer_encrypt : "");
			pdf_trailer.info = (pdf_trailer_info.Length > 0 ? pdf_trailer_info : "");
			pdf_trailer.id = (pdf_trailer_id.Length > 0 ? pdf_trailer_id : "");

			// In a hybrid file the XRefStm section is added after the classic table, so its
			// entries win in newest-first lookups.
			if (pdf_xrefstm_ptr_string.Length > 0) {
				XRef xref_stm = ReadXRefStmData(int.Parse(pdf_xrefstm_ptr_string));
				pdf_xrefs.Add(xref_stm);
			}
		}

		/// <summary>
		/// Decodes the binary entries of a cross-reference stream.
		/// </summary>
		private XRef ReadXRefStmData(int xref_ptr) {
			var data = new XRef() {
				xref_ptr = xref_ptr,
				data = new List<XRef_Data>()
			};
			var pdf_obj = ReadObjFromPointer(xref_ptr);
			if (pdf_obj == null) { return data; }

			var pdf_obj_type = GetParameterStringValue(pdf_obj, "Type", false);
			if (pdf_obj_type.Equals("/XRef", StringComparison.InvariantCultureIgnoreCase)) {
				var xref_stm_data = ReadStream(pdf_obj.Value);
				var xref_stm_bytearray = pdf_encoding.GetBytes(xref_stm_data);
				// W gives the byte width of the three fields. With W [1 2 1] each entry is 4
				// bytes, and 01 00 1A 00 means type 1, offset 26, generation 0. The default for
				// Index divides by the width sum, so W must be present with a nonzero sum.
				var pdf_obj_w = GetNumArray(GetParameterStringValue(pdf_obj, "W", false), new int[3]);
				var xref_stm_entry_length = pdf_obj_w.Sum();
				// Index holds (first number, count) pairs; without it there is one run starting at
				// object 0 that covers the whole stream.
				var pdf_obj_index = GetNumArray(GetParameterStringValue(pdf_obj, "Index", false), new int[] { 0, xref_stm_bytearray.Length / xref_stm_entry_length });
				var arr_pos = 0;
				for (int i = 0; i < (pdf_obj_index.Length / 2); i++) {
					var akt_obj_index = new int[] { pdf_obj_index[i * 2], pdf_obj_index[i * 2 + 1] };
					for (int j = 0; j < akt_obj_index[1]; j++) {
						var akt_type = 0;
						var akt_f2 = 0;
						var akt_gen = 0;
						akt_type = GetInt32(ref xref_stm_bytearray, arr_pos, pdf_obj_w[0]);
						arr_pos += pdf_obj_w[0];
						akt_f2 = GetInt32(ref xref_stm_bytearray, arr_pos, pdf_obj_w[1]);
						arr_pos += pdf_obj_w[1];
						akt_gen = GetInt32(ref xref_stm_bytearray, arr_pos, pdf_obj_w[2]);
						arr_pos += pdf_obj_w[2];
						// Type 0 is free, type 1 is an object at a file offset, and type 2 is a
						// compressed object: field 2 is its object stream's number and field 3 its
						// index. Other types are skipped but still use up their bytes.
						if (akt_type == 0) {
							var xref_entry = new XRef_Data() {
								obj_ptr = -1,
								obj_number = akt_obj_index[0] + j,
								obj_idx = -1,
								gen_number = akt_gen,
								ref_obj_number = -1,
								ref_gen_number = -1,
								flag = 'f'
							};
							data.data.Add(xref_entry);
						}
						if (akt_type == 1) {
							var xref_entry = new XRef_Data() {
								obj_ptr = akt_f2,
								obj_number = akt_obj_index[0] + j,
								obj_idx = -1,
								gen_number = akt_gen,
								ref_obj_number = -1,
								ref_gen_number = -1,
								flag = 'n'
							};
							data.data.Add(xref_entry);
						}
						if (akt_type == 2) {
							var xref_entry = new XRef_Data() {
								obj_ptr = -1,
								obj_number = akt_obj_index[0] + j,
								obj_idx = akt_gen,
								gen_number = 0,
								ref_obj_number = akt_f2,
								ref_gen_number = 0,
								flag = 'n'
							};
							data.data.Add(xref_entry);
						}
					}
				}
			}
			return data;
		}


		/// <summary>
		/// The first loop reads words up to the "obj" keyword, keeping the last two as number and
		/// generation. If a third word is not "obj", the object is rejected. Offsets below 1 return
		/// null at once.
		/// </summary>
		private Obj? ReadObjFromPointer(int obj_ptr) {
			if (obj_ptr < 1) { return null; }

			var pdf_obj = new Obj() {
				obj_ptr = obj_ptr,
				obj_number = -1,
				gen_number = -1,
				obj_idx = -1,
				data = "",
				structured_data = "",
				data_ptr = -1,
				data_len = -1,
				data_stream_ptr = -1,
				data_stream_len = -1
			};
			var word_start = -1;
			string obj_number_raw = null;
			string gen_number_raw = null;
			var prepos = -1;
			for (int i = obj_ptr; i < pdf_content.Length; i++) {
				var akt_char = pdf_content[i];
				var current_not_a_dataword = (whitespace_chars.Contains(akt_char) || delimiter_chars.Contains(akt_char));
				if (current_not_a_dataword) {
					if (word_start >= 0) {
						var akt_word = pdf_content.Substring(word_start, i - word_start);
						if (obj_number_raw != null && gen_number_raw != null) {
							if (akt_word.Equals("obj")) {
								pdf_obj.obj_number = int.Parse(obj_number_raw);
								pdf_obj.gen_number = int.Parse(gen_number_raw);
								// data_ptr points past the line break after "obj". With "obj <<"
								// there is no break, and data starts at the space.
								pdf_obj.data_ptr = RemoveLineFeedFromPointer(i - 1, true) + 1 - obj_ptr;
								break;
							}
							else {
								Console.WriteLine("[PdfParser.ReadObjFromPointer()]: Error! -> Obj konnte nicht gelesen werden. Ptr: " + obj_ptr.ToString());
								return null;
							}
						}
						else {
							obj_number_raw = gen_number_raw;
							gen_number_raw = akt_word;
							prepos = word_start;
						}
						word_start = -1;
					}
				}
				if (!current_not_a_dataword && word_start < 0) { word_start = i; }
			}

			// Only at nesting depth 0 are "stream" and "endobj" looked for, so keywords inside
			// strings, arrays or dictionaries are ignored.
			var collection_depth = 0;
			for (int i = pdf_obj.obj_ptr + pdf_obj.data_ptr; i < pdf_content.Length; i++) {
				var akt_char = pdf_content[i];
				var current_open_collection = delimiter_open_chars.Contains(akt_char);
				var current_close_collection = delimiter_close_chars.Contains(akt_char);
				if (current_open_collection == true) {
					collection_depth++;
				}
				else if (current_close_collection == true) {
					collection_depth--;
				}
				else if (collection_depth == 0) {
					if (pdf_content.Substring_StartsWith(i, "stream", StringComparison.InvariantCulture)) {
						// After the jump past the stream data, "endstream" also contains "stream".
						// This guard keeps the first stream's values.
						if (pdf_obj.data_stream_ptr < 0) {
							// The dictionary ends before the line break that precedes "stream".
							// Length is read with references followed, and an indirect Length is
							// looked up in the xref entries read so far.
							pdf_obj.data_len = RemoveLineFeedFromPointer(i, false) - pdf_obj.obj_ptr - pdf_obj.data_ptr;
							pdf_obj.structured_data = ResolveObjData(pdf_content.Substring(pdf_obj.obj_ptr + pdf_obj.data_ptr, pdf_obj.data_len));
							pdf_obj.data_stream_ptr = RemoveLineFeedFromPointer(i + 5, true) + 1 - pdf_obj.obj_ptr;
							pdf_obj.data_stream_len = int.Parse(GetParameterStringValue(pdf_obj.structured_data, "Length", true));
							// Jumps past the stream bytes, so delimiters or "endobj" inside binary
							// data are never counted.
							i = pdf_obj.obj_ptr + pdf_obj.data_stream_ptr + pdf_obj.data_stream_len;
						}
					}
					else if (pdf_content.Substring_StartsWith(i, "endobj", StringComparison.InvariantCulture)) {
						pdf_obj.data = pdf_content.Substring(pdf_obj.obj_ptr, i + 6 - pdf_obj.obj_ptr);
						if (pdf_obj.data_stream_ptr >= 0) {
							break;
						}
						else {
							// An object without a stream gets its value parsed from data_ptr up to
							// the line break before "endobj".
							pdf_obj.data_len = RemoveLineFeedFromPointer(i, false) - pdf_obj.obj_ptr - pdf_obj.data_ptr;
							pdf_obj.structured_data = ResolveObjData(pdf_obj.data.Substring(pdf_obj.data_ptr, pdf_obj.data_len));
							break;
						}
					}
				}
			}

			return pdf_obj;
		}

		/// <summary>XRef-Einträge ohne gültige ObjPtr tragen den Wert -1. Diese müssen nachträglich ausgelesen werden.</summary>
		private void SetMissingXRefObjPtr() {
			// The chain is followed hop by hop through ref_obj_number until an entry with an
			// offset is found. An unresolvable hop makes .Value throw, which aborts Load.
			for (int i = 0; i < pdf_xrefs.Count; i++) {
				for (int j = 0; j < pdf_xrefs[i].data.Count(); j++) {
					var akt_xref_data = pdf_xrefs[i].data[j];
					if (akt_xref_data.obj_ptr < 0 && akt_xref_data.ref_obj_number >= 0 && akt_xref_data.ref_gen_number >= 0) {
						var akt_data = akt_xref_data;
						var akt_runcount = 10; // Schutz vor Endlosschleife: max. 10 Schleifendurchläufe.
						while (akt_runcount > 0) {
							akt_data = GetXRefData(akt_data.ref_obj_number, akt_data.ref_gen_number).Value;
							if (akt_data.obj_ptr >= 0) {
								akt_xref_data.obj_ptr = akt_data.obj_ptr;
								// XRef_Data is a struct, so the changed copy replaces the list
								// element: it is inserted at j and the old value, now at j + 1, is
								// removed.
								pdf_xrefs[i].data.Insert(j, akt_xref_data);
								pdf_xrefs[i].data.RemoveAt(j + 1);
								break;
							}
							akt_runcount--;
						}
					}
				}
			}
		}

		/// <summary>
		/// Only counts and prints warnings; a problem found here never stops Load.
		/// </summary>
		private void CheckData() {
			if (pdf_xrefs.Where(x => x.data.Count > 0).Any()) {
				if (pdf_xrefs.Where(x => x.data.Count == 0).Any()) {
					Console.WriteLine("[PdfParser.CheckData()]: Warnung! -> Nicht alle XRef-Tabellen enthalten Einträge.");
				}
				var akt_err_count = 0;
				var akt_xrefs = new List<XRef_Data>();
				for (int i = pdf_xrefs.Count - 1; i >= 0; i--) {
					foreach (var akt_xref_data in pdf_xrefs[i].data) {
						if (!akt_xrefs.Where(x => x.obj_number == akt_xref_data.obj_number && x.gen_number == akt_xref_data.gen_number).Any()) {
							// An entry counts as faulty if it has a positive offset but no loaded
							// object starts there; older entries shadowed by newer ones are
							// skipped.
							if (akt_xref_data.obj_ptr > 0 && !pdf_objs.Where(o => o.obj_ptr == akt_xref_data.obj_ptr).Any()) {
								akt_err_count++;
							}
							akt_xrefs.Add(akt_xref_data);
						}
					}
				}
				if (akt_err_count > 0) {
					Console.WriteLine("[PdfParser.CheckData()]: Warnung! -> Es wurden " + akt_err_count.ToString() + " fehlerhafte Referenzen erkannt.");
				}
			}
			else { Console.WriteLine("[PdfParser.CheckData()]: Warnung! -> Es konnten KEINE XRef-Einträge ermittelt werden."); }
		}

		private void ReadEmbeddedFiles() {
			var trailer_root_method2_prefered = false;
			foreach (var akt_obj in pdf_objs) {
				// An object stream holds several objects, so each of its entries is parsed and
				// searched as its own dictionary; a failed read gives none.
				var info_dicts = new[] { akt_obj.structured_data };
				var pdf_type = GetParameterStringValue(akt_obj, "Type", false);
				if (pdf_type.Equals("/ObjStm", StringComparison.InvariantCultureIgnoreCase)) {
					var objstm_data_array = ReadObjStream(akt_obj);
					info_dicts = new object[objstm_data_array == null ? 0 : objstm_data_array.Length];
					for (int i = 0; i < info_dicts.Length; i++) {
						info_dicts[i] = ResolveObjData(objstm_data_array[i]);
					}
				}
				foreach (var akt_dict in info_dicts) {
					var pdf_type_internal = GetParameterStringValue(akt_dict, "Type", false);
					if (pdf_type_internal.Equals("/Filespec", StringComparison.InvariantCultureIgnoreCase)) {
						var pdf_f = GetParameterStringValue(akt_dict, "F", false);
						// EF is looked up with references followed, so it is either a nested
						// dictionary, whose F is used, or text.
						var pdf_e_param_value = GetParameterValue(akt_dict, "EF", true);
						if (pdf_e_param_value == null) { continue; }
						string pdf_ef;
						if (pdf_e_param_value.GetType() == typeof(string)) {
							pdf_ef = (string)pdf_e_param_value;
						}
						else {
							var pdf_ef_dict = pdf_e_param_value;
							pdf_ef = GetParameterStringValue(pdf_ef_dict, "F", false);
						}
						Obj? akt_embeddedfile_obj = null;
						Match match = null;
						// Follows "n g R" references to an object, reading that object's F each
						// time. The loop ends when F is no longer a reference or is missing, and
						// the last object reached is the candidate.
						while ((match = indirect_reference_regex.Match(pdf_ef)).Success) {
							var akt_obj_number = int.Parse(match.Groups[1].Value);
							var akt_obj_gen = int.Parse(match.Groups[2].Value);
							akt_embeddedfile_obj = GetObj(akt_obj_number, akt_obj_gen);
							if (akt_embeddedfile_obj == null) {
								break;
							}
							pdf_ef = GetParameterStringValue(akt_embeddedfile_obj, "F", false);
						}

						if (akt_embeddedfile_obj != null) {
							var pdf_type_eobj = GetParameterStringValue(akt_embeddedfile_obj, "Type", false);
							var pdf_subtype_eobj = GetParameterStringValue(akt_embeddedfile_obj, "Subtype", false);
							// The candidate is accepted if its Type is /EmbeddedFile or its
							// Subtype is /text#2Fxml.
							if (trailer_root_method2_prefered || (pdf_type_eobj.Equals("/EmbeddedFile", StringComparison.InvariantCultureIgnoreCase)) || (pdf_subtype_eobj.Equals("/text#2Fxml", StringComparison.InvariantCultureIgnoreCase))) {
								// The same stream reached through several Filespecs is stored
								// once, keyed by number, generation and index.
								if (!pdf_embeddedfiles.Where(p => p.obj_infos.obj_number == akt_embeddedfile_obj.Value.obj_number && p.obj_infos.gen_number == akt_embeddedfile_obj.Value.gen_number && p.obj_infos.obj_idx == akt_embeddedfile_obj.Value.obj_idx).Any()) {
									var akt_infos = new EmbeddedFile() {
										name = UnEscapeString(pdf_f),
										data = pdf_encoding.GetBytes(ReadStream(akt_embeddedfile_obj.Value)),
										obj_infos = new EmbeddedFile_ObjInfos() {
											obj_number = akt_embeddedfile_obj.Value.obj_number,
											gen_number = akt_embeddedfile_obj.Value.gen_number,
											obj_idx = akt_embeddedfile_obj.Value.obj_idx
										}
									};
									pdf_embeddedfiles.Add(akt_infos);
								}
							}
							else {
								Console.WriteLine("[PdfParser.ReadEmbeddedFiles()]: Warnung! -> Eingebettete Datei: \"{0}\" konnte nicht gelesen werden. (ungültiger Objekttyp)", UnEscapeString(pdf_f));
							}
						}
						else {
							Console.WriteLine("[PdfParser.ReadEmbeddedFiles()]: Warnung! -> Eingebettete Datei: \"{0}\" konnte nicht gelesen werden. (Objekt wurde nicht gefunden)", UnEscapeString(pdf_f));
						}
					}
				}
			}
		}

		private XRef_Data? GetXRefData(int obj_number, int gen_number) {
			XRef_Data? data = null;
			// Searches the newest section first, and takes the first match within a section; a
			// miss prints a warning and returns null.
			for (int i = pdf_xrefs.Count - 1; i >= 0; i--) {
				for (int j = 0; j < pdf_xrefs[i].data.Count; j++) {
					var akt_xref_data = pdf_xrefs[i].data[j];
					if (akt_xref_data.obj_number == obj_number && akt_xref_data.gen_number == gen_number) {
						data = akt_xref_data;
						break;
					}
				}
				if (data != null) { break; }
			}
			if (data == null) {
				Console.WriteLine("[PdfParser.GetXRefData()]: Warnung! -> Referenz: \"" + obj_number.ToString() + " " + gen_number.ToString() + " R\" konnte nicht aufgelöst werden.");
			}
			return data;
		}

		/// <summary>
		/// Text that is not a dictionary is returned unchanged. A dictionary becomes a
		/// Dictionary&lt;string, object&gt; whose values are resolved recursively. "&lt;&lt; /Type
		/// /XRef /W [1 2 1] &gt;&gt;" gives Type "/XRef" and W "[1 2 1]". search_word_begin means a
		/// key is being read and search_value_begin means a value is being read. search_value_end
		/// records that the key or value has started.
		/// </summary>
		private object ResolveObjData(string data) {
			object result = data;

			var regex_match = obj_data_dictionary_regex.Match(data);
			if (regex_match.Success) {
				var akt_data_dictionary = new Dictionary<string, object>();

				var akt_data = regex_match.Groups[1].Value;
				var search_word_begin = true;
				var search_value_begin = false;
				var search_value_end = false;
				var akt_reading_field = new StringBuilder();
				var akt_reading_value = new StringBuilder();
				var akt_sw2_depth = 0;
				for (int i = 0; i < akt_data.Length; i++) {
					var akt_char = akt_data[i];
					var current_whitespace = whitespace_chars.Contains(akt_char);
					var current_not_a_dataword = (whitespace_chars.Contains(akt_char) || delimiter_chars.Contains(akt_char));

					// Inside a value, any bracketed part is copied verbatim up to its matching
					// close. Keys inside a nested dictionary or array therefore stay part of this
					// value.
					if (search_value_begin) {
						var current_open_collection = delimiter_open_chars.Contains(akt_char);
						if (current_open_collection) { akt_sw2_depth++; }
						var current_close_collection = delimiter_close_chars.Contains(akt_char);
						if (akt_sw2_depth > 0) {
							if (current_close_collection) { akt_sw2_depth--; }

							akt_reading_value.Append(akt_char);
							search_value_end = true;
							continue;
						}
					}
					if (!search_value_end) {
						if (search_word_begin) {
							if (akt_char != '/') { continue; }
							search_value_end = true;
							continue;
						}
						else if (search_value_begin) {
							if (current_whitespace) { continue; }
							search_value_end = true;
							// A '/' as the first character of a value starts a name value such as
							// /Catalog, instead of ending the value.
							if (akt_char == '/') {
								akt_reading_value.Append("/");
								continue;
							}
						}
					}

					if (search_word_begin) {
						if (current_whitespace) {
							search_value_end = false;
							search_word_begin = false;
							search_value_begin = true;
						}
						else if (current_not_a_dataword) {
							search_value_end = true;
							search_word_begin = false;
							search_value_begin = true;
							akt_reading_value.Append(akt_char);
						}
						else {
							akt_reading_field.Append(akt_char);
						}
					}
					else if (search_value_begin) {
						// A '/' at depth 0 after the value has started ends the pair. Trailing
						// whitespace is trimmed, and for a repeated key the first value is kept.
						if (akt_char == '/') {
							var akt_field = akt_reading_field.ToString();
							var akt_value = akt_reading_value.ToString();
							akt_value = akt_value.TrimEnd(whitespace_chars);
							search_value_end = true;
							search_word_begin = true;
							search_value_begin = false;
							if (!akt_data_dictionary.ContainsKey(akt_field)) {
								akt_data_dictionary.Add(akt_field, ResolveObjData(akt_value));
							}
							akt_reading_field.Clear();
							akt_reading_value.Clear();
						}
						else {
							akt_reading_value.Append(akt_char);
						}
					}
				}

				// The last pair has no following '/' to end it, so it is stored here.
				if (akt_reading_value.Length > 0) {
					var akt_field = akt_reading_field.ToString();
					var akt_value = akt_reading_value.ToString();
					akt_value = akt_value.TrimEnd(whitespace_chars);
					if (!akt_data_dictionary.ContainsKey(akt_field)) {
						akt_data_dictionary.Add(akt_field, ResolveObjData(akt_value));
					}
				}
				result = akt_data_dictionary;
			}

			return result;
		}

		private Obj? GetObj(int obj_number, int gen_number) {
			var xref_data = GetXRefData(obj_number, gen_number);
			if (xref_data == null) { return null; }
			else { return GetObj((XRef_Data)xref_data); }
		}

		private Obj? GetObj(XRef_Data xref_data) {
			Obj? akt_obj = null;
			for (int i = 0; i < pdf_objs.Count; i++) {
				var akt_data_obj = pdf_objs[i];
				// Matches on number and generation, or on a shared positive offset. A compressed
				// entry carries its stream's offset, so it finds the loaded object stream.
				if ((((akt_data_obj.obj_number == xref_data.obj_number && akt_data_obj.gen_number == xref_data.gen_number) ? 1 : 0)
					| ((akt_data_obj.obj_ptr > 0 && xref_data.obj_ptr > 0 && akt_data_obj.obj_ptr == xref_data.obj_ptr) ? 1 : 0)) != 0) {
					akt_obj = akt_data_obj;
					break;
				}
			}

			if (akt_obj == null) {
				if (xref_data.obj_ptr >= 0) {
					akt_obj = ReadObjFromPointer(xref_data.obj_ptr);
				}
			}
			if (akt_obj == null) {
				Console.WriteLine("[PdfParser.GetObj()]: Warnung! -> Obj für Referenz: \"" + xref_data.obj_number.ToString() + " " + xref_data.gen_number.ToString() + " R\" konnte nicht ermittelt werden.");
				return null;
			}
			// For a compressed object, the entry at obj_idx is cut from the parent stream. It is
			// wrapped in an Obj without stream data that carries the parent's offset and number.
			if (xref_data.obj_idx >= 0) {
				var parent_obj = (Obj)akt_obj;
				var objstm_data = ReadObjStream(parent_obj);
				var objstm_data_entry = objstm_data[xref_data.obj_idx];
				akt_obj = new Obj() {
					obj_ptr = parent_obj.obj_ptr,
					obj_number = parent_obj.obj_number,
					gen_number = parent_obj.gen_number,
					obj_idx = xref_data.obj_idx,
					data_ptr = 0,
					data_len = objstm_data_entry.Length,
					data_stream_ptr = -1,
					data_stream_len = -1,
					data = objstm_data_entry,
					structured_data = ResolveObjData(objstm_data_entry)
				};
			}

			return akt_obj;
		}



		private object GetParameterValue(Obj obj, string parameter, bool follow_ref = false) {
			// Always passes true for follow_ref, so indirect references are resolved.
			return GetParameterValue(obj.structured_data, parameter, true);
		}

		private object GetParameterValue(Obj? data, string parameter, bool follow_ref = true) {
			object result = null;
			if (data != null) {
				result = GetParameterValue((object)((Obj)data).structured_data, parameter, follow_ref);
			}
			return result;
		}

		/// <summary>
		/// Only dictionaries have parameters; keys are compared ignoring case. A string value such
		/// as "7 0 R" is replaced by the target's parsed data when following is on, and stays as
		/// text if it cannot be resolved.
		/// </summary>
		private object GetParameterValue(object data, string parameter, bool follow_ref = true) {
			if (data == null) { return null; }
			object result = null;
			if (data.GetType() == typeof(Dictionary<string, object>)) {
				var collection = (Dictionary<string, object>)data;
				foreach (var akt_field in collection.Keys) {
					if (akt_field.Equals(parameter, StringComparison.InvariantCultureIgnoreCase)) {
						collection.TryGetValue(akt_field, out result);

						if (result.GetType() == typeof(string)) {
							if (follow_ref) {
								var match_ir = indirect_reference_regex.Match((string)result);
								if (match_ir.Success) {
									var akt_xref_data = GetXRefData(int.Parse(match_ir.Groups[1].Value), int.Parse(match_ir.Groups[2].Value));
									if (akt_xref_data != null) {
										var akt_obj = GetObj((XRef_Data)akt_xref_data);
										if (akt_obj != null) {
											result = akt_obj.Value.structured_data;
										}
									}
								}
							}
						}
						break;
					}
				}
			}
			return result;
		}

		private string GetParameterStringValue(Obj obj, string parameter, bool follow_ref = false) {
			return GetParameterStringValue(obj.structured_data, parameter, follow_ref);
		}

		private string GetParameterStringValue(Obj? obj, string parameter, bool follow_ref = false) {
			string result = "";
			if (obj != null) {
				result = GetParameterStringValue(((Obj)obj).structured_data, parameter, follow_ref);
			}
			return result;
		}

		/// <summary>
		/// Returns an empty string when the key is missing or its value is a dictionary.
		/// </summary>
		private string GetParameterStringValue(object data, string parameter, bool follow_ref = false) {
			string result = "";
			var param_value = GetParameterValue(data, parameter, follow_ref);
			if (param_value != null) {
				if (param_value.GetType() == typeof(string)) {
					result = (string)param_value;
				}
			}
			return result;
		}

		/// <summary>
		/// Slices the raw stream from data. Objects without a stream, including those taken from
		/// object streams, give an empty result and a warning.
		/// </summary>
		private string ReadStream(Obj obj) {
			string result = "";
			if (obj.data_stream_ptr > 0) {
				result = obj.data.Substring(obj.data_stream_ptr, obj.data_stream_len);
				// IndexOf also matches a Filter array such as "[/FlateDecode]"; streams with other
				// filters are returned undecoded.
				if (GetParameterStringValue(obj, "Filter", false).IndexOf("/FlateDecode") >= 0) {
					var null_param_value = GetParameterValue(obj, "DecodeParms", false);
					var decodeparm_columns = GetParameterStringValue(null_param_value, "Columns", false);
					var decodeparm_predictor = GetParameterStringValue(null_param_value, "Predictor", false);

					var data_memstream = new MemoryStream(pdf_encoding.GetBytes(result));
					// Skips the two-byte zlib header, because DeflateStream expects raw deflate
					// data.
					data_memstream.Seek(2, SeekOrigin.Begin);
					using (var compressedStream = new DeflateStream(data_memstream, CompressionMode.Decompress)) {
						byte[] array = new byte[0];
						byte[] buffer = new byte[4096];
						var bytesRead = -1;
						while ((bytesRead = compressedStream.Read(buffer, 0, buffer.Length)) > 0) {
							Shared_Tools.Array_Append(ref array, buffer, bytesRead);
						}
						// The predictor is applied only if DecodeParms has both Columns and
						// Predictor.
						if (decodeparm_columns.Length > 0 && decodeparm_predictor.Length > 0) {
							var int_decodeparm_columns = int.Parse(decodeparm_columns);
							var int_decodeparm_predictor = int.Parse(decodeparm_predictor);
							array = DecodeData(array, int_decodeparm_columns, int_decodeparm_predictor);
						}
						result = pdf_encoding.GetString(array);
					}
				}
			}
			if (result.Length == 0) {
				Console.WriteLine("[PdfParser.ReadStream()]: Warnung! -> Stream von Obj: \"" + obj.obj_number.ToString() + " " + obj.gen_number.ToString() + " obj\" ist leer.");
			}
			return result;
		}

		/// <summary>
		/// An object stream starts with "number offset" pairs, and offsets count from First. With
		/// First 20 and header "10 0 11 15 ", object 0 spans 20 to 35 and object 1 runs from 35 to
		/// the end. A missing or unmatched header returns null.
		/// </summary>
		private string[] ReadObjStream(Obj obj) {
			var pdf_type = GetParameterStringValue(obj, "Type", false);
			if (pdf_type.Equals("/ObjStm", StringComparison.InvariantCultureIgnoreCase)) {
				var objstm_data = ReadStream(obj);
				var regex_match = objstm_header_regex.Match(objstm_data);
				if (regex_match.Success) {
					var first_param = GetParameterStringValue(obj, "First", false);
					var objstm_offset = int.Parse(first_param);
					var objstm_datacount = regex_match.Groups[3].Captures.Count;
					var result = new string[objstm_datacount];
					for (int i = 0; i < objstm_datacount; i++) {
						var int_data_start = objstm_offset + int.Parse(regex_match.Groups[3].Captures[i].Value);
						int int_data_end = 0;
						if (i < objstm_datacount - 1) {
							int_data_end = objstm_offset + int.Parse(regex_match.Groups[3].Captures[i + 1].Value) - int_data_start;
						}
						else {
							int_data_end = objstm_data.Length - int_data_start;
						}
						result[i] = objstm_data.Substring(int_data_start, int_data_end);
					}
					return result;
				}
			}
			Console.WriteLine("[PdfParser.ReadObjStream()]: Warnung! -> ObjStm-Daten von Obj: \"" + obj.obj_number.ToString() + " " + obj.gen_number.ToString() + " obj\" konnten nicht ermittelt werden.");
			return null;
		}

		/// <summary>
		/// Only predictor 12 is handled, and only with filter byte 2 on every row. Each row is one
		/// filter byte plus columns bytes, and each output byte is the input byte plus the byte
		/// above, modulo 256. With columns 4, 10 input bytes give 2 rows and 8 output bytes.
		/// Otherwise the input is returned unchanged.
		/// </summary>
		private static byte[] DecodeData(byte[] data, int columns, int predictor) {
			switch (predictor) {
				case 12:
					var rows = data.Length / (columns + 1);
					var result = new byte[rows * columns];
					for (int i = 0; i < rows; i++) {
						var input_offset = i * (columns + 1);
						var output_offset = i * columns;
						if (data[input_offset] != 2) {
							Console.WriteLine("[PdfParser.DecodeData]: Unbekannter Filtertyp (" + data[input_offset].ToString() + "). (Predictor: 12)");
							return data;
						}
						for (int j = 0; j < columns; j++) {
							var akt_input_offset = input_offset + j + 1;
							var akt_output_offset = output_offset + j;
							if (i == 0) {
								result[akt_output_offset] = data[akt_input_offset];
							}
							else {
								result[akt_output_offset] = (byte)((data[akt_input_offset] + result[akt_output_offset - columns]) % 256);
							}
						}
					}
					return result;
			}
			Console.WriteLine("[PdfParser.DecodeData]: Unbekannter Predictor (" + predictor.ToString() + ").");
			return data;
		}

		/// <summary>
		/// "[1 2 1]" gives {1, 2, 1}. Text that does not match gives the fallback, or an empty
		/// array when the fallback is null.
		/// </summary>
		private static int[] GetNumArray(string text, int[] fallback_value = null) {
			int[] result = fallback_value ?? new int[0];
			var regex_match = obj_data_num_array_regex.Match(text);
			if (regex_match.Success) {
				result = new int[regex_match.Groups[1].Captures.Count];
				for (int i = 0; i < result.Length; i++) {
					result[i] = int.Parse(regex_match.Groups[1].Captures[i].Value);
				}
			}
			return result;
		}

		/// <summary>
		/// The field is copied right-aligned into 4 bytes and then reversed for BitConverter. Bytes
		/// 00 1A with length 2 become 1A 00 00 00, which reads as 26 on a little-endian machine; a
		/// length of 0 gives 0.
		/// </summary>
		private static int GetInt32(ref byte[] array, int index, int length, bool is_big_endian = true) {
			if (length == 0) { return 0; }
			var arr = new byte[4];
			Array.Copy(array, index, arr, arr.Length - length, length);
			if (is_big_endian) { Array.Reverse(arr); }
			return BitConverter.ToInt32(arr, 0);
		}

		/// <summary>
		/// Strips the surrounding parentheses and replaces the backslash escapes. Octal escapes are
		/// then replaced: "\101" gives 1*64 + 0*8 + 1 = 65.
		/// </summary>
		private static string UnEscapeString(string input) {
			if (input == null || input.Length == 0) { return input; }

			var regex_match = string_regex.Match(input);
			var input_unquoted = regex_match.Success ? regex_match.Groups[1].Value : input;
			var result = input_unquoted;
			result = result.Replace("\\n", "\n");
			result = result.Replace("\\r", "\r");
			result = result.Replace("\\t", "\t");
			result = result.Replace("\\b", "\b");
			result = result.Replace("\\f", "\f");
			result = result.Replace("\\(", "(");
			result = result.Replace("\\)", ")");
			result = result.Replace("\\\\", "\\");
			foreach (var char_code in string_char_code_regex.Matches(result)) {
				var char_code_text = ((Match)char_code).Groups[1].Value;
				var int_byte = 0;
				for (int i = 0; i < char_code_text.Length; i++) {
					int_byte += int.Parse(char_code_text[i].ToString()) * (int)Math.Pow(8, char_code_text.Length - i - 1);
				}
				result = result.Replace("\\" + char_code_text, ((char)int_byte).ToString());
			}
			return result;
		}

		private static string PrepRegex(string input) {
			string prep_ws = "";
			foreach (var akt_char in whitespace_chars) {
				prep_ws += akt_char.ToString();
			}
			prep_ws = Regex.Escape(prep_ws);
			input = input.Replace("{ws}", prep_ws);
			return input;
		}

		/// <summary>
		/// Moves ptr across an adjacent line break and returns the new position. Forward, "\r\n"
		/// right after ptr adds 2 and a lone "\n" adds 1. Backward, "\r\n" ending just before ptr
		/// subtracts 2 and "\n" subtracts 1. A lone "\r" is never skipped.
		/// </summary>
		private int RemoveLineFeedFromPointer(int ptr, bool remove_after_ptr) {
			int previous_pos1 = remove_after_ptr ? ptr + 1 : ptr - 1;
			int previous_pos2 = remove_after_ptr ? ptr + 1 : ptr - 2;

			int remove_count = 0;
			if (pdf_content.Substring_StartsWith(previous_pos2, "\r\n", StringComparison.InvariantCulture)) {
				remove_count = 2;
			}
			else if (pdf_content[previous_pos1] == '\n') {
				remove_count = 1;
			}

			if (remove_after_ptr) { return ptr + remove_count; }
			else { return ptr - remove_count; }
		}

		#endregion Methoden
	}
}
