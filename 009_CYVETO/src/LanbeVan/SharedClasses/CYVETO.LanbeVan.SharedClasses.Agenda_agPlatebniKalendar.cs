/*
 * Supplies three 15-entry arrays for AgendaPlatebniKalendar matched by index: column keys, Czech
 * captions and GuidsProPravo identifiers. Each method builds its array anew on every call and
 * reads no state, so only the shared order keeps a key, its caption and its identifier together.
 */
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.SpolCiselniky;
using CYVETO.WinControls.Basic;
using CYVETO.LanbeVan.SharedClasses;


namespace CYVETO.LanbeVan.SharedClasses
{
    public class AgendaPlatebniKalendar
    {
        #region DataSetNames

        /// <summary>
        /// Code and description columns sit next to each other, e.g. "Stredisko" (3) and
        /// "StrediskoNazev" (4), "stavkod" (7) and "stavpopis" (8); GuidsProPravo gives each such
        /// adjacent pair one shared identifier.
        /// </summary>
        public static string[] DataSetNames()
        {
            string[] dataSetNames = { "ucetniRok", 
                                        "KonstSymbol", 
                                        "KonstPopis",
                                        "Stredisko", 
                                        "StrediskoNazev",
                                        "ucetPartnera",
                                        "ucetOrg",
                                        "stavkod",
                                        "stavpopis",
                                        "stav_sml_zuct_predkontace",
                                        "castkaBezDph",
                                        "castka",
                                        "ucelPlatby",
                                        "maRozpisCerpani",
                                        "zaznamniPovinnost_popis"
            };
            return dataSetNames;
        }

        /// <summary>
        /// Captions pair by index, so "castkaBezDph" (10) reads "Celková částka bez DPH" and
        /// "castka" (11) reads "Celková částka s DPH".
        /// </summary>
        public static string[] PublicNames()
        {
            string[] publicNames = { "Účetní rok",
                                       "Konst. symbol", 
                                       "Konst. symbol popis",
                                       "Středisko", 
                                       "Název střediska",
                                       "Bankovní účet partnera",
                                       "Bankovní účet organizace",
                                      "Kód stavu",
                                      "Popis stavu",
                                      "Stav zúčt. předkontace",
                                      "Celková částka bez DPH",
                                      "Celková částka s DPH",
                                      "Účel platby",
                                      "Rozpis čerpání",
                                      "Záznamní povinnost"
            };
            return publicNames;
        }
        #endregion

        #region GuidsProPravo

        /// <summary>
        /// Index 0 maps to "cUcetniRok_id", and each code/description pair maps to one identifier:
        /// indexes 1 and 2 both give "cKonstSymbol_id", 3 and 4 "cStredisko_id", and 7 and 8 the
        /// state identifier, while 5 and 6 take the partner and organisation bank account
        /// identifiers. Columns from index 9 on repeat their own key, except the last, where
        /// "zaznamniPovinnost_popis" maps to "zaznamniPovinnost".
        /// </summary>
        public static string[] GuidsProPravo()
        {
            string[] guidsProPravo = { "cUcetniRok_id", 
                                         "cKonstSymbol_id", 
                                         "cKonstSymbol_id",
                                         "cStredisko_id", 
                                         "cStredisko_id",
                                         "cBankovniUcet_part_id",
                                         "cBankovniUcet_org_id",
                                      "cPlatebniKalendarRadek_cPlatebniKalendarStav_id",
                                      "cPlatebniKalendarRadek_cPlatebniKalendarStav_id",
                                      "stav_sml_zuct_predkontace",
                                      "castkaBezDph",
                                      "castka",
                                      "ucelPlatby",
                                      "maRozpisCerpani",
                                      "zaznamniPovinnost"
            };
            return guidsProPravo;
        }

        #endregion
    }
}
