/*
 * Represents a currency as a code and an integer quantity, mapped column by column to and from a
 * DataRow; other records refer to it through their cMena_id fields.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.GlobalniCiselniky
{
    /// <summary>
    /// Mena: kod (napr. CZK) a pocet jednotek, ke kterym se vztahuje kurz.
    /// </summary>
    [Serializable]
    public class cMena : SmallBaseObject
    {
        private DBString kod;
        /// <summary>
        /// Stored as DBInt but read from the column's ToString text, like every field here.
        /// </summary>
        private DBInt mnozstvi;

        private cMena()
        {
        }

        public cMena(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cMena"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.kod = dr["kod"].ToString();
            this.mnozstvi = dr["mnozstvi"].ToString();
        }

        /// <summary>
        /// Writes kod and mnozstvi back under the same column names they were read from.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kod"] = this.kod.Value;
            dr["mnozstvi"] = this.mnozstvi.Value;
        }

        public DBString Kod { get { return this.kod; } set { this.kod = value; } }
        public DBInt Mnozstvi { get { return this.mnozstvi; } set { this.mnozstvi = value; } }
    }
}
