// Stand-in for GemBox.Document (assembly GemBox.Document): a document built from HTML and text pieces and
// saved as PDF. The pieces become one HTML file that LibreOffice (soffice --headless --convert-to pdf) converts.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace GemBox.Document
{
	/// <summary>The stand-in has no licensing: a key unlocks nothing and is not checked.</summary>
	public static class ComponentInfo
	{
		public static void SetLicense(string serialKey)
		{
		}
	}

	public class ResourceLoadingEventArgs : EventArgs
	{
		public Uri Uri { get; internal set; }
		/// <summary>Set to true and the resource is left out.</summary>
		public bool Cancel { get; set; }
	}

	public abstract class LoadOptions
	{
		/// <summary>A new object each time, so that handlers added to it stay with that one load.</summary>
		public static HtmlLoadOptions HtmlDefault => new HtmlLoadOptions();
		public static TxtLoadOptions TxtDefault => new TxtLoadOptions();
	}

	public class HtmlLoadOptions : LoadOptions
	{
		public event EventHandler<ResourceLoadingEventArgs> ResourceLoading;

		private static readonly Regex resource_regex = new Regex("(?<=\\b(?:src|background)\\s*=\\s*[\"'])[^\"']*", RegexOptions.IgnoreCase);
		private static readonly Regex body_regex = new Regex("<body([^>]*)>(.*?)(?:</body>|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex style_regex = new Regex("<style[^>]*>.*?</style>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

		/// <summary>The HTML as a part of the body: its styles, its body as a div. Resources the handlers cancel are left out.</summary>
		internal string ToHtml(string html)
		{
			html = resource_regex.Replace(html, m =>
			{
				Uri.TryCreate(m.Value, UriKind.Absolute, out Uri uri);
				ResourceLoadingEventArgs e = new ResourceLoadingEventArgs() { Uri = uri };
				ResourceLoading?.Invoke(this, e);
				return e.Cancel ? "" : m.Value;
			});
			Match body = body_regex.Match(html);
			if (!body.Success)
			{
				return html;
			}
			StringBuilder sb = new StringBuilder();
			foreach (Match style in style_regex.Matches(html.Substring(0, body.Index)))
			{
				sb.Append(style.Value);
			}
			return sb.Append("<div").Append(body.Groups[1].Value).Append('>').Append(body.Groups[2].Value).Append("</div>").ToString();
		}
	}

	public class TxtLoadOptions : LoadOptions
	{
		internal string ToHtml(string text) => HttpUtility.HtmlEncode(text ?? "").Replace("\r\n", "\n").Replace("\n", "<br>\n");
	}

	public class ContentPosition
	{
		private readonly StringBuilder body;

		internal ContentPosition(StringBuilder body)
		{
			this.body = body;
		}

		public void LoadText(string text, LoadOptions options)
		{
			body.Append(options is HtmlLoadOptions html ? html.ToHtml(text ?? "") : ((TxtLoadOptions)options).ToHtml(text));
		}
	}

	public class ContentRange
	{
		public ContentPosition End { get; internal set; }
	}

	public class DocumentModel
	{
		private static readonly object soffice_lock = new object();
		private readonly StringBuilder body = new StringBuilder();

		public DocumentModel()
		{
			Content = new ContentRange() { End = new ContentPosition(body) };
		}

		public ContentRange Content { get; }

		/// <summary>Saves the document as PDF (the only format of the stand-in).</summary>
		public void Save(string path)
		{
			if (!path.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
			{
				throw new NotSupportedException("Only PDF can be saved.");
			}
			string dir = Path.Combine(Path.GetTempPath(), "gemboxdoc_" + Guid.NewGuid().ToString("N"));
			try
			{
				Directory.CreateDirectory(dir);
				string html = Path.Combine(dir, "document.html");
				File.WriteAllText(html, "<!DOCTYPE html><html><head><meta charset=\"utf-8\"></head><body>" + body + "</body></html>", new UTF8Encoding(false));
				// One LibreOffice at a time: instances with the same profile do not run side by side
				lock (soffice_lock)
				{
					string profile = new Uri(Path.Combine(Path.GetTempPath(), "gemboxdoc_soffice_profile")).AbsoluteUri;
					ProcessStartInfo psi = new ProcessStartInfo("soffice", $"-env:UserInstallation={profile} --headless --infilter=\"HTML (StarWriter)\" --convert-to pdf:writer_pdf_Export --outdir \"{dir}\" \"{html}\"")
					{
						UseShellExecute = false,
						RedirectStandardOutput = true,
						RedirectStandardError = true
					};
					using (Process process = Process.Start(psi))
					{
						System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
						process.StandardOutput.ReadToEnd();
						process.WaitForExit();
						string pdf = Path.Combine(dir, "document.pdf");
						if (process.ExitCode != 0 || !File.Exists(pdf))
						{
							throw new Exception("soffice: " + error.Result);
						}
						File.Copy(pdf, path, true);
					}
				}
			}
			finally
			{
				try { Directory.Delete(dir, true); } catch (Exception) { }
			}
		}
	}
}
