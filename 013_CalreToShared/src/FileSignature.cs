/*
 * Identifies a file format by comparing the first bytes of a file or stream with a fixed table of
 * byte patterns. Each pattern is tied to a format, an extension and a start offset. A stream
 * lookup reads just enough bytes for the longest pattern and returns the first table entry that
 * matches, so table order settles any overlap. The CheckSignature overloads lead from a format to
 * its Signature, then to raw patterns, and from a file path to a byte array, all ending in one
 * byte comparison. CorrectFileExtension uses the file lookup to add a missing extension.
 */
using System.IO;
using System;
using System.Linq;

namespace CalreTo.Shared;

internal static class FileSignature
{
	internal enum Format
	{
		TIFF,
		MSG,
		PDF,
		PSD,
		GIF,
		HEIC,
		HEIF,
		JPG,
		PNG,
		RTF,
		WEBP,
		BMP
	}

	// https://en.wikipedia.org/wiki/List_of_file_signatures
	private static readonly Signature[] Signatures = [
		new Signature(Format.TIFF, "tif", 0, [ [ 0x49, 0x49, 0x2A, 0x00 ], [ 0x4D, 0x4D, 0x00, 0x2A ] ]),
		new Signature(Format.MSG, "msg", 0, [ [ 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 ] ]),
		new Signature(Format.PDF, "pdf", 0, [ [ 0x25, 0x50, 0x44, 0x46, 0x2D ] ]),
		new Signature(Format.PSD, "psd", 0, [ [ 0x38, 0x42, 0x50, 0x53 ] ]),
		new Signature(Format.GIF, "gif", 0, [ [ 0x47, 0x49, 0x46, 0x38, 0x37, 0x61 ], [ 0x47, 0x49, 0x46, 0x38, 0x39, 0x61 ] ]),
		new Signature(Format.HEIF, "heif", 4, [ [ 0x66, 0x74, 0x79, 0x70 ] ]),
		new Signature(Format.HEIC, "heic", 4, [ [ 0x66, 0x74, 0x79, 0x70 ] ]),
		new Signature(Format.JPG, "jpg", 0, [ [ 0xFF, 0xD8, 0xFF, 0xE0 ], [ 0xFF, 0xD8, 0xFF, 0xE1 ] ]),
		new Signature(Format.PNG, "png", 0, [ [ 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A ] ]),
		new Signature(Format.RTF, "rtf", 0, [ [ 0x7B, 0x5C, 0x72, 0x74, 0x66, 0x31 ] ]),
		new Signature(Format.WEBP, "webp", 0, [ [ 0x52, 0x49, 0x46, 0x46 ] ]),		// RIFF
		new Signature(Format.BMP, "bmp", 0, [ [ 0x42, 0x4D ] ])						// BM
	];

	/// <summary>
	/// The largest offset plus pattern length in the table, set by the static constructor. With the
	/// entries above it is 8, from the 8-byte patterns at offset 0 and the 4-byte pattern at offset
	/// 4.
	/// </summary>
	private static readonly int Max_MagicNumber_Size;

	static FileSignature()
	{
		foreach(var signature in Signatures)
		{
			foreach(byte[] magic_number in signature.MagicNumbers)
			{
				if(Max_MagicNumber_Size < magic_number.Length + signature.Offset)
				{
					Max_MagicNumber_Size = magic_number.Length + signature.Offset;
				}
			}
		}
	}

	/// <summary>
	/// A format may have several patterns; any one of them matching is enough.
	/// </summary>
	internal class Signature
	{
		internal readonly Format Format;
		internal readonly string Extension;
		internal readonly int Offset;
		internal readonly byte[][] MagicNumbers;

		internal Signature(Format Format, string Extension, int Offset, byte[][] MagicNumbers)
		{
			this.Format = Format;
			this.Extension = Extension;
			this.Offset = Offset;
			this.MagicNumbers = MagicNumbers;
		}
	}

	internal static Signature? GetSignatureByFormat(Format format)
	{
		// Returns the first entry for the format, or null when the format is not listed.
		return Signatures.Where(s => s.Format == format).FirstOrDefault();
	}
	
	internal static Signature? GetSignatureByFile(string file)
	{
		try
		{
			Shared_Tools.Assert(file != null, "Parameter: \"file\" darf nicht NULL sein.");

			// The using statement disposes the file stream once the stream lookup returns.
			using var fs = File.OpenRead(file);
			return GetSignatureByStream(fs);
		}
		catch(Exception ex)
		{
			Console.WriteLine($"[FileSignature.GetSignatureByFile()]: Exception!\r\n-> {ex.Message}");
		}

		return null;
	}

