using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.ServiceProcess;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System;

namespace CalreTo.Shared;

/// <summary>
/// Shared helper functions of all CalreTo parts (client, service, plug-ins, tools).
/// </summary>
internal static class Shared_Tools
{
	// *** CHECKS ***

	/// <summary>
	/// Throws an exception with "error_text" if "condition" is not met (in the release build as well).
	/// </summary>
	internal static void Assert(bool condition, string error_text = null)
	{
		if(!condition)
		{
			throw new Exception(error_text);
		}
	}

	// *** PROGRAM, VERSION AND USER INTERFACE ***

	/// <summary>
	/// Install folder without a trailing separator (not the working directory: a service starts in System32).
	/// </summary>
	internal static string GetProgPath()
	{
		return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
	}

	/// <summary>
	/// Version details of the running program; all CalreTo assemblies carry the same version.
	/// </summary>
	internal static Remoting.Version GetVersion(string name = null, System.Version version = null, string version_suffix = null, bool? is_64bit_process = null, string encoding_name = null)
	{
		Assembly assembly = typeof(Shared_Tools).Assembly;

		if(version_suffix == null)
		{
			// Release status = suffix of the product version (e.g. "4.4.0-beta" -> "beta")
			string informational_version = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? "";
			int i = informational_version.IndexOf('-');
			version_suffix = i >= 0 ? informational_version.Substring(i + 1) : "";
		}

		return new Remoting.Version(
			name ?? (Assembly.GetEntryAssembly() ?? assembly).GetName().Name,
			version ?? assembly.GetName().Version,
			version_suffix,
			is_64bit_process ?? Environment.Is64BitProcess,
			encoding_name);
	}

	/// <summary>
	/// Replaces the placeholder "&lt;version&gt;" in the window title with the program version.
	/// </summary>
	internal static void SetFormVersionText(this Form form)
	{
		form.Text = form.Text.Replace("<version>", GetVersion().ToString("{M}.{m}.{b}{S}"));
	}

