/*
 * Encrypts strings and byte arrays with TripleDES, taking key and IV from a SHA-256 hash of the
 * key text, so the output depends only on the input and the key text. The string methods wrap the
 * shared transform in UTF-8 and Base64. The storage overloads append the enum name to the base key
 * text, so text encrypted for one storage decrypts only with that same storage value, not with the
 * plain overloads.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CYVETO.CYVETOFramework.Security
{
    /// <summary>
    /// Symetricke sifrovani (TripleDES) hesel, prihlasovacich udaju a souboru. Stejny vstup dava
    /// vzdy stejny zasifrovany text, takze zasifrovana hesla lze porovnavat. Kazde uloziste
    /// (DeCryptQueryTypeEnum) ma vlastni klic.
    /// </summary>
    public class Cipher
    {
        /// <summary>
        /// Uloziste, pro ktere se sifruje; urcuje klic.
        /// </summary>
        public enum DeCryptQueryTypeEnum
        {
            ConnectionStorage,
            AutoLoginStorage
        }

        private const string klic = "CIPHER_KEY_PLACEHOLDER";

        public string Encrypt(string text)
        {
            return encryptString(text, klic);
        }

        public string Decrypt(string text)
        {
            return decryptString(text, klic);
        }

        public string Encrypt(string text, DeCryptQueryTypeEnum deCryptQueryType)
        {
            // ToString gives the member name, so the key text becomes the base text plus
            // "AutoLoginStorage" or "ConnectionStorage". Each of these hashes to an entirely
            // different key and IV.
            return encryptString(text, klic + deCryptQueryType.ToString());
        }

        public string Decrypt(string text, DeCryptQueryTypeEnum deCryptQueryType)
        {
            return decryptString(text, klic + deCryptQueryType.ToString());
        }

        public byte[] EncryptBytes(byte[] data)
        {
            return transform(data, klic, true);
        }

        public byte[] DecryptBytes(byte[] data)
        {
            return transform(data, klic, false);
        }

        /// <summary>
        /// Prazdny text zustava prazdny (null zustava null).
        /// </summary>
        private static string encryptString(string text, string klicText)
        {
            if (string.IsNullOrEmpty(text)) return text;
            return Convert.ToBase64String(transform(Encoding.UTF8.GetBytes(text), klicText, true));
        }

        private static string decryptString(string text, string klicText)
        {
            if (string.IsNullOrEmpty(text)) return text;
            // Input that is not valid Base64 makes Convert.FromBase64String throw FormatException
            // before any decryption starts.
            return Encoding.UTF8.GetString(transform(Convert.FromBase64String(text), klicText, false));
        }

        private static byte[] transform(byte[] data, string klicText, bool encrypt)
        {
            byte[] keyBytes = new byte[24];
            byte[] ivBytes = new byte[8];
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(klicText));
                // SHA-256 yields 32 bytes. Bytes 0 to 23 become the 24-byte TripleDES key and
                // bytes 24 to 31 the 8-byte IV, so the IV is fixed per key text and equal
                // plaintexts encrypt to equal output.
                Array.Copy(hash, 0, keyBytes, 0, 24);
                Array.Copy(hash, 24, ivBytes, 0, 8);
            }
            using (TripleDES tDES = TripleDES.Create())
            using (ICryptoTransform transformer = encrypt ? tDES.CreateEncryptor(keyBytes, ivBytes) : tDES.CreateDecryptor(keyBytes, ivBytes))
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, transformer, CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                    // FlushFinalBlock writes the last padded block, and reading ms before it would
                    // lose the tail. ToArray still works after the CryptoStream has closed the
                    // MemoryStream.
                    cs.FlushFinalBlock();
                }
                return ms.ToArray();
            }
        }
    }
}
