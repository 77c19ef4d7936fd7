// Stand-in for CYVETO.XAMLControls.CryptoUI.PDFPreviewWindow (the PDF preview with the signing and stamping choices): not available.
using PdfConvert;

namespace CYVETO.XAMLControls.CryptoUI
{
    public class PDFPreviewWindow
    {
        /// <summary>
        /// Ukaze PDF a vrati nastaveni doplnene volbami uzivatele.
        /// </summary>
        public T ZobrazOkno<T>(byte[] pdf, T settings)
        {
            throw new NeniKDispoziciException("Náhled PDF pro podpis a razítko");
        }
    }
}
