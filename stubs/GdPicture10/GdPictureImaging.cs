// Stand-in for the GdPicture.NET 10 SDK (assembly GDPicture.NET.10): images and 1D barcode reading.
// Bitmaps and multi-page TIFF are System.Drawing (libgdiplus under Mono); barcodes are read by ZXing.Net.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using ZXing;

namespace GdPicture10
{
	/// <summary>
	/// The images of the whole process under their ids: one object (e.g. a GdPicturePDF) makes an image,
	/// another (a GdPictureImaging on any thread) reads or releases it.
	/// </summary>
	internal static class ImageStore
	{
		private static readonly Dictionary<int, Bitmap> images = new Dictionary<int, Bitmap>();
		private static int last_id;

		internal static int Add(Bitmap bitmap)
		{
			lock (images)
			{
				images[++last_id] = bitmap;
				return last_id;
			}
		}

		internal static Bitmap Get(int id)
		{
			lock (images)
			{
				images.TryGetValue(id, out Bitmap bitmap);
				return bitmap;
			}
		}

		internal static Bitmap Replace(int id, Bitmap bitmap)
		{
			lock (images)
			{
				Bitmap old = Get(id);
				images[id] = bitmap;
				return old;
			}
		}

		internal static void Remove(int id)
		{
			lock (images)
			{
				Get(id)?.Dispose();
				images.Remove(id);
			}
		}

		internal static Bitmap Load(Stream stream)
		{
			// The bitmap keeps reading its stream (TIFF pages), so it gets a copy of its own.
			MemoryStream copy = new MemoryStream();
			stream.CopyTo(copy);
			copy.Position = 0;
			Bitmap bitmap = new Bitmap(copy);
			// libgdiplus takes some data it cannot read (e.g. SVG) and fails only when the image is used
			if (bitmap.Width <= 0 || bitmap.Height <= 0)
			{
				throw new ArgumentException("No image.");
			}
			return bitmap;
		}
	}

	public class GdPictureImaging
	{
		private class Barcode
		{
			internal string value;
			internal Barcode1DReaderType type;
			internal PointF[] corners;
		}

		private static readonly Dictionary<BarcodeFormat, Barcode1DReaderType> formats = new Dictionary<BarcodeFormat, Barcode1DReaderType>()
		{
			{ BarcodeFormat.CODE_128, Barcode1DReaderType.Barcode1DReaderCode128 },
			{ BarcodeFormat.CODE_39, Barcode1DReaderType.Barcode1DReaderCode39 },
			{ BarcodeFormat.CODE_93, Barcode1DReaderType.Barcode1DReaderCode93 },
			{ BarcodeFormat.CODABAR, Barcode1DReaderType.Barcode1DReaderCodabar },
			{ BarcodeFormat.EAN_8, Barcode1DReaderType.Barcode1DReaderEAN8 },
			{ BarcodeFormat.EAN_13, Barcode1DReaderType.Barcode1DReaderEAN13 },
			{ BarcodeFormat.UPC_A, Barcode1DReaderType.Barcode1DReaderUPCA },
			{ BarcodeFormat.UPC_E, Barcode1DReaderType.Barcode1DReaderUPCE },
			{ BarcodeFormat.ITF, Barcode1DReaderType.Barcode1DReaderInterleaved2of5 }
		};

		// Types whose check digit is part of the symbology, so a read value has passed it.
		private static readonly Barcode1DReaderType[] with_checksum = new Barcode1DReaderType[]
		{
			Barcode1DReaderType.Barcode1DReaderCode128, Barcode1DReaderType.Barcode1DReaderCode93, Barcode1DReaderType.Barcode1DReaderEAN8,
			Barcode1DReaderType.Barcode1DReaderEAN13, Barcode1DReaderType.Barcode1DReaderUPCA, Barcode1DReaderType.Barcode1DReaderUPCE
		};

		private readonly List<Barcode> barcodes = new List<Barcode>();

