// Stand-in for the GdPicture.NET 10 SDK (assembly GDPicture.NET.10): PDF documents.
// New PDFs, image pages and page copies are PDFsharp; a page is rendered by poppler's pdftoppm (Debian poppler-utils).
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace GdPicture10
{
	public class GdPicturePDF
	{
		private PdfDocument document;
		// The file of a loaded document, as pdftoppm needs it
		private byte[] loaded;
		private int page = 1;

		public void NewPDF(bool pdfa)
		{
			CloseDocument();
			document = new PdfDocument();
		}

		/// <summary>Reads the whole stream from its start. A stream that is no PDF leaves no document (0 pages).</summary>
		public void LoadFromStream(Stream stream)
		{
			CloseDocument();
			using (MemoryStream ms = new MemoryStream())
			{
				stream.Position = 0;
				stream.CopyTo(ms);
				Open(ms.ToArray());
			}
		}

		private void Open(byte[] bytes)
		{
			try
			{
				// Import mode, so that other documents can copy its pages
				document = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Import);
				loaded = bytes;
				page = 1;
			}
			catch (Exception)
			{
				document = null;
			}
		}

		/// <summary>The file of this document; a new one is written out and read back, as PDFsharp can save a document only once.</summary>
		private byte[] GetBytes()
		{
			if (loaded == null)
			{
				using (MemoryStream ms = new MemoryStream())
				{
					document.Save(ms, false);
					Open(ms.ToArray());
				}
			}
			return loaded;
		}

		public int GetPageCount() => document?.PageCount ?? 0;

		/// <summary>Pages count from 1.</summary>
		public void SelectPage(int page) => this.page = page;

		public int RenderPageToGdPictureImage(float dpi, bool renderFormFields) => RenderPageToGdPictureImageEx(dpi, renderFormFields);

		public int RenderPageToGdPictureImage(float dpi, bool renderFormFields, bool renderAnnotations) => RenderPageToGdPictureImageEx(dpi, renderFormFields);

		/// <summary>Renders the selected page at dpi into a new image (pdftoppm). Returns 0 on failure.</summary>
		public int RenderPageToGdPictureImageEx(float dpi, bool renderFormFields)
		{
			string dir = Path.Combine(Path.GetTempPath(), "gdpicture_" + Guid.NewGuid().ToString("N"));
			try
			{
				Directory.CreateDirectory(dir);
				string pdf = Path.Combine(dir, "in.pdf");
				File.WriteAllBytes(pdf, GetBytes());
				ProcessStartInfo psi = new ProcessStartInfo("pdftoppm", $"-r {dpi.ToString(System.Globalization.CultureInfo.InvariantCulture)} -f {page} -l {page} -singlefile -png \"{pdf}\" \"{Path.Combine(dir, "out")}\"")
				{
					UseShellExecute = false,
					RedirectStandardError = true
				};
				using (Process process = Process.Start(psi))
				{
					string error = process.StandardError.ReadToEnd();
					process.WaitForExit();
					if (process.ExitCode != 0)
					{
						throw new Exception("pdftoppm: " + error);
					}
				}
				Bitmap bitmap;
				using (FileStream fs = File.OpenRead(Path.Combine(dir, "out.png")))
				{
					bitmap = ImageStore.Load(fs);
				}
				bitmap.SetResolution(dpi, dpi);
				return ImageStore.Add(bitmap);
			}
			catch (Exception e)
			{
				Console.WriteLine("[GdPicturePDF.RenderPageToGdPictureImageEx()]: " + e.Message);
				return 0;
			}
			finally
			{
				try { Directory.Delete(dir, true); } catch (Exception) { }
			}
		}

		/// <summary>Adds a page that shows the image (its selected TIFF page); the page size follows the image's resolution.</summary>
		public void AddImageFromGdPictureImage(int id, bool imageMask, bool centerImage)
		{
			Bitmap bitmap = ImageStore.Get(id);
			using (MemoryStream png = new MemoryStream())
			{
				float dpi_x = bitmap.HorizontalResolution > 0 ? bitmap.HorizontalResolution : 96;
				float dpi_y = bitmap.VerticalResolution > 0 ? bitmap.VerticalResolution : 96;
				using (Bitmap frame = new Bitmap(bitmap))
				{
					frame.Save(png, ImageFormat.Png);
				}
				png.Position = 0;
				PdfPage pdf_page = document.AddPage();
				pdf_page.Width = XUnit.FromPoint(bitmap.Width * 72.0 / dpi_x);
				pdf_page.Height = XUnit.FromPoint(bitmap.Height * 72.0 / dpi_y);
				using (XGraphics gfx = XGraphics.FromPdfPage(pdf_page))
				using (XImage image = XImage.FromStream(png))
				{
					gfx.DrawImage(image, 0, 0, pdf_page.Width.Point, pdf_page.Height.Point);
				}
			}
		}

		/// <summary>Appends page source_page (from 1) of source.</summary>
		public void ClonePage(GdPicturePDF source, int source_page)
		{
			source.GetBytes();
			document.AddPage(source.document.Pages[source_page - 1]);
		}

		public void SaveToStream(Stream stream, bool packDocument)
		{
			if (loaded != null)
			{
				stream.Write(loaded, 0, loaded.Length);
				return;
			}
			document.Save(stream, false);
		}

		public void CloseDocument()
		{
			document?.Dispose();
			document = null;
			loaded = null;
		}
	}
}
