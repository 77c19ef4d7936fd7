/*
 * Supplies the bank account agenda's fifteen column keys and their Czech captions as two static
 * arrays matched by position, so index 6 pairs the key "ucet" with "Účet".
 */
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.SharedClasses
{
    public class AgendaBankovniUcty
    {
        #region DataSetNames

        /// <summary>
        /// Returns a new array on each call, so a caller may change it without affecting later
        /// calls; its order must stay in step with PublicNames.
        /// </summary>
        public static string[] DataSetNames()
        {
            string[] dataSetNames = { "kodBanky",
                                    "nazev",
                                    "sidloBanky",
                                    "kodSWIFTBIC",
                                    "zahranicniBanka",
                                     "adresaBanky",
                                     "ucet",
                                     "ucetIBAN",
                                     "kodMena",
                                     "specSymbol",
                                     "varSymbol",
                                     "poznamka",
                                     "hlavniUcet",
                                     "platnostOd",
                                     "platnostDo"
                                    };
            return dataSetNames;
        }

        /// <summary>
        /// Captions follow DataSetNames position by position, e.g. "kodSWIFTBIC" at index 3 shows
        /// as "BIC kód/SWIFT kód"; adding, removing or reordering an entry here without the same
        /// change there shifts every later caption onto the wrong key.
        /// </summary>
        public static string[] PublicNames()
        {
            string[] publicNames = {  "Kód banky",
                                    "Název banky",
                                    "Pobočka banky - město",
                                    "BIC kód/SWIFT kód",
                                    "Zahraniční banka",
                                     "Adresa banky",
                                     "Účet",
                                     "Účet IBAN",
                                     "Měna",
                                     "Spec. symbol",
                                     "Var. symbol",
                                     "Poznámka",
                                     "Hlavní",
                                     "Platnost od",
                                     "Platnost do"
                                    };
            return publicNames;
        }

        #endregion
    }
}