		/// <summary>Returns 0 when the file cannot be read as an image.</summary>
		public int CreateGdPictureImageFromFile(string path)
		{
			try
			{
				using (FileStream stream = File.OpenRead(path))
				{
					return ImageStore.Add(ImageStore.Load(stream));
				}
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>Reads the whole stream from its start, wherever it is positioned. Returns 0 on failure.</summary>
		public int CreateGdPictureImageFromStream(Stream stream)
		{
			try
			{
				stream.Position = 0;
				return ImageStore.Add(ImageStore.Load(stream));
			}
			catch (Exception)
			{
				return 0;
			}
		}

		public void ReleaseGdPictureImage(int id) => ImageStore.Remove(id);

		/// <summary>The image itself (null for an unknown id); it is disposed when the id is released.</summary>
		public Image GetBitmapFromGdPictureImage(int id) => ImageStore.Get(id);

		public int GetWidth(int id) => ImageStore.Get(id)?.Width ?? 0;

		public int GetHeight(int id) => ImageStore.Get(id)?.Height ?? 0;

		public bool TiffIsEditableMultiPage(int id)
		{
			Bitmap bitmap = ImageStore.Get(id);
			return bitmap != null && bitmap.RawFormat.Equals(ImageFormat.Tiff) && bitmap.GetFrameCount(FrameDimension.Page) > 1;
		}

		public int TiffGetPageCount(int id) => ImageStore.Get(id)?.GetFrameCount(FrameDimension.Page) ?? 0;

		/// <summary>Pages count from 1.</summary>
		public void TiffSelectPage(int id, int page) => ImageStore.Get(id).SelectActiveFrame(FrameDimension.Page, page - 1);

		// An image without a resolution (libgdiplus reads 0 for some files) gets dpi on both axes
		public void SetHorizontalResolution(int id, float dpi)
		{
			Bitmap bitmap = ImageStore.Get(id);
			bitmap.SetResolution(dpi, bitmap.VerticalResolution > 0 ? bitmap.VerticalResolution : dpi);
		}

		public void SetVerticalResolution(int id, float dpi)
		{
			Bitmap bitmap = ImageStore.Get(id);
			bitmap.SetResolution(bitmap.HorizontalResolution > 0 ? bitmap.HorizontalResolution : dpi, dpi);
		}

		/// <summary>Replaces the image by a black and white one (threshold at half brightness), keeping its resolution.</summary>
		public void ConvertTo1Bpp(int id)
		{
			Bitmap source = ImageStore.Get(id);
			Rectangle rect = new Rectangle(0, 0, source.Width, source.Height);
			Bitmap target = new Bitmap(source.Width, source.Height, PixelFormat.Format1bppIndexed);
			target.SetResolution(source.HorizontalResolution, source.VerticalResolution);
			BitmapData src = source.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			BitmapData dst = target.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
			int[] row = new int[source.Width];
			byte[] bits = new byte[dst.Stride];
			for (int y = 0; y < source.Height; y++)
			{
				Marshal.Copy(src.Scan0 + y * src.Stride, row, 0, row.Length);
				Array.Clear(bits, 0, bits.Length);
				for (int x = 0; x < row.Length; x++)
				{
					int c = row[x];
					if (((c >> 16) & 0xFF) * 299 + ((c >> 8) & 0xFF) * 587 + (c & 0xFF) * 114 >= 128000)
					{
						bits[x >> 3] |= (byte)(0x80 >> (x & 7));
					}
				}
				Marshal.Copy(bits, 0, dst.Scan0 + y * dst.Stride, bits.Length);
			}
			source.UnlockBits(src);
			target.UnlockBits(dst);
			ImageStore.Replace(id, target).Dispose();
		}

		/// <summary>
		/// Reads all 1D barcodes of the image. ZXing gives the two ends of the scan line of a 1D code; the four
		/// corners are those ends moved across the line as far as the bars reach: 1 and 4 at the start, 2 and 3 at the end.
		/// </summary>
		public void Barcode1DReaderDoScan(int id)
		{
			barcodes.Clear();
			BarcodeReader reader = new BarcodeReader();
			reader.Options.TryHarder = true;
			reader.Options.PossibleFormats = formats.Keys.ToList();
			Bitmap bitmap = ImageStore.Get(id);
			Result[] results;
			byte[] luminances;
			lock (bitmap)
			{
				results = reader.DecodeMultiple(bitmap) ?? new Result[0];
				luminances = new BitmapLuminanceSource(bitmap).Matrix;
			}
			foreach (Result result in results.Where(r => r.ResultPoints.Length >= 2))
			{
				ResultPoint a = result.ResultPoints.First();
				ResultPoint b = result.ResultPoints.Last();
				float length = (float)Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y)), nx = (a.Y - b.Y) / length, ny = (b.X - a.X) / length;
				int up = Extent(luminances, bitmap.Width, a, b, -nx, -ny), down = Extent(luminances, bitmap.Width, a, b, nx, ny);
				PointF[] corners = new PointF[] { new PointF(a.X - up * nx, a.Y - up * ny), new PointF(b.X - up * nx, b.Y - up * ny),
					new PointF(b.X + down * nx, b.Y + down * ny), new PointF(a.X + down * nx, a.Y + down * ny) };
				barcodes.Add(new Barcode() { value = result.Text, type = formats[result.BarcodeFormat], corners = corners });
				// A 2 or 5 digit add-on beside an EAN/UPC code is a barcode of its own
				if (result.ResultMetadata != null && result.ResultMetadata.TryGetValue(ResultMetadataType.UPC_EAN_EXTENSION, out object extension))
				{
					Barcode1DReaderType type = extension.ToString().Length == 2 ? Barcode1DReaderType.Barcode1DReaderADD2 : Barcode1DReaderType.Barcode1DReaderADD5;
					barcodes.Add(new Barcode() { value = extension.ToString(), type = type, corners = corners });
				}
			}
		}

