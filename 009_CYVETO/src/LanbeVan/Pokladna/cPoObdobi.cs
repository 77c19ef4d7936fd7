/*
 * Moves one cPoObdobi record between a DataRow and typed fields. Loading reads every column
 * through ToString() and lets the field types convert the text. Saving writes each field's Value
 * back under the same column name. LoadToList wraps the inherited list loader, so callers can
 * fetch periods with only a session id and an optional filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.Pokladna
{
    /// <summary>
    /// Obdobi pokladny: obdobi ve tvaru RRMM (mesic jsou 3. a 4. znak), pokladna a zda je uzavreno (otevrene je soucasne).
    /// </summary>
    [Serializable]
    public class cPoObdobi : SmallBaseObject
    {
        private DBGuid cPokladna_id;
        private DBString obdobi;
        private DBBool uzavreno;

        private cPoObdobi()
        {
        }

        public cPoObdobi(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cPoObdobi"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// A NULL column arrives as an empty string, because DBNull.ToString() returns one. The
        /// three column names must match those in the save method and in the row's table, because
        /// the DataRow indexer throws for an unknown column.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cPokladna_id = dr["cPokladna_id"].ToString();
            this.obdobi = dr["obdobi"].ToString();
            this.uzavreno = dr["uzavreno"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cPokladna_id"] = this.cPokladna_id.Value;
            dr["obdobi"] = this.obdobi.Value;
            dr["uzavreno"] = this.uzavreno.Value;
        }

        public static List<cPoObdobi> LoadToList(DBGuid sId, string _where = default(string), CYVETODataCommunication.CYVETODataProviderParameters _addp = default(CYVETODataCommunication.CYVETODataProviderParameters))
        {
            return new cPoObdobi(sId).LoadToList<cPoObdobi>(_where, _addp);
        }

        public DBGuid CPokladna_id { get { return this.cPokladna_id; } set { this.cPokladna_id = value; } }
        public DBString Obdobi { get { return this.obdobi; } set { this.obdobi = value; } }
        public DBBool Uzavreno { get { return this.uzavreno; } set { this.uzavreno = value; } }
    }
}
