/*
 * Fills a DefiniceSestavy from the report catalog data source "cSestavySeznamAgenda". It can look
 * up by report ID with one keyed query, or by data procedure by scanning the whole catalog for the
 * first case-insensitive idProc match. Both paths use dopln, which copies the columns present in
 * the row and marks the report as a general one. It then loads its filter parameters from
 * "cSestavySeznamSloupce" ordered by poradi and finishes with
 * ReportUtility.SetSideProcessingAndFormat. When nothing matches, the definition comes back
 * unchanged, except that the procedure path has already stored IDProc.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Doplneni definice sestavy z katalogu sestav (cSestavySeznamAgenda): podle ID sestavy nebo podle
    /// procedury s daty sestavy (IDProc).
    /// </summary>
    public static class cDefiniceSestavySingl_Proxy
    {
        /// <summary>
        /// Nova definice sestavy s ID idSestavy, doplnena z katalogu.
        /// </summary>
        public static DefiniceSestavy VratDefiniciSestavyZID(string idSestavy, DBGuid sessionId)
        {
            // The new definition carries sessionId, which every catalog query below uses.
            return LoadDefiniciSestavyZID(new DefiniceSestavy(sessionId), idSestavy);
        }

        /// <summary>
        /// Doplni definici z radku katalogu s ID idSestavy; bez ID vrati definici beze zmeny.
        /// </summary>
        public static DefiniceSestavy LoadDefiniciSestavyZID(DefiniceSestavy definiceSestavy, string idSestavy)
        {
            // A null or empty ID returns without any query.
            if (string.IsNullOrEmpty(idSestavy))
                return definiceSestavy;
            DataTable katalog = cBaseDataCommunication.VratTabulkuZSQL(idSestavy, "cSestavySeznamAgenda", definiceSestavy.SessionId);
            // Only the first returned row is used; with no rows the definition is returned
            // untouched.
            if (katalog.Rows.Count > 0)
                dopln(definiceSestavy, katalog.Rows[0]);
            return definiceSestavy;
        }

        /// <summary>
        /// Doplni definici z prvni sestavy katalogu, jejiz data vraci procedura idProc.
        /// </summary>
        public static DefiniceSestavy LoadDefiniciSestavyZIDProc(DefiniceSestavy definiceSestavy, string idProc)
        {
            // Set before the lookup, so IDProc stays set even when no catalog row matches.
            definiceSestavy.IDProc = idProc;
            DataTable katalog = cBaseDataCommunication.VratTabulkuZSQL("cSestavySeznamAgenda", definiceSestavy.SessionId);
            // A catalog without an idProc column cannot match, and nothing else is filled.
            if (!katalog.Columns.Contains("idProc"))
                return definiceSestavy;
            foreach (DataRow dr in katalog.Rows)
            {
                // Compares string forms ignoring case. A DBNull idProc becomes "", so such rows
                // match only an empty idProc. The break keeps the first match in table row order.
                if (string.Equals(dr["idProc"].ToString(), idProc, StringComparison.OrdinalIgnoreCase))
                {
                    dopln(definiceSestavy, dr);
                    break;
                }
            }
            return definiceSestavy;
        }

        private static void dopln(DefiniceSestavy definiceSestavy, DataRow dr)
        {
            // "id" is read without a column check. The optional columns below are read only if
            // present, and the nullable ones only if not DBNull, so the defaults stay otherwise.
            definiceSestavy.ID = dr["id"].ToString();
            definiceSestavy.HaveReport = true;
            if (dr.Table.Columns.Contains("kod")) definiceSestavy.Kod = dr["kod"].ToString();
            if (dr.Table.Columns.Contains("kodSestava")) definiceSestavy.CisloSestavy = dr["kodSestava"].ToString();
            if (dr.Table.Columns.Contains("text")) definiceSestavy.Text = dr["text"].ToString();
            if (dr.Table.Columns.Contains("pathRpt")) definiceSestavy.PathRpt = dr["pathRpt"].ToString();
            if (dr.Table.Columns.Contains("idProc") && dr["idProc"] != DBNull.Value) definiceSestavy.IDProc = dr["idProc"].ToString();
            // These direct casts need the columns to hold bool values.
            if (dr.Table.Columns.Contains("userDefined") && dr["userDefined"] != DBNull.Value) definiceSestavy.UserModified = (bool)dr["userDefined"];
            if (dr.Table.Columns.Contains("userRdlc") && dr["userRdlc"] != DBNull.Value) definiceSestavy.UserRdlc = (bool)dr["userRdlc"];
            if (dr.Table.Columns.Contains("portrait") && dr["portrait"] != DBNull.Value) definiceSestavy.Portrait = (bool)dr["portrait"];
            // Sestava katalogu je obecna sestava: jeji filtr (frmFilter) se sestavi z parametru sestavy.
            definiceSestavy.ObecnaSestava = true;
            // Runs after ID is set, because the column query filters on ID.
            definiceSestavy.SloupeckySestavy = vratSloupecky(definiceSestavy);
            // The filter is enabled only when the report has at least one parameter row.
            definiceSestavy.HaveFilter = definiceSestavy.SloupeckySestavy.Length > 0;
            // Called last, after every field above is filled.
            ReportUtility.SetSideProcessingAndFormat(ref definiceSestavy);
        }

        /// <summary>
        /// Parametry sestavy (polozky jejiho filtru) z cSestavySeznamSloupce v poradi poradi.
        /// </summary>
        private static SloupecekProSestavu[] vratSloupecky(DefiniceSestavy definiceSestavy)
        {
            Hashtable parametry = new Hashtable();
            // The only query parameter links parameter rows to the catalog row by its id.
            parametry["cSestavySeznam_id"] = definiceSestavy.ID;
            DataTable sloupce = cBaseDataCommunication.VratTabulkuZSQL("cSestavySeznamSloupce", definiceSestavy.SessionId, null, parametry);
            List<SloupecekProSestavu> vysledek = new List<SloupecekProSestavu>();
            // The DataView sorts ascending by poradi and skips deleted rows, so the parameters are
            // returned in their configured order.
            foreach (DataRowView r in new DataView(sloupce, null, "poradi", DataViewRowState.CurrentRows))
            {
                vysledek.Add(new SloupecekProSestavu
                {
                    JmenoVDatabazi = r["jmenoVDatabazi"].ToString(),
                    UzivatelskeJmeno = r["uzivatelskeJmeno"].ToString(),
                    ClassName = r["className"] == DBNull.Value ? null : r["className"].ToString(),
                    Povinne = (bool)r["povinne"],
                    DoAdditionalParams = (bool)r["doAdditionalParams"],
                    DalsiWhere = r["dalsiWhere"] == DBNull.Value ? null : r["dalsiWhere"].ToString()
                });
            }
            return vysledek.ToArray();
        }
    }
}
