using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Buttons
{
    /// <summary>
    /// Spolecne akce polozek menu seznamu.
    /// </summary>
    public static class AvMenuFunctions
    {
        /// <summary>
        /// Smaze zaznamy radku tabulky (sloupec id) business objektem sdc v jedne transakci relace:
        /// historizovany objekt natvrdo (jako jednotlive mazani), ostatni standardne. Prvni chyba
        /// vrati transakci zpet a vyleti ven.
        /// </summary>
        public static void DeleteDataTable(DataTable dt, SmallBaseObject sdc)
        {
            sdc.BeginTransaction();
            try
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string id = dr["id"].ToString();
                    sdc.ServerLoad(id);
                    if (sdc is SmallHistoricObject)
                        sdc.ServerHardDelete(id);
                    else
                        sdc.ServerDelete(id);
                }
                sdc.CommitTransaction();
            }
            catch
            {
                sdc.RollbackTransaction();
                throw;
            }
        }
    }
}
