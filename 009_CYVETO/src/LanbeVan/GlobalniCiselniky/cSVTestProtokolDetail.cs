using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.GlobalniCiselniky
{
    /// <summary>
    /// Krok protokolu akceptacniho testu: agenda, kterou test prave prochazi v relaci (sloupec relace), a
    /// vyberova kriteria, kterymi se ma jeji seznam nacist.
    /// </summary>
    [Serializable]
    public class cSVTestProtokolDetail : SmallBaseObject
    {
        private DBString vyberovaKriteria = DBString.Null;

        public cSVTestProtokolDetail()
        {
        }

        public cSVTestProtokolDetail(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cSVTestProtokolDetail"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.vyberovaKriteria = dr["vyberovaKriteria"] == DBNull.Value ? DBString.Null : (DBString)dr["vyberovaKriteria"].ToString();
        }

        /// <summary>
        /// Podminka filtru seznamu agendy (tak, jak ji sestavi frmFilterProGrid.VratWhereProAkceptTest).
        /// </summary>
        public DBString VyberovaKriteria { get { return vyberovaKriteria; } set { vyberovaKriteria = value; } }
    }
}
