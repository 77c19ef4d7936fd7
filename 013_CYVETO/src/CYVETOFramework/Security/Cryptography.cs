using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace CYVETO.CYVETOFramework.Security
{
    /// <summary>
    /// Sifrovani lokalnich souboru (Rijndael s klicem z textu) a vyber certifikatu uzivatele.
    /// </summary>
    public class Cryptography
    {
        /// <summary>
        /// Zasifruje text; vysledek je v Base64.
        /// </summary>
        public string EncryptRijndael(string text, string klic)
        {
            return Convert.ToBase64String(transform(Encoding.UTF8.GetBytes(text), klic, true));
        }

        public string DecryptRijndael(string text, string klic)
        {
            return Encoding.UTF8.GetString(transform(Convert.FromBase64String(text), klic, false));
        }

        private static byte[] transform(byte[] data, string klic, bool encrypt)
        {
            byte[] keyBytes;
            byte[] ivBytes;
            using (SHA256 sha = SHA256.Create())
            {
                keyBytes = sha.ComputeHash(Encoding.UTF8.GetBytes(klic));
            }
            using (MD5 md5 = MD5.Create())
            {
                ivBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(klic));
            }
            using (Rijndael rijndael = Rijndael.Create())
            using (ICryptoTransform transformer = encrypt ? rijndael.CreateEncryptor(keyBytes, ivBytes) : rijndael.CreateDecryptor(keyBytes, ivBytes))
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, transformer, CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                    cs.FlushFinalBlock();
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Otisky certifikatu z osobniho uloziste uzivatele, ktere jsou prave platne a maji
        /// privatni klic (lze jimi prihlasovat a podepisovat).
        /// </summary>
        public static string[] GetAllUsableCertificatesThumbprints()
        {
            List<string> otisky = new List<string>();
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
            try
            {
                DateTime ted = DateTime.Now;
                foreach (X509Certificate2 certifikat in store.Certificates)
                {
                    if (certifikat.HasPrivateKey && certifikat.NotBefore <= ted && certifikat.NotAfter >= ted)
                        otisky.Add(certifikat.Thumbprint);
                }
            }
            finally
            {
                store.Close();
            }
            return otisky.ToArray();
        }

        /// <summary>
        /// Zpristupni privatni klic certifikatu (u cipove karty si vyzada PIN); pokud ho certifikat
        /// nema, vyhodi OnlyMessageBoxException s textem zprava.
        /// </summary>
        public static void UsePrivateKey(X509Certificate2 certifikat, string zprava)
        {
            if (!certifikat.HasPrivateKey || certifikat.PrivateKey == null)
                throw new CYVETO.CYVETOFramework.Exceptions.OnlyMessageBoxException(zprava);
        }
    }
}
