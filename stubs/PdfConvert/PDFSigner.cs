// Stand-in for CYVETO.Sys.Pdf.PDFSigner (signing a PDF with the user's certificate): not available.
using System.Security.Cryptography.X509Certificates;
using PdfConvert;

namespace CYVETO.Sys.Pdf
{
    public static class PDFSigner
    {
        public static byte[] PodepisPDFCertifikatem(byte[] pdf, X509Certificate2 certifikat, object settings, string sessionId)
        {
            throw new NeniKDispoziciException("Podpis PDF klientským certifikátem");
        }
    }
}
