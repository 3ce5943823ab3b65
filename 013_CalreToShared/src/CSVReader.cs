/*
 * Splits each line of a text file into fields, using a set separator, an optional quote character
 * and an optional escape character. Text is decoded with the given encoding, or with
 * Const.Encoding_OS when none is given. Open must come first. Each ReadLine call then returns one
 * row, or null at end of file, on an empty line or after an error, which is logged to the console.
 * Close releases the reader, and Dispose calls Close.
 */
using System.IO;
using System.Text;
using System.Collections.Generic;
using System;

namespace CalreTo.Shared;

internal class CSVReader : IDisposable
{
	private StreamReader? sr;
	private readonly char? az_char;
	private readonly char tz_char;
	private readonly char? esc_char;
	private readonly Encoding encoding;

	/// <summary>
	/// The defaults are a double quote for quoting, a semicolon as separator and a backslash for
	/// escaping.
	/// </summary>
	internal CSVReader() : this('"', ';','\\', null) { }
	
	internal CSVReader(char? az_char, char tz_char, char? esc_char, Encoding? encoding = null)
	{
		this.az_char = az_char;
		this.tz_char = tz_char;
		this.esc_char = esc_char;
		this.encoding = encoding ?? Const.Encoding_OS;
	}

	public void Dispose()
	{
		Close();
	}

	internal virtual bool Open(string path)
	{
		// A reader that is already open is left as it is and reported as a failure;
		// BufferedCSVReader closes first to avoid this.
		if(sr != null)
		{
			return false;
		}

		try
		{
			sr = new StreamReader(path, encoding, true);
		}
		catch(Exception ex)
		{
			Close();
			Console.WriteLine($"[CSVReader.Open()]: Exception:\r\n-> {ex.Message}");
		}

		return sr != null;
	}

	internal virtual string[]? ReadLine()
	{
		string[]? spalten = null;

		try
		{
			if(sr != null)
			{
				string? zeile = sr.ReadLine();

				if(zeile != null && zeile.Length > 0)
				{
					// A separator is added when the line does not end with one, so the last field
					// is flushed inside the loop; both 'a;b;' and 'a;b' give [a, b].
					if(zeile[zeile.Length - 1] != tz_char)
					{
						zeile += tz_char;
					}

					bool in_az = false;
					bool in_esc = false;
					string buffer = "";
					var liste = new List<string>();
					for(int i = 0; i < zeile.Length; i++)
					{
						char c = zeile[i];

						// The quote character switches the quoted state but still goes into the
						// buffer; while quoted, separators are kept as text.
						if(!in_esc && az_char.HasValue && c == az_char.Value)
						{
							in_az = !in_az;
						}

						// The escape character stays in the buffer and the next character is taken
						// as it is, with no quote switching and no field split. The Replace calls
						// below then drop the escape, so 'a\;b;c' gives [a;b, c].
						if(!in_esc && esc_char.HasValue && c == esc_char.Value)
						{
							in_esc = true;
							buffer += esc_char.Value;
							continue;
						}

						if(!in_az && !in_esc && c == tz_char)
						{
							var feld = buffer.Trim();
							if(az_char.HasValue)
							{
								if(feld.Length >= 2 && feld[0] == az_char.Value && feld[feld.Length - 1] == az_char.Value)
								{
									feld = feld.Substring(1, feld.Length - 2);
								}

								// The outer quote pair is removed first, then doubled quotes
								// become one, so the quoted field "x""y" yields x"y.
								feld = feld.Replace($"{az_char.Value}{az_char.Value}", az_char.Value.ToString());
							}

							if(esc_char.HasValue)
							{
								feld = feld.Replace($"{esc_char.Value}{tz_char}", tz_char.ToString());
								feld = feld.Replace($"{esc_char.Value}{esc_char.Value}", esc_char.Value.ToString());
								if(az_char.HasValue)
								{
									feld = feld.Replace($"{esc_char.Value}{az_char.Value}", az_char.Value.ToString());
								}
							}
							liste.Add(feld);
							buffer = "";
						}
						else
						{
							buffer += c;
							in_esc = false;
						}
					}

					spalten = [.. liste];
				}
			}
		}
		catch(Exception ex)
		{
			Console.WriteLine($"[CSVReader.ReadLine()]: Exception:\r\n-> {ex.Message}");
		}

		return spalten;
	}

	internal virtual bool Close()
	{
		if(sr != null)
		{
			sr.Close();
			sr = null;
		}

		return true;
	}

	internal virtual void SeekToBegin()
	{
		// Discarding the buffered data after the seek stops the reader from returning characters
		// it had already read ahead.
		sr.BaseStream.Seek(0, SeekOrigin.Begin);
		sr.DiscardBufferedData();
	}
}
