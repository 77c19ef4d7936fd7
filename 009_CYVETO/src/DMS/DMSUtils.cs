using System;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Security;

namespace CYVETO.DMS
{
    /// <summary>
    /// Spolecne funkce DMS: kam se ukladaji dokumenty a sifrovani hesel parametru DMS.
    /// </summary>
    public static class DMSUtils
    {
        /// <summary>
        /// Dokumenty se ukladaji do SQL (DMSDocumentInDB) misto na server ELO, kdyz neni nastavena
        /// adresa serveru ELO (parametr ELOUrl modulu EL).
        /// </summary>
        public static bool SaveDocumentsToSQLInsteadOfELO(DBGuid sId)
        {
            string eloUrl = cParametry.DejHodnotu("ELOUrl", sId, "EL");
            return string.IsNullOrWhiteSpace(eloUrl);
        }

        /// <summary>
        /// Zasifruje heslo ukladane do parametru; prazdny text zustava prazdny.
        /// </summary>
        public static string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return new Cipher().Encrypt(text);
        }

        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return new Cipher().Decrypt(text);
        }
    }
}
