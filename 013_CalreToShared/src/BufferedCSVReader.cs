/*
 * Reads CSV rows through the base CSVReader only when needed and keeps every row in memory, so
 * SeekToBegin can replay rows without touching the file again. A row cursor and a count of rows
 * taken from the file decide whether ReadLine reads a new row or returns a stored one. Close
 * resets both counters and empties the store.
 */
using System.Collections.Generic;

namespace CalreTo.Shared;

internal sealed class BufferedCSVReader : CSVReader
{
	private bool file_eof;
	private bool is_open;
	private readonly List<string[]> buffer = [];
	private int buffer_zeilen_id = -1;
	private int file_zeilen_id = -1;

	internal BufferedCSVReader() : base() { }

	internal BufferedCSVReader(char? az_char, char tz_char, char? esc_char, System.Text.Encoding? encoding = null) : base(az_char, tz_char, esc_char, encoding) { }

	internal override bool Open(string path)
	{
		if(is_open)
		{
			Close();
		}

		is_open = base.Open(path);

		return is_open;
	}

	internal override string[]? ReadLine()
	{
		if(!is_open)
		{
			return null;
		}

		string[]? rtn = null;

		// The cursor moves first, so the value -1 left by Open or SeekToBegin makes the next call
		// return row 0.
		buffer_zeilen_id++;

		if(!file_eof && buffer_zeilen_id > file_zeilen_id)
		{
			string[]? zeile = base.ReadLine();
			file_zeilen_id++;

			if(zeile != null)
			{
				buffer.Add(zeile);
			}
			else
			{
				// The base reader also returns null for an empty line or after an error, and this
				// stops reading from the file until Close.
				file_eof = true;
			}
		}

		if(buffer_zeilen_id >= 0 && buffer_zeilen_id < buffer.Count)
		{
			rtn = buffer[buffer_zeilen_id];
		}

		return rtn;
	}

	internal override bool Close()
	{
		base.Close();
		buffer_zeilen_id = -1;
		file_zeilen_id = -1;
		file_eof = false;
		is_open = false;
		buffer.Clear();
		return true;
	}

	internal override void SeekToBegin()
	{
		buffer_zeilen_id = -1;
	}
}
