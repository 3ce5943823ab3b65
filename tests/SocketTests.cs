/*
 * Acts as a socket client of the service and checks its protocol end to end. SocketClient frames
 * each message as a 4-byte length followed by the serialized object; after EnableEncryption, both
 * directions use AES with settings received under RSA. SocketTests share the collection's running
 * server and set up QuickFinder profiles and OCR through remoting. They then check feature
 * queries, profile filtering by permission, text recognition in an image and the ban after
 * repeated bad messages. SocketEncryptionOffTests start their own server, whose config has
 * encryption turned off. Request returns null whenever the connection fails or closes, and the
 * tests use that as the sign that no answer came.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using CalreTo.Remoting;
using CalreTo.Shared;
using Xunit;
using SC = CalreTo.Remoting.SocketCommunication;

namespace CalreTo.Tests
{
    /// <summary>
    /// Plays the QuickFinder desktop program: 4-byte length + BinaryFormatter message, AES after EnableEncryption.
    /// </summary>
    internal sealed class SocketClient : IDisposable
    {
        /// <summary>
        /// A one-minute receive timeout stops a silent server from blocking a test forever; the
        /// timeout surfaces as a SocketException, which Read turns into null.
        /// </summary>
        private readonly Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp) { ReceiveTimeout = 60000 };
        /// <summary>
        /// Both stay null until EnableEncryption succeeds; from then on, Send and Request encrypt
        /// and decrypt every whole message.
        /// </summary>
        private ICryptoTransform encryptor, decryptor;
        // made before the first connection: the service waits only Socket_Timeout seconds for a request
        private static readonly RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(Const.SocketCommunicationHelper_RSA_Keysize);
        private static readonly RSAParameters public_key = rsa.ExportParameters(false);

        /// <summary>
        /// The explicit static constructor makes the static fields initialize on first use of the
        /// type. That happens at the first new SocketClient, before its constructor body connects,
        /// so key generation never eats into the service's request timeout.
        /// </summary>
        static SocketClient() { }

        internal SocketClient(string local_address = "127.0.0.1")
        {
            // Binding to a chosen loopback address lets a test appear as a separate host, as the
            // ban test does. Port 0 leaves the local port to the system.
            socket.Bind(new IPEndPoint(IPAddress.Parse(local_address), 0));
            socket.Connect(new IPEndPoint(IPAddress.Loopback, 60285));
        }

        internal void Send(byte[] data)
        {
            // Encryption happens before framing, so the length prefix counts the encrypted bytes.
            // Each message is encrypted on its own with one TransformFinalBlock call.
            if (encryptor != null)
                data = encryptor.TransformFinalBlock(data, 0, data.Length);
            // BitConverter uses the machine's byte order for the 4-byte prefix.
            socket.Send(BitConverter.GetBytes(data.Length));
            socket.Send(data);
        }

        internal object Request(object message) => Request(Shared_Tools.Serialize(message));

        internal object Request(byte[] message)
        {
            try
            {
                Send(message);
            }
            catch (SocketException)
            {
                // A failed send, for example on a connection the server already closed, gives null
                // rather than an exception.
                return null;
            }
            // Reads the 4-byte length first and then exactly that many bytes. Null at either step
            // means the server closed the connection or the timeout expired.
            byte[] length = Read(4);
            if (length == null)
                return null;
            byte[] data = Read(BitConverter.ToInt32(length, 0));
            if (decryptor != null)
                data = decryptor.TransformFinalBlock(data, 0, data.Length);
            return Shared_Tools.Deserialize(data);
        }

        private byte[] Read(int count)
        {
            byte[] buffer = new byte[count];
            try
            {
                // Receive may return fewer bytes than asked, so the loop continues at the new
                // offset until count bytes are in; 0 means the peer closed the connection.
                for (int offset = 0, read; offset < count; offset += read)
                    if ((read = socket.Receive(buffer, offset, count - offset, SocketFlags.None)) == 0)
                        return null;
                return buffer;
            }
            catch (SocketException)
            {
                return null;
            }
        }

        internal object EnableEncryption()
        {
            {
                // Sends only the public half of the RSA key; the service answers with its AES
                // settings encrypted under that key.
                object response = Request(new SC.EnableEncryption_Request { public_rsa_parameters = public_key });
                // Any other answer, such as an Error when encryption is off, is passed back
                // unchanged and leaves encryption off.
                if (!(response is SC.EnableEncryption_Response encryption))
                    return response;
                // RSA handles one block of key size per operation, so the answer is cut into
                // blocks of KeySize/8 bytes. Each block is decrypted with OAEP padding and the
                // results are joined: with a 2048-bit key, a 512-byte answer is two 256-byte
                // blocks.
                int block = rsa.KeySize / 8;
                byte[] aes_data = Enumerable.Range(0, encryption.aes_data_enc.Length / block)
                    .SelectMany(i => rsa.Decrypt(encryption.aes_data_enc.Skip(i * block).Take(block).ToArray(), true)).ToArray();
                // The joined bytes deserialize to the key, IV, size, mode and padding chosen by
                // the service, and both transforms are built from them.
                var settings = (SC.AES)Shared_Tools.Deserialize(aes_data);
                var aes = Aes.Create();
                aes.KeySize = settings.KeySize;
                aes.Mode = settings.Mode;
                aes.Padding = settings.Padding;
                encryptor = aes.CreateEncryptor(settings.Key, settings.IV);
                decryptor = aes.CreateDecryptor(settings.Key, settings.IV);
                return response;
            }
        }

        public void Dispose() => socket.Close();
    }

    [Collection("Server")]
    public class SocketTests
    {
        private readonly ServerFixture fixture;

        public SocketTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Casts the answer directly, so an Error or null reply fails the test with an exception.
        /// </summary>
        internal static bool Supported(SocketClient client, SC.Feature feature)
        {
            return ((SC.IsFeatureSupported_Response)client.Request(new SC.IsFeatureSupported_Request { feature = feature })).supported;
        }

        [Fact]
        public void Client_GetsFeatures_SwitchesEncryptionOn_GetsItsProfiles_AndTheTextOfAnImage()
        {
            IRemoting remoting = fixture.Remoting;
            Config config = remoting.GetConfig();
            // The tesseract path is set so that OCR is available for the later image request.
            config.external_tools.tesseract_ocr.path = "/usr/bin/tesseract";
            // Three profiles test the filter: 301 needs a group, 302 needs a user whose name the
            // request also sends as a group, and 303 is inactive.
            config.quickfinder_profile.Add(new QuickFinderProfil { guid = 301, aktiv = true, profilname = "Rechnungen", berechtigungen = { new Berechtigung { berechtigungsart = Berechtigungsart.gruppe, guid = "BUCHHALTUNG" } } });
            config.quickfinder_profile.Add(new QuickFinderProfil { guid = 302, aktiv = true, profilname = "Personal", berechtigungen = { new Berechtigung { berechtigungsart = Berechtigungsart.benutzer, guid = "chef" } } });
            config.quickfinder_profile.Add(new QuickFinderProfil { guid = 303, aktiv = false, profilname = "Alt", berechtigungen = { new Berechtigung { berechtigungsart = Berechtigungsart.gruppe, guid = "buchhaltung" } } });
            Assert.True(remoting.SetConfig(config));

            using (var client = new SocketClient())
            {
                // Keep-alive mode keeps the connection open for the requests that follow.
                Assert.IsType<SC.Response>(client.Request(new SC.EnableKeepAliveMode_Request()));
                Assert.True(Supported(client, SC.Feature.QuickFinder));
                Assert.True(Supported(client, SC.Feature.OCR));
                Assert.True(Supported(client, SC.Feature.Encryption));

                // Encryption is switched on mid-session, so all remaining requests travel
                // encrypted.
                Assert.IsType<SC.EnableEncryption_Response>(client.EnableEncryption());

                var request = new SC.GetQuickFinderProfiles_Request { berechtigungen = { new Berechtigung { berechtigungsart = Berechtigungsart.gruppe, guid = "Buchhaltung" }, new Berechtigung { berechtigungsart = Berechtigungsart.gruppe, guid = "chef" } } };
                var profiles = (SC.GetQuickFinderProfiles_Response)client.Request(request);
                // Only 301 comes back. Its group matches "Buchhaltung" despite the different case;
                // 302 is left out because "chef" is sent as a group and not as a user; 303 is
                // skipped as inactive although its group matches.
                Assert.Equal(new[] { "Rechnungen" }, profiles.profile.Select(p => p.profilname));

                byte[] png;
                // Draws the text large and black on white so OCR can read it, then sends the PNG
                // gzip-compressed with the flag set.
                using (var bitmap = new Bitmap(900, 140))
                using (var g = Graphics.FromImage(bitmap))
                using (var ms = new MemoryStream())
                {
                    g.Clear(Color.White);
                    g.DrawString("Rechnung 4711", new Font(FontFamily.GenericSansSerif, 48), Brushes.Black, 20, 20);
                    bitmap.Save(ms, ImageFormat.Png);
                    png = ms.ToArray();
                }
                // Disposing the GZipStream flushes the compressed data and closes the
                // MemoryStream; ToArray still works on a closed MemoryStream.
                var gzip = new MemoryStream();
                using (var zip = new GZipStream(gzip, CompressionMode.Compress))
                    zip.Write(png, 0, png.Length);

                var text = (SC.GetTextFromImage_Response)client.Request(new SC.GetTextFromImage_Request { img_data = gzip.ToArray(), gzip_compressed = true });
                Assert.Contains("Rechnung 4711", text.text);

                // The server answers a close request by closing the connection without a reply,
                // which Request returns as null.
                Assert.Null(client.Request(new SC.CloseConnection_Request()));
            }
            Assert.Contains("[SocketHandler]", RemotingTests.History(remoting));
        }

        [Fact]
        public void BadMessages_BanTheAddress_AfterTheThreshold()
        {
            // Three messages of garbage bytes from the second loopback address each get an Error
            // answer and count toward the ban.
            for (int i = 0; i < 3; i++)
            {
                using (var client = new SocketClient("127.0.0.2"))
                    Assert.IsType<SC.Error>(client.Request(new byte[] { 1, 2, 3 }));
            }
            // The fourth connection from that address gets no answer while the usual address is
            // still served, so the ban applies per address.
            using (var client = new SocketClient("127.0.0.2"))
                Assert.Null(client.Request(new SC.IsFeatureSupported_Request { feature = SC.Feature.QuickFinder }));
            using (var client = new SocketClient())
                Assert.IsType<SC.IsFeatureSupported_Response>(client.Request(new SC.IsFeatureSupported_Request { feature = SC.Feature.QuickFinder }));
            // The history confirms a ban lasting five minutes.
            Assert.Contains("Host ist für 5 Minuten gesperrt", RemotingTests.History(fixture.Remoting));
        }
    }

    public class SocketEncryptionOffTests
    {
        [Fact]
        public void EnableEncryption_IsRefused_WhenSwitchedOffInTheSettings()
        {
            // A first server is started and stopped only so that it writes a full Config.xml. The
            // directory must outlast Dispose(false), because the file is edited next.
            var first = new TestServer();
            first.Connect();
            first.Stop();
            first.Dispose(false);
            string config = Path.Combine(first.Dir, "Config.xml");
            // Replace changes nothing if the exact element is missing, and the later wait for
            // "Encryption: False" would then fail.
            File.WriteAllText(config, File.ReadAllText(config).Replace("<Encryption_Enabled>True</Encryption_Enabled>", "<Encryption_Enabled>False</Encryption_Enabled>"));
            // The second server runs from the first one's directory and so reads the edited
            // config.
            using (var server = new TestServer("debug", null, "mono", "CalreTo.Server.exe ", first.Dir))
            {
                server.Connect();
                server.WaitFor("Encryption: False");
                using (var client = new SocketClient())
                {
                    Assert.IsType<SC.Response>(client.Request(new SC.EnableKeepAliveMode_Request()));
                    Assert.False(Supported(client, SC.Feature.Encryption));
                    // The refusal comes back as an Error with a message instead of AES settings.
                    var error = Assert.IsType<SC.Error>(client.EnableEncryption());
                    Assert.Contains("Verschlüsselung ist deaktiviert", error.message);
                }
            }
        }

        private static bool Supported(SocketClient client, SC.Feature feature) => SocketTests.Supported(client, feature);
    }
}
