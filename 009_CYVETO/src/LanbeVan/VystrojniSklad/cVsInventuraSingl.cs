using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.LanbeVan.VystrojniSklad
{
    /// <summary>
    /// Serverove operace inventur vystrojniho skladu (tabulka cVsInventura).
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cVsInventuraSingl : cBaseForSingl
    {
        public cVsInventuraSingl()
        {
        }

        /// <summary>
        /// Najde posledni cislo inventury skladu v ucetnim roce a vrati cislo o 1 vyssi;
        /// kdyz sklad v roce zadnou inventuru nema, vraci 1.
        /// </summary>
        [MethodSingl]
        public string VratVolneCisloInventuryProSklad(string cVsSklad_id, string ucetniRok, DBGuid sId)
        {
            CYVETODataCommunication.CYVETODataProviderParameters p = new CYVETODataCommunication.CYVETODataProviderParameters("cVsSklad_id", cVsSklad_id);
            p.Add("ucetniRok", ucetniRok);
            DataTable inventury = CYVETODataCommunication.GetDataTableFromDataStore("cVsInventura", sId, p);

            int posledni = 0;
            foreach (DataRow r in inventury.Rows)
            {
                if (r["cislo"] != DBNull.Value)
                    posledni = Math.Max(posledni, Convert.ToInt32(r["cislo"]));
            }
            return (posledni + 1).ToString();
        }
    }
}
