// Stand-in for SharedClasses.DokumentyElo.PDFConvertNG (the PDFConvertNG engine): a PDF asked for nothing comes back unchanged, conversion, scanning, signing and stamping are not available.
using System.Collections.Generic;
using System.IO;
using PdfConvert;

namespace SharedClasses.DokumentyElo
{
    public class PDFConvertNG : global::PDFConvertNG.PDFConvertNGZaklad
    {
        /// <summary>
        /// Zpracuje soubor fileName (nebo sken) do vystupniho PDF, podepise (podepsat), orazitkuje (orazitkovatVzdy)
        /// a vrati obsah vysledneho PDF. Bez podpisu, razitka a skeneru se PDF vraci, jak je.
        /// </summary>
        public byte[] Action(string fileName, out bool readonlyOk, out bool convertedOverride, out int lastStampSignature, bool podepsat, bool orazitkovatVzdy,
            bool useScanner, ref bool callStamped, out bool fake, out bool ok, List<string> selectedPositions)
        {
            if (useScanner)
                throw new NeniKDispoziciException("Skenování dokumentu");
            if (podepsat || orazitkovatVzdy || callStamped || selectedPositions != null)
                throw new NeniKDispoziciException("Elektronický podpis a časové razítko dokumentu");
            if (!".pdf".Equals(Path.GetExtension(fileName), System.StringComparison.OrdinalIgnoreCase))
                throw new NeniKDispoziciException("Převod dokumentu do PDF");
            readonlyOk = false;
            convertedOverride = false;
            lastStampSignature = 0;
            fake = false;
            ok = true;
            return File.ReadAllBytes(fileName);
        }
    }
}
