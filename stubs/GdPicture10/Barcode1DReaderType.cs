// Stand-in for the GdPicture.NET 10 SDK (assembly GDPicture.NET.10): the 1D barcode types and the licence manager.
// The values are the raw numbers the client's recognition test compares (001_CalreToClient BarcodeProfil.cs).
namespace GdPicture10
{
	public enum Barcode1DReaderType
	{
		Barcode1DReaderADD2 = 1048576,
		Barcode1DReaderADD5 = 524288,
		Barcode1DReaderBcdMatrix = 128,
		Barcode1DReaderCode128 = 4096,
		Barcode1DReaderCode39 = 32,
		Barcode1DReaderCode93 = 16384,
		Barcode1DReaderCodabar = 64,
		Barcode1DReaderDataLogic2of5 = 256,
		Barcode1DReaderEAN13 = 32768,
		Barcode1DReaderEAN8 = 131072,
		Barcode1DReaderIata2of5 = 8,
		Barcode1DReaderIndustrial2of5 = 1,
		Barcode1DReaderInterleaved2of5 = 4,
		Barcode1DReaderInverted2of5 = 2,
		Barcode1DReaderMatrix2of5 = 16,
		Barcode1DReaderUPCA = 65536,
		Barcode1DReaderUPCE = 262144
	}

	/// <summary>The stand-in has no licensing: a key unlocks nothing and is not checked.</summary>
	public class LicenseManager
	{
		public void RegisterKEY(string key)
		{
		}
	}
}
