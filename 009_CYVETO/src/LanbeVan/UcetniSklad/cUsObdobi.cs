/*
 * Stock period of a warehouse: a link to its cUsSklad, the period text and a closed flag, all
 * copied between row and fields on load and save. The static VratAktualniObdobi loads the open
 * periods of one warehouse and picks the current one by comparing the obdobi text. It therefore
 * depends on that text sorting in time order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.UcetniSklad
{
    /// <summary>
    /// Skladove obdobi uctovaneho skladu: obdobi ve tvaru RRMM, sklad a zda je uzavreno (otevrene je aktualni).
    /// </summary>
    [Serializable]
    public class cUsObdobi : SmallBaseObject
    {
        private DBGuid cUsSklad_id;
        private DBString obdobi;
        private DBBool uzavreno;

        private cUsObdobi()
        {
        }

        public cUsObdobi(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cUsObdobi"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cUsSklad_id = dr["cUsSklad_id"].ToString();
            this.obdobi = dr["obdobi"].ToString();
            this.uzavreno = dr["uzavreno"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cUsSklad_id"] = this.cUsSklad_id.Value;
            dr["obdobi"] = this.obdobi.Value;
            dr["uzavreno"] = this.uzavreno.Value;
        }

        /// <summary>
        /// Aktualni (otevrene, s nejnizsim RRMM) obdobi skladu; sklad, ktery se neuctuje (uctovani jine nez "A"),
        /// ani sklad bez otevreneho obdobi zadne nema (null).
        /// </summary>
        public static cUsObdobi VratAktualniObdobi(DBGuid cUsSklad_id, DBGuid sId, string uctovani)
        {
            // Null becomes an empty string, and the value is upper-cased and trimmed, so " a"
            // counts as "A". Null or "N" return null without any query.
            if ((uctovani ?? "").ToUpper().Trim() != "A")
                return null;
            // The store is filtered by warehouse id and uzavreno = false, and no where clause is
            // passed.
            CYVETODataCommunication.CYVETODataProviderParameters p = new CYVETODataCommunication.CYVETODataProviderParameters("cUsSklad_id", cUsSklad_id);
            p.Add("uzavreno", false);
            cUsObdobi aktualni = null;
            foreach (cUsObdobi o in new cUsObdobi(sId).LoadToList<cUsObdobi>(null, p))
            {
                // Keeps the ordinally smallest period. For "2403" and "2312" the second wins, and
                // on equal text the first one loaded stays. With no open period the loop never
                // runs and null is returned.
                if (aktualni == null || string.CompareOrdinal(o.Obdobi.ToString(), aktualni.Obdobi.ToString()) < 0)
                    aktualni = o;
            }
            return aktualni;
        }

        public DBGuid CUsSklad_id { get { return this.cUsSklad_id; } set { this.cUsSklad_id = value; } }
        public DBString Obdobi { get { return this.obdobi; } set { this.obdobi = value; } }
        public DBBool Uzavreno { get { return this.uzavreno; } set { this.uzavreno = value; } }
    }
}
