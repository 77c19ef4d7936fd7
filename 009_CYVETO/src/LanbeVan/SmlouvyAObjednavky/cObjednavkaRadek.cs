/*
 * Order line that keeps only its parent link, cObjednavka_id, and copies it between the data row
 * and the field on load and save. No other column is copied here.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.SmlouvyAObjednavky
{
    /// <summary>
    /// Radek objednavky.
    /// </summary>
    [Serializable]
    public class cObjednavkaRadek : SmallBaseObject
    {
        private DBGuid cObjednavka_id;

        private cObjednavkaRadek()
        {
        }

        public cObjednavkaRadek(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cObjednavkaRadek"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Only this column is read, so the line has no field of its own beyond the link to its
            // cObjednavka.
            this.cObjednavka_id = dr["cObjednavka_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cObjednavka_id"] = this.cObjednavka_id.Value;
        }

        public DBGuid CObjednavka_id { get { return this.cObjednavka_id; } set { this.cObjednavka_id = value; } }
    }
}
