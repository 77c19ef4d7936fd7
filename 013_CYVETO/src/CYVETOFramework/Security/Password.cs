using System;
using System.Security.Cryptography;
using System.Text;

namespace CYVETO.CYVETOFramework.Security
{
    /// <summary>
    /// Heslo uzivatele; do databaze a na server jde jen jeho Hash (zasifrovany Cipherem).
    /// </summary>
    public class Password
    {
        private string hash;

        public Password(string heslo)
        {
            using (SHA256 sha = SHA256.Create())
            {
                hash = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(heslo ?? "")));
            }
        }

        /// <summary>
        /// SHA-256 hesla (UTF-8) v Base64.
        /// </summary>
        public string Hash
        {
            get { return hash; }
        }
    }
}
