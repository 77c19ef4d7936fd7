/*
 * Certificate policy for the ServicePointManager.CertificatePolicy hook. CheckValidationResult
 * accepts a server certificate only when the runtime reports no problem, and an enum lists named
 * problem codes.
 */
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace CYVETO.Sys
{
    // collection of some error statuses based on https://msdn.microsoft.com/en-us/library/ff645510.aspx
    public class CYVETOCertificatePolicy: ICertificatePolicy
    {
        /// <summary>
        /// Backed by long because these values exceed int.MaxValue. The certificateProblem
        /// parameter is an int, so comparing against a member needs an unchecked cast of the member
        /// to int; the widened int would never equal the long value.
        /// </summary>
        public enum CertificateProblem : long
        {
            CertEXPIRED = 0x800B0101,
            CertVALIDITYPERIODNESTING = 0x800B0102,
            CertROLE = 0x800B0103,
            CertPATHLENCONST = 0x800B0104,
            CertCRITICAL = 0x800B0105,
            CertPURPOSE = 0x800B0106,
            CertISSUERCHAINING = 0x800B0107,
            CertMALFORMED = 0x800B0108,

            /// <summary>
            /// TLS 1.2/SSL3: Server certificate was signed by a CA that the client OS does not trust.
            /// This occurs when using self signed certificates
            /// https://msdn.microsoft.com/en-us/library/ff645510.aspx
            /// </summary>            
            CertUNTRUSTEDROOT = 0x800B0109,

            /// <summary>
            /// TLS 1.2/SSL3: Server certificate was signed by a CA that the client OS does not trust 
            /// </summary>
            CertCHAINING = 0x800B010A,

            CertREVOKED = 0x800B010C,
            CertUNTRUSTEDTESTROOT = 0x800B010D,
            CertREVOCATION_FAILURE = 0x800B010E,

            /// <summary>
            /// Client can not verify that the server site is the site named in the certificate CN.
            /// </summary>
            CertCN_NO_MATCH = 0x800B010F,
            CertWRONG_USAGE = 0x800B0110,
            CertUNTRUSTEDCA = 0x800B0112
        }

        /// <summary>
        /// Returns true only for problem code zero; every non-zero code, including each one listed
        /// in the enum, rejects the certificate.
        /// </summary>
        public bool CheckValidationResult(ServicePoint srvPoint, X509Certificate certificate, WebRequest request, int certificateProblem)
        {
            return certificateProblem == 0;
        }

    }
}
