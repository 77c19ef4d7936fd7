/*
 * Supplies index-paired column keys and Czech captions for AgendaFakturacniEtapy: 20 fixed entries
 * each, plus one more at index 20 when ApplicationIdentifiers.IsPeltaVan() is true. Both methods
 * test that flag on their own, so their lengths agree only while it returns the same value for
 * both calls.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.SpolCiselniky;
using CYVETO.WinControls.Basic;
using CYVETO.LanbeVan.SharedClasses;

namespace CYVETO.LanbeVan.SharedClasses
{
    public class AgendaFakturacniEtapy
    {
        #region DataSetNames

        /// <summary>
        /// The list is seeded from a fixed array so an optional column can be appended before
        /// ToArray; "stav_plat_predkontace" at index 17 is the column whose caption varies in
        /// PublicNames.
        /// </summary>
        public static string[] DataSetNames()
        {
            List<string> dataSetNames = new List<string>(new string[]{ "cisloSmlouvy",
                                    "cisloRadku",
                                    "popis",
                                    "termin",
                                    "terminUpraveny",
                                    "castkaBezDph",
                                    "castka", 
                                    "castkaBezDphUpravena", 
                                    "castkaUpravena", 
                                    "castkaKonecna",
                                    "castkabezDphKonecna",
                                    "terminKonecny",
                                    "sazba",
                                    "cisloStrediska",
                                    "nazevStrediska",
                                    "kodstavu",
                                    "stav",
                                    "stav_plat_predkontace",
                                    "prijataFaktura",
                                    "maRozpisCerpani"
                                    });

            //Specialni sloupec pro zakazku
            if (ApplicationIdentifiers.IsPeltaVan())
            {
                // Appended last so the twenty fixed indexes stay unchanged; its caption
                // "Vypárovaná částka" is added at the same index 20.
                dataSetNames.Add("castkaVyparovana");

            }

            return dataSetNames.ToArray();
        }

        #endregion

        #region PublicNames

        public static string[] PublicNames()
        {
            // Captions pair by index: "kodstavu" (15) reads "Stav", "stav" (16) reads "Popis
            // stavu" and "terminKonecny" (11) reads "Datum splnění". The caption at index 17
            // switches between "Stav předkontace" and "Stav platební předkontace" on
            // Utils.ParametrOOSOspecialniNavaznostPredkontaci() at each call.
            List<string> publicNames = new List<string>(new string[]{"Číslo smlouvy",
                                   "Číslo etapy",
                                    "Popis",
                                   "Termín dle smlouvy",
                                   "Termín upravený",
                                   "Částka dle smlouvy bez DPH",
                                   "Částka dle smlouvy",
                                   "Částka upravená bez DPH",
                                    "Částka upravená",
                                   "Částka konečná",
                                   "Částka konečná bez DPH",
                                   "Datum splnění",
                                   "Sazba DPH",
                                   "Středisko",
                                   "Název střediska",
                                   "Stav",
                                   "Popis stavu",
                                    Utils.ParametrOOSOspecialniNavaznostPredkontaci() ? "Stav předkontace" : "Stav platební předkontace",
                                   "Přijatá faktura",
                                   "Rozpis čerpání"
                                    });

            //Specialni sloupec pro zakazku
            if (ApplicationIdentifiers.IsPeltaVan())
            {
                publicNames.Add("Vypárovaná částka");

            }
            return publicNames.ToArray();
        }
        #endregion
    }
}
