using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.PodvojneUcetnictvi
{
    /// <summary>
    /// Ucet uctove osnovy; Ucel rika, zda je ucel na radku dokladu s timto uctem povinny ("A"),
    /// nepripustny ("N"), nebo volitelny.
    /// </summary>
    [Serializable]
    public class cUcet : SmallBaseObject
    {
        private DBString ucel;

        private cUcet()
        {
        }

        public cUcet(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cUcet"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.ucel = dr["ucel"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["ucel"] = this.ucel.Value;
        }

        public DBString Ucel { get { return this.ucel; } set { this.ucel = value; } }
    }
}
