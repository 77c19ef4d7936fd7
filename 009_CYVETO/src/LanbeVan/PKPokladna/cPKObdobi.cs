using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.PKPokladna
{
    /// <summary>
    /// Obdobi registracni pokladny ve tvaru RRMM (mesic jsou 3. a 4. znak).
    /// </summary>
    [Serializable]
    public class cPKObdobi : SmallBaseObject
    {
        private DBString obdobi;

        private cPKObdobi()
        {
        }

        public cPKObdobi(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cPKObdobi"; }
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
            dr["obdobi"] = this.obdobi.Value;
        }

        public DBString Obdobi { get { return this.obdobi; } set { this.obdobi = value; } }
    }
}
