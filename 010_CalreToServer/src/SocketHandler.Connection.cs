/*
 * Serves one client connection: it reads length-prefixed messages, answers each through Process
 * and sends the reply. The loop ends after one exchange unless keep-alive was requested, and it
 * also ends on a close request, end of stream, a socket error or an unreadable message. The
 * socket, socket_config and fail2ban fields are shared with the outer handler. A banned address is
 * dropped at once. Each error marks the address as suspect, and each successful reply clears it.
 * EnableEncryption creates an AES key, sends it RSA-encrypted, and turns on the encryptor and
 * decryptor only after that reply is sent. From then on, Send and Receive encrypt and decrypt
 * every message body.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using CalreTo.Remoting;
using CalreTo.Shared;

namespace CalreTo.Server
{
  internal partial class SocketHandler
  {
    /// <summary>
    /// One connection of a QuickFinder client. Each message is a [Serializable] object from
    /// SocketCommunication (BinaryFormatter), preceded by its length as a 4-byte integer (little endian). After
    /// EnableEncryption the content of every further message is encrypted with the negotiated AES values.
    /// </summary>
    private partial class Connection
    {
      /// <summary>
      /// Normalized to IPv4 where possible; used for bans and log lines.
      /// </summary>
      private IPAddress ipaddress;
      /// <summary>
      /// Holds the key between creating it in Process and activating it after the reply is sent.
      /// </summary>
      private Aes pending_aes;
      private ICryptoTransform aes_encryptor;
      private ICryptoTransform aes_decryptor;

      internal void Worker()
      {
        try
        {
          this.ipaddress = ((IPEndPoint) this.socket.RemoteEndPoint).Address;
          // Mapped addresses from a dual-mode socket are converted, so one IPv4 client is always
          // banned and logged under the same address.
          if (this.ipaddress.IsIPv4MappedToIPv6)
            this.ipaddress = this.ipaddress.MapToIPv4();

          // banned addresses are disconnected at once
          if (this.socket_config.fail2ban_enabled && this.fail2ban.IsBanned(this.ipaddress))
          {
            Console.WriteLine("[{0}][SocketHandler]: Verbindung von gesperrter IP: \"{1}\" wurde getrennt.", DateTime.Now, this.ipaddress);
            return;
          }

          // Without EnableKeepAliveMode_Request the loop stops after the first reply.
          bool keepalive = false;
          do
          {
            object message;
            try
            {
              message = this.Receive();
            }
            catch (EndOfStreamException)
            {
              break;
            }
            catch (SocketException)
            {
              // timeout or connection lost
              break;
            }
            catch (Exception ex)
            {
              // Error code 1 marks an unreadable message; the connection is closed because the
              // stream position can no longer be trusted.
              this.SendError(1, "Ungültige Nachricht: " + ex.Message);
              break;
            }

            if (message is SocketCommunication.CloseConnection_Request)
              break;

            object response;
            try
            {
              // Passed by reference so the keep-alive request can keep the loop running.
              response = this.Process(message, ref keepalive);
            }
            catch (Exception ex)
            {
              this.SendError(2, ex.Message);
              // In a do-while, continue jumps to the keepalive check, so a processing error (code
              // 2) ends the connection unless keep-alive is on.
              continue;
            }

            if (this.socket_config.fail2ban_enabled)
              this.fail2ban.TryRemoveSuspect(this.ipaddress);
            this.Send(response);

            // the response to EnableEncryption still goes out unencrypted
            if (response is SocketCommunication.EnableEncryption_Response)
            {
              // Switching on only here keeps this reply unencrypted, so the client can still read
              // the key it carries.
              this.aes_encryptor = this.pending_aes.CreateEncryptor();
              this.aes_decryptor = this.pending_aes.CreateDecryptor();
            }
          }
          while (keepalive);
        }
        catch (Exception ex)
        {
          Console.WriteLine("[{0}][SocketHandler]: Exception!\r\n-> {1}", DateTime.Now, ex.Message);
        }
        finally
        {
          // Runs on every exit path, including the ban check.
          this.socket.Close();
        }
      }

      private object Process(object message, ref bool keepalive)
      {
        switch (message)
        {
          case SocketCommunication.EnableKeepAliveMode_Request _:
            keepalive = true;
            return new SocketCommunication.Response();

          case SocketCommunication.IsFeatureSupported_Request request:
            bool supported = false;
            // Features not listed here are reported as unsupported.
            switch (request.feature)
            {
              case SocketCommunication.Feature.QuickFinder: supported = QuickFinderLicensed(); break;
              case SocketCommunication.Feature.OCR: supported = TesseractOCR.Enabled; break;
              case SocketCommunication.Feature.Encryption: supported = this.socket_config.encryption_enabled; break;
            }
            return new SocketCommunication.IsFeatureSupported_Response() { supported = supported };

          case SocketCommunication.EnableEncryption_Request request:
            Shared_Tools.Assert(this.socket_config.encryption_enabled, "Die Verschlüsselung ist deaktiviert.");
            // A second request is rejected once encryption is active.
            Shared_Tools.Assert(this.aes_encryptor == null, "Die Verschlüsselung ist bereits aktiv.");
            this.pending_aes = Aes.Create();
            this.pending_aes.KeySize = Const.SocketHandler_AES_Keysize;
            this.pending_aes.Mode = CipherMode.CBC;
            this.pending_aes.Padding = PaddingMode.PKCS7;
            this.pending_aes.GenerateKey();
            this.pending_aes.GenerateIV();
            byte[] aes_data = Shared_Tools.Serialize(new SocketCommunication.AES() { IV = this.pending_aes.IV, Key = this.pending_aes.Key, KeySize = this.pending_aes.KeySize, Mode = this.pending_aes.Mode, Padding = this.pending_aes.Padding });
            using (var rsa = new RSACryptoServiceProvider())
            {
              // encrypted in blocks that the RSA key can take with OAEP
              rsa.ImportParameters(request.public_rsa_parameters);
              // OAEP with SHA-1 costs 42 bytes per block, e.g. a 2048-bit key gives 256 - 42 = 214
              // bytes; 500 bytes of data become blocks of 214, 214 and 72, and each encrypts to
              // 256 bytes, 768 in all.
              int block = rsa.KeySize / 8 - 42;
              var aes_data_enc = new MemoryStream();
              for (int i = 0; i < aes_data.Length; i += block)
              {
                byte[] enc = rsa.Encrypt(aes_data.Skip(i).Take(block).ToArray(), true);
                aes_data_enc.Write(enc, 0, enc.Length);
              }
              Console.WriteLine("[{0}][SocketHandler]: Verschlüsselung für IP: \"{1}\" aktiviert.", DateTime.Now, this.ipaddress);
              return new SocketCommunication.EnableEncryption_Response() { aes_data_enc = aes_data_enc.ToArray() };
            }

          case SocketCommunication.GetQuickFinderProfiles_Request request:
            Shared_Tools.Assert(QuickFinderLicensed(), "Das Modul: \"QuickFinder\" ist nicht lizenziert.");
            var comparer = new EqualityComparer.Berechtigung();
            // Only active profiles sharing at least one permission with the request (under the
            // Berechtigung comparer) are sent.
            var profile = Config.me.quickfinder_profile.Where(p => p.aktiv && p.berechtigungen.Any(b => request.berechtigungen.Contains(b, comparer))).ToList();
            Console.WriteLine("[{0}][SocketHandler]: {1} QuickFinder-Profil(e) an IP: \"{2}\" übermittelt.", DateTime.Now, profile.Count, this.ipaddress);
            return new SocketCommunication.GetQuickFinderProfiles_Response() { profile = profile };

          case SocketCommunication.GetTextFromImage_Request request:
            byte[] img_data = request.img_data;
            // The client sets this flag; the image is decompressed in memory before OCR.
            if (request.gzip_compressed)
            {
              using (var gzip = new GZipStream(new MemoryStream(img_data), CompressionMode.Decompress))
              using (var output = new MemoryStream())
              {
                gzip.CopyTo(output);
                img_data = output.ToArray();
              }
            }
            string text = TesseractOCR.GetTextFromImage(img_data);
            Console.WriteLine("[{0}][SocketHandler]: OCR für IP: \"{1}\" ausgeführt ({2} Zeichen).", DateTime.Now, this.ipaddress, text.Length);
            return new SocketCommunication.GetTextFromImage_Response() { text = text };

          default:
            // A null message is named "NULL" in the error text.
            throw new Exception("Unbekannte Anfrage: " + (message?.GetType().Name ?? "NULL"));
        }
      }

      private static bool QuickFinderLicensed()
      {
        LicenseInfos infos = Config.me.GetLicenseInfos();
        // Both a valid license and the QuickFinder module are required.
        return infos.license_is_valid && infos.license_contains_quickfinder;
      }

      private void SendError(int error_code, string message)
      {
        Console.WriteLine("[{0}][SocketHandler]: Fehler bei IP: \"{1}\"\r\n-> {2}", DateTime.Now, this.ipaddress, message);
        if (this.socket_config.fail2ban_enabled)
          this.fail2ban.AddSuspect(this.ipaddress);
        try
        {
          // Send failures are swallowed, so the caller's break or continue still runs.
          this.Send(new SocketCommunication.Error() { error_code = error_code, message = message });
        }
        catch (Exception) { }
      }

      private object Receive()
      {
        byte[] length = this.ReceiveBytes(4);
        // Exactly the announced number of bytes is read; a negative length fails to allocate and
        // ends up as error code 1.
        byte[] data = this.ReceiveBytes(BitConverter.ToInt32(length, 0));
        if (this.aes_decryptor != null)
          data = this.aes_decryptor.TransformFinalBlock(data, 0, data.Length);
        return Shared_Tools.Deserialize(data);
      }

      private void Send(object message)
      {
        byte[] data = Shared_Tools.Serialize(message);
        if (this.aes_encryptor != null)
          data = this.aes_encryptor.TransformFinalBlock(data, 0, data.Length);
        // The prefix gives the length of the data actually sent, after any encryption.
        this.socket.Send(BitConverter.GetBytes(data.Length));
        this.socket.Send(data);
      }

      private byte[] ReceiveBytes(int count)
      {
        byte[] buffer = new byte[count];
        for (int offset = 0; offset < count; )
        {
          // Receive may return fewer bytes than asked for, so the loop repeats; 0 means the peer
          // closed, which ends the worker without an error reply.
          int read = this.socket.Receive(buffer, offset, count - offset, SocketFlags.None);
          if (read == 0)
            throw new EndOfStreamException();
          offset += read;
        }
        return buffer;
      }
    }
  }
}
