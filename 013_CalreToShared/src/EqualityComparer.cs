/*
 * Supplies an equality comparer for Berechtigung objects: two are equal when their
 * berechtigungsart values match and their guid strings match ignoring case. A null on either side
 * is never equal.
 */
using System.Collections.Generic;
using System;

namespace CalreTo.Shared;

internal class EqualityComparer
{
	internal class Berechtigung : IEqualityComparer<CalreTo.Remoting.Berechtigung>
	{
		public bool Equals(CalreTo.Remoting.Berechtigung? obj1, CalreTo.Remoting.Berechtigung? obj2)
		{
			if(obj1 == null || obj2 == null)
			{
				return false;
			}

			return obj1.berechtigungsart == obj2.berechtigungsart &&
				string.Equals(obj1.guid, obj2.guid, StringComparison.InvariantCultureIgnoreCase);
		}

		public int GetHashCode(CalreTo.Remoting.Berechtigung obj)
		{
			int hashCode = 0;

			// The guid is lowercased first, so guids that differ only in case get the same hash.
			// Bytes are XORed in groups of four, and a final group shorter than four is skipped.
			var buffer = Const.Encoding_ANSI.GetBytes(obj.guid.ToLower());
			for(int i = 0; i <= buffer.Length - 4; i += 4)
			{
				hashCode ^= buffer[i] << 24;
				hashCode ^= buffer[i + 1] << 16;
				hashCode ^= buffer[i + 2] << 8;
				hashCode ^= buffer[i + 3];
			}

			hashCode ^= (int)obj.berechtigungsart;

			return hashCode;
		}
	}
}
