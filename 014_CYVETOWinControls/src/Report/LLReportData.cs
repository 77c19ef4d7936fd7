/*
 * Pairs document-type keys with short code strings, and describes one document whose file name is
 * built from the code of its type plus its number. The static table is shared by all instances and
 * is read only through NazevSouboru.
 */
using System.Collections.Generic;

namespace CYVETO.WinControls.Report
{
    public class LLReportData
    {
        /// <summary>
        /// Static and shared by every instance. Keys are the TypDokladu constants, and values are
        /// the prefixes used in NazevSouboru. Each key may appear only once, or the type
        /// initializer throws ArgumentException.
        /// </summary>
        public static Dictionary<string, string> TypDokladu_KodDokladu = new Dictionary<string, string>()
            {
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Bankovni_vypisy_LL_BV,"LL BV"} , 
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Objednavky_OBJ,"OBJ"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Ostatni_platby_LL_OP,"LL OP"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Ostatni_platby_PP,"PP OP"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Ostatni_prijmy_LL_OR,"LL OR"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Prijate_faktury__dobropis__LL_PD,"LL PD"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Prijate_faktury_LL_PF,"LL PF"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Prijate_zalohove_listy_LL_PZL,"LL PZL"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Prijate_zalohy_LL_PZ,"LL PZ"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Smlouvy_LL_SML,"LL PK k SML"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Vydaje_VPS_LL_VPS,"LL VPS"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Vydane_faktury__dobropis_LL_VD,"LL VD"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Vydane_faktury_LL_VF,"LL VF"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Vydane_zalohove_listy_LL_VZL,"LL VZL"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Vydane_zalohy_LL_VZ,"LL VZ"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Interni_doklady_LL_ID,"LL ID"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Zadanky_ZAD,"ZAD"},
                {CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.TypDokladu.Zaznam_ZPK,"ZPK"}
            };


        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException when TypDokladu is not a key, and
        /// ArgumentNullException when it is null. TypDokladu must therefore be set to a mapped type
        /// before NazevSouboru is read.
        /// </summary>
        private string kodDokladu { get { return TypDokladu_KodDokladu[TypDokladu]; } }
        public string RidiciDoklad_id { get; set; }
        public string NazevSouboru
        {
            // Type code, a space, then the number. A type mapped to "OBJ" with CisloDokladu "123"
            // gives "OBJ 123"; a null CisloDokladu gives "OBJ " with a trailing space.
            get { return kodDokladu + " " + CisloDokladu; }
        }
        public string CisloDokladu { get; set; }
        public string TypDokladu { get; set; }
        public LLTypeForReport LLType { get; set; }
        public LLReportData()
        {

        }
    }
}
