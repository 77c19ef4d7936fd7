/*
 * Defines, as string constants, the values saved in the database for a DMS document's link state
 * and document type; each value equals its constant's name.
 */
namespace CYVETO.CYVETOFramework.PrevodniTabulka
{
    /// <summary>
    /// Hodnoty sloupcu dokumentu DMS (cDokumentDMS): stav vazby dokumentu (deleted) a typ dokladu.
    /// Hodnota je nazev polozky, tak jak je ulozen v databazi.
    /// </summary>
    public static class cDokumentDMS
    {
        /// <summary>
        /// Link states of a document; code comparing stored text must use these exact strings.
        /// </summary>
        public static class Deleted
        {
            public const string Pripojeny = "Pripojeny";
            public const string Odpojeny = "Odpojeny";
            public const string Zniceny = "Zniceny";
        }

        /// <summary>
        /// Document types; the value is the text saved with the document, so changing a string
        /// would stop it matching rows already stored.
        /// </summary>
        public static class TypDokladu
        {
            public const string Bankovni_vypisy_LL_BV = "Bankovni_vypisy_LL_BV";
            public const string Interni_doklady_LL_ID = "Interni_doklady_LL_ID";
            public const string Objednavky_OBJ = "Objednavky_OBJ";
            public const string Ostatni_platby_LL_OP = "Ostatni_platby_LL_OP";
            public const string Ostatni_platby_PP = "Ostatni_platby_PP";
            public const string Ostatni_prijmy_LL_OR = "Ostatni_prijmy_LL_OR";
            public const string Prijate_faktury_LL_PF = "Prijate_faktury_LL_PF";
            /// <summary>
            /// Has double underscores on both sides of dobropis, unlike
            /// Vydane_faktury__dobropis_LL_VD; each spelling must stay as it is to match stored
            /// values.
            /// </summary>
            public const string Prijate_faktury__dobropis__LL_PD = "Prijate_faktury__dobropis__LL_PD";
            public const string Prijate_zalohove_listy_LL_PZL = "Prijate_zalohove_listy_LL_PZL";
            public const string Prijate_zalohy_LL_PZ = "Prijate_zalohy_LL_PZ";
            public const string Smlouvy_LL_SML = "Smlouvy_LL_SML";
            public const string Vydaje_VPS_LL_VPS = "Vydaje_VPS_LL_VPS";
            public const string Vydane_faktury_LL_VF = "Vydane_faktury_LL_VF";
            public const string Vydane_faktury__dobropis_LL_VD = "Vydane_faktury__dobropis_LL_VD";
            public const string Vydane_zalohove_listy_LL_VZL = "Vydane_zalohove_listy_LL_VZL";
            public const string Vydane_zalohy_LL_VZ = "Vydane_zalohy_LL_VZ";
            public const string Zadanky_ZAD = "Zadanky_ZAD";
            public const string Zaznam_ZPK = "Zaznam_ZPK";
        }
    }
}
