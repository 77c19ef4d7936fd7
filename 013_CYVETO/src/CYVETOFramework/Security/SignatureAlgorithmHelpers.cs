using System.Security.Cryptography.X509Certificates;

namespace CYVETO.CYVETOFramework.Security
{
    /// <summary>
    /// Algoritmus podpisu certifikatu.
    /// </summary>
    public static class SignatureAlgorithmHelpers
    {
        /// <summary>
        /// Zda je certifikat podepsan algoritmem z rodiny rodina (None: kazdy certifikat).
        /// </summary>
        public static bool HasCertificateDigestAlgorithm(X509Certificate2 certifikat, SignatureAlgorithmFamily rodina)
        {
            if (rodina == SignatureAlgorithmFamily.None)
                return true;
            string algoritmus = (certifikat.SignatureAlgorithm.FriendlyName ?? "").ToLowerInvariant();
            return rodina == SignatureAlgorithmFamily.SHA1 && algoritmus.StartsWith("sha1");
        }
    }
}
