/*
 * Holds regex rule entries, each pairing a pattern with an on/off flag, a kind and a group index;
 * CreateRegex returns null for an invalid pattern instead of throwing.
 */
using System.Text.RegularExpressions;

namespace CalreTo.Data.Import.FilesOnly
{
	internal static class Tools
	{
		internal class RegexCollectionEntry
		{
			internal bool Enabled = false;
			internal Regex Regex = null;
			internal RegexCollectionEntryType Type = RegexCollectionEntryType.unknown;
			internal int Group = -1;
		}

		internal enum RegexCollectionEntryType
		{
			unknown = -1,
			file_name = 0,
			file_name_split_1 = 1,
			file_name_split_2 = 2,
			file_name_split_3 = 3,
			file_name_split_4 = 4,
		}

		internal static Regex CreateRegex(string pattern, RegexOptions options = RegexOptions.None)
		{
			Regex ret = null;
			try
			{
				ret = new Regex(pattern, options);
			}
			catch (System.Exception ex)
			{
				System.Console.WriteLine("[Tools.CreateRegex()]: Exception!\r\n-> " + ex.Message);
			}
			// Null here means the constructor rejected the pattern or options, so callers must
			// check before use.
			return ret;
		}
	}
}
