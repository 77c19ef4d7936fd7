/*
 * Supplies index-paired column keys and Czech captions for three classes: AgendaZadanky (21
 * columns), AgendaZadankaRadek (11) and AgendaZadankaRadekSeznam (16). The Seznam lists put six
 * leading columns ("cislo", "datumVystaveni", the "Pobocka_" and "Uzivatel" pairs) ahead of
 * AgendaZadankaRadek's first ten columns and leave out "maRozpisCerpani". The caption for
 * "plat_predkontace" depends on Utils.ParametrOOSOspecialniNavaznostPredkontaci(), which is
 * evaluated again on every PublicNames call.
 */
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.SpolCiselniky;
using CYVETO.WinControls.Basic;
using CYVETO.LanbeVan.SharedClasses;

namespace CYVETO.LanbeVan.SharedClasses
{
    public class AgendaZadanky
    {
        #region DataSetNames

        /// <summary>
        /// Code and name columns come in adjacent pairs, e.g. "Stredisko_cislo_rozp" (13) and
        /// "Stredisko_nazev_rozp" (14); this index order is what PublicNames must match.
        /// </summary>
        public static string[] DataSetNames()
        {
            string[] dataSetNames = { "zadankaCislo",
                                    "datumVystaveni",
                                    "stavkod",
                                    "popisstavu",
                                    "predmet",
                                    "castkaCelkem",
                                    "poznamka",
                                    "duvodZamitnuti",
                                    "cisloJednaci",
                                    "Uzivatel_cislo",
                                    "Uzivatel",
                                    "Stredisko_cislo",
                                    "Stredisko_nazev",
                                    "Stredisko_cislo_rozp",
                                    "Stredisko_nazev_rozp",
                                    "Pobocka_kod",
                                    "Pobocka_nazev",
                                    "Zakazka_kod",
                                    "Zakazka_popis",
                                    "doklady",
                                    "maRozpisCerpani"
                                    };
            return dataSetNames;
        }
        #endregion

        #region PublicNames

        /// <summary>
        /// Captions pair by index; "Pobocka_kod" (15) reads "Kód partnera" and "Uzivatel_cislo" (9)
        /// reads "Kód žadatele", so keys and captions can't be matched by name.
        /// </summary>
        public static string[] PublicNames()
        {
            string[] publicNames = { "Žádanka",
                                    "Datum vystavení",
                                    "Kód stavu",
                                    "Stav",
                                    "Předmět",
                                    "Částka celkem",
                                    "Poznámka",
                                    "Důvod zamítnutí",
                                    "Číslo jednací",
                                    "Kód žadatele",
                                    "Žadatel",
                                    "Kód střediska",
                                    "Středisko",
                                    "Kód rozpočtového místa",
                                    "Rozpočtové místo",
                                    "Kód partnera",
                                    "Název partnera",
                                    "Kód zakázky",
                                    "Zakázka",
                                    "Doklady",
                                    "Rozpis čerpání"
                                   };
            return publicNames;
        }
        #endregion
    }

    public class AgendaZadankaRadek
    {
        #region DataSetNames

        /// <summary>
        /// Eleven row column keys; "plat_predkontace" at index 4 is the one whose caption varies in
        /// PublicNames.
        /// </summary>
        public static string[] DataSetNames()
        {
            string[] dataSetNames = { "cisloRadku",
                                    "stavkod",
                                    "popisstavu",
                                    "doklad",
                                    "plat_predkontace",
                                    "predmet",
                                    "mnozstvi",
                                    "castkaJednotkova",
                                    "castkaPozadovana",
                                    "mernaJednotka_kod",
                                    "maRozpisCerpani"
                                    };
            return dataSetNames;
        }
        #endregion

        #region PublicNames

        /// <summary>
        /// The caption at index 4, for "plat_predkontace", is "Stav předkontace" when
        /// Utils.ParametrOOSOspecialniNavaznostPredkontaci() returns true and "Stav platební
        /// předkontace" otherwise, following whatever the call returns at that moment. Here
        /// "stavkod" is captioned "Stav", unlike the "Kód stavu" used in AgendaZadanky.
        /// </summary>
        public static string[] PublicNames()
        {
            string[] publicNames = { "Číslo řádku",
                                    "Stav",
                                    "Popis stavu",
                                    "Doklad",
                                    Utils.ParametrOOSOspecialniNavaznostPredkontaci() ? "Stav předkontace" : "Stav platební předkontace",
                                    "Předmět",
                                    "Množství",
                                    "Částka jednotková",
                                    "Částka požadovaná",
                                    "Měrná jednotka",
                                    "Rozpis čerpání"
                                   };
            return publicNames;
        }
        #endregion
    }

    public class AgendaZadankaRadekSeznam
    {
        #region DataSetNames

        /// <summary>
        /// Indexes 6–15 repeat AgendaZadankaRadek's keys 0–9 in the same order, so the column with
        /// the conditional caption lands at index 10 here rather than 4.
        /// </summary>
        public static string[] DataSetNames()
        {
            string[] dataSetNames = { "cislo",
                                    "datumVystaveni",
                                    "Pobocka_kod",
                                    "Pobocka_nazev",
                                    "Uzivatel_cislo",
                                    "Uzivatel", 
                                    "cisloRadku",
                                    "stavkod",
                                    "popisstavu",
                                    "doklad",
                                    "plat_predkontace",
                                    "predmet",
                                    "mnozstvi",
                                    "castkaJednotkova",
                                    "castkaPozadovana",
                                    "mernaJednotka_kod"
                                   };
            return dataSetNames;
        }
        #endregion

        #region PublicNames

        /// <summary>
        /// Captions 6–15 match AgendaZadankaRadek's first ten captions, including the same
        /// conditional text at index 10; "Pobocka_kod" (2) again reads "Kód partnera".
        /// </summary>
        public static string[] PublicNames()
        {
            string[] publicNames = { "Číslo",
                                    "Datum vystavení",
                                    "Kód partnera",
                                    "Název partnera",
                                    "Kód žadatele",
                                    "Žadatel",
                                    "Číslo řádku",
                                    "Stav",
                                    "Popis stavu",
                                    "Doklad",
                                    Utils.ParametrOOSOspecialniNavaznostPredkontaci() ? "Stav předkontace" : "Stav platební předkontace",
                                    "Předmět",
                                    "Množství",
                                    "Částka jednotková",
                                    "Částka požadovaná",
                                    "Měrná jednotka"
                                   };
            return publicNames;
        }
        #endregion
    }
}
