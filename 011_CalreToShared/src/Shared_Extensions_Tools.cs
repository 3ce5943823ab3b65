/*
 * Shared helpers for image loading, mail address formatting and opening server connections. The
 * static constructor sets up a table of extensions that ImageMagick converts to JPG or PNG before
 * GdPicture reads them. On Unix it also preloads Magick.NET's native library.
 * CreateGdPictureImageFromFileEx uses that table to choose between a converted stream and a direct
 * file load. The two MailAddressCollection_ToString overloads share one formatter, and
 * ServiceConnection_Create checks a new connection at once.
 */
using CalreTo.Data.SDK;
using DocuWare.Platform.ServerClient;
using GemBox.Email;
using GdPicture10;
using ImageMagick;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;

namespace CalreTo.Shared
{
	internal static class Shared_Extensions_Tools
	{
		#region Members, Constructors and Destructors

		/// <summary>
		/// Each entry maps a file extension, compared without case, to the format and quality
		/// ImageMagick writes before GdPicture reads the image.
		/// </summary>
		private static readonly List<ImageMagick_Extension> im_extensions;

		[DllImport("libdl.so.2")]
		private static extern IntPtr dlopen(string file, int mode);

		/// <summary>
		/// Every exception is swallowed here, so a failed native preload does not stop the type
		/// from loading.
		/// </summary>
		static Shared_Extensions_Tools()
		{
			try
			{
				im_extensions = new List<ImageMagick_Extension>()
				{
					new ImageMagick_Extension() { extension = ".heic", output_quality = 100, output_format = MagickFormat.Jpg },
					new ImageMagick_Extension() { extension = ".heif", output_quality = 100, output_format = MagickFormat.Jpg },
					new ImageMagick_Extension() { extension = ".svg", output_quality = 100, output_format = MagickFormat.Png }
				};

				// Mono/Linux: Magick.NET's native library carries its own GLib, which aborts the process once the
				// system GLib (libgdiplus) is loaded. Loaded first with RTLD_NOW | RTLD_DEEPBIND it keeps to its own.
				if (Environment.OSVersion.Platform == PlatformID.Unix)
				{
					// Any process architecture other than Arm64 loads the x64 library. The path is
					// taken from the directory that holds the Magick.NET assembly.
					string architecture = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? "arm64" : "x64";
					dlopen(Path.Combine(Path.GetDirectoryName(typeof(MagickImage).Assembly.Location), $"libMagick.Native-Q8-{architecture}.dll.so"), 2 | 8);
				}
			}
			catch (Exception)
			{
			}
		}

		#endregion Members, Constructors and Destructors

		#region Extensions

		private class ImageMagick_Extension
		{
			internal string extension;
			internal uint output_quality;
			internal MagickFormat output_format;
		}

		#endregion Extensions

		#region Methods

		/// <summary>
		/// Reading Organizations forces a server round trip, so wrong credentials or an unreachable
		/// URI fail here rather than on a later use. The inner exception, if there is one, is
		/// rethrown in place of the wrapper.
		/// </summary>
		internal static ServiceConnection ServiceConnection_Create(Uri serviceUri, string userName, string password, string organization = null, DWProductTypes? licenseType = null, HttpMessageHandler httpClientHandler = null, ProductInfoHeaderValue[] userAgent = null)
		{
			ServiceConnection serviceConnection = ServiceConnection.Create(serviceUri, userName, password, organization, licenseType, httpClientHandler, userAgent);
			try
			{
				Organization[] organizations = serviceConnection.Organizations;
			}
			catch (Exception e)
			{
				throw e.InnerException ?? e;
			}

			return (serviceConnection);
		}

