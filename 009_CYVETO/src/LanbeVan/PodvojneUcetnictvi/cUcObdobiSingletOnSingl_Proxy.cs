/*
 * Builds the status-bar text for an accounting year and pairs it with the server time in an
 * NH_String_DateTime. Server time comes from cServerInfo. The year row is either loaded by id, or
 * picked from the loaded years by the period that contains a given moment.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.PodvojneUcetnictvi
{
    /// <summary>
    /// Ucetni obdobi pro stavovy radek: popis ucetniho roku relace a cas serveru.
    /// </summary>
    public class cUcObdobiSingletOnSingl_Proxy
    {
        private cUcObdobiSingletOnSingl_Proxy()
        {
        }

        /// <summary>
        /// Text "rok (od - do)" ucetniho roku cUcetniRok_id (bez nej rok platny k datu, DateTime.MaxValue: ted)
        /// a cas serveru.
        /// </summary>
        public static NH_String_DateTime GetObdobi(DBGuid cUcetniRok_id, DBGuid sessionId, DateTime datum)
        {
            DataTable cas = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cServerInfo", sessionId);
            // Falls back to the local clock when cServerInfo returns no rows.
            DateTime casServeru = cas.Rows.Count > 0 ? Convert.ToDateTime(cas.Rows[0]["cas"]) : DateTime.Now;
            string text = "-";
            DataTable rok = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cUcetniRok", sessionId, cUcetniRok_id.IsNull ? null : cUcetniRok_id.ToString());
            if (cUcetniRok_id.IsNull)
            {
                DateTime k = datum == DateTime.MaxValue ? casServeru : datum;
                // Both bounds are inclusive. The literals use the invariant MM/dd/yyyy form that
                // DataTable expressions expect inside # delimiters.
                DataRow[] platne = rok.Select("platiOd <= #" + k.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)
                    + "# and platiDo >= #" + k.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#");
                // Clone copies only the schema, so after the import, rok holds just the matching
                // years.
                rok = rok.Clone();
                foreach (DataRow dr in platne)
                    rok.ImportRow(dr);
            }
            // With several matches the first row wins; with none the text stays "-". The dates are
            // printed as day.month.year without leading zeros.
            if (rok.Rows.Count > 0)
                text = rok.Rows[0]["rok"] + " (" + Convert.ToDateTime(rok.Rows[0]["platiOd"]).ToString("d.M.yyyy") + " - "
                    + Convert.ToDateTime(rok.Rows[0]["platiDo"]).ToString("d.M.yyyy") + ")";
            return new NH_String_DateTime(text, casServeru);
        }
    }
}
