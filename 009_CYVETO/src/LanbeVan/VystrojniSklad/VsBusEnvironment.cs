using System;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.VystrojniSklad
{
    /// <summary>
    /// Pomocne cteni hodnot pro vystrojni sklad.
    /// </summary>
    public static class VsBusEnvironment
    {
        /// <summary>
        /// Hodnota sloupce column z prvniho radku tabulky tableName, ktery splnuje podminku where;
        /// null, kdyz takovy radek neni. Podminka prichazi zapsana pro vlozeni do retezce SQL
        /// (apostrofy zdvojene, napr. cVsSklad_id = ''...''), proto se apostrofy vraci na jednoduche.
        /// </summary>
        public static object GetValueFromTable(string tableName, string where, string column, string sessionId)
        {
            string podminka = where == null ? null : where.Replace("''", "'");
            return CYVETODataCommunication.GetValueOrDefaultFromDataStore<string>(tableName, sessionId, column, podminka);
        }
    }
}
