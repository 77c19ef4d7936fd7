// Stand-in for CYVETO.Sys.Pdf.PDFSignerSingl_Proxy (the server signing a PDF with the organisation's seal): not available.
using PdfConvert;

namespace CYVETO.Sys.Pdf
{
    public static class PDFSignerSingl_Proxy
    {
        public static byte[] PodepisPDFZnackouOrganizace(byte[] pdf, object settings, string sessionId)
        {
            throw new NeniKDispoziciException("Podpis PDF značkou organizace");
        }
    }
}
