using System.Collections.Generic;
using CYVETO.CYVETOFramework;

namespace CYVETO.Sys.Pdf
{
    /// <summary>
    /// Nastaveni zpracovani dokumentu do PDF/A (PDFConvertHandler): zdroj (soubor nebo skener), zda a jak
    /// podepsat (klientskym certifikatem, na pozice likvidacniho listu, znackou organizace), casove razitko.
    /// Okno nahledu ho vraci doplnene o vysledek (Ukonceno) a o data casoveho razitka.
    /// </summary>
    public class PDFConversionSettings
    {
        /// <summary>
        /// Dokument se nacte ze skeneru (jinak ze souboru).
        /// </summary>
        public bool Skenovat { get; set; }
        /// <summary>
        /// Podepsat klientskym certifikatem.
        /// </summary>
        public bool Podepsat { get; set; }
        public bool CasoveRazitko { get; set; }
        /// <summary>
        /// Podepsat znackou organizace (misto klientskeho certifikatu).
        /// </summary>
        public bool ZnackaOrganizace { get; set; }
        /// <summary>
        /// Podepsat na pozice podpisu likvidacniho listu (PoziceLLPodpisu).
        /// </summary>
        public bool LikvidacniList { get; set; }
        public List<string> PoziceLLPodpisu { get; set; }
        /// <summary>
        /// Stranka a umisteni podpisu, ktery se prave vytvari.
        /// </summary>
        public int CisloStrankyPodpisu { get; set; }
        public iTextSharp.text.Rectangle LLPodpisUmisteni { get; set; }
        /// <summary>
        /// Okno nahledu bylo ukonceno potvrzenim (jinak se zpracovani prerusi).
        /// </summary>
        public bool Ukonceno { get; set; }
        public DBDateTime DatumOdeslaniZadostiOCasoveRazitko { get; set; }
        public DBDateTime DatumDoruceniZadostiOCasoveRazitko { get; set; }
        public DBDateTime DatumObdrzeniCasovehoRazitka { get; set; }
    }
}
