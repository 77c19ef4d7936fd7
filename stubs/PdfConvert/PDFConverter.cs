// Stand-in for CYVETO.Sys.Pdf.PDFConverter (the PDF engine's conversions): only writing the temporary PDF works, conversion, scanning and finding signature positions are not available.
using System;
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using PdfConvert;

namespace CYVETO.Sys.Pdf
{
    public static class PDFConverter
    {
        public static byte[] KonvertujPdfDoPdfA(byte[] pdf)
        {
            throw new NeniKDispoziciException("Převod PDF do PDF/A");
        }

        public static byte[] NaskenujDokument()
        {
            throw new NeniKDispoziciException("Skenování dokumentu");
        }

        public static byte[] KonvertujTiffDoPDF(byte[] tiff)
        {
            throw new NeniKDispoziciException("Převod TIFF do PDF");
        }

        public static byte[] KonverzePostScript(string soubor)
        {
            throw new NeniKDispoziciException("Převod dokumentu do PDF přes PostScript");
        }

        /// <summary>
        /// Pozice podpisu likvidacniho listu v dokumentu (umisteni a cislo stranky).
        /// </summary>
        public static Dictionary<Rectangle, int> VratPozicePodpisu(byte[] pdf, object settings)
        {
            throw new NeniKDispoziciException("Hledání pozic podpisu v PDF");
        }

        /// <summary>
        /// Zapise PDF do noveho docasneho souboru (.pdf) a vrati jeho cestu.
        /// </summary>
        public static string VytvorTempPdf(byte[] pdf)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".pdf");
            File.WriteAllBytes(path, pdf);
            return path;
        }
    }
}