		/// <summary>
		/// How many pixels the bars reach from the scan line a-b in the direction (nx, ny): as long as the lines beside it
		/// repeat nine in ten of its dark and light pixels.
		/// </summary>
		private static int Extent(byte[] luminances, int width, ResultPoint a, ResultPoint b, float nx, float ny)
		{
			int height = luminances.Length / width, n = (int)Math.Max(Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y)) + 1, k = 0;
			bool Dark(float x, float y) => x >= 0 && y >= 0 && x < width && y < height && luminances[(int)y * width + (int)x] < 128;
			while (k < width + height && Enumerable.Range(0, n).Count(i =>
			{
				float x = a.X + (b.X - a.X) * i / n, y = a.Y + (b.Y - a.Y) * i / n;
				return Dark(x, y) != Dark(x + nx * (k + 1), y + ny * (k + 1));
			}) * 10 < n)
			{
				k++;
			}
			return k;
		}

		public int Barcode1DReaderGetBarcodeCount() => barcodes.Count;

		public void Barcode1DReaderClear() => barcodes.Clear();

		// The barcodes count from 1.
		public string Barcode1DReaderGetBarcodeValue(int index) => barcodes[index - 1].value;

		public Barcode1DReaderType Barcode1DReaderGetBarcodeType(int index) => barcodes[index - 1].type;

		/// <summary>
		/// The types with a mandatory check digit always have one. A Code39 or Interleaved 2 of 5 code has one when its last
		/// character is the check digit of the others: Code39 modulo 43, Interleaved 2 of 5 modulo 10 with the weights 3
		/// and 1 from the right.
		/// </summary>
		public bool Barcode1DReaderBarcodeHasChecksum(int index)
		{
			Barcode barcode = barcodes[index - 1];
			string data = barcode.value.Substring(0, Math.Max(barcode.value.Length - 1, 0));
			char check = barcode.value.LastOrDefault();
			switch (barcode.type)
			{
				case Barcode1DReaderType.Barcode1DReaderCode39:
					const string code39 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";
					return data.Length > 0 && data.All(c => code39.IndexOf(c) >= 0) && code39[data.Sum(c => code39.IndexOf(c)) % 43] == check;
				case Barcode1DReaderType.Barcode1DReaderInterleaved2of5:
					int sum = data.Reverse().Select((c, i) => (c - '0') * (i % 2 == 0 ? 3 : 1)).Sum();
					return data.Length > 0 && (10 - sum % 10) % 10 == check - '0';
				default:
					return with_checksum.Contains(barcode.type);
			}
		}

		public float Barcode1DReaderGetBarcodeX1(int index) => barcodes[index - 1].corners[0].X;
		public float Barcode1DReaderGetBarcodeY1(int index) => barcodes[index - 1].corners[0].Y;
		public float Barcode1DReaderGetBarcodeX2(int index) => barcodes[index - 1].corners[1].X;
		public float Barcode1DReaderGetBarcodeY2(int index) => barcodes[index - 1].corners[1].Y;
		public float Barcode1DReaderGetBarcodeX3(int index) => barcodes[index - 1].corners[2].X;
		public float Barcode1DReaderGetBarcodeY3(int index) => barcodes[index - 1].corners[2].Y;
		public float Barcode1DReaderGetBarcodeX4(int index) => barcodes[index - 1].corners[3].X;
		public float Barcode1DReaderGetBarcodeY4(int index) => barcodes[index - 1].corners[3].Y;
	}
}
