/*
 * Maps one period row of a cash register (register id, period code and closed flag) between a
 * DataRow and typed fields. cPKObdobiSingl_Proxy.SoucasneObdobi returns an instance of this type.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.PKPokladna
{
    /// <summary>
    /// Obdobi registracni pokladny ve tvaru RRMM (mesic jsou 3. a 4. znak), pokladna a zda je uzavreno (otevrene je soucasne).
    /// </summary>
    [Serializable]
    public class cPKObdobi : SmallBaseObject
    {
        private DBGuid cPKPokladna_id;
        private DBString obdobi;
        private DBBool uzavreno;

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
            this.cPKPokladna_id = dr["cPKPokladna_id"].ToString();
            this.obdobi = dr["obdobi"].ToString();
            // A bit column's ToString gives "True" or "False" and a NULL gives an empty string;
            // DBBool receives that text.
            this.uzavreno = dr["uzavreno"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cPKPokladna_id"] = this.cPKPokladna_id.Value;
            // The period code is written as stored text; nothing here checks its length or its
            // month part.
            dr["obdobi"] = this.obdobi.Value;
            dr["uzavreno"] = this.uzavreno.Value;
        }

        public DBGuid CPKPokladna_id { get { return this.cPKPokladna_id; } set { this.cPKPokladna_id = value; } }
        public DBString Obdobi { get { return this.obdobi; } set { this.obdobi = value; } }
        public DBBool Uzavreno { get { return this.uzavreno; } set { this.uzavreno = value; } }
    }
}
