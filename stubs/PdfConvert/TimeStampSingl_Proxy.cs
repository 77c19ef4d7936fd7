// Stand-in for CYVETO.Sys.Pdf.TimeStampSingl_Proxy (the server checking the organisation's seal before it signs): not available.
using PdfConvert;

namespace CYVETO.Sys.Pdf
{
    public static class TimeStampSingl_Proxy
    {
        public static void KontrolaZnackyOrganizace(string sessionId)
        {
            throw new NeniKDispoziciException("Podpis značkou organizace");
        }
    }
}
