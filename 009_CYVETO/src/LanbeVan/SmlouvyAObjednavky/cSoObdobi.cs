/*
 * Period record of the contracts module with a single text column, obdobi, copied between row and
 * field on load and save.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.SmlouvyAObjednavky
{
    /// <summary>
    /// Obdobi modulu smluv ve tvaru RRMM; otevrene obdobi nema uzavreno.
    /// </summary>
    [Serializable]
    public class cSoObdobi : SmallBaseObject
    {
        private DBString obdobi;

        private cSoObdobi()
        {
        }

        public cSoObdobi(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cSoObdobi"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.obdobi = dr["obdobi"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Unlike cUsObdobi, this class stores no warehouse link and no uzavreno flag, only the
            // period text.
            dr["obdobi"] = this.obdobi.Value;
        }

        public DBString Obdobi { get { return this.obdobi; } set { this.obdobi = value; } }
    }
}
