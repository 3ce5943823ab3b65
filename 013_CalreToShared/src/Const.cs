/*
 * Gathers values the rest of the program reads as static fields: process and service names, text
 * encodings, cultures and date formats, TLS protocols, timeouts and retry counts, key sizes,
 * settings for the history display and its highlight rules, and license key strings. All fields
 * are static readonly, so they are set once when the type first initializes.
 */
using System.Text.RegularExpressions;

using System.Text;
using System.Globalization;
using System.Security.Authentication;
using System;

namespace CalreTo.Shared;

internal static class Const
{
	// *** GLOBAL ***
	internal static readonly string Process_Name_Client = "CalreTo.Client";

	internal static readonly string Service_Name_Server = "CalreToServer";

	internal static readonly string Service_DisplayName_Server = "CalreTo Server V4.4";

	/// <summary>
	/// The last entry equals the current Service_DisplayName_Server, so a lookup over this list
	/// also finds the current service name.
	/// </summary>
	internal static readonly string[] Legacy_Service_Names_Server =
	[
		"CalreTo Server V4.0",
		"CalreTo Server V4.2",
		"CalreTo Server V4.4"
	];

	internal static readonly string File_Name_Bitness_Settings = "CalreTo.Tools.ChangeBitness.exe.settings";

	/// <summary>
	/// Code page 1252, used where a fixed single-byte encoding is needed, as in the Berechtigung
	/// hash.
	/// </summary>
	internal static readonly Encoding Encoding_ANSI = Encoding.GetEncoding(1252); // ANSI

	/// <summary>
	/// Encoding.Default depends on the runtime and the system; CSVReader uses it when no encoding
	/// is passed in.
	/// </summary>
	internal static readonly Encoding Encoding_OS = Encoding.Default;

	internal static readonly CultureInfo CultureInfo_deDE = new("de-DE");

	internal static readonly CultureInfo CultureInfo_enUS = new("en-US");

	internal static readonly string DateTime_Format_Date_deDE = "dd.MM.yyyy";

	internal static readonly string DateTime_Format_DateTime_deDE = "dd.MM.yyyy HH:mm:ss";

	/// <summary>
	/// ddd gives the short day name in the culture used for formatting, "UTC" appears as literal
	/// text, and zzz adds the offset with hours and minutes, such as +01:00.
	/// </summary>
	internal static readonly string DateTime_Format_Full_deDE = "ddd dd.MM.yyyy HH:mm:ss \"UTC\"zzz";

	/// <summary>
	/// A flags value that allows TLS 1.2 and TLS 1.3 together.
	/// </summary>
	internal static readonly SslProtocols SslProtocols_Default = SslProtocols.Tls12 | SslProtocols.Tls13;

	internal static readonly uint ThreadMonitor_Timeout = 300;

	internal static readonly int HttpMessageRetryHandler_MedianFirstRetryDelay = 1;

	internal static readonly int HttpMessageRetryHandler_RetryCount = 5;

	internal static readonly int HttpMessageRetryHandler_Timeout = 90;

	internal static readonly string Type_FullName_XPathSelectionIterator = "MS.Internal.Xml.XPath.XPathSelectionIterator";
	
	/// <summary>
	/// File search pattern in which each * matches any run of characters between the fixed parts of
	/// the name.
	/// </summary>
	internal static readonly string IDataSource_Assembly_SearchPattern = "CalreTo.Data.*.*.dll";

	internal static readonly int SharedServicesHandler_Start_Timeout_Seconds = 15;

	internal static readonly int SharedServicesHandler_WaitForStart_Connection_Timeout_Seconds = 2;

	internal static readonly int SharedServicesHandler_Retry_Count = 3;

	/// <summary>
	/// Key sizes are in bits: a 256-bit AES key and a 3072-bit RSA key.
	/// </summary>
	internal static readonly int SocketHandler_AES_Keysize = 256;

	internal static readonly int SocketCommunicationHelper_RSA_Keysize = 3072;

	// *** HISTORY CONTROL ***
	internal static readonly int History_Max_Lines = 2500;

	internal static readonly int[] History_AutoRefresh_Intervals = [-1, 5, 10, 30, 60, 120, 180];

	/// <summary>
	/// One highlight rule: a regex, an optional group number, and optional foreground and
	/// background console colors.
	/// </summary>
	internal struct History_Highlight_Definition_Entry
	{
		public Regex Regex;
		public int? Regex_Group;
		public ConsoleColor? ForeColor;
		public ConsoleColor? BackColor;
	}

