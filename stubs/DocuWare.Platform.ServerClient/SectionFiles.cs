// Stand-in for DocuWare's client library (DocuWare.Platform.ServerClient), backed by a local folder.
// The namespace DocuWare.Platform.ServerClient.Extensions is named by the callers; here it holds the file helpers of the store.

using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace DocuWare.Platform.ServerClient.Extensions
{
	/// <summary>
	/// A document's files are stored as "<n>_<name>", n counting from 1 in upload order.
	/// </summary>
	internal static class SectionFiles
	{
		private static int Number(string file)
		{
			string name = Path.GetFileName(file);
			int i = name.IndexOf('_');
			return i > 0 && int.TryParse(name.Substring(0, i), out int n) ? n : int.MaxValue;
		}

		internal static string Name(string file)
		{
			string name = Path.GetFileName(file);
			return Number(file) == int.MaxValue ? name : name.Substring(name.IndexOf('_') + 1);
		}

		internal static IEnumerable<string> InUploadOrder(IEnumerable<string> files)
		{
			return files.OrderBy(Number).ThenBy(f => f);
		}

		/// <summary>
		/// A ZIP of the files under their names without the number, read from the start.
		/// </summary>
		internal static Stream Zip(IEnumerable<string> files)
		{
			MemoryStream stream = new MemoryStream();
			using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
			{
				foreach (string file in files)
				{
					zip.CreateEntryFromFile(file, Name(file));
				}
			}
			stream.Position = 0;
			return stream;
		}
	}
}
