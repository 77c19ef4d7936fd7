/*
 * Supplies six index-paired column keys and Czech captions for AgendaPartnerPredchudceNastupce:
 * AgendaPartner's entries 0–3 and 18–19, with identical keys and captions, in that order.
 */
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.SpolCiselniky;
using CYVETO.WinControls.Basic;
using CYVETO.LanbeVan.SharedClasses;

namespace CYVETO.LanbeVan.SharedClasses
{
    public class AgendaPartnerPredchudceNastupce
    {
        public static string[] DataSetNames()
        {
            string[] dataSetNames = { "kodPartnera", "ico", "dic", "nazev", 
                                      "platnostOd", "platnostDo"};
            return dataSetNames;
        }
        public static string[] PublicNames()
        {
            string[] publicNames = { "Kód partnera", "IČ", "DIČ", "Název", 
                                     "Platnost od", "Platnost do"};
            return publicNames;
        }
    }
}