	internal static Signature? GetSignatureByStream(Stream s)
	{
		try
		{
			Shared_Tools.Assert(s != null, "Parameter: \"s\" darf nicht NULL sein.");

			byte[] data = new byte[Max_MagicNumber_Size];

			// The stream must support seeking, since reading always starts at position 0 whatever
			// the current position. Bytes the read does not fill stay zero.
			s.Seek(0, SeekOrigin.Begin);
			s.Read(data, 0, data.Length);

			// The first matching entry wins. HEIF and HEIC share the same pattern and offset, so
			// this loop returns the HEIF entry for both.
			foreach(var signature in Signatures)
			{
				if(CheckSignature(ref data, signature))
				{
					return signature;
				}
			}
		}
		catch(Exception ex)
		{
			Console.WriteLine($"[FileSignature.GetSignatureByStream()]: Exception!\r\n-> {ex.Message}");
		}

		return null;
	}

	internal static string CorrectFileExtension(string file, bool rename_file = true)
	{
		try
		{
			Shared_Tools.Assert(file != null, "Parameter: \"file\" darf nicht NULL sein.");

			var fi = new System.IO.FileInfo(file);
			// Only a file with no extension is changed; a file with any extension is returned as
			// it is.
			if(string.IsNullOrEmpty(fi.Extension))
			{
				var fsig = GetSignatureByFile(file);
				if(fsig != null)
				{
					// The new name adds the found extension to the full current name in the same
					// directory, and CreateTempFilename handles name clashes. When rename_file is
					// false, only the name is returned and the file is not moved.
					var file_new = Shared_Tools.CreateTempFilename(fi.DirectoryName, $"{fi.Name}.{fsig.Extension}", null, Shared_Tools.CreateTempFilename_DoubletMode.CreateNew, Shared_Tools.CreateTempFilename_NamingMode.Underscore);
					if(rename_file)
					{
						System.IO.File.Move(file, file_new);
					}
					return file_new;
				}
			}
		}
		catch(Exception ex)
		{
			Console.WriteLine($"[FileSignature.CorrectFileExtension()]: Exception!\r\n-> {ex.Message}");
		}

		// Reached when the file already has an extension, when its format is unknown, or after any
		// exception; the input path is returned.
		return file;
	}

	internal static bool CheckSignature(string file_path, Format format)
	{
		var fsig = GetSignatureByFormat(format);

		// For an unlisted format, null is passed on to the next overload, which asserts against
		// it.
		return CheckSignature(file_path, fsig);
	}

	internal static bool CheckSignature(string file_path, Signature signature)
	{
		Shared_Tools.Assert(signature != null, "Parameter: \"signature\" darf nicht NULL sein.");

		return CheckSignature(file_path, signature.Offset, signature.MagicNumbers);
	}

	internal static bool CheckSignature(string file_path, int signatures_offset, params byte[][] signatures)
	{
		bool checked_sig = false;

		try
		{
			Shared_Tools.Assert(file_path != null, "Parameter: \"file_path\" darf nicht NULL sein.");
			Shared_Tools.Assert(signatures != null, "Parameter: \"signatures\" darf nicht NULL sein.");

			int fuellen = 0;
			foreach(var sig in signatures)
			{
				// Only as many bytes are read as the longest pattern plus the offset needs.
				if(fuellen < sig.Length + signatures_offset)
				{
					fuellen = sig.Length + signatures_offset;
				}
			}

			var data = new byte[fuellen];

			using(var fs = File.OpenRead(file_path))
			{
				fs.Read(data, 0, fuellen);
			}

			checked_sig = CheckSignature(ref data, signatures_offset, signatures);
		}
		catch(Exception ex)
		{
			Console.WriteLine($"[FileSignature.CheckSignature()]: Exception!\r\n-> {ex.Message}");
		}

		return checked_sig;
	}

	internal static bool CheckSignature(ref byte[] data, Format format)
	{
		var fsig = GetSignatureByFormat(format);

		return CheckSignature(ref data, fsig);
	}

	internal static bool CheckSignature(ref byte[] data, Signature signature)
	{
		Shared_Tools.Assert(signature != null, "Parameter: \"signature\" darf nicht NULL sein.");

		return CheckSignature(ref data, signature.Offset, signature.MagicNumbers);
	}

	internal static bool CheckSignature(ref byte[] data, int signatures_offset, params byte[][] signatures)
	{
		bool checked_sig = false;

		try
		{
			Shared_Tools.Assert(data != null, "Parameter: \"data\" darf nicht NULL sein.");
			Shared_Tools.Assert(signatures != null, "Parameter: \"signatures\" darf nicht NULL sein.");

			foreach(var signature in signatures)
			{
				// A pattern longer than the data is skipped instead of being read out of range.
				if(data.Length >= signature.Length + signatures_offset)
				{
					// The result starts true and is ANDed with each byte comparison, so a pattern
					// must match in full. An empty pattern list leaves the result false.
					checked_sig = true;
					for(int i = 0; i < signature.Length; i++)
					{
						checked_sig &= data[i + signatures_offset] == signature[i];
					}
				}

				if(checked_sig)
				{
					break;
				}
			}
		}
		catch(Exception ex)
		{
			Console.WriteLine($"[FileSignature.CheckSignature()]: Exception!\r\n-> {ex.Message}");
		}

		return checked_sig;
	}
}
