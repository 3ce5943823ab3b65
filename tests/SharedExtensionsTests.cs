/*
 * Exercises two helpers from the shared library on real files in a temporary directory: turning an
 * .eml mail into a PDF plus its attachments, and loading an SVG through GdPicture with and without
 * ImageMagick. Results are checked from outside, by extracting the PDF text with pdftotext and by
 * reading the image size.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using CalreTo.Shared;
using GdPicture10;
using Xunit;

namespace CalreTo.Tests
{
    public class SharedExtensionsTests
    {
        private static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void MailToPDF_Convert_WritesHeaderBodyAndAttachments()
        {
            string dir = NewTempDir();
            string eml = Path.Combine(dir, "Mail.eml");
            // The mail combines an encoded-word sender, an HTML body in multipart/related with an
            // inline image referenced by its Content-ID, an external image and a plain-text
            // attachment. The parts are joined with CRLF as the mail format requires.
            File.WriteAllText(eml, string.Join("\r\n",
                "From: =?utf-8?q?J=C3=BCrgen_M=C3=BCller?= <juergen@example.org>", "To: anna@example.org", "Subject: Rechnung 4711",
                "Date: Mon, 01 Dec 2025 10:00:00 +0100", "MIME-Version: 1.0", "Content-Type: multipart/mixed; boundary=\"XX\"", "",
                "--XX", "Content-Type: multipart/related; boundary=\"YY\"", "",
                "--YY", "Content-Type: text/html; charset=utf-8", "",
                "<html><body><p>Bitte begleichen Sie den Betrag.</p><img src=\"cid:logo@x\"><img src=\"http://192.0.2.1/a.png\"></body></html>",
                "--YY", "Content-Type: image/png; name=\"logo.png\"", "Content-Transfer-Encoding: base64", "Content-ID: <logo@x>", "",
                "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==",
                "--YY--", "--XX", "Content-Type: text/plain; name=\"anlage.txt\"", "Content-Disposition: attachment; filename=\"anlage.txt\"", "",
                "Anlage", "--XX--", ""));

            Assert.True(MailToPDF.Convert(eml, dir, out List<string> files));

            // The PDF first, then the attachment; the inline image is no attachment
            Assert.Equal(new[] { "Mail.pdf", "anlage.txt" }, files.ConvertAll(Path.GetFileName));
            // With "-", pdftotext writes the text to standard output. The output is read to the
            // end before waiting for exit, so the pipe cannot fill up and block the process.
            Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", $"\"{files[0]}\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = pdftotext.StandardOutput.ReadToEnd();
            pdftotext.WaitForExit();
            // The sender name with umlauts shows that the encoded header was decoded before
            // rendering.
            foreach (string expected in new[] { "E-Mail", "Von:", "Jürgen Müller <juergen@example.org>", "Betreff:", "Rechnung 4711", "anlage.txt", "Bitte begleichen Sie den Betrag." })
            {
                Assert.Contains(expected, text);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CreateGdPictureImageFromFileEx_ConvertsSvgThroughImageMagick()
        {
            string dir = NewTempDir();
            string svg = Path.Combine(dir, "Bild.svg");
            File.WriteAllText(svg, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"200\" height=\"100\"><rect width=\"200\" height=\"100\" fill=\"red\"/></svg>");
            GdPictureImaging imaging = new GdPictureImaging();
            // As in the client, System.Drawing (libgdiplus and its GLib) is in use before ImageMagick
            new System.Drawing.Font("DejaVu Sans", 10f).Dispose();

            int id = imaging.CreateGdPictureImageFromFileEx(svg);
            // An id of 0 means loading failed, so any other id is a loaded image.
            Assert.NotEqual(0, id);
            // 200 by 100 matches the width and height in the SVG, so the image was rendered at its
            // own size.
            Assert.Equal(200, imaging.GetWidth(id));
            Assert.Equal(100, imaging.GetHeight(id));
            imaging.ReleaseGdPictureImage(id);

            // Without ImageMagick the SVG cannot be read
            Assert.Equal(0, imaging.CreateGdPictureImageFromFileEx(svg, false));
            Directory.Delete(dir, true);
        }
    }
}