		/// <summary>
		/// Returns the GdPicture image id, or 0 if loading throws; the exception is only logged.
		/// The null checks run outside the try. Example: "photo.HEIC" matches the table, is written
		/// as a quality-100 JPG to memory and then loaded from that stream, while "scan.tif" is
		/// loaded directly from the file.
		/// </summary>
		internal static int CreateGdPictureImageFromFileEx(this GdPictureImaging img, string filepath, bool enable_imagemagick = true)
		{
			Shared_Tools.Assert(img != null, $"[{nameof(Shared_Extensions_Tools)}.{nameof(CreateGdPictureImageFromFileEx)}()]: Parameter: \"{nameof(img)}\" darf nicht NULL sein.");
			Shared_Tools.Assert(filepath != null, $"[{nameof(Shared_Extensions_Tools)}.{nameof(CreateGdPictureImageFromFileEx)}()]: Parameter: \"{nameof(filepath)}\" darf nicht NULL sein.");

			int image_id = 0;

			try
			{
				FileInfo filepath_fileinfo = new FileInfo(filepath);
				ImageMagick_Extension im_options = im_extensions.Where(e => e.extension.Equals(filepath_fileinfo.Extension, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

				if (enable_imagemagick == true && im_options != null)
				{
					using (var image = new MagickImage(filepath_fileinfo))
					{
						image.Quality = im_options.output_quality;
						using (MemoryStream msOutput = new MemoryStream())
						{
							image.Write(msOutput, im_options.output_format);
							// The stream is rewound after writing, so GdPicture reads it from the
							// start.
							msOutput.Position = 0;

							image_id = img.CreateGdPictureImageFromStream(msOutput);
						}
					}
				}
				else
				{
					image_id = img.CreateGdPictureImageFromFile(filepath);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine($"[{nameof(Shared_Extensions_Tools)}.{nameof(CreateGdPictureImageFromFileEx)}()]: Exception!\r\n-> " + e.Message);
			}

			return (image_id);
		}

		/// <summary>
		/// Wraps the single collection in a list so that both overloads format the same way.
		/// </summary>
		internal static string MailAddressCollection_ToString(this MailAddressCollection address_collection, IImportDataSource.Trennzeichen trennzeichen = IImportDataSource.Trennzeichen.semikolon, bool show_displayname = true, bool show_email = true)
		{
			return (MailAddressCollection_ToString(new List<MailAddressCollection>() { address_collection }, trennzeichen, show_displayname, show_email));
		}

		/// <summary>
		/// Addresses from all collections go into one string, joined by the chosen separator.
		/// Example: display name "'Max'" with address "m@x" gives "Max &lt;m@x&gt;", and with
		/// display names off it gives "m@x". Any separator other than semicolon or comma throws
		/// before any output is built.
		/// </summary>
		internal static string MailAddressCollection_ToString(this List<MailAddressCollection> address_collections, IImportDataSource.Trennzeichen trennzeichen = IImportDataSource.Trennzeichen.semikolon, bool show_displayname = true, bool show_email = true)
		{
			string retvalue = "";
			char separator_char = ';';

			switch (trennzeichen)
			{
				case IImportDataSource.Trennzeichen.semikolon:
					separator_char = ';';
					break;

				case IImportDataSource.Trennzeichen.komma:
					separator_char = ',';
					break;

				default:
					throw new Exception($"[{nameof(Shared_Extensions_Tools)}.{nameof(MailAddressCollection_ToString)}()]: Exception!\r\n-> Das gewählte Trennzeichen wird nicht unterstützt.");
			}

			foreach (MailAddressCollection item in address_collections)
			{
				foreach (MailAddress address in item)
				{
					string address_tmp = "";
					string email = address.Address ?? "";
					string displayname = address.DisplayName ?? "";

					// The separator is added before each address after the first, even if that
					// address turns out empty, so with both flags off two addresses give ";".
					if (retvalue.Length > 0)
					{
						retvalue += separator_char.ToString();
					}

					if (show_displayname == true)
					{
						address_tmp += displayname.Trim(new char[] { '\'' });
					}

					if (show_email == true)
					{
						// Angle brackets are used only when a display name was written, so an
						// address alone has no brackets.
						bool has_displayname = (address_tmp.Length > 0);

						if (address_tmp.Length > 0)
						{
							address_tmp += " ";
						}

						address_tmp += has_displayname == true ? "<" : "";
						address_tmp += email;
						address_tmp += has_displayname == true ? ">" : "";
					}

					retvalue += address_tmp;
				}
			}

			return (retvalue);
		}

		#endregion Methods
	}
}
