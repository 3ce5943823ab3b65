/*
 * Unit tests for static helpers in Shared_Tools and for one profile method: string encryption
 * round trip, lenient decimal parsing, table field names, a prefix test at an offset, temporary
 * file names, separator text and deep copies of profiles. None of them needs the server; only
 * CreateTempFilename touches the disk, in a directory of its own.
 */
using System;
using System.IO;
using CalreTo.Data.SDK;
using CalreTo.Remoting;
using CalreTo.Shared;
using Xunit;

namespace CalreTo.Tests
{
    public class SharedToolsTests
    {
        [Fact]
        public void CryptString_RoundTrip_And_EmptyText()
        {
            // Key and IV are static fields, so the values set here hold for every later
            // cryptString call in the same process.
            Shared_Tools.private_des_key = new byte[] { 1, 35, 69, 103, 137, 171, 205, 239 };
            Shared_Tools.private_des_iv = new byte[] { 18, 52, 86, 120, 144, 171, 205, 239 };

            // The secret mixes umlauts with characters from the Latin-1 range, to check that the
            // round trip keeps every character and not only ASCII.
            string secret = "Kennwort äöü \u0081\u00ff";
            string encrypted = Shared_Tools.cryptString(secret, Shared_Tools.cryptString_CryptMethod.ENCRYPT);

            Assert.NotEqual(secret, encrypted);
            // Called without a method, cryptString decrypts and returns the original text.
            Assert.Equal(secret, Shared_Tools.cryptString(encrypted));
            // Empty input stays empty when encrypting, and null comes back as an empty string
            // rather than null.
            Assert.Equal("", Shared_Tools.cryptString("", Shared_Tools.cryptString_CryptMethod.ENCRYPT));
            Assert.Equal("", Shared_Tools.cryptString(null));
        }

        [Fact]
        public void Decimal_ParseExt_ReadsGermanAndEnglishForms()
        {
            // German form: dots group thousands and the comma marks decimals, so "1.234,50" is
            // 1234.50.
            Assert.Equal(1234.50m, Shared_Tools.Decimal_ParseExt("1.234,50"));
            // A single dot with two digits after it is read as the decimal point, giving 19.99.
            Assert.Equal(19.99m, Shared_Tools.Decimal_ParseExt("19.99"));
            Assert.Equal(-7.5m, Shared_Tools.Decimal_ParseExt("-7,5"));
            // Several dots can only be grouping, so "1.234.567" is 1234567.
            Assert.Equal(1234567m, Shared_Tools.Decimal_ParseExt("1.234.567"));
            Assert.ThrowsAny<Exception>(() => Shared_Tools.Decimal_ParseExt("abc"));
        }

        [Fact]
        public void GetFieldDefinition_SplitsTableColumn()
        {
            // The form NAME[COLUMN] marks a table column: the part before the bracket is the field
            // and the bracketed part is the column.
            var table = Shared_Tools.GetFieldDefinition("POSITIONEN[MENGE]");
            Assert.True(table.is_table);
            Assert.Equal("POSITIONEN", table.dbfieldname_field);
            Assert.Equal("MENGE", table.dbfieldname_column);

            var plain = Shared_Tools.GetFieldDefinition("NAME");
            Assert.False(plain.is_table);
            Assert.Equal("NAME", plain.dbfieldname_field);
        }

        [Fact]
        public void Substring_StartsWith_IsFalseAtTheEndOfTheText()
        {
            // Compares at offset 2 of "xxstream"; only the ignore-case comparison matches the
            // upper-case prefix.
            Assert.True("xxstream".Substring_StartsWith(2, "STREAM", StringComparison.InvariantCultureIgnoreCase));
            Assert.False("xxstream".Substring_StartsWith(2, "STREAM", StringComparison.InvariantCulture));
            // The remaining "strea" is shorter than the prefix, which yields false rather than an
            // exception.
            Assert.False("xxstrea".Substring_StartsWith(2, "stream", StringComparison.InvariantCulture));
        }

        [Fact]
        public void CreateTempFilename_AvoidsTakenAndReservedNames()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                File.WriteAllText(Path.Combine(dir, "a.pdf"), "x");

                // a.pdf already exists, so the returned name must be a different one in the same
                // directory that keeps the extension.
                string name = Shared_Tools.CreateTempFilename(dir, "a.pdf");
                Assert.Equal(dir, Path.GetDirectoryName(name));
                Assert.False(File.Exists(name));
                Assert.EndsWith(".pdf", name);

                // Names in the passed list count as taken even though no such file exists.
                Assert.NotEqual(Path.Combine(dir, "email.eml"), Shared_Tools.CreateTempFilename(dir, "email.eml", new[] { "email.eml" }));
                // The slash becomes an underscore, so the result stays directly in the directory.
                Assert.Equal(Path.Combine(dir, "a_b.txt"), Shared_Tools.CreateTempFilename(dir, "a/b.txt"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TrennzeichenToString_ForBothEnums()
        {
            Assert.Equal(";", Shared_Tools.TrennzeichenToString(Trennzeichen.semikolon));
            Assert.Equal("|", Shared_Tools.TrennzeichenToString(Trennzeichen.pipe));
            // kein_trennzeichen maps to an empty string.
            Assert.Equal("", Shared_Tools.TrennzeichenToString(Trennzeichen.kein_trennzeichen));
            Assert.Equal(",", Shared_Tools.TrennzeichenToString(IImportDataSource.Trennzeichen.komma));
            Assert.Equal("\t", Shared_Tools.TrennzeichenToString(IImportDataSource.Trennzeichen.tabulator));
        }

        [Fact]
        public void ProfileCopy_IsADeepCopyOfTheSameType()
        {
            var profil = new BarcodeProfil { profilname = "Eingang", guid = 7 };
            profil.erkennungsschemen.Add(new BarcodeProfil_Erkennungsschema { bezeichnung = "Rahmen 1" });

            var copy = profil.Copy() as BarcodeProfil;

            Assert.NotNull(copy);
            Assert.Equal("Eingang", copy.profilname);
            Assert.Equal(7, copy.guid);
            // NotSame on the nested schema proves the list items were copied, not shared.
            Assert.NotSame(profil.erkennungsschemen[0], copy.erkennungsschemen[0]);
            Assert.Equal("Rahmen 1", copy.erkennungsschemen[0].bezeichnung);
        }
    }
}
