using System.IO;
using System.Text;

namespace CYVETO.Sys.Pdf
{
    /// <summary>
    /// Zjistuje stav PDF souboru primo z jeho obsahu.
    /// </summary>
    public static class PdfWorker
    {
        /// <summary>
        /// PDF/A nese v XMP metadatech identifikaci pdfaid:part (metadata PDF/A nesmi byt komprimovana);
        /// kazdy podpis (i casove razitko dokumentu) ma ve svem slovniku /ByteRange.
        /// </summary>
        public static PdfData Diagnostic(byte[] pdf)
        {
            string obsah = Encoding.GetEncoding(28591).GetString(pdf);
            PdfData data = new PdfData();
            data.isPdfa = obsah.Contains("pdfaid:part");
            int pozice = obsah.IndexOf("/ByteRange");
            while (pozice >= 0)
            {
                data.signCounts++;
                pozice = obsah.IndexOf("/ByteRange", pozice + 1);
            }
            data.signed = data.signCounts > 0;
            return data;
        }

        /// <summary>
        /// Vystupni (archivacni) format je PDF/A.
        /// </summary>
        public static bool IsInOutputFormat(string file)
        {
            return File.Exists(file) && Diagnostic(File.ReadAllBytes(file)).isPdfa;
        }
    }
}
