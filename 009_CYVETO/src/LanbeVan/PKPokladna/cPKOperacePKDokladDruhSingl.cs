using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.LanbeVan.PKPokladna
{
    /// <summary>
    /// Serverove ulozeni vazeb operaci PK pokladny na druhy dokladu (tabulka cPKOperacePKDokladDruh).
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cPKOperacePKDokladDruhSingl : cBaseForSingl
    {
        public cPKOperacePKDokladDruhSingl()
        {
        }

        /// <summary>
        /// Ulozi zmeny praveho seznamu Grid2Grid v jedne transakci: radky inserted se vlozi jako nove vazby
        /// (sloupce radku, ktere tabulka ma, bez id), radky deleted se smazou podle id. Tabulky bez zmen jsou null.
        /// </summary>
        [MethodSingl]
        public void UlozG2G_2(DataTable inserted, DataTable deleted, DBGuid sessionID)
        {
            cPKObdobi transakce = new cPKObdobi(sessionID);
            transakce.BeginTransaction();
            try
            {
                if (deleted != null)
                {
                    foreach (DataRow r in deleted.Rows)
                        CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cPKOperacePKDokladDruh_delete", sessionID, r["id"].ToString(), null, null);
                }
                if (inserted != null)
                {
                    foreach (DataRow r in inserted.Rows)
                    {
                        CYVETODataCommunication.CYVETODataProviderParameters p = new CYVETODataCommunication.CYVETODataProviderParameters();
                        foreach (DataColumn c in inserted.Columns)
                        {
                            if (!string.Equals(c.ColumnName, "id", StringComparison.OrdinalIgnoreCase))
                                p.Add(c.ColumnName, r[c]);
                        }
                        CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cPKOperacePKDokladDruh_insert", sessionID, null, null, p);
                    }
                }
                transakce.CommitTransaction();
            }
            catch
            {
                transakce.RollbackTransaction();
                throw;
            }
        }
    }
}
