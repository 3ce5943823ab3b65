/*
 * Pairs a display text with an optional integer id and any number of attached objects, for places
 * where items are shown by their text. Equality compares the ids first, then the first attached
 * object, then the text.
 */
using System;

namespace CalreTo.Shared;

internal class DataWrapper
{
	internal object? data
	{
		get
		{
			return this[0];
		}
	}

	internal readonly string text;
	internal readonly int? id;

	internal DataWrapper(string text, int? id = null, params object[] data)
	{
		Shared_Tools.Assert(text != null, "[DataWrapper(text, id, data)]: Parameter: 'text' darf nicht NULL sein.");

		this.text	= text;
		this.id		= id;
		_data		= data;
	}

	internal object? this[int i]
	{
		get
		{
			// An index at or past the end gives null instead of throwing. With no data arguments
			// the params array is empty, so data is null.
			if(_data == null || i >= _data.Length)
			{
				return null;
			}

			return _data[i];
		}
	}

	internal int Count()
	{
		if(_data == null)
		{
			return 0;
		}

		return _data.Length;
	}

	public override string ToString()
	{
		return text;
	}

	public override bool Equals(object? obj)
	{
		if(obj == null)
		{
			return false;
		}

		// Only exact DataWrapper instances are compared field by field. Any other object, a
		// subclass included, is compared by its ToString() against text.
		if(obj.GetType() == typeof(DataWrapper))
		{
			DataWrapper other = (DataWrapper)obj;
			if(id.HasValue && other.id.HasValue)
			{
				return id.Value == other.id.Value;
			}

			if(data != null && other.data != null)
			{
				return data.Equals(other.data);
			}

			return text.Equals(other.text);
		}

		return text.Equals(obj.ToString());
	}

	public override int GetHashCode()
	{
		return id.HasValue ? id.Value.GetHashCode() : text.GetHashCode();
	}

	private readonly object?[]? _data;
}