	/// <summary>
	/// In order, the rules match a label, colon and value; an arrow and the text up to the next
	/// '['; a count such as "(12 Dokumente)"; the literal words True and False; "OK" up to a '[' or
	/// '-'; a line holding Error or Exception up to the next '['; "Aktives Profil:" up to '['; and
	/// a bracketed REMOTING or SocketHandler tag, whose inner name is group 1. All rules are
	/// compiled.
	/// </summary>
	internal static readonly History_Highlight_Definition_Entry[] History_Highlight_Definition =
	[
		new History_Highlight_Definition_Entry
		{
			// Needs a newline or space before it, then a label of letters, digits, '-', '_',
			// spaces, brackets, parentheses or dots, then ": ", then a value up to '[', '/', ';'
			// or a newline. Group 1 spans label and value, so "\nStatus: bereit" gives "Status:
			// bereit".
			Regex = new Regex(@"[\n ](([A-Za-z0-9\-_ \(\)\[\]\.]+)[ ]?: ([^\[/;\n]+))", RegexOptions.Compiled),
			Regex_Group = 1,
			ForeColor	= ConsoleColor.Cyan,
			BackColor	= null
		},
		new History_Highlight_Definition_Entry
		{
			Regex = new Regex("->[^[]+", RegexOptions.Compiled),
			Regex_Group = null,
			ForeColor	= null,
			BackColor	= ConsoleColor.DarkGray
		},
		new History_Highlight_Definition_Entry
		{
			Regex = new Regex(@"\([0-9]+ Dokumente\)", RegexOptions.Compiled),
			Regex_Group = null,
			ForeColor	= ConsoleColor.Cyan,
			BackColor	= null
		},
		new History_Highlight_Definition_Entry
		{
			Regex = new Regex("True", RegexOptions.Compiled),
			Regex_Group = null,
			ForeColor	= ConsoleColor.Green,
			BackColor	= null
		},
		new History_Highlight_Definition_Entry
		{
			Regex = new Regex("False", RegexOptions.Compiled),
			Regex_Group = null,
			ForeColor	= ConsoleColor.Red,
			BackColor	= null
		},
		new History_Highlight_Definition_Entry
		{
			Regex = new Regex("OK[^[-]+", RegexOptions.Compiled),
			Regex_Group = null,
			ForeColor	= ConsoleColor.Green,
			BackColor	= null
		},
		new History_Highlight_Definition_Entry
		{
			Regex = new Regex(@"\n.+((Error)|(Exception))[^[]+", RegexOptions.Compiled),
			Regex_Group = null,
			ForeColor	= null,
			BackColor	= ConsoleColor.DarkRed
		},
		new History_Highlight_Definition_Entry
		{
			Regex = new Regex("Aktives Profil:[^[]+", RegexOptions.Compiled),
			Regex_Group = null,
			ForeColor	= ConsoleColor.Black,
			BackColor	= ConsoleColor.White
		},
		new History_Highlight_Definition_Entry
		{
			Regex = new Regex(@"\[((REMOTING)|(SocketHandler))]", RegexOptions.Compiled),
			Regex_Group = 1,
			ForeColor	= ConsoleColor.Black,
			BackColor	= ConsoleColor.White
		}
	];

	// *** LICENSE KEYS ***
	internal static readonly string License_GemBox_Document = "<GEMBOX_DOCUMENT_LICENSE_KEY>";

	/// <summary>
	/// License key strings are held as plain static fields, next to the other one above.
	/// </summary>
	internal static readonly string License_GemBox_Email = "<GEMBOX_EMAIL_LICENSE_KEY>";

	internal static readonly string License_GemBox_Pdf = "<GEMBOX_PDF_LICENSE_KEY>";

	/// <summary>
	/// Six license key strings kept together as an array, in this order.
	/// </summary>
	internal static readonly string[] License_GdPicture_NET_10 =
	[
		"<GDPICTURE_LICENSE_KEY_1>",
		"<GDPICTURE_LICENSE_KEY_2>",
		"<GDPICTURE_LICENSE_KEY_3>",
		"<GDPICTURE_LICENSE_KEY_4>",
		"<GDPICTURE_LICENSE_KEY_5>",
		"<GDPICTURE_LICENSE_KEY_6>"
	];
}
