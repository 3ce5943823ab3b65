/*
 * Defines the message types for socket communication. Empty Request and Response base classes are
 * extended by one typed class per operation: keep-alive, feature query, encryption setup,
 * QuickFinder profile retrieval, OCR text extraction and closing the connection. Every message is
 * [Serializable], so it can travel through a BinaryFormatter, and the AES class bundles the
 * settings of a symmetric cipher.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;

namespace CalreTo.Remoting
{
    internal class SocketCommunication
    {
        #region ##### Datenstrukturen #####

        /// <summary>
        /// Carries the full parameter set of an AES cipher (IV, key, key size, cipher mode and
        /// padding) so both ends can build matching transforms.
        /// </summary>
        [Serializable]
        internal class AES
        {
            internal byte[] IV;
            internal byte[] Key;
            internal int KeySize;
            internal CipherMode Mode;
            internal PaddingMode Padding;
        }

        [Serializable]
        internal enum Feature
        {
            None = 0,
            QuickFinder = 1,
            OCR = 2,
            /// <summary>
            /// Encryption is set to 1000, well apart from the other feature numbers.
            /// </summary>
            Encryption = 1000
        }

        /// <summary>
        /// An empty base class, so a receiver can tell operations apart by the runtime type of the
        /// deserialized object.
        /// </summary>
        [Serializable]
        internal class Request
        {
        }

        [Serializable]
        internal class Response
        {
        }

        [Serializable]
        internal class Error
        {
            internal int error_code;
            internal string message = "";
        }

        // EnableKeepAlive
        [Serializable]
        internal class EnableKeepAliveMode_Request : Request
        {
            // Keine weiteren Parameter notwendig
        }



        // IsFeatureSupported
        [Serializable]
        internal class IsFeatureSupported_Request : Request
        {
            internal Feature feature = Feature.None;
        }

        [Serializable]
        internal class IsFeatureSupported_Response : Response
        {
            internal bool supported = false;
        }



        // EnableEncryption
        [Serializable]
        internal class EnableEncryption_Request : Request
        {
            /// <summary>
            /// The request sends only the public part of an RSA key. The response returns a single
            /// encrypted byte array named for AES data.
            /// </summary>
            internal RSAParameters public_rsa_parameters = new RSAParameters();
        }

        [Serializable]
        internal class EnableEncryption_Response : Response
        {
            internal byte[] aes_data_enc;
        }



        // GetQuickFinderProfiles
        [Serializable]
        internal class GetQuickFinderProfiles_Request : Request
        {
            internal List<Berechtigung> berechtigungen = new List<Berechtigung>();
        }

        [Serializable]
        internal class GetQuickFinderProfiles_Response : Response
        {
            internal List<QuickFinderProfil> profile = new List<QuickFinderProfil>();
        }



        // GetTextFromImage
        [Serializable]
        internal class GetTextFromImage_Request : Request
        {
            internal byte[] img_data = new byte[]{};
            /// <summary>
            /// This flag tells the receiver whether img_data has to be GZip-decompressed before
            /// use.
            /// </summary>
            internal bool gzip_compressed = false;
        }

        [Serializable]
        internal class GetTextFromImage_Response : Response
        {
            internal string text = null;
        }


        // CloseConnection
        [Serializable]
        internal class CloseConnection_Request : Request
        {
        }
        #endregion
    }
}