	internal static void SetDoubleBuffered(Control control, bool enabled)
	{
		typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, enabled, null);
	}

	/// <summary>
	/// Brings the window to the front (e.g. the invisible owner of a MessageBox).
	/// </summary>
	internal static void FormToFront(this Form form)
	{
		form.TopMost = true;
		form.BringToFront();
		form.Activate();
	}

	internal static void RunGC()
	{
		GC.Collect();
		GC.WaitForPendingFinalizers();
		GC.Collect();
	}

	// *** ENCRYPTION AND SERIALIZATION ***

	internal static byte[] private_des_key = new byte[8];
	internal static byte[] private_des_iv = new byte[8];

	internal enum cryptString_CryptMethod { ENCRYPT, DECRYPT }

	/// <summary>
	/// DES with "private_des_key" / "private_des_iv"; the encrypted text is stored as Base64.
	/// An empty text stays empty.
	/// </summary>
	internal static string cryptString(string text, cryptString_CryptMethod method = cryptString_CryptMethod.DECRYPT)
	{
		if(string.IsNullOrEmpty(text))
		{
			return "";
		}

		using var des = new DESCryptoServiceProvider { Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7 };
		if(method == cryptString_CryptMethod.ENCRYPT)
		{
			byte[] data = Encoding.UTF8.GetBytes(text);
			using var encryptor = des.CreateEncryptor(private_des_key, private_des_iv);
			return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
		}
		else
		{
			byte[] data = Convert.FromBase64String(text);
			using var decryptor = des.CreateDecryptor(private_des_key, private_des_iv);
			return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
		}
	}

	internal static byte[] Serialize(object obj)
	{
		using var ms = new MemoryStream();
		new BinaryFormatter().Serialize(ms, obj);
		return ms.ToArray();
	}

	internal static object Deserialize(byte[] data)
	{
		using var ms = new MemoryStream(data);
		return new BinaryFormatter().Deserialize(ms);
	}

	// *** XML AND TEXT ***

	internal static XmlElement getXmlElement(XmlDocument doc, string name, string value)
	{
		XmlElement element = doc.CreateElement(name);
		element.InnerText = value ?? "";
		return element;
	}

	/// <summary>
	/// Removes (replacement = null) or replaces characters that are not allowed in XML 1.0.
	/// </summary>
	internal static string ReplaceInvalidXmlCharacters(string text, string replacement)
	{
		if(text == null)
		{
			return null;
		}

		var sb = new StringBuilder(text.Length);
		for(int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if(char.IsHighSurrogate(c) && i + 1 < text.Length && char.IsLowSurrogate(text[i + 1]))
			{
				sb.Append(c).Append(text[++i]);
			}
			else if(XmlConvert.IsXmlChar(c))
			{
				sb.Append(c);
			}
			else
			{
				sb.Append(replacement);
			}
		}
		return sb.ToString();
	}

	internal static List<string> ReplaceInvalidXmlCharacters(List<string> list, string replacement)
	{
		return list?.Select(s => ReplaceInvalidXmlCharacters(s, replacement)).ToList();
	}

	internal static string ReplaceInvalidFilenameCharacters(string name, char replacement)
	{
		foreach(char c in Path.GetInvalidFileNameChars())
		{
			name = name.Replace(c, replacement);
		}
		return name;
	}

	/// <summary>
	/// Like "text.Substring(start_index).StartsWith(value)", but false instead of an exception at the end of the text.
	/// </summary>
	internal static bool Substring_StartsWith(this string text, int start_index, string value, StringComparison comparison)
	{
		if(start_index < 0 || start_index + value.Length > text.Length)
		{
			return false;
		}

		return string.Compare(text, start_index, value, 0, value.Length, comparison) == 0;
	}

	internal static string TrennzeichenToString(Data.SDK.IImportDataSource.Trennzeichen trennzeichen)
	{
		return TrennzeichenToString((Remoting.Trennzeichen)(int)trennzeichen);
	}

	internal static string TrennzeichenToString(Remoting.Trennzeichen trennzeichen)
	{
		switch(trennzeichen)
		{
			case Remoting.Trennzeichen.semikolon: return ";";
			case Remoting.Trennzeichen.komma: return ",";
			case Remoting.Trennzeichen.tabulator: return "\t";
			case Remoting.Trennzeichen.nullzeichen: return "\0";
			case Remoting.Trennzeichen.pipe: return "|";
			default: return "";
		}
	}

	// *** NUMBERS, DATES AND FIELD NAMES ***

	/// <summary>
	/// Reads "1.234,50" (de-DE) as well as "19.99" (en-US): the last separator is the decimal separator,
	/// and so is a single point without a comma. Throws an exception if the text is not a number.
	/// </summary>
	internal static decimal Decimal_ParseExt(string text)
	{
		text = text.Trim();

		int last_comma = text.LastIndexOf(',');
		int last_point = text.LastIndexOf('.');
		bool is_deDE = last_comma > last_point || (last_comma < 0 && text.IndexOf('.') != last_point);

		return decimal.Parse(text, NumberStyles.Number, is_deDE ? Const.CultureInfo_deDE : Const.CultureInfo_enUS);
	}

	/// <summary>
	/// Checks that the value is a whole number with at most "max_digits" digits that fits in Int32; otherwise an exception.
	/// </summary>
	internal static int DecimalToInt32(decimal value, int max_digits)
	{
		Assert(decimal.Truncate(value) == value, $"Der Wert '{value}' ist keine ganze Zahl.");
		Assert(max_digits <= 0 || Math.Abs(value).ToString("0", CultureInfo.InvariantCulture).Length <= max_digits, $"Der Wert '{value}' hat mehr als {max_digits} Stellen.");
		return decimal.ToInt32(value);
	}

	/// <summary>
	/// Reads the German formats (Const) and the format of the current culture (the way "Tagesdatum" is written) first, then ISO/invariant and en-US. Throws an exception if nothing matches.
	/// </summary>
	internal static DateTime DateTime_ParseExt(string text)
	{
		text = text.Trim();

		if(DateTime.TryParseExact(text, [Const.DateTime_Format_DateTime_deDE, Const.DateTime_Format_Date_deDE, "yyyyMMdd"], Const.CultureInfo_deDE, DateTimeStyles.AllowWhiteSpaces, out DateTime d) ||
			DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d) ||
			DateTime.TryParse(text, Const.CultureInfo_deDE, DateTimeStyles.AllowWhiteSpaces, out d) ||
			DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d))
		{
			return d;
		}

		return DateTime.Parse(text, Const.CultureInfo_enUS);
	}

	internal class FieldDefinition
	{
		internal string dbfieldname_field;
		internal string dbfieldname_column;
		internal bool is_table;
	}

	/// <summary>
	/// "TABELLE[SPALTE]" gives the table field "TABELLE" with the column "SPALTE"; any other name is a plain field.
	/// </summary>
	internal static FieldDefinition GetFieldDefinition(string dbfieldname)
	{
		if(dbfieldname == null)
		{
			return null;
		}

		int i = dbfieldname.IndexOf('[');
		if(i > 0 && dbfieldname.EndsWith("]"))
		{
			return new FieldDefinition
			{
				dbfieldname_field = dbfieldname.Substring(0, i),
				dbfieldname_column = dbfieldname.Substring(i + 1, dbfieldname.Length - i - 2),
				is_table = true
			};
		}

		return new FieldDefinition { dbfieldname_field = dbfieldname, dbfieldname_column = null, is_table = false };
	}

	// *** FILES AND FOLDERS ***

	/// <summary>
	/// What happens when the name is already taken: number consecutively (CreateNew) or append a random part (obfuscate).
	/// </summary>
	internal enum CreateTempFilename_DoubletMode { CreateNew, obfuscate }

	/// <summary>
	/// Invalid characters in the file name are replaced with '_' (Underscore) or removed (orginal).
	/// </summary>
	internal enum CreateTempFilename_NamingMode { Underscore, orginal }

	/// <summary>
	/// Returns the full path of a file name in "path" that does not exist yet (no file is created).
	/// "reserved_filenames" count as taken.
	/// </summary>
	internal static string CreateTempFilename(string path, string filename, string[] reserved_filenames = null, CreateTempFilename_DoubletMode doublet_mode = CreateTempFilename_DoubletMode.CreateNew, CreateTempFilename_NamingMode naming_mode = CreateTempFilename_NamingMode.Underscore)
	{
		foreach(char c in Path.GetInvalidFileNameChars().Concat(['\\', '/', ':', '*', '?', '"', '<', '>', '|']))
		{
			filename = (filename ?? "").Replace(c.ToString(), naming_mode == CreateTempFilename_NamingMode.Underscore ? "_" : "");
		}
		if(filename.Trim().Length == 0)
		{
			filename = "_";
		}

		string extension = Path.GetExtension(filename);
		string name = filename.Substring(0, filename.Length - extension.Length);

		string candidate = filename;
		for(int i = 1; File.Exists(Path.Combine(path, candidate)) || Directory.Exists(Path.Combine(path, candidate)) ||
			(reserved_filenames != null && reserved_filenames.Contains(candidate, StringComparer.InvariantCultureIgnoreCase)); i++)
		{
			candidate = name + "_" + (doublet_mode == CreateTempFilename_DoubletMode.CreateNew ? i.ToString() : Guid.NewGuid().ToString("N").Substring(0, 8)) + extension;
		}

		return Path.Combine(path, candidate);
	}

	/// <summary>
	/// Collects "root" and its subfolders down to "depth" levels (0 = only "root"). A missing folder throws an exception.
	/// </summary>
	internal static void GetDirectoryTree(List<string> dirs, string root, uint depth)
	{
		string[] subdirs = Directory.GetDirectories(root);
		dirs.Add(root);

		if(depth > 0)
		{
			foreach(string subdir in subdirs)
			{
				GetDirectoryTree(dirs, subdir, depth - 1);
			}
		}
	}

	/// <summary>
	/// Empties a folder: the files, with "recursive" the subfolders too; without "keep_root" the folder itself is deleted.
	/// </summary>
	internal static bool TruncatePath(string path, bool recursive, bool keep_root)
	{
		try
		{
			if(!Directory.Exists(path))
			{
				return true;
			}

			foreach(string file in Directory.GetFiles(path))
			{
				File.SetAttributes(file, FileAttributes.Normal);
				File.Delete(file);
			}

			if(recursive)
			{
				foreach(string dir in Directory.GetDirectories(path))
				{
					Assert(TruncatePath(dir, true, false));
				}
			}

			if(!keep_root)
			{
				Directory.Delete(path, false);
			}

			return true;
		}
		catch(Exception ex)
		{
			Console.WriteLine($"[Shared_Tools.TruncatePath()]: Exception!\r\n-> {ex.Message}");
		}

		return false;
	}

	/// <summary>
	/// Extracts the ZIP archive into "output_path" and returns the full paths of the extracted files.
	/// </summary>
	internal static IEnumerable<string> UnzipFile(string zip_file, string output_path)
	{
		var files = new List<string>();

		using ZipArchive archive = ZipFile.OpenRead(zip_file);
		foreach(ZipArchiveEntry entry in archive.Entries.Where(e => e.Name.Length > 0))
		{
			string file = CreateTempFilename(output_path, entry.Name);
			entry.ExtractToFile(file);
			files.Add(file);
		}

		return files;
	}

	/// <summary>
	/// Checks whether the running account has the rights "rights" on the file. Where no Windows ACL can be read
	/// (Mono), reading the file and write access to its folder (delete) are checked instead.
	/// </summary>
	internal static bool CheckEffectiveFilePermission(string file, FileSystemRights rights)
	{
		try
		{
			FileSystemRights allow = 0, deny = 0;
			WindowsIdentity identity = WindowsIdentity.GetCurrent();

			foreach(FileSystemAccessRule rule in File.GetAccessControl(file).GetAccessRules(true, true, typeof(SecurityIdentifier)))
			{
				if(identity.User.Equals(rule.IdentityReference) || identity.Groups.Contains(rule.IdentityReference))
				{
					if(rule.AccessControlType == AccessControlType.Deny)
						deny |= rule.FileSystemRights;
					else
						allow |= rule.FileSystemRights;
				}
			}

			return (allow & rights) == rights && (deny & rights) == 0;
		}
		catch(PlatformNotSupportedException)
		{
			using(File.OpenRead(file)) { }

			return (rights & FileSystemRights.Delete) == 0 || (new DirectoryInfo(Path.GetDirectoryName(Path.GetFullPath(file))).Attributes & FileAttributes.ReadOnly) == 0;
		}
		catch(Exception)
		{
			return false;
		}
	}

	// *** ARRAYS ***

	internal static T[] CreatePrefilledArray<T>(int count, T value)
	{
		return Enumerable.Repeat(value, count).ToArray();
	}

	internal static void Array_Append<T>(ref T[] array, T[] data, int count)
	{
		int length = array.Length;
		Array.Resize(ref array, length + count);
		Array.Copy(data, 0, array, length, count);
	}

	// *** PROCESSES AND SERVICES ***

	internal static bool KillProcess(string name)
	{
		try
		{
			foreach(Process process in Process.GetProcessesByName(name))
			{
				process.Kill();
				process.WaitForExit();
			}

			return true;
		}
		catch(Exception)
		{
			return false;
		}
	}

	internal static bool StopService(string name)
	{
		try
		{
			using var sc = new ServiceController(name);
			sc.Stop();
			sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(60));

			return true;
		}
		catch(Exception)
		{
			return false;
		}
	}

	internal static bool StartService(string name)
	{
		try
		{
			using var sc = new ServiceController(name);
			sc.Start();
			sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(60));

			return true;
		}
		catch(Exception)
		{
			return false;
		}
	}
}
