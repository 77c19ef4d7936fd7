/*
 * Supplies 22 column keys for AgendaRozZaznam and their Czech captions as two arrays paired by
 * index. Neither method takes input or reads state, and both rebuild their array on every call.
 */
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.SpolCiselniky;
using CYVETO.WinControls.Basic;
using CYVETO.LanbeVan.SharedClasses;


namespace CYVETO.LanbeVan.SharedClasses
{
    public class AgendaRozZaznam
    {
        #region DataSetNames

        /// <summary>
        /// Position defines the pairing: "cisloRadku" is index 11 and "castka" index 18; any
        /// insertion here must be mirrored at the same index in PublicNames, or every later caption
        /// shifts onto the wrong key.
        /// </summary>
        public static string[] DataSetNames()
        {
            string[] dataSetNames = { "cisloDokladu",
                                        "cislo",
                                        "nazev",
                                        "login",
                                        "formaZaznamuPopis",
                                        "zpusobUhrady",
                                        "popis",
                                        "datumVystaveni",
                                        "terminUhrady",
                                        "stavPopis",
                                        "nabizetPodrStred",
                                        "cisloRadku",
                                        "cisloUctu",
                                        "kod_okruh",
                                        "kodUcelu",
                                        "kod_zdroj",
                                        "kod_programPodprogram",
                                        "evid_cis",
                                        "castka",
                                        "castkaCerpana",
                                        "castkaZbyvajici",
                                        "poznamka"
            };
            return dataSetNames;
        }

        /// <summary>
        /// Several captions differ from their keys, so the pairing can't be checked by name:
        /// "cislo" (1) reads "Číslo střediska", "login" (3) "Vytvořil", "evid_cis" (17) "Akce",
        /// "castkaCerpana" (19) "Doklad. částka" and "castkaZbyvajici" (20) "Zbývá k čerpání". Both
        /// lists must stay at 22 entries.
        /// </summary>
        public static string[] PublicNames()
        {
            string[] publicNames = { "Číslo dokladu",
                                     "Číslo střediska", 
                                      "Název střediska", 
                                      "Vytvořil",
                                      "Forma záznamu",
                                      "Způsob úhrady",
                                      "Popis operace",
                                      "Vystaven",
                                      "Předp. úhrada",
                                      "Stav",
                                      "Nabízet podřízeným střediskům",
                                      "Číslo řádku",
                                      "Účet", 
                                      "Výdajový/příjmový okruh",
                                      "Účel",
                                      "Financování",
                                      "Podprogram",
                                      "Akce",
                                      "Schválená částka",
                                      "Doklad. částka",
                                      "Zbývá k čerpání",
                                      "Poznámka"
            };
            return publicNames;
        }
        #endregion
    }
}
